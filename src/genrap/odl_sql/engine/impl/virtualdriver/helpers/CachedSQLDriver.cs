/*
 * Wraps another SQLDriver and keeps results in memory, forwarding every call it does not cache
 * straight to the wrapped driver. Procedure calls made through executeCachedProc are looked up by
 * the statement's standard exec string. On a miss, the procedure runs and only a successful
 * single-rowset result is stored. Select results are never fetched here: callers read them with
 * tryGetFromCache and store them with putQueryRes, keyed either by a SelectStmt's standard SQL
 * string or by raw SQL prefixed with its DataLimit. Both caches start EMPTY and are replaced by
 * the value each put returns, and nothing in this class removes entries.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {
    
    
    public class CachedSQLDriver : genrap.odl_sql.sql.connection.SQLDriver {
        
        /// <summary>
        /// Receives every non-cached call; executeQuery and executeProc go here directly and never
        /// touch either cache.
        /// </summary>
        private readonly genrap.odl_sql.sql.connection.SQLDriver driver;
        
        /// <summary>
        /// Procedure results keyed by SqlFormatter.getStandardExecString; written only by
        /// execAndSave and read only by executeCachedProc.
        /// </summary>
        private genrap.odl_sql.engine.impl.virtualdriver.types.CachedProcQueries cachedProcQueries;
        
        /// <summary>
        /// Shared by both putQueryRes/tryGetFromCache pairs, keyed either by getStandardSqlString
        /// or by the limit-prefixed string from getQueryString.
        /// </summary>
        private genrap.odl_sql.engine.impl.virtualdriver.types.CachedQueries cachedQueries;
        
        public CachedSQLDriver(genrap.odl_sql.sql.connection.SQLDriver driver) {
            this.driver = driver;
            this.cachedProcQueries = genrap.odl_sql.engine.impl.virtualdriver.types.CachedProcQueries.EMPTY;
            this.cachedQueries = genrap.odl_sql.engine.impl.virtualdriver.types.CachedQueries.EMPTY;
        }
        
        public virtual genrap.odl_sql.sql.types.SQLQueryResult executeQuery(genrap.odl_sql.sql.types.SelectStmt stmt, genrap.odl_sql.sql.types.NamedParams @params) {
            return this.driver.executeQuery(stmt, @params);
        }
        
        /// <summary>
        /// Statements that format to the same exec text share one entry; a hit rebuilds a data
        /// result from the stored rowset without calling the driver, while a miss runs the
        /// procedure and errors are returned unstored, so the next identical call runs it again.
        /// </summary>
        public virtual genrap.odl_sql.sql.types.SQLProcQuerySimpleResult executeCachedProc(genrap.odl_sql.sql.types.ProcExecStmt stmt) {
            string query = genrap.odl_sql.sql.SqlFormatter.getStandardExecString(stmt);
            genrap.odl_sql.engine.impl.virtualdriver.types.CachedProcQuery cached = this.cachedProcQueries.tryGet(query);
            genrap.odl_sql.sql.types.SQLProcQuerySimpleResult result;
            if ((cached != null)) {
                result = genrap.odl_sql.sql.types.SQLProcQuerySimpleResult.createData(cached.getRes());
            }
            else {
                result = this.execAndSave(query, stmt);
            }
            return result;
        }
        
        /// <summary>
        /// Null means a miss; putQueryRes(stmt, rowset) writes under the same formatted key, so a
        /// later call with an equal statement finds it.
        /// </summary>
        public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo tryGetFromCache(genrap.odl_sql.sql.types.SelectStmt stmt) {
            string query = genrap.odl_sql.sql.SqlFormatter.getStandardSqlString(stmt);
            genrap.odl_sql.engine.impl.virtualdriver.types.CachedQuery cached = this.cachedQueries.tryGet(query);
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo result;
            if ((cached == null)) {
                result = null;
            }
            else {
                result = cached.getRes();
            }
            return result;
        }
        
        public virtual void putQueryRes(genrap.odl_sql.sql.types.SelectStmt stmt, genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo rowset) {
            this.cachedQueries = this.cachedQueries.put(genrap.odl_sql.engine.impl.virtualdriver.types.CachedQuery.create(genrap.odl_sql.sql.SqlFormatter.getStandardSqlString(stmt), rowset));
        }
        
        /// <summary>
        /// Maps the driver's outcome to a simple result: connection error, SQL error and cancel
        /// pass through uncached, a data result must hold exactly one rowset, and any other outcome
        /// kind throws the value Err.errM builds from procResult.
        /// </summary>
        private genrap.odl_sql.sql.types.SQLProcQuerySimpleResult execAndSave(string query, genrap.odl_sql.sql.types.ProcExecStmt stmt) {
            genrap.odl_sql.sql.types.SQLProcQueryResult procResult = this.driver.executeProc(stmt);
            genrap.odl_sql.sql.types.SqlRowsetWithMetaArray rowsets;
            genrap.odl_sql.sql.types.SqlRowsetWithMetadata rowset;
            genrap.odl_sql.sql.types.SQLProcQuerySimpleResult result;
            if (procResult.isConnectionError()) {
                result = genrap.odl_sql.sql.types.SQLProcQuerySimpleResult.createConnectionError();
            }
            else {
                if (procResult.isSqlError()) {
                    result = genrap.odl_sql.sql.types.SQLProcQuerySimpleResult.createSqlError(procResult.asSqlError());
                }
                else {
                    if (procResult.isCancel()) {
                        result = genrap.odl_sql.sql.types.SQLProcQuerySimpleResult.createCancel();
                    }
                    else {
                        if (procResult.isData()) {
                            rowsets = procResult.asData();
                            // Zero rowsets is reported as a SQL error rather than empty data.
                            if ((rowsets.size() == 0)) {
                                result = genrap.odl_sql.sql.types.SQLProcQuerySimpleResult.createSqlError(genrap.odl.intf.types.datatypes.DataErrorInfo.createSql(genrap.odl.intf.types.datatypes.SqlErrorInfo.createNoRowsetWithMetaData()));
                            }
                            else {
                                // More than one rowset also becomes a SQL error, since the simple
                                // result carries a single rowset.
                                if ((rowsets.size() > 1)) {
                                    result = genrap.odl_sql.sql.types.SQLProcQuerySimpleResult.createSqlError(genrap.odl.intf.types.datatypes.DataErrorInfo.createSql(genrap.odl.intf.types.datatypes.SqlErrorInfo.createManyRowsetsWithMetaData()));
                                }
                                else {
                                    rowset = rowsets.get(0);
                                    // The only write to cachedProcQueries, under the exec string
                                    // computed by executeCachedProc.
                                    this.cachedProcQueries = this.cachedProcQueries.put(genrap.odl_sql.engine.impl.virtualdriver.types.CachedProcQuery.create(query, rowset));
                                    result = genrap.odl_sql.sql.types.SQLProcQuerySimpleResult.createData(rowset);
                                }
                            }
                        }
                        else {
                            throw ocean.common.Err.errM(((object)(procResult)));
                        }
                    }
                }
            }
            return result;
        }
        
        public virtual genrap.odl.intf.types.server.SetServerResult setServer(genrap.odl.intf.types.server.Server server) {
            return this.driver.setServer(server);
        }
        
        public virtual genrap.odl.intf.types.server.Server getServer() {
            return this.driver.getServer();
        }
        
        /// <summary>
        /// The key embeds the limit, so the same query under different limits gets separate
        /// entries.
        /// </summary>
        public virtual void putQueryRes(string query, genrap.odl_sql.sql.types.DataLimit limit, genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo rowset) {
            this.cachedQueries = this.cachedQueries.put(genrap.odl_sql.engine.impl.virtualdriver.types.CachedQuery.create(getQueryString(query, limit), rowset));
        }
        
        /// <summary>
        /// Key is limit text, then '#', then the query: a First limit of 10 with query q gives
        /// first10#q, and an All limit gives all#q.
        /// </summary>
        private static string getQueryString(string query, genrap.odl_sql.sql.types.DataLimit limit) {
            return new java.lang.StringBuffer().append(getString(limit)).append("#").append(query).ToString();
        }
        
        /// <summary>
        /// Hits only when called with the same query text and limit kind used in putQueryRes.
        /// </summary>
        public virtual genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo tryGetFromCache(string query, genrap.odl_sql.sql.types.DataLimit limit) {
            string key = getQueryString(query, limit);
            genrap.odl_sql.engine.impl.virtualdriver.types.CachedQuery cached = this.cachedQueries.tryGet(key);
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo result;
            if ((cached == null)) {
                result = null;
            }
            else {
                result = cached.getRes();
            }
            return result;
        }
        
        /// <summary>
        /// All renders as all, First n as first followed by n, ForTest as forTest; any other limit
        /// kind throws, so a new DataLimit kind needs a branch here before it can be cached.
        /// </summary>
        private static string getString(genrap.odl_sql.sql.types.DataLimit limit) {
            string result;
            if (limit.isAll()) {
                result = "all";
            }
            else {
                if (limit.isFirst()) {
                    result = new java.lang.StringBuffer().append("first").append(limit.asFirst()).ToString();
                }
                else {
                    if (limit.isForTest()) {
                        result = "forTest";
                    }
                    else {
                        throw ocean.common.Err.errM(((object)(limit)));
                    }
                }
            }
            return result;
        }
        
        public virtual genrap.odl_sql.sql.types.SQLQueryResult executeQuery(string sql, genrap.odl_sql.sql.types.DataLimit limit) {
            return this.driver.executeQuery(sql, limit);
        }
        
        public virtual genrap.odl_sql.sql.types.SQLProcQueryResult executeProc(genrap.odl_sql.sql.types.ProcExecStmt stmt) {
            return this.driver.executeProc(stmt);
        }
        
        public virtual genrap.odl_sql.sql.types.SQLMetadataQueryResult getQueryMetadata(string query) {
            return this.driver.getQueryMetadata(query);
        }
        
        public virtual void close() {
            this.driver.close();
        }
        
        public virtual genrap.odl_sql.sql.connection.DriverCapabilities getCapabilities() {
            return this.driver.getCapabilities();
        }
        
        public virtual void cancel() {
            this.driver.cancel();
        }
        
        /// <summary>
        /// Empty; the wrapped driver is released only through close.
        /// </summary>
        public virtual void dispose() {
        }
    }
}
