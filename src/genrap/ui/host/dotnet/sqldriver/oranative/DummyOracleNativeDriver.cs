/*
 * Stands in for an "Oracle (native)" SQL driver that never connects. setServer always refuses with
 * an unsupported-data-source error naming that source. Every query, procedure and metadata call
 * returns a connection error, and close, cancel and dispose do nothing. The class keeps no
 * instance state, so its methods can be called in any order with the same results.
 */
using System;

using genrap.odl.intf.types.server;
using genrap.odl.intf.types.fixer;

using genrap.odl_sql.sql.types;
using connection = genrap.odl_sql.sql.connection;

namespace genrap.ui.host.dotnet.sqldriver.oranative
{
    public class DummyOracleNativeDriver : connection.SQLDriver
    {
        /// <summary>
        /// Passed into the unsupported-data-source error so a caller can show which source was
        /// refused.
        /// </summary>
        private static readonly String DATASOURCE_NAME = "Oracle (native)";

        public SetServerResult setServer(Server server)
        {
            
            // The server argument is never read, so any value, including null, gets this same
            // error.
            return SetServerResult.createError(
                     SetServerError.createUnsupportedDataSource(
                          DATASOURCE_NAME));
            
        }

        public Server getServer()
        {

             // setServer never accepts a server, so the server kind is always None.
             return Server.createNone();
            
        }

        /// <summary>
        /// The three executeQuery overloads ignore their statement, parameters, SQL text and limit,
        /// and all return the same connection error.
        /// </summary>
        public SQLQueryResult executeQuery(SelectStmt stmt, NamedParams parameters)
        {
            
             return
                SQLQueryResult.createConnectionError();
              
        }

        public SQLQueryResult executeQuery(String sql)
        {
            
             return
                SQLQueryResult.createConnectionError();
                
        }
        public SQLQueryResult executeQuery(String sql, DataLimit limit)
        {
            
             return
                SQLQueryResult.createConnectionError();

        }
        /// <summary>
        /// The procedure statement is ignored in the same way as the query arguments.
        /// </summary>
        public SQLProcQueryResult executeProc(ProcExecStmt stmt)
        {

            return SQLProcQueryResult.createConnectionError();
        }


        public SQLMetadataQueryResult getQueryMetadata(String query)
        {

            return SQLMetadataQueryResult.createConnectionError();

        }

        /// <summary>
        /// There is no connection or resource to release, so these calls can be repeated without
        /// effect.
        /// </summary>
        public void close()
        {
        }
        public void cancel()
        {
        }

        public void dispose()
        {
        }

        /// <summary>
        /// Instances carry no fields, so every instance this returns behaves the same.
        /// </summary>
        public static DummyOracleNativeDriver create()
        {
            return  new DummyOracleNativeDriver();
        }

        public connection.DriverCapabilities getCapabilities()
        {
            // Returns a new instance on every call. It reports every feature as unsupported, so
            // callers should not generate subqueries, unions or advanced expressions for this
            // source.
            return new DotnetSQLDriverCapabilities();
        }

        /// <summary>
        /// All six checks return false.
        /// </summary>
        private class DotnetSQLDriverCapabilities : connection.DriverCapabilities
        {
            public bool selectListWhereSubquerySupport()
            {
                return false;
            }

            public bool fullFunctionSupport()
            {
                return false;
            }

            public bool fromSubquerySupport()
            {
                return false;
            }

            public bool advancedExpressionsSupport()
            {
                return false;
            }

            public bool fullSchemaQuerySupport()
            {
                return false;
            }

            public bool unionSupport()
            {
                return false;
            }
        }
    }
}
