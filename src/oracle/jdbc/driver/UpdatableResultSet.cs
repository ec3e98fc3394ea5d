/*
 * Makes a scrollable result set updatable by wrapping it: reads, cursor moves and fetch settings
 * pass through to the wrapped m_rset, while update calls land in a per-column row buffer that
 * getters consult first when the insert row is active or the column has a pending edit. User
 * column i is wrapped column i + 1, because wrapped column 1 carries the ROWID that identifies the
 * row on the server. insertRow, updateRow and deleteRow build SQL around the owning statement's
 * query, re-bind that query's own parameters first, then bind buffered values and, for update and
 * delete, the ROWID. For a result set backed by a client-side cache, successful updates and
 * deletes are mirrored into the cache. Moving the cursor discards buffered values that were not
 * yet written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using oracle;
using oracle.sql;
using oracle.jdbc.dbaccess;
using oracle.jdbc.@internal;

namespace oracle.jdbc.driver
{
    public partial class UpdatableResultSet : BaseResultSet
    {
        /// <summary>
        /// The only updateability init accepts; getConcurrency reports the same value back.
        /// </summary>
        internal const int s_concurrencyType = 1008;
        internal const int s_beginColumnIndex = 1;
        /// <summary>
        /// Connection taken from the scroll statement; it prepares the insert, update and delete
        /// statements and supplies the character set information used by stream reads and writes.
        /// </summary>
        internal OracleConnection m_conn;
        /// <summary>
        /// Wrapped result set that receives all reads, cursor moves and fetch settings, with column
        /// indexes shifted up by one; its column 1 is the ROWID bound in the WHERE clause of update
        /// and delete.
        /// </summary>
        internal OracleResultSet m_rset;
        /// <summary>
        /// True only when built over a ScrollableResultSet cache; then execute_updateRow and
        /// execute_deleteRow also change the cached row.
        /// </summary>
        internal bool m_isCachedRset;

        /// <summary>
        /// Owning statement; it supplies the query text for the generated SQL, the bind values that
        /// are copied into it, and the auto-refetch setting, and it is told when this result set
        /// closes.
        /// </summary>
        internal ScrollRsetStatement m_scrollStmt;
        // Statements prepared on first use for deleteRow, insertRow and updateRow, kept until close.
        private OraclePreparedStatement m_deleteStmt;
        private OraclePreparedStatement m_insertStmt;
        /// <summary>
        /// Unlike the other two, m_updateStmt is closed and cleared after every execute, because
        /// its SET list depends on which columns changed.
        /// </summary>
        private OraclePreparedStatement m_updateStmt;
        /// <summary>
        /// Metadata of the wrapped result set, fetched lazily by getInternalMetadata; it is indexed
        /// like the wrapped columns, so callers pass a user column plus one.
        /// </summary>
        internal java.sql.ResultSetMetaData m_metadata;
        // result set type
        private int m_type;

        // column count
        private int m_columnCount;

        // sql for insert/update/delete
        private String m_updateSql1;
        /// <summary>
        /// m_updateSql1 caches the 'update (query) set ' prefix and m_updateSql2 the ROWID WHERE
        /// suffix; only the SET list between them is rebuilt for each updateRow.
        /// </summary>
        private String m_updateSql2;

        // array containing columns changed indexes for row updater
        private int[] m_idxColsChanged;
        // array containing row column values for row updater/inserter
        private Object[] m_rowBuffer;
        // array containing indicator for null values
        private bool[] m_nullIndicator;
        // two dimentional array to hold cache type info
        // for setting stream parametera.
        // m_typeInfo[column index, 0] holds cache type
        // m_typeInfo[column index, 1] holds stream info
        // stream info indicates stream data is raw or char
        private Int32[][] m_typeInfo;
        // flags for identifing common update actions
        private bool m_isInserting;
        /// <summary>
        /// m_isInserting is set by moveToInsertRow and m_isUpdating by the first buffer write
        /// outside the insert row; getters read from the buffer while either holds, and any cursor
        /// move clears both through cancelRowChanges.
        /// </summary>
        private bool m_isUpdating;
        // flag for wasNull parameter
        private int m_wasNull;

        /// <summary>
        /// Values of m_wasNull, written by each getter for wasNull to read. VALUE_UNKNOWN is stored
        /// before the getter's work, so a getter that fails part-way leaves wasNull raising an
        /// error; VALUE_IN_RSET makes wasNull ask the wrapped result set.
        /// </summary>
        private const int VALUE_NULL = 1;
        private const int VALUE_NOT_NULL = 2;
        private const int VALUE_UNKNOWN = 3;
        private const int VALUE_IN_RSET = 4;

        /// <summary>
        /// Stream kinds stored in m_typeInfo[i][1] by updateAsciiStream and updateBinaryStream to
        /// choose the setter at bind time; getUnicodeStream also passes them to
        /// DBConversion.ConvertStream.
        /// </summary>
        private const int ASCII_STREAM = 1;
        private const int BINARY_STREAM = 2;
        private const int UNICODE_STREAM = 3;
        /// <summary>
        /// Byte threshold at or below which ascii and binary stream updates are read into memory at
        /// once; larger streams are stored as they are and read only when bound. Set in the static
        /// constructor.
        /// </summary>
        private static Int32 _MIN_STREAM_SIZE;
        // Constructor specifically for scrollable result sets from cachedRowset

        public UpdatableResultSet(ScrollRsetStatement scrollStmt, ScrollableResultSet rset, int type, Int32 updateability) : base()
        {
            init(scrollStmt, rset, type, updateability);
            // Runs on the cache only after init has validated the arguments, so a rejected call
            // leaves the cache untouched.
            rset.resetBeginColumnIndex();
            // Enables the cache maintenance done in execute_updateRow and execute_deleteRow.
            m_isCachedRset = true;
        }
        /// <summary>
        /// Constructor specifically for scroll result sets from our own ResultSet class
        /// that is, this scrollable result sets clients are fetched from server side.
        /// </summary>
        /// <param name="scrollStmt"></param>
        /// <param name="rset"></param>
        /// <param name="type"></param>
        /// <param name="updateability"></param>
        public UpdatableResultSet(ScrollRsetStatement scrollStmt, OracleResultSetImpl rset, int type, Int32 updateability) : base()
        {
            // Server-fetched result set: there is no cache to keep in step, so updates and deletes
            // only run SQL.
            init(scrollStmt, rset, type, updateability);
            m_isCachedRset = false;
        }

        /// <summary>
        /// Shared setup for both constructors: validates the arguments, then resets every buffer,
        /// cached statement, cached SQL fragment and flag to its empty state so the lazy allocation
        /// elsewhere starts from null.
        /// </summary>
        private void init(ScrollRsetStatement scrollStmt, OracleResultSet rset, int type, Int32 updateability)
        {
  
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 1, 32, 16,
                               "UpdatableResultSet.UpdatableResultSet(scrollStmt, rset, type= " + type
                               + " update=" + updateability + ")");
            }

            

            // A null statement or result set, or any updateability other than s_concurrencyType,
            // is rejected before any field is set.
            if (scrollStmt == null ||
                rset == null ||
                updateability != s_concurrencyType)
            {
                DBError.throwSqlException(68);
            }

            // The cast requires the statement's connection to be an OracleConnection; it is the
            // connection all generated DML runs on.
            m_conn = (OracleConnection)scrollStmt.getConnection();
            m_rset = rset;
            m_scrollStmt = scrollStmt;
            m_type = type;
            // m_autoRefetch comes from the base class; for a cached result set it chooses between
            // refetching the updated row and copying buffered values into the cache.
            m_autoRefetch = scrollStmt.getAutoRefetch();
            m_deleteStmt = null;
            m_insertStmt = null;
            m_updateSql1 = null;
            m_updateSql2 = null;
            m_updateStmt = null;
            m_idxColsChanged = null;
            m_rowBuffer = null;
            m_nullIndicator = null;
            m_typeInfo = null;
            m_isInserting = false;
            m_isUpdating = false;
            // -1 matches none of the VALUE_ constants, so wasNull raises an error until some
            // getter has run.
            m_wasNull = -1;
            m_metadata = null;
            // Zero means not yet computed; getColumnCount fills it on first use.
            m_columnCount = 0;

            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 1, 32, 16,
                               "UpdatableResultSet.UpdatableResultSet:return");
            }
        }

        //
        // implementation of java.sql.ResultSet
        //

        /// <summary>
        /// Overwrote close to flush row buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void close()
        {
            // Resources close first: the wrapped result set, then each prepared statement that was
            // created, then the owning statement is notified; references are dropped only after
            // that.
            if (m_rset != null)
            {
                m_rset.close();
            }

            // close prepared statements
            if (m_insertStmt != null)
            {
                m_insertStmt.close();
            }
            if (m_updateStmt != null)
            {
                m_updateStmt.close();
            }
            if (m_deleteStmt != null)
            {
                m_deleteStmt.close();
            }

            // if this is scrollable, removeResultSetFromMap();
            if (m_scrollStmt != null)
            {
                // Lets the owning statement drop its reference to this result set.
                m_scrollStmt.notify_close_rset();
            }

            // Must run before m_rowBuffer is nulled below, because it clears the buffer contents
            // while leaving insert mode.
            cancelRowInserts();

            // After these assignments the object holds no connection, result set or buffers, so it
            // cannot be reused.
            m_conn = null;
            m_rset = null;
            m_scrollStmt = null;
            m_metadata = null;
            m_scrollStmt = null;
            m_deleteStmt = null;
            m_insertStmt = null;
            m_updateSql1 = null;
            m_updateSql2 = null;
            m_updateStmt = null;
            m_idxColsChanged = null;
            m_rowBuffer = null;
            m_nullIndicator = null;
            m_typeInfo = null;
        }

        /// <summary>
        /// Return true if last retrendved value is NULL
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool wasNull()
        {
            // Answers from the state the last getter stored: buffer reads store null or not-null
            // directly, while reads passed through store VALUE_IN_RSET so the wrapped result set
            // decides.
            switch (m_wasNull)
            {
                case VALUE_NULL:
                    return true;

                case VALUE_NOT_NULL:
                    return false;

                case VALUE_IN_RSET:
                    return m_rset.wasNull();
            }

            // Reached for VALUE_UNKNOWN and the initial -1, i.e. before any getter ran or after
            // one failed part-way.
            DBError.throwSqlException(24);
            return false;
        }

        /// <summary>
        /// Return the user column starting index for UpdatableResultSet. 
        /// Note: this is a JDBC 1.x start index.
        /// For UpdatableResultSet, it is 1.
        /// </summary>
        /// <returns></returns>
        public override int getFirstUserColumnIndex()
        {
            // User columns start at 1 here even though wrapped column 1 is the ROWID; every getter
            // adds one when delegating.
            return 1;
        }
        /// <summary>
        /// Return this Statement Object.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Statement getStatement()
        {
            // The cast requires the scroll statement to also be a java.sql.Statement.
            return (java.sql.Statement)m_scrollStmt;
        }

        /// <summary>
        /// Reads the warning (if any) from the underlying ResultSet object 
        /// and return it. Reads the wanrings (if any) from this 
        /// UpdatableResultSet object (which are added by the internal 
        /// re-execution of refresh rows or setting row buffer parameter) 
        /// and append it to the warning chain returned from underlying 
        /// ResultSet.
        /// </summary>
        /// <returns></returns>
        public override java.sql.SQLWarning getWarnings()
        {
            // Warnings of the wrapped result set are fetched on every call and hung after this
            // object's own chain.
            java.sql.SQLWarning origWarning = m_rset.getWarnings();
            if (m_warning == null)
            {
                // no warning from this updatable result set
                return origWarning;
            }

            // has warning from this updatable result set
            java.sql.SQLWarning tmpWarning = m_warning;
            // Walks to the last local warning, stopping early at a link that already points to the
            // wrapped chain. Example: local chain A -> B, wrapped chain R. The first call reaches
            // B, finds no next, and links B -> R; a second call stops at B because its next is R,
            // so nothing is linked twice.
            while (tmpWarning.getNextWarning() != null && tmpWarning.getNextWarning() != origWarning)
            {
                tmpWarning = tmpWarning.getNextWarning();
            }

            // append, unless an earlier call already linked the chain here (setNextWarning
            // appends at the end of the whole chain, which would close it into a cycle)
            if (tmpWarning.getNextWarning() == null)
            {
                tmpWarning.setNextWarning(origWarning);
            }
            // The combined chain is headed by the local warnings, with the wrapped ones after
            // them.
            return m_warning;
        }

        /// <summary>
        /// Clears this UpdatableResultSet's warning and thoes from the 
        /// underlying ResultSet.
        /// </summary>
        public override void clearWarnings()
        {
            // Clears both chains; afterwards getWarnings returns only what the wrapped result set
            // collects anew.
            m_warning = null;
            m_rset.clearWarnings();
        }

        //
        // implementation of 5.0 java.sql.ResultSet
        //

        /// <summary>
        /// Cancel if update/insert action has been done on the row buffer
        /// before proceeding to next()
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool next()
        {
            // cancel row update if any
            cancelRowChanges();
            // Buffered insert or update values not yet written are dropped before the cursor
            // moves, so they never apply to another row.
            return m_rset.next();
        }

        // information
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool isBeforeFirst()
        {
            // Position queries pass straight through and leave any pending buffer intact.
            return m_rset.isBeforeFirst();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool isAfterLast()
        {
            return m_rset.isAfterLast();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool isFirst()
        {
            return m_rset.isFirst();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool isLast()
        {
            return m_rset.isLast();
        }

        // scrolling
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void beforeFirst()
        {
            // cancel row update if any
            cancelRowChanges();
            m_rset.beforeFirst();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void afterLast()
        {
            // cancel row update if any
            cancelRowChanges();
            m_rset.afterLast();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool first()
        {
            // cancel row update if any
            cancelRowChanges();
            return m_rset.first();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool last()
        {
            // cancel row update if any
            cancelRowChanges();
            return m_rset.last();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int getRow()
        {
            // Row numbers are not shifted, only column indexes; execute_updateRow and
            // execute_deleteRow use this number to find the cached row.
            return m_rset.getRow();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool absolute(int row)
        {
            // cancel row update if any
            cancelRowChanges();
            // row goes to the wrapped result set unchanged, after pending changes are discarded
            // like in next.
            return m_rset.absolute(row);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool relative(int row)
        {
            // cancel row update if any
            cancelRowChanges();
            return m_rset.relative(row);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool previous()
        {
            // cancel row update if any
            cancelRowChanges();
            return m_rset.previous();
        }

        //
        // implementation of data retriever methods defined in OracleResultSet
        //
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override Datum getOracleObject(int columnIndex)
        {
            // Pattern shared by every getter below: the row buffer answers when the insert row is
            // active, even for columns never set, which read as null, or when this column has a
            // pending update; otherwise the call goes to the wrapped result set at columnIndex +
            // 1.
            Datum datum = null;
            // Stored before any work, so a failure in between leaves wasNull signalling an error
            // instead of a stale answer.
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                // A null slot counts as SQL NULL whether it came from updateNull or was never set
                // on the insert row.
                setIsNull(datum == null);
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                // Shifted past the leading ROWID column of the wrapped result set; e.g. user
                // column 2 reads wrapped column 3.
                datum = m_rset.getOracleObject(columnIndex + 1);
            }

            return datum;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override String getString(int columnIndex)
        {
            String data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // Conversion to text is left to the buffered Datum's stringValue.
                    data = datum.stringValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getString(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool getBoolean(int columnIndex)
        {
            // The value travels as 0 or 1 in an int and becomes a bool at return, so a null
            // buffered value yields false with wasNull true.
            int data = 0;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    data = (datum.booleanValue() ? 1 : 0);
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = (m_rset.getBoolean(columnIndex + 1) ? 1 : 0);
            }

            return (data != 0);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override sbyte getByte(int columnIndex)
        {
            // A null buffered value reads as 0; wasNull then tells it apart from a stored zero.
            int data = 0;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    data = datum.byteValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getByte(columnIndex + 1);
            }
            return (sbyte)data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override short getShort(int columnIndex)
        {
            int data = 0;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // Reuses getLong for the buffered value, which also stores the null state; a null
                // buffered value gives 0.
                long longData = getLong(columnIndex);
                // Range check before narrowing: e.g. a buffered 40000 exceeds short.MaxValue 32767
                // and is passed to DBError.check_error with the method name.
                if ((longData > short.MaxValue) ||
                  (longData < short.MinValue))
                {
                    DBError.check_error(26, "getShort");
                }
                data = (short)longData;
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getShort(columnIndex + 1);
            }

            return (short)data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int getInt(int columnIndex)
        {
            int data = 0;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // Each numeric getter relies on the buffered Datum's own conversion, such as
                    // intValue here.
                    data = datum.intValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getInt(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override long getLong(int columnIndex)
        {
            long data = 0;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // longValue of the buffered Datum; the wrapped path returns whatever the
                    // wrapped result set converts.
                    data = datum.longValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getLong(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override float getFloat(int columnIndex)
        {
            float data = 0;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // Read as float from the Datum, not narrowed from a double here.
                    data = datum.floatValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getFloat(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override double getDouble(int columnIndex)
        {
            double data = 0.0;
            setIsNull(VALUE_UNKNOWN);
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // Read as double from the Datum; a null slot leaves 0.0.
                    data = datum.doubleValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getDouble(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.math.BigDecimal getBigDecimal(int columnIndex, int scale)
        {
            java.math.BigDecimal data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // Both BigDecimal overloads read the same buffered Datum the same way.
                    data = datum.bigDecimalValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getBigDecimal(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override sbyte[] getBytes(int columnIndex)
        {
            // Returns null both for SQL NULL and for an unset insert-row column; an empty array is
            // returned as it is, with wasNull false.
            sbyte[] data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    data = datum.getBytes();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getBytes(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Date getDate(int columnIndex)
        {
            java.sql.Date data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                oracle.sql.Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // dateValue of the buffered Datum; getDate with a calendar takes a different
                    // route through getOracleObject.
                    data = datum.dateValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getDate(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Time getTime(int columnIndex)
        {
            java.sql.Time data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                oracle.sql.Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // timeValue of the buffered Datum; the value is not adjusted by any calendar.
                    data = datum.timeValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getTime(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Timestamp getTimestamp(int columnIndex)
        {
            java.sql.Timestamp data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                oracle.sql.Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // timestampValue of the buffered Datum, with no calendar adjustment.
                    data = datum.timestampValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getTimestamp(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.InputStream getAsciiStream(int columnIndex)
        {
            java.io.InputStream stream = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // Streams above the in-memory threshold are still held as raw stream objects and
                // are handed back unchanged. Anything else goes through getRowBufferDatumAt, which
                // converts it to a Datum and stores that Datum in the slot in place of the
                // original object.
                Object obj = getRowBufferAt(columnIndex);
                setIsNull(obj == null);
                if (obj != null)
                {
                    // Only the object's type is checked, so an InputStream stored by
                    // updateBinaryStream is returned here as well.
                    if (obj is java.io.InputStream)
                    {
                        // return cached stream
                        stream = (java.io.InputStream)obj;
                    }
                    else
                    {
                        // return converted stream
                        stream = getRowBufferDatumAt(columnIndex).asciiStreamValue();
                    }
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                stream = m_rset.getAsciiStream(columnIndex + 1);
            }

            return stream;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.InputStream getUnicodeStream(int columnIndex)
        {
            java.io.InputStream stream = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Object obj = getRowBufferAt(columnIndex);
                setIsNull(obj == null);
                if (obj != null)
                {
                    if (obj is java.io.InputStream)
                    {
                        // return cached stream
                        stream = (java.io.InputStream)obj;
                    }
                    else
                    {
                        // return converted stream
                        Datum datum = getRowBufferDatumAt(columnIndex);
                        // Non-stream values are re-encoded from their raw bytes: a RAW goes
                        // through ConvertStream as UNICODE_STREAM and a CHAR as ASCII_STREAM; any
                        // other Datum type is passed to DBError.check_error.
                        DBConversion convert = m_conn.conversion;
                        // The bytes are read once and wrapped in a ByteArrayInputStream for
                        // whichever conversion applies.
                        sbyte[] raw = datum.shareBytes();

                        if (datum is RAW)
                        {
                            java.io.ByteArrayInputStream in_Renamed = new java.io.ByteArrayInputStream(raw);
                            stream = convert.ConvertStream(in_Renamed, UNICODE_STREAM);
                        }
                        else if (datum is CHAR)
                        {
                            java.io.ByteArrayInputStream in_Renamed = new java.io.ByteArrayInputStream(raw);
                            stream = convert.ConvertStream(in_Renamed, ASCII_STREAM);
                        }
                        else
                        {
                            DBError.check_error(4, "getUnicodeStream");
                        }

                    }
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                stream = m_rset.getUnicodeStream(columnIndex + 1);
            }

            return stream;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.InputStream getBinaryStream(int columnIndex)
        {
            java.io.InputStream stream = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // Same cached-stream shortcut as getAsciiStream; an ascii stream stored by
                // updateAsciiStream is also returned unchanged here, because only the object's
                // type is checked.
                Object obj = getRowBufferAt(columnIndex);
                setIsNull(obj == null);
                if (obj != null)
                {
                    if (obj is java.io.InputStream)
                    {
                        // return cached stream
                        stream = (java.io.InputStream)obj;
                    }
                    else
                    {
                        // return converted stream
                        stream = getRowBufferDatumAt(columnIndex).binaryStreamValue();
                    }
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                stream = m_rset.getBinaryStream(columnIndex + 1);
            }

            return stream;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override Object getObject(int columnIndex)
        {
            Object value = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // getOracleObject stores the null state itself; toJdbc then turns the Datum into
                // its JDBC-level object.
                Datum datum = getOracleObject(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // get from row buffer
                    value = datum.toJdbc();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                value = m_rset.getObject(columnIndex + 1);
            }

            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.Reader getCharacterStream(int columnIndex)
        {

            java.io.Reader reader = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // Only a Reader stored by updateCharacterStream above its threshold is returned
                // unchanged; a buffered InputStream or Datum is converted through
                // getRowBufferDatumAt and characterStreamValue.
                Object obj = getRowBufferAt(columnIndex);
                setIsNull(obj == null);
                if (obj != null)
                {
                    if (obj is java.io.Reader)
                    {
                        // return cached stream
                        reader = (java.io.Reader)obj;
                    }
                    else
                    {
                        // return converted stream
                        reader = getRowBufferDatumAt(columnIndex).characterStreamValue();
                    }
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                reader = m_rset.getCharacterStream(columnIndex + 1);
            }

            return reader;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.math.BigDecimal getBigDecimal(int columnIndex)
        {

            java.math.BigDecimal data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                Datum datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    data = datum.bigDecimalValue();
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getBigDecimal(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override Object getObject(int columnIndex, java.util.Dictionary map)
        {

            Object value = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // Only a STRUCT uses the type map; other Datums convert through plain toJdbc.
                Datum datum = getOracleObject(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // get from row buffer
                    if (datum is STRUCT)
                    {
                        value = ((STRUCT)datum).toJdbc(map);
                    }
                    else
                    {
                        value = datum.toJdbc();
                    }
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                // The map is passed to the wrapped result set unchanged.
                value = m_rset.getObject(columnIndex + 1, map);
            }

            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc2.Ref getRef(int i)
        {
            // The JDBC-typed accessors here and below delegate to the Oracle-typed getters, which
            // hold the buffer logic; the cast only changes the static type.
            return (oracle.jdbc2.Ref)getREF(i);
        }


        /// <summary>
        /// Overwrote JDBC3.0 new method, Get the value of a BLOB column as a java.sql.Blob object 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc2.Blob getBlob(int i)
        {
            return (oracle.jdbc2.Blob)getBLOB(i);
        }



        /// <summary>
        /// Overwrote JDBC3.0 new method, Get the value of a CLOB column as a java.sql.Clob object 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc2.Clob getClob(int i)
        {
            return (oracle.jdbc2.Clob)getCLOB(i);
        }

        /// <summary>
        /// Overwrote JDBC3.0 new method, Get the value of an ARRAY column as a java.sql.Array object 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc2.Array getArray(int i)
        {
            return (oracle.jdbc2.Array)getARRAY(i);
        }

        /// <summary>
        /// Overwrote JDBC 5.0
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="cal"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Date getDate(int columnIndex, java.util.Calendar cal)
        {
            java.sql.Date data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // The value comes from getOracleObject; a DATE uses its calendar-aware conversion
                // directly, and any other Datum is first turned into a DATE built from its string
                // value.
                oracle.sql.Datum datum = getOracleObject(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // get from row buffer
                    if (datum is oracle.sql.DATE)
                    {
                        data = ((DATE)datum).dateValue(cal);
                    }
                    else
                    {
                        // converts datum to oracle.sql.DATE
                        DATE retValue = null;
                        oracle.sql.DATE tmpV1 = new oracle.sql.DATE(datum.stringValue());
                        retValue = tmpV1;
                        if (retValue != null)
                        {
                            data = retValue.dateValue(cal);
                        }
                    }
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                // The calendar goes to the wrapped result set along with the shifted index.
                data = m_rset.getDate(columnIndex + 1, cal);
            }

            return data;
        }

        /// <summary>
        /// Overwrote JDBC 5.0
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="cal"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Time getTime(int columnIndex, java.util.Calendar cal)
        {
            java.sql.Time data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // Same flow as getDate with a calendar, ending in timeValue.
                oracle.sql.Datum datum = getOracleObject(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // get from row buffer
                    if (datum is oracle.sql.DATE)
                    {
                        data = ((DATE)datum).timeValue(cal);
                    }
                    else
                    {
                        // converts datum to oracle.sql.DATE
                        DATE retValue = null;
                        oracle.sql.DATE tmpV1 = new oracle.sql.DATE(datum.stringValue());
                        retValue = tmpV1;
                        if (retValue != null)
                        {
                            data = retValue.timeValue(cal);
                        }
                    }
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getTime(columnIndex + 1, cal);
            }

            return data;
        }

        /// <summary>
        /// Overwrote JDBC 5.0
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="cal"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Timestamp getTimestamp(int columnIndex, java.util.Calendar cal)
        {
            java.sql.Timestamp data = null;
            setIsNull(VALUE_UNKNOWN);

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // Same flow as getDate with a calendar, ending in timestampValue.
                oracle.sql.Datum datum = getOracleObject(columnIndex);
                setIsNull(datum == null);
                if (datum != null)
                {
                    // get from row buffer
                    if (datum is oracle.sql.DATE)
                    {
                        data = ((DATE)datum).timestampValue(cal);
                    }
                    else
                    {
                        // converts datum to oracle.sql.DATE
                        DATE retValue = null;
                        oracle.sql.DATE tmpV1 = new oracle.sql.DATE(datum.stringValue());
                        retValue = tmpV1;
                        if (retValue != null)
                        {
                            data = retValue.timestampValue(cal);
                        }
                    }
                }
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getTimestamp(columnIndex + 1, cal);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.ResultSet getCursor(int columnIndex)
        {

            java.sql.ResultSet objVal = null;
            setIsNull(VALUE_UNKNOWN);

            // The buffer lookup still runs to store the wasNull state before the error is
            // reported; objVal stays null on this path.
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                Datum datum = getOracleObject(columnIndex);
                setIsNull(datum == null);
                // cannnot save cursor into updatable result set
                DBError.check_error(4, "getCursor");
            }
            else
            {
                // get from result set
                setIsNull(VALUE_IN_RSET);
                // Cursors can only come from the wrapped result set.
                objVal = m_rset.getCursor(columnIndex + 1);
            }

            return objVal;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.ROWID getROWID(int columnIndex)
        {

            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.ROWID data;

            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // The Oracle-typed getters accept only a buffered Datum of the requested class:
                // e.g. a NUMBER buffered in a column read with getROWID goes to check_error, while
                // null passes and is returned as null.
                if (datum != null && !(datum is oracle.sql.ROWID))
                {
                    DBError.check_error(4, "getROWID");
                }
                data = (oracle.sql.ROWID)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getROWID(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.NUMBER getNUMBER(int columnIndex)
        {
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.NUMBER data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // A value set through updateInt or updateString is converted by makeOracleDatum
                // for the column's type, so whether it comes back as a NUMBER depends on that
                // column type.
                if (datum != null && !(datum is oracle.sql.NUMBER))
                {
                    DBError.check_error(4, "getNUMBER");
                }
                data = (oracle.sql.NUMBER)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getNUMBER(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.DATE getDATE(int columnIndex)
        {

            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.DATE data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // Values stored through updateDate are also converted by column type, so this
                // check passes only when that conversion produced a DATE.
                if (datum != null && !(datum is oracle.sql.DATE))
                {
                    DBError.check_error(4, "getDATE");
                }
                data = (oracle.sql.DATE)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getDATE(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.ARRAY getARRAY(int columnIndex)
        {
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.ARRAY data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // ARRAY values set through updateARRAY or updateArray are stored as given and pass
                // this check.
                if (datum != null && !(datum is oracle.sql.ARRAY))
                {
                    DBError.check_error(4, "getARRAY");
                }
                data = (oracle.sql.ARRAY)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getARRAY(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.STRUCT getSTRUCT(int columnIndex)
        {
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.STRUCT data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // Requires the exact STRUCT class; getObject with a map is the route that converts
                // STRUCT values.
                if (datum != null && !(datum is oracle.sql.STRUCT))
                {
                    DBError.check_error(4, "getSTRUCT");
                }
                data = (oracle.sql.STRUCT)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getSTRUCT(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.OPAQUE getOPAQUE(int columnIndex)
        {
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.OPAQUE data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // OPAQUE values are stored as given by updateOPAQUE and returned without
                // conversion.
                if (datum != null && !(datum is oracle.sql.OPAQUE))
                {
                    DBError.check_error(4, "getOPAQUE");
                }
                data = (oracle.sql.OPAQUE)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getOPAQUE(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.REF getREF(int columnIndex)
        {
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.REF data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // REF values written through updateREF or updateRef are the same Datum read back
                // here.
                if (datum != null && !(datum is oracle.sql.REF))
                {
                    DBError.check_error(4, "getREF");
                }
                data = (oracle.sql.REF)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getREF(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.CHAR getCHAR(int columnIndex)
        {
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.CHAR data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // A string set through updateString becomes whatever Datum makeOracleDatum builds
                // for the column type, so getCHAR succeeds only when that is a CHAR.
                if (datum != null && !(datum is oracle.sql.CHAR))
                {
                    DBError.check_error(4, "getCHAR");
                }
                data = (oracle.sql.CHAR)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getCHAR(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.RAW getRAW(int columnIndex)
        {
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.RAW data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // Bytes set through updateBytes or a small binary stream pass this check only if
                // conversion for the column type produced a RAW.
                if (datum != null && !(datum is oracle.sql.RAW))
                {
                    DBError.check_error(4, "getRAW");
                }
                data = (oracle.sql.RAW)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getRAW(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.BLOB getBLOB(int columnIndex)
        {

            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.BLOB data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // Locators written through updateBLOB or updateBlob are stored as the same Datum
                // and pass this check.
                if (datum != null && !(datum is oracle.sql.BLOB))
                {
                    DBError.check_error(4, "getBLOB");
                }
                data = (oracle.sql.BLOB)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getBLOB(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.CLOB getCLOB(int columnIndex)
        {

            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.CLOB data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // Locators written through updateCLOB or updateClob pass; a large character stream
                // buffered for a CLOB column is first converted by getRowBufferDatumAt.
                if (datum != null && !(datum is oracle.sql.CLOB))
                {
                    DBError.check_error(4, "getCLOB");
                }
                data = (oracle.sql.CLOB)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getCLOB(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.BFILE getBFILE(int columnIndex)
        {
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.BFILE data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                // get from row buffer
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // BFILE locators set through either BFILE update spelling are returned as stored.
                if (datum != null && !(datum is oracle.sql.BFILE))
                {
                    DBError.check_error(4, "getBFILE");
                }
                data = (oracle.sql.BFILE)datum;
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getBFILE(columnIndex + 1);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.BFILE getBfile(int columnIndex)
        {
            // Second spelling that forwards to getBFILE.
            return getBFILE(columnIndex);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.CustomDatum getCustomDatum(int columnIndex, oracle.sql.CustomDatumFactory factory)
        {

            // The factory is checked before the null state is touched, so a null factory leaves
            // wasNull as the previous getter set it.
            if (factory == null)
            {
                DBError.throwSqlException(68);
            }
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.CustomDatum data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // On the buffer path the factory receives the Datum, which may be null for an
                // unset or nulled column, with 0 as its second argument.
                data = factory.create(datum, 0);
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getCustomDatum(columnIndex + 1, factory);
            }

            return data;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.sql.ORAData getORAData(int columnIndex, oracle.sql.ORADataFactory factory)
        {

            if (factory == null)
            {
                DBError.throwSqlException(68);
            }
            setIsNull(VALUE_UNKNOWN);

            oracle.sql.Datum datum;
            oracle.sql.ORAData data;
            if (isOnInsertRow() ||
                (isUpdatingRow() && isRowBufferUpdatedAt(columnIndex)))
            {
                datum = getRowBufferDatumAt(columnIndex);
                setIsNull(datum == null);
                // Same buffer handling as getCustomDatum, through the ORAData factory.
                data = factory.create(datum, 0);
            }
            else
            {
                setIsNull(VALUE_IN_RSET);
                data = m_rset.getORAData(columnIndex + 1, factory);
            }

            return data;
        }

        //
        // implementation of 5.0 Updatable result sets
        //
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.ResultSetMetaData getMetaData()
        {
            // Checks the owning statement's closed flag; each call then builds a new metadata
            // object over the connection and statement, separate from the wrapped metadata that
            // getInternalMetadata caches.
            if (((OracleStatement)m_scrollStmt).closed)
                DBError.check_error(9, "getMetaData");

            OracleResultSetMetaData mdata = new OracleResultSetMetaData((oracle.jdbc.@internal.OracleConnection)m_conn, (oracle.jdbc.@internal.OracleStatement)(OracleStatement)m_scrollStmt, 1);
            return mdata;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int findColumn(String columnName)
        {
            // Converts the wrapped index back to this class's numbering: e.g. wrapped index 3
            // becomes user column 2.
            return (m_rset.findColumn(columnName) - 1);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void setFetchDirection(int direction)
        {
            // Fetch settings live entirely in the wrapped result set.
            m_rset.setFetchDirection(direction);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int getFetchDirection()
        {
            return m_rset.getFetchDirection();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void setFetchSize(int count)
        {
            m_rset.setFetchSize(count);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int getFetchSize()
        {
            return m_rset.getFetchSize();
        }

        
        public override int getType()
        {
            // Returns the type given at construction, not one asked of the wrapped result set.
            return m_type;
        }

        
        public override int getConcurrency()
        {
            return s_concurrencyType;
        }

        /// <summary>
        /// Indicate if a row is updated. 
        /// Client side cache based ScrollableResultSet may overwrite this method.
        /// </summary>
        /// <returns></returns>
        public override bool rowUpdated()
        {
            // Holds for both constructors of this class: even after a successful updateRow this
            // returns false.
            return false;
        }

        /// <summary>
        /// Indicates if the row is inserted or not.
        /// Client side cache based ScrollableResultSet may overwrite this method.
        /// </summary>

        public override bool rowInserted()
        {
            return false;
        }

        /// <summary>
        /// Indicate if row is deleted
        /// Client side cache based ScrollableResultSet may overwrite this method.
        /// </summary>

        public override bool rowDeleted()
        {
            return false;
        }

        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void insertRow()
        {
            // Valid only after moveToInsertRow. The statement is prepared once and reused, while
            // the binds are redone from the current buffer on every call; the buffer is not
            // cleared afterwards, so its values remain set for the next insert.
            if (!isOnInsertRow())
                DBError.throwSqlException(83);

            // prepare statement
            prepare_insertRow_statement();

            // bind row data
            prepare_insertRow_binds();

            // execute insert
            execute_insertRow();
        }

        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateRow()
        {
            // Not allowed on the insert row; when no column was changed, or nothing was ever
            // buffered, no SQL runs at all.
            if (isOnInsertRow())
                DBError.throwSqlException(84);

            // get num of columns changed
            int cols = get_num_columns_changed();

            // The statement text depends on which columns changed, so it is rebuilt on every call;
            // e.g. cols is 2 when user columns 2 and 3 were set.
            if (cols > 0)
            {
                // prepare update statement
                prepare_updateRow_statement(cols);

                // bind column values
                prepare_updateRow_binds(cols);

                // execute update row
                execute_updateRow();
            }
        }

        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void deleteRow()
        {
            // Deletes the current row by its ROWID; buffered update values are left as they are.
            if (isOnInsertRow())
                DBError.throwSqlException(84);

            // prepare statement
            prepare_deleteRow_statement();

            // bind
            prepare_deleteRow_binds();

            // delete row
            execute_deleteRow();
        }

        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void refreshRow()
        {
            // Refresh is the wrapped result set's job; columns with pending buffer values still
            // read from the buffer afterwards.
            if (isOnInsertRow())
                DBError.throwSqlException(84);

            // reexecute select to get latest copy
            m_rset.refreshRow();
        }

        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void cancelRowUpdates()
        {
            // Only acts while an update is pending; because both modes share the same arrays,
            // clearing here also drops any insert-row values.
            if (m_isUpdating)
            {
                m_isUpdating = false;
                // clear row buffer
                clearRowBuffer();
            }
        }

        //
        // method for updatable result sets
        //
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void moveToInsertRow()
        {
            // Calling again while already on the insert row keeps the values already entered.
            if (isOnInsertRow())
            {
                return;
            }

            // set insert row state
            m_isInserting = true;

            // allocate array for row buffer
            if (m_rowBuffer == null)
            {
                // Sized to getColumnCount, so slot 0, the ROWID position, exists but is never
                // written by setRowBufferAt.
                int numElems = getColumnCount();
                m_rowBuffer = new Object[numElems];
            }
            // m_nullIndicator is allocated together with m_rowBuffer; isRowBufferUpdatedAt and
            // get_num_columns_changed index it whenever m_rowBuffer exists.
            if (m_nullIndicator == null)
            {
                // get num of columns
                int numElems = getColumnCount();
                m_nullIndicator = new bool[numElems];
            }

            // clear row buffer
            clearRowBuffer();

        }

        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void moveToCurrentRow()
        {
            // Leaves insert mode and discards insert-row values; moveToInsertRow never moved the
            // wrapped cursor, so there is no position to restore.
            cancelRowInserts();
        }

        //
        // update methods
        //
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateString(int columnIndex, String value)
        {
            // Strings go through updateObject, where makeOracleDatum converts them for the
            // column's SQL type.
            updateObject(columnIndex, value);
        }

        
        /// <summary>
        /// A null Datum makes setRowBufferAt set the null indicator, which marks the column as
        /// changed even though its slot is empty; updateRow then binds SQL NULL for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateNull(int columnIndex)
        {
            // always update
            setRowBufferAt(columnIndex, (Datum)null);
        }

        
        public override void updateBoolean(int columnIndex, bool value)
        {
            // Booleans are boxed and left to makeOracleDatum to convert for the column type.
            updateObject(columnIndex, new java.lang.Boolean(value));
        }

        
        public override void updateByte(int columnIndex, sbyte value)
        {
            // byte and short are widened to java.lang.Integer keeping the sign, e.g. (sbyte)-5
            // becomes -5.
            updateObject(columnIndex, new java.lang.Integer((int)value));
        }

        
        public override void updateShort(int columnIndex, short value)
        {
            updateObject(columnIndex, new java.lang.Integer((int)value));
        }

        
        public override void updateInt(int columnIndex, int value)
        {
            updateObject(columnIndex, new java.lang.Integer(value));
        }

        
        public override void updateLong(int columnIndex, long value)
        {
            // Boxed as java.lang.Long; the column type decides the Datum it becomes.
            updateObject(columnIndex, new java.lang.Long(value));
        }

        
        public override void updateFloat(int columnIndex, float value)
        {
            // Boxed as java.lang.Float, not widened to double.
            updateObject(columnIndex, new java.lang.Float(value));
        }

        
        public override void updateDouble(int columnIndex, double value)
        {
            updateObject(columnIndex, new java.lang.Double(value));
        }

        
        public override void updateBigDecimal(int columnIndex, java.math.BigDecimal value)
        {
            // BigDecimal, byte[], Date, Time and Timestamp values below are passed to updateObject
            // as they are.
            updateObject(columnIndex, value);
        }

        
        public override void updateBytes(int columnIndex, sbyte[] value)
        {
            updateObject(columnIndex, value);
        }

        
        public override void updateDate(int columnIndex, java.sql.Date value)
        {
            updateObject(columnIndex, value);
        }

        
        public override void updateTime(int columnIndex, java.sql.Time value)
        {
            updateObject(columnIndex, value);
        }

        
        public override void updateTimestamp(int columnIndex, java.sql.Timestamp value)
        {
            updateObject(columnIndex, value);
        }


        /// <summary>
        /// cache ascii data as character data for now
        /// in the future we can
        /// cache the raw data as comming for perf/memory
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="value"></param>
        /// <param name="length"></param>
        public override void updateAsciiStream(int columnIndex, java.io.InputStream value, int length)
        {
            // A null stream or a length of zero or less stores SQL NULL; e.g. a non-null stream
            // with length 0 becomes NULL and is left unread.
            if (value != null && length > 0)
            {
                // convert stream to string
                int DATA_SIZE_THAT_USE_INSTREAM = 0;

                // The in-memory threshold is halved when the connection's character set is UCS2:
                // with _MIN_STREAM_SIZE 4000 that gives 2000 bytes, otherwise 4000.
                if (m_conn.conversion.isUcs2CharSet())
                {
                    DATA_SIZE_THAT_USE_INSTREAM = _MIN_STREAM_SIZE / 2;
                }
                else
                {
                    DATA_SIZE_THAT_USE_INSTREAM = _MIN_STREAM_SIZE;
                }

                // E.g. with the 4000 threshold, a 3000-byte stream is read now and stored as a
                // string, while a 5000-byte stream is kept and read only when insertRow or
                // updateRow binds it.
                if (length <= DATA_SIZE_THAT_USE_INSTREAM)
                {
                    sbyte[] tmpBytes = new sbyte[length];
                    try
                    {
                        // read all data and cache it in memory
                        int readLength = value.read(tmpBytes);
                        // The caller's stream is closed as soon as its bytes are read.
                        value.close();

                        // The bytes are decoded with the process default encoding
                        // (Encoding.Default), not the connection's character set, and only the
                        // readLength bytes the single read reported are used.
                        string tmpStr = System.Text.Encoding.Default.GetString((byte[])(Array)tmpBytes, 0, readLength);
                        updateString(columnIndex, tmpStr);
                    }
                    catch (java.io.IOException ename)
                    {
                        // I/O failures are rethrown as SQL exceptions through DBError.
                        DBError.throwSqlException(ename);
                    }
                }
                else
                {
                    // actual length is cached in dim 0, type is Char in dim 1
                    // length is full size, type is Char in dim 1
                    Int32[] info = new Int32[2];
                    info[0] = length;
                    info[1] = ASCII_STREAM;

                    // set row buffer value with dymic casting
                    setRowBufferAt(columnIndex, value, info);
                }
            }
            else
            {
                setRowBufferAt(columnIndex, (Datum)null);
            }
        }

        /// <summary>
        /// cache in the input stream, reading happened as late as possible
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="value"></param>
        /// <param name="length"></param>
        public override void updateBinaryStream(int columnIndex, java.io.InputStream value, int length)
        {
            // Same null and threshold rules as updateAsciiStream, except the threshold is
            // _MIN_STREAM_SIZE whatever the character set.
            if (value != null && length > 0)
            {
                int DATA_SIZE_THAT_USE_INSTREAM = _MIN_STREAM_SIZE;
                
                if (length <= DATA_SIZE_THAT_USE_INSTREAM)
                {
                    sbyte[] tmpBytes = new sbyte[length];
                    try
                    {
                        // Reads until length bytes arrive or the stream ends, and keeps only the
                        // bytes actually read.
                        int offset = 0;
                        int count;
                        while (offset < length && (count = value.read(tmpBytes, offset, length - offset)) > 0)
                        {
                            offset += count;
                        }
                        value.close();
                        // A stream shorter than the declared length is accepted: e.g. length 100
                        // with 60 bytes available stores a 60-byte array.
                        if (offset < length)
                        {
                            System.Array.Resize(ref tmpBytes, offset);
                        }
                        // Goes through updateBytes and updateObject, so the bytes are converted
                        // for the column's SQL type like any byte[] value.
                        updateBytes(columnIndex, tmpBytes);
                    }
                    catch (java.io.IOException ename)
                    {
                        DBError.throwSqlException(ename);
                    }
                }
                else
                {
                    // actual length is cached in dim 0, type is Raw in dim 1
                    Int32[] info = new Int32[2];
                    info[0] = length;
                    info[1] = BINARY_STREAM;

                    // set row buffer value with dymic casting
                    setRowBufferAt(columnIndex, value, info);
                }
            }
            else
            {
                setRowBufferAt(columnIndex, (Datum)null);
            }
        }

        /// <summary>
        /// While we can cache the unicode strema as is at updateWhatever this method,
        /// we decide just read it here for code reuse.
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="value"></param>
        /// <param name="length"></param>
        public override void updateCharacterStream(int columnIndex, java.io.Reader value, int length)
        {
            if (value != null && length > 0)
            {
                // The character threshold is 4000 bytes divided by the NLS ratio and then by the
                // maximum bytes per character, in integer division; e.g. ratio 1 and 3 bytes per
                // character give 1333 characters.
                int DATA_SIZE_THAT_USE_INSTREAM = ((4000 / m_conn.db_access.getNlsRatio()) / m_conn.conversion.getMaxCharbyteSize());
                if (length <= DATA_SIZE_THAT_USE_INSTREAM)
                {
                    // treat as string
                    char[] tmpBytes = new char[length];
                    try
                    {
                        // Reads until length characters have arrived or the reader ends; only the
                        // offset characters actually read form the string.
                        int offset = 0;
                        int count;
                        while (offset < length && (count = value.read(tmpBytes, offset, length - offset)) > 0)
                        {
                            offset += count;
                        }
                        value.close();
                        // Stored through updateString, so the text is converted by makeOracleDatum
                        // like any string value.
                        updateString(columnIndex, new System.String(tmpBytes, 0, offset));
                    }
                    catch (java.io.IOException ename)
                    {
                        DBError.throwSqlException(ename);
                    }
                }
                else
                {
                    // actual length is cached in dim 0
                    Int32[] info = new Int32[1];
                    // Only the length is stored; a Reader is recognised by its type at bind time,
                    // so no stream kind is needed.
                    info[0] = length;

                    // set row buffer value with dymic casting
                    setRowBufferAt(columnIndex, value, info);
                }
            }
            else
            {
                setRowBufferAt(columnIndex, (Datum)null);
            }
        }

        /// <summary>
        /// Forwards to the two-argument form; conversion is driven by the column type alone.
        /// </summary>
        public override void updateObject(int columnIndex, Object obj, int scale)
        {
            updateObject(columnIndex, obj);
        }

        /// <summary>
        /// updateObject method, the value must be JDBC types,
        ///       boolean -> INTEGER        for update INTEGER field
        ///                  1 - TRUE, and
        ///                  0 - FALSE
        ///
        ///       byte    -> INTEGER
        ///       short   -> INTEGER
        ///       int     -> INTEGER
        ///       long    -> BIGINT/NUMBER
        ///       float   -> FLOAT/NUMBER
        ///       double  -> NUMBER
        ///       byte[]  -> ROWID or RAW
        ///       java.sql.Date
        ///       Time
        ///       Timestampand
        ///       Decimal
        ///
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="obj"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateObject(int columnIndex, Object obj)
        {
            // A Datum is stored unchanged; any other non-null object is converted now, using the
            // column's SQL type from the wrapped metadata at columnIndex + 1; null is stored as
            // SQL NULL.
            Datum value = null;
            if (obj != null)
            {
                if (obj is Datum)
                {
                    value = (Datum)obj;
                }
                else
                {
                    // Convert the input object to a Datum.
                    value = SQLUtil.makeOracleDatum(m_conn,
                                                        obj, getInternalMetadata().getColumnType(columnIndex + 1),
                                                        null);
                }
            }

            // set row buffer value in dynamic casting
            setRowBufferAt(columnIndex, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateOracleObject(int columnIndex, Datum value)
        {
            // No check of the Datum against the column's type is made here; the Oracle-typed
            // getters reject a buffered Datum of another class when it is read back.
            setRowBufferAt(columnIndex, value);
        }

        /// <summary>
        /// The Oracle-typed update methods from here on forward to updateOracleObject; passing null
        /// stores SQL NULL, because setRowBufferAt sets the null indicator from the value.
        /// </summary>
        public override void updateROWID(int columnIndex, ROWID value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateNUMBER(int columnIndex, NUMBER value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateDATE(int columnIndex, DATE value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateINTERVALYM(int columnIndex, INTERVALYM value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateTIMESTAMP(int columnIndex, TIMESTAMP value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateTIMESTAMPTZ(int columnIndex, TIMESTAMPTZ value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateTIMESTAMPLTZ(int columnIndex, TIMESTAMPLTZ value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateARRAY(int columnIndex, ARRAY value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateSTRUCT(int columnIndex, STRUCT value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateOPAQUE(int columnIndex, OPAQUE value)
        {
            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateREF(int columnIndex, REF value)
        {

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateCHAR(int columnIndex, CHAR value)
        {

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateRAW(int columnIndex, RAW value)
        {

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateBLOB(int columnIndex, BLOB value)
        {

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateCLOB(int columnIndex, CLOB value)
        {

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateBFILE(int columnIndex, BFILE value)
        {

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        public override void updateBfile(int columnIndex, BFILE value)
        {

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, value);
        }

        /// <summary>
        /// The conversion uses this connection and happens at once, so the buffer only ever holds
        /// the resulting Datum; the cast requires toDatum to return a Datum.
        /// </summary>
        public override void updateCustomDatum(int columnIndex, CustomDatum obj)
        {

            // convert input object to a Datum
            Datum datum = (Datum)obj.toDatum(m_conn);

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, datum);
        }

        /// <summary>
        /// Same immediate conversion as updateCustomDatum, for ORAData values.
        /// </summary>
        public override void updateORAData(int columnIndex, ORAData obj)
        {

            // convert input object to a Datum
            Datum datum = (Datum)obj.toDatum(m_conn);

            // set row buffer value in dynamic casting
            updateOracleObject(columnIndex, datum);
        }

        /// <summary>
        /// JDBC interface values are cast to their Oracle classes before forwarding; a value of
        /// another implementation throws InvalidCastException here.
        /// </summary>
        public override void updateRef(int columnIndex, oracle.jdbc2.Ref value)
        {
            updateREF(columnIndex, (oracle.sql.REF)value);
        }

        public override void updateBlob(int columnIndex, oracle.jdbc2.Blob value)
        {
            updateBLOB(columnIndex, (oracle.sql.BLOB)value);
        }

        public override void updateClob(int columnIndex, oracle.jdbc2.Clob value)
        {
            updateCLOB(columnIndex, (oracle.sql.CLOB)value);
        }

        public override void updateArray(int columnIndex, oracle.jdbc2.Array value)
        {
            updateARRAY(columnIndex, (ARRAY)value);
        }

        //
        // non-public methods
        //

        //
        // methods for common attributes
        //

        /// <summary>
        /// Get the column count, computing it on first use.
        /// </summary>
        /// <returns>the number of columns, including the leading row id column</returns>
        private int getColumnCount()
        {
            // Zero doubles as 'not computed', so the lookup runs once unless it yields 0.
            if (m_columnCount == 0)
            {
                if (m_rset is OracleResultSetImpl)
                {
                    // For a server-side result set the count comes from the statement's define set
                    // when present, else from the wrapped metadata; a cache reports its own count.
                    // User columns are therefore 1 to count - 1; e.g. a count of 4 allows columns
                    // 1 to 3.
                    if (((OracleResultSetImpl)m_rset).statement.defines != null)
                    {
                        m_columnCount = ((OracleResultSetImpl)m_rset).statement.defines.getNoOfArgs();
                    }
                    else
                    {
                        m_columnCount = getInternalMetadata().getColumnCount();
                    }
                }
                else
                {
                    m_columnCount =
                        ((oracle.jdbc.driver.ScrollableResultSet)m_rset).getColumnCount();
                }


            }

            return m_columnCount;
        }
        private java.sql.ResultSetMetaData getInternalMetadata()
        {
            // Fetched once from the wrapped result set and reused; lookups for user column i pass
            // i + 1.
            if (m_metadata == null)
            {
                // get from rset
                m_metadata = m_rset.getMetaData();
            }


            return m_metadata;
        }


        // check if updaing/inserting
        private void cancelRowChanges()
        {
            // Called by every cursor move; both checks run, so a state with both flags set is
            // fully reset.
            if (m_isInserting)
            {
                cancelRowInserts();
            }
            if (m_isUpdating)
            {
                cancelRowUpdates();
            }
        }

        //
        // methods for insert row
        //
        
        internal virtual bool isOnInsertRow()
        {
            // Virtual; the getters and the DML entry points read insert mode through this method
            // rather than the field.
            return m_isInserting;
        }

        private void cancelRowInserts()
        {
            // Clears the buffer only while in insert mode; m_isUpdating is left as it was.
            if (m_isInserting)
            {
                m_isInserting = false;

                // clear buffer
                clearRowBuffer();
            }
        }

        
        internal virtual bool isUpdatingRow()
        {
            return m_isUpdating;
        }

        /// <summary>
        /// Clear all content of row buffer, nullIndicator and typeInfo
        /// </summary>
        private void clearRowBuffer()
        {

            // clear row buffer
            if (m_rowBuffer != null)
            {
                // The arrays are emptied in place rather than dropped, so one allocation serves
                // every row.
                for (int i = 0; i < m_rowBuffer.Length; i++)
                {
                    m_rowBuffer[i] = null;
                }
            }

            // clear null indicator
            if (m_nullIndicator != null)
            {
                for (int i = 0; i < m_nullIndicator.Length; i++)
                {
                    m_nullIndicator[i] = false;
                }
            }

            // clear type info
            if (m_typeInfo != null)
            {
                // return cache size to unknown
                for (int i = 0; i < m_typeInfo.Length; i++)
                {
                    // Column entries stay allocated but are zeroed, leaving a stream kind of 0
                    // that matches neither ASCII_STREAM nor BINARY_STREAM.
                    if (m_typeInfo[i] != null)
                    {
                        for (int j = 0; j < m_typeInfo[i].Length; j++)
                        {
                            m_typeInfo[i][j] = 0;
                        }
                    }
                }
            }

        }

        // following methods intend to make row buffer array access transparent
        /// <summary>
        /// Store a Datum in the row buffer at the given column.
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="app"></param>
        private void setRowBufferAt(int columnIndex, Datum app)
        {
            // Plain Datum writes carry no stream info, so m_typeInfo is left as it is.
            setRowBufferAt(columnIndex, app, null);
        }

        /// <summary>
        /// Stores a value (a Datum, or a stream to be read at bind time) for the column of the row
        /// being updated or inserted; a null value sets the column's null indicator. info, when
        /// given, is {length, ASCII_STREAM or BINARY_STREAM} for streams. Outside the insert row
        /// this starts an update of the current row.
        /// </summary>
        private void setRowBufferAt(int columnIndex, Object value, Int32[] info)
        {
            // Accepts user columns 1 to getColumnCount() - 1; slot 0 is the ROWID position and is
            // rejected, and with a count of 4 index 4 is rejected too.
            if (columnIndex < 1 || columnIndex > (getColumnCount() - 1))
            {
                DBError.throwSqlException(68, "setRowBufferAt");
            }
            // Any write outside insert mode turns the current row into one being updated; getters
            // then read its changed columns from the buffer.
            if (!m_isInserting)
            {
                m_isUpdating = true;
            }
            int numElems = getColumnCount();
            // Also allocated lazily here, so update methods work without moveToInsertRow having
            // run.
            if (m_rowBuffer == null)
            {
                m_rowBuffer = new Object[numElems];
            }
            if (m_nullIndicator == null)
            {
                m_nullIndicator = new bool[numElems];
            }
            m_rowBuffer[columnIndex] = value;
            // The null indicator separates an explicit SQL NULL from a column never touched, since
            // both leave the slot null.
            m_nullIndicator[columnIndex] = (value == null);
            // Only stream writes carry info; the outer array is created on the first such write,
            // and each column keeps its own small array.
            if (info != null)
            {
                if (m_typeInfo == null)
                {
                    m_typeInfo = new Int32[numElems][];
                }
                m_typeInfo[columnIndex] = info;
            }
        }

        // get Datum from row buffer
        private Datum getRowBufferDatumAt(int columnIndex)
        {

            // verify boundary of array index
            if (columnIndex < 1 || columnIndex > (getColumnCount() - 1))
            {
                DBError.throwSqlException(68, "getRowBufferDatumAt");
            }

            Datum value = null;

            // get from row buffer
            if (m_rowBuffer != null)
            {
                // Non-Datum slots, such as streams or Readers stored by the stream update methods,
                // are converted with makeOracleDatum by column type and the Datum replaces the
                // stream in the slot; later binds then see a Datum instead of a stream.
                Object obj = m_rowBuffer[columnIndex];
                if (obj != null)
                {
                    if (obj is Datum)
                    {
                        value = (Datum)obj;
                    }
                    else
                    {
                        value = SQLUtil.makeOracleDatum(m_conn, obj,
                                                        getInternalMetadata().getColumnType(columnIndex + 1),
                                                        null);
                        // cache it
                        m_rowBuffer[columnIndex] = value;
                    }
                }
            }

            return value;
        }

        // get Object from row buffer
        private Object getRowBufferAt(int columnIndex)
        {

            // verify boundary
            if (columnIndex < 1 || columnIndex > (getColumnCount() - 1))
            {
                DBError.throwSqlException(68, "getRowBufferDatumAt");
            }

            // get from row buffer
            if (m_rowBuffer != null)
            {
                // Returns the stored object unconverted, so callers can tell streams and Readers
                // apart from Datums.
                return m_rowBuffer[columnIndex];
            }

            return null;
        }

        private bool isRowBufferUpdatedAt(int columnIndex)
        {
            // False while no buffer exists. Otherwise a column counts as changed if it holds a
            // value or was explicitly set to null; m_nullIndicator is allocated together with
            // m_rowBuffer, so it exists here too.
            if (m_rowBuffer == null)
            {
                return false;
            }

            return ((m_rowBuffer[columnIndex] != null) ||
              (m_rowBuffer[columnIndex] == null && m_nullIndicator[columnIndex]));
        }

        //
        // methods for insert row
        //
        
        private void prepare_insertRow_statement()
        {

            // if statement already opened, answer
            // need to be specifically implemented for each different updatable result sets?

            if (m_insertStmt == null)
            {

                // make a sql stmt
                StringBuilder insertSql = new StringBuilder();
                // Builds 'insert into (<query>) values ( ?, ?, ...)' with one marker per user
                // column; e.g. a count of 4 yields three markers. The statement is built once and
                // reused until close.
                insertSql.Append("insert into (");

                // Uses the statement's original SQL, whereas update and delete use getRevisedSql.
                insertSql.Append(m_scrollStmt.getOriginalSql());

                insertSql.Append(") values ( ");

                // i runs over user columns 1 to count - 1, and a separator precedes every marker
                // except the first.
                for (int i = 1; i < getColumnCount() ; i++)
                {
                    if (i > 1)
                        insertSql.Append(", ");

                    insertSql.Append("?");
                }

                insertSql.Append(")");

                // trace
                if (OracleLog.TRACE)
                {
                    OracleLog.print(this, 1, 32, 128,
                                    "insertSql: " + insertSql.ToString());
                }

                // prepare statement
                m_insertStmt =
                    (OraclePreparedStatement)m_conn.
                    prepareStatement(insertSql.ToString());

            }
        }


        private void prepare_insertRow_binds()
        {

            // bind subquery binds
            int parent = 1;
            // Subquery binds take the first positions; the return value is the position after
            // them, e.g. 3 when the query has two binds.
            parent = prepare_subquery_binds(m_insertStmt, parent);

            // bind row data other than subquery binds.
            for (int i = 1; i < getColumnCount() ; i++)
            {
                // Every user column is bound, so unset ones become SQL NULL; column i goes to
                // position parent + i - 1, so column 1 lands right after the subquery binds.
                Object obj = getRowBufferAt(i);
                if (obj != null)
                {

                    // Large streams are bound as streams with the length saved at update time; a
                    // Reader uses only entry 0 of its info.
                    if (obj is java.io.Reader)
                    {
                        m_insertStmt.setCharacterStream(parent + i - 1, (java.io.Reader)obj,
                                                        m_typeInfo[i][0]);
                    }
                    else if (obj is java.io.InputStream)
                    {
                        if (m_typeInfo[i][1] == BINARY_STREAM)
                        {
                            m_insertStmt.setBinaryStream(parent + i - 1, (java.io.InputStream)obj,
                                                         m_typeInfo[i][0]);
                        }
                        else if (m_typeInfo[i][1] == ASCII_STREAM)
                        {
                            m_insertStmt.setAsciiStream(parent + i - 1, (java.io.InputStream)obj,
                                                        m_typeInfo[i][0]);
                        }
                    }
                    else
                    {
                        Datum datum = getRowBufferDatumAt(i);
                        m_insertStmt.setOracleObject(parent + i - 1, datum);
                    }

                }
                else
                {
                    // trace
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print(this, 1, 32, 128,
                                      "bind insert stmt to null at " + (parent + i - 1)
                                      + " with type" + getInternalMetadata().getColumnType(i + 1));
                    }

                    // handle SQLNULL separately to get full functionality
                    Int32 nullType = getInternalMetadata().getColumnType(i + 1);
                    // REF, STRUCT, JAVA_STRUCT, OPAQUE and ARRAY columns also get the column's
                    // type name when bound to NULL; other types are given only the type code.
                    if (nullType == OracleTypes.REF ||
                        nullType == OracleTypes.STRUCT ||
                        nullType == OracleTypes.JAVA_STRUCT ||
                        nullType == OracleTypes.OPAQUE ||
                        nullType == OracleTypes.ARRAY)
                    {
                        m_insertStmt.setNull(parent + i - 1, nullType,
                                             getInternalMetadata().getColumnTypeName(i + 1));
                    }
                    else
                    {
                        m_insertStmt.setNull(parent + i - 1, nullType);
                    }
                }
            }
        }

        /// <summary>
        /// Anything other than exactly one inserted row, zero included, is reported through
        /// DBError.
        /// </summary>
        private void execute_insertRow()
        {
            // exec sql
            if (m_insertStmt.executeUpdate() != 1)
            {
                DBError.throwSqlException(85);
            }
        }

        //
        // method for update row
        //

        private int get_num_columns_changed()
        {

            // Fills m_idxColsChanged from the front with the changed user columns and returns how
            // many; e.g. changes to columns 2 and 3 give {2, 3, ...} and 2. Entries past the
            // returned count keep values from earlier calls and must not be read.
            int idx = 0;

            // allocate m_idxColsChanged array if not allocate yet
            if (m_idxColsChanged == null)
            {
                // Sized to the full column count, one more than the largest possible number of
                // changed user columns.
                int numElems = getColumnCount();
                m_idxColsChanged = new int[numElems];
            }

            // get num of columns changed
            if (m_rowBuffer != null)
            {
                // Slot 0 is skipped; it is the ROWID position and is never set.
                for (int i = 1; i < getColumnCount() ; i++)
                {
                    if (m_rowBuffer[i] != null || (m_rowBuffer[i] == null && m_nullIndicator[i]))
                    {
                        m_idxColsChanged[idx++] = i;
                    }
                }
            }

            // trace
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 32, 32,
                                "numColsChanged = " + idx);

                if (idx != 0)
                {
                    for (int i = 0; i < idx; i++)
                    {
                        OracleLog.print(this, 1, 32, 64,
                                        " " + m_idxColsChanged[i]);
                    }
                }
            }

            return idx;
        }

        private void prepare_updateRow_statement(Int32 cols)
        {

            // A statement left over from a call that failed before execute_updateRow is closed
            // here.
            if (m_updateStmt != null)
            {
                m_updateStmt.close();
            }

            // make update sql
            StringBuilder updateSql = new StringBuilder();
            // The fixed prefix is cached: 'update (' + revised query + ') set '.
            if (m_updateSql1 == null)
            {
                StringBuilder updateSql1 = new StringBuilder();
                updateSql1.Append("update (");

                // append user sql
                updateSql1.Append(m_scrollStmt.getRevisedSql());
                updateSql1.Append(") set ");

                m_updateSql1 = updateSql1.ToString();
            }
            updateSql.Append(m_updateSql1);

            // append columns changed
            if (m_rowBuffer != null)
            {
                // One 'NAME = ? ' per changed column, in m_idxColsChanged order, joined by ', ';
                // names come from the wrapped metadata at index + 1. E.g. changed columns named A
                // and B give 'A = ? , B = ? '.
                for (int i = 0; i < cols; i++)
                {
                    if (i > 0)
                    {
                        updateSql.Append(", ");
                    }

                    updateSql.Append(getInternalMetadata().getColumnName(m_idxColsChanged[i] + 1));
                    updateSql.Append(" = ? ");
                }
            }

            // append compare clause
            if (m_updateSql2 == null)
            {
                // The ' WHERE  ROWID = ? ' suffix is built once through prepare_compare_self_sql
                // and shared by all later updates.
                StringBuilder updateSql2 = new StringBuilder();
                updateSql2.Append(" WHERE ");
                prepare_compare_self_sql(updateSql2);
                m_updateSql2 = updateSql2.ToString();
            }
            updateSql.Append(m_updateSql2);

            // trace
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 32, 128,
                                "m_updateSql = " + updateSql.ToString());
            }

            // prepare statement
            m_updateStmt = (OraclePreparedStatement)m_conn.
              prepareStatement(updateSql.ToString());
        }

        private void prepare_updateRow_binds(Int32 cols)
        {

            // bind data columns
            int parent = 1;

            // bind subquery binds
            int bindPtr = prepare_subquery_binds(m_updateStmt, parent);

            // bind columns changed
            for (int i = 0; i < cols; i++)
            {
                // Bind order must mirror the SQL: subquery binds first, then each changed column
                // in m_idxColsChanged order, then the ROWID. E.g. one subquery bind and two
                // changed columns use positions 1, 2 and 3, with the ROWID at 4.
                int idx = m_idxColsChanged[i];
                Object obj = getRowBufferAt(idx);

                // bind
                if (obj != null)
                {
                    // Large streams are bound from the length kept in m_typeInfo; a stream already
                    // converted by a getter is bound as a Datum in the else branch.
                    if (obj is java.io.Reader)
                    {
                        m_updateStmt.setCharacterStream(bindPtr++,
                                (java.io.Reader)obj,
                                m_typeInfo[idx][0]);
                    }
                    else if (obj is java.io.InputStream)
                    {
                        if (m_typeInfo[idx][1] == BINARY_STREAM)
                        {
                            m_updateStmt.setBinaryStream(bindPtr++,
                                                         (java.io.InputStream)obj,
                                                         m_typeInfo[idx][0]);
                        }
                        else if (m_typeInfo[idx][1] == ASCII_STREAM)
                        {
                            m_updateStmt.setAsciiStream(bindPtr++,
                                                        (java.io.InputStream)obj,
                                                        m_typeInfo[idx][0]);
                        }
                    }
                    else
                    {
                        Datum datum = getRowBufferDatumAt(idx);
                        m_updateStmt.setOracleObject(bindPtr++, datum);
                    }
                }
                else
                {
                    // to set object to SQL NULL
                    Int32 nullType = getInternalMetadata().getColumnType(idx + 1);
                    // A null slot reaches here only for a column explicitly set to NULL, since
                    // only changed columns are bound; object types again get the type name.
                    if (nullType == OracleTypes.REF ||
                        nullType == OracleTypes.STRUCT ||
                        nullType == OracleTypes.JAVA_STRUCT ||
                        nullType == OracleTypes.OPAQUE ||
                        nullType == OracleTypes.ARRAY)
                    {
                        m_updateStmt.setNull(bindPtr++,
                                             nullType,
                                             getInternalMetadata().getColumnTypeName(idx + 1));
                    }
                    else
                    {
                        m_updateStmt.setNull(bindPtr++,
                                             nullType);
                    }
                }
            }

            // where clause
            prepare_compare_self_binds(m_updateStmt, bindPtr);

        }

        private void execute_updateRow()
        {
            try
            {
                // Zero affected rows, meaning the WHERE clause matched nothing, is reported
                // through DBError; more than one row is accepted.
                if (m_updateStmt.executeUpdate() == 0)
                {
                    DBError.throwSqlException(85);
                }

                // Only cached result sets are brought up to date here; for a server-side one the
                // buffer and m_isUpdating stay set, so getters keep returning the buffered values
                // until the cursor moves or cancelRowUpdates runs.
                if (m_isCachedRset)
                {
                    // With auto-refetch the cache refetches one row at the current row number,
                    // then the buffer is cleared.
                    if (m_autoRefetch)
                    {
                        // refresh the corresponding row in cache
                        ((ScrollableResultSet)m_rset).refreshRowsInCache(getRow(), 1,
                                                 FETCH_FORWARD);
                        // clear buffer
                        cancelRowUpdates();
                    }
                    else
                    {
                        // Without auto-refetch the changed values are written into the cache row
                        // instead, at wrapped index i + 1; a column set to NULL passes its null
                        // slot.
                        if (m_rowBuffer != null)
                        {

                            // set current row in result set
                            for (int i = 1; i < getColumnCount(); i++)
                            {
                                if (m_rowBuffer[i] != null ||
                                    (m_rowBuffer[i] == null && m_nullIndicator[i]))
                                {


                                    ((ScrollableResultSet)m_rset).setCurrentRowValueAt(this,
                                                                                       i + 1,
                                                                                       m_rowBuffer[i]);

                                }
                            }

                        }

                        cancelRowUpdates();
                    }
                }

            }
            finally
            {
                // Closed and cleared even on failure, so the next updateRow prepares a fresh
                // statement for its own column set.
                m_updateStmt.close();
                m_updateStmt = null;
            }

        }
        //
        // methods for delete row
        //
        
        private void prepare_deleteRow_statement()
        {

            // if statement already opened, answer
            // need to be specifically implemented for each different updatable result sets?

            if (m_deleteStmt == null)
            {

                // make sql
                StringBuilder deleteSql = new StringBuilder();
                // Builds 'delete from (<revised query>) where  ROWID = ? ' once and reuses the
                // prepared statement until close.
                deleteSql.Append("delete from (");
                deleteSql.Append(m_scrollStmt.getRevisedSql());
                deleteSql.Append(") where ");

                // append where
                prepare_compare_self_sql(deleteSql);

                // trace
                if (OracleLog.TRACE)
                {
                    OracleLog.print(this, 1, 32, 128,
                                    "deleteSql = " + deleteSql.ToString());
                }

                // prepare statement
                m_deleteStmt =
                    (OraclePreparedStatement)m_conn.
                    prepareStatement(deleteSql.ToString());
            }
        }

        /// <summary>
        /// Same positions as update without the SET list: subquery binds from position 1, then the
        /// ROWID.
        /// </summary>
        private void prepare_deleteRow_binds()
        {

            //bind
            int bindPtr = 1;

            // bind subquery binds
            bindPtr = prepare_subquery_binds(m_deleteStmt, bindPtr);

            // bind where
            prepare_compare_self_binds(m_deleteStmt, bindPtr);
        }

        /// <summary>
        /// A delete that affects no row is reported through DBError; otherwise a cached result set
        /// also drops its row at the current row number.
        /// </summary>
        private void execute_deleteRow()
        {
            // exec sql
            if (m_deleteStmt.executeUpdate() == 0)
            {
                DBError.throwSqlException(85);
            }

            // remove corresponding row in cache
            if (m_isCachedRset)
            {
                ((ScrollableResultSet)m_rset).removeRowInCache(getRow());
            }
        }

        //
        // common methods for update, delete
        //
        
        private void prepare_compare_self_sql(StringBuilder sql)
        {

            // The row is identified by ROWID alone; prepare_compare_self_binds supplies the value.
            sql.Append(" ROWID = ? ");
        }

        /// <summary>
        /// Binds the current row's ROWID, read from wrapped column 1, at position parent and
        /// returns the next free position.
        /// </summary>
        private int prepare_compare_self_binds(OraclePreparedStatement curStmt, int parent)
        {
            // bind rowid
            curStmt.setOracleObject(parent, m_rset.getOracleObject(1));

            return (parent + 1);
        }

        private int prepare_subquery_binds(OraclePreparedStatement curStmt, int parent)
        {

            // setItem is given positions one lower than the 1-based positions the other binds use,
            // starting at parent - 1.
            int ptr = parent - 1;
            int length = 0;
            oracle.jdbc.dbaccess.DBDataSet binds = m_scrollStmt.getBinds();

            if (binds != null)
            {
                length = binds.getNoOfArgs();
                for (int i = 0; i < length; i++)
                {
                    // Each of the query's own binds is copied by type and stored bytes, so the
                    // query embedded in the generated SQL sees the values it was executed with.
                    curStmt.setItem(ptr++, binds.getType(i), binds.getBytesItem(i, 0));
                }

            }

            // trace
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 32, 32,
                                "numSubQueryBinds = " + length);
            }

            // Returns the count plus one whatever parent is; every caller passes 1, so this is the
            // 1-based position after the copied binds, e.g. 3 for two binds.
            return (length + 1);
        }



        // wasNull value
        private void setIsNull(int value)
        {
            // Stores one of the VALUE_ constants for wasNull to read.
            m_wasNull = value;
        }

        private void setIsNull(bool value)
        {
            // Used after a buffer read: true maps to VALUE_NULL and false to VALUE_NOT_NULL.
            if (value)
            {
                m_wasNull = VALUE_NULL;
            }
            else
            {
                m_wasNull = VALUE_NOT_NULL;
            }
        }

        /// <summary>
        /// Sets the in-memory threshold used by updateAsciiStream and updateBinaryStream.
        /// </summary>
        static UpdatableResultSet()
        {
            _MIN_STREAM_SIZE = (Int32)4000;
        }
    } // UpdatableResultSet class
} // oracle.jdbc.driver package
