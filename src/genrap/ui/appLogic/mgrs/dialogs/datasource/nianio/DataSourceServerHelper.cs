/*
 * Converts the configuration's data source list into the server-side data source types. It walks
 * the list, each source, its body, ODBC driver info, driver kind and parameters, and rebuilds each
 * level with the matching Server create call. Only ODBC bodies and the Dsn, Driver and FileDsn
 * driver kinds are mapped; any other variant ends in an exception from Err.errM.
 */
using Config = genrap.config;
using Server = genrap.odl.intf.types.server;

using ocean.common;

namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio {
    public class DataSourceServerHelper {
        
        /// <summary>
        /// Folds every source into a result that starts at Server.DataSources.EMPTY; put returns
        /// the collection that is kept, so entries follow the order of getAll. Each element is
        /// passed to Err.errN before it is converted.
        /// </summary>
        public static Server.DataSources convert(Config.DataSources datasources) {
            Server.DataSources result=Server.DataSources.EMPTY;
            foreach (Config.DataSource source in datasources.getAll()) {
                Err.errN(source);
                result=result.put(convert(source));
            }
            return result;
        }

        private static Server.DataSource convert(Config.DataSource source) {
            Server.DataSource result=Server.DataSource.create(source.getName(),convert(source.getBody()));
            return result;
        }

        /// <summary>
        /// A non-ODBC body throws instead of producing a partial result, so one unsupported source
        /// aborts the conversion of the whole list.
        /// </summary>
        private static Server.DataSourceBody convert(Config.DataSourceBody body) {
            Server.DataSourceBody result;
            if (body.isOdbc()) {
                result=Server.DataSourceBody.createOdbc(convert(body.asOdbc()));
            } else {
                throw Err.errM(body);
            }
            return result;
        }

        private static Server.ODBCDriverInfo convert(Config.ODBCDriverInfo info) {
            Server.ODBCDriverInfo result=Server.ODBCDriverInfo.create(info.getName(),convert(info.getParameters()),convert(info.getKind()));
            return result;
        }

        private static Server.ODBCDriverKind convert(Config.ODBCDriverKind kind) {
            Server.ODBCDriverKind result;
            if (kind.isDsn()) {
                result=Server.ODBCDriverKind.createDsn();
            } else if (kind.isDriver()) {
                result=Server.ODBCDriverKind.createDriver();
            } else if (kind.isFileDsn()) {
                result=Server.ODBCDriverKind.createFileDsn();
            } else {
                throw Err.errM(kind);
            }
            return result;
        }

        /// <summary>
        /// Same fold as the data source list: parameters are rebuilt one by one as key/value pairs,
        /// starting from EMPTY.
        /// </summary>
        private static Server.ODBCParameters convert(Config.ODBCParameters parameters) {
            Server.ODBCParameters result=Server.ODBCParameters.EMPTY;
            foreach (Config.ODBCParameter parameter in parameters.getAll()) {
                Err.errN(parameter);
                result=result.put(convert(parameter));
            }
            return result;
        }

        private static Server.ODBCParameter convert(Config.ODBCParameter parameter) {
            Server.ODBCParameter result=Server.ODBCParameter.create(parameter.getKey(),parameter.getValue());
            return result;
        }

        public DataSourceServerHelper() {
        }
    }
}
