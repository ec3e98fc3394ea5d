using System;
using System.Globalization;
using System.Data.Odbc;

using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.fixer;
using genrap.odl.intf.types.server;
using genrap.odl_sql.sql.types;
using genrap.ui.host.@base.sqldriver.types;
using NamedParams = genrap.ui.host.@base.sqldriver.types.NamedParams;
using NamedParam = genrap.ui.host.@base.sqldriver.types.NamedParam;
using genrap.log.intf;
using genrap.log.fact;
using genrap.log.types;

using ocean.common;


namespace genrap.ui.host.dotnet.sqldriver.multi {
public class WorkerThreadProcessor : genrap.ui.host.@base.sqldriver.intf.WorkerThreadCmdProcessor {

    private readonly DotnetResourceMgr resourceMgr;

    /// <summary>
    /// Two attempts means one original run plus at most one retry after reconnecting.
    /// </summary>
    private static readonly int QUERY_TRIES = 2;

    private readonly GenrapLog genrapLog = GenrapLogFact.getInstance();

	public WorkerThreadProcessor(DotnetResourceMgr resourceMgr)
    {
        this.resourceMgr = resourceMgr;
	}

/// <summary>
/// Reads only the column names and types of the result, never its rows.
/// </summary>
public  SQLMetadataQueryResult process(genrap.ui.host.@base.sqldriver.types.WorkerMetadataCmd cmd) {
        for (int attempt = 1; attempt <= QUERY_TRIES; attempt ++) {
            OdbcConnection conn = resourceMgr.tryGetConnection(cmd.getConnectionId());
            if(conn == null) {
                return SQLMetadataQueryResult.createConnectionError();
            }

            var sql = cmd.getQuery();
            try {
                genrapLog.log(InfoMsgType.createQuery(), sql);
                var stmt = new OdbcCommand(sql, conn);
                resourceMgr.setStatement(cmd.getResourceId(), stmt);
                OdbcDataReader rs = null;
                try {
                    rs = stmt.ExecuteReader();
                    return SQLMetadataQueryResult.createData(fetchMetadata(rs));
                } finally {
                    if(rs != null) {
                        rs.Close();
                    }
                }
             } catch(Exception e) {
                // A retry happens only when the failure left the connection not open. An error on
                // a live connection, or any error on the last attempt, is returned as is. So every
                // path of the loop returns, and the throw after it is only a guard.
                if(attempt == QUERY_TRIES || isOk(conn)) {
                    return SQLMetadataQueryResult.createSqlError(getErrorInfo(e));
                }
                // On a failed reconnect the original query error is reported, not the connect
                // error.
                var res = doConnect(cmd.getAddress());
                if(res.isError()) {
                    return SQLMetadataQueryResult.createSqlError(getErrorInfo(e));
                } else {
                    resourceMgr.setConnection(cmd.getConnectionId(), res.getConnection());
                }                
             }
        }
        throw Err.err();
    }
    
    private static bool isOk(OdbcConnection conn) {
        return conn.State == System.Data.ConnectionState.Open;
    }

/// <summary>
/// Collects every result set the statement produces, each with its own column metadata.
/// </summary>
public  SQLProcQueryResult process(genrap.ui.host.@base.sqldriver.types.WorkerProcCmd cmd) {
        for (int attempt = 1; attempt <= QUERY_TRIES; attempt ++) {
            OdbcConnection conn = resourceMgr.tryGetConnection(cmd.getConnectionId());
            if(conn == null) {
                return SQLProcQueryResult.createConnectionError();
            }
            try {            
                genrapLog.log(InfoMsgType.createQuery(), cmd.getQuery());
                var stmt = new OdbcCommand(cmd.getQuery(), conn);
                resourceMgr.setStatement(cmd.getResourceId(), stmt);

                var rowsets = SqlRowsetWithMetaArray.EMPTY;
                
                var rs = stmt.ExecuteReader();
                try {
                    var next = true;
                    // The first result set is read before NextResult is asked, so the result
                    // always holds at least one rowset, even for a statement that returns none.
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

public  SQLQueryResult process(genrap.ui.host.@base.sqldriver.types.WorkerQueryCmd cmd) {
        for (int attempt = 1; attempt <= QUERY_TRIES; attempt ++) {
            OdbcConnection conn = resourceMgr.tryGetConnection(cmd.getConnectionId());
            if(conn == null) {
                return SQLQueryResult.createConnectionError();
            }

            var paramsOption = cmd.getParams();
            var sql = cmd.getQuery();            
            // Logged once per attempt, so a retried query appears twice.
            genrapLog.log(InfoMsgType.createQuery(), sql);
            try {            
                OdbcCommand stmt;
                if(paramsOption.isNone()) {
                    stmt = new OdbcCommand(sql, conn);
                    resourceMgr.setStatement(cmd.getResourceId(), stmt);
                } else if(paramsOption.isParams()) {                
                    stmt = new OdbcCommand(sql, conn);
                    resourceMgr.setStatement(cmd.getResourceId(), stmt);
                    setArgs(paramsOption.asParams(), stmt);
                } else {    
                    // This throw is caught below, so an unexpected params kind is reported as a
                    // SQL error when the connection is still open.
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
                    // Query errors carry the SQL text, unlike the metadata and procedure errors.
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
/// The stored connection is replaced only on success; on failure the previous one stays registered.
/// </summary>
public  ConnectErrorDesc process(genrap.ui.host.@base.sqldriver.types.WorkerConnectCmd cmd) {
        var res = doConnect(cmd.getAddress());
        if(res.isError()) {
            return res.getError();
        }
        resourceMgr.setConnection(cmd.getConnectionId(), res.getConnection());
        return ConnectErrorDesc.createOk();
    }

    private static DataErrorInfo getSqlQueryErr(string sql, Exception e) {
        var errorLoc = ErrorLocation.createExpression();
        var sqlQueryErrorInfo = SqlQueryErrorInfo.create(errorLoc, getMsg(e), sql);
        return DataErrorInfo.createSql(SqlErrorInfo.createSqlQueryError(sqlQueryErrorInfo));
    }  
        
    /// <summary>
    /// A null limit reads every row. Because the count is checked after adding, a limit of 0 also
    /// reads every row.
    /// </summary>
    private static SqlRowset fetchData(OdbcDataReader rs, OdbcCommand stmt, java.lang.Integer limitOrNull) {
        var result = SqlRowset.EMPTY;
        while(rs.Read()) {
            // Column types are worked out again for every row.
            var colTypes = getColTypes(rs);
            var row = getRow(rs, colTypes);
            result = result.add(row);
            // With limit 3, the third row is added and the command is cancelled at once. Closing
            // the reader in the caller then does not read through the remaining rows.
            if(limitOrNull != null && result.size() == limitOrNull.intValue()) {
                stmt.Cancel();
                break;
            }
        }
        return result;
    }
    
    private static SimpleColTypes getColTypes(OdbcDataReader rs) {
        var valCount = rs.FieldCount;
        var result = SimpleColTypes.EMPTY;
        for(var i = 0; i < valCount; i ++) {
            result = result.add(getSimpleType(rs.GetDataTypeName(i)));
        }
        return result;
    }    
    
    /// <summary>
    /// A type counts as text when its lowercase name contains any of these fragments. For example
    /// "nvarchar", "smalldatetime" and "varbinary" give true; "int", "decimal" and "float" give
    /// false.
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
    
    private static SqlRow getRow(OdbcDataReader rs, SimpleColTypes colTypes) {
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
            // A database NULL becomes a null value that is never flagged as text, whatever the
            // column type.
            if(origVal == null) {
                val = null;
                valIsText = false;
            } else if(origVal is System.Double) {
                // The invariant culture always uses "." as the decimal separator, so 1.5 is
                // written "1.5" whatever the thread culture is.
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
                val = string.Intern(val);
                valIsText = colTypes.get(i);
            } else if(origVal is System.DateTime) {
                var d = (DateTime)origVal;
                // Dates are formatted with the pl-PL culture, not the thread culture, so the text
                // does not depend on the host's regional settings.
                var culture = new CultureInfo("pl-PL", false); 
                val = d.ToString(culture);
                valIsText = colTypes.get(i);
            } else {
                val = origVal.ToString();
                val = string.Intern(val);
                valIsText = colTypes.get(i);
            }
            scalars = scalars.add(SqlScalar.create(val, valIsText));
        }
        return scalars;
    }
    
    /// <summary>
    /// ODBC markers are positional ("?"), so the values go in the order of the parameter names
    /// of the query; a name with no argument is bound to a database NULL.
    /// </summary>
    private static void setArgs(QueryParams parameters, OdbcCommand stmt) {
        stmt.Parameters.Clear();
        ParamNames paramNames = parameters.getParams();
        NamedParams args = parameters.getArgs();
        for(var i = 0; i < paramNames.size(); i ++) {
            var paramName = paramNames.get(i);
            var val = tryFindArg(args, paramName);
            if(val == null) {
                stmt.Parameters.AddWithValue(paramName, DBNull.Value);
            } else {
                stmt.Parameters.AddWithValue(paramName, val);
            }
        }
    }

    /// <summary>
    /// The first argument of that name wins; null when there is none or it has no value.
    /// </summary>
    private static string tryFindArg(NamedParams args, string name) {
        for(var i = 0; i < args.size(); i ++) {
            NamedParam arg = args.get(i);
            if(arg.getName().Equals(name)) {
                return arg.tryGetValue();
            }
        }
        return null;
    }

    private static SqlRowsetWithMetadata  fetchDataWithMetaInf(OdbcDataReader rs) {
        var valCount = rs.FieldCount;
        var colsMetadata = ColsMetadata.EMPTY;
        for(var i = 0; i < valCount; i ++) {
            // Column metadata is taken before the rows are read, so it is present even for an
            // empty result set.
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
    /// A DSN, a file DSN or a driver name, then the data source's own "key=value" parameters.
    /// </summary>
    private static string mkConnectString(ODBCDriverInfo info) {
        var builder = new OdbcConnectionStringBuilder();
        var kind = info.getKind();
        if(kind.isDsn()) {
            builder.Dsn = info.getName() ?? "";
        } else if(kind.isDriver()) {
            builder.Driver = info.getName() ?? "";
        } else if(kind.isFileDsn()) {
            builder["FILEDSN"] = info.getName() ?? "";
        } else {
            throw Err.errM(kind);
        }
        var all = info.getParameters().getAll();
        for(var i = 0; i < all.Length; i ++) {
            builder[all[i].getKey()] = all[i].getValue() ?? "";
        }
        return builder.ConnectionString;
    }

    /// <summary>
    /// The set of the last Multi connect: a Named connect (DriverSchema's switch, sent before a
    /// table or user query of a named data source runs) takes that set's data source of the name.
    /// </summary>
    private DataSources sources = DataSources.EMPTY;

    /// <summary>
    /// Queries go to the first ODBC data source of the set; a set with none cannot connect.
    /// </summary>
    private ODBCDriverInfo tryGetOdbcInfo(Server server) {
        if(server.isNamed()) {
            var named = sources.tryGet(server.asNamed());
            return named != null && named.getBody().isOdbc() ? named.getBody().asOdbc() : null;
        }
        if(!server.isMulti()) {
            throw Err.errM(server);
        }
        sources = server.asMulti();
        var all = sources.getAll();
        for(var i = 0; i < all.Length; i ++) {
            var body = all[i].getBody();
            if(body.isOdbc()) {
                return body.asOdbc();
            }
        }
        return null;
    }

    private static ColsMetadata fetchMetadata(OdbcDataReader rs) {
        var valCount = rs.FieldCount;
        var colsMetadata = ColsMetadata.EMPTY;
        for(var i = 0; i < valCount; i ++) {
            colsMetadata = colsMetadata.add(ColMetadata.create(rs.GetName(i), rs.GetDataTypeName(i), true));
        }
        return colsMetadata;
    }
    
    private static DataErrorInfo getErrorInfo(Exception e) {
        var err = e.Message;
		if(err == null) {
			err = "";
		}
        return DataErrorInfo.createSql(SqlErrorInfo.createUntyped(err));
    }

    
    private static string getMsg(Exception e) {
        var msg = e.Message;
        if(msg == null) {
            msg = "";
        }
        return msg;
    }
    
    private static ConnectResult mkErr(ConnectErrorDesc err) {
        return ConnectResult.createError(err);
    }
    
    /// <summary>
    /// An error is marked only by a null connection. A successful result carries an Ok error
    /// description.
    /// </summary>
    private class ConnectResult {
        private readonly OdbcConnection conn;
        private readonly ConnectErrorDesc err;
        
        public  ConnectResult(OdbcConnection conn, ConnectErrorDesc err) {
            this.conn = conn;
            this.err = err;        
        }
        
        public  bool isError() {
            return conn == null;
        }
        
        public  bool isConnection() {
            return conn != null;
        }
        
        public  OdbcConnection getConnection() {
            return conn;
        }
        
        public  ConnectErrorDesc getError() {
            return err;
        }
        
        public  static ConnectResult createConnection(OdbcConnection conn) {
            return new ConnectResult(conn, ConnectErrorDesc.createOk());
        }
        
        public  static ConnectResult createError(ConnectErrorDesc err) {
            return new ConnectResult(null, err);
        }
    }

    private ConnectResult doConnect(Server server) {
        var info = tryGetOdbcInfo(server);
        if(info == null) {
            return mkErr(ConnectErrorDesc.createError("No ODBC data source given."));
        }
        try {
            var conn = new OdbcConnection(mkConnectString(info));
            conn.Open();
            return ConnectResult.createConnection(conn);
        } catch(Exception e) {
            return mkErr(ConnectErrorDesc.createError(getMsg(e)));
        }
    }

}
}
