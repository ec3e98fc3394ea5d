/*
 * Runs SQL text through a server cursor from the connection's access layer and reads the results
 * back as JDBC and oracle.sql values. Execute methods lock the connection and then the statement,
 * reset state with prepare_for_new_result and call doExecuteWithTimeout. That method either runs a
 * query through doExecuteQuery or counts non-queries in m_currentRank and sends them through
 * doExecuteOther. Getters take a getColumn flag that picks defines at current_row or binds_out at
 * m_currentRank, and they call prepare_for_new_get first. Stream columns pin prefetch to one row,
 * and the rest of a row is fetched piecewise around them.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.math;
using java.sql;
using java.util;
using oracle.jdbc.dbaccess;
using oracle.sql;

namespace oracle.jdbc.driver
{
	[JavaInterfaces("2;oracle/jdbc/internal/OracleStatement;oracle/jdbc/driver/ScrollRsetStatement;")]
	public partial class OracleStatement : oracle.jdbc.@internal.OracleStatement, ScrollRsetStatement
	{
		[JavaFlags(24)]
		internal const int VALID_ROWS_UNINIT = -999;
		/// <summary>
		/// Equals the upper bound of 32767 that setPrefetchInternal checks as a literal, for both
		/// row prefetch and fetch size.
		/// </summary>
		[JavaFlags(24)]
		internal const int MAX_FETCH_SIZE = 32767;
		[JavaFlags(24)]
		internal const int MAX_BATCH_SIZE = 32767;
		[JavaFlags(0)]
		internal DBColumn[] dbdescription;
		[JavaFlags(0)]
		internal DBDataSet binds_out;
		[JavaFlags(0)]
		internal DBDataSet binds_in;
		/// <summary>
		/// Define data set that receives fetched columns, with one entry per column and room for
		/// row_prefetch rows. initializeMetaData creates it empty, doDefaultTypes or the
		/// defineColumnType overloads give it types, and cleanup drops it when the statement
		/// closes.
		/// </summary>
		public DBDataSet defines;
		[JavaFlags(0)]
		internal OracleConnection connection;
		[JavaFlags(0)]
		internal OracleInputStream streams;
		[JavaFlags(0)]
		internal InputStream[] stream_array;
		[JavaFlags(0)]
		internal OracleResultSetImpl current_result_set;
		[JavaFlags(0)]
		internal bool process_escapes;
		[JavaFlags(4)]
		protected internal int m_queryTimeout;
		/// <summary>
		/// Cursor handle from the access layer. open creates it, and the cursor constructor
		/// receives it ready-made. It is only meaningful while m_isOpen is true.
		/// </summary>
		public DBStatement dbstmt;
		[JavaFlags(0)]
		internal int batch;
		[JavaFlags(4)]
		protected internal int m_currentRank;
		[JavaFlags(0)]
		internal int current_row;
		[JavaFlags(0)]
		internal int valid_rows;
		[JavaFlags(0)]
		internal int max_field_size;
		[JavaFlags(0)]
		internal int max_rows;
		[JavaFlags(0)]
		internal int total_rows_visited;
		[JavaFlags(0)]
		internal int row_prefetch;
		[JavaFlags(0)]
		internal int default_row_prefetch;
		[JavaFlags(0)]
		internal bool row_prefetch_changed;
		[JavaFlags(0)]
		internal bool got_last_batch;
		[JavaFlags(0)]
		internal bool clear_params;
		/// <summary>
		/// Set by internal_close and by close. ensureOpen then refuses execute calls with error 9,
		/// and cancel and end_of_result_set do nothing.
		/// </summary>
		public bool closed;
		[JavaFlags(4)]
		protected internal bool m_isOpen;
		[JavaFlags(0)]
		internal bool sql_string_changed;
		[JavaFlags(0)]
		internal string sql_query;
		[JavaFlags(0)]
		internal bool need_to_parse;
		[JavaFlags(0)]
		internal bool need_to_prepare_define_buffer;
		/// <summary>
		/// True after the first user call that defines a column type. Queries then skip the
		/// describe step and use the user's defines, which check_defines validates.
		/// </summary>
		public bool columns_defined_by_user;
		[JavaFlags(0)]
		internal sbyte sql_kind;
		[JavaFlags(0)]
		internal sbyte[] array_sql;
		public int auto_rollback;
		public int wait_option;
		/// <summary>
		/// Index of the last column already fetched for the current row, counted from 1 and 0
		/// before any. It drives the piecewise fetches around stream columns.
		/// </summary>
		private int m_lastFetchedColumn;
		/// <summary>
		/// Data set being fetched piecewise. It holds defines after a query and binds_out after
		/// doExecuteOther, and cleanup sets it to null.
		/// </summary>
		private DBDataSet m_currentDataSet;
		[JavaFlags(0)]
		internal int default_fetch_direction;
		[JavaFlags(0)]
		internal bool m_autoRefetch;
		[JavaFlags(0)]
		internal bool serverCursor;
		[JavaFlags(0)]
		internal bool fixedString;
		[JavaFlags(0)]
		internal bool noMoreUpdateCounts;
		[JavaFlags(0)]
		internal bool m_isExecuting;
		[JavaFlags(28)]
		protected internal const sbyte EXECUTE_NONE = -1;
		[JavaFlags(28)]
		protected internal const sbyte EXECUTE_QUERY = 1;
		[JavaFlags(28)]
		protected internal const sbyte EXECUTE_UPDATE = 2;
		[JavaFlags(28)]
		protected internal const sbyte EXECUTE_NORMAL = 3;
		[JavaFlags(4)]
		protected internal sbyte executionType;
		[JavaFlags(0)]
		internal OracleResultSet m_scrollRset;
		[JavaFlags(0)]
		internal oracle.jdbc.OracleResultSetCache m_cache;
		[JavaFlags(0)]
		internal int m_userRsetType;
		[JavaFlags(0)]
		internal int m_realRsetType;
		[JavaFlags(8)]
		internal static int DEFAULT_RSET_TYPE;
		[JavaFlags(0)]
		internal string m_originalSql;
		[JavaFlags(0)]
		internal string m_revisedSql;
		[JavaFlags(0)]
		internal bool m_needToAddIdentifier;
		[JavaFlags(0)]
		internal SQLWarning m_warning;
		[JavaFlags(8)]
		internal static int CLOSED;
		/// <summary>
		/// The static constructor assigns ACTIVE 1, CACHED 2 and NON_CACHED 3, and internal_close
		/// compares cacheState with these values.
		/// </summary>
		[JavaFlags(8)]
		internal static int ACTIVE;
		[JavaFlags(8)]
		internal static int CACHED;
		[JavaFlags(8)]
		internal static int NON_CACHED;
		[JavaFlags(0)]
		internal int cacheState;
		[JavaFlags(0)]
		internal int m_creationState;
		[JavaFlags(0)]
		internal int statementType;
		[JavaFlags(0)]
		internal bool columnSetNull;
		[JavaFlags(0)]
		internal bool last_was_column;
		[JavaFlags(0)]
		internal int last_index;
		/// <summary>
		/// SQL strings queued by addBatch. executeBatch runs them in order and clears the list in
		/// finally.
		/// </summary>
		private Vector m_batchItems;
		[JavaFlags(0)]
		internal int CLOSE_CURRENT_RESULT;
		[JavaFlags(0)]
		internal int KEEP_CURRENT_RESULT;
		[JavaFlags(0)]
		internal int CLOSE_ALL_RESULTS;
		[JavaFlags(0)]
		internal int SUCCESS_NO_INFO;
		[JavaFlags(0)]
		internal int EXECUTE_FAILED;
		[JavaFlags(0)]
		internal int RETURN_GENERATED_KEYS;
		[JavaFlags(0)]
		internal int NO_GENERATED_KEYS;

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void initialize(int batchValue, int rowPrefetchValue, bool isServerCursor)
		{
			connection.add_statement(this);
			this.initializeState(batchValue, rowPrefetchValue, connection.getDefaultAutoRefetch(), isServerCursor);
			this.initializeMetaData();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void initializeState(int batchValue, int rowPrefetchValue, bool autoRefetch, bool isServerCursor)
		{
			current_result_set = null;
			last_index = 0;
			process_escapes = connection.m_process_escapes;
			m_queryTimeout = 0;
			auto_rollback = 2;
			wait_option = 0;
			row_prefetch_changed = false;
			m_currentRank = 0;
			current_row = 0;
			valid_rows = 0;
			max_rows = 0;
			total_rows_visited = 0;
			max_field_size = 0;
			got_last_batch = false;
			closed = false;
			clear_params = true;
			serverCursor = isServerCursor;
			m_scrollRset = null;
			m_needToAddIdentifier = false;
			// 1000 is also the only value setFetchDirection ever stores.
			default_fetch_direction = 1000;
			fixedString = connection.getDefaultFixedString();
			row_prefetch = rowPrefetchValue;
			default_row_prefetch = rowPrefetchValue;
			batch = batchValue;
			m_autoRefetch = autoRefetch;
			streams = null;
			stream_array = null;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void initializeMetaData()
		{
			if (this.binds_in != null)
			{
				this.binds_in.cleanup();
			}
			if (this.binds_out != null)
			{
				this.binds_out.cleanup();
			}
			if (this.defines != null)
			{
				this.defines.cleanup();
			}
			// The new set starts with zero columns and zero rows. doDefaultTypes or the
			// defineColumnType overloads give it columns later.
			this.defines = this.connection.db_access.createDBDataSet(this.connection, this, 0, 0);
			this.dbdescription = null;
			this.sql_string_changed = true;
			this.need_to_parse = true;
			this.need_to_prepare_define_buffer = true;
			this.columns_defined_by_user = false;
			// The type code 0 marks "not yet chosen". The default type is applied once, and a type
			// set by the five-argument constructor is kept across reinitialisation.
			if (m_userRsetType == 0)
			{
				m_userRsetType = DEFAULT_RSET_TYPE;
				m_realRsetType = 1;
			}
			// Scrollable SQL from an earlier use does not survive reinitialisation.
			m_originalSql = null;
			m_revisedSql = null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleStatement(OracleConnection oracleConnection, int batchValue, int rowPrefetchValue)
		{
			this.m_isOpen = false;
			this.fixedString = false;
			this.noMoreUpdateCounts = false;
			this.m_isExecuting = false;
			// -1 is the idle value that the execute methods restore in finally.
			this.executionType = -1;
			this.cacheState = ACTIVE;
			this.m_creationState = 0;
			this.statementType = 0;
			this.columnSetNull = false;
			
			// The addBatch queue exists from construction, so checkIfJdbcBatchExists can count it
			// at the first execute.
			this.m_batchItems = new Vector();
			this.CLOSE_CURRENT_RESULT = 1;
			this.KEEP_CURRENT_RESULT = 2;
			this.CLOSE_ALL_RESULTS = 3;
			this.SUCCESS_NO_INFO = -2;
			this.EXECUTE_FAILED = -3;
			this.RETURN_GENERATED_KEYS = 1;
			this.NO_GENERATED_KEYS = 2;
			
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.OracleStatement(conn, batchValue=").append(batchValue).append(", rowPrefetchValue=").append(rowPrefetchValue).append(")").ToString());
			}
			this.connection = oracleConnection;
			// For the "kprb" protocol the cursor is opened at construction. Other protocols open
			// it lazily at the first execute.
			if (StringImpl.equals(this.connection.getProtocolType(), "kprb"))
			{
				this.open();
			}
			this.initialize(batchValue, rowPrefetchValue, false);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.OracleStatement(conn, batchValue, rowPrefetchValue):return");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleStatement(OracleConnection conn, int batchValue, int rowPrefetchValue, int userRsetType, int userRsetConcur) : this(conn, batchValue, rowPrefetchValue)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.OracleStatement(conn, batchValue=").append(batchValue).append(", rowPrefetchValue=").append(rowPrefetchValue).append(", UserResultSetType=").append(userRsetType).append(")").ToString());
			}
			// The real type starts at 0 and is settled by doScrollStmtExecuteQuery once the query
			// runs. m_needToAddIdentifier decides whether revised SQL is tried first.
			this.m_realRsetType = 0;
			// The type and concurrency pair is folded into one code. getResultSetType and
			// getResultSetConcurrency split it back through ResultSetUtil.
			this.m_userRsetType = ResultSetUtil.getRsetTypeCode(userRsetType, userRsetConcur);
			this.m_needToAddIdentifier = ResultSetUtil.needIdentifier(this.m_userRsetType);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.OracleStatement(c, batch_value, UserResultSetType):return");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleStatement(OracleConnection conn, DBStatement dbstmt, int batchValue, int rowPrefetchValue)
		{
			this.m_isOpen = false;
			this.fixedString = false;
			this.noMoreUpdateCounts = false;
			this.m_isExecuting = false;
			this.executionType = -1;
			this.cacheState = ACTIVE;
			this.m_creationState = 0;
			this.statementType = 0;
			this.columnSetNull = false;
			this.m_batchItems = new Vector();
			this.CLOSE_CURRENT_RESULT = 1;
			this.KEEP_CURRENT_RESULT = 2;
			this.CLOSE_ALL_RESULTS = 3;
			this.SUCCESS_NO_INFO = -2;
			this.EXECUTE_FAILED = -3;
			this.RETURN_GENERATED_KEYS = 1;
			this.NO_GENERATED_KEYS = 2;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.OracleStatement(conn, cursorDbstmt, batchValue=").append(batchValue).append(", rowPrefetchValue=").append(rowPrefetchValue).append(")").ToString());
			}
			this.connection = conn;
			DBAccess dBAccess = this.connection.db_access;
			this.dbstmt = dbstmt;
			// This constructor wraps a cursor that already exists, such as a returned ref cursor.
			// It is already open, so it is described at once and the default defines are built.
			// Rows are fetched right away only when the access layer asks for it.
			bool fetchOnOpen = dBAccess.getFetchOnNewRefCursor();
			this.m_isOpen = true;
			// m_isOpen is set before initialize, so a later open() finds the flag and keeps the
			// supplied handle instead of opening a new cursor.
			this.initialize(batchValue, rowPrefetchValue, true);
			// Resets rows and restores the default prefetch before the first describe. Any stream
			// columns are only known after doDefinesFromTypes.
			this.prepare_for_new_result(true);
			this.current_result_set = new OracleResultSetImpl(this.connection, this);
			// The result set closes this statement when it is closed. getCursorValue keeps no
			// reference to the statement itself.
			this.current_result_set.close_statement_on_close = true;
			try
			{
				this.connection.needLine();
				this.dbdescription = this.connection.db_access.describe(this.dbstmt);
				// The cursor has already been executed on the server, so there is nothing to
				// parse. Defines come from the description just read.
				this.need_to_parse = false;
				this.doDefaultTypes();
				this.doDefinesFromTypes();
				this.need_to_prepare_define_buffer = false;
				if (fetchOnOpen)
				{
					this.connection.needLine();
					try
					{
						this.m_isExecuting = true;
						this.valid_rows = dBAccess.fetch(this.dbstmt, this.defines, this.row_prefetch);
					}
					finally
					{
						this.m_isExecuting = false;
					}
					this.fetchedFirstColumns();
				}
			}
			catch (IOException e)
			{
				// An I/O failure during describe or fetch is rethrown as an SQLException, and
				// checkValidRowsStatus is then not reached.
				DBError.throwSqlException(e);
			}
			// Without the initial fetch, valid_rows is still 0 from prepare_for_new_result and
			// there is no row status to check.
			if (fetchOnOpen)
			{
				this.checkValidRowsStatus();
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.OracleStatement:return");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(4)]
		protected internal virtual void open()
		{
			if (!this.m_isOpen)
			{
				try
				{
					// needLine precedes the access-layer call here, as it does for the other
					// server calls in this class.
					this.connection.needLine();
					this.dbstmt = this.connection.db_access.open();
					this.m_isOpen = true;
				}
				catch (IOException e)
				{
					DBError.throwSqlException(e);
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual ResultSet executeQuery(string sql)
		{
			lock (this.connection)
			{
				lock (this)
				{
					try
					{
						executionType = 1;
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 16, 1, "OracleStatement.executeQuery(sql)");
							OracleLog.print(this, 1, 16, 128, new StringBuffer("SQL: \"").append(sql).append("\"").ToString());
						}
						this.noMoreUpdateCounts = false;
						this.checkIfJdbcBatchExists();
						this.ensureOpen();
						// sendBatch is virtual. In this class it only traces and returns 0.
						this.sendBatch();
						this.need_to_parse = true;
						this.sql_string_changed = true;
						this.sql_query = sql;
						// This call must follow the flag changes above. With need_to_parse set, it
						// drops the old description and, for default defines, marks the buffers
						// for rebuild.
						this.prepare_for_new_result(true);
						if (this.isRegularResultSet())
						{
							this.doExecuteWithTimeout();
							// A new plain result set is created even when the execute returned no
							// rows.
							this.current_result_set = new OracleResultSetImpl(this.connection, this);
							return this.current_result_set;
						}
						// doScrollStmtExecuteQuery returns null for a non-query, and a plain
						// result set is then returned in its place.
						OracleResultSet resultSet = this.doScrollStmtExecuteQuery(sql);
						this.m_scrollRset = resultSet;
						if (resultSet == null)
						{
							this.current_result_set = new OracleResultSetImpl(this.connection, this);
							return this.current_result_set;
						}
						return this.m_scrollRset;
					}
					finally
					{
						executionType = -1;
					}
				}
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void closeWithKey(string name)
		{
			DBError.throwSqlException(23);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void close()
		{
			lock (this.connection)
			{
				lock (this)
				{
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 16, 16, "OracleStatement.close()");
					}
					// Closing twice is a no-op. The flag is set before server calls, so a failed
					// close is not retried.
					if (this.closed)
					{
						return;
					}
					this.closed = true;
					// With the connection already closed, only the flag changes and no server call
					// is made.
					if (this.connection.isClosed())
					{
						return;
					}
					try
					{
						this.connection.needLine();
						if (this.current_result_set != null)
						{
							// The order is result set first, then local buffers and registration,
							// and finally the server cursor.
							this.current_result_set.internal_close();
							this.current_result_set = null;
						}
						this.internal_close();
						if (this.m_isOpen)
						{
							this.connection.db_access.close(this.dbstmt);
						}
					}
					catch (IOException e)
					{
						// An I/O failure after closed was set leaves the statement marked closed
						// while the exception propagates.
						DBError.throwSqlException(e);
					}
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.close():return");
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void closeLeaveCursorOpen()
		{
			lock (this.connection)
			{
				lock (this)
				{
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 16, 1, "OracleStatement.closeLeaveCursorOpen()");
					}
					if (this.closed)
					{
						return;
					}
					// The cursor is kept open on the server and only local state is released. The
					// dbstmt handle is not closed.
					this.internal_close();
					this.current_result_set = null;
				}
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void internal_close()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.internal_close()");
			}
			this.closed = true;
			// The statement leaves the connection's list unless the cache keeps it, which requires
			// the cache to be on, a nonzero statementType and a cache state other than CLOSED or
			// NON_CACHED.
			if (!this.connection.isStatementCacheInitialized() || (this.connection.isStatementCacheInitialized() && this.statementType == 0) || this.cacheState == CLOSED || this.cacheState == NON_CACHED)
			{
				this.connection.remove_statement(this);
			}
			// true also forgets the original and revised scrollable SQL.
			this.scrollStmt_cleanup(true);
			this.clearWarnings();
			this.cleanup();
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.internal_close()");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int executeUpdate(string sql)
		{
			lock (this.connection)
			{
				lock (this)
				{
					try
					{
						// An executionType already set by a caller is kept. Only the idle value -1
						// is replaced by 2.
						if (this.executionType == -1)
						{
							this.executionType = 2;
						}
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 16, 1, "OracleStatement.executeUpdate(sql)");
							OracleLog.print(this, 1, 16, 128, new StringBuffer("SQL: \"").append(sql).append("\"").ToString());
						}
						this.noMoreUpdateCounts = false;
						this.checkIfJdbcBatchExists();
						this.ensureOpen();
						this.sendBatch();
						this.need_to_parse = true;
						this.sql_string_changed = true;
						this.sql_query = sql;
						this.prepare_for_new_result(true);
						if (this.isRegularResultSet())
						{
							this.doExecuteWithTimeout();
						}
						else
						{
							this.doScrollStmtExecuteQuery(sql);
						}
						// With batch 5, the first four calls return 0. The fifth sends all rows
						// and returns the count the access layer reported for that send.
						return this.valid_rows;
					}
					finally
					{
						this.executionType = -1;
					}
				}
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool execute(string sql)
		{
			lock (this.connection)
			{
				lock (this)
				{
					try
					{
						this.executionType = 3;
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 16, 16, "OracleStatement.execute(sql)");
							OracleLog.print(this, 1, 16, 128, new StringBuffer("SQL: \"").append(sql).append("\"").ToString());
						}
						this.noMoreUpdateCounts = false;
						this.checkIfJdbcBatchExists();
						this.ensureOpen();
						this.sendBatch();
						this.need_to_parse = true;
						this.sql_string_changed = true;
						this.sql_query = sql;
						this.prepare_for_new_result(true);
						if (this.isRegularResultSet())
						{
							this.doExecuteWithTimeout();
						}
						else
						{
							this.doScrollStmtExecuteQuery(sql);
						}
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 16, 16, "OracleStatement.execute(sql):return");
						}
						// true only for a query, whose rows come from getResultSet. Any other kind
						// reports through getUpdateCount.
						return this.sql_kind == 0;
					}
					finally
					{
						this.executionType = -1;
					}
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DBColumn[] getDBDescription()
		{
			if (this.dbdescription == null)
			{
				this.describe();
			}
			return this.dbdescription;
		}
		
		public virtual sbyte getSqlKind()
		{
			return this.sql_kind;
		}
		
		[JavaFlags(0)]
		internal virtual sbyte getSqlKind(string sql)
		{
			try
			{
				// Classifies by the first meaningful token. Delimiters are returned as tokens, so
				// whitespace and parentheses are skipped and "(select" still counts as a query.
				// Result 0 is select/with, 1 is begin/call/declare, 2 is insert/delete/update, 3
				// is anything else.
				StringTokenizer st = new StringTokenizer(StringImpl.trim(sql), "\n \r \t ( ) /", true);
				while (st.hasMoreTokens())
				{
					string token = st.nextToken();
					if (StringImpl.equalsIgnoreCase(token, "select") || StringImpl.equalsIgnoreCase(token, "with"))
					{
						return 0;
					}
					if (StringImpl.equalsIgnoreCase(token, "begin") || StringImpl.equalsIgnoreCase(token, "call") || StringImpl.equalsIgnoreCase(token, "declare"))
					{
						return 1;
					}
					if (StringImpl.equalsIgnoreCase(token, "insert") || StringImpl.equalsIgnoreCase(token, "delete") || StringImpl.equalsIgnoreCase(token, "update"))
					{
						return 2;
					}
					// A "/" starts a block comment only when the next token begins with "*".
					// Tokens are consumed until a "*"-prefixed token is followed by "/". An
					// unterminated comment runs the tokenizer dry and ends in the catch below,
					// which yields 3.
					if (StringImpl.equals(token, "/"))
					{
						token = st.nextToken();
						while (!StringImpl.startsWith(token, "*") || !StringImpl.equals(st.nextToken(), "/"))
						{
							token = st.nextToken();
						}
					}
					else if (StringImpl.equals(token, "--"))
					{
						// Only a bare "--" token matches, because "-" is not a delimiter. "--
						// note" is skipped to the newline, while "--note" is one token and gives
						// 3. With no newline after the comment, the tokenizer runs dry and the
						// result is 3.
						while (!StringImpl.equals(st.nextToken(), "\n"))
						{
						}
					}
					else if (!StringImpl.equals(token, "\n") && !StringImpl.equals(token, "\t") && !StringImpl.equals(token, " ") && !StringImpl.equals(token, "\r") && !StringImpl.equals(token, "(") && !StringImpl.equals(token, ")"))
					{
						// Any other first token ends the scan, so "merge into t" or "alter table
						// t" gives 3.
						return 3;
					}
				}
			}
			catch (NoSuchElementException)
			{
			}
			return 3;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void doDefaultTypes()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doDefaultTypes()");
			}
			this.connection.trace("doDefaultTypes");
			int num = this.dbdescription.Length;
			int nlsRatio = this.connection.db_access.getNlsRatio();
			// The define set is sized to exactly the described column count before any column is
			// typed.
			this.defines.setNoOfDefineCol(num);
			for (int i = 0; i < num; i++)
			{
				DBColumn dBColumn = this.dbdescription[i];
				switch (dBColumn.type)
				{
				case 1:
				case 96:
					{
						int num2 = dBColumn.max_length;
						int num3;
						// max_field_size replaces the computed size only when it is set and does
						// not exceed the described length. Otherwise the byte size is the
						// described length times the NLS ratio. For example, length 20 with ratio
						// 3 gives 60 bytes unless max_field_size is between 1 and 20.
						if (this.max_field_size != 0 && this.max_field_size <= num2)
						{
							num3 = this.max_field_size;
						}
						else
						{
							num3 = num2 * nlsRatio;
						}
						this.defines.setType(i, dBColumn.type, num3, dBColumn.FormOfUse);
						break;
					}
				case 2:
				// Type 2 columns are always defined as type 6 with no explicit size.
				case 6:
					this.defines.setType(i, 6, 0, dBColumn.FormOfUse);
					break;
				case 8:
				case 24:
					// Types 8 and 24 take max_field_size as the size directly, so with no limit
					// set the size passed is 0.
					this.defines.setType(i, dBColumn.type, this.max_field_size, dBColumn.FormOfUse);
					break;
				case 12:
				case 102:
				case 104:
				case 180:
				case 181:
				case 182:
				case 183:
				case 231:
					// These types get size 0 and the described length is not used.
					this.defines.setType(i, dBColumn.type, 0, dBColumn.FormOfUse);
					break;
				case 23:
					{
						int num4 = dBColumn.max_length;
						if (this.max_field_size != 0)
						{
							// Type 23 is cut to max_field_size only when that limit is set. A zero
							// limit keeps the described length.
							num4 = java.lang.Math.min(this.max_field_size, num4);
						}
						this.defines.setType(i, dBColumn.type, num4, dBColumn.FormOfUse);
						break;
					}
				case 109:
				case 111:
					// Types 109 and 111 are defined by their object type descriptor rather than by
					// a length.
					this.defines.setType(i, dBColumn.type, dBColumn.otype);
					break;
				default:
					// Any other type keeps its described length.
					this.defines.setType(i, dBColumn.type, dBColumn.max_length, dBColumn.FormOfUse);
					break;
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doDefaultTypes():return");
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void doDefinesFromTypes()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doDefinesFromTypes()");
			}
			// streams is reset so the chain built below starts empty.
			this.streams = null;
			int noOfArgs = this.defines.getNoOfArgs();
			this.connection.trace("doDefinesFromTypes");
			// Any stream column forces the prefetch down to one row, because stream data is read
			// from the line in order and only one row can be held. setPrefetchInternal and
			// prepare_for_new_result therefore leave row_prefetch alone while a stream type is
			// present.
			if (this.defines.hasStreamType())
			{
				this.row_prefetch = 1;
				this.stream_array = new InputStream[noOfArgs];
			}
			this.defines.setBatchSize(this.row_prefetch);
			this.defines.rowCompleted(this.m_currentRank);
			// stream_array[k] holds the nearest stream column before column k (0-based), or null.
			// Closing it in prepare_for_new_get drains every earlier stream before column k is
			// read. For stream columns at 0 and 2 out of 4, entries 1 and 2 hold stream 0 and
			// entry 3 holds stream 2.
			if (this.stream_array != null)
			{
				// Column 1 has no earlier column, so its entry is always null.
				this.stream_array[0] = null;
				for (int i = 0; i < noOfArgs; i++)
				{
					if (this.defines.isStreamType(i))
					{
						// Each stream is chained to the one created before it through the third
						// argument. The streams field keeps the last one, so closing or resetting
						// the head reaches all of them.
						OracleInputStream oracleInputStream = new OracleInputStream(this, i + 1, this.streams);
						this.defines.setStreamItem(i, 0, oracleInputStream);
						this.streams = oracleInputStream;
						if (i + 1 < noOfArgs)
						{
							this.stream_array[i + 1] = oracleInputStream;
						}
					}
					else if (i + 1 < noOfArgs)
					{
						this.stream_array[i + 1] = this.stream_array[i];
					}
				}
			}
			// Piecewise fetch tracking restarts at column 0 of these defines. fetchedFirstColumns
			// then moves it past the columns that arrived with the fetch.
			this.initializeColumnsToFetch(this.defines);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doDefinesFromTypes():return");
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void clearDefines()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.clearDefines()");
			}
			this.columns_defined_by_user = false;
			this.need_to_prepare_define_buffer = true;
			this.defines.cleanup();
			// A zero batch size leaves no row buffers until doDefinesFromTypes sets row_prefetch
			// again.
			this.defines.setBatchSize(0);
			// Stream links belong to the old defines and are dropped with them.
			this.stream_array = null;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.clearDefines():return");
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void defineColumnType(int position, int type)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.defineColumnType(column_index=").append(position).append("type=").append(type).append(")").ToString());
			}
			if (type == 1 || type == 12)
			{
				this.m_warning = DBError.addSqlWarning(this.m_warning, 108);
			}
			// The cast picks the overload that takes a type name.
			this.defineColumnType(position, type, (string)null);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.defineColumnType(column_index, type):return");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void defineColumnType(int position, int type, int maxSize)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.defineColumnType(column_index=").append(position).append("type=").append(type).append("max_size=").append(maxSize).append(")").ToString());
			}
			// maxSize is in characters here and is scaled by the connection's dataSizeScale into
			// bytes.
			this.defineColumnTypeBytes(position, type, maxSize * this.connection.dataSizeScale);
		}

		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void defineColumnTypeBytes(int position, int type, int maxSize)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.defineColumnTypeBytes(column_index=").append(position).append("type=").append(type).append("max_size=").append(maxSize).append(")").ToString());
			}
			if (maxSize < 0)
			{
				DBError.throwSqlException(53);
			}
			if (!this.columns_defined_by_user)
			{
				// The first user define clears every default define, so the user must then type
				// every column. check_defines rejects any column left without a type.
				this.clearDefines();
				this.columns_defined_by_user = true;
			}
			this.need_to_prepare_define_buffer = true;
			int num = maxSize;
			// A nonzero max_field_size caps the requested size. For example, maxSize 4000 with a
			// limit of 2000 defines 2000 bytes.
			if (this.max_field_size != 0 && this.max_field_size < maxSize)
			{
				num = this.max_field_size;
			}
			// Only an earlier type other than -1 that differs from type forces a re-parse.
			int type2 = this.defines.getType(position - 1);
			// Changing the type of an already-defined column forces a re-parse. Resizing alone
			// only re-prepares the buffers.
			if (type2 != -1 && type2 != type)
			{
				this.need_to_parse = true;
			}
			int formOfUse;
			// Before a describe, or for a position past the described columns, form of use 1 is
			// used.
			if (this.dbdescription == null || position > this.dbdescription.Length)
			{
				formOfUse = 1;
			}
			else
			{
				formOfUse = this.dbdescription[position - 1].FormOfUse;
			}
			this.defines.setType(position - 1, this.get_internal_type(type), type, num, (short)formOfUse);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.defineColumnType(column_index, type, max_size):return");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void defineColumnTypeChars(int position, int type, int maxSize)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.defineColumnTypeChars(column_index=").append(position).append("type=").append(type).append("max_size=").append(maxSize).append(")").ToString());
			}
			int nlsRatio = this.connection.db_access.getNlsRatio();
			// Only types 1 and 12 are scaled by the NLS ratio. Other types take maxSize as bytes
			// unchanged.
			if (type == 1 || type == 12)
			{
				this.defineColumnTypeBytes(position, type, maxSize * nlsRatio);
			}
			else
			{
				this.defineColumnTypeBytes(position, type, maxSize);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.defineColumnTypeChars(column_index, type, max_size):return");
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void defineColumnType(int position, int type, string typeName)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.defineColumnType(column_index=").append(position).append(", typeCode=").append(type).append(", typeName=").append(typeName).append(")").ToString());
			}

			// Redefining a column while an open result set still uses the current buffers is
			// refused.
			if (this.current_result_set != null && !this.current_result_set.closed)
			{
				DBError.throwSqlException(28);
			}
			if (!this.columns_defined_by_user)
			{
				this.clearDefines();
				this.columns_defined_by_user = true;
			}
			this.need_to_prepare_define_buffer = true;

			int internal_type = this.get_internal_type(type);
			int type2 = this.defines.getType(position - 1);
			if (type2 != -1 && type2 != type)
			{
				this.need_to_parse = true;
			}
			if (internal_type == 109 || internal_type == 111)
			{
				// Types 109 and 111 need the named type's pickler, looked up by typeName, instead
				// of a size.
				TypeDescriptor typeDescriptor = TypeDescriptor.getTypeDescriptor(typeName, (oracle.jdbc.OracleConnection)this.connection);
				oracle.jdbc.oracore.OracleNamedType pickler = typeDescriptor.getPickler();
				this.defines.setType(position - 1, internal_type, (oracle.jdbc.oracore.OracleType)pickler);
			}
			else
			{
				int formOfUse;
				if (this.dbdescription == null || position > this.dbdescription.Length)
				{
					formOfUse = 1;
				}
				else
				{
					formOfUse = this.dbdescription[position - 1].FormOfUse;
				}
				// The size passed is max_field_size, so with no limit set it is 0.
				this.defines.setType(position - 1, internal_type, type, max_field_size, (short)formOfUse);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.defineColumnType(column_index, typeCode, typeName):return");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(4)]
		protected internal virtual void setPrefetchInternal(int new_value, bool setRowPrefetch, bool statement)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.setPrefetchInternal(new_value=").append(new_value).append(", setRowPrefetch=").append(setRowPrefetch).append(", statement=").append(statement).append(")").ToString());
			}
			if (setRowPrefetch)
			{
				// Row prefetch accepts 1..32767. Fetch size accepts 0..32767, and 0 means the
				// connection default.
				if (new_value <= 0 || new_value > 32767)
				{
					// For example, setRowPrefetch(0) fails here with error 20, while
					// setFetchSize(0) falls back to the connection default.
					DBError.throwSqlException(20);
				}
			}
			else
			{
				if (new_value < 0 || new_value > 32767)
				{
					DBError.throwSqlException(68, "setFetchSize");
				}
				else
				{
					if (new_value == 0)
					{
						new_value = this.connection.getDefaultRowPrefetch();
					}
				}
			}
			if (statement)
			{
				// The statement-level value is kept as the default. It is applied to row_prefetch
				// only by prepare_for_new_result at the next execute, so a result set already open
				// keeps its size.
				if (new_value != this.default_row_prefetch)
				{
					this.default_row_prefetch = new_value;
					// With a result set still open, only the default changes and no flag is
					// raised. prepare_for_new_result raises the flag later when it copies the
					// value.
					if (this.current_result_set == null || this.current_result_set.closed)
					{
						this.row_prefetch_changed = true;
					}
				}
			}
			else
			{
				// Changing the live prefetch is ignored while stream columns force single-row
				// fetches.
				if (new_value != this.row_prefetch && !this.defines.hasStreamType())
				{
					this.row_prefetch = new_value;
					this.row_prefetch_changed = true;
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.setPrefetchInternal(new_value, setRowPrefetch, statement):return");
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setRowPrefetch(int value)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.setRowPrefetch(value=").append(value).append(")").ToString());
			}
			this.setPrefetchInternal(value, true, true);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.setRowPrefetch(value):return");
			}
		}

		[JavaFlags(4)]
		protected internal virtual int getPrefetchInternal(bool statement)
		{
			int num = (!statement) ? this.row_prefetch : this.default_row_prefetch;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, new StringBuffer("OracleStatement.getPrefetchInternal(").append(statement).append(") returned ").append(num).ToString());
			}
			return num;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getRowPrefetch()
		{
			return this.getPrefetchInternal(true);
		}
	
		public virtual void setFixedString(bool fixedString)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, new StringBuffer("OracleStatement.setDefaultFixedString(fixedString=").append(fixedString).ToString());
			}
			this.fixedString = fixedString;
		}
		
		public virtual bool getFixedString()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, new StringBuffer("OracleStatement.getFixedString() returning ").append(this.fixedString).ToString());
			}
			return this.fixedString;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void checkBindsInAndOut()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 32, new StringBuffer("OracleStatement.checkBindsInAndOut: clear_params is ").append(this.clear_params).append(" ,m_currentRank is ").append(this.m_currentRank).ToString());
			}
			// The bind check runs once per set of parameters. clear_params is set again elsewhere
			// when parameters change, so repeated executes do not repeat it.
			if (!this.clear_params)
			{
				return;
			}
			this.clear_params = false;
			int num = -1;
			// With in-binds present, they are checked together with the out-binds. With only
			// out-binds, those are checked alone, and with neither the check passes.
			if (this.binds_in != null)
			{
				num = this.binds_in.checkBindsInAndOut(this.binds_out, this.m_currentRank);
			}
			else if (this.binds_out != null)
			{
				num = this.binds_out.checkBindsInAndOut(null, this.m_currentRank);
			}
			if (num != -1)
			{
				// The reported position is 1-based, while the data set returns a 0-based index.
				DBError.throwSqlException(41, new Integer(num + 1));
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void doExecuteOther(bool batchForPlsql)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.doExecuteOther(batchForPlsql=").append(batchForPlsql).append(")").ToString());
				OracleLog.print(this, 1, 16, 32, new StringBuffer("Before execute: m_currentRank=").append(this.m_currentRank).append(", sql_kind=").append((int)this.sql_kind).append(", need_to_parse=").append(this.need_to_parse).ToString());
				if (this.binds_in != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("binds_in: ").append(this.binds_in.getInfoString()).ToString());
				}
				if (this.binds_out != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("binds_out: ").append(this.binds_out.getInfoString()).ToString());
				}
			}
			this.connection.needLine();
			// Without auto-commit, a DML statement switches the transaction mode before executing.
			// Any other non-query kind (3) switches it back after execution, further down.
			if (!this.connection.getAutoCommit() && this.sql_kind == 2)
			{
				this.connection.switchTxnMode(0, 1);
			}
			// The out-binds become the set whose later stream columns fetchNextColumns reads. This
			// must happen before fetchedFirstColumns runs after the execute.
			this.initializeColumnsToFetch(this.binds_out);
			this.executeNonQuery(batchForPlsql);
			// After a successful send the parsed statement is kept, so the next batch only
			// executes.
			this.need_to_parse = false;
			this.fetchedFirstColumns();
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 32, new StringBuffer("After execute: valid_rows=").append(this.valid_rows).ToString());
				if (this.binds_out != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("binds_out: ").append(this.binds_out.getInfoString()).ToString());
				}
			}
			this.checkValidRowsStatus();
			if (this.sql_kind == 3)
			{
				this.connection.switchTxnMode(1, 0);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doExecuteOther(batchForPlsql):return");
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void executeNonQuery(bool batchForPlsql)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.executeNonQuery(batchForPlsql=").append(batchForPlsql).append(")").ToString());
			}
			// num is the number of queued rows, for example 5 after five calls with batch 5.
			int num = this.m_currentRank;
			DBAccess dBAccess = this.connection.db_access;
			try
			{
				// For a PL/SQL batch of more than one row, each row is sent as its own call with
				// scale 1. The first bind row is then removed so that the next iteration sees the
				// following row. Other statement kinds send all num rows in one call.
				if (batchForPlsql && this.sql_kind == 1 && num > 1)
				{
					for (int i = 0; i < num; i++)
					{
						try
						{
							this.m_isExecuting = true;
							if (this.need_to_parse)
							{
								// need_to_parse is not cleared inside this loop, so when it is set
								// every row of the block is sent with the parse call. valid_rows
								// keeps only the last row's result.
								this.valid_rows = dBAccess.parseExecuteFetch(this.dbstmt, this.sql_kind, this.array_sql, this.binds_in, 1, this.binds_out, 1);
							}
							else
							{
								this.valid_rows = dBAccess.executeFetch(this.dbstmt, this.sql_kind, this.binds_in, 1, this.binds_out, 1);
							}
						}
						finally
						{
							this.m_isExecuting = false;
						}
						this.binds_in.removeFirstRow();
					}
				}
				else
				{
					try
					{
						this.m_isExecuting = true;
						if (this.need_to_parse)
						{
							this.valid_rows = dBAccess.parseExecuteFetch(this.dbstmt, this.sql_kind, this.array_sql, this.binds_in, num, this.binds_out, num);
						}
						else
						{
							this.valid_rows = dBAccess.executeFetch(this.dbstmt, this.sql_kind, this.binds_in, num, this.binds_out, num);
						}
					}
					finally
					{
						this.m_isExecuting = false;
					}
				}
			}
			catch (IOException e)
			{
				DBError.throwSqlException(e);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.executeNonQuery(batchForPlsql):return");
			}
		}
		
		[JavaFlags(20)]
		protected internal void cleanupForBatching()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, "OracleStatement.cleanupForBatching()");
			}
			// Only dynamic in-binds are cleared, from the highest queued row down to row 0, before
			// the rank is reset to 0.
			if (this.binds_in != null && this.binds_in.getNoOfArgs() > 0 && this.binds_in.isDynamic())
			{
				for (int i = this.m_currentRank - 1; i >= 0; i--)
				{
					this.binds_in.clearItem(i, true);
				}
			}
			this.m_currentRank = 0;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void check_defines()
		{
			// A user-defined query with no defines at all, or with a gap, fails before it reaches
			// the server.
			if (this.defines.getNoOfArgs() == 0)
			{
				DBError.throwSqlException(21);
			}
			int missingType = this.defines.getMissingType();
			if (missingType != -1)
			{
				DBError.throwSqlException(22, new Integer(missingType + 1));
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void check_row_prefetch_changed()
		{
			if (this.row_prefetch_changed)
			{
				if (!this.defines.hasStreamType())
				{
					// New batch size is applied to the defines only without streams, and then
					// forces a re-parse. The defines are marked uninitialised in either case, so
					// the next execute sends them again.
					this.defines.setBatchSize(this.row_prefetch);
					this.need_to_parse = true;
				}
				this.row_prefetch_changed = false;
				// The defines are marked uninitialised on the cursor, so the next call sends them
				// again.
				this.dbstmt.setDefinesInitialized(false);
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void printState(string where)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 64, new StringBuffer(StringImpl.valueOf(this)).append(": ").append(where).append(":").append("  sql_query=").append(this.sql_query).append("  sql_string_changed=").append(this.sql_string_changed).append("  row_prefetch=").append(this.row_prefetch).append("  default_row_prefetch=").append(this.default_row_prefetch).append("  row_prefetch_changed=").append(this.row_prefetch_changed).append("  batch=").append(this.batch).append("  m_currentRank=").append(this.m_currentRank).append("  current_row=").append(this.current_row).append("  valid_rows=").append(this.valid_rows).append("  m_autoRefetch=").append(this.m_autoRefetch).append("  serverCursor=").append(this.serverCursor).append("  current_result_set=").append((object)this.current_result_set).append("  process_escapes=").append(this.process_escapes).append("  m_queryTimeout=").append(this.m_queryTimeout).append("  dbstmt=").append((object)this.dbstmt).append("  streams=").append((object)this.streams).append("  stream_array=").append((object)this.stream_array).append("  need_to_parse=").append(this.need_to_parse).append("  need_to_prepare_define_buffer=").append(this.need_to_prepare_define_buffer).append("  columns_defined_by_user=").append(this.columns_defined_by_user).ToString());
				if (this.array_sql != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("  array_sql: ").append(OracleLog.bytesToFormattedStr(this.array_sql, this.array_sql.Length, "  ")).ToString());
				}
				else
				{
					OracleLog.print(this, 1, 16, 64, "  array_sql: null");
				}
				if (this.binds_in != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("  binds_in: ").append(this.binds_in.getInfoString()).ToString());
				}
				else
				{
					OracleLog.print(this, 1, 16, 64, "  binds_in: null");
				}
				if (this.defines != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("  defines: ").append(this.defines.getInfoString()).ToString());
				}
				else
				{
					OracleLog.print(this, 1, 16, 64, "  defines: null");
				}
				OracleLog.print(this, 1, 16, 64, new StringBuffer(StringImpl.valueOf(this)).append(": end statement state").ToString());
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void doExecuteQuery()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doExecuteQuery()");
				OracleLog.print(this, 1, 16, 32, new StringBuffer("Before query: sql_kind=").append((int)this.sql_kind).append(", row_prefetch=").append(this.row_prefetch).append(", need_to_parse=").append(this.need_to_parse).append(", need_to_prepare_define_buffer=").append(this.need_to_prepare_define_buffer).append(", columns_defined_by_user=").append(this.columns_defined_by_user).ToString());
				if (this.array_sql != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("array_sql:\n").append(OracleLog.bytesToFormattedStr(this.array_sql, this.array_sql.Length, "  ")).ToString());
				}
				if (this.binds_in != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("binds_in: ").append(this.binds_in.getInfoString()).ToString());
				}
				if (this.defines != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("defines:  ").append(this.defines.getInfoString()).ToString());
				}
			}
			// Four paths are chosen by need_to_parse and need_to_prepare_define_buffer.
			// User-defined columns skip the describe and send their defines with the parse.
			// Otherwise the statement is described first and default defines are built from that
			// description. Each path sets the flag it satisfied, so the next execute can take a
			// cheaper path.
			DBAccess db_access = this.connection.db_access;
			// fetchOnExec decides whether rows come back with the execute. When it is false, the
			// describe paths skip their fetch and valid_rows stays 0 from prepare_for_new_result.
			bool fetchOnExec = this.dbstmt.getFetchOnExec();
			try
			{
				this.connection.needLine();
				// A query outside auto-commit also switches the transaction mode before it runs.
				if (!this.connection.getAutoCommit())
				{
					this.connection.switchTxnMode(0, 1);
				}
				if (this.need_to_parse)
				{
					if (this.need_to_prepare_define_buffer)
					{
						if (this.columns_defined_by_user)
						{
							if (OracleLog.TRACE)
							{
								OracleLog.print(this, 1, 16, 32, "parseExecuteFetch");
							}
							// User defines are checked before any round trip, so a column left
							// without a type fails here rather than on the server.
							this.check_defines();
							// A prefetch change must be applied before doDefinesFromTypes, because
							// that method sizes the define buffers from row_prefetch.
							this.check_row_prefetch_changed();
							this.doDefinesFromTypes();
							this.need_to_prepare_define_buffer = false;
							try
							{
								this.m_isExecuting = true;
								// In-binds are sent with scale 1 because a query runs once, and
								// the defines take row_prefetch rows.
								this.valid_rows = db_access.parseExecuteFetch(this.dbstmt, this.sql_kind, this.array_sql, this.binds_in, 1, this.defines, this.row_prefetch);
							}
							finally
							{
								this.m_isExecuting = false;
							}
							this.need_to_parse = false;
							// Without piggyback fetch on execute, no rows came back yet, so stream
							// column tracking and row status are left for the first explicit
							// fetch.
							if (fetchOnExec)
							{
								this.fetchedFirstColumns();
							}
						}
						else
						{
							if (OracleLog.TRACE)
							{
								OracleLog.print(this, 1, 16, 32, "parseExecuteDescribe, Fetch");
							}
							try
							{
								this.m_isExecuting = true;
								// The description comes back from the execute. Defines are then
								// built from it: default types first, then the prefetch check,
								// then the buffers.
								this.dbdescription = db_access.parseExecuteDescribe(this.dbstmt, this.array_sql, this.binds_in);
							}
							finally
							{
								this.m_isExecuting = false;
							}
							this.need_to_parse = false;
							// doDefaultTypes must run before check_row_prefetch_changed and
							// doDefinesFromTypes, because both work on the define set it fills.
							this.doDefaultTypes();
							this.check_row_prefetch_changed();
							this.doDefinesFromTypes();
							this.need_to_prepare_define_buffer = false;
							if (fetchOnExec)
							{
								try
								{
									this.m_isExecuting = true;
									this.valid_rows = db_access.fetch(this.dbstmt, this.defines, this.row_prefetch);
								}
								finally
								{
									this.m_isExecuting = false;
								}
								this.fetchedFirstColumns();
							}
						}
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 16, 32, "parseExecuteFetch");
						}
						// The defines are already prepared and only the SQL changed. Parse and
						// fetch go in one call that reuses the existing buffers.
						this.check_row_prefetch_changed();
						try
						{
							this.m_isExecuting = true;
							this.valid_rows = db_access.parseExecuteFetch(this.dbstmt, this.sql_kind, this.array_sql, this.binds_in, 1, this.defines, this.row_prefetch);
						}
						finally
						{
							this.m_isExecuting = false;
						}
						if (fetchOnExec)
						{
							this.fetchedFirstColumns();
						}
					}
				}
				else if (this.need_to_prepare_define_buffer)
				{
					if (this.columns_defined_by_user)
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 16, 32, "executeFetch");
						}
						this.check_defines();
						this.check_row_prefetch_changed();
						this.doDefinesFromTypes();
						this.need_to_prepare_define_buffer = false;
						try
						{
							this.m_isExecuting = true;
							// The SQL is already parsed, so the new defines go out with a plain
							// execute.
							this.valid_rows = db_access.executeFetchNeedDefines(this.dbstmt, this.sql_kind, this.binds_in, 1, this.defines, this.row_prefetch);
						}
						finally
						{
							this.m_isExecuting = false;
						}
						this.need_to_parse = false;
						if (fetchOnExec)
						{
							this.fetchedFirstColumns();
						}
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 16, 32, "executeDescribe, Fetch");
						}
						try
						{
							this.m_isExecuting = true;
							// Without a pending parse, default defines still need a description,
							// so the same parse-describe call is used.
							this.dbdescription = db_access.parseExecuteDescribe(this.dbstmt, this.array_sql, this.binds_in);
						}
						finally
						{
							this.m_isExecuting = false;
						}
						this.need_to_parse = false;
						this.doDefaultTypes();
						this.check_row_prefetch_changed();
						this.doDefinesFromTypes();
						this.need_to_prepare_define_buffer = false;
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 16, 32, this.defines.getInfoString());
						}
						if (fetchOnExec)
						{
							try
							{
								this.m_isExecuting = true;
								this.valid_rows = db_access.fetch(this.dbstmt, this.defines, this.row_prefetch);
							}
							finally
							{
								this.m_isExecuting = false;
							}
							this.fetchedFirstColumns();
						}
					}
				}
				else
				{
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 16, 32, "executeFetch");
					}
					// The cheapest path: the parsed SQL and prepared buffers are reused, and only
					// the binds and the execute are sent.
					this.check_row_prefetch_changed();
					try
					{
						this.m_isExecuting = true;
						this.valid_rows = db_access.executeFetch(this.dbstmt, this.sql_kind, this.binds_in, 1, this.defines, this.row_prefetch);
					}
					finally
					{
						this.m_isExecuting = false;
					}
					if (fetchOnExec)
					{
						this.fetchedFirstColumns();
					}
				}
			}
			catch (IOException e)
			{
				// An I/O failure on any path becomes an SQLException, and the row status check
				// below is then skipped.
				DBError.throwSqlException(e);
			}
			
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 32, new StringBuffer("After execute: valid_rows=").append(this.valid_rows).append(", piggyback_fetch is ").append(fetchOnExec).ToString());
				if (this.defines != null)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("defines:  ").append(this.defines.getInfoString()).ToString());
				}
			}
			// Row status is only meaningful when rows actually came back with the execute.
			if (fetchOnExec)
			{
				this.checkValidRowsStatus();
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doExecuteQuery():return");
			}
		}
		
		[JavaFlags(0)]
		internal virtual void checkValidRowsStatus()
		{
			// -2 from the access layer means the row was fetched only partly and the line stays
			// busy. The connection is held for this statement and the stream chain is rewound, so
			// the remaining column data can be read in order. valid_rows is reported as 1.
			if (this.valid_rows == -2)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 1, 16, 32, new StringBuffer("holding the linestreams = ").append((object)this.streams).ToString());
				}
				this.valid_rows = 1;
				// holdLine keeps the line for this statement. cancel later releases it through
				// freeLine.
				this.connection.holdLine(this);
				if (this.streams != null)
				{
					this.streams.resetLong();
				}
			}
			else
			{
				// A query that returned fewer rows than the prefetch size has reached the end. For
				// example, 7 rows with prefetch 10 sets got_last_batch, so no further round trip
				// is asked for.
				if (this.sql_kind == 0 && this.valid_rows < this.row_prefetch)
				{
					this.got_last_batch = true;
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void doExecuteWithTimeout()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doExecuteWithTimeout()");
			}
			// An empty or null statement is rejected before a cursor is opened.
			if (this.sql_query == null || this.sql_query.Length == 0)
			{
				DBError.throwSqlException(104);
			}
			this.open();
			// rows_processed starts at 0, so getUpdateCount reports 0 for a DML statement that was
			// only queued.
			this.dbstmt.rows_processed = 0;
			this.checkBindsInAndOut();
			if (this.sql_string_changed)
			{
				// Escape expansion, kind detection and byte conversion happen only when the SQL
				// text changed, so re-executing the same text reuses array_sql.
				this.parseSqlKind();
			}
			// In J2EE 1.3 mode, executeQuery rejects non-queries and executeUpdate rejects
			// queries. PL/SQL and plain execute are allowed through.
			if (this.connection.m_j2ee13Compliant && this.sql_kind != 1 && this.executionType != 3)
			{
				if (this.sql_kind == 0 && this.executionType == 2)
				{
					DBError.throwSqlException(129);
				}
				else
				{
					if (this.sql_kind != 0 && this.executionType == 1)
					{
						DBError.throwSqlException(128);
					}
				}
			}
			if (this.sql_kind == 0)
			{
				if (this.m_queryTimeout != 0)
				{
					try
					{
						// The timeout is in seconds and is converted to milliseconds, so 30
						// becomes 30000. Cancel runs in finally, so an error never leaves a
						// pending timeout.
						this.connection.getTimeout().setTimeout((long)(this.m_queryTimeout * 1000), this);
						this.doExecuteQuery();
					}
					finally
					{
						this.connection.getTimeout().cancelTimeout();
					}
				}
				else
				{
					this.doExecuteQuery();
				}
			}
			else
			{
				// Non-query statements are counted into m_currentRank and sent only once the rank
				// reaches batch. With batch 1 every call executes at once. With batch 5 the first
				// four calls only count, and the fifth sends all five.
				this.m_currentRank++;
				// batch is compared after the increment, so with batch 0 or 1 each call is sent at
				// once.
				if (this.m_currentRank >= this.batch)
				{
					if (this.m_queryTimeout != 0)
					{
						try
						{
							this.connection.getTimeout().setTimeout((long)(this.m_queryTimeout * 1000), this);
							this.doExecuteOther(false);
						}
						finally
						{
							this.connection.getTimeout().cancelTimeout();
							// Resetting the rank in finally means a failed or timed-out send still
							// discards the queued rows, so the next call starts a fresh batch.
							this.cleanupForBatching();
						}
					}
					else
					{
						try
						{
							this.doExecuteOther(false);
						}
						finally
						{
							this.cleanupForBatching();
						}
					}
				}
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 1, 16, 32, new StringBuffer("End of doExecuteWithTimeout(): m_currentRank=").append(this.m_currentRank).ToString());
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.doExecuteWithTimeout():return");
			}
		}
		
		private void cleanup()
		{
			if (this.defines != null)
			{
				this.defines.cleanup();
				this.defines = null;
			}
			this.streams = null;
			if (this.dbdescription != null)
			{
				for (int i = 0; i < this.dbdescription.Length; i++)
				{
					this.dbdescription[i] = null;
				}
				this.dbdescription = null;
			}
			if (this.stream_array != null)
			{
				for (int i = 0; i < this.stream_array.Length; i++)
				{
					this.stream_array[i] = null;
				}
				this.stream_array = null;
			}
			this.m_currentDataSet = null;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxFieldSize()
		{
			return this.max_field_size;
		}

		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setMaxFieldSize(int new_value)
		{
			if (new_value < 0)
			{
				DBError.throwSqlException(68);
			}
			this.max_field_size = new_value;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxRows()
		{
			return this.max_rows;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setMaxRows(int new_value)
		{
			if (new_value < 0)
			{
				DBError.throwSqlException(68);
			}
			this.max_rows = new_value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setEscapeProcessing(bool enable)
		{
			this.connection.trace("Statement.setEscapeProcessing");
			if (enable)
			{
				this.process_escapes = true;
				return;
			}
			this.process_escapes = false;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getQueryTimeout()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, "OracleStatement.getQueryTimeout()");
			}
			return this.m_queryTimeout;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setQueryTimeout(int value)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, new StringBuffer("OracleStatement.setQueryTimeout(max=").append(value).append(")").ToString());
			}
			if (value < 0)
			{
				DBError.throwSqlException(68);
			}
			this.m_queryTimeout = value;
		}
		
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;"), JavaFlags(20)]
		protected internal int parseExecuteFetchWithTimeout(DBStatement stmt, sbyte stmt_type, sbyte[] sql_array, DBDataSet @in, int in_scale, DBDataSet @out, int out_scale)
		{
			int num = -1;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.parseExcuteFetchWithTimeout(...)");
			}
			// A zero timeout means no timer is armed at all.
			if (this.m_queryTimeout == 0)
			{
				try
				{
					this.m_isExecuting = true;
					num = this.connection.db_access.parseExecuteFetch(stmt, stmt_type, sql_array, @in, in_scale, @out, out_scale);
				}
				finally
				{
					this.m_isExecuting = false;
				}
			}
			else
			{
				try
				{
					this.connection.getTimeout().setTimeout((long)(this.m_queryTimeout * 1000), this);
					// m_isExecuting is set inside the timed section so a timeout cancel can see
					// the call in progress.
					this.m_isExecuting = true;
					num = this.connection.db_access.parseExecuteFetch(stmt, stmt_type, sql_array, @in, in_scale, @out, out_scale);
				}
				finally
				{
					this.connection.getTimeout().cancelTimeout();
					this.m_isExecuting = false;
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.parseExcuteFetchWithTimeout() returned ").append(num).ToString());
			}
			return num;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void cancel()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, "OracleStatement.cancel()");
			}
			// A closed statement ignores cancel and does not touch the line.
			if (this.closed)
			{
				return;
			}
			try
			{
				// A statement holding the line is stopped by draining its streams. Otherwise a
				// server cancel is sent only while a call is in progress. In both cases the line
				// is then released.
				if (this.connection.statement_holding_line != null)
				{
					this.freeLine();
				}
				else
				{
					if (this.m_isExecuting)
					{
						this.connection.db_access.cancel();
					}
				}
				this.connection.releaseLineForCancel();
			}
			catch (IOException e)
			{
				DBError.throwSqlException(e);
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual SQLWarning getWarnings()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, "OracleStatement.getWarnings()");
			}
			// Warnings from the access layer are appended to the local chain on every call, so the
			// result keeps growing until clearWarnings.
			this.m_warning = DBError.addSqlWarning(this.m_warning, this.connection.db_access.getWarnings());
			return this.m_warning;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void clearWarnings()
		{
			this.m_warning = null;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setCursorName(string name)
		{
			this.connection.trace("Statement.setCursorName");
			DBError.throwSqlException(23);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual ResultSet getResultSet()
		{
			this.connection.trace("Statement.getResultSet");
			if (this.isRegularResultSet())
			{
				if (this.sql_kind == 0)
				{
					if (this.current_result_set == null)
					{
						// Created on demand, which is how the cursor constructor's result set is
						// reached. Repeated calls return the same object until it is cleared.
						this.current_result_set = new OracleResultSetImpl(this.connection, this);
					}
					return this.current_result_set;
				}
			}
			else
			{
				return this.m_scrollRset;
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getUpdateCount()
		{
			this.connection.trace("Statement.getUpdateCount");
			// The update count is reported once per execute. Later calls return -1, as JDBC
			// expects when there are no more results.
			if (this.noMoreUpdateCounts)
			{
				return -1;
			}
			this.noMoreUpdateCounts = true;
			// Statements of kind 3 report 0, DML reports the server row count, and queries and
			// PL/SQL report -1.
			if (this.sql_kind == 3)
			{
				return 0;
			}
			if (this.sql_kind != 2)
			{
				return -1;
			}
			return this.dbstmt.rows_processed;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getMoreResults()
		{
			this.connection.trace("Statement.getMoreResults");
			// Only one result per execute is supported, so there is never a further result.
			return false;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int sendBatch()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, "OracleStatement.sendBatch()");
			}
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void prepare_for_new_result(bool update_row_prefetch)
		{
			this.clearWarnings();
			// Open streams are closed first so their pending data is drained before a new call
			// uses the line.
			if (this.streams != null)
			{
				try
				{
					this.streams.close();
				}
				catch (IOException e)
				{
					DBError.throwSqlException(e);
				}
			}
			if (this.current_result_set != null)
			{
				this.current_result_set.internal_close();
				this.current_result_set = null;
			}
			// current_row starts at -1 so that column reads before the first next() fail in
			// prepare_for_new_get.
			this.current_row = -1;
			this.valid_rows = 0;
			this.total_rows_visited = 0;
			this.got_last_batch = false;
			// A re-parse invalidates default defines built from the old description. User defines
			// survive it.
			if (!this.columns_defined_by_user && this.need_to_parse)
			{
				this.need_to_prepare_define_buffer = true;
			}
			if (this.need_to_parse)
			{
				this.dbdescription = null;
			}
			if (update_row_prefetch)
			{
				// The statement default prefetch is restored for each new execute, except while
				// streams pin it to one row.
				if (this.row_prefetch != this.default_row_prefetch && !this.defines.hasStreamType())
				{
					this.row_prefetch = this.default_row_prefetch;
					this.row_prefetch_changed = true;
				}
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void end_of_result_set()
		{
			if (this.closed)
			{
				return;
			}
			// Prefetch is left unchanged here, and the defines are cleared so the next query
			// rebuilds them.
			this.prepare_for_new_result(false);
			this.clearDefines();
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual bool wasNullValue()
		{
			if (this.last_index == 0)
			{
				DBError.throwSqlException(24);
			}
			if (this.sql_kind == 0)
			{
				return this.defines.isNull(this.last_index - 1, this.current_row);
			}
			// Out-binds are read at m_currentRank, and columns at current_row.
			return this.binds_out.isNull(this.last_index - 1, this.m_currentRank);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void prepare_for_new_get(bool getColumn, int index)
		{
			if (getColumn)
			{
				if (this.current_result_set == null || this.current_result_set.closed)
				{
					// Column reads need an open plain result set, so they raise error 11
					// otherwise.
					DBError.throwSqlException(11);
				}
				// index is 1-based. 0, negatives and anything past the defined columns are
				// rejected.
				if (this.defines == null || index > this.defines.getNoOfArgs() || index <= 0)
				{
					DBError.throwSqlException(3);
				}
				if (this.current_row < 0)
				{
					// Before the first row is positioned, current_row is -1 and the read raises
					// error 14.
					DBError.throwSqlException(14);
				}
			}
			else
			{
				// An out-bind is readable only after data was allocated for it, which happens when
				// it was registered and executed.
				if (this.binds_out == null || index > this.binds_out.getNoOfArgs() || index <= 0 || !this.binds_out.dataAllocated(index - 1))
				{
					DBError.throwSqlException(3);
				}
			}
			// Before any column or out-bind is read, the stream that comes before it is closed.
			// Stream data arrives in column order on one line, so earlier streams must be drained
			// first.
			if (this.stream_array != null && this.stream_array[index - 1] != null)
			{
				try
				{
					this.stream_array[index - 1].close();
				}
				catch (IOException e)
				{
					DBError.throwSqlException(e);
				}
			}
			// last_index is what wasNullValue reports on. It stays 0 until the first get, and
			// wasNullValue refuses to answer before that.
			this.last_was_column = getColumn;
			this.last_index = index;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual sbyte[] getBytesInternal(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getBytesInternal(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			// Stream columns are read to the end into memory in 1 KB chunks. The stream is
			// consumed, so the same value cannot be streamed again afterwards. An absent stream
			// gives null, not an empty array.
			if (dBDataSet.isStreamType(num))
			{
				OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
				ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream(1024);
				sbyte[] array = new sbyte[1024];
				if (oracleInputStream == null)
				{
					return null;
				}
				try
				{
					int num5;
					while ((num5 = oracleInputStream.read(array)) != -1)
					{
						byteArrayOutputStream.write(array, 0, num5);
					}
				}
				catch (IOException e)
				{
					DBError.throwSqlException(e);
				}
				return byteArrayOutputStream.toByteArray();
			}
			// Non-stream items come straight from the data set and may be null or empty.
			return dBDataSet.getBytesItem(num, num2);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual char[] getCharsInternal(bool getColumn, int index, int[] char_size, short form, int external_type)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getCharsInternal(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			if (dBDataSet.isStreamType(num))
			{
				return dBDataSet.getCharsStreamItem(num, num2, char_size);
			}
			char[] charsItem = dBDataSet.getCharsItem(num, num2, char_size, form);
			if (OracleLog.TRACE)
			{
				string lengthText = (charsItem != null) ? new StringBuffer("retval.length=").append(charsItem.Length).append(" ").ToString() : "";
				string sizeText = (char_size != null) ? new StringBuffer("char_size[0]=").append(char_size[0]).ToString() : "";
				OracleLog.print(this, 1, 16, 64, new StringBuffer("OracleStatement.getCharsInternal: ").append(lengthText).append(sizeText).ToString());
			}
			// For type 96 column reads, the character count is capped at the described column
			// length when the character set ratio exceeds 1 and the form is not 2. It is then
			// capped at max_field_size when that is set. Example: 12 chars read, max_length 10,
			// max_field_size 8 gives a count of 8. The caller cuts the string to char_size[0].
			if (getColumn && external_type == 96)
			{
				int num3 = char_size[0];
				// The dbdescription length check keeps out-binds and unmatched indexes from
				// indexing past the description.
				if (this.connection.db_access.getNlsRatio() > 1 && this.dbdescription != null && this.dbdescription.Length >= index && form != 2)
				{
					int max_length = this.dbdescription[index - 1].max_length;
					if (max_length > 0 && num3 > max_length)
					{
						num3 = max_length;
					}
				}
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 1, 16, 64, new StringBuffer("OracleStatement.getCharsInternal: max_field_size=").append(this.max_field_size).append(", chars_read=").append(num3).ToString());
				}
				if (this.max_field_size > 0 && this.max_field_size < num3)
				{
					char_size[0] = this.max_field_size;
				}
				else
				{
					char_size[0] = num3;
				}
			}
			return charsItem;
		}
		
		public virtual short getDBTypeForm(int index)
		{
			int result;
			// For PL/SQL the form comes from the out-binds. Otherwise it comes from the
			// description, and 1 is assumed when nothing has been described yet. The index here is
			// 0-based.
			if (this.sql_kind == 1)
			{
				// The out-bind form is read at the same 0-based index.
				result = this.binds_out.getFormOfUse(index);
			}
			else
			{
				int formOfUse;
				if (this.dbdescription == null)
				{
					formOfUse = 1;
				}
				else
				{
					formOfUse = this.dbdescription[index].FormOfUse;
				}
				result = formOfUse;
			}
			return (short)result;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual string getStringValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getStringValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			DBDataSet dBDataSet = (!getColumn) ? this.binds_out : this.defines;
			// prepare_for_new_get runs before the type lookup, so a bad index fails with error 3
			// first.
			this.prepare_for_new_get(getColumn, index);
			int[] charSize = new int[1];
			int num = dBDataSet.getType(index - 1);
			switch (num)
			{
			case 12:
				{
					sbyte[] bytes = this.getBytesInternal(getColumn, index);
					// Null and empty byte arrays are both treated as SQL NULL throughout these
					// getters.
					if (bytes == null || bytes.Length == 0)
					{
						return null;
					}
					// Type 12 bytes become a Timestamp, and its string form is returned.
					Timestamp timestamp = this.connection.conversion.DateBytesToTimestamp(bytes, bytes.Length);
					return timestamp.ToString();
				}
			case 2:
			case 6:
				{
					sbyte[] bytes = this.getBytesInternal(getColumn, index);
					if (bytes == null || bytes.Length == 0)
					{
						return null;
					}
					NUMBER nUMBER = new NUMBER(bytes);
					// The plain form is used unless it has more than 38 digits, where a leading
					// "0." or "-0." zero is not counted. Longer values switch to scientific text
					// with trailing mantissa zeros removed and a "+" dropped from the exponent.
					// For example, "1.2300E+45" becomes "1.23E45".
					string text = NUMBER.toString(bytes);
					int digits = StringImpl.length(text);
					if (StringImpl.startsWith(text, "0.") || StringImpl.startsWith(text, "-0."))
					{
						digits--;
					}
					if (digits > 38)
					{
						text = nUMBER.toText(-44, null);
						int exponentIndex = StringImpl.indexOf(text, 'E');
						int plusIndex = StringImpl.indexOf(text, '+');
						if (exponentIndex == -1)
						{
							exponentIndex = StringImpl.indexOf(text, 'e');
						}
						int lastDigit = exponentIndex - 1;
						while (StringImpl.charAt(text, lastDigit) == '0')
						{
							lastDigit--;
						}
						string mantissa = StringImpl.substring(text, 0, lastDigit + 1);
						string exponent;
						if (plusIndex > 0)
						{
							exponent = StringImpl.substring(text, plusIndex + 1);
						}
						else
						{
							exponent = StringImpl.substring(text, exponentIndex + 1);
						}
						return StringImpl.trim(new StringBuffer(StringImpl.valueOf(mantissa)).append("E").append(exponent).ToString());
					}
					// Values of 38 digits or fewer are written as plain text through toText and
					// trimmed.
					return StringImpl.trim(nUMBER.toText(38, null));
				}
			case 23:
			case 24:
				{
					sbyte[] bytes = this.getBytesInternal(getColumn, index);
					if (bytes == null || bytes.Length == 0)
					{
						return null;
					}
					return oracle.jdbc.util.RepConversion.bArray2String(bytes);
				}
			case 1:
			case 8:
			case 96:
			case 104:
				{
					// The thin protocol decodes characters itself and honours char_size, which may
					// be shorter than the buffer. Other protocols convert the raw bytes with the
					// national or database character set, depending on the form.
					bool isThin = StringImpl.equals(this.connection.getProtocolType(), "thin");
					int form = this.getDBTypeForm(index - 1);
					string text;
					if (isThin)
					{
						char[] charsInternal = this.getCharsInternal(getColumn, index, charSize, (short)form, num);
						if (charsInternal == null || charsInternal.Length == 0)
						{
							return null;
						}
						// Only the first charSize[0] characters are used, which drops anything
						// past the caps applied in getCharsInternal.
						text = StringImpl.createString(charsInternal, 0, charSize[0]);
					}
					else
					{
						sbyte[] bytes = this.getBytesInternal(getColumn, index);
						if (bytes == null || bytes.Length == 0)
						{
							return null;
						}
						if (form == 2)
						{
							text = this.connection.conversion.NCharBytesToString(bytes, bytes.Length);
						}
						else
						{
							text = this.connection.conversion.CharBytesToString(bytes, bytes.Length);
						}
					}
					return text;
				}
			case 182:
				{
					sbyte[] bytes = this.getBytesInternal(getColumn, index);
					if (bytes == null || bytes.Length == 0)
					{
						return null;
					}
					return INTERVALYM.toString(bytes);
				}
			case 180:
				{
					sbyte[] bytes = this.getBytesInternal(getColumn, index);
					if (bytes == null || bytes.Length == 0)
					{
						return null;
					}
					return TIMESTAMP.toString(bytes);
				}
			case 181:
				{
					sbyte[] bytes = this.getBytesInternal(getColumn, index);
					if (bytes == null || bytes.Length == 0)
					{
						return null;
					}
					return TIMESTAMPTZ.toString(this.connection, bytes);
				}
			case 231:
				{
					sbyte[] bytes = this.getBytesInternal(getColumn, index);
					if (bytes == null || bytes.Length == 0)
					{
						return null;
					}
					return TIMESTAMPLTZ.toString(this.connection, bytes);
				}
			}
			return null;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual ResultSet getCursorValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getCursorValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.getType(num) != 102)
			{
				DBError.throwSqlException(4);
			}
			sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
			if (bytesItem == null || bytesItem.Length == 0)
			{
				return null;
			}
			DBAccess db_access = this.connection.db_access;
			DBStatement dBStatement = null;
			try
			{
				dBStatement = db_access.RefCursorBytesToDBStatement(this.dbstmt, bytesItem);
				// The new statement takes the parent's piggyback setting, so the cursor fetches
				// rows the same way its parent does.
				dBStatement.setFetchOnExec(this.dbstmt.getFetchOnExec());
			}
			catch (IOException e)
			{
				DBError.throwSqlException(e);
			}
			catch (java.sql.SQLException)
			{
				// Any SQLException from the conversion is replaced by error 62.
				DBError.throwSqlException(62);
			}
			try
			{
				// The flag stays set while the new statement describes and possibly fetches, so
				// cancel on this statement can reach the access layer during that time.
				this.m_isExecuting = true;
				// The cursor statement is batch 1 with the connection default prefetch. Its
				// constructor describes and, when configured, fetches at once. Its result set
				// closes the statement on close.
				OracleStatement cursorStatement = new OracleStatement(this.connection, dBStatement, 1, this.connection.default_row_prefetch);
				return cursorStatement.getResultSet();
			}
			finally
			{
				this.m_isExecuting = false;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual ROWID getROWIDValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getROWIDValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.getType(num) != 104)
			{
				DBError.throwSqlException(4);
			}
			sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
			if (bytesItem == null || bytesItem.Length == 0)
			{
				return null;
			}
			return new ROWID(bytesItem);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual RAW getRAWValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			DBDataSet dBDataSet = (!getColumn) ? this.binds_out : this.defines;
			this.prepare_for_new_get(getColumn, index);
			int num = dBDataSet.getType(index - 1);
			if (num != 23 && num != 24)
			{
				DBError.throwSqlException(4);
			}
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return null;
			}
			return new RAW(bytesInternal);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual CHAR getCHARValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getCHARValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			CharacterSet characterSet = null;
			DBDataSet dBDataSet = (!getColumn) ? this.binds_out : this.defines;
			this.prepare_for_new_get(getColumn, index);
			int num = dBDataSet.getType(index - 1);
			int dBTypeForm = this.getDBTypeForm(index - 1);
			switch (num)
			{
			case 1:
			case 8:
			case 96:
				if (dBTypeForm == 2)
				{
					characterSet = this.connection.conversion.getAccessNCharSetObj();
				}
				else
				{
					characterSet = this.connection.conversion.getAccessCharSetObj();
				}
				break;
			case 23:
				characterSet = this.connection.conversion.getDbCharSetObj();
				break;
			default:
				DBError.throwSqlException(4);
				break;
			}
			if (StringImpl.equals(this.connection.getProtocolType(), "thin"))
			{
				int[] charSize = new int[1];
				char[] charsInternal = this.getCharsInternal(getColumn, index, charSize, (short)dBTypeForm, num);
				if (charsInternal == null || charsInternal.Length == 0)
				{
					return null;
				}
				string text = StringImpl.createString(charsInternal, 0, charSize[0]);
				return new CHAR(text, characterSet);
			}
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return null;
			}
			return new CHAR(bytesInternal, characterSet);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual DATE getDATEValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getDATEValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			int num4 = dBDataSet.getType(num);
			if (num4 != 12 && num4 != 180 && num4 != 181 && num4 != 231)
			{
				DBError.throwSqlException(4);
			}
			sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
			if (bytesItem == null || bytesItem.Length == 0)
			{
				return null;
			}
			return new DATE(bytesItem);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual REF getREFValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getREFValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
			}
			else
			{
				dBDataSet = this.binds_out;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.getType(num) != 111)
			{
				DBError.throwSqlException(4);
			}
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return null;
			}
			oracle.jdbc.oracore.OracleTypeADT oracleTypeADT = (oracle.jdbc.oracore.OracleTypeADT)dBDataSet.getOtype(num);
			return new REF(oracleTypeADT.getFullName(), this.connection, bytesInternal);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private Datum getNamedTypeValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getNamedTypeValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.getType(num) != 109)
			{
				DBError.throwSqlException(4);
			}
			sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
			if (bytesItem == null || bytesItem.Length == 0)
			{
				return null;
			}
			oracle.jdbc.oracore.OracleTypeADT oracleTypeADT = (oracle.jdbc.oracore.OracleTypeADT)dBDataSet.getOtype(num);
			// The descriptor is resolved from the column's object type name and the image bytes.
			// Its type code picks the wrapper, and any other code is an error.
			TypeDescriptor typeDescriptor = TypeDescriptor.getTypeDescriptor(oracleTypeADT.getFullName(), (oracle.jdbc.OracleConnection)this.connection, bytesItem, 0L);
			switch (typeDescriptor.getTypeCode())
			{
			case 2003:
				return new ARRAY((ArrayDescriptor)typeDescriptor, bytesItem, this.connection);
			case 2002:
				return new STRUCT((StructDescriptor)typeDescriptor, bytesItem, this.connection);
			case 2007:
				return new OPAQUE((OpaqueDescriptor)typeDescriptor, bytesItem, this.connection);
			case 2008:
				return new JAVA_STRUCT((StructDescriptor)typeDescriptor, bytesItem, this.connection);
			default:
				DBError.throwSqlException(1);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual STRUCT getSTRUCTValue(bool getColumn, int index)
		{
			return (STRUCT)this.getNamedTypeValue(getColumn, index);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual ARRAY getARRAYValue(bool getColumn, int index)
		{
			return (ARRAY)this.getNamedTypeValue(getColumn, index);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual OPAQUE getOPAQUEValue(bool getColumn, int index)
		{
			return (OPAQUE)this.getNamedTypeValue(getColumn, index);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual NUMBER getNUMBERValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getNUMBERValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			int num4 = dBDataSet.getType(num);
			if (num4 != 2 && num4 != 6)
			{
				DBError.throwSqlException(4);
			}
			sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
			if (bytesItem == null || bytesItem.Length == 0)
			{
				return null;
			}
			return new NUMBER(bytesItem);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual BLOB getBLOBValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getBLOBValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.getType(num) != 113)
			{
				DBError.throwSqlException(4);
			}
			return this.get_blob_value(dBDataSet, num, num2);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual CLOB getCLOBValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getCLOBValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.getType(num) != 112)
			{
				DBError.throwSqlException(4);
			}
			return this.get_clob_value(dBDataSet, num, num2);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual BFILE getBFILEValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getBFILEValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.getType(num) != 114)
			{
				DBError.throwSqlException(4);
			}
			return this.get_bfile_value(dBDataSet, num, num2);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual bool getBooleanValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getBooleanValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			DBDataSet dBDataSet = (!getColumn) ? this.binds_out : this.defines;
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				// NULL maps to false, as JDBC requires for a primitive getter.
				return false;
			}
			int num = dBDataSet.getType(index - 1);
			switch (num)
			{
			case 1:
			case 8:
			case 96:
				{
					// For example, the text "0.7" parses to 0.7, truncates to 0 and gives false,
					// while "2" gives true.
					string text = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
					if (text == null)
					{
						return false;
					}
					// Character values parse as a number, where any nonzero value is true. Type 96
					// is trimmed first because it can carry padding.
					if (num == 96)
					{
						text = StringImpl.trim(text);
					}
					long value = java.lang.Double.valueOf(text).longValue();
					return value != 0L;
				}
			case 2:
			case 6:
				return DBConversion.NumberBytesToBoolean(bytesInternal, bytesInternal.Length);
			default:
				DBError.throwSqlException(4);
				return false;
			}
		}
		
		/// <summary>
		/// The column or OUT parameter as a double: NULL gives 0, character values are parsed
		/// (type 96 trimmed first), numbers are converted; other types raise error 4.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual double getDoubleValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getDoubleValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			DBDataSet dBDataSet = (!getColumn) ? this.binds_out : this.defines;
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return 0.0;
			}
			int num = dBDataSet.getType(index - 1);
			switch (num)
			{
			case 1:
			case 8:
			case 96:
				{
					string text = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
					if (num == 96)
					{
						text = StringImpl.trim(text);
					}
					// Text that is not a number makes Double.valueOf throw.
					return java.lang.Double.valueOf(text).doubleValue();
				}
			case 2:
			case 6:
				return NUMBER.toDouble(bytesInternal);
			default:
				DBError.throwSqlException(4);
				return 0.0;
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual float getFloatValue(bool getColumn, int index)
		{
			return (float)this.getDoubleValue(getColumn, index);
		}

		/// <summary>
		/// The column or OUT parameter as a long: NULL gives 0, character values are parsed as
		/// numbers and truncated, numbers are converted (error 26 when out of range).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual long getLongValue(bool getColumn, int index)
		{
			DBDataSet dBDataSet = (!getColumn) ? this.binds_out : this.defines;
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return 0L;
			}
			switch (dBDataSet.getType(index - 1))
			{
			case 2:
			case 6:
				return NUMBER.toLong(bytesInternal);
			default:
				{
					// Non-number types go through getDoubleValue, which runs prepare_for_new_get
					// and reads the value a second time. For example, the text "12.9" becomes 12.
					double value = this.getDoubleValue(getColumn, index);
					if (value > 9.2233720368547758E18 || value < -9.2233720368547758E18)
					{
						DBError.throwSqlException(26);
					}
					return (long)value;
				}
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual int getIntValue(bool getColumn, int index)
		{
			long longValue = this.getLongValue(getColumn, index);
			if (longValue > 2147483647L || longValue < -2147483648L)
			{
				DBError.throwSqlException(26);
			}
			return (int)longValue;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual sbyte getByteValue(bool getColumn, int index)
		{
			long longValue = this.getLongValue(getColumn, index);
			// The range check is done on the long value, so an out-of-range value raises error 26
			// instead of wrapping.
			if (longValue > 127L || longValue < -128L)
			{
				DBError.throwSqlException(26);
			}
			return (sbyte)longValue;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual short getShortValue(bool getColumn, int index)
		{
			long longValue = this.getLongValue(getColumn, index);
			if (longValue > 32767L || longValue < -32768L)
			{
				DBError.throwSqlException(26);
			}
			return (short)longValue;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual BigDecimal getBigDecimalValue(bool getColumn, int index, int scale)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getBigDecimalValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
			}
			else
			{
				dBDataSet = this.binds_out;
			}
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return null;
			}
			switch (dBDataSet.getType(num))
			{
			case 1:
			case 8:
			case 96:
				{
					string value = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
					return new BigDecimal(value);
				}
			case 2:
			case 6:
				return DBConversion.NumberBytesToBigDecimal(bytesInternal, bytesInternal.Length);
			default:
				DBError.throwSqlException(4);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual sbyte[] getBytesValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getBytesValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			return bytesInternal;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual java.sql.Date getDateValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getDateValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
			}
			else
			{
				dBDataSet = this.binds_out;
			}
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return null;
			}
			switch (dBDataSet.getType(num))
			{
			case 1:
			case 8:
			case 96:
				{
					string text = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
					return java.sql.Date.valueOf(text);
				}
			case 12:
				return this.connection.conversion.DateBytesToDate(bytesInternal, bytesInternal.Length);
			case 180:
				return TIMESTAMP.toDate(bytesInternal);
			case 181:
				return TIMESTAMPTZ.toDate(this.connection, bytesInternal);
			case 231:
				return TIMESTAMPLTZ.toDate(this.connection, bytesInternal);
			default:
				DBError.throwSqlException(4);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual java.sql.Date getDateValue(bool getColumn, int index, Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getDateValue(getColumn=").append(getColumn).append(", index=").append(index).append(", calendar)").ToString());
			}
			DATE dATEValue = this.getDATEValue(getColumn, index);
			java.sql.Date resultDate;
			if (dATEValue != null)
			{
				resultDate = dATEValue.dateValue(cal);
			}
			else
			{
				resultDate = null;
			}
			return resultDate;
		}
				
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual Time getTimeValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getTimeValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
			}
			else
			{
				dBDataSet = this.binds_out;
			}
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return null;
			}
			switch (dBDataSet.getType(num))
			{
			case 1:
			case 8:
			case 96:
				{
					string value = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
					return Time.valueOf(StringImpl.trim(value));
				}
			case 12:
				return this.connection.conversion.DateBytesToTime(bytesInternal, bytesInternal.Length);
			case 180:
				{
					Time time = TIMESTAMP.toTime(bytesInternal);
					// For type 180 only hours, minutes and seconds are kept, and a fresh Time is
					// built from them.
					return new Time(time.getHours(), time.getMinutes(), time.getSeconds());
				}
			case 181:
				return TIMESTAMPTZ.toTime(this.connection, bytesInternal);
			case 231:
				return TIMESTAMPLTZ.toTime(this.connection, bytesInternal);
			default:
				DBError.throwSqlException(4);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual Time getTimeValue(bool getColumn, int index, Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getTimeValue(getColumn=").append(getColumn).append(", index=").append(index).append(", Calendar)").ToString());
			}
			DATE dATEValue = this.getDATEValue(getColumn, index);
			Time resultTime;
			if (dATEValue != null)
			{
				resultTime = dATEValue.timeValue(cal);
			}
			else
			{
				resultTime = null;
			}
			return resultTime;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual Timestamp getTimestampValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getTimestampValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
			}
			else
			{
				dBDataSet = this.binds_out;
			}
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return null;
			}
			switch (dBDataSet.getType(num))
			{
			case 1:
			case 8:
			case 96:
				{
					string text = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
					return Timestamp.valueOf(text);
				}
			case 12:
				return this.connection.conversion.DateBytesToTimestamp(bytesInternal, bytesInternal.Length);
			case 180:
				return TIMESTAMP.toTimestamp(bytesInternal);
			case 181:
				return TIMESTAMPTZ.toTimestamp(this.connection, bytesInternal);
			case 231:
				return TIMESTAMPLTZ.toTimestamp(this.connection, bytesInternal);
			default:
				DBError.throwSqlException(4);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual Timestamp getTimestampValue(bool getColumn, int index, Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getTimestampValue(getColumn=").append(getColumn).append(", index=").append(index).append(", calendar)").ToString());
			}
			DATE dATEValue = this.getDATEValue(getColumn, index);
			Timestamp resultTimestamp;
			if (dATEValue != null)
			{
				resultTimestamp = dATEValue.timestampValue(cal);
			}
			else
			{
				resultTimestamp = null;
			}
			return resultTimestamp;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(4)]
		protected internal virtual sbyte[] getColumnBytes(bool getColumn, int index)
		{
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				bytesInternal = null;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 64, OracleLog.bytesToPrintableForm("Column", bytesInternal));
			}
			return bytesInternal;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(4)]
		protected internal virtual int getColumnDBType(bool getColumn, int colNum)
		{
			int num = colNum - 1;
			int num2 = 0;
			if (getColumn)
			{
				num2 = this.defines.getType(num);
			}
			else
			{
				num2 = this.binds_out.getType(num);
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getColumnDBType(getColumn=").append(getColumn).append(", colNum=").append(colNum).append(") returned ").append(num2).ToString());
			}
			return num2;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual INTERVALYM getINTERVALYMValue(bool getColumn, int colNum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getINTERVALYMValue(getColumn=").append(getColumn).append(", colNum=").append(colNum).append(")").ToString());
			}
			sbyte[] columnBytes = this.getColumnBytes(getColumn, colNum);
			int columnDBType = this.getColumnDBType(getColumn, colNum);
			INTERVALYM result = null;
			if (182 == columnDBType)
			{
				result = new INTERVALYM(columnBytes);
			}
			else
			{
				DBError.throwSqlException(4, new StringBuffer("type number ").append(columnDBType).ToString());
			}
			return result;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual TIMESTAMP getTIMESTAMPValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getTIMESTAMPValue(getColumn=").append(getColumn).append(", colNum=").append(index).append(")").ToString());
			}
			TIMESTAMP result = null;
			int num = index - 1;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
			}
			else
			{
				dBDataSet = this.binds_out;
			}
			this.prepare_for_new_get(getColumn, index);
			sbyte[] bytesInternal = this.getBytesInternal(getColumn, index);
			if (bytesInternal == null || bytesInternal.Length == 0)
			{
				return null;
			}
			int num3 = dBDataSet.getType(num);
			if (num3 != 180)
			{
				DBError.throwSqlException(4, new StringBuffer("type number ").append(num3).ToString());
			}
			else
			{
				result = new TIMESTAMP(bytesInternal);
			}
			return result;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual TIMESTAMPTZ getTIMESTAMPTZValue(bool getColumn, int colNum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getTIMESTAMPTZValue(getColumn=").append(getColumn).append(", colNum=").append(colNum).append(")").ToString());
			}
			sbyte[] columnBytes = this.getColumnBytes(getColumn, colNum);
			int columnDBType = this.getColumnDBType(getColumn, colNum);
			TIMESTAMPTZ result = null;
			if (181 == columnDBType)
			{
				result = new TIMESTAMPTZ(columnBytes);
			}
			else
			{
				DBError.throwSqlException(4, new StringBuffer("type number ").append(columnDBType).ToString());
			}
			return result;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual TIMESTAMPLTZ getTIMESTAMPLTZValue(bool getColumn, int colNum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getTIMESTAMPLTZValue(getColumn=").append(getColumn).append(", colNum=").append(colNum).append(")").ToString());
			}
			sbyte[] columnBytes = this.getColumnBytes(getColumn, colNum);
			int columnDBType = this.getColumnDBType(getColumn, colNum);
			TIMESTAMPLTZ result = null;
			if (231 == columnDBType)
			{
				result = new TIMESTAMPLTZ(columnBytes);
			}
			else
			{
				DBError.throwSqlException(4, new StringBuffer("type number ").append(columnDBType).ToString());
			}
			return result;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual OracleInputStream getStreamInternal(bool getColumn, int index)
		{
			// The index becomes 0-based here, and the stream returned is the raw one with no
			// conversion.
			index--;
			DBDataSet dBDataSet;
			int row;
			if (getColumn)
			{
				dBDataSet = this.defines;
				row = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				row = this.m_currentRank;
			}
			return (OracleInputStream)dBDataSet.getStreamItem(index, row);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual InputStream getAsciiStreamValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getAsciiStreamValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.isNull(num, num2))
			{
				return null;
			}
			int num3 = dBDataSet.getType(num);
			DBConversion conversion = this.connection.conversion;
			switch (num3)
			{
			case 23:
			case 24:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return conversion.ConvertStream(oracleInputStream, 2);
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					return conversion.ConvertStream(new ByteArrayInputStream(bytesItem), 2);
				}
			case 1:
			case 8:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return conversion.ConvertStream(oracleInputStream, 0);
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					return conversion.ConvertStream(new ByteArrayInputStream(bytesItem), 0);
				}
			case 96:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return conversion.ConvertStream(oracleInputStream, 0);
					}
					// For type 96, the bytes are decoded to characters, cut to the described
					// length when the NLS ratio exceeds 1, and re-encoded as ASCII into the same
					// array. The stream covers only the re-encoded bytes.
					sbyte[] bytesItem = dBDataSet.getBytesItem(index - 1, num2);
					// The char array has one slot per byte, which is large enough because each
					// character takes at least one byte.
					char[] array = new char[bytesItem.Length];
					int charCount = conversion.CHARBytesToJavaChars(bytesItem, bytesItem.Length, array);
					if (getColumn && this.connection.db_access.getNlsRatio() > 1 && charCount > 0 && this.dbdescription != null && this.dbdescription.Length >= index)
					{
						int max_length = this.dbdescription[index - 1].max_length;
						if (max_length > 0 && charCount > max_length)
						{
							charCount = max_length;
						}
					}
					int byteCount = DBConversion.javaCharsToAsciiBytes(array, charCount, bytesItem);
					return new ByteArrayInputStream(bytesItem, 0, byteCount);
				}
			case 113:
				{
					BLOB bLOB = this.get_blob_value(dBDataSet, num, num2);
					return bLOB.asciiStreamValue();
				}
			case 112:
				{
					CLOB cLOB = this.get_clob_value(dBDataSet, num, num2);
					return cLOB.asciiStreamValue();
				}
			default:
				DBError.throwSqlException(4);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual InputStream getUnicodeStreamValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getUnicodeStreamValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.isNull(num, num2))
			{
				return null;
			}
			int num3 = dBDataSet.getType(num);
			DBConversion conversion = this.connection.conversion;
			switch (num3)
			{
			case 23:
			case 24:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return conversion.ConvertStream(oracleInputStream, 3);
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					return conversion.ConvertStream(new ByteArrayInputStream(bytesItem), 3);
				}
			case 1:
			case 8:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return conversion.ConvertStream(oracleInputStream, 1);
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					return conversion.ConvertStream(new ByteArrayInputStream(bytesItem), 1);
				}
			case 96:
				{
					if (dBDataSet.isStreamType(num))
					{
						// getStreamInternal returns the same stream item that the other branches
						// read directly.
						OracleInputStream streamValue = this.getStreamInternal(getColumn, index);
						if (streamValue == null)
						{
							return null;
						}
						return conversion.ConvertStream(streamValue, 1);
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					char[] array = new char[bytesItem.Length];
					int charCount = conversion.CHARBytesToJavaChars(bytesItem, bytesItem.Length, array);
					if (getColumn && this.connection.db_access.getNlsRatio() > 1 && charCount > 0 && this.dbdescription != null && this.dbdescription.Length >= index)
					{
						int max_length = this.dbdescription[index - 1].max_length;
						if (max_length > 0 && charCount > max_length)
						{
							charCount = max_length;
						}
					}
					// The UCS-2 output takes two bytes per character. For example, 5 characters
					// give a 10-byte stream.
					sbyte[] ucsBytes = new sbyte[charCount * 2];
					int byteCount = DBConversion.javaCharsToUcs2Bytes(array, charCount, ucsBytes);
					return new ByteArrayInputStream(ucsBytes, 0, byteCount);
				}
			default:
				DBError.throwSqlException(4);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual InputStream getBinaryStreamValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getBinaryStreamValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.isNull(num, num2))
			{
				return null;
			}
			switch (dBDataSet.getType(num))
			{
			case 1:
			case 8:
			case 23:
			case 24:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return oracleInputStream;
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					return new ByteArrayInputStream(bytesItem);
				}
			case 96:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream.isClosed())
						{
							DBError.throwSqlException(27);
						}
						if (oracleInputStream == null)
						{
							return null;
						}
						return oracleInputStream;
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					// The same length cap applies to type 96 binary reads, re-encoded into the
					// original byte array, so the stream covers only byteCount bytes.
					if (getColumn && this.connection.db_access.getNlsRatio() > 1 && bytesItem != null && this.dbdescription != null && this.dbdescription.Length >= index)
					{
						char[] array = new char[bytesItem.Length];
						DBConversion conversion = this.connection.conversion;
						int charCount = conversion.CHARBytesToJavaChars(bytesItem, bytesItem.Length, array);
						int max_length = this.dbdescription[index - 1].max_length;
						if (max_length > 0 && charCount > max_length)
						{
							charCount = max_length;
						}
						int byteCount = conversion.javaCharsToCHARBytes(array, charCount, bytesItem);
						return new ByteArrayInputStream(bytesItem, 0, byteCount);
					}
					return new ByteArrayInputStream(bytesItem);
				}
			case 113:
				{
					BLOB bLOB = this.get_blob_value(dBDataSet, num, num2);
					return bLOB.binaryStreamValue();
				}
			case 112:
				{
					CLOB cLOB = this.get_clob_value(dBDataSet, num, num2);
					return cLOB.binaryStreamValue();
				}
			default:
				DBError.throwSqlException(4);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual Reader getCharacterStreamValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getCharacterStreamValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			int num = index - 1;
			int num2;
			DBDataSet dBDataSet;
			if (getColumn)
			{
				dBDataSet = this.defines;
				num2 = this.current_row;
			}
			else
			{
				dBDataSet = this.binds_out;
				num2 = this.m_currentRank;
			}
			this.prepare_for_new_get(getColumn, index);
			if (dBDataSet.isNull(num, num2))
			{
				return null;
			}
			int num3 = dBDataSet.getType(num);
			DBConversion conversion = this.connection.conversion;
			switch (num3)
			{
			case 23:
			case 24:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return conversion.ConvertCharacterStream(oracleInputStream, 8);
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					// RAW values read as a character stream become hex text, so each byte takes
					// two characters.
					char[] array = new char[bytesItem.Length * 2];
					int charCount = DBConversion.RAWBytesToHexChars(bytesItem, bytesItem.Length, array);
					return new CharArrayReader(array, 0, charCount);
				}
			case 1:
			case 8:
				{
					// The form is looked up with the 0-based index, as getDBTypeForm expects.
					int form = this.getDBTypeForm(num);
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return conversion.ConvertCharacterStream(oracleInputStream, 9, (short)form);
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					string text;
					if (form == 2)
					{
						text = conversion.NCharBytesToString(bytesItem, bytesItem.Length);
					}
					else
					{
						text = conversion.CharBytesToString(bytesItem, bytesItem.Length);
					}
					return new StringReader(text);
				}
			case 96:
				{
					if (dBDataSet.isStreamType(num))
					{
						OracleInputStream oracleInputStream = (OracleInputStream)dBDataSet.getStreamItem(num, num2);
						if (oracleInputStream == null)
						{
							return null;
						}
						return conversion.ConvertCharacterStream(oracleInputStream, 9);
					}
					sbyte[] bytesItem = dBDataSet.getBytesItem(num, num2);
					string text = conversion.CharBytesToString(bytesItem, bytesItem.Length);
					// For type 96 text, the trailing characters beyond the described length are
					// cut away when the NLS ratio exceeds 1.
					if (getColumn && this.connection.db_access.getNlsRatio() > 1 && this.dbdescription != null && this.dbdescription.Length >= index && text != null)
					{
						int max_length = this.dbdescription[index - 1].max_length;
						if (max_length > 0 && StringImpl.length(text) > max_length)
						{
							text = StringImpl.substring(text, 0, max_length);
						}
					}
					return new StringReader(text);
				}
			case 113:
				{
					BLOB bLOB = this.get_blob_value(dBDataSet, num, num2);
					return bLOB.characterStreamValue();
				}
			case 112:
				{
					CLOB cLOB = this.get_clob_value(dBDataSet, num, num2);
					return cLOB.characterStreamValue();
				}
			default:
				DBError.throwSqlException(4);
				return null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual object getObjectValue(bool getColumn, int index)
		{
			return this.getObjectValue(getColumn, index, this.connection.getTypeMap());
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual object getObjectValue(bool getColumn, int index, Dictionary map)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getObjectValue(getColumn=").append(getColumn).append(", index=").append(index).append(", map)").ToString());
			}
			this.prepare_for_new_get(getColumn, index);
			int externalType = this.get_value_external_type(getColumn, index);
			// External type 0 means no type was requested, so the default mapping follows the
			// internal type. Otherwise the requested external type decides, and a NULL returns
			// null first.
			if (externalType == 0)
			{
				switch (this.get_value_type(getColumn, index))
				{
				case 1:
				case 8:
				case 96:
					return this.getStringValue(getColumn, index);
				case 2:
				case 6:
					// In J2EE 1.3 mode, a number with nonzero precision and scale -127 is returned
					// as a Double. All other numbers are returned as BigDecimal.
					if (this.connection.m_j2ee13Compliant && this.dbdescription[index - 1].precision != 0 && this.dbdescription[index - 1].scale == -127)
					{
						java.lang.Double result;
						if (this.wasNullValue())
						{
							result = null;
						}
						else
						{
							result = new java.lang.Double(this.getDoubleValue(getColumn, index));
						}
						return result;
					}
					// get_value_scale returns 0 in this class, and that value is passed along.
					return this.getBigDecimalValue(getColumn, index, this.get_value_scale(getColumn, index));
				case 23:
				case 24:
					return this.getBytesValue(getColumn, index);
				// Type 12 is returned as a Date in J2EE 1.3 mode and as a Timestamp otherwise.
				// Type 180 becomes a Timestamp, a TIMESTAMP or a DATE depending on the connection
				// flags.
				case 12:
					if (this.connection.m_j2ee13Compliant)
					{
						return this.getDateValue(getColumn, index);
					}
					return this.getTimestampValue(getColumn, index);
				case 180:
					if (this.connection.m_j2ee13Compliant)
					{
						return this.getTimestampValue(getColumn, index);
					}
					if (this.connection.m_v8compatible)
					{
						return this.getTIMESTAMPValue(getColumn, index);
					}
					return this.getDATEValue(getColumn, index);
				case 181:
					return this.getTIMESTAMPTZValue(getColumn, index);
				case 231:
					return this.getTIMESTAMPLTZValue(getColumn, index);
				case 182:
					return this.getINTERVALYMValue(getColumn, index);
				case 104:
					return this.getROWIDValue(getColumn, index);
				case 113:
					return this.getBLOBValue(getColumn, index);
				case 112:
					return this.getCLOBValue(getColumn, index);
				case 114:
					return this.getBFILEValue(getColumn, index);
				case 102:
					return this.getCursorValue(getColumn, index);
				case 109:
				{
					Datum namedTypeValue = this.getNamedTypeValue(getColumn, index);
					if (namedTypeValue == null)
					{
						return null;
					}
					if (namedTypeValue is STRUCT)
					{
						return ((STRUCT)namedTypeValue).toJdbc(map);
					}
					if (namedTypeValue is OPAQUE)
					{
						return ((OPAQUE)namedTypeValue).toJdbc(map);
					}
					// Other named values, such as arrays, are converted without the map.
					return namedTypeValue.toJdbc();
				}
				case 111:
					return this.getREFValue(getColumn, index);
				}
				DBError.throwSqlException(4);
				return null;
			}
			if (this.wasNullValue())
			{
				return null;
			}
			switch (externalType)
			{
			case -102:
				return this.getTIMESTAMPLTZValue(getColumn, index);
			case -101:
				return this.getTIMESTAMPTZValue(getColumn, index);
			case -100:
				return this.getTIMESTAMPValue(getColumn, index);
			case -13:
				return this.getBFILEValue(getColumn, index);
			case -10:
				return this.getCursorValue(getColumn, index);
			case -8:
				return this.getROWIDValue(getColumn, index);
			case -7:
				return new java.lang.Boolean(this.getBooleanValue(getColumn, index));
			case -6:
				return new java.lang.Byte(this.getByteValue(getColumn, index));
			case -5:
				return new Long(this.getLongValue(getColumn, index));
			case -4:
			case -3:
			case -2:
				return this.getBytesValue(getColumn, index);
			case -1:
			case 1:
			case 12:
				return this.getStringValue(getColumn, index);
			case 2:
			case 3:
			{
				int scale = this.get_value_scale(getColumn, index);
				return this.getBigDecimalValue(getColumn, index, scale);
			}
			case 4:
				return new Integer(this.getIntValue(getColumn, index));
			case 5:
				return new Short(this.getShortValue(getColumn, index));
			case 6:
			case 8:
				return new java.lang.Double(this.getDoubleValue(getColumn, index));
			case 7:
				return new Float(this.getFloatValue(getColumn, index));
			case 91:
				return this.getDateValue(getColumn, index);
			case 92:
				return this.getTimeValue(getColumn, index);
			case 93:
				return this.getTimestampValue(getColumn, index);
			case 2004:
				return this.getBLOBValue(getColumn, index);
			case 2005:
				return this.getCLOBValue(getColumn, index);
			case 2006:
				return this.getREFValue(getColumn, index);
			case 2000:
			case 2002:
			case 2003:
			case 2007:
			case 2008:
			{
				Datum namedTypeValue = this.getNamedTypeValue(getColumn, index);
				if (namedTypeValue is STRUCT)
				{
					// For external type 2008 the type map is not applied.
					return ((STRUCT)namedTypeValue).toJdbc(externalType == 2008 ? null : map);
				}
				return namedTypeValue.toJdbc();
			}
			}
			DBError.throwSqlException(4);
			return null;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual Datum getOracleObjectValue(bool getColumn, int index)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getOracleObjectValue(getColumn=").append(getColumn).append(", index=").append(index).append(")").ToString());
			}
			this.prepare_for_new_get(getColumn, index);
			int valueType = this.get_value_type(getColumn, index);
			switch (valueType)
			{
			case 1:
			case 8:
			case 96:
				return this.getCHARValue(getColumn, index);
			case 2:
			case 6:
				return this.getNUMBERValue(getColumn, index);
			case 12:
				return this.getDATEValue(getColumn, index);
			case 23:
			case 24:
				return this.getRAWValue(getColumn, index);
			case 104:
				return this.getROWIDValue(getColumn, index);
			case 109:
				return this.getNamedTypeValue(getColumn, index);
			case 111:
				return this.getREFValue(getColumn, index);
			case 112:
				return this.getCLOBValue(getColumn, index);
			case 113:
				return this.getBLOBValue(getColumn, index);
			case 114:
				return this.getBFILEValue(getColumn, index);
			case 180:
				return this.getTIMESTAMPValue(getColumn, index);
			case 181:
				return this.getTIMESTAMPTZValue(getColumn, index);
			case 182:
				return this.getINTERVALYMValue(getColumn, index);
			case 231:
				return this.getTIMESTAMPLTZValue(getColumn, index);
			}
			DBError.throwSqlException(4);
			return null;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual CustomDatum getCustomDatumValue(bool getColumn, int index, CustomDatumFactory factory)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getCustomDatumValue(getColumn=").append(getColumn).append(", index=").append(index).append(", factory)").ToString());
			}
			Datum oracleObjectValue = this.getOracleObjectValue(getColumn, index);
			return factory.create(oracleObjectValue, 0);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual ORAData getORADataValue(bool getColumn, int index, ORADataFactory factory)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 16, new StringBuffer("OracleStatement.getORADataValue(getColumn=").append(getColumn).append(", index=").append(index).append(", factory)").ToString());
			}
			Datum oracleObjectValue = this.getOracleObjectValue(getColumn, index);
			return factory.create(oracleObjectValue, 0);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual int get_column_index(string colname)
		{
			if (this.dbdescription == null)
			{
				this.describe();
			}
			int num = this.dbdescription.Length;
			for (int i = 0; i < num; i++)
			{
				// Column names match ignoring case. The first match wins and the result is
				// 1-based.
				if (StringImpl.equalsIgnoreCase(this.dbdescription[i].getColumnName(), colname))
				{
					return i + 1;
				}
			}
			// A name that matches no column raises error 6.
			DBError.throwSqlException(6);
			return 0;
		}
		
		[JavaFlags(0)]
		internal virtual int get_value_type(bool column, int index)
		{
			if (column)
			{
				return this.defines.getType(index - 1);
			}
			return this.binds_out.getType(index - 1);
		}
		
		[JavaFlags(0)]
		internal virtual int get_value_external_type(bool column, int index)
		{
			if (column)
			{
				return this.defines.getExternalType(index - 1);
			}
			return this.binds_out.getExternalType(index - 1);
		}
		
		[JavaFlags(0)]
		internal virtual int get_value_scale(bool column, int index)
		{
			return 0;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private BLOB get_blob_value(DBDataSet data, int defnIndex, int row)
		{
			sbyte[] bytesItem = data.getBytesItem(defnIndex, row);
			if (bytesItem == null)
			{
				return null;
			}
			return new BLOB(this.connection, bytesItem);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private CLOB get_clob_value(DBDataSet data, int defnIndex, int row)
		{
			sbyte[] bytesItem = data.getBytesItem(defnIndex, row);
			// The form comes from getDBTypeForm at the same 0-based index, so out-binds of PL/SQL
			// use the bind's form.
			int formOfUse = this.getDBTypeForm(defnIndex);
			if (bytesItem == null)
			{
				return null;
			}
			return new CLOB(this.connection, bytesItem, (short)formOfUse);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private BFILE get_bfile_value(DBDataSet data, int defnIndex, int row)
		{
			sbyte[] bytesItem = data.getBytesItem(defnIndex, row);
			if (bytesItem == null)
			{
				return null;
			}
			return new BFILE(this.connection, bytesItem);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool is_value_null(bool column, int index)
		{
			if (column)
			{
				return this.defines.isNull(index - 1, this.current_row);
			}
			return this.binds_out.isNull(index - 1, this.m_currentRank);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual int get_internal_type(int external_type)
		{
			// Maps a JDBC type code to an internal type. All integral and floating codes share
			// internal type 6. An unknown code is error 4.
			switch (external_type)
			{
			case -104:
				return 183;
			case -103:
				return 182;
			case -102:
				return 231;
			case -101:
				return 181;
			case -100:
				return 180;
			case -14:
				return 998;
			case -13:
				return 114;
			case -10:
				return 102;
			case -8:
				return 104;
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
				return 6;
			case -4:
				return 24;
			case -3:
			case -2:
				return 23;
			case -1:
				return 8;
			case 1:
				return 96;
			case 12:
				return 1;
			case 91:
			case 92:
				return 12;
			case 93:
				return 180;
			case 999:
				return 999;
			case 2002:
			case 2003:
			case 2007:
			case 2008:
				return 109;
			case 2004:
				return 113;
			case 2005:
				return 112;
			case 2006:
				return 111;
			}
			DBError.throwSqlException(4);
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void describe()
		{
			lock (this.connection)
			{
				lock (this)
				{
					// The describe result is cached. It is dropped only by a re-parse in
					// prepare_for_new_result or by cleanup.
					if (this.dbdescription == null)
					{
						try
						{
							this.connection.needLine();
							this.dbdescription = this.connection.db_access.describe(this.dbstmt);
						}
						catch (IOException e)
						{
							DBError.throwSqlException(e);
						}
					}
				}
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void freeLine()
		{
			if (this.streams != null)
			{
				try
				{
					this.streams.close();
				}
				catch (IOException e)
				{
					DBError.throwSqlException(e);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void initializeColumnsToFetch(DBDataSet theDataSet)
		{
			this.m_lastFetchedColumn = 0;
			this.m_currentDataSet = theDataSet;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaFlags(32)]
		internal virtual void fetchedFirstColumns()
		{
			// After a fetch, the columns up to the first stream column arrived in the fetch
			// itself. m_lastFetchedColumn records the last such column (0 if column 1 is a stream,
			// all columns if there are no streams), so fetchNextColumns can continue from there.
			int nextStreamColumn = this.getNextStreamColumn(1);
			if (nextStreamColumn > 0)
			{
				this.m_lastFetchedColumn = nextStreamColumn - 1;
				return;
			}
			if (nextStreamColumn == 0)
			{
				this.m_lastFetchedColumn = this.m_currentDataSet.getNoOfArgs();
				return;
			}
			this.m_lastFetchedColumn = 0;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		private int[] getNextFetchColumnRange()
		{
			// This advances past the column just consumed, normally a stream. It returns the
			// 1-based range from the column after it up to the column before the next stream, or
			// to the end. With streams at columns 2 and 5 out of 6, after column 2 the range is
			// 3..4.
			this.m_lastFetchedColumn++;
			if (this.m_currentDataSet == null)
			{
				return null;
			}
			int noOfArgs = this.m_currentDataSet.getNoOfArgs();
			if (noOfArgs == 0)
			{
				return null;
			}
			if (this.m_lastFetchedColumn >= noOfArgs)
			{
				return null;
			}
			// The value is the 0-based index of the next column, so this tests the column right
			// after the consumed one. If that is also a stream, it needs no bulk fetch and null is
			// returned.
			if (this.m_currentDataSet.isStreamType(this.m_lastFetchedColumn))
			{
				return null;
			}
			int[] array = new int[2];
			array[0] = this.m_lastFetchedColumn + 1;
			int nextStreamColumn = this.getNextStreamColumn(array[0]);
			if (nextStreamColumn > 0)
			{
				array[1] = nextStreamColumn - 1;
			}
			else
			{
				array[1] = noOfArgs;
			}
			this.m_lastFetchedColumn = array[1];
			return array;
		}
		
		/// <summary>
		/// Returns the 1-based index of the first stream column at or after nextColumn. It returns
		/// 0 when none follows and -1 when no data set or no columns exist. fetchedFirstColumns
		/// relies on all three outcomes being distinct.
		/// </summary>
		private int getNextStreamColumn(int nextColumn)
		{
			int result = -1;
			if (this.m_currentDataSet != null)
			{
				int noOfArgs = this.m_currentDataSet.getNoOfArgs();
				if (noOfArgs > 0)
				{
					int num = nextColumn - 1;
					// A start below 1 is treated as the first column.
					if (num < 0)
					{
						num = 0;
					}
					bool found = false;
					while (!found && num < noOfArgs)
					{
						if (this.m_currentDataSet.isStreamType(num))
						{
							result = num + 1;
							found = true;
						}
						num++;
					}
					if (!found)
					{
						result = 0;
					}
				}
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;"), JavaFlags(32)]
		internal virtual void fetchNextColumns()
		{
			int[] nextFetchColumnRange = this.getNextFetchColumnRange();
			if (nextFetchColumnRange != null)
			{
				DBAccess dBAccess = this.connection.db_access;
				try
				{
					this.m_isExecuting = true;
					// The range passed is 1-based and inclusive, as built by
					// getNextFetchColumnRange.
					dBAccess.fetch(this.dbstmt, this.m_currentDataSet, nextFetchColumnRange[0], nextFetchColumnRange[1]);
				}
				finally
				{
					this.m_isExecuting = false;
				}
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(16)]
		internal void ensureOpen()
		{
			if (this.closed)
			{
				DBError.throwSqlException(9);
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(16)]
		internal int parseSqlKind()
		{
			// The escape expansion must run before kind detection, so that "{call ...}" escapes
			// are classified by their expanded text.
			string sql = this.expandSqlEscapes(this.sql_query);
			this.sql_kind = this.getSqlKind(sql);
			this.array_sql = this.strToDbaccessBytes(sql);
			this.sql_string_changed = false;
			return this.sql_kind;
		}
		
		[JavaFlags(16), JavaThrownExceptions("1;java/sql/SQLException;")]
		internal string expandSqlEscapes(string sql)
		{
			if (!this.process_escapes)
			{
				return sql;
			}
			return this.connection.nativeSQL(sql);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(16)]
		internal sbyte[] strToDbaccessBytes(string sql)
		{
			return this.connection.conversion.StringToCharBytes(sql);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setFetchDirection(int direction)
		{
			// Only forward fetching is kept. A reverse or unknown direction is stored as forward
			// and adds warning 87, and any other value is rejected.
			if (direction == 1000)
			{
				this.default_fetch_direction = direction;
				return;
			}
			if (direction == 1001 || direction == 1002)
			{
				this.default_fetch_direction = 1000;
				this.m_warning = DBError.addSqlWarning(this.m_warning, 87);
				return;
			}
			DBError.throwSqlException(68, "setFetchDirection");
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getFetchDirection()
		{
			return this.default_fetch_direction;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setFetchSize(int rows)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, new StringBuffer("OracleStatement.setFetchSize(rows=").append(rows).append(")").ToString());
			}
			this.setPrefetchInternal(rows, false, true);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getFetchSize()
		{
			return this.getPrefetchInternal(true);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getResultSetConcurrency()
		{
			return ResultSetUtil.getUpdateConcurrency(this.m_userRsetType);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getResultSetType()
		{
			return ResultSetUtil.getScrollType(this.m_userRsetType);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Connection getConnection()
		{
			return this.connection;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setResultSetCache(oracle.jdbc.OracleResultSetCache cache)
		{
			try
			{
				if (cache == null)
				{
					DBError.throwSqlException(68);
				}
				if (this.m_cache != null)
				{
					this.m_cache.close();
				}
				this.m_cache = cache;
			}
			catch (IOException e)
			{
				DBError.throwSqlException(e);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setResultSetCache(OracleResultSetCache cache)
		{
			this.setResultSetCache((oracle.jdbc.OracleResultSetCache)cache);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OracleResultSetCache getResultSetCache()
		{
			return (OracleResultSetCache)this.m_cache;
		}
		
		private void initBatch()
		{
		}
		
		private int getBatchSize()
		{
			return this.m_batchItems.size();
		}
		
		private void addBatchItem(string sql)
		{
			this.m_batchItems.addElement(sql);
		}
		
		private string getBatchItem(int index)
		{
			return (string)this.m_batchItems.elementAt(index);
		}
		
		private void clearBatchItems()
		{
			this.m_batchItems.removeAllElements();
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		protected internal virtual void checkIfJdbcBatchExists()
		{
			// Direct execution is refused while addBatch items are pending, which keeps the
			// statement text and the batch apart.
			if (this.getBatchSize() > 0)
			{
				DBError.throwSqlException(81, "batch must be either executed or cleared");
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void addBatch(string sql)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, "OracleStatement.addBatch(sql)");
				OracleLog.print(this, 1, 16, 128, new StringBuffer("SQL: \"").append(sql).append("\"").ToString());
			}
			this.addBatchItem(sql);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void clearBatch()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 1, "OracleStatement.clearBatch()");
			}
			this.clearBatchItems();
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int[] executeBatch()
		{
			lock (this.connection)
			{
				lock (this)
				{
					int index = 0;
					int batchSize = this.getBatchSize();
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 16, 1, new StringBuffer("OracleStatement.executeBatch(): batch size is ").append(batchSize).ToString());
					}
					// An empty batch returns an empty array without touching the server.
					if (batchSize <= 0)
					{
						return new int[0];
					}
					int[] updateCounts = new int[batchSize];
					this.ensureOpen();
					// Closes any open result set and resets the row state before the batch reuses
					// the cursor.
					this.prepare_for_new_result(true);
					this.noMoreUpdateCounts = false;
					try
					{
						try
						{
							this.connection.needLine();
							for (index = 0; index < batchSize; index++)
							{
								string text = this.getBatchItem(index);
								// Each item gets escape expansion, byte conversion and kind
								// detection, the same steps parseSqlKind applies, but sql_query
								// and array_sql are left untouched.
								string expandedSql = this.expandSqlEscapes(text);
								sbyte[] sqlArray = this.strToDbaccessBytes(expandedSql);
								int sqlKind = this.getSqlKind(expandedSql);
								if (OracleLog.TRACE)
								{
									OracleLog.print(this, 1, 16, 32, new StringBuffer("batch item ").append(index).append(": stmt_type=").append(sqlKind).ToString());
									OracleLog.print(this, 1, 16, 32, new StringBuffer("expanded SQL: ").append(expandedSql).ToString());
								}
								// A query in a batch stops it with a BatchUpdateException carrying
								// the counts gathered so far. The failing index is the 0-based
								// position.
								if (sqlKind == 0)
								{
									DBError.throwBatchUpdateException(80, new StringBuffer("invalid SELECT batch command ").append(index).ToString(), index, updateCounts);
								}
								// The cursor is opened lazily, the first time a batch item needs
								// it.
								this.open();
								// Each item is parsed and executed on its own with no binds. A
								// negative count is treated as failure.
								updateCounts[index] = this.parseExecuteFetchWithTimeout(this.dbstmt, (sbyte)sqlKind, sqlArray, null, 1, null, 1);
								if (updateCounts[index] < 0)
								{
									DBError.throwBatchUpdateException(81, new StringBuffer("command return value ").append(updateCounts[index]).ToString(), index, updateCounts);
								}
							}
						}
						catch (IOException ex)
						{
							DBError.throwBatchUpdateException(81, ex.getMessage(), index, updateCounts);
						}
						catch (java.sql.SQLException ex)
						{
							// A BatchUpdateException raised above is rethrown unchanged. Other SQL
							// errors are wrapped with the index and the partial counts.
							if (ex is oracle.jdbc2.BatchUpdateException)
							{
								throw;
							}
							DBError.throwBatchUpdateException(81, ex.getMessage(), index, updateCounts);
						}
					}
					finally
					{
						// The batch is cleared even on failure, so a failed batch cannot be re-run
						// by calling executeBatch again.
						this.clearBatchItems();
					}
					return updateCounts;
				}
			}
		}
		
		public virtual DBDataSet getBinds()
		{
			return null;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void notify_close_rset()
		{
			this.m_scrollRset = null;
			this.end_of_result_set();
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getRevisedSql()
		{
			return ResultSetUtil.removeForUpdate(this.m_revisedSql);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getOriginalSql()
		{
			return this.m_originalSql;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual bool isRegularResultSet()
		{
			return this.m_userRsetType == DEFAULT_RSET_TYPE;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void scrollStmt_cleanup(bool all)
		{
			if (all)
			{
				this.m_originalSql = null;
				this.m_revisedSql = null;
			}
			if (this.m_scrollRset != null)
			{
				this.m_scrollRset.close();
				this.m_scrollRset = null;
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private OracleResultSet doScrollStmtExecuteQuery(string sql)
		{
			// A scrollable request first drops any earlier scroll result set. Non-queries then run
			// as plain executes and return null.
			this.scrollStmt_cleanup(true);
			// The kind is detected from the caller's text before any identifier is added.
			this.parseSqlKind();
			if (this.sql_kind != 0)
			{
				this.doExecuteWithTimeout();
				return null;
			}
			this.m_originalSql = sql;
			bool succeeded = true;
			string failureMessage = null;
			// Result set types that need a row identifier run revised SQL with an added identifier
			// column. If that fails, the original SQL runs with a reduced type (3 above type 3,
			// otherwise 1), and the swap is reported as warning 91.
			if (!this.m_needToAddIdentifier)
			{
				this.doExecuteWithTimeout();
				this.current_result_set = new OracleResultSetImpl(this.connection, this);
				// Without an identifier, the requested type is used as it is.
				this.m_realRsetType = this.m_userRsetType;
			}
			else
			{
				try
				{
					this.m_revisedSql = ResultSetUtil.addIdentifierToSql(sql);
					this.need_to_parse = true;
					this.sql_string_changed = true;
					// sql_query holds the revised text only for this attempt. The fallback puts
					// the original text back.
					this.sql_query = this.m_revisedSql;
					this.prepare_for_new_result(true);
					if (this.columns_defined_by_user)
					{
						// The user's defines must follow the revised SQL. A row identifier define
						// is put in front, and it is removed again when falling back.
						this.adjustUserDefines(1);
					}
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 16, 32, this.m_revisedSql);
					}
					this.doExecuteWithTimeout();
					this.current_result_set = new OracleResultSetImpl(this.connection, this);
				}
				catch (java.sql.SQLException ex)
				{
					succeeded = false;
					failureMessage = ex.getMessage();
					if (OracleLog.TRACE)
					{
						StringWriter stringWriter = new StringWriter();
						PrintWriter printWriter = new PrintWriter(stringWriter);
						ex.printStackTrace(printWriter);
						OracleLog.print(this, 1, 16, 64, stringWriter.ToString());
					}
				}
				if (succeeded)
				{
					this.m_realRsetType = this.m_userRsetType;
				}
				else
				{
					if (this.m_userRsetType > 3)
					{
						this.m_realRsetType = 3;
					}
					else
					{
						this.m_realRsetType = 1;
					}
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 16, 32, new StringBuffer("Trying type ").append(this.m_realRsetType).append("...").ToString());
					}
					this.need_to_parse = true;
					this.sql_string_changed = true;
					this.sql_query = sql;
					this.prepare_for_new_result(true);
					if (this.columns_defined_by_user)
					{
						this.adjustUserDefines(-1);
					}
					this.doExecuteWithTimeout();
					this.current_result_set = new OracleResultSetImpl(this.connection, this);
					succeeded = true;
				}
			}
			if (this.current_result_set == null || !succeeded)
			{
				// Reached when no result set was created, and it reports error 1 with the given
				// message.
				DBError.check_error(1, "Unable to create result set");
			}
			else
			{
				// The real type differs from the requested one only after a fallback, and then the
				// warning carries the first failure's message.
				if (this.m_userRsetType != this.m_realRsetType)
				{
					this.m_warning = DBError.addSqlWarning(this.m_warning, 91, failureMessage);
				}
				this.m_scrollRset = ResultSetUtil.createScrollResultSet(this, this.current_result_set, this.m_realRsetType);
				return this.m_scrollRset;
			}
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
		internal virtual void adjustUserDefines(int addOrRemove)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 32, new StringBuffer("current length = ").append(this.defines.getNoOfArgs()).ToString());
			}
			if (addOrRemove == 1)
			{
				this.defines.prependRowidColumn();
			}
			else if (addOrRemove == -1)
			{
				this.columns_defined_by_user = true;
				this.need_to_prepare_define_buffer = true;
				this.defines.removeRowidColumn();
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setAutoRefetch(bool arf)
		{
			this.m_autoRefetch = arf;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getAutoRefetch()
		{
			return this.m_autoRefetch;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized), Obsolete]
		public virtual int creationState()
		{
			return this.m_creationState;
		}
		
		public virtual bool isColumnSetNull(int param)
		{
			// The answer is the same for every column, because param is not used.
			return this.columnSetNull;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isNCHAR(int param)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 16, 32, new StringBuffer("isNCHAR (index = ").append(param).append(")  ").append(this.getDBDescription()[param].FormOfUse == 2).ToString());
			}
			return this.getDBDescription()[param].FormOfUse == 2;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getMoreResults(int param)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual ResultSet getGeneratedKeys()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int executeUpdate(string param, int param_2)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return -1;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int executeUpdate(string param, int[] param_2)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return -1;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int executeUpdate(string param, string[] param_2)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return -1;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool execute(string param, int param_2)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool execute(string param, int[] param_2)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool execute(string param, string[] param_2)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}
				
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getResultSetHoldability()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaFlags(8)]
		static OracleStatement()
		{
			DEFAULT_RSET_TYPE = 1;
			ACTIVE = 1;
			CACHED = 2;
			NON_CACHED = 3;
		}
		
		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
