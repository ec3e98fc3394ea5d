/*
 * Implements a prepared statement whose setXXX methods turn each value into bytes or a stream and
 * store it in binds_in at the row index m_currentRank. Before storing, a type check compares the
 * new type with the one already bound; on a conflict it flushes the pending rows and forces a
 * re-parse. executeQuery and execute set executionType and run through executeUpdate. That method
 * either runs a regular statement or, for a scrollable result set type, settles the real type once
 * through doScrollPstmtExecuteUpdate. Oracle-style batching (setExecuteBatch, sendBatch) and
 * JDBC-style batching (addBatch, executeBatch) share m_currentRank, and m_batchStyle forbids
 * mixing them on one statement. Closing either hands the statement to the connection's implicit or
 * explicit cache or really closes it, and the enter and exit cache methods park or revive its
 * statement handle, bind sets and defines.
 */
using System;
using java;
using java.util;
using java.io;
using java.lang;
using java.math;
using java.sql;
using java.net;
using java.text;
using oracle.sql;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.@internal;
using oracle.jdbc.driver;
using oracle.jdbc.oracore;

namespace oracle.jdbc.driver {
[com.ms.vjsharp.cor.JavaInterfaces("2;oracle/jdbc/internal/OraclePreparedStatement;oracle/jdbc/driver/ScrollRsetStatement;")]
public partial class OraclePreparedStatement : OracleStatement, oracle.jdbc.@internal.OraclePreparedStatement, ScrollRsetStatement {
    // Bind state of a prepared statement: type checks on setXXX, ref cursor OUT binds, which
    // batching style is in use (0 none yet, 1 Oracle, 2 JDBC), the binds of the last batch, rows
    // batched but not yet reported, and the byte sizes above which values go as streams.
    internal bool check_bind_types;
    /// <summary>
    /// When true, executeUpdate sets need_to_parse before every execution, so the statement is
    /// parsed again each time it runs.
    /// </summary>
    internal bool has_ref_cursors;
    internal int m_batchStyle;
    /// <summary>
    /// Set to binds_in once doScrollPstmtExecuteUpdate has run a scroll query, whether with the
    /// revised or the original SQL; scrollStmt_cleanup sets it back to null and getBinds returns
    /// it.
    /// </summary>
    internal oracle.jdbc.dbaccess.DBDataSet m_binds;
    /// <summary>
    /// Starts false and becomes true once doScrollPstmtExecuteUpdate has run a query. From then on
    /// executeUpdate takes its own scroll branch, which executes and wraps the result set without
    /// trying the row identifier again.
    /// </summary>
    internal bool m_scrollRsetTypeSolved;
    /// <summary>
    /// Row count from a sendBatch forced early by checkBindTypes or checkBindObjectTypes.
    /// executeUpdate and sendBatch add it into valid_rows, each under its own condition, and then
    /// reset it to 0.
    /// </summary>
    internal int premature_batch_count;
    /// <summary>
    /// Set only by the constructor, to 2000 or 255 bytes. setBinaryStream compares the given length
    /// with it directly.
    /// </summary>
    internal int min_binary_stream_size;
    /// <summary>
    /// Set only by the constructor, to 4000 or 2000 bytes. setAsciiStream passes it through
    /// db_access.getMinAsciiStreamSize, and setUnicodeStream and setCharacterStream derive
    /// character limits from it.
    /// </summary>
    internal int min_ascii_stream_size;

    /// <summary>
    /// Delegates to the six-argument constructor with 1003 and 1007 as the last two arguments. Only
    /// the trace line runs here, after that constructor returns.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public OraclePreparedStatement(OracleConnection a, string b, int c, int d) : this(a, b, c, d, 1003, 1007) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.OraclePreparedStatement(conn, sql, batchValue, rowPrefetchValue)");
        }
    }

    /// <summary>
    /// Passes a, c, d, e and f to the base class and keeps b as the SQL text. c also goes to
    /// createDBDataSet, so the input bind set is built from the same value the base class receives.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public OraclePreparedStatement(OracleConnection a, string b, int c, int d, int e, int f) : base(a, c, d, e, f) {
        // check_bind_types starts true, so the bind type checks run on each typed setter until
        // setCheckBindTypes(false) turns them off.
        check_bind_types = true;
        has_ref_cursors = false;
        m_batchStyle = 0;
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.OraclePreparedStatement(conn, sql, batchValue, rowPrefetchValue, UserResultSetType)");
        }
        // statementType 1 is the value privateClose hands to cacheImplicitStatement along with the
        // SQL text.
        statementType = 1;
        // need_to_parse starts true, so the first execution parses the SQL. Later code sets it
        // again whenever a bind type, batch size or connection default changes.
        need_to_parse = true;
        has_ref_cursors = false;
        prepare_for_new_result(true);
        // sql_query is the text actually executed and can be replaced by a revised scroll query.
        // m_originalSql keeps b, so doScrollPstmtExecuteUpdate can go back to it.
        sql_query = b;
        m_originalSql = b;
        clear_params = true;
        m_binds = null;
        m_scrollRsetTypeSolved = false;
        premature_batch_count = 0;
        // The input bind set is created here; every setter, type check and execution path reads or
        // writes it.
        binds_in = connection.db_access.createDBDataSet(a, this, c, 1);
        // parseSqlKind sets sql_kind, which execute, the stream setters, executeBatch and
        // doScrollPstmtExecuteUpdate all read: 0 counts as a query, and 1 makes the stream setters
        // read their data into memory.
        parseSqlKind();
        // Servers at version 8000 or above take larger inline values. Above these byte thresholds,
        // stream parameters are sent as streams instead of being read fully into memory.
        if (a.db_access.getVersionNumber() >= 8000) {
            min_binary_stream_size = 2000;
            min_ascii_stream_size = 4000;
        }
        else {
            min_binary_stream_size = 255;
            min_ascii_stream_size = 2000;
        }
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.OraclePreparedStatement(conn, sql, UserResultSetType):return");
        }
    }

    /// <summary>
    /// Marks the statement as implicitly cached (m_creationState 1) and prepares it for its next
    /// user. Settings are reset, the statement handle and both bind sets are told they are entering
    /// the cache, and column metadata is dropped if the connection asks for it.
    /// exitImplicitCacheToActive undoes these steps.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    protected internal virtual void enterImplicitCache() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "enterImplicitCache() entry");
        }
        cacheState = OracleStatement.CACHED;
        m_creationState = 1;
        // Per-statement settings are reset so that whoever takes the statement from the cache next
        // starts from default state.
        initializeState(batch, row_prefetch, m_autoRefetch, serverCursor);
        // Metadata survives caching unless the connection's m_stmtClearMetaData is set; cleanup
        // uses the same flag to decide whether binds_in is cleaned.
        if (connection.m_stmtClearMetaData) {
            initializeMetaData();
        }
        // Each buffer owner is notified only if it exists, so a statement can enter the cache
        // before it has a statement handle, output binds or defines.
        if (dbstmt != null) {
            dbstmt.enterCache();
        }
        if (binds_in != null) {
            binds_in.enterCache();
        }
        if (binds_out != null) {
            binds_out.enterCache();
        }
        // User column defines survive caching, but their buffers must be rebuilt before the next
        // execution.
        if (columns_defined_by_user && defines != null) {
            defines.enterCache();
            need_to_prepare_define_buffer = true;
        }
    }

    /// <summary>
    /// Explicit caching only changes the state flags (m_creationState 2). Unlike
    /// enterImplicitCache, it leaves settings, binds and defines untouched, so a statement fetched
    /// back by its key keeps what was bound.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [com.ms.vjsharp.cor.JavaFlags(4)]
    protected internal virtual void enterExplicitCache() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "enterExplicitCache() entry");
        }
        cacheState = OracleStatement.CACHED;
        m_creationState = 2;
    }

    /// <summary>
    /// Undoes enterImplicitCache: the statement handle, both bind sets and defines are reactivated.
    /// Then every setting that differs from the connection's current default is refreshed.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [com.ms.vjsharp.cor.JavaFlags(4)]
    protected internal virtual void exitImplicitCacheToActive() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "exitImplicitCacheToActive() entry");
        }
        cacheState = OracleStatement.ACTIVE;
        if (dbstmt != null) {
            dbstmt.reactivate();
        }
        if (binds_in != null) {
            binds_in.reactivate();
        }
        if (binds_out != null) {
            binds_out.reactivate();
        }
        if (defines != null) {
            defines.reactivate();
        }
        // A reactivated statement takes the connection's current defaults. Each changed setting
        // forces a re-parse so the next execution uses it.
        if (row_prefetch != connection.getDefaultRowPrefetch()) {
            row_prefetch = connection.getDefaultRowPrefetch();
            // default_row_prefetch is updated together with row_prefetch, so both hold the
            // connection's current value.
            default_row_prefetch = connection.getDefaultRowPrefetch();
            need_to_parse = true;
        }
        if (batch != connection.getDefaultExecuteBatch()) {
            batch = connection.getDefaultExecuteBatch();
            need_to_parse = true;
        }
        if (m_autoRefetch != connection.getDefaultAutoRefetch()) {
            m_autoRefetch = connection.getDefaultAutoRefetch();
            need_to_parse = true;
        }
    }

    /// <summary>
    /// Only sets the state back to ACTIVE. enterExplicitCache released nothing, so there is nothing
    /// to reactivate.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [com.ms.vjsharp.cor.JavaFlags(4)]
    protected internal virtual void exitExplicitCacheToActive() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.exitImplicitCacheToActive()");
        }
        cacheState = OracleStatement.ACTIVE;
    }

    /// <summary>
    /// Marks the statement CLOSED and closes it through the base class directly, bypassing
    /// privateClose, so no batch handling or cache decision happens on this path.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    protected internal virtual void exitImplicitCacheToClose() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.exitImplicitCacheToClose()");
        }
        cacheState = OracleStatement.CLOSED;
        base.close();
    }

    /// <summary>
    /// Same steps as exitImplicitCacheToClose, for a statement that was cached under a key.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    protected internal virtual void exitExplicitCacheToClose() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.exitExplicitCacheToClose()");
        }
        cacheState = OracleStatement.CLOSED;
        base.close();
    }

    /// <summary>
    /// Locks the connection first and then the statement, the same order executeQuery,
    /// executeUpdate, execute, sendBatch and executeBatch use, then closes without a key.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public override void close() {
        lock (connection) lock (this) {
            privateClose(null);
        }
    }

    /// <summary>
    /// Same locking as close; the non-null key a makes privateClose use the explicit cache.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public override void closeWithKey(string a) {
        lock (connection) lock (this) {
            privateClose(a);
        }
    }

    /// <summary>
    /// Shared close path. It returns at once if closed is already true. Otherwise it deals with
    /// pending batch rows, then caches or really closes the statement, and cleans the input binds
    /// only when no key was given.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private void privateClose(string a) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.privateClose(key)");
        }
        if (closed) {
            return;
        }
        // A pending JDBC-style batch is thrown away on close, never run. Pending Oracle-style rows
        // are sent before the statement is cached or closed.
        if (doesJdbcBatchExist()) {
            clearBatch();
        }
        else {
            // sendBatch returns without executing when the style is JDBC or no rows are pending,
            // so this call sends nothing unless Oracle-style rows are waiting.
            sendBatch();
        }
        // A statement goes back into a cache only if caching is set up and the statement is
        // neither already closed nor opted out. A null key means implicit caching and a non-null
        // key means explicit caching; when the matching cache is disabled, the statement is really
        // closed.
        if (connection.isStatementCacheInitialized() && cacheState != OracleStatement.CLOSED && cacheState != OracleStatement.NON_CACHED) {
            if (a == null) {
                if (connection.getImplicitCachingEnabled()) {
                    connection.cacheImplicitStatement(this, sql_query, statementType, m_userRsetType);
                }
                else {
                    cacheState = OracleStatement.CLOSED;
                    base.close();
                }
            }
            else if (connection.getExplicitCachingEnabled()) {
                connection.cacheExplicitStatement(this, a);
            }
            else {
                cacheState = OracleStatement.CLOSED;
                base.close();
            }
        }
        else {
            base.close();
        }
        // Binds are cleaned only on close without a key. An explicitly cached statement keeps its
        // bind data for reuse under that key.
        if (a == null) {
            cleanup();
        }
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.privateClose(key):return");
        }
    }

    /// <summary>
    /// Runs the statement through executeUpdate with executionType 1, then returns a result set. A
    /// regular statement gets a new OracleResultSetImpl on every call; the scroll path returns
    /// m_scrollRset.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.ResultSet executeQuery() {
        lock (connection) lock (this) {
            try {
                executionType = 1;
                if (OracleLog.TRACE) {
                    OracleLog.print(this, 1, 16, 1, "OraclePreparedStatement.executeQuery()");
                }
                executeUpdate();
                // The same isRegularResultSet test chooses the branch inside executeUpdate, so
                // both methods agree on which path ran.
                if (isRegularResultSet()) {
                    OracleResultSetImpl j = new OracleResultSetImpl(connection, this);
                    current_result_set = j;
                    OracleResultSet RegSet = current_result_set;
                    return RegSet;
                }
                // The scrollable wrapper is made once per type resolution and reused by later
                // calls.
                if (m_scrollRset == null) {
                    OracleResultSetImpl o = new OracleResultSetImpl(connection, this);
                    current_result_set = o;
                    m_scrollRset = current_result_set;
                }
                // executeUpdate sets m_scrollRset on both of its scroll branches when a query
                // runs, so the wrapper above is built only if it was left null.
                OracleResultSet ScrResultSet = m_scrollRset;
                return ScrResultSet;
            }
            finally {
                // executionType goes back to -1 even if executeUpdate throws, so the next direct
                // executeUpdate call marks itself as type 2.
                executionType = -1;
            }
        }
    }

    /// <summary>
    /// Shared execution path. It refuses to run while a JDBC batch is pending, then takes one of
    /// three branches: the regular path, the scroll path once the result set type is settled, or
    /// doScrollPstmtExecuteUpdate for the first scroll execution. It returns valid_rows, with
    /// early-flushed rows added where each branch allows.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int executeUpdate() {
        lock (connection) lock (this) {
            try {
                // executeQuery and execute set their own executionType before calling in. This
                // method only marks a direct call, and every finally block resets the value to -1.
                if (executionType == -1) {
                    executionType = 2;
                }
                if (OracleLog.TRACE) {
                    OracleLog.print(this, 1, 16, 1, "OraclePreparedStatement.executeUpdate()");
                }
                noMoreUpdateCounts = false;
                // Throws error 81 while addBatch rows are neither executed nor cleared, so a plain
                // execution never mixes with a pending JDBC batch.
                checkIfJdbcBatchExists();
                ensureOpen();
                if (has_ref_cursors) {
                    need_to_parse = true;
                }
                if (isRegularResultSet()) {
                    // get_data_for_columns calls rowCompleted for the row at m_currentRank on both
                    // bind sets before doExecuteWithTimeout runs.
                    prepare_for_new_result(true);
                    get_data_for_columns(batch);
                    doExecuteWithTimeout();
                    // Rows flushed early by a bind type change are added only when this execution
                    // reports rows. Otherwise premature_batch_count is kept for the next
                    // execution.
                    if (valid_rows > 0) {
                        valid_rows = valid_rows + premature_batch_count;
                        premature_batch_count = 0;
                    }
                    int ValidRows = valid_rows;
                    return ValidRows;
                }
                // This branch reuses the m_realRsetType decided by the first scroll execution and
                // builds a new scroll wrapper each time.
                if (m_scrollRsetTypeSolved) {
                    prepare_for_new_result(true);
                    get_data_for_columns(batch);
                    doExecuteWithTimeout();
                    OracleResultSetImpl i = new OracleResultSetImpl(connection, this);
                    current_result_set = i;
                    m_scrollRset = ResultSetUtil.createScrollResultSet(this, current_result_set, m_realRsetType);
                    // Unlike the regular path, early-flushed rows are added here only when the
                    // connection accumulates batch results.
                    if (connection.m_accumulateBatchResult && valid_rows > 0) {
                        valid_rows = valid_rows + premature_batch_count;
                        premature_batch_count = 0;
                    }
                    int ScrollValidRows = valid_rows;
                    return ScrollValidRows;
                }
                else {
                    // The scroll path has not yet settled its result set type, so its row count is
                    // returned with any early-flushed rows added. premature_batch_count is not
                    // reset here.
                    int UpdatedRows = doScrollPstmtExecuteUpdate() + premature_batch_count;
                    return UpdatedRows;
                }
            }
            finally {
                executionType = -1;
            }
        }
    }

    /// <summary>
    /// Runs through executeUpdate with executionType 3. The boolean result depends only on
    /// sql_kind, not on whether rows came back.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool execute() {
        lock (connection) lock (this) {
            try {
                executionType = 3;
                if (OracleLog.TRACE) {
                    OracleLog.print(this, 1, 16, 1, "OraclePreparedStatement.execute()");
                }
                // The same check runs again inside executeUpdate; either call throws error 81
                // while a JDBC batch is pending.
                checkIfJdbcBatchExists();
                executeUpdate();
                // true only for queries (sql_kind 0), since only they produce a result set.
                int Result = sql_kind == 0 ? 1 : 0;
                return Result != 0;
            }
            finally {
                executionType = -1;
            }
        }
    }

    /// <summary>
    /// Sends the rows pending under Oracle-style batching and returns a row count. In JDBC style it
    /// returns 0 without executing, because those rows belong to executeBatch.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public override int sendBatch() {
        lock (connection) lock (this) {
            if (OracleLog.TRACE) {
                OracleLog.print(this, 1, 16, 1, "OraclePreparedStatement.sendBatch()");
                OracleLog.print(this, 1, 16, 32, new java.lang.StringBuffer("Send batch: batch=").append(batch).append(", m_currentRank=").append(m_currentRank).ToString());
            }
            if (isJdbcBatchStyle()) {
                return 0;
            }
            ensureOpen();
            if (m_currentRank <= 0) {
                // With nothing pending, the last row count is returned, unless results accumulate.
                // In that case the rows were already folded into valid_rows, so 0 is returned.
                int ValidRows = !connection.m_accumulateBatchResult ? valid_rows : 0;
                return ValidRows;
            }
            // Example: with batch 10 and m_currentRank 4, three rows are pending. batch becomes 3
            // for this execution and returns to 10 afterwards, and both changes set need_to_parse.
            int BatchSaved = batch;
            try {
                // m_currentRank counts rows including the one now being filled, so the pending row
                // count is one less. batch is set to that count just for this execution, then put
                // back in the finally block. Because a changed batch size forces a re-parse, both
                // the shrink and the restore set need_to_parse.
                m_currentRank = m_currentRank - 1;
                if (batch != m_currentRank) {
                    batch = m_currentRank;
                    need_to_parse = true;
                }
                // If doExecuteWithTimeout throws, batch is still restored. The exception skips the
                // accumulation step below, so premature_batch_count keeps its value.
                doExecuteWithTimeout();
            }
            finally {
                if (batch != BatchSaved) {
                    batch = BatchSaved;
                    need_to_parse = true;
                }
            }
            // When results accumulate, rows sent early by a type-change flush
            // (premature_batch_count) are added to this batch's count and the counter is reset.
            // This way each row is counted only once.
            if (connection.m_accumulateBatchResult) {
                valid_rows = valid_rows + premature_batch_count;
                premature_batch_count = 0;
            }
            int SentRows = valid_rows;
            return SentRows;
        }
    }

    /// <summary>
    /// Public entry for Oracle-style batching. Values above 32767 are rejected first.
    /// setOracleBatchStyle then throws error 90 if JDBC style is already in use, and only after
    /// that is the size applied. For example, setExecuteBatch(50) on a new statement fixes Oracle
    /// style and sets batch to 50.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setExecuteBatch(int a) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setExecuteBatch(batchValue=").append(a).append(")").ToString());
        }
        // Values above 32767 are rejected here. set_execute_batch also rejects values of 0 or
        // less.
        if (a > 32767) {
            DBError.throwSqlException(42);
        }
        setOracleBatchStyle();
        set_execute_batch(a);
    }

    /// <summary>
    /// Applies a batch size without touching m_batchStyle, which lets the stream setters force a
    /// size of 1 whatever the batching style. A size equal to the current one returns before
    /// anything is flushed or re-parsed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private void set_execute_batch(int a) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, new java.lang.StringBuffer("OraclePreparedStatement.setExecuteBatch(batchValue=").append(a).append("): batch=").append(batch).ToString());
        }
        if (a <= 0) {
            DBError.throwSqlException(42);
        }
        if (a == batch) {
            return;
        }
        // batch is changed before sendBatch runs, so sendBatch saves and restores the new value.
        // Example: going from 10 to 1 with m_currentRank 3 sends 2 rows with batch 2, and batch
        // ends at 1.
        batch = a;
        // Rows pending under the old batch size are sent before the bind buffers are resized for
        // the new size.
        if (m_currentRank > 0) {
            sendBatch();
        }
        binds_in.setBatchSize(a);
        need_to_parse = true;
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.setExecuteBatch:return");
        }
    }

    /// <summary>
    /// Returns the batch field; sendBatch changes it only for the length of its own execution and
    /// under the statement lock.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(17)]
    public int getExecuteBatch() {
        return batch;
    }

    /// <summary>
    /// Declares the type and maximum byte size of one input parameter before any value is bound.
    /// The size is checked before the index, so a call where both are wrong reports error 53. a is
    /// 1-based, b is a JDBC type code turned into an internal code by the switch, and c is stored
    /// as the byte limit.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void defineParameterTypeBytes(int a, int b, int c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.defineParameterType(param_index=").append(a).append(", type=").append(b).append(", max_size=").append(c).append(")").ToString());
        }
        if (c < 0) {
            DBError.throwSqlException(53);
        }
        if (a < 1) {
            DBError.throwSqlException(3);
        }
        // JDBC type codes are mapped to internal type codes. Numeric JDBC types all share one
        // internal number type, and any unlisted code throws. The parameter index is 1-based here
        // and converted to 0-based for storage.
        int T = b;
        // Traced examples: type 12 stores 1, type 1 stores 96, type 4 stores 6 like every other
        // numeric code, and both 91 and 92 store 12. Codes -100 and 93 share 180, the code
        // setTimestamp binds with outside v8-compatible mode.
        switch (T) {
            case -104:
                b = 183;
                break;
            case -103:
                b = 182;
                break;
            case -102:
                b = 231;
                break;
            case -101:
                b = 181;
                break;
            case -100:
            case 93:
                b = 180;
                break;
            case -13:
                b = 114;
                break;
            case -10:
                b = 102;
                break;
            case -8:
                b = 104;
                break;
            case -7:
            case -6:
            case -5:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                b = 6;
                break;
            case -3:
            case -2:
                b = 23;
                break;
            case 1:
                b = 96;
                break;
            case 12:
                b = 1;
                break;
            case 91:
            case 92:
                b = 12;
                break;
            case 999:
                b = 999;
                break;
            case 2004:
                b = 113;
                break;
            case 2005:
                b = 112;
                break;
            default:
                DBError.throwSqlException(23);
                break;
        }
        // The mapped code, the byte limit and a constant (short)1 are stored at the 0-based index.
        binds_in.setType(a - 1, b, c, (short)1);
    }

    /// <summary>
    /// Example: with an NLS ratio of 3, defineParameterTypeChars(1, 12, 100) declares 300 bytes,
    /// while the same call with type 2 passes 100 through unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void defineParameterTypeChars(int a, int b, int c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.defineParameterTypeChars(param_index=").append(a).append(", type=").append(b).append(", max_size=").append(c).append(")").ToString());
        }
        int NlsRatio = connection.db_access.getNlsRatio();
        if (b == 1 || b == 12) {
            // For CHAR and VARCHAR, a size given in characters is scaled to bytes by the NLS
            // ratio. Other types pass through unchanged.
            defineParameterTypeBytes(a, b, c * NlsRatio);
        }
        else {
            defineParameterTypeBytes(a, b, c);
        }
    }

    /// <summary>
    /// Unlike defineParameterTypeChars, this scales the size for every type, and by
    /// connection.dataSizeScale rather than the NLS ratio. For example, with a scale of 2 a size of
    /// 50 becomes 100 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void defineParameterType(int a, int b, int c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, new java.lang.StringBuffer("OracleStatement.defineParameterType(param_index=").append(a).append("type=").append(b).append("max_size=").append(c).append(")").ToString());
        }
        defineParameterTypeBytes(a, b, c * connection.dataSizeScale);
    }

    /// <summary>
    /// Metadata comes from getResultSet. When that returns null, this returns null rather than
    /// describing the prepared statement's columns.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.ResultSetMetaData getMetaData() {
        java.sql.ResultSet rs = getResultSet();
        if (rs != null) {
            return rs.getMetaData();
        }
        else {
            return null;
        }
    }

    /// <summary>
    /// Common sink for setters that bind bytes. The type check may flush pending rows and clear the
    /// current item before the new value is stored at m_currentRank. The boolean returned by
    /// setBytesBindItem then decides whether a re-parse is needed.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    protected internal virtual void setItem(int a, int b, sbyte[] c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, new java.lang.StringBuffer("OraclePreparedStatement.setItem(index=").append(a).append(", type=").append(b).append(", array)").ToString());
        }
        checkBindTypes(true, a, b);
        int ReBind = binds_in.setBytesBindItem(a, m_currentRank, b, c) ? 1 : 0;
        // On the thin protocols a changed bind buffer does not force a re-parse; other protocols
        // must re-parse when setBytesBindItem reports a change.
        if (!com.ms.vjsharp.lang.StringImpl.equals(connection.getProtocolType(), "thin") && !com.ms.vjsharp.lang.StringImpl.equals(connection.getProtocolType(), "thin-server") && ReBind == 1) {
            need_to_parse = true;
        }
    }

    /// <summary>
    /// String overload, used by setString on the thin protocol: the text reaches the bind set
    /// without client-side conversion, and the same protocol rule decides whether a change forces a
    /// re-parse.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    protected internal virtual void setItem(int a, int b, string c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, new java.lang.StringBuffer("OraclePreparedStatement.setItem(index=").append(a).append(", type=").append(b).append(", str)").ToString());
        }
        checkBindTypes(true, a, b);
        int ReBind = binds_in.setBytesBindItem(a, m_currentRank, b, c) ? 1 : 0;
        if (!com.ms.vjsharp.lang.StringImpl.equals(connection.getProtocolType(), "thin") && !com.ms.vjsharp.lang.StringImpl.equals(connection.getProtocolType(), "thin-server") && ReBind == 1) {
            need_to_parse = true;
        }
    }

    /// <summary>
    /// Binds a stream for the current row. The negative size check runs before the type check, so a
    /// bad size is rejected before any flush. This method never sets need_to_parse itself; only a
    /// type conflict in checkBindTypes does.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [com.ms.vjsharp.cor.JavaFlags(4)]
    protected internal virtual void setStreamItem(int a, int b, java.io.InputStream c, int d) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, new java.lang.StringBuffer("OraclePreparedStatement.setStreamItem(index=").append(a).append(", type=").append(b).append(", istream, size=").append(d).append(")").ToString());
        }
        if (d < 0) {
            DBError.throwSqlException(43);
        }
        checkBindTypes(true, a, b);
        binds_in.setStreamBindItem(a, m_currentRank, b, c, d);
    }

    /// <summary>
    /// Binds SQL NULL for object, array, ref and opaque types, which need a descriptor looked up by
    /// the type name c; other types go to the two-argument overload. The descriptor lookup runs
    /// before setNullADTBindItem, so an exception from it leaves the bind item unset.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setNull(int a, int b, string c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, new java.lang.StringBuffer("OraclePreparedStatement.setNull(paramIndex=").append(a).append(", sqlType=").append(b).append(", sqlName=").append(c).append(")").ToString());
        }
        if (b == 2002 || b == 2008 || b == 2003 || b == 2007 || b == 2006) {
            int InternalType = get_internal_type(b);
            OracleNamedType Type = null;
            int ParamIndex = a - 1;
            // columnSetNull is true only while the null is being bound, and is reset afterwards.
            columnSetNull = true;
            // ParamIndex is 0-based here, while the two-argument overload below receives a and
            // converts it itself.
            checkBindTypes(true, ParamIndex, InternalType);
            int T = b;
            // Codes 2002, 2006 and 2008 all take the ADT type of a struct descriptor, so a null
            // REF is described by the struct type named in c.
            if (T == 2002 || T == 2006 || T == 2008) {
                StructDescriptor StructDesc = StructDescriptor.createDescriptor(c, connection);
                Type = StructDesc.getOracleTypeADT();
            }
            else if (T == 2003) {
                ArrayDescriptor ArrayDesc = ArrayDescriptor.createDescriptor(c, connection);
                Type = ArrayDesc.getOracleTypeCOLLECTION();
            }
            else if (T == 2007) {
                OpaqueDescriptor OpaqueDesc = OpaqueDescriptor.createDescriptor(c, connection);
                Type = OpaqueDesc.getPickler();
            }
            else {
                DBError.throwSqlException(1);
            }
            if (binds_in.setNullADTBindItem(ParamIndex, m_currentRank, InternalType, Type)) {
                need_to_parse = true;
            }
        }
        else {
            setNull(a, b);
        }
        columnSetNull = false;
    }

    /// <summary>
    /// Binds SQL NULL for scalar types. get_internal_type turns the JDBC code b into an internal
    /// code, which is checked against the bound type and stored with setNullBindItem at the current
    /// row.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setNull(int a, int b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, new java.lang.StringBuffer("OraclePreparedStatement.setNull(paramIndex=").append(a).append(", sqlType=").append(b).append(")").ToString());
        }
        // Object, array, ref and opaque types need a type name to bind null, so they must use the
        // three-argument overload.
        if (b == 2002 || b == 2008 || b == 2003 || b == 2007 || b == 2006) {
            int CallerSqlType = 4;
            DBError.throwSqlException(CallerSqlType, "sqlType=" + b);
        }
        int ParamIndex = a - 1;
        int InternalType = get_internal_type(b);
        columnSetNull = true;
        checkBindTypes(true, ParamIndex, InternalType);
        int T = InternalType;
        // Null stream types are bound as their plain forms (8 as 1, 24 as 23), since a null
        // carries no stream data.
        if (T == 8) {
            InternalType = 1;
        }
        else if (T == 24) {
            InternalType = 23;
        }
        binds_in.setNullBindItem(ParamIndex, m_currentRank, InternalType);
        columnSetNull = false;
    }

    /// <summary>
    /// The numeric setters share one pattern: a DBConversion helper turns the value into number
    /// bytes, and setItem binds them under code 6, the same code defineParameterTypeBytes gives
    /// every numeric JDBC type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setBoolean(int a, bool b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setBoolean(paramIndex=").append(a).append(", x=").append(b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        int TypeNum = 6;
        sbyte[] Bytes = DBConversion.BooleanToNumberBytes(b);
        setItem(ParamIndex, TypeNum, Bytes);
    }

    /// <summary>
    /// setObject uses this for type -6 and also for BIT values, where true binds as 1 and false as
    /// 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setByte(int a, sbyte b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setByte(paramIndex=").append(a).append(", x=").append((int)b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        int TypeNum = 6;
        sbyte[] Bytes = DBConversion.ByteToNumberBytes(b);
        setItem(ParamIndex, TypeNum, Bytes);
    }

    /// <summary>
    /// setObject reaches this for type 5 after narrowing with shortValue; for example, 70000
    /// becomes 4464.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setShort(int a, short b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setShort(paramIndex=").append(a).append(", x=").append((int)b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        int TypeNum = 6;
        sbyte[] Bytes = DBConversion.ShortToNumberBytes(b);
        setItem(ParamIndex, TypeNum, Bytes);
    }

    /// <summary>
    /// setObject also comes here for BIT numbers and for Integer and Boolean values under type 2 or
    /// 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setInt(int a, int b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setInt(paramIndex=").append(a).append(", x=").append(b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        int TypeNum = 6;
        sbyte[] Bytes = DBConversion.IntToNumberBytes(b);
        setItem(ParamIndex, TypeNum, Bytes);
    }

    /// <summary>
    /// sqlTypeForObject maps java.lang.Long to -5, and setObject sends -5 here, so setObject(a,
    /// someLong) ends in this method.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setLong(int a, long b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setLong(paramIndex=").append(a).append(", x=").append(b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        int TypeNum = 6;
        sbyte[] Bytes = DBConversion.LongToNumberBytes(b);
        setItem(ParamIndex, TypeNum, Bytes);
    }

    /// <summary>
    /// Only setObject with type 7 reaches this. A java.lang.Float given to the two-argument
    /// setObject maps to 6 and goes to setDouble instead.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setFloat(int a, float b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setFloat(paramIndex=").append(a).append(", x=").append(b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        int TypeNum = 6;
        sbyte[] Bytes = DBConversion.FloatToNumberBytes(b);
        setItem(ParamIndex, TypeNum, Bytes);
    }

    /// <summary>
    /// Reached from setObject for types 6 and 8, which covers Float and Double values passed
    /// without a target type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setDouble(int a, double b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setDouble(paramIndex=").append(a).append(", x=").append(b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        int TypeNum = 6;
        sbyte[] Bytes = DBConversion.DoubleToNumberBytes(b);
        setItem(ParamIndex, TypeNum, Bytes);
    }

    /// <summary>
    /// The DECIMAL branch of setObject sends every accepted value here, including NUMBER through
    /// bigDecimalValue and booleans as 1.0 or 0.0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setBigDecimal(int a, java.math.BigDecimal b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setBigDecimal(paramIndex=").append(a).append(", x=").append((object)b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        int TypeNum = 6;
        sbyte[] Bytes = DBConversion.BigDecimalToNumberBytes(b);
        setItem(ParamIndex, TypeNum, Bytes);
    }

    /// <summary>
    /// Only the exact protocol name thin uses the string overload of setItem. thin-server, which
    /// setItem treats like thin for re-parsing, goes through the byte conversion below.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setString(int a, string b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setString(paramIndex=").append(a).append(", x=").append(b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        // The thin protocol converts the string itself. Other protocols convert it here, using the
        // national character set when the parameter's form of use is 2.
        int IsThin = com.ms.vjsharp.lang.StringImpl.equals(connection.getProtocolType(), "thin") ? 1 : 0;
        int FormThree = 0;
        if (binds_in != null) {
            // The form of use is read for the 0-based index a-1, the same index the value is
            // stored under.
            FormThree = binds_in.getFormOfUse(a - 1) == 2 ? 1 : 0;
        }
        if (IsThin != 0) {
            setItem(ParamIndex, 1, b);
        }
        else //non-thin
        {
            sbyte[] Bytes = null;
            if (FormThree != 0) {
                Bytes = connection.conversion.StringToNCharBytes(b);
            }
            else {
                Bytes = connection.conversion.StringToCharBytes(b);
            }
            setItem(ParamIndex, 1, Bytes);
        }
    }

    /// <summary>
    /// Unlike setString, this always converts with StringToCharBytes, whatever the protocol or form
    /// of use. It binds under code 999, the code sqlTypeForObject returns for strings when
    /// fixedString is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setFixedCHAR(int a, string b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setFixedCHAR(paramIndex=").append(a).append(", x=").append(b).append(")").ToString());
        }
        int ParamIndex = a - 1;
        sbyte[] Bytes = connection.conversion.StringToCharBytes(b);
        setItem(ParamIndex, 999, Bytes);
    }

    /// <summary>
    /// Always throws error 23; no cursor can be bound through this method.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [System.Obsolete((string)null, false)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setCursor(int a, java.sql.ResultSet b) {
        throw DBError.newSqlException(23);
    }

    /// <summary>
    /// ROWID values go through setDatum with code 104, the code defineParameterTypeBytes stores for
    /// type -8. A null ROWID binds a null byte array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setROWID(int a, oracle.sql.ROWID b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setROWID(paramIndex=").append(a).append(", rowid)").ToString());
        }
        setDatum(a - 1, 104, b);
    }

    /// <summary>
    /// Casts the interface value to oracle.sql.ARRAY, so another implementation fails in the cast.
    /// A null passes the cast and setARRAY rejects it with error 68.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setArray(int a, oracle.jdbc2.Array b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setArray(paramIndex=").append(a).append(", array)").ToString());
        }
        setARRAY(a, (oracle.sql.ARRAY)(object)b);
    }

    /// <summary>
    /// Rejects null with 68 and a value without a descriptor with 61, checks the parameter against
    /// code 109, then binds the array bytes with the collection type. need_to_parse is set when
    /// setADTBindItem reports a change. STRUCT and OPAQUE values use code 109 too.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setARRAY(int a, oracle.sql.ARRAY b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setARRAYr(paramIndex=").append(a).append(", array)").ToString());
        }
        if (b == null) {
            DBError.throwSqlException(68);
        }
        if (b.getDescriptor() == null) {
            DBError.throwSqlException(61);
        }
        int ParamIndex = a - 1;
        checkBindTypes(true, ParamIndex, 109);
        sbyte[] Bytes = b.toBytes();
        if (binds_in.setADTBindItem(ParamIndex, m_currentRank, 109, Bytes, b.getDescriptor().getOracleTypeCOLLECTION())) {
            need_to_parse = true;
        }
    }

    /// <summary>
    /// Same flow as setARRAY, except that the type object passed on is the descriptor's pickler
    /// cast to OracleTypeOPAQUE.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setOPAQUE(int a, oracle.sql.OPAQUE b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setOPAQUE(paramIndex=").append(a).append(", struct)").ToString());
        }
        int ParamIndex = a - 1;
        if (b == null) {
            DBError.throwSqlException(68);
        }
        if (b.getDescriptor() == null) {
            DBError.throwSqlException(61);
        }
        checkBindTypes(true, ParamIndex, 109);
        sbyte[] Bytes = b.toBytes();
        if (binds_in.setADTBindItem(ParamIndex, m_currentRank, 109, Bytes, (OracleTypeOPAQUE)(object)b.getDescriptor().getPickler())) {
            need_to_parse = true;
        }
    }

    /// <summary>
    /// Binds only the ADT type for the current row, with no value bytes. Nothing here sets
    /// need_to_parse, so only a type conflict found by checkBindTypes forces a re-parse.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setStructDescriptor(int a, oracle.sql.StructDescriptor b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setStructDescriptor(paramIndex=").append(a).append(", desc)").ToString());
        }
        int ParamIndex = a - 1;
        if (b == null) {
            DBError.throwSqlException(68);
        }
        checkBindTypes(true, ParamIndex, 109);
        binds_in.setADTBindType(ParamIndex, m_currentRank, 109, b.getOracleTypeADT());
    }

    /// <summary>
    /// Calls setFirstRow(false) on the input bind set and does nothing else.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setPreBindsCompelete() {
        binds_in.setFirstRow(false);
    }

    /// <summary>
    /// Uses checkBindObjectTypes with the struct's descriptor, so the descriptor as well as code
    /// 109 takes part in the comparison. The bytes come from toBytes and are bound with the
    /// descriptor's ADT type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setSTRUCT(int a, oracle.sql.STRUCT b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setSTRUCT(paramIndex=").append(a).append(", struct)").ToString());
        }
        int ParamIndex = a - 1;
        if (b == null) {
            DBError.throwSqlException(68);
        }
        StructDescriptor StructDesc = b.getDescriptor();
        if (StructDesc == null) {
            DBError.throwSqlException(61);
        }
        checkBindObjectTypes(true, ParamIndex, 109, StructDesc);
        sbyte[] Bytes = b.toBytes();
        if (binds_in.setADTBindItem(ParamIndex, m_currentRank, 109, Bytes, StructDesc.getOracleTypeADT())) {
            need_to_parse = true;
        }
    }

    /// <summary>
    /// RAW values share code 23 with setBytes and with the in-memory branch of setBinaryStream.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setRAW(int a, oracle.sql.RAW b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setRAW(paramIndex=").append(a).append(", raq)").ToString());
        }
        setDatum(a - 1, 23, b);
    }

    /// <summary>
    /// Binds a CHAR under code 1, first re-encoding it if its character set differs from the one
    /// the parameter is sent in: the national set when the form of use is 2, otherwise the database
    /// set. A null CHAR skips the conversion and binds a null through setDatum.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setCHAR(int a, oracle.sql.CHAR b) {
        if (OracleLog.TRACE) {
            string CharsetStr = null;
            if (b == null) {
                CharsetStr = "=null";
            }
            else {
                CharsetStr = "(charset=" + Convert.ToString(b.getCharacterSet().getOracleId()) + ")";
            }
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setCHAR(paramIdx=").append(a).append(", CHAR").append(CharsetStr).append(")").ToString());
        }
        int CharType = 1;
        CHAR jdbcCharset = b;
        if (jdbcCharset != null) {
            int jdbcCsId = (short)jdbcCharset.getCharacterSet().getOracleId();
            if (OracleLog.TRACE) {
                OracleLog.print(this, 1, 8, new java.lang.StringBuffer("OraclePreparedStatement.setCHAR() may not be able to handle charset of ").append(jdbcCsId).ToString());
            }
            CharacterSet AccessCharSet;
            if (binds_in != null && binds_in.getFormOfUse(a - 1) == 2) {
                AccessCharSet = connection.conversion.getAccessNCharSetObj();
            }
            else {
                AccessCharSet = connection.conversion.getAccessCharSetObj();
            }
            // A CHAR in a different character set from the one the parameter uses is re-encoded
            // into that set first. Otherwise its bytes go through unchanged.
            if (AccessCharSet != null && jdbcCsId != AccessCharSet.getOracleId()) {
                sbyte[] CharBytes = jdbcCharset.getBytes();
                // The converted bytes are wrapped in a new CHAR tagged with AccessCharSet, and
                // setDatum receives that object instead of b.
                CHAR Jdbc2DriverChar = new CHAR(AccessCharSet.convert(b.getCharacterSet(), CharBytes, 0, CharBytes.Length), AccessCharSet);
                jdbcCharset = Jdbc2DriverChar;
            }
        }
        setDatum(a - 1, CharType, jdbcCharset);
    }

    /// <summary>
    /// Code 12 is shared with setDate, setTime and v8-compatible setTimestamp, so all of them bind
    /// the same internal type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setDATE(int a, oracle.sql.DATE b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setDATE(paramIndex=").append(a).append(", date=").append((object)b).append(")").ToString());
        }
        setDatum(a - 1, 12, b);
    }

    /// <summary>
    /// Binds the NUMBER's bytes under code 6, the code the primitive numeric setters use.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setNUMBER(int a, oracle.sql.NUMBER b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setNUMBER(paramIndex=").append(a).append(", num)").ToString());
        }
        setDatum(a - 1, 6, b);
    }

    /// <summary>
    /// Shared by the oracle.sql setters. A null datum binds a null byte array under type b;
    /// otherwise the datum's getBytes result is bound. The index a is already 0-based here.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private void setDatum(int a, int b, oracle.sql.Datum c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, new java.lang.StringBuffer("OraclePreparedStatement.setDatum(index=").append(a).append(", type=").append(b).append(", datum)").ToString());
        }
        if (c == null) {
            setItem(a, b, (sbyte[])null);
        }
        else {
            setItem(a, b, c.getBytes());
        }
    }

    /// <summary>
    /// Code 113 is what defineParameterTypeBytes stores for type 2004, and what setObject maps BLOB
    /// values to.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setBLOB(int a, oracle.sql.BLOB b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setBLOB(paramIndex=").append(a).append(", lob)").ToString());
        }
        setDatum(a - 1, 113, b);
    }

    /// <summary>
    /// Casts the interface value to oracle.sql.BLOB; any other implementation fails in the cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setBlob(int a, oracle.jdbc2.Blob b) {
        setBLOB(a, (oracle.sql.BLOB)(object)b);
    }

    /// <summary>
    /// Code 112 matches what defineParameterTypeBytes stores for type 2005.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setCLOB(int a, oracle.sql.CLOB b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setCLOB(paramIndex=").append(a).append(", clob)").ToString());
        }
        setDatum(a - 1, 112, b);
    }

    /// <summary>
    /// Casts the interface value to oracle.sql.CLOB; any other implementation fails in the cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setClob(int a, oracle.jdbc2.Clob b) {
        setCLOB(a, (oracle.sql.CLOB)(object)b);
    }

    /// <summary>
    /// Code 114 matches defineParameterTypeBytes for -13, the code sqlTypeForObject returns for
    /// BFILE.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setBFILE(int a, oracle.sql.BFILE b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setBFILE(paramIndex=").append(a).append(", bfile)").ToString());
        }
        setDatum(a - 1, 114, b);
    }

    /// <summary>
    /// Mixed-case alias that forwards to setBFILE.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setBfile(int a, oracle.sql.BFILE b) {
        setBFILE(a, b);
    }

    /// <summary>
    /// Binds a byte array under code 23; a null array binds a null value under the same code.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setBytes(int a, sbyte[] b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setBytes(paramIndex=").append(a).append(", bytes)").ToString());
        }
        int ParamIndex = a - 1;
        if (b != null) {
            // The caller's array is copied, so changing it after this call does not affect the
            // bound value.
            sbyte[] TempBytes = new sbyte[b.Length];
            java.lang.System.arraycopy(b, 0, TempBytes, 0, b.Length);
            setItem(ParamIndex, 23, TempBytes);
        }
        else {
            setItem(ParamIndex, 23, (sbyte[])null);
        }
    }

    /// <summary>
    /// c goes straight to setItem, so it must already be an internal code, not a JDBC type code; no
    /// mapping or copy happens here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setInternalBytes(int a, sbyte[] b, int c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setInternalBytes(paramIndex=").append(a).append(", bytes, dbtype=").append(c).ToString());
        }
        int ParamIndex = a - 1;
        setItem(ParamIndex, c, b);
    }

    /// <summary>
    /// DateToDateBytes on the connection's converter produces the bytes, which are bound under code
    /// 12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setDate(int a, java.sql.Date b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setDate(paramIndex=").append(a).append(", date)").ToString());
        }
        int ParamIndex = a - 1;
        sbyte[] Bytes = connection.conversion.DateToDateBytes(b);
        setItem(ParamIndex, 12, Bytes);
    }

    /// <summary>
    /// A Time is turned into DATE bytes by TimeToDateBytes and bound under code 12, like a date.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setTime(int a, java.sql.Time b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setTime(paramIndex=").append(a).append(", time)").ToString());
        }
        int ParamIndex = a - 1;
        sbyte[] Bytes = connection.conversion.TimeToDateBytes(b);
        setItem(ParamIndex, 12, Bytes);
    }

    /// <summary>
    /// m_v8compatible decides both the byte layout and the code (12 or 180). Changing it between
    /// binds therefore changes the parameter's type, and checkBindTypes can flush pending rows.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setTimestamp(int a, java.sql.Timestamp b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setTimestamp(paramIndex=").append(a).append(", timestamp)").ToString());
        }
        int ParamIndex = a - 1;
        // In v8-compatible mode a timestamp is bound as DATE, so fractional seconds are dropped.
        // Otherwise it is bound as TIMESTAMP.
        if (connection.m_v8compatible) {
            sbyte[] Bytes = oracle.sql.DATE.toBytes(b);
            setItem(ParamIndex, 12, Bytes);
        }
        else //m_v8compatible=false
        {
            sbyte[] Bytes = oracle.sql.TIMESTAMP.toBytes(b);
            setItem(ParamIndex, 180, Bytes);
        }
    }

    /// <summary>
    /// The codes used by the four setters from here on (182, 180, 181 and 231) match what
    /// defineParameterTypeBytes stores for -103, -100, -101 and -102.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setINTERVALYM(int a, oracle.sql.INTERVALYM b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setINTERVALYM(paramIndex=").append(a).append(", x=").append((object)b).append(")").ToString());
        }
        setDatum(a - 1, 182, b);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setTIMESTAMP(int a, oracle.sql.TIMESTAMP b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setTIMESTAMP(paramIdx=").append(a).append(", x=").append((object)b).append(")").ToString());
        }
        setDatum(a - 1, 180, b);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setTIMESTAMPTZ(int a, oracle.sql.TIMESTAMPTZ b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setTIMESTAMPTZ(paramIdx=").append(a).append(", x=").append((object)b).append(")").ToString());
        }
        setDatum(a - 1, 181, b);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setTIMESTAMPLTZ(int a, oracle.sql.TIMESTAMPLTZ b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setTIMESTAMPLTZ(paramIdx=").append(a).append(", x=").append((object)b).append(")").ToString());
        }
        // TIMESTAMPLTZ needs a session time zone, so one must be set before this call.
        if (connection.getSessionTimeZone() == null) {
            DBError.throwSqlException(105);
        }
        setDatum(a - 1, 231, b);
    }

    /// <summary>
    /// Binds an ASCII stream of c bytes. The data is either read into CHAR bytes or wrapped in a
    /// converting stream bound under code 8. Example on a server at 8000 or above with a limit of
    /// 4000: a 3000-byte stream is read into memory, while a 5000-byte one outside PL/SQL on a
    /// regular result set is bound as a stream.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setAsciiStream(int a, java.io.InputStream b, int c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setAsciiStream(paramIndex=").append(a).append(", istream, length=").append(c).append(")").ToString());
        }
        // Any stream parameter forces a batch size of 1, since stream binds cannot be batched
        // across rows.
        set_execute_batch(1);
        // set_execute_batch(1) has already run at this point, so even a null stream flushes
        // pending Oracle-style rows when batch was above 1.
        if (b != null) {
            int ParamIndex = a - 1;
            // The byte limit comes from db_access, given the connection and min_ascii_stream_size,
            // rather than being used directly as setBinaryStream does.
            int MinAsciiStream = connection.db_access.getMinAsciiStreamSize(connection, min_ascii_stream_size);
            // The stream is read whole into memory for PL/SQL (sql_kind 1), for short lengths, or
            // for scrollable result sets. Otherwise it is bound as a stream. A negative length
            // throws before the buffer is allocated.
            if (sql_kind == 1 || c <= MinAsciiStream || !isRegularResultSet()) {
                try {
                    if (c <= -1) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    sbyte[] RawBytes = new sbyte[c];
                    // A single read call is made, so fewer than c bytes may be stored if the
                    // stream returns early. The buffer keeps length c in that case.
                    b.read(RawBytes, 0, c);
                    // The raw bytes are converted by asciiBytesToCHARBytes and bound under code 1,
                    // the same code setString uses.
                    sbyte[] ExactBytes = connection.conversion.asciiBytesToCHARBytes(RawBytes);
                    setItem(ParamIndex, 1, ExactBytes);
                }
                catch (java.io.IOException ex) {
                    // An IOException from the read is rethrown as an SQLException, so callers see
                    // only SQLException.
                    DBError.throwSqlException(ex);
                }
            }
            else {
                // ConvertStream receives 5 and the byte length. The result is bound under code 8,
                // which setNull turns into 1 when binding a null.
                java.io.InputStream ConvertedStream = connection.conversion.ConvertStream(b, 5, c);
                setStreamItem(ParamIndex, 8, ConvertedStream, c);
            }
        }
        else {
            setString(a, null);
        }
    }

    /// <summary>
    /// Same decision as setAsciiStream, but the limit is min_binary_stream_size used directly.
    /// Below server version 8000 the limit is 255: a 200-byte stream is read into a byte array
    /// under code 23, while a 1000-byte one outside PL/SQL on a regular result set is bound
    /// unconverted under code 24.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setBinaryStream(int a, java.io.InputStream b, int c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setBinaryStream(paramIndex=").append(a).append(", istream, length=").append(c).append(")").ToString());
        }
        set_execute_batch(1);
        if (b != null) {
            int ParamIndex = a - 1;
            if (sql_kind == 1 || c <= min_binary_stream_size || !isRegularResultSet()) {
                try {
                    if (c <= -1) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    sbyte[] TempBytes = new sbyte[c];
                    b.read(TempBytes, 0, c);
                    setItem(ParamIndex, 23, TempBytes);
                }
                catch (java.io.IOException ex) {
                    DBError.throwSqlException(ex);
                }
            }
            else {
                setStreamItem(ParamIndex, 24, b, c);
            }
        }
        else {
            // A null stream binds a null through setBytes, under code 23.
            setBytes(a, null);
        }
    }

    /// <summary>
    /// ConvertStream(b, 4, c) runs before the limit test, so both branches use the converted data.
    /// The in-memory branch reads to the end of the stream in 1024-byte chunks, unlike the single
    /// read in setAsciiStream, so the bound length is whatever the stream yields rather than c.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [System.Obsolete((string)null, false)]
    public virtual void setUnicodeStream(int a, java.io.InputStream b, int c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setUnicodeStream(paramIndex=").append(a).append(", istream, length=").append(c).append(")").ToString());
        }
        set_execute_batch(1);
        if (b != null) {
            int ParamIndex = a - 1;
            java.io.InputStream ConvertedStream = connection.conversion.ConvertStream(b, 4, c);
            // The unicode-stream threshold turns the ASCII byte threshold into a character count,
            // dividing by the client-to-server ratio and the maximum bytes per character. For
            // example, 4000/1/2 gives 2000 before the doubling.
            int TmpMinAsciiStream = 2 * (min_ascii_stream_size / (connection.db_access.getC2SNlsRatio())) / (connection.conversion.getMaxCharbyteSize());
            if (sql_kind == 1 || c <= TmpMinAsciiStream || !isRegularResultSet()) {
                try {
                    ByteArrayOutputStream Stream = new ByteArrayOutputStream(1024);
                    sbyte[] TempBytes = new sbyte[1024];
                    int BytesRead = -1;
                    while ((BytesRead = ConvertedStream.read(TempBytes)) != -1) {
                        Stream.write(TempBytes, 0, BytesRead);
                    }
                    setItem(ParamIndex, 1, Stream.toByteArray());
                    Stream.close();
                }
                catch (java.io.IOException ex) {
                    DBError.throwSqlException(ex);
                }
            }
            else {
                // A stream that stays a stream declares its byte size as the character length
                // times the maximum bytes per character, so the declared size is an upper bound.
                setStreamItem(ParamIndex, 8, ConvertedStream, c * connection.conversion.getMaxCharbyteSize());
            }
        }
        else {
            setString(a, null);
        }
    }

    /// <summary>
    /// Converts the value with toDatum on this connection and binds it through setOracleObject,
    /// which picks the setter from the datum's class in sqlTypeForObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [System.Obsolete((string)null, false)]
    public virtual void setCustomDatum(int a, oracle.sql.CustomDatum b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setCustomDataum(paramIndex=").append(a).append(", customDatum)").ToString());
        }
        oracle.sql.Datum OracleDatum = b.toDatum(connection);
        setOracleObject(a, OracleDatum);
    }

    /// <summary>
    /// Same flow as setCustomDatum for ORAData values; the two-argument setObject tests ORAData
    /// before CustomDatum.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setORAData(int a, oracle.sql.ORAData b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setORAData(paramIndex=").append(a).append(", ORAData)").ToString());
        }
        oracle.sql.Datum OracleDatum = b.toDatum(connection);
        setOracleObject(a, OracleDatum);
    }

    /// <summary>
    /// Chooses the setter from the target JDBC type c and converts b to the form that setter takes.
    /// Each branch tests b's class in a fixed order and throws error 132 for classes it does not
    /// list; an unlisted c throws error 4. The index a is passed on still 1-based.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setObject(int a, object b, int c, int d) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setObject(paramIndex=").append(a).append(", object, targetSqlType=").append(c).append(", scale=").append(d).append(")").ToString());
        }
        // A null value goes to setNull, except for named types. Those go to their setters, which
        // reject null.
        if (b == null && c != 2002 && c != 2008 && c != 2003 && c != 2007 && c != 2006) {
            setNull(a, c);
            return;
        }
        int T = c;
        switch (T) {
            case -103:
                setINTERVALYM(a, (oracle.sql.INTERVALYM)b);
                break;
            case -102:
                setTIMESTAMPLTZ(a, (oracle.sql.TIMESTAMPLTZ)b);
                break;
            case -101:
                setTIMESTAMPTZ(a, (oracle.sql.TIMESTAMPTZ)b);
                break;
            case -100:
                setTIMESTAMP(a, (oracle.sql.TIMESTAMP)b);
                break;
            case -13:
                setBFILE(a, (oracle.sql.BFILE)b);
                break;
            case -8:
                setROWID(a, (oracle.sql.ROWID)b);
                break;
            case -7:
                // For BIT, new Boolean(string) is true only for "true" in any letter case, so
                // "yes" or "1" bind 0.
                if (b is java.lang.Boolean) {
                    setByte(a, ((java.lang.Boolean)b).booleanValue() ? (sbyte)1 : (sbyte)0);
                }
                else if (b is string) {
                    java.lang.Boolean aBoolean = new java.lang.Boolean((string)b);
                    setByte(a, aBoolean.booleanValue() ? (sbyte)1 : (sbyte)0);
                }
                else if (b is java.lang.Number) {
                    // A number bound as BIT maps to 0 when its low byte is zero and to 1
                    // otherwise. For example, 256 gives a low byte of 0, so it binds as 0.
                    setInt(a, ((java.lang.Number)b).byteValue() == 0 ? 0 : 1);
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case -6:
                if (b is java.lang.Number) {
                    // byteValue keeps only the low 8 bits, so 300 binds as 44 and 200 as -56.
                    setByte(a, ((java.lang.Number)b).byteValue());
                }
                else if (b is string) {
                    setByte(a, java.lang.Byte.parseByte((string)b));
                }
                else if (b is java.lang.Boolean) {
                    setByte(a, ((java.lang.Boolean)b).booleanValue() ? (sbyte)1 : (sbyte)0);
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case -5:
                if (b is java.lang.Number) {
                    // longValue drops any fraction, so a Double of 2.9 binds as 2.
                    setLong(a, ((java.lang.Number)b).longValue());
                }
                else if (b is string) {
                    setLong(a, java.lang.Long.parseLong((string)b));
                }
                else if (b is java.lang.Boolean) {
                    setLong(a, ((java.lang.Boolean)b).booleanValue() ? 1L : 0L);
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case -4:
            case -3:
                // Both codes cast b to a byte array, so any other class fails in the cast rather
                // than with error 132.
                setBytes(a, (sbyte[])b);
                break;
            case -2:
                // RAW values go through setRAW under the same code 23 that byte arrays use.
                if (b is oracle.sql.RAW) {
                    setRAW(a, (oracle.sql.RAW)b);
                }
                else {
                    setBytes(a, (sbyte[])b);
                }
                break;
            case -1:
            case 1:
            case 12:
                // Only type 1 accepts an oracle.sql.CHAR. Under -1 or 12, a CHAR matches none of
                // the tests below and throws 132.
                if (T == 1 && b is oracle.sql.CHAR) {
                    setCHAR(a, (oracle.sql.CHAR)b);
                }
                else if (b is string) {
                    setString(a, (string)b);
                }
                else if (b is java.lang.Boolean) {
                    // Booleans become "1" or "0" and numbers their decimal text, so setObject(a,
                    // Integer 5, 12) binds the string "5".
                    setString(a, ((java.lang.Boolean)b).booleanValue() ? "1" : "0");
                }
                else if (b is java.lang.Integer) {
                    setString(a, com.ms.vjsharp.lang.StringImpl.valueOf(((java.lang.Integer)b).intValue()));
                }
                else if (b is java.lang.Long) {
                    setString(a, com.ms.vjsharp.lang.StringImpl.valueOf(((java.lang.Long)b).longValue()));
                }
                else if (b is java.lang.Float) {
                    setString(a, com.ms.vjsharp.lang.StringImpl.valueOf(((java.lang.Float)b).floatValue()));
                }
                else if (b is java.lang.Double) {
                    setString(a, com.ms.vjsharp.lang.StringImpl.valueOf(((java.lang.Double)b).doubleValue()));
                }
                else if (b is java.math.BigDecimal) {
                    setString(a, ((java.math.BigDecimal)b).ToString());
                }
                else if (b is java.sql.Date) {
                    // Dates and times bind as their toString text; a java.sql.Date, for example,
                    // binds in yyyy-mm-dd form.
                    setString(a, ((java.sql.Date)b).ToString());
                }
                else if (b is java.sql.Time) {
                    setString(a, ((java.sql.Time)b).ToString());
                }
                else if (b is java.sql.Timestamp) {
                    setString(a, ((java.sql.Timestamp)b).ToString());
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 2:
                // Classes are tested in this order. A string becomes a NUMBER through new
                // NUMBER(string, 0), and a boolean binds as 1 or 0.
                if (b is oracle.sql.NUMBER) {
                    setNUMBER(a, (oracle.sql.NUMBER)b);
                }
                else if (b is java.lang.Integer) {
                    setInt(a, ((java.lang.Integer)b).intValue());
                }
                else if (b is java.lang.Long) {
                    setLong(a, ((java.lang.Long)b).longValue());
                }
                else if (b is java.lang.Float) {
                    setFloat(a, ((java.lang.Float)b).floatValue());
                }
                else if (b is java.lang.Double) {
                    setDouble(a, ((java.lang.Double)b).doubleValue());
                }
                else if (b is java.math.BigDecimal) {
                    setBigDecimal(a, (java.math.BigDecimal)b);
                }
                else if (b is string) {
                    setNUMBER(a, new oracle.sql.NUMBER((string)b, 0));
                }
                else if (b is java.lang.Boolean) {
                    setInt(a, ((java.lang.Boolean)b).booleanValue() ? 1 : 0);
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 3:
                if (b is java.math.BigDecimal) {
                    setBigDecimal(a, (java.math.BigDecimal)b);
                }
                else if (b is java.lang.Number) {
                    // A number bound as DECIMAL goes through double, so long values above 2^53 may
                    // lose precision.
                    setBigDecimal(a, new java.math.BigDecimal(((java.lang.Number)b).doubleValue()));
                }
                else if (b is oracle.sql.NUMBER) {
                    setBigDecimal(a, ((oracle.sql.NUMBER)b).bigDecimalValue());
                }
                else if (b is string) {
                    setBigDecimal(a, new java.math.BigDecimal((string)b));
                }
                else if (b is java.lang.Boolean) {
                    setBigDecimal(a, new java.math.BigDecimal(((java.lang.Boolean)b).booleanValue() ? 1.0 : 0.0));
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 4:
                if (b is java.lang.Number) {
                    // intValue wraps values outside the int range, so a Long of 3000000000 binds
                    // as -1294967296.
                    setInt(a, ((java.lang.Number)b).intValue());
                }
                else if (b is string) {
                    setInt(a, java.lang.Integer.parseInt((string)b));
                }
                else if (b is java.lang.Boolean) {
                    setInt(a, ((java.lang.Boolean)b).booleanValue() ? 1 : 0);
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 5:
                if (b is java.lang.Number) {
                    // String values go through Short.parseShort, which throws
                    // NumberFormatException for text out of range, such as "40000".
                    setShort(a, ((java.lang.Number)b).shortValue());
                }
                else if (b is string) {
                    setShort(a, java.lang.Short.parseShort((string)b));
                }
                else if (b is java.lang.Boolean) {
                    setShort(a, ((java.lang.Boolean)b).booleanValue() ? (short)1 : (short)0);
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 7:
                if (b is java.lang.Number) {
                    // Type 7 narrows to float, so a value of 16777217 binds as 16777216.
                    setFloat(a, ((java.lang.Number)b).floatValue());
                }
                else if (b is string) {
                    setFloat(a, java.lang.Float.valueOf((string)b).floatValue());
                }
                else if (b is java.lang.Boolean) {
                    setFloat(a, ((java.lang.Boolean)b).booleanValue() ? (float)1 : (float)0);
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 6:
            case 8:
                if (b is java.lang.Number) {
                    // Types 6 and 8 both bind through setDouble, whatever numeric class b has.
                    setDouble(a, ((java.lang.Number)b).doubleValue());
                }
                else if (b is string) {
                    setDouble(a, java.lang.Double.valueOf((string)b).doubleValue());
                }
                else if (b is java.lang.Boolean) {
                    setDouble(a, ((java.lang.Boolean)b).booleanValue() ? (double)1 : (double)0);
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 91:
                // A Timestamp given as type 91 goes to setTimestamp, so it keeps its fractional
                // seconds outside v8-compatible mode. A string must parse with Date.valueOf, in
                // yyyy-mm-dd form.
                if (b is oracle.sql.DATE) {
                    setDATE(a, (oracle.sql.DATE)b);
                }
                else if (b is java.sql.Date) {
                    setDate(a, (java.sql.Date)b);
                }
                else if (b is java.sql.Timestamp) {
                    setTimestamp(a, (java.sql.Timestamp)b);
                }
                else if (b is string) {
                    setDate(a, java.sql.Date.valueOf((string)b));
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 92:
                if (b is java.sql.Time) {
                    setTime(a, (java.sql.Time)b);
                }
                else if (b is java.sql.Timestamp) {
                    // Timestamp and Date values become a Time holding the same millisecond value,
                    // which TimeToDateBytes then encodes.
                    setTime(a, new java.sql.Time(((java.util.Date)(java.sql.Timestamp)b).getTime()));
                }
                else if (b is java.sql.Date) {
                    setTime(a, new java.sql.Time(((java.util.Date)(java.sql.Date)b).getTime()));
                }
                else if (b is string) {
                    setTime(a, java.sql.Time.valueOf((string)b));
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 93:
                // For type 93 a java.sql.Date binds as a date under code 12, not as a timestamp.
                // Strings must parse with Timestamp.valueOf.
                if (b is oracle.sql.TIMESTAMP) {
                    setTIMESTAMP(a, (oracle.sql.TIMESTAMP)b);
                }
                else if (b is java.sql.Timestamp) {
                    setTimestamp(a, (java.sql.Timestamp)b);
                }
                else if (b is java.sql.Date) {
                    setDate(a, (java.sql.Date)b);
                }
                else if (b is oracle.sql.DATE) {
                    setDATE(a, (oracle.sql.DATE)b);
                }
                else if (b is string) {
                    setTimestamp(a, java.sql.Timestamp.valueOf((string)b));
                }
                else {
                    DBError.throwSqlException(132);
                }
                break;
            case 999:
                // Type 999 casts b to string and binds it through setFixedCHAR. A null value never
                // gets here, because the null check at the top sends it to setNull.
                setFixedCHAR(a, (string)b);
                break;
            case 2002:
            case 2008:
                // Named types reach this point even when b is null, since the null check at the
                // top skips them; toSTRUCT and toARRAY build the value with this connection.
                setSTRUCT(a, oracle.sql.STRUCT.toSTRUCT(b, connection));
                break;
            case 2003:
                setARRAY(a, oracle.sql.ARRAY.toARRAY(b, connection));
                break;
            case 2004:
                setBLOB(a, (oracle.sql.BLOB)b);
                break;
            case 2005:
                setCLOB(a, (oracle.sql.CLOB)b);
                break;
            case 2006:
                setREF(a, (oracle.sql.REF)b);
                break;
            case 2007:
                setOPAQUE(a, (oracle.sql.OPAQUE)b);
                break;
            default:
                // Error 4 covers any code not listed above, including 1111 from sqlTypeForObject.
                DBError.throwSqlException(4);
                break;
        }
    }

    /// <summary>
    /// Forwards with a scale of 0.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setObject(int a, object b, int c) {
        setObject(a, b, c, 0);
    }

    /// <summary>
    /// Forwards to setREF, which takes the statement lock.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setRefType(int a, oracle.sql.REF b) {
        setREF(a, b);
    }

    /// <summary>
    /// Casts the interface value to oracle.sql.REF; any other implementation fails in the cast.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setRef(int a, oracle.jdbc2.Ref b) {
        setREF(a, (oracle.sql.REF)(object)b);
    }

    /// <summary>
    /// Binds a REF under code 111 with its descriptor's ADT type. A missing descriptor raises 52,
    /// not the 61 that setARRAY and setSTRUCT raise, and the bytes come from getBytes rather than
    /// toBytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setREF(int a, oracle.sql.REF b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setREF(paramIndex=").append(a).append(", ref)").ToString());
        }
        if (b == null) {
            DBError.throwSqlException(68);
        }
        if (b.getDescriptor() == null) {
            DBError.throwSqlException(52);
        }
        int ParamIndex = a - 1;
        checkBindTypes(true, ParamIndex, 111);
        sbyte[] Bytes = b.getBytes();
        if (binds_in.setADTBindItem(ParamIndex, m_currentRank, 111, Bytes, b.getDescriptor().getOracleTypeADT())) {
            need_to_parse = true;
        }
    }

    /// <summary>
    /// Picks a target type from b's class and forwards to the four-argument overload. ORAData is
    /// tested before CustomDatum, so a value implementing both binds as ORAData. For null,
    /// sqlTypeForObject returns 0, which is not a named type, so the call ends in setNull(a, 0).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setObject(int a, object b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setObject(paramIndex=").append(a).append(", object)").ToString());
        }
        if (b is oracle.sql.ORAData) {
            setORAData(a, (oracle.sql.ORAData)b);
        }
        else if (b is oracle.sql.CustomDatum) {
            setCustomDatum(a, (oracle.sql.CustomDatum)b);
        }
        else {
            int ObjectType = sqlTypeForObject(b);
            setObject(a, b, ObjectType, 0);
        }
    }

    /// <summary>
    /// Goes through setObject, so a Datum binds according to its class. A Datum subclass that
    /// sqlTypeForObject does not list maps to 1111 and fails with error 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setOracleObject(int a, oracle.sql.Datum b) {
        setObject(a, (object)b);
    }

    /// <summary>
    /// Binds a PL/SQL index-by table. c and d are the lengths the error text calls maxLen and
    /// curLen, e is the element JDBC type, and f is passed on to the check and bind calls.
    /// Character elements are built as CHAR values and numeric ones with toNUMBERArray; any other
    /// element type fails with error 97.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setPlsqlIndexTable(int a, object b, int c, int d, int e, int f) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setPlsqlIndexTable(paramIndex=").append(a).append(", arrayData=").append(b).append(" , maxLen=").append(c).append(" , curLen=").append(d).append(" , elemSqlType=").append(e).append(" , ").append(f).append(")").ToString());
        }
        // Requires 0 <= curLen <= maxLen. Only character and numeric element types are accepted.
        if (c < 0 || d < 0 || c < d) {
            DBError.throwSqlException(68, "maxLen < 0, curLen < 0 or maxLen < curLen ");
        }
        int InternalType = get_internal_type(e);
        // The type check runs before the elements are converted, so a conflicting bind flushes
        // pending rows before this table's data is built.
        checkPlsqlIndexTableBindTypes(true, a - 1, c, InternalType, f);
        oracle.sql.Datum[] OracleArray = null;
        int T = InternalType;
        if (T == 1 || T == 96) {
            if (b is oracle.sql.CHAR[]) {
                OracleArray = (oracle.sql.CHAR[])b;
            }
            else if (b is string[]) {
                int k = 0;
                string[] Strings = (string[])b;
                OracleArray = new oracle.sql.CHAR[Strings.Length];
                for (; k < Strings.Length; k++) {
                    // Example: a string array {"ab", null} yields two CHAR elements. The first
                    // holds the converted bytes of "ab"; the second stays empty.
                    sbyte[] Bytes = connection.conversion.StringToCharBytes(Strings[k]);
                    // Each element starts empty in the driver character set. A null string leaves
                    // it empty, and the converted bytes are set only when non-null.
                    OracleArray[k] = new oracle.sql.CHAR("", oracle.sql.CharacterSet.make(connection.getJdbcCsId()));
                    if (Bytes != null) {
                        OracleArray[k].setBytes(Bytes);
                    }
                }
            }
        }
        else if (T == 2 || T == 6) {
            OracleArray = oracle.jdbc.oracore.OracleTypeNUMBER.toNUMBERArray(b, connection, 1L, d);
        }
        else {
            DBError.throwSqlException(97);
            return;
        }
        if (binds_in.setPlsqlIndexTableItem(a - 1, m_currentRank, OracleArray, c, d, InternalType, f)) {
            need_to_parse = true;
        }
    }

    /// <summary>
    /// Rejects element codes other than 1, 2, 6 and 96 with error 97 before reading
    /// check_bind_types, so turning type checks off does not skip this test. a chooses whether
    /// binds_in or binds_out is checked; the other set is passed in for comparison.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    internal virtual void checkPlsqlIndexTableBindTypes(bool a, int b, int c, int d, int e) {
        int CheckResult = 0;
        int T = d;
        if (T != 1 && T != 2 && T != 6 && T != 96) {
            DBError.throwSqlException(97);
        }
        if (check_bind_types == false) {
            return;
        }
        if (a == true) {
            CheckResult = binds_in.checkPlsqlIndexTableBindTypes(binds_out, b, c, e, d);
        }
        else //check OUTPUT data
        {
            CheckResult = binds_out.checkPlsqlIndexTableBindTypes(binds_in, b, c, e, d);
        }
        // A bind-type conflict flushes the pending rows and drops the column defines, since the
        // statement is parsed again with the new table shape.
        if (CheckResult == -1) {
            sendBatch();
            need_to_parse = true;
            clearDefines();
        }
    }

    /// <summary>
    /// Clears result state with prepare_for_new_result(false), the only call here that passes
    /// false.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    internal override void end_of_result_set() {
        prepare_for_new_result(false);
    }

    /// <summary>
    /// Calls rowCompleted for the row at m_currentRank on binds_in, and also on binds_out when
    /// output binds exist. The execution paths call it just before doExecuteWithTimeout.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private void get_data_for_columns(int a) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.get_data_for_columns()");
        }
        binds_in.rowCompleted(m_currentRank);
        if (binds_out != null) {
            binds_out.rowCompleted(m_currentRank);
        }
    }

    /// <summary>
    /// When a is true, the input parameter in binds_in is checked against binds_out; when false,
    /// the output parameter is checked the other way round. A result of -1 triggers the flush
    /// below; any other value leaves pending rows alone.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [com.ms.vjsharp.cor.JavaFlags(4)]
    protected internal virtual void checkBindTypes(bool a, int b, int c) {
        if (check_bind_types == false) {
            return;
        }
        int Result;
        if (a == true) {
            Result = binds_in.checkBindTypes(binds_out, b, c);
        }
        else {
            Result = binds_out.checkBindTypes(binds_in, b, c);
        }
        // -1 means the new type does not match the bound type. Rows bound under the old types must
        // be sent before re-parsing, through executeBatch in JDBC style or sendBatch in Oracle
        // style. The current row is then cleared with its index taken before the flush, because
        // the flush may change m_currentRank.
        if (Result == -1) {
            int OldRank = m_currentRank;
            if (isJdbcBatchStyle()) {
                // In JDBC style the whole collected batch is executed here, so rows added under
                // the old types are sent before the new type is stored.
                executeBatch();
            }
            else if (m_currentRank > 0) {
                // The flushed row count is kept so the next execute or sendBatch can report it
                // together with its own rows.
                premature_batch_count = sendBatch();
            }
            need_to_parse = true;
            // Example: with m_currentRank 3, OldRank is 3, and slot 3 is cleared even if the flush
            // changed m_currentRank; the new value is then written into that slot.
            binds_in.clearItem(OldRank, true);
        }
    }

    /// <summary>
    /// Compares both the internal code and the struct descriptor d for parameter b, in binds_in or
    /// binds_out depending on a. It returns at once when check_bind_types is false.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    protected internal virtual void checkBindObjectTypes(bool a, int b, int c, oracle.sql.StructDescriptor d) {
        if (check_bind_types == false) {
            return;
        }
        int CheckResult;
        if (a == true) {
            CheckResult = binds_in.checkBindObjectTypes(binds_out, b, c, d);
        }
        else //check OUTPUT Binds
        {
            CheckResult = binds_out.checkBindObjectTypes(binds_in, b, c, d);
        }
        if (CheckResult == -1) {
            // Unlike checkBindTypes, this only flushes Oracle-style pending rows and does not
            // clear the current row item.
            if (m_currentRank > 0) {
                premature_batch_count = sendBatch();
            }
            need_to_parse = true;
        }
    }

    /// <summary>
    /// Maps a value's class to the JDBC type code the two-argument setObject passes on. Plain Java
    /// values are tested first and Datum subclasses in the second block, and within each block the
    /// first match wins. For example, a java.lang.Float gives 6 and a Long gives -5; SQLData
    /// values, ObjectData values and STRUCT datums all give 2002.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    internal virtual int sqlTypeForObject(object a) {
        if (a == null) {
            return 0;
        }
        if (!(a is oracle.sql.Datum)) {
            if (a is string) {
                // A string maps to CHAR type 999 when fixedString is set, and to VARCHAR
                // otherwise.
                return fixedString ? 999 : 12;
            }
            if (a is java.math.BigDecimal) {
                return 2;
            }
            if (a is java.lang.Boolean) {
                return -7;
            }
            if (a is java.lang.Integer) {
                return 4;
            }
            if (a is java.lang.Long) {
                return -5;
            }
            if (a is java.lang.Float) {
                return 6;
            }
            if (a is java.lang.Double) {
                return 8;
            }
            if (a is sbyte[]) {
                return -3;
            }
            if (a is java.lang.Short) {
                return 5;
            }
            if (a is java.lang.Byte) {
                return -6;
            }
            if (a is java.sql.Date) {
                return 91;
            }
            if (a is java.sql.Time) {
                return 92;
            }
            if (a is java.sql.Timestamp) {
                return 93;
            }
            if (a is oracle.jdbc2.SQLData) {
                return 2002;
            }
            if (a is oracle.jdbc.@internal.ObjectData) {
                return 2002;
            }
        }
        else {
            if (a is oracle.sql.BLOB) {
                return 2004;
            }
            if (a is oracle.sql.CLOB) {
                return 2005;
            }
            if (a is oracle.sql.BFILE) {
                return -13;
            }
            if (a is oracle.sql.ROWID) {
                return -8;
            }
            if (a is oracle.sql.NUMBER) {
                return 2;
            }
            if (a is oracle.sql.DATE) {
                return 91;
            }
            if (a is oracle.sql.TIMESTAMP) {
                return 93;
            }
            if (a is oracle.sql.TIMESTAMPTZ) {
                return -101;
            }
            if (a is oracle.sql.TIMESTAMPLTZ) {
                return -102;
            }
            if (a is oracle.sql.REF) {
                return 2006;
            }
            if (a is oracle.sql.CHAR) {
                return 1;
            }
            if (a is oracle.sql.RAW) {
                return -2;
            }
            if (a is oracle.sql.ARRAY) {
                return 2003;
            }
            if (a is oracle.sql.STRUCT) {
                return 2002;
            }
            if (a is oracle.sql.OPAQUE) {
                return 2007;
            }
            if (a is oracle.sql.INTERVALYM) {
                return -103;
            }
        }
        // An unknown class maps to 1111. setObject then rejects it as an unsupported type.
        return 1111;
    }

    /// <summary>
    /// Clears only the item at m_currentRank, the row being filled; rows already added with
    /// addBatch stay in the bind set. clear_params is set even when binds_in is null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void clearParameters() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.clearParameters()");
        }
        clear_params = true;
        if (binds_in != null) {
            binds_in.clearItem(m_currentRank, false);
        }
    }

    /// <summary>
    /// Traces each byte as two lowercase hex digits, with one log call per byte, and only while
    /// tracing is on. For example, -1 prints ff and 10 prints 0a; a null array logs a fixed marker.
    /// </summary>
    private void printByteArray(sbyte[] a) {
        if (a == null) {
            if (OracleLog.TRACE) {
                OracleLog.print(this, 1, 16, 64, "<Null byte array!>");
            }
        }
        else {
            int BytesLength = a.Length;
            for (int i = 0; i < BytesLength; ++i) {
                // Masking with 255 turns negative sbyte values into 128..255 before formatting.
                int Value = a[i] & 255;
                if (Value < 0x10) {
                    if (OracleLog.TRACE) {
                        OracleLog.print(this, 1, 16, 64, "0" + java.lang.Integer.toHexString(Value) + " ");
                    }
                }
                else if (OracleLog.TRACE) {
                    OracleLog.print(this, 1, 16, 64, Convert.ToString(java.lang.Integer.toHexString(Value)) + " ");
                }
            }
        }
    }

    /// <summary>
    /// Unlike the other stream setters, this method is not synchronized. The reader is converted
    /// with ConvertStream, given 7, the length and the parameter's form of use. Example with a C2S
    /// NLS ratio of 1 and 3 bytes per character: the limit is 4000/1/3 = 1333 characters, so a
    /// 2000-character reader outside PL/SQL on a regular result set is bound as a stream declaring
    /// 6000 bytes.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setCharacterStream(int a, java.io.Reader b, int c) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setCharacterStream(paramIndex=").append(a).append(", reader, length=").append(c).append(")").ToString());
        }
        set_execute_batch(1);
        if (b != null) {
            int ParamIndex = a - 1;
            // When there are no bind metadata yet, form of use defaults to 2, the national
            // character set. Otherwise the bound parameter's form of use decides.
            int FormOfUse = 2;
            if (binds_in != null) {
                FormOfUse = binds_in.getFormOfUse(ParamIndex);
            }
            java.io.InputStream ConvertedStream = connection.conversion.ConvertStream(b, 7, c, (short)FormOfUse);
            // The threshold here is in characters: ASCII bytes divided by the NLS ratio and by the
            // maximum bytes per character.
            int TmpMinAsciiStream = min_ascii_stream_size / (connection.db_access.getC2SNlsRatio()) / (connection.conversion.getMaxCharbyteSize());
            if (sql_kind == 1 || c <= TmpMinAsciiStream || !isRegularResultSet()) {
                try {
                    ByteArrayOutputStream Stream = new ByteArrayOutputStream(1024);
                    sbyte[] TempBytes = new sbyte[1024];
                    int BytesRead;
                    while ((BytesRead = ConvertedStream.read(TempBytes)) != -1) {
                        Stream.write(TempBytes, 0, BytesRead);
                    }
                    setItem(ParamIndex, 1, Stream.toByteArray());
                    Stream.close();
                }
                catch (java.io.IOException ex) {
                    DBError.throwSqlException(ex);
                }
            }
            else {
                setStreamItem(ParamIndex, 8, ConvertedStream, c * connection.conversion.getMaxCharbyteSize());
            }
        }
        else {
            setString(a, null);
        }
    }

    /// <summary>
    /// The calendar goes into the new DATE, which is bound through setDATE under code 12. A null
    /// date binds a null DATE without touching c.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setDate(int a, java.sql.Date b, java.util.Calendar c) {
        setDATE(a, b == null ? null : new oracle.sql.DATE(b, c));
    }

    /// <summary>
    /// A Time with a calendar is also built into an oracle.sql.DATE and bound through setDATE, in
    /// the same way as setDate with a calendar.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setTime(int a, java.sql.Time b, java.util.Calendar c) {
        setDATE(a, b == null ? null : new oracle.sql.DATE(b, c));
    }

    /// <summary>
    /// In v8-compatible mode the calendar goes into a DATE, matching setTimestamp without a
    /// calendar. Otherwise the TIMESTAMP bytes are built here from the calendar's fields: 7 bytes
    /// for date and time, plus 4 bytes of nanoseconds only when they are nonzero.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setTimestamp(int a, java.sql.Timestamp b, java.util.Calendar c) {
        if (connection.m_v8compatible) {
            if (b == null) {
                setDATE(a, (oracle.sql.DATE)null);
            }
            else {
                oracle.sql.DATE v7dt = new oracle.sql.DATE(b, c);
                setDATE(a, v7dt);
            }
        }
        else if (b == null) {
            setTIMESTAMP(a, (oracle.sql.TIMESTAMP)null);
        }
        else {
            int Fraction = b.getNanos();
            // A timestamp without fractional seconds is encoded in 7 bytes; a nonzero nanosecond
            // value adds 4 more, giving 11. The 4 extra bytes hold the nanoseconds big-endian,
            // most significant byte first.
            sbyte[] data = new sbyte[Fraction == 0 ? 7 : 11];
            if (c == null) {
                c = java.util.Calendar.getInstance();
            }
            // The calendar is cleared and then set from the timestamp, so fields from an earlier
            // use of a caller-supplied calendar are not carried over. A null calendar falls back
            // to the default instance.
            c.clear();
            // Fields are read in the calendar's time zone, so a calendar set to another zone
            // shifts the stored wall-clock time. c is changed and left holding b's instant.
            c.setTime(b);
            int year = c.get(1);
            if (c.get(0) == 0) {
                // A BC year N is stored as the signed year -(N-1), so there is no year zero. For
                // example, 1 BC becomes 0 and 2 BC becomes -1.
                year = -(year - 1);
            }
            // Century and year-of-century are each offset by 100. For example, year 2024 gives
            // data[0]=120 and data[1]=124.
            data[0] = (sbyte)(year / 100 + 100);
            data[1] = (sbyte)(year % 100 + 100);
            // Calendar months are 0-based, so one is added to get 1..12. Hour, minute and second
            // are each stored plus one, so midnight 00:00:00 becomes 1,1,1.
            data[2] = (sbyte)(c.get(2) + 1);
            // Fields 2, 5, 11, 12 and 13 are month, day of month, hour of day, minute and second,
            // and the day is stored without an offset. Example: 2024-03-05 14:30:00 gives the
            // bytes 120, 124, 3, 5, 15, 31, 1.
            data[3] = (sbyte)(c.get(5));
            data[4] = (sbyte)(c.get(11) + 1);
            data[5] = (sbyte)(c.get(12) + 1);
            data[6] = (sbyte)(c.get(13) + 1);
            if (Fraction != 0) {
                // Example: 500000000 nanoseconds is 0x1DCD6500, so data[7..10] hold 0x1D, 0xCD,
                // 0x65 and 0x00.
                data[7] = (sbyte)(Fraction >> 24);
                data[8] = (sbyte)(Fraction >> 16 & 255);
                data[9] = (sbyte)(Fraction >> 8 & 255);
                data[10] = (sbyte)(Fraction & 255);
            }
            setTIMESTAMP(a, new oracle.sql.TIMESTAMP(data));
        }
    }

    /// <summary>
    /// With false, checkBindTypes and checkBindObjectTypes return at once, so a changed type no
    /// longer flushes rows, clears the current item or forces a re-parse.
    /// checkPlsqlIndexTableBindTypes still validates element codes.
    /// </summary>
    public virtual void setCheckBindTypes(bool a) {
        check_bind_types = a;
    }

    /// <summary>
    /// Called by setExecuteBatch. It throws error 90 once JDBC-style batching is in use, and
    /// otherwise fixes the style at 1.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [com.ms.vjsharp.cor.JavaFlags(20)]
    protected internal void setOracleBatchStyle() {
        // The two batching styles cannot be mixed. The first style used fixes it for the
        // statement.
        if (m_batchStyle == 2) {
            DBError.throwSqlException(90, "operation cannot be mixed with JDBC-2.0-style batching");
        }
        else if (m_batchStyle == 0 && OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 32, "First detected Oracle-style batching");
        }
        m_batchStyle = 1;
    }

    /// <summary>
    /// Called by addBatch and executeBatch. It throws error 90 if setExecuteBatch has already
    /// chosen Oracle style. clearBatch does not reset m_batchStyle, so the first choice lasts for
    /// the statement's lifetime.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    [com.ms.vjsharp.cor.JavaFlags(20)]
    protected internal void setJdbcBatchStyle() {
        if (m_batchStyle == 1) {
            DBError.throwSqlException(90, "operation cannot be mixed with Oracle-style batching");
        }
        m_batchStyle = 2;
    }

    /// <summary>
    /// Used by executeUpdate and execute. It throws only while rows collected by addBatch are still
    /// pending.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(20)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    protected internal sealed override void checkIfJdbcBatchExists() {
        if (doesJdbcBatchExist()) {
            DBError.throwSqlException(81, "batch must be either executed or cleared");
        }
    }

    /// <summary>
    /// privateClose uses this to choose between discarding a JDBC batch and sending Oracle-style
    /// rows, and checkIfJdbcBatchExists uses it to block plain executions.
    /// </summary>
    private bool doesJdbcBatchExist() {
        // A JDBC batch exists only while rows have been added (rank > 0) in JDBC style.
        if (m_currentRank > 0 && m_batchStyle == 2) {
            return true;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// True once JDBC style has been chosen, even with no rows pending; sendBatch relies on it to
    /// return 0 without executing.
    /// </summary>
    private bool isJdbcBatchStyle() {
        return m_batchStyle == 2 ? true : false;
    }

    /// <summary>
    /// Adds the current row to a JDBC batch. The style check, the size limit, the stream check and
    /// checkBindsInAndOut all run before m_currentRank is advanced, so if any of them throws, the
    /// rank stays where it was and the next setXXX calls still fill the same row.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void addBatch() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, "OraclePreparedStatement.addBatch()");
            OracleLog.print(this, 1, 16, 32, new java.lang.StringBuffer("Add batch: m_currentRank=").append(m_currentRank).ToString());
        }
        if (OracleLog.TRACE && m_batchStyle == 0) {
            OracleLog.print(this, 1, 16, 32, "First detected Jdbc-style batching");
        }
        setJdbcBatchStyle();
        // The batch rank is capped at 32767, the same limit setExecuteBatch enforces.
        if (m_currentRank > 32767) {
            DBError.throwSqlException(42);
        }
        // The row is closed at rank -1 before the stream check, so a stream bound in this row is
        // seen and rejected. Streams cannot be batched.
        binds_in.rowCompleted(-1);
        if (binds_in.hasStreamType()) {
            DBError.throwSqlException(90, "streams type cannot be used in batching");
        }
        checkBindsInAndOut();
        m_currentRank++;
    }

    /// <summary>
    /// Always throws error 23; a prepared statement batches only rows of its own SQL.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public override void addBatch(string a) {
        DBError.throwSqlException(23);
    }

    /// <summary>
    /// Drops every pending row and sets m_currentRank back to 0, whatever the batching style;
    /// privateClose uses it to discard a JDBC batch. Items are cleared only when binds_in has
    /// arguments, and m_batchStyle stays as it was.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public override void clearBatch() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, "OraclePreparedStatement.clearBatch()");
            OracleLog.print(this, 1, 16, 32, new java.lang.StringBuffer("Clear batch: m_currentRank=").append(m_currentRank).ToString());
        }
        if (binds_in != null && binds_in.getNoOfArgs() > 0) {
            binds_in.clearItems();
        }
        m_currentRank = 0;
        clear_params = true;
    }

    /// <summary>
    /// Executes all rows collected by addBatch in one call. setJdbcBatchStyle runs first, so even
    /// an empty call fixes JDBC style and throws if Oracle style is already in use.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public override int[] executeBatch() {
        lock (connection) lock (this) {
            int RowCounter = 0;
            if (OracleLog.TRACE) {
                OracleLog.print(this, 1, 16, 1, "OraclePreparedStatement.executeBatch()");
                OracleLog.print(this, 1, 16, 32, new java.lang.StringBuffer("Execute batch: m_currentRank=").append(m_currentRank).ToString());
            }
            setJdbcBatchStyle();
            // An empty batch returns an empty array and never reaches the server.
            if (m_currentRank == 0) {
                int[] Empty = new int[0];
                return Empty;
            }
            if (m_currentRank <= -1) {
                throw new java.lang.NegativeArraySizeException();
            }
            // Example: after three addBatch calls m_currentRank is 3, so the array holds three
            // entries.
            int[] UpdateCounts = new int[m_currentRank];
            // open and ensureOpen run before the SQL kind is checked, so the statement is reopened
            // even for a batch that the query check then rejects.
            open();
            ensureOpen();
            prepare_for_new_result(true);
            if (sql_string_changed) {
                parseSqlKind();
            }
            // A batch cannot hold a query, because no result set can be returned. This check runs
            // after the SQL is parsed again if its text changed.
            if (sql_kind == 0) {
                DBError.throwBatchUpdateException(80, 0, (int[])null);
            }
            noMoreUpdateCounts = false;
            try {
                try {
                    // need_to_parse is forced on for every batch execution, whatever bind state
                    // came before. doExecuteOther(true) is the batch path, not the
                    // doExecuteWithTimeout used by the other executions.
                    need_to_parse = true;
                    doExecuteOther(true);
                }
                catch (java.sql.SQLException ex) {
                    // Any failure of the batch marks every row as failed (-3) in the
                    // BatchUpdateException. A row's real count is not known.
                    for (RowCounter = 0; RowCounter < UpdateCounts.Length; RowCounter++) {
                        UpdateCounts[RowCounter] = -3;
                    }
                    DBError.throwBatchUpdateException(ex, UpdateCounts.Length, UpdateCounts);
                }
            }
            finally {
                // Batch state is reset whether execution succeeded or threw.
                cleanupForBatching();
            }
            // A negative valid_rows after a run that threw nothing is also treated as failure of
            // every row and reported with error 81.
            if (valid_rows < 0) {
                for (RowCounter = 0; RowCounter < UpdateCounts.Length; RowCounter++) {
                    UpdateCounts[RowCounter] = -3;
                }
                DBError.throwBatchUpdateException(81, 0, UpdateCounts);
            }
            // On success each row gets -2 (executed, count unknown); per-row counts are not
            // reported.
            for (RowCounter = 0; RowCounter < UpdateCounts.Length; RowCounter++) {
                UpdateCounts[RowCounter] = -2;
            }
            return UpdateCounts;
        }
    }

    /// <summary>
    /// Returns the bind set kept for a scroll query, or null if none has run since the last
    /// scrollStmt_cleanup.
    /// </summary>
    public override oracle.jdbc.dbaccess.DBDataSet getBinds() {
        return m_binds;
    }

    /// <summary>
    /// Drops m_binds before the base class cleanup, so getBinds returns null until the next scroll
    /// query runs.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    internal override void scrollStmt_cleanup(bool a) {
        m_binds = null;
        base.scrollStmt_cleanup(a);
    }

    /// <summary>
    /// First execution on the scroll path. It clears scroll state, parses the SQL kind again, and
    /// runs non-queries the same way as the regular path. For queries it decides m_realRsetType,
    /// builds m_scrollRset and sets m_scrollRsetTypeSolved, so later executeUpdate calls skip this
    /// method.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private int doScrollPstmtExecuteUpdate() {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.doScrollPstmtExecuteUpdate()");
        }
        scrollStmt_cleanup(false);
        parseSqlKind();
        if (sql_kind != 0) {
            prepare_for_new_result(true);
            get_data_for_columns(batch);
            doExecuteWithTimeout();
            return valid_rows;
        }
        else //ExecuteQuery
        {
            bool query_executed = true;
            string errorReason = null;
            // For scrollable types the query is first tried with a row identifier added. If that
            // fails, the original SQL is run with an insensitive type: 3 if the requested type was
            // above 3, and 1 otherwise. A warning gives the reason.
            if (m_needToAddIdentifier == false) {
                prepare_for_new_result(true);
                get_data_for_columns(batch);
                doExecuteWithTimeout();
                OracleResultSetImpl j = new OracleResultSetImpl(connection, this);
                current_result_set = j;
                // With no identifier needed, the query runs as written and the real type equals
                // the requested one.
                m_realRsetType = m_userRsetType;
            }
            else //Try first time with the row identifier added
            {
                try {
                    // m_revisedSql is the original text with a row identifier added by
                    // ResultSetUtil; it replaces sql_query for this attempt.
                    m_revisedSql = ResultSetUtil.addIdentifierToSql(m_originalSql);
                    if (OracleLog.TRACE) {
                        OracleLog.print(this, 1, 16, 128, new java.lang.StringBuffer("revisedSql:<").append(m_revisedSql).append(">").ToString());
                    }
                    need_to_parse = true;
                    sql_string_changed = true;
                    prepare_for_new_result(true);
                    sql_query = m_revisedSql;
                    if (columns_defined_by_user) {
                        // User column defines are shifted by one to make room for the added
                        // identifier column, and shifted back if the original SQL is used.
                        adjustUserDefines(1);
                    }
                    prepare_for_new_result(true);
                    get_data_for_columns(batch);
                    doExecuteWithTimeout();
                    // m_binds is set to binds_in on all three paths, so getBinds can reach the
                    // bind values used for the scroll query.
                    m_binds = binds_in;
                    OracleResultSetImpl revisedSet = new OracleResultSetImpl(connection, this);
                    current_result_set = revisedSet;
                }
                catch (java.sql.SQLException ex) {
                    if (OracleLog.TRACE) {
                        java.io.StringWriter ew = new java.io.StringWriter();
                        java.io.PrintWriter pw = new java.io.PrintWriter(ew);
                        ex.printStackTrace(pw);
                        OracleLog.print(this, 1, 16, 64, ew.ToString());
                    }
                    query_executed = false;
                    // The error message becomes the reason in the SQL warning added below when the
                    // type is downgraded.
                    errorReason = ex.getMessage();
                    m_binds = binds_in;
                }
                if (query_executed) {
                    m_realRsetType = m_userRsetType;
                }
                else //use old way
                {
                    int MaxInsensitiveType = 3;
                    // Example: a requested type of 4 falls back to 3, while a requested type of 2
                    // or 3 falls back to 1.
                    m_realRsetType = m_userRsetType > MaxInsensitiveType ? 3 : 1;
                    if (OracleLog.TRACE) {
                        OracleLog.print(this, 1, 16, 32, new java.lang.StringBuffer("RsetType:<").append(m_realRsetType).append(">").ToString());
                    }
                    need_to_parse = true;
                    sql_string_changed = true;
                    prepare_for_new_result(true);
                    // The original SQL is restored and user defines are shifted back before the
                    // retry, so the defined columns line up with the unrevised query.
                    sql_query = m_originalSql;
                    if (columns_defined_by_user) {
                        adjustUserDefines(-1);
                    }
                    prepare_for_new_result(true);
                    doExecuteWithTimeout();
                    m_binds = binds_in;
                    OracleResultSetImpl originalSet = new OracleResultSetImpl(connection, this);
                    current_result_set = originalSet;
                    query_executed = true;
                }
            }
            if (current_result_set == null || query_executed == false) {
                DBError.check_error(1, "Unable to create result set");
            }
            else {
                // A warning is added when the result set type had to be downgraded from what was
                // asked for.
                if (m_userRsetType != m_realRsetType) {
                    m_warning = DBError.addSqlWarning(m_warning, 91, errorReason);
                }
                m_scrollRset = ResultSetUtil.createScrollResultSet(this, current_result_set, m_realRsetType);
            }
            // Once the type is settled, later executions take the cheaper path in executeUpdate.
            m_scrollRsetTypeSolved = true;
            if (OracleLog.TRACE) {
                OracleLog.print(this, 1, 16, 16, "OraclePreparedStatement.doScrollPstmtExecuteUpdate():return");
            }
            return valid_rows;
        }
    }

    /// <summary>
    /// Run by privateClose only for closes without a key. binds_in.cleanup is called only when the
    /// connection's m_stmtClearMetaData is set, while clear_params is set every time.
    /// </summary>
    private void cleanup() {
        if (connection.m_stmtClearMetaData && binds_in != null) {
            binds_in.cleanup();
        }
        clear_params = true;
    }

    /// <summary>
    /// NON_CACHED makes privateClose skip both caches and close the statement through the base
    /// class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public virtual void setDisableStmtCaching(bool a) {
        bool DisableStmtCaching = true;
        // Caching can only be disabled; passing false leaves the cache state as it was.
        if (a == DisableStmtCaching) {
            cacheState = OracleStatement.NON_CACHED;
        }
    }

    /// <summary>
    /// a is passed to binds_in.setFormOfUse as given, with no 1-based conversion here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public virtual void setFormOfUse(int a, short b) {
        if (OracleLog.TRACE) {
            OracleLog.print(this, 1, 16, 1, new java.lang.StringBuffer("OraclePreparedStatement.setFormOfUse(paramIndex=").append(a).append(", formOfUse=").append((int)b).append(")").ToString());
        }
        binds_in.setFormOfUse(a, b);
    }

    /// <summary>
    /// Always raises the unsupported-feature SQLException through DBError.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setURL(int a, java.net.URL b) {
        DBError.throwUnsupportedFeatureSqlException();
    }

    /// <summary>
    /// Raises the unsupported-feature SQLException through DBError instead of returning parameter
    /// metadata.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.jdbc.OracleParameterMetaData OracleGetParameterMetaData() {
        DBError.throwUnsupportedFeatureSqlException();
        return null;
    }
}
}
