/*
 * Converts server descriptions from the genrap.odl server types into the genrap.ufn option types.
 * convertServer checks the server kind and builds a DatabaseServerOption. The SQL Server, DB2 and
 * Oracle branches copy their command lists through toSqlCommands. The Multi branch walks data
 * sources down through bodies, ODBC driver info, kinds and parameters. Every collection starts
 * from EMPTY and keeps the value returned by each add or put. A kind that no branch handles throws
 * the result of Err.errM.
 */
using ocean.common;
using genrap.odl.intf.types.server;
using genrap.ufn.intf.types;
using SQLCommands = genrap.ufn.intf.types.SQLCommands;
using DataSources = genrap.ufn.intf.types.DataSources;
using DataSource = genrap.ufn.intf.types.DataSource;
using DataSourceBody = genrap.ufn.intf.types.DataSourceBody;
using ODBCDriverInfo = genrap.ufn.intf.types.ODBCDriverInfo;
using ODBCDriverKind = genrap.ufn.intf.types.ODBCDriverKind;
using ODBCParameters = genrap.ufn.intf.types.ODBCParameters;
using ODBCParameter = genrap.ufn.intf.types.ODBCParameter;
using OracleClientDescriptor = genrap.ufn.intf.types.OracleClientDescriptor;
namespace genrap.ufn.helpers {
    public class ServerHelpers {
        /// <summary>
        /// Kinds are checked in a fixed order and the first match returns. The Lotus branch passes
        /// only the database file name and server name, with no commands. The XML branch carries no
        /// commands either.
        /// </summary>
        public static DatabaseServerOption convertServer(Server server) {
            if (server.isServer()) {
                SQLServer s = server.asServer();
                bool trusted = s.getTrusted();
                // When the trusted flag is set, the user and password are never read, so a trusted
                // server with a stored user still gets SQLLogin.createTrusted().
                if (trusted) {
                    return DatabaseServerOption.mkServer(s.getAddress(), s.getDatabase(), SQLLogin.createTrusted(), toSqlCommands(s.getCommands()));
                }
                return DatabaseServerOption.mkServer(s.getAddress(), s.getDatabase(), SQLLogin.mkUserpwd(s.getUser(), s.getPassword()), toSqlCommands(s.getCommands()));
            }
            if (server.isDb2()) {
                DB2Server s = server.asDb2();
                return DatabaseServerOption.mkDb2(s.getAddress(), s.getDatabase(), s.getUser(), s.getPassword(), toSqlCommands(s.getCommands()));
            }
            if (server.isXml()) {
                XMLServer s = server.asXml();
                // Both the URI and the XSD go through convert(string), so each becomes a
                // FileLocator with only its path set.
                return DatabaseServerOption.mkXml(convert(s.getUri()), convert(s.getXsd()));
            }
            if (server.isOracle()) {
                OracleServer s = server.asOracle();
                return DatabaseServerOption.mkOracle(toOracleDatabaseServerDescriptor(s.getDescriptor()), s.getUser(), s.getPassword(), toSqlCommands(s.getCommands()));
            }
            if (server.isLotus()) {
                return DatabaseServerOption.mkLotus(server.asLotus().getDbFileName(), server.asLotus().getServerName());
            }
            // External Oracle, external result sets, external XML, none and named servers all map
            // to the none option, so callers cannot tell them apart afterwards.
            // UFNHelpers.getEmptySchema turns this option into a null server.
            if (server.isExternalOracle() || server.isExternalResultSets())
                    return DatabaseServerOption.createNone();
            if (server.isExternalXml())
                    return DatabaseServerOption.createNone();
            if (server.isNone())
                    return DatabaseServerOption.createNone();
            // Recurses into convert(DataSources), so a Multi server carries its converted data
            // sources and no address or login.
            if (server.isMulti())
                    return DatabaseServerOption.createMulti(convert(server.asMulti()));
            if (server.isNamed())
                    return DatabaseServerOption.createNone();
            // Reached only by a server kind that none of the checks above match.
            throw Err.errM(server);
        }
        /// <summary>
        /// Copies commands by index from 0 to size-1, so their order is kept. An empty list returns
        /// SQLCommands.EMPTY unchanged.
        /// </summary>
        static SQLCommands toSqlCommands(genrap.odl.intf.types.server.SQLCommands commands) {
            SQLCommands a = SQLCommands.EMPTY;
            for (int i = 0, size = commands.size(); i < size; i++) {
                a = a.add(commands.get(i));
            }
            return a;
        }
        /// <summary>
        /// Err.errN runs on each source before it is converted. Sources are put in the order getAll
        /// yields them.
        /// </summary>
        public static DataSources convert(genrap.odl.intf.types.server.DataSources sources) {
            DataSources a = DataSources.EMPTY;
            foreach (genrap.odl.intf.types.server.DataSource d in sources.getAll()) {
                Err.errN(d);
                a = a.put(convert(d));
            }
            return a;
        }
        static DataSource convert(genrap.odl.intf.types.server.DataSource dataSource) {
            return DataSource.create(dataSource.getName(), convert(dataSource.getBody()));
        }
        /// <summary>
        /// Only ODBC bodies are supported. Any other body kind throws rather than returning a
        /// default.
        /// </summary>
        static DataSourceBody convert(genrap.odl.intf.types.server.DataSourceBody body) {
            DataSourceBody a;
            if (body.isOdbc()) {
                a = DataSourceBody.createOdbc(convert(body.asOdbc()));
            } else {
                throw Err.errM(body);
            }
            return a;
        }
        static ODBCDriverInfo convert(genrap.odl.intf.types.server.ODBCDriverInfo info) {
            return ODBCDriverInfo.create(info.getName(), convert(info.getParameters()), convert(info.getKind()));
        }
        /// <summary>
        /// Maps the three ODBC driver kinds one to one: DSN, driver and file DSN. Any other kind
        /// throws.
        /// </summary>
        static ODBCDriverKind convert(genrap.odl.intf.types.server.ODBCDriverKind kind) {
            ODBCDriverKind a;
            if (kind.isDsn()) {
                a = ODBCDriverKind.createDsn();
            } else if (kind.isDriver()) {
                a = ODBCDriverKind.createDriver();
            } else if (kind.isFileDsn()) {
                a = ODBCDriverKind.createFileDsn();
            } else {
                throw Err.errM(kind);
            }
            return a;
        }
        /// <summary>
        /// Builds the parameter set one key/value pair at a time, the same way convert(DataSources)
        /// builds data sources.
        /// </summary>
        static ODBCParameters convert(genrap.odl.intf.types.server.ODBCParameters parameters) {
            ODBCParameters a = ODBCParameters.EMPTY;
            foreach (genrap.odl.intf.types.server.ODBCParameter d in parameters.getAll()) {
                Err.errN(d);
                a = a.put(convert(d));
            }
            return a;
        }
        static ODBCParameter convert(genrap.odl.intf.types.server.ODBCParameter parameter) {
            return ODBCParameter.create(parameter.getKey(), parameter.getValue());
        }
        /// <summary>
        /// Only the path argument is filled. The other two FileLocator arguments are always null
        /// here.
        /// </summary>
        static FileLocator convert(string fl) {
            return FileLocator.create(fl, null, null);
        }
        /// <summary>
        /// A JDBC thin descriptor keeps only its address and database. An Oracle client descriptor
        /// is converted by the overload below. Any other kind throws.
        /// </summary>
        static OracleDatabaseServerDescriptor toOracleDatabaseServerDescriptor(OracleServerDescriptor descr) {
            OracleDatabaseServerDescriptor a;
            if (descr.isJdbcThin()) {
                OracleJdbcThinDescriptor d = descr.asJdbcThin();
                a = OracleDatabaseServerDescriptor.mkJdbcThin(d.getAddress(), d.getDatabase());
            } else if (descr.isOracleClient()) {
                a = OracleDatabaseServerDescriptor.createOracleClient(convert(descr.asOracleClient()));
            } else {
                throw Err.errM(descr);
            }
            return a;
        }
        /// <summary>
        /// A TNS name is passed on as the value returned by asTnsname. A detailed descriptor copies
        /// its address and database. Any other kind throws.
        /// </summary>
        static OracleClientDescriptor convert(genrap.odl.intf.types.server.OracleClientDescriptor descriptor) {
            OracleClientDescriptor a;
            if (descriptor.isTnsname()) {
                a = OracleClientDescriptor.createTnsname(descriptor.asTnsname());
            } else if (descriptor.isDetailed()) {
                genrap.odl.intf.types.server.OracleClientDetailedDescriptor d = descriptor.asDetailed();
                a = OracleClientDescriptor.mkDetailed(d.getAddress(), d.getDatabase());
            } else {
                throw Err.errM(descriptor);
            }
            return a;
        }
    }
}
