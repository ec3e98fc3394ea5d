/*
 * Connects to Oracle through JDBC and runs metadata, procedure and query commands on the
 * connections it opens. tryCreate returns null when the Oracle JDBC driver class can't be loaded.
 * Otherwise tryCreate, like create, builds one OracleResourceMgr and hands that same instance to
 * both the WorkerThreadProcessor and the DriverSchema, so the connections and statements the
 * processor stores live in that shared manager. Each command looks up its connection by id,
 * registers its statement under the command's resource id, runs it and converts the results. After
 * an SQLException on a connection that reports itself closed, the command reconnects once and
 * retries. Connecting goes through doConnect, which either builds a thin JDBC URL or uses a
 * supplied ConnectionFactory, then prepares the session in postprocess.
 */
using System;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;
using ocean.common;
using java.sql;
using java.lang;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.log.fact;
using genrap.log.intf;
using genrap.log.types;
using genrap.ui.host.@base.sqldriver.jdbc.@base;
using genrap.ui.host.@base.sqldriver.driver;
using genrap.ui.host.@base.sqldriver.jdbc.common;
using genrap.odl.intf.types.server;
using genrap.ui.host.@base.sqldriver.types;
using genrap.ui.host.@base.sqldriver.jdbc;
using genrap.ui.host.@base.sqldriver.jdbc.oracle;
namespace genrap.ui.host.@base.sqldriver.jdbc.oracle
{
    /// <summary>
    /// Keeps the capabilities and the formatter as static instances shared by both factory methods.
    /// </summary>
    public class OracleSQLDriver
    {
        /// <summary>
        /// Answers true to every capability query, so callers may use full functions, subqueries in
        /// select lists, WHERE and FROM, advanced expressions, full schema queries and UNION with
        /// this driver.
        /// </summary>
        public class DriverCaps : genrap.odl_sql.sql.connection.DriverCapabilities
        {
            public virtual bool fullFunctionSupport()
            {
                return true;
            }
            public virtual bool selectListWhereSubquerySupport()
            {
                return true;
            }
            public virtual bool fromSubquerySupport()
            {
                return true;
            }
            public virtual bool advancedExpressionsSupport()
            {
                return true;
            }
            public virtual bool fullSchemaQuerySupport()
            {
                return true;
            }
            public virtual bool unionSupport()
            {
                return true;
            }

            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// One instance is shared by every driver built through tryCreate or create.
        /// </summary>
        private static readonly DriverCapabilities capabilities = new DriverCaps();
        public class Formatter : SqlFormatter
        {
            /// <summary>
            /// Renders a select statement with the Oracle format type into a JDBC query; formatProc
            /// below uses the same format type for procedure calls.
            /// </summary>
            public virtual JDBCQuery formatQuery(SelectStmt stmt)
            {
                return genrap.odl_sql.sql.SqlFormatter.getJDBCQuery(stmt, SqlFormatType.createOracle(true));
            }
            public virtual string formatProc(ProcExecStmt stmt)
            {
                return genrap.odl_sql.sql.SqlFormatter.getExecString(stmt, SqlFormatType.createOracle(true));
            }
            /// <summary>
            /// Wraps the query as a subselect filtered by ROWNUM &lt; 1, so Oracle returns no rows
            /// but still describes the columns; for example "SELECT a FROM t" becomes "SELECT *
            /// FROM (SELECT a FROM t) WHERE ROWNUM &lt; 1".
            /// </summary>
            public virtual string formatMetadata(string query)
            {
                return new StringBuffer().append("SELECT * FROM (").append(query).append(") WHERE ROWNUM < 1").ToString();
            }

            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        private static readonly SqlFormatter formatter = new Formatter();
        /// <summary>
        /// Loaded by name in tryLoad; when the class is missing, tryCreate yields no driver.
        /// </summary>
        private const string DRIVER_CLASS = "oracle.jdbc.driver.OracleDriver";
        /// <summary>
        /// The processor built here has no connection factory, so doConnect rejects external Oracle
        /// addresses for drivers made this way.
        /// </summary>
        public static SQLDriver tryCreate()
        {
            SQLDriver result;
            if (tryLoad() == false)
            {
                result = null;
            }
            else
            {
                OracleResourceMgr resMgr = new OracleResourceMgr();
                WorkerThreadProcessor processor = new WorkerThreadProcessor(resMgr);
                result = new DriverSchema(resMgr, processor, formatter, capabilities);
            }
            return result;
        }
        /// <summary>
        /// Class.forName loads and initializes the driver class; only ClassNotFoundException is
        /// turned into false, and other failures propagate.
        /// </summary>
        private static bool tryLoad()
        {
            try
            {
                Class.forName(DRIVER_CLASS);
                return true;
            }
            catch (ClassNotFoundException e)
            {
                return false;
            }
        }
        /// <summary>
        /// Skips the driver class check and passes the factory to both the resource manager and the
        /// processor, which uses it to connect external Oracle addresses.
        /// </summary>
        public static SQLDriver create(ConnectionFactory connFactory)
        {
            OracleResourceMgr resMgr = new OracleResourceMgr(connFactory);
            WorkerThreadProcessor processor = new WorkerThreadProcessor(resMgr, connFactory);
            return new DriverSchema(resMgr, processor, formatter, capabilities);
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
    /// <summary>
    /// Each query-like command gets up to QUERY_TRIES passes, and it reconnects between passes only
    /// when the failed connection reports closed.
    /// </summary>
    public class WorkerThreadProcessor : genrap.ui.host.@base.sqldriver.intf.WorkerThreadCmdProcessor
    {
        private readonly OracleResourceMgr resourceMgr;
        private readonly GenrapLog genrapLog;
        /// <summary>
        /// Null when built by the one-argument constructor; doConnect then returns an error for
        /// external Oracle addresses.
        /// </summary>
        private readonly ConnectionFactory connFactoryOrNull;
        private const string CLOSED_QUERY_MESSAGE = "Query already closed.";

        /// <summary>
        /// The first pass uses the stored connection; the second uses a fresh one after a
        /// reconnect.
        /// </summary>
        private const int QUERY_TRIES = 2;

        public WorkerThreadProcessor(OracleResourceMgr resourceMgr)
        {
            this.resourceMgr = resourceMgr;
            genrapLog = GenrapLogFact.getInstance();
            connFactoryOrNull = null;
        }


        public WorkerThreadProcessor(OracleResourceMgr resourceMgr, ConnectionFactory connFactory)
        {
            this.resourceMgr = resourceMgr;
            connFactoryOrNull = connFactory;
            genrapLog = GenrapLogFact.getInstance();
        }
        /// <summary>
        /// Returns column metadata for the command's query without fetching rows.
        /// </summary>
        public virtual SQLMetadataQueryResult process(WorkerMetadataCmd cmd)
        {
            for (int tryNr = 1; tryNr <= QUERY_TRIES; tryNr++)
            {
                // A missing connection for the id ends the command with a connection error at
                // once, with no reconnect attempt.
                Connection connOrNull = resourceMgr.tryGetConnection(cmd.getConnectionId());
                if (connOrNull == null)
                {
                    return SQLMetadataQueryResult.createConnectionError();
                }
                AtomicStatement stmtOrNull = null;
                try
                {
                    Statement stmt = connOrNull.createStatement();
                    Err.errN(stmt);
                    stmtOrNull = AtomicStatement.createStatement(stmt);

                    // The statement is registered under the command's resource id before it runs.
                    // If the manager refuses, the SQLException below goes through the same catch
                    // as a failed query, so on an open connection the caller gets "Query already
                    // closed." as an SQL error.
                    if (!resourceMgr.setStatement(cmd.getResourceId(), stmtOrNull))
                    {
                        throw new SQLException(CLOSED_QUERY_MESSAGE);
                    }
                    ColsMetadata metadata = ColsMetadata.EMPTY;
                    genrapLog.log(InfoMsgType.createQuery(), cmd.getQuery());
                    // execute returns true only when the first result is a result set; otherwise
                    // the metadata stays EMPTY.
                    if (stmtOrNull.execute(cmd.getQuery()))
                    {
                        ResultSet rsSet = stmt.getResultSet();
                        Err.errN(rsSet);
                        metadata = DataUtil.fetchMetadata(rsSet);
                    }
                    return SQLMetadataQueryResult.createData(metadata);
                }
                catch (SQLException e)
                {
                    Err.errN(cmd, connOrNull);

                    // Trace: pass 1 fails and isOk sees the connection closed, so doConnect runs,
                    // the new connection replaces the old one under the same id, and pass 2
                    // starts. If pass 2 also fails, or the connection was still open, the SQL
                    // error of that pass is returned.
                    if (tryNr == QUERY_TRIES || isOk(connOrNull))
                    {
                        return SQLMetadataQueryResult.createSqlError(ExcUtil.getErrorInfo(e));
                    }
                    // If reconnecting fails, the caller gets the query's SQL error, not the
                    // connection error.
                    ConnectResult connectResult = doConnect(cmd.getAddress(), connFactoryOrNull);
                    if (connectResult.isError())
                    {
                        return SQLMetadataQueryResult.createSqlError(ExcUtil.getErrorInfo(e));
                    }
                    resourceMgr.setConnection(cmd.getConnectionId(), connectResult.getConnection());
                }
                finally
                {
                    // Runs on every pass, including the one that reconnects, so each pass closes
                    // its own statement before the next pass creates another.
                    closeStatement(stmtOrNull);
                }
            }
            // On the second pass every path returns or throws, so control reaches here only in
            // principle; C# still needs the method to end in a return or throw.
            throw Err.err();
        }
        /// <summary>
        /// A connection whose isClosed check itself throws counts as not usable, which lets the
        /// caller try a reconnect.
        /// </summary>
        private static bool isOk(Connection conn)
        {
            try
            {
                return !conn.isClosed();
            }
            catch (SQLException e)
            {
                Err.info(e);
                return false;
            }
        }
        /// <summary>
        /// Collects every result set the procedure call produces, in order, each with its metadata.
        /// </summary>
        public virtual SQLProcQueryResult process(WorkerProcCmd cmd)
        {
            for (int tryNr = 1; tryNr <= QUERY_TRIES; tryNr++)
            {
                Connection connOrNull = resourceMgr.tryGetConnection(cmd.getConnectionId());
                if (connOrNull == null)
                {
                    return SQLProcQueryResult.createConnectionError();
                }
                AtomicStatement stmtOrNull = null;
                try
                {
                    Statement stmt = connOrNull.createStatement();
                    Err.errN(stmt);
                    stmtOrNull = AtomicStatement.createStatement(stmt);

                    if (!resourceMgr.setStatement(cmd.getResourceId(), stmtOrNull))
                    {
                        throw new SQLException(CLOSED_QUERY_MESSAGE);
                    }
                    SqlRowsetWithMetaArray arr = SqlRowsetWithMetaArray.EMPTY;
                    genrapLog.log(InfoMsgType.createQuery(), cmd.getQuery());
                    // The loop goes on while the current result is a result set or an update count
                    // other than -1, and getMoreResults moves to the next result. Example: update
                    // count 3, then one result set, then nothing. Pass one adds nothing, pass two
                    // fetches the set, and then getMoreResults gives false with update count -1,
                    // so the loop stops.
                    for (bool haveResults = stmtOrNull.execute(cmd.getQuery()); haveResults || stmt.getUpdateCount() != -1; haveResults = stmt.getMoreResults())
                    {
                        if (haveResults)
                        {
                            ResultSet rsSet = stmt.getResultSet();
                            Err.errN(rsSet);
                            SqlRowsetWithMetadata currSRset = DataUtil.fetchDataWithMetaInf(rsSet);
                            // add returns the array to keep, so its result is assigned back.
                            arr = arr.add(currSRset);
                        }
                    }
                    return SQLProcQueryResult.createData(arr);
                }
                catch (SQLException e)
                {
                    Err.errN(cmd, connOrNull);

                    if (tryNr == QUERY_TRIES || isOk(connOrNull))
                    {
                        return SQLProcQueryResult.createSqlError(ExcUtil.getErrorInfo(e));
                    }
                    ConnectResult connectResult = doConnect(cmd.getAddress(), connFactoryOrNull);
                    if (connectResult.isError())
                    {
                        return SQLProcQueryResult.createSqlError(ExcUtil.getErrorInfo(e));
                    }
                    resourceMgr.setConnection(cmd.getConnectionId(), connectResult.getConnection());
                }
                finally
                {
                    closeStatement(stmtOrNull);
                }
            }
            throw Err.err();
        }
        /// <summary>
        /// Runs a select either as a plain statement or as a prepared statement with bound
        /// parameters, and optionally caps the rows at the command's limit.
        /// </summary>
        public virtual SQLQueryResult process(WorkerQueryCmd cmd)
        {
            for (int tryNr = 1; tryNr <= QUERY_TRIES; tryNr++)
            {
                Connection connOrNull = resourceMgr.tryGetConnection(cmd.getConnectionId());
                if (connOrNull == null)
                {
                    return SQLQueryResult.createConnectionError();
                }
                AtomicStatement stmtOrNull = null;
                try
                {
                    QueryParamsOption paramsOpt = cmd.getParams();

                    // A null limit means no cap; a value is applied through setMaxRows and is also
                    // passed to fetchData.
                    Integer limitOrNull = cmd.tryGetLimit();
                    ResultSet resultSet;
                    Statement stmt;

                    if (paramsOpt.isNone())
                    {
                        stmt = connOrNull.createStatement();
                        Err.errN(stmt);
                        stmtOrNull = AtomicStatement.createStatement(stmt);

                        if (!resourceMgr.setStatement(cmd.getResourceId(), stmtOrNull))
                        {
                            throw new SQLException(CLOSED_QUERY_MESSAGE);
                        }
                        genrapLog.log(InfoMsgType.createQuery(), cmd.getQuery());
                        if (limitOrNull != null)
                        {
                            stmt.setMaxRows(limitOrNull.intValue());
                        }
                        resultSet = stmtOrNull.executeQuery(cmd.getQuery());
                    }
                    else if (paramsOpt.isParams())
                    {
                        QueryParams queryParams = paramsOpt.asParams();

                        // Unlike the plain branch, this branch logs the query before the statement
                        // is prepared and registered.
                        genrapLog.log(InfoMsgType.createQuery(), cmd.getQuery());
                        PreparedStatement preStmt = connOrNull.prepareStatement(cmd.getQuery());
                        Err.errN(preStmt);
                        // stmt refers to the prepared statement too, so fetchData below gets a
                        // statement in both branches.
                        stmt = preStmt;

                        stmtOrNull = AtomicStatement.createPreparedStatement(preStmt);

                        if (!resourceMgr.setStatement(cmd.getResourceId(), stmtOrNull))
                        {
                            throw new SQLException(CLOSED_QUERY_MESSAGE);
                        }

                        // Parameters are bound after registration and before the row cap and
                        // execution.
                        DataUtil.setArgs(queryParams.getArgs(), queryParams.getParams(), preStmt);

                        if (limitOrNull != null)
                        {
                            preStmt.setMaxRows(limitOrNull.intValue());
                        }

                        resultSet = stmtOrNull.executeQuery();
                    }
                    else
                    {
                        // Any other option kind throws here.
                        throw Err.errM(paramsOpt);
                    }

                    try
                    {
                        SqlRowset sqlRowsetWithMeta = DataUtil.fetchData(resultSet, stmt, limitOrNull);

                        return SQLQueryResult.createData(sqlRowsetWithMeta);
                    }
                    finally
                    {
                        // Closes the result set whether fetching succeeds or throws, and before
                        // the outer finally closes the statement.
                        resultSet.close();
                    }
                }
                catch (SQLException e)
                {
                    Err.errN(cmd, connOrNull);

                    if (tryNr == QUERY_TRIES || isOk(connOrNull))
                    {
                        return SQLQueryResult.createSqlError(ExcUtil.getErrorInfo(e));
                    }
                    ConnectResult connectResult = doConnect(cmd.getAddress(), connFactoryOrNull);
                    if (connectResult.isError())
                    {
                        return SQLQueryResult.createSqlError(ExcUtil.getErrorInfo(e));
                    }
                    resourceMgr.setConnection(cmd.getConnectionId(), connectResult.getConnection());
                }
                finally
                {
                    closeStatement(stmtOrNull);
                }
            }
            throw Err.err();
        }


        /// <summary>
        /// A null argument means no statement was created on this pass, for example when
        /// createStatement threw.
        /// </summary>
        private void closeStatement(AtomicStatement aStmtOrNull)
        {
            if (aStmtOrNull != null)
            {
                aStmtOrNull.close();
            }
        }
        /// <summary>
        /// Connects to the command's address and stores the connection under the command's id; a
        /// connect error is returned unchanged and nothing is stored.
        /// </summary>
        public virtual ConnectErrorDesc process(WorkerConnectCmd cmd)
        {
            Server address = cmd.getAddress();
            int connId = cmd.getConnectionId();
            ConnectResult connResult = doConnect(address, connFactoryOrNull);
            ConnectErrorDesc result;
            if (connResult.isError())
            {
                result = connResult.getError();
            }
            else
            {
                Connection conn = connResult.getConnection();
                resourceMgr.setConnection(connId, conn);
                result = ConnectErrorDesc.createOk();
            }
            return result;
        }
        /// <summary>
        /// Picks the first non-null of the localized message, the message and the string form, and
        /// falls back to msg when all three are null.
        /// </summary>
        private static string getConnectionError(SQLException e, string msg)
        {
            string error1 = e.getLocalizedMessage();
            string error2 = e.getMessage();
            string error3 = e.ToString();
            string error;
            if (error1 != null)
            {
                error = error1;
            }
            else
            {
                if (error2 != null)
                {
                    error = error2;
                }
                else
                {
                    if (error3 != null)
                    {
                        error = error3;
                    }
                    else
                    {
                        error = msg;
                    }
                }
            }

            return error;
        }

        /// <summary>
        /// Builds a thin URL with the user and password inline; for example user u, password p,
        /// address host:1521 and database db give "jdbc:oracle:thin:u/p@//host:1521/db". Returns
        /// null for an Oracle client descriptor; other descriptor kinds throw.
        /// </summary>
        private static string tryCreateConnectionString(genrap.odl.intf.types.server.OracleServer server)
        {
            OracleServerDescriptor serverDescr = server.getDescriptor();
            if (serverDescr.isJdbcThin())
            {
                OracleJdbcThinDescriptor jdbcDesrc = serverDescr.asJdbcThin();
                return "jdbc:oracle:thin:" + server.getUser() + "/" + server.getPassword() + "@//" + jdbcDesrc.getAddress() + "/" + jdbcDesrc.getDatabase();
            }
            else
            {
                if (serverDescr.isOracleClient())
                {
                    return null;
                }
                else
                {
                    throw Err.errM(serverDescr);
                }
            }
        }

        /// <summary>
        /// Same URL shape with the password replaced by "###"; returns null in the same case as
        /// tryCreateConnectionString.
        /// </summary>
        private static string tryCreateSafeConnectionString(genrap.odl.intf.types.server.OracleServer server)
        {
            OracleServerDescriptor serverDescr = server.getDescriptor();
            if (serverDescr.isJdbcThin())
            {
                OracleJdbcThinDescriptor jdbcDesrc = serverDescr.asJdbcThin();
                return "jdbc:oracle:thin:" + server.getUser() + "/" + "###" + "@//" + jdbcDesrc.getAddress() + "/" + jdbcDesrc.getDatabase();
            }
            else
            {
                if (serverDescr.isOracleClient())
                {
                    return null;
                }
                else
                {
                    throw Err.errM(serverDescr);
                }
            }
        }

        private static ConnectResult mkErr(ConnectErrorDesc err)
        {
            return ConnectResult.createError(err);
        }
        /// <summary>
        /// Opens a connection for an Oracle or external Oracle address and then runs postprocess on
        /// it. Failures come back as ConnectResult errors rather than exceptions, except for an
        /// address kind that none of the branches names.
        /// </summary>
        private static ConnectResult doConnect(genrap.odl.intf.types.server.Server address, ConnectionFactory connFactoryOrNull)
        {
            Connection conn;
            // Stays EMPTY for external Oracle addresses, so postprocess then only sets the session
            // territory.
            genrap.odl.intf.types.server.SQLCommands sqlCommands = genrap.odl.intf.types.server.SQLCommands.EMPTY;
            if (address.isOracle())
            {
                OracleServer oraServer = address.asOracle();
                sqlCommands = oraServer.getCommands();
                // An empty user or password is rejected before any URL is built or any connection
                // is tried.
                if (com.ms.vjsharp.lang.StringImpl.equals(oraServer.getUser(), ""))
                {
                    return mkErr(ConnectErrorDesc.createError("User name can't be empty"));
                }
                if (com.ms.vjsharp.lang.StringImpl.equals(oraServer.getPassword(), ""))
                {
                    return mkErr(ConnectErrorDesc.createError("Password can't be empty"));
                }
                string connectionString = tryCreateConnectionString(oraServer);
                string connectionStringSafe = tryCreateSafeConnectionString(oraServer);
                // Both builders return null for the same descriptor kind, the Oracle client one,
                // which is reported here as a wrong connection description.
                if ((connectionString == null )||  (connectionStringSafe == null))
                {
                    return mkErr(ConnectErrorDesc.createError("Wrong Server parameter. Wrong SQL connection description."));
                }
                try
                {
                    conn = DriverManager.getConnection(connectionString);
                    // A null connection is reported as a driver retrieval error instead of being
                    // passed on.
                    if (conn == null)
                    {
                        return mkErr(ConnectErrorDesc.createRetriveDriverErr("DriverManager failed to retrive connection"));
                    }
                }
                catch (SQLException e)
                {
                    return mkErr(ConnectErrorDesc.createError(getConnectionError(e, "Exception during connecting.")));
                }
            }
            else if (address.isExternalOracle())
            {
                ConnectionFactory factory = connFactoryOrNull;
                if (factory == null)
                {
                    return mkErr(ConnectErrorDesc.createError("Wrong Server parameter. Empty connection factory."));
                }
                try
                {
                    conn = factory.createConnection();
                }
                catch (SQLException e)
                {
                    return mkErr(ConnectErrorDesc.createError(getConnectionError(e, "Exception retrieving connection from factory.")));
                }
            }
            else if (address.isDb2() || address.isServer() || address.isXml() || address.isExternalXml() || address.isExternalResultSets() || address.isNone() || address.isMulti() || address.isNamed() || address.isLotus())
            {
                return mkErr( ConnectErrorDesc.createError("Wrong Server parameter. Wrong server kind."));
            }
            else
            {
                throw Err.errM(address);
            }
            return postprocess(conn, sqlCommands);
        }
        /// <summary>
        /// Errors while closing are only logged through Err.info, so the caller's own error is the
        /// one returned.
        /// </summary>
        private static void closeConnection(Connection conn)
        {
            try
            {
                conn.close();
            }
            catch (SQLException e)
            {
                Err.info(e);
            }
        }
        /// <summary>
        /// Fixes the session territory and then runs the server's own commands in order. The first
        /// failure returns an error and skips the remaining commands. On failure the connection is
        /// closed.
        /// </summary>
        private static ConnectResult postprocess(Connection res, SQLCommands sqlCommands)
        {
            Statement stmt;
            try
            {
                stmt = res.createStatement();
                if (stmt != null)
                {
                    stmt.execute("ALTER SESSION SET NLS_TERRITORY=America");
                    stmt.close();
                }
            }
            catch (SQLException error)
            {
                closeConnection(res);
                return mkErr(ConnectErrorDesc.createError(getConnectionError(error, "Error during initialization of connection.")));
            }
            // Each command gets its own statement. On failure the error shows the command's SQL
            // text followed by the exception message, with an empty fallback.
            int size = sqlCommands.size();

            for (int i = 0; i < size; i++)
            {
                string sql = sqlCommands.get(i);

                try
                {
                    stmt = res.createStatement();
                    if (stmt != null)
                    {
                        stmt.execute(sql);
                        stmt.close();
                    }
                }
                catch (SQLException e)
                {
                    closeConnection(res);
                    return mkErr(ConnectErrorDesc.createError("Error during executing SQL command:\n" + sql + "\n" + getConnectionError(e, "")));
                }
            }
            return ConnectResult.createConnection(res);
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
