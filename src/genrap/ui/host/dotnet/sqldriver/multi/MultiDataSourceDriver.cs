using System;
using DotnetResourceMgr = genrap.ui.host.dotnet.sqldriver.mssql.DotnetResourceMgr;
using genrap.ui.host.@base.sqldriver.driver;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;

namespace genrap.ui.host.dotnet.sqldriver.multi {
    /// <summary>
    /// The "Multi" data source: ODBC data sources (a DSN, a file DSN or a driver with its
    /// parameters) reached through System.Data.Odbc.
    /// </summary>
    public class MultiDataSourceDriver {
        private static readonly SqlFormatter formatter = new OdbcSQLFormatter();

        private static readonly DriverCapabilities capabilities = new OdbcDriverCapabilities();

        /// <summary>
        /// What lies behind an ODBC source is not known, so only plain SQL is generated for it.
        /// </summary>
        private class OdbcDriverCapabilities : DriverCapabilities {
            public bool fullFunctionSupport() {
                return false;
            }

            public bool selectListWhereSubquerySupport() {
                return false;
            }

            public bool fromSubquerySupport() {
                return false;
            }

            public bool advancedExpressionsSupport() {
                return false;
            }

            public bool fullSchemaQuerySupport() {
                return false;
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
    /// ODBC takes positional "?" markers; the query lists the parameter names in marker order.
    /// </summary>
    public class OdbcSQLFormatter : SqlFormatter {

        public OdbcSQLFormatter() {

        }

        public JDBCQuery formatQuery(SelectStmt stmt) {
            return genrap.odl_sql.sql.SqlFormatter.getJDBCQuery(stmt, SqlFormatType.createOdbc());
        }

        public String formatProc(ProcExecStmt stmt) {
            return genrap.odl_sql.sql.SqlFormatter.getExecString(stmt, SqlFormatType.createOdbc());
        }

        /// <summary>
        /// 1=0 is never true, so the query gives its columns and no rows.
        /// </summary>
        public String formatMetadata(String query) {
            return "SELECT * FROM (" + query + ") AS QUERY WHERE 1=0";
        }
    }
}
