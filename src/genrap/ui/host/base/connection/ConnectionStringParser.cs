/*
 * Turns a data-source string into a DataSources collection. ParamsParser first parses the whole
 * string into a flat list of key=value parameters, where each value is a word or a nested {...}
 * list. tryParseDatasources then walks that list in groups of three, reading each group through a
 * dictionary with lower-cased names and expecting the keys name, kind and params. Only the odbc
 * kind is built. Its params list is read the same way as a driver description (name, a kind of
 * dsn, driver or filedsn, and params), and that description's own params list becomes the ODBC
 * parameters exactly as written. A value that is neither a word nor a list ends in a thrown error,
 * while other bad input gives null.
 */
using com.ms.vjsharp.lang;
namespace genrap.ui.host.@base.connection {
    
    
    public class ConnectionStringParser {
        
        /// <summary>
        /// Collects data sources until the first three-parameter group that fails to parse, and
        /// ignores any groups after it. A string that yields no data source at all gives null
        /// instead of an empty collection. Example: for
        /// "name=a;kind=odbc;params={...};name=b;kind=odbc;params={...}" it reads the groups at
        /// positions 0 and 3, then stops because the group at 6 is empty.
        /// </summary>
        public static genrap.odl.intf.types.server.DataSources tryParseDatasources(string dataSource) {
            // A null result means the string is not valid parameter syntax, so there are no groups
            // to read.
            ConnectionParameters @params = ParamsParser.tryParseParams(dataSource);
            if (@params == null) {
                return null;
            }
            genrap.odl.intf.types.server.DataSources res = genrap.odl.intf.types.server.DataSources.EMPTY;
            bool stop = false;
            int pos = 0;
            while (!stop) {
                DSParseRes ds = tryParseDS(@params, pos);
                if (ds != null) {
                    res = res.put(ds.getDs());
                    // ds.getPos() is pos + 3, the start of the next group.
                    pos = ds.getPos();
                }
                else {
                    stop = true;
                }
            }
            if (res.size() == 0) {
                return null;
            }
            return res;
        }
        
        /// <summary>
        /// Reads the three entries starting at pos as one data source. Key case and the order of
        /// keys inside the group do not matter. A group is simply the next three entries (fewer at
        /// the end of the list), so an extra or missing entry shifts every later group.
        /// </summary>
        private static DSParseRes tryParseDS(ConnectionParameters @params, int pos) {
            ParametersDict pDict = getLoweredDict(@params, pos, 3);
            string name = tryGetValue("name", pDict);
            string kind = tryGetValue("kind", pDict);
            // A missing params key gives an empty list rather than null, so at this check only a
            // params value given as a plain word rejects the group.
            ConnectionParameters params2 = tryGetParams("params", pDict);
            if (((name == null) 
                        || ((kind == null) || (params2 == null)))) {
                return null;
            }
            // The kind is compared without regard to case, so ODBC and odbc are both accepted.
            kind = StringImpl.toLowerCase(kind);
            genrap.odl.intf.types.server.DataSourceBody body;
            if (StringImpl.equals(kind, "odbc")) {
                genrap.odl.intf.types.server.ODBCDriverInfo driverInfo = tryParseDriverInfo(params2);
                body = genrap.odl.intf.types.server.DataSourceBody.createOdbc(driverInfo);
            }
            else {
                // Any kind other than odbc makes this group fail, which ends the scan in
                // tryParseDatasources.
                return null;
            }
            return DSParseRes.create((pos + 3), genrap.odl.intf.types.server.DataSource.create(name, body));
        }
        
        /// <summary>
        /// Reads a driver description from the first three entries of the odbc params list; entries
        /// beyond the third are not consulted. The kind must be dsn, driver or filedsn in any
        /// letter case, and the nested params list must hold only word values.
        /// </summary>
        private static genrap.odl.intf.types.server.ODBCDriverInfo tryParseDriverInfo(ConnectionParameters @params) {
            ParametersDict pDict = getLoweredDict(@params, 0, 3);
            string name = tryGetValue("name", pDict);
            string kind = tryGetValue("kind", pDict);
            ConnectionParameters params2 = tryGetParams("params", pDict);
            if (((name == null) 
                        || ((kind == null) || (params2 == null)))) {
                return null;
            }
            kind = StringImpl.toLowerCase(kind);
            genrap.odl.intf.types.server.ODBCParameters odbcParameters = tryParseOdbcParameters(params2);
            if (odbcParameters == null) {
                return null;
            }
            genrap.odl.intf.types.server.ODBCDriverKind kind2;
            if (StringImpl.equals(kind, "dsn")) {
                kind2 = genrap.odl.intf.types.server.ODBCDriverKind.createDsn();
            }
            else {
                if (StringImpl.equals(kind, "driver")) {
                    kind2 = genrap.odl.intf.types.server.ODBCDriverKind.createDriver();
                }
                else {
                    if (StringImpl.equals(kind, "filedsn")) {
                        kind2 = genrap.odl.intf.types.server.ODBCDriverKind.createFileDsn();
                    }
                    else {
                        return null;
                    }
                }
            }
            return genrap.odl.intf.types.server.ODBCDriverInfo.create(name, odbcParameters, kind2);
        }
        
        /// <summary>
        /// Converts each entry into an ODBCParameter and keeps the name exactly as written, because
        /// this list never passes through getLoweredDict. A single nested {...} value rejects the
        /// whole list, and an empty list gives ODBCParameters.EMPTY.
        /// </summary>
        private static genrap.odl.intf.types.server.ODBCParameters tryParseOdbcParameters(ConnectionParameters @params) {
            genrap.odl.intf.types.server.ODBCParameters res = genrap.odl.intf.types.server.ODBCParameters.EMPTY;
            for (int i = 0, l = @params.size(); (i < l); i = (i + 1)) {
                ConnectionParameter param = @params.get(i);
                ParameterValue value = param.getValue();
                if (value.isSimple()) {
                    res = res.put(genrap.odl.intf.types.server.ODBCParameter.create(param.getName(), value.asSimple()));
                }
                else {
                    if (value.isArray()) {
                        return null;
                    }
                    else {
                        throw ocean.common.Err.errM(value);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Returns the nested list stored under key. Gives an empty list when the key is absent and
        /// null when the value is a plain word.
        /// </summary>
        private static ConnectionParameters tryGetParams(string key, ParametersDict @params) {
            ConnectionParameter param = @params.tryGet(key);
            if (param == null) {
                return ConnectionParameters.EMPTY;
            }
            ParameterValue value = param.getValue();
            if (value.isSimple()) {
                return null;
            }
            else {
                if (value.isArray()) {
                    return value.asArray();
                }
                else {
                    throw ocean.common.Err.errM(value);
                }
            }
        }
        
        /// <summary>
        /// Returns the word stored under key, or null when the key is absent or holds a nested
        /// list.
        /// </summary>
        private static string tryGetValue(string key, ParametersDict @params) {
            ConnectionParameter param = @params.tryGet(key);
            if (param == null) {
                return null;
            }
            ParameterValue value = param.getValue();
            if (value.isSimple()) {
                return value.asSimple();
            }
            else {
                if (value.isArray()) {
                    return null;
                }
                else {
                    throw ocean.common.Err.errM(value);
                }
            }
        }
        
        /// <summary>
        /// Builds a dictionary from the entries at pos up to pos + max_size - 1, stopping early at
        /// the end of the list. Each name is lower-cased so that lookups with lower-case keys match
        /// any spelling. Example: with 7 entries, pos 6 and max_size 3, the dictionary has one
        /// entry.
        /// </summary>
        private static ParametersDict getLoweredDict(ConnectionParameters @params, int pos, int max_size) {
            ParametersDict res = ParametersDict.EMPTY;
            for (int i = @params.size(), l = pos; ((l < i) 
                        && (l < (max_size + pos))); l = (l + 1)) {
                ConnectionParameter param = @params.get(l);
                param = param.setName(StringImpl.toLowerCase(param.getName()));
                res = res.put(param);
            }
            return res;
        }
    }
}
