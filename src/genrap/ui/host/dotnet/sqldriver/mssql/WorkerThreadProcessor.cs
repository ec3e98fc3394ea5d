/*
 * Runs database work for a worker thread: it opens SQL Server connections, runs metadata,
 * procedure and plain queries, and turns data readers into rowsets of string values. Connections
 * and commands live in the shared resource manager, keyed by ids carried on each command. Every
 * query method fetches its connection from the manager and registers its command there. On failure
 * it may reconnect and store the new connection back under the same id. If no connection is stored
 * for an id, a query with that id returns a connection error.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;

using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.fixer;
using genrap.odl.intf.types.server;
using genrap.odl_sql.sql.types;
using genrap.ui.host.@base.sqldriver.types;
using genrap.log.intf;
using genrap.log.fact;
using genrap.log.types;

using ocean.common;
using NamedParams = genrap.ui.host.@base.sqldriver.types.NamedParams;


namespace genrap.ui.host.dotnet.sqldriver.mssql {
public class WorkerThreadProcessor : genrap.ui.host.@base.sqldriver.intf.WorkerThreadCmdProcessor {

    /// <summary>
    /// Shared store of connections and commands; every process method reads and writes it only
    /// through the ids on the incoming command.
    /// </summary>
    private readonly DotnetResourceMgr resourceMgr;

    /// <summary>
    /// Gives one normal pass plus at most one retry after a successful reconnect; a failure on the
    /// second pass is returned without reconnecting.
    /// </summary>
    private static readonly int QUERY_TRIES = 2;

    private readonly GenrapLog genrapLog = GenrapLogFact.getInstance();

	public WorkerThreadProcessor(DotnetResourceMgr resourceMgr)
    {
        this.resourceMgr = resourceMgr;
	}

/// <summary>
/// Executes the query but reads only its column names and type names, through fetchMetadata; no
/// rows are read.
/// </summary>
public  SQLMetadataQueryResult process(genrap.ui.host.@base.sqldriver.types.WorkerMetadataCmd cmd) {
        for (int attempt = 1; attempt <= QUERY_TRIES; attempt ++) {
            IDbConnection conn = resourceMgr.tryGetConnection(cmd.getConnectionId());
            if(conn == null) {
                return SQLMetadataQueryResult.createConnectionError();
            }

            var sql = cmd.getQuery();
            try {
                genrapLog.log(InfoMsgType.createQuery(), sql);
                var stmt = newCommand(sql, conn);
                // The command is registered under the resource id before it executes, so the
                // manager holds it for the whole run.
                resourceMgr.setStatement(cmd.getResourceId(), stmt);
                IDataReader rs = null;
                try {
                    rs = stmt.ExecuteReader();
                    return SQLMetadataQueryResult.createData(fetchMetadata(rs));
                } finally {
                    if(rs != null) {
                        rs.Close();
                    }
                }
             } catch(Exception e) {
                // With the connection still open, the query itself failed and a retry would repeat
                // it, so the error is returned; only a connection that is no longer open is
                // rebuilt, and only before the last pass.
                if(attempt == QUERY_TRIES || isOk(conn)) {
                    return SQLMetadataQueryResult.createSqlError(getErrorInfo(e));
                }
                // The reconnect uses the address carried on the command; if it fails, the original
                // query exception is reported, not the connect error.
                var res = doConnect(cmd.getAddress());
                if(res.isError()) {
                    return SQLMetadataQueryResult.createSqlError(getErrorInfo(e));
                } else {
                    // Storing the new connection under the same id lets the next pass fetch it
                    // through tryGetConnection.
                    resourceMgr.setConnection(cmd.getConnectionId(), res.getConnection());
                }                
             }
        }
        throw Err.err();
    }
    
    /// <summary>
    /// Any state other than Open, for example Closed or Broken, counts as a lost connection and
    /// triggers the reconnect path.
    /// </summary>
    private static bool isOk(IDbConnection conn) {
        return conn.State == System.Data.ConnectionState.Open;
    }

    /// <summary>
    /// The connection's own provider makes the command, so one worker serves every ADO.NET provider.
    /// </summary>
    private static IDbCommand newCommand(string sql, IDbConnection conn) {
        var stmt = conn.CreateCommand();
        stmt.CommandText = sql;
        return stmt;
    }

/// <summary>
/// Collects every result set the statement returns, each with its column names and type names, in
/// the order the reader yields them; retries follow the same rules as the metadata query.
/// </summary>
public  SQLProcQueryResult process(genrap.ui.host.@base.sqldriver.types.WorkerProcCmd cmd) {
        for (int attempt = 1; attempt <= QUERY_TRIES; attempt ++) {
            IDbConnection conn = resourceMgr.tryGetConnection(cmd.getConnectionId());
            if(conn == null) {
                return SQLProcQueryResult.createConnectionError();
            }
            try {            
                genrapLog.log(InfoMsgType.createQuery(), cmd.getQuery());
                var stmt = newCommand(cmd.getQuery(), conn);
                resourceMgr.setStatement(cmd.getResourceId(), stmt);

                // The loop body runs before the first NextResult check, so the array always gets
                // at least one entry, even when the statement yields no rows.
                var rowsets = SqlRowsetWithMetaArray.EMPTY;
                
                var rs = stmt.ExecuteReader();
                try {
                    var next = true;
                    while (next) {
                        var rowset = fetchDataWithMetaInf(rs);
                        rowsets = rowsets.add(rowset);
                        next = rs.NextResult();
                    }
                    return SQLProcQueryResult.createData(rowsets);
                } finally {
                    rs.Close();
                }
            
            } catch(Exception e) {
                if(attempt == QUERY_TRIES || isOk(conn)) {
                    return SQLProcQueryResult.createSqlError(getErrorInfo(e));
                }
                var res = doConnect(cmd.getAddress());
                if(res.isError()) {
                    return SQLProcQueryResult.createSqlError(getErrorInfo(e));
                } else {
                    resourceMgr.setConnection(cmd.getConnectionId(), res.getConnection());
                }                
            }
        }
        throw Err.err();
    }

/// <summary>
/// Runs a plain or parameterized query and returns its rows, stopping early at the command's row
/// limit when one is set. Errors carry the SQL text and an expression location.
/// </summary>
public  SQLQueryResult process(genrap.ui.host.@base.sqldriver.types.WorkerQueryCmd cmd) {
        for (int attempt = 1; attempt <= QUERY_TRIES; attempt ++) {
            IDbConnection conn = resourceMgr.tryGetConnection(cmd.getConnectionId());
            if(conn == null) {
                return SQLQueryResult.createConnectionError();
            }

            var paramsOption = cmd.getParams();
            var sql = cmd.getQuery();            
            // Logged outside the try, so each pass logs the query again.
            genrapLog.log(InfoMsgType.createQuery(), sql);
            try {            
                IDbCommand stmt;
                if(paramsOption.isNone()) {
                    stmt = newCommand(sql, conn);
                    resourceMgr.setStatement(cmd.getResourceId(), stmt);
                } else if(paramsOption.isParams()) {                
                    stmt = newCommand(sql, conn);
                    resourceMgr.setStatement(cmd.getResourceId(), stmt);
                    setArgs(paramsOption.asParams().getArgs(), stmt);
                } else {    
                    // A params value of neither kind throws inside the try, so the catch below
                    // handles it; with the connection open, it comes back as a query error
                    // carrying its message.
                    throw Err.errM(paramsOption);
                }
                var rs = stmt.ExecuteReader();
                try {
                    return SQLQueryResult.createData(fetchData(rs, stmt, cmd.tryGetLimit()));
                } finally {
                    rs.Close();
                }
            } catch(Exception e) {
                if(attempt == QUERY_TRIES || isOk(conn)) {
                    return SQLQueryResult.createSqlError(getSqlQueryErr(sql, e));
                }
                var res = doConnect(cmd.getAddress());
                if(res.isError()) {                    
                    return SQLQueryResult.createSqlError(getSqlQueryErr(sql, e));
                } 
                resourceMgr.setConnection(cmd.getConnectionId(), res.getConnection());
            }
        }
        throw Err.err();
    }

/// <summary>
/// Opens a fresh connection and stores it under the command's connection id only on success; on
/// failure nothing is stored and the connect error is returned.
/// </summary>
public  ConnectErrorDesc process(genrap.ui.host.@base.sqldriver.types.WorkerConnectCmd cmd) {
        var res = doConnect(cmd.getAddress());
        if(res.isError()) {
            return res.getError();
        }
        resourceMgr.setConnection(cmd.getConnectionId(), res.getConnection());
        return ConnectErrorDesc.createOk();
    }

    /// <summary>
    /// Rewrites a leading "localhost" into the "." local-server form, keeping the rest of the
    /// address.
    /// </summary>
    private static Server convertToNetDriver(Server server) {
        var sserv = getSQLServer(server);
        var addr = sserv.getAddress();
        // "localhost" is nine characters, so "LocalHost\SQLEXPRESS" becomes ".\SQLEXPRESS"; the
        // test ignores case, and other addresses pass through unchanged.
        if(addr.ToLower().StartsWith("localhost")) {
            addr = "." + addr.Substring(9);
            }
        sserv = sserv.setAddress(addr);
        return Server.createServer(sserv);
        }

    /// <summary>
    /// Unlike getErrorInfo, this error keeps the failing SQL text next to the exception message.
    /// </summary>
    private static DataErrorInfo getSqlQueryErr(string sql, Exception e) {
        var errorLoc = ErrorLocation.createExpression();
        var sqlQueryErrorInfo = SqlQueryErrorInfo.create(errorLoc, getMsg(e), sql);
        return DataErrorInfo.createSql(SqlErrorInfo.createSqlQueryError(sqlQueryErrorInfo));
    }  
        
    /// <summary>
    /// A null limit reads every row. Otherwise reading stops once the rowset holds exactly that
    /// many rows, and Cancel tells the server to stop sending the rest before the reader is closed.
    /// </summary>
    private static SqlRowset fetchData(IDataReader rs, IDbCommand stmt, java.lang.Integer limitOrNull) {
        var result = SqlRowset.EMPTY;
        while(rs.Read()) {
            var colTypes = getColTypes(rs);
            var row = getRow(rs, colTypes);
            result = result.add(row);
            // With limit 3, the third row added makes size 3 and ends the loop. With limit 0, size
            // is at least 1 after each add and never equals 0, so all rows are read.
            if(limitOrNull != null && result.size() == limitOrNull.intValue()) {
                stmt.Cancel();
                break;
            }
        }
        return result;
    }
    
    /// <summary>
    /// Builds one text flag per column, in column order, from the provider's type name for that
    /// column.
    /// </summary>
    private static SimpleColTypes getColTypes(IDataReader rs) {
        var valCount = rs.FieldCount;
        var result = SimpleColTypes.EMPTY;
        for(var i = 0; i < valCount; i ++) {
            result = result.add(getSimpleType(rs.GetDataTypeName(i)));
        }
        return result;
    }    
    
    /// <summary>
    /// Matches substrings of the lower-cased type name. "nvarchar", "datetime2", "timestamp" and
    /// "varbinary" give true; "int", "decimal", "bit" and "uniqueidentifier" give false.
    /// </summary>
    private static bool getSimpleType(string typeName) {
        typeName = typeName.ToLower();
        if(typeName.IndexOf("char",0) != -1 || 
            typeName.IndexOf("text",0) != -1 ||
            typeName.IndexOf("string",0) != -1 ||
            typeName.IndexOf("time",0) != -1 ||
            typeName.IndexOf("date",0) != -1 ||
            typeName.IndexOf("binary",0) != -1 ||
            typeName.IndexOf("image",0) != -1) {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Turns each column of the current row into a string plus a text flag; the flag comes from the
    /// column type, not from the .NET value.
    /// </summary>
    private static SqlRow getRow(IDataReader rs, SimpleColTypes colTypes) {
        var valCount = colTypes.size();
        var scalars = SqlRow.EMPTY;
        for(var i = 0; i < valCount; i ++) {
            object origVal;
            if(rs.IsDBNull(i)) {
                origVal = null;
            } else {
                origVal = rs.GetValue(i);
            }            
            string val;
            bool valIsText;            
            // A database NULL yields a null string and a false flag, whatever the column type.
            if(origVal == null) {
                val = null;
                valIsText = false;
            } else if(origVal is System.Double) {
                // The invariant format keeps a point as the decimal separator, so 1.5 becomes
                // "1.5" on any host culture.
                val = ((double)origVal).ToString(CultureInfo.InvariantCulture.NumberFormat);
                valIsText = colTypes.get(i);
            } else if(origVal is System.Single) {
                val = ((float)origVal).ToString(CultureInfo.InvariantCulture.NumberFormat);
                valIsText = colTypes.get(i);
            } else if(origVal is System.Int16) {
                val = ((short)origVal).ToString(CultureInfo.InvariantCulture.NumberFormat);
                valIsText = colTypes.get(i);
            } else if(origVal is System.Int32) {
                val = ((int)origVal).ToString(CultureInfo.InvariantCulture.NumberFormat);
                valIsText = colTypes.get(i);
            } else if(origVal is System.Int64) {
                val = ((long)origVal).ToString(CultureInfo.InvariantCulture.NumberFormat);
                valIsText = colTypes.get(i);
            } else if(origVal is System.Byte) {
                val = ((byte)origVal).ToString(CultureInfo.InvariantCulture.NumberFormat);
                valIsText = colTypes.get(i);
            } else if(origVal is System.Decimal) {
                val = ((decimal)origVal).ToString(CultureInfo.InvariantCulture.NumberFormat);
                // Interning lets equal decimal and fallback strings across many rows share one
                // instance.
                val = string.Intern(val);
                valIsText = colTypes.get(i);
            } else if(origVal is System.DateTime) {
                var d = (DateTime)origVal;
                // Dates are written as the pl-PL culture writes them on Windows, the form the reader
                // takes, whatever the host's regional settings or culture data.
                val = d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                valIsText = colTypes.get(i);
            } else {
                // Any other value, such as a Guid or Boolean, uses its own ToString, so Boolean
                // true becomes "True".
                val = origVal.ToString();
                val = string.Intern(val);
                valIsText = colTypes.get(i);
            }
            scalars = scalars.add(SqlScalar.create(val, valIsText));
        }
        return scalars;
    }
    
    private static void setArgs(NamedParams args, IDbCommand stmt) {
        stmt.Parameters.Clear();
        for(var i = 0; i < args.size(); i ++) {
            var arg = args.get(i);
            setArg(stmt, arg.tryGetValue(), "@" + arg.getName());
        }
    }
    
    private static void setArg(IDbCommand stmt, string value, string name) {
        // A missing value is bound as an empty string, so the server sees '' and not NULL.
        if(value == null) {
            stmt.Parameters.Add(newParam(stmt, name, ""));
        } else {
            stmt.Parameters.Add(newParam(stmt, name, value));
        }
    }

    /// <summary>
    /// The parameter comes from the command's own provider and carries no explicit type, so the
    /// provider infers it from the value.
    /// </summary>
    private static IDbDataParameter newParam(IDbCommand stmt, string name, object value) {
        var param = stmt.CreateParameter();
        param.ParameterName = name;
        param.Value = value;
        return param;
    }
    
    /// <summary>
    /// Reads names and type names before any row, then consumes every row of the current result
    /// set, leaving the reader ready for NextResult.
    /// </summary>
    private static SqlRowsetWithMetadata  fetchDataWithMetaInf(IDataReader rs) {
        var valCount = rs.FieldCount;
        var colsMetadata = ColsMetadata.EMPTY;
        for(var i = 0; i < valCount; i ++) {
            colsMetadata = colsMetadata.add(ColMetadata.create(rs.GetName(i), rs.GetDataTypeName(i), true));
        }
        var sqlRowset = SqlRowset.EMPTY;
        while(rs.Read()) {
            var colTypes = getColTypes(rs);
            var row = getRow(rs, colTypes);
            sqlRowset = sqlRowset.add(row);
        }        
        return SqlRowsetWithMetadata.create(colsMetadata, sqlRowset);
    }
    
     /// <summary>
     /// Empty strings stand in for null address, database, user or password, so the builder never
     /// receives null.
     /// </summary>
     private static string mkConnectString(SQLServer svr) {
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = svr.getAddress() ?? "";
            builder.InitialCatalog = svr.getDatabase() ?? "";
            var isTrust = svr.getTrusted();
            // Trusted servers use Windows integrated security and never set the user or password.
            if(isTrust) {
                builder.IntegratedSecurity = true;
            } else {
                builder.UserID = svr.getUser() ?? "";
                builder.Password = svr.getPassword() ?? "";
            }
            return builder.ConnectionString;
        }
    
    /// <summary>
    /// Throws for any Server value that is not the SQL server kind, so callers get either a
    /// SQLServer or an exception.
    /// </summary>
    private static SQLServer getSQLServer(Server server) { 
        if(server.isServer()) {
            return server.asServer();
        }
        throw Err.errM(server);
    }
    
    /// <summary>
    /// Runs on every new connection, so date strings like the yyyy-MM-dd text getRow writes are
    /// read in year-month-day order during this session.
    /// </summary>
    private static void setSessionParams(SqlConnection conn) {
				string setDataFormat="SET DATEFORMAT ymd";
                var stmt = new SqlCommand(setDataFormat, conn);

                stmt.ExecuteNonQuery();
    }    

    /// <summary>
    /// Only the reader's schema is read; the third argument is passed as true for every column.
    /// </summary>
    private static ColsMetadata fetchMetadata(IDataReader rs) {
        var valCount = rs.FieldCount;
        var colsMetadata = ColsMetadata.EMPTY;
        for(var i = 0; i < valCount; i ++) {
            colsMetadata = colsMetadata.add(ColMetadata.create(rs.GetName(i), rs.GetDataTypeName(i), true));
        }
        return colsMetadata;
    }
    
    /// <summary>
    /// Builds an untyped SQL error from the exception message alone, with a null message mapped to
    /// an empty string.
    /// </summary>
    private static DataErrorInfo getErrorInfo(Exception e) {
        var err = e.Message;
		if(err == null) {
			err = "";
		}
        return DataErrorInfo.createSql(SqlErrorInfo.createUntyped(err));
    }

    
    protected static string getMsg(Exception e) {
        var msg = e.Message;
        if(msg == null) {
            msg = "";
        }
        return msg;
    }
    
    protected static ConnectResult mkErr(ConnectErrorDesc err) {
        return ConnectResult.createError(err);
    }
    
    /// <summary>
    /// Carries either an open connection or a connect error; the connection field alone decides
    /// which.
    /// </summary>
    protected class ConnectResult {
        private readonly IDbConnection conn;
        private readonly ConnectErrorDesc err;
        
        public  ConnectResult(IDbConnection conn, ConnectErrorDesc err) {
            this.conn = conn;
            this.err = err;        
        }
        
        /// <summary>
        /// True whenever no connection is held, whatever err contains.
        /// </summary>
        public  bool isError() {
            return conn == null;
        }
        
        public  bool isConnection() {
            return conn != null;
        }
        
        public  IDbConnection getConnection() {
            return conn;
        }
        
        public  ConnectErrorDesc getError() {
            return err;
        }
        
        public  static ConnectResult createConnection(IDbConnection conn) {
            return new ConnectResult(conn, ConnectErrorDesc.createOk());
        }
        
        public  static ConnectResult createError(ConnectErrorDesc err) {
            return new ConnectResult(null, err);
        }
    }

    /// <summary>
    /// Connects in a fixed order: address rewrite, connection string, open, date format, then the
    /// server's configured commands. Failures while opening or configuring come back as an error
    /// result instead of an exception.
    /// </summary>
    protected virtual ConnectResult doConnect(Server server) {
        // These conversions run before the try, so a Server that is not the SQL server kind throws
        // out of doConnect rather than returning an error result.
        server = convertToNetDriver(server);
        var sserv = getSQLServer(server);
        var connectStr = mkConnectString(sserv);
        try {
            var conn = new SqlConnection(connectStr);
            conn.Open();
            setSessionParams(conn);
            return postprocess(conn, sserv.getCommands());
        } catch(Exception e) {
            return mkErr(ConnectErrorDesc.createError(getMsg(e)));
        }
    }
    
    /// <summary>
    /// Runs the configured commands in list order on the open connection; the first failure stops
    /// the loop and returns an error, and later commands are not run.
    /// </summary>
    protected static ConnectResult postprocess(IDbConnection conn, SQLCommands sqlCommands) {
        var cnt = sqlCommands.size();
        for(var i = 0; i < cnt; i ++) {
            var comm = sqlCommands.get(i);
            try {
                IDbCommand stmt = newCommand(comm, conn);
                if(stmt != null) {
                    stmt.ExecuteNonQuery();
                    stmt.Dispose();
                }
            } catch(Exception e) {
                // The message holds the fixed prefix, then the failing command text on its own
                // line, then the exception message.
                return mkErr(ConnectErrorDesc.createError("Error during executing SQL command:\n" + comm + "\n" + getMsg(e)));
            }
        }
        return ConnectResult.createConnection(conn);
    }

    

}
}
