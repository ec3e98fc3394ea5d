/*
 * Provides the DB2 parts of the generic SQL driver. tryCreate builds a DriverSchema from a
 * resource manager (the MSSQL DotnetResourceMgr, imported by alias), a worker thread processor
 * given that same manager, a DB2 formatter and a fixed capability set. Two wrappers let DB2
 * connections and commands be released through CloseableResource. The formatter and capabilities
 * are static, so every driver from tryCreate shares them.
 */
using System;
using System.Data.Common;
using IBM.Data.DB2;
using DotnetResourceMgr = genrap.ui.host.dotnet.sqldriver.mssql.DotnetResourceMgr;
using genrap.ui.host.@base.sqldriver.driver;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;

namespace genrap.ui.host.dotnet.sqldriver.db2 {
    public class DotnetDB2Driver {
        private static readonly SqlFormatter formatter = new DotnetSQLFormatter();

        private static readonly DriverCapabilities capabilities = new DotnetDB2DriverCapabilities();

        /// <summary>
        /// These fixed flags tell the generic layer what it may use with DB2. Unions, subqueries in
        /// select-list WHERE clauses and the full function set are reported as unsupported.
        /// </summary>
        private class DotnetDB2DriverCapabilities : DriverCapabilities {
             public bool fullFunctionSupport() {
                return false;
            }
            public bool selectListWhereSubquerySupport() {
                return false;
            }

            public bool fullSqlExprSupport() {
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
                return false;
            }
        }

        public static SQLDriver tryCreate() {
            DotnetResourceMgr m = new DotnetResourceMgr();
            // The processor and the schema receive the same manager instance.
            WorkerThreadProcessor p = new WorkerThreadProcessor(m);
            return new DriverSchema(m, p, formatter, capabilities);
        }
    }

    class ConnectionCloseableResource : CloseableResource {
        private readonly DB2Connection conn;

        public ConnectionCloseableResource(DB2Connection conn) {
            this.conn = conn;
        }

        public DB2Connection getConnection() {
            return conn;
        }

        /// <summary>
        /// Close and Dispose are attempted separately, with exceptions swallowed, so Dispose still
        /// runs if Close throws and close itself never throws.
        /// </summary>
        public void close() {
            try {
                conn.Close();
            } catch (Exception e) {

            }
            try {
                conn.Dispose();
            } catch (Exception e) {

            }
        }
    }

    class CommandCloseableResource : CloseableResource {
        private readonly DB2Command cmd;

        public CommandCloseableResource(DB2Command cmd) {
            this.cmd = cmd;
        }

        /// <summary>
        /// The command is cancelled before it is disposed, and failures from either step are
        /// ignored.
        /// </summary>
        public void close() {
            try {
                cmd.Cancel();
            } catch (Exception e) {

            }
            try {
                cmd.Dispose();
            } catch (Exception e) {

            }
        }
    }

    public class DotnetSQLFormatter : SqlFormatter {

        public DotnetSQLFormatter() {

        }

        /// <summary>
        /// The SQL is rendered in the DB2 dialect and always carries JDBCParams.EMPTY.
        /// </summary>
        public JDBCQuery formatQuery(SelectStmt stmt) {
            return JDBCQuery.create(genrap.odl_sql.sql.SqlFormatter.getSqlString(stmt,
                                    SqlFormatType.createDb2()), JDBCParams.EMPTY);
        }

        public String formatProc(ProcExecStmt stmt) {
            return genrap.odl_sql.sql.SqlFormatter.getExecString(stmt, SqlFormatType.createDb2());
        }

        public String formatMetadata(String query) {
            // Wraps the query as a derived table, so "SELECT A FROM T" becomes "SELECT * FROM
            // (SELECT A FROM T) AS QUERY FETCH FIRST 1 ROWS ONLY", which keeps the query's columns
            // but returns at most one row.
            return "SELECT * FROM (" + query + ") AS QUERY FETCH FIRST 1 ROWS ONLY";
        }
    }
}
