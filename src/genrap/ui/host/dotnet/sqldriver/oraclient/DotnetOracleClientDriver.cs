using System;
using genrap.ui.host.@base.sqldriver.driver;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;

namespace genrap.ui.host.dotnet.sqldriver.oraclient {
    /// <summary>
    /// Oracle through the .NET Oracle client (System.Data.OracleClient); connecting needs the
    /// Oracle client software on the machine, and a missing one is reported as a connect error.
    /// </summary>
    public class DotnetOracleClientDriver {
        private static readonly SqlFormatter formatter = new DotnetOracleClientFormatter();

        private static readonly DriverCapabilities capabilities = new DotnetOracleClientDriverCapabilities();

        private class DotnetOracleClientDriverCapabilities : DriverCapabilities {
            public bool fullFunctionSupport() {
                return true;
            }

            public bool selectListWhereSubquerySupport() {
                return true;
            }

            public bool fromSubquerySupport() {
                return true;
            }

            public bool advancedExpressionsSupport() {
                return true;
            }

            public bool fullSchemaQuerySupport() {
                return true;
            }

            public bool unionSupport() {
                return true;
            }
        }

        public static SQLDriver tryCreate() {
            DotnetResourceMgr m = new DotnetResourceMgr();
            WorkerThreadProcessor p = new WorkerThreadProcessor(m);
            return new DriverSchema(m, p, formatter, capabilities);
        }
    }

    /// <summary>
    /// The non-thin Oracle format writes ":name" markers and lists the names, which the worker
    /// binds one by one.
    /// </summary>
    public class DotnetOracleClientFormatter : SqlFormatter {

        public DotnetOracleClientFormatter() {

        }

        public JDBCQuery formatQuery(SelectStmt stmt) {
            return genrap.odl_sql.sql.SqlFormatter.getJDBCQuery(stmt, SqlFormatType.createOracle(false));
        }

        public String formatProc(ProcExecStmt stmt) {
            return genrap.odl_sql.sql.SqlFormatter.getExecString(stmt, SqlFormatType.createOracle(false));
        }

        /// <summary>
        /// ROWNUM &lt; 1 is never true, so the query gives its columns and no rows.
        /// </summary>
        public String formatMetadata(String query) {
            return "SELECT * FROM (" + query + ") WHERE ROWNUM < 1";
        }
    }
}
