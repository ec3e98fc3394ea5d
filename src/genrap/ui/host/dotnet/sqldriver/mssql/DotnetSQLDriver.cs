using System;
using genrap.ui.host.@base.sqldriver.driver;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;

namespace genrap.ui.host.dotnet.sqldriver.mssql {
    /// <summary>
    /// MS SQL Server through System.Data.SqlClient: the worker runs the commands, DriverSchema
    /// keeps the server state.
    /// </summary>
    public class DotnetSQLDriver {
        private static readonly SqlFormatter formatter = new DotnetSQLFormatter();

        private static readonly DriverCapabilities capabilities = new DotnetSQLDriverCapabilities();

        private class DotnetSQLDriverCapabilities : DriverCapabilities {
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

        /// <summary>
        /// SqlClient is part of the framework, so the driver can always be made.
        /// </summary>
        public static SQLDriver tryCreate() {
            DotnetResourceMgr m = new DotnetResourceMgr();
            WorkerThreadProcessor p = new WorkerThreadProcessor(m);
            return new DriverSchema(m, p, formatter, capabilities);
        }
    }

    /// <summary>
    /// Parameters stay named ("@name") in the text; the worker binds every argument by that name.
    /// </summary>
    public class DotnetSQLFormatter : SqlFormatter {

        public DotnetSQLFormatter() {

        }

        public JDBCQuery formatQuery(SelectStmt stmt) {
            return JDBCQuery.create(genrap.odl_sql.sql.SqlFormatter.getSqlString(stmt,
                                    SqlFormatType.createMssql()), JDBCParams.EMPTY);
        }

        public String formatProc(ProcExecStmt stmt) {
            return genrap.odl_sql.sql.SqlFormatter.getExecString(stmt, SqlFormatType.createMssql());
        }

        /// <summary>
        /// TOP 0 gives the column layout of the query with no rows.
        /// </summary>
        public String formatMetadata(String query) {
            return "SELECT TOP 0 * FROM (" + query + ") AS QUERY";
        }
    }
}
