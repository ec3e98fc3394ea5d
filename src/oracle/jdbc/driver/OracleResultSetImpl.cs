/*
 * Gives forward-only access to query rows whose buffer and position live on the shared
 * OracleStatement (current_row, valid_rows, total_rows_visited, got_last_batch, max_rows), which
 * this class advances. next() serves rows from the buffered batch and fetches a new batch through
 * the connection's db_access when the buffer runs out. It calls internal_close when max_rows is
 * passed, the last batch is used up or a fetch brings no rows. The column getters hand each
 * request to a matching get...Value method on the statement, so they read whatever row the
 * statement currently points at. close() ends the cursor and marks the object explicitly closed,
 * while internal_close leaves the closed and m_emptyRset flags that the positional queries read.
 */
using System.Runtime.CompilerServices;
using java.io;
using java.lang;
using java.sql;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.jdbc2;
using oracle.sql;

namespace oracle.jdbc.driver
{
	/// <summary>
	/// Holds almost no row state itself; nearly everything it reads or changes is a field of
	/// statement, so another object sharing that statement sees the same position and buffer.
	/// </summary>
	public class OracleResultSetImpl : BaseResultSet
	{
		/// <summary>
		/// The connection whose db_access performs batch fetches in next(); the open and closed
		/// checks in next() and internal_close() use statement.connection instead.
		/// </summary>
		internal OracleConnection connection;

		internal OracleStatement statement;

		/// <summary>
		/// Set by internal_close once the cursor is finished, whether through max_rows, the last
		/// batch or an empty fetch; once true, next() returns false and isAfterLast can report
		/// true.
		/// </summary>
		internal bool closed;

		/// <summary>
		/// Set only by close(). next() and getMetaData() check it first and report error 10, so a
		/// user-closed result set is told apart from one that merely ran out of rows.
		/// </summary>
		internal bool explicitly_closed;

		/// <summary>
		/// Latched in internal_close when the last batch came back with zero rows, so
		/// isEmptyResultSet keeps answering true after the cursor is closed.
		/// </summary>
		private bool m_emptyRset;

		internal OracleResultSetImpl(OracleConnection connection, OracleStatement statement)
		{
			this.connection = connection;
			this.statement = statement;
			// close_statement_on_close comes from the base class; starting it false means close()
			// leaves the statement open unless a caller turns it on.
			this.close_statement_on_close = false;
			closed = false;
			explicitly_closed = false;
			m_emptyRset = false;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void close()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "OracleResultSetImpl.close()");
			}
			// Releases the server cursor first. If it is already closed, internal_close returns at
			// once, so calling close twice is harmless on this side.
			internal_close();
			if (close_statement_on_close)
			{
				// A SQLException from closing the statement is swallowed so explicitly_closed is
				// still set below.
				try
				{
					statement.close();
				}
				catch (java.sql.SQLException)
				{
				}
			}
			explicitly_closed = true;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool wasNull()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "OracleResultSetImpl.wasNull()");
			}
			// Null tracking is kept on the statement, so this reflects the last column value read
			// through that statement, by any of its getters.
			return statement.wasNullValue();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.ResultSetMetaData getMetaData()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "OracleResultSetImpl.getMetaData()");
			}
			// The checks run in a fixed order, so a result set that was explicitly closed reports
			// 10 even if its statement is also closed.
			if (explicitly_closed)
			{
				DBError.check_error(10, "getMetaData");
			}
			if (statement.closed)
			{
				DBError.check_error(9, "getMetaData");
			}
			if (statement.dbstmt == null)
			{
				DBError.check_error(137, "getMetaData");
			}
			// Metadata is built from the connection and statement, so each call returns a new
			// object describing the statement's columns.
			OracleResultSetMetaData result = new OracleResultSetMetaData(connection, statement);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Statement getStatement()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetImpl.getStatement(): return: " + statement);
			}
			return statement;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool next()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16, "OracleResultSetImpl.next(): closed=" + closed);
			}
			if (explicitly_closed)
			{
				DBError.check_error(10, "next");
			}
			if (statement.connection == null || statement.connection.closed)
			{
				DBError.check_error(8, "next");
			}
			if (statement.closed)
			{
				DBError.check_error(9, "next");
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 32,
					"closed=" + closed + ", statement.current_row=" + statement.current_row +
					", statement.total_rows_visited=" + statement.total_rows_visited + ", statement.max_rows=" +
					statement.max_rows + ", statement.valid_rows=" + statement.valid_rows +
					", statement.got_last_batch=" + statement.got_last_batch);
			}
			// After the end, no counter changes, so repeated calls keep returning false and getRow
			// stays where it was.
			if (closed)
			{
				return false;
			}
			// Both counters move before any limit check. current_row indexes the buffered batch
			// from 0, and total_rows_visited is the 1-based count across all batches.
			statement.current_row++;
			statement.total_rows_visited++;
			// max_rows 0 means no limit. With max_rows 5, the sixth call raises total_rows_visited
			// to 6, which is more than 5, so the cursor closes and false is returned. getRow then
			// reports 6.
			if (statement.max_rows != 0 && statement.total_rows_visited > statement.max_rows)
			{
				internal_close();
				return false;
			}
			// The buffer is used up. For example, with valid_rows 10, rows 0 to 9 have been
			// served, and the eleventh call makes current_row 10.
			if (statement.current_row >= statement.valid_rows)
			{
				try
				{
					// No more batches will come from the server, so an empty buffer means the end
					// of the rows.
					if (statement.got_last_batch)
					{
						internal_close();
						return false;
					}
					// A changed prefetch setting is checked before the fetch, because the fetch
					// below passes statement.row_prefetch as the batch size.
					statement.check_row_prefetch_changed();
					// Closes streams still open on the current row and clears warnings before the
					// buffer is refilled.
					prepare_for_new_row();
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 1, 32, 32, "about to call fetch");
					}
					statement.connection.needLine();
					try
					{
						// m_isExecuting is true only for the duration of the fetch, and the
						// finally block resets it even when the fetch throws.
						statement.m_isExecuting = true;
						// The fetch fills statement.defines and returns how many rows it placed
						// there. That number becomes the new buffer length.
						statement.valid_rows = connection.db_access.fetch(statement.dbstmt, statement.defines,
							statement.row_prefetch);
					}
					finally
					{
						statement.m_isExecuting = false;
					}
					statement.fetchedFirstColumns();
					if (OracleLog.TRACE)
					{
						OracleLog.print(this, 2, 2, 32, statement.defines.getInfoString());
					}
					// A fetch that returns no rows ends the cursor even when got_last_batch was
					// not set beforehand.
					if (statement.valid_rows == 0)
					{
						internal_close();
						return false;
					}
					// The first row of the new batch becomes current. total_rows_visited is not
					// reset, so getRow keeps counting across batches.
					statement.current_row = 0;
					statement.checkValidRowsStatus();
					return true;
				}
				catch (IOException exc)
				{
					// IOException from the driver is passed to DBError as a SQL error.
					DBError.check_error(exc);
				}
			}
			// This is still inside the buffered batch, so the incremented current_row already
			// points at the next row and no server call is needed.
			return true;
		}

		public override bool isBeforeFirst()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16,
					"OracleResultSetImpl.isBeforeFirst: return: " +
					(!isEmptyResultSet() && statement.current_row == -1 && !closed));
			}
			int num;
			// current_row -1 is taken as the position before the first row. An empty or closed
			// result set is never before the first row.
			if (!isEmptyResultSet() && statement.current_row == -1 && !closed)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}

		public override bool isAfterLast()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16,
					"OracleResultSetImpl.isAfterLast: return: " + (!isEmptyResultSet() && closed));
			}
			int num;
			// closed is also set when max_rows cuts the rows short, so that case counts as after
			// the last row as well. An empty result set never does.
			if (!isEmptyResultSet() && closed)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}

		public override bool isFirst()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16,
					"OracleResultSetImpl.isFirst: return: " + (getRow() == 1));
			}
			// Uses the cumulative visit count, so this is true just after the first successful
			// next(). After the end is passed it is false, because the counter has moved on.
			return getRow() == 1;
		}

		public override bool isLast()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "OracleResultSetImpl.isLast()");
			}
			// Does not compute a position; it reports error 75 through DBError. The return
			// statement is only reached if that call comes back.
			DBError.throwSqlException(75, "isLast");
			return false;
		}

		public override int getRow()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 16,
					"OracleResultSetImpl.getRow: return: " + statement.total_rows_visited);
			}
			// Cumulative and 1-based. With a prefetch of 10, the third row of the second batch
			// gives 13. Before the first next() it is whatever the statement holds.
			return statement.total_rows_visited;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override string getString(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getString(columnIndex=" + columnIndex + ")");
			}
			// Every getter passes true as the first argument and the caller's column index
			// unchanged. Index checks and type conversion happen in the statement, against the row
			// at current_row.
			string result = statement.getStringValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool getBoolean(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getBoolean(columnIndex=" + columnIndex + ")");
			}
			bool result = statement.getBooleanValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override sbyte getByte(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getByte(columnIndex=" + columnIndex + ")");
			}
			sbyte result = statement.getByteValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override short getShort(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getShort(columnIndex=" + columnIndex + ")");
			}
			short result = statement.getShortValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int getInt(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getInt(columnIndex=" + columnIndex + ")");
			}
			int result = statement.getIntValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override long getLong(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getLong(columnIndex=" + columnIndex + ")");
			}
			long result = statement.getLongValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override float getFloat(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getFloat(columnIndex=" + columnIndex + ")");
			}
			float result = statement.getFloatValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override double getDouble(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getDouble(columnIndex=" + columnIndex + ")");
			}
			double result = statement.getDoubleValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.math.BigDecimal getBigDecimal(int columnIndex, int scale)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getBigDecimal(columnIndex=" + columnIndex + ", scale=" + scale + ")");
			}
			// The scale is passed through. The one-argument overload further down passes 0
			// instead.
			java.math.BigDecimal result = statement.getBigDecimalValue(true, columnIndex, scale);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override sbyte[] getBytes(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getBytes(columnIndex=" + columnIndex + ")");
			}
			sbyte[] result = statement.getBytesValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Date getDate(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getDate(columnIndex=" + columnIndex + ")");
			}
			java.sql.Date result = statement.getDateValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Time getTime(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getTime(columnIndex=" + columnIndex + ")");
			}
			java.sql.Time result = statement.getTimeValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Timestamp getTimestamp(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getTimestamp(columnIndex=" + columnIndex + ")");
			}
			java.sql.Timestamp result = statement.getTimestampValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override InputStream getAsciiStream(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getAsciiStream(columnIndex=" + columnIndex + ")");
			}
			InputStream result = statement.getAsciiStreamValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override InputStream getUnicodeStream(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getUnicodeStream(columnIndex=" + columnIndex + ")");
			}
			InputStream result = statement.getUnicodeStreamValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override InputStream getBinaryStream(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getBinaryStream(columnIndex=" + columnIndex + ")");
			}
			InputStream result = statement.getBinaryStreamValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object getObject(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getObject(columnIndex=" + columnIndex + ")");
			}
			object result = statement.getObjectValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.ResultSet getCursor(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getCursor(columnIndex=" + columnIndex + ")");
			}
			java.sql.ResultSet result = statement.getCursorValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override Datum getOracleObject(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getOracleObject(columnIndex=" + columnIndex + ")");
			}
			Datum result = statement.getOracleObjectValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override ROWID getROWID(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getROWID(columnIndex=" + columnIndex + ")");
			}
			ROWID result = statement.getROWIDValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override NUMBER getNUMBER(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getNUMBER(columnIndex=" + columnIndex + ")");
			}
			NUMBER result = statement.getNUMBERValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override DATE getDATE(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getDATE(columnIndex=" + columnIndex + ")");
			}
			DATE result = statement.getDATEValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override ARRAY getARRAY(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getARRAY(columnIndex=" + columnIndex + ")");
			}
			ARRAY result = statement.getARRAYValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override STRUCT getSTRUCT(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getSTRUCT(columnIndex=" + columnIndex + ")");
			}
			STRUCT result = statement.getSTRUCTValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override OPAQUE getOPAQUE(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getOPAQUE(columnIndex=" + columnIndex + ")");
			}
			OPAQUE result = statement.getOPAQUEValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.REF getREF(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getREF(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.REF result = statement.getREFValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override CHAR getCHAR(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getCHAR(columnIndex=" + columnIndex + ")");
			}
			CHAR result = statement.getCHARValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override RAW getRAW(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getRAW(columnIndex=" + columnIndex + ")");
			}
			RAW result = statement.getRAWValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override BLOB getBLOB(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getBLOB(columnIndex=" + columnIndex + ")");
			}
			BLOB result = statement.getBLOBValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override CLOB getCLOB(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getCLOB(columnIndex=" + columnIndex + ")");
			}
			CLOB result = statement.getCLOBValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override BFILE getBFILE(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getBFILE(columnIndex=" + columnIndex + ")");
			}
			BFILE result = statement.getBFILEValue(true, columnIndex);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override BFILE getBfile(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getBfile(columnIndex=" + columnIndex + ")");
			}
			// Same result as getBFILE; this overload only differs in name and trace text.
			return getBFILE(columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override CustomDatum getCustomDatum(int columnIndex, CustomDatumFactory factory)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getCustomDatum(columnIndex=" + columnIndex + ", factory=" + factory + ")");
			}
			CustomDatum result = statement.getCustomDatumValue(true, columnIndex, factory);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override ORAData getORAData(int columnIndex, ORADataFactory factory)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getORAData(columnIndex=" + columnIndex + ", factory=" + factory + ")");
			}
			ORAData result = statement.getORADataValue(true, columnIndex, factory);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object getObject(int columnIndex, java.util.Dictionary map)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.getObject(columnIndex=" + columnIndex + ", map=" + map + ")");
			}
			object result = statement.getObjectValue(true, columnIndex, map);
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Ref getRef(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getRef(columnIndex=" + columnIndex + ")");
			}
			// The oracle.jdbc2 interface getters (getRef, getBlob, getClob, getArray) return the
			// Oracle-specific objects from the matching upper-case getters.
			return getREF(columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Blob getBlob(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getBlog(columnIndex=" + columnIndex + ")");
			}
			return getBLOB(columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Clob getClob(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getClob(columnIndex=" + columnIndex + ")");
			}
			return getCLOB(columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Array getArray(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getArray(columnIndex=" + columnIndex + ")");
			}
			return getARRAY(columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override Reader getCharacterStream(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getCharacterStream(columnIndex=" + columnIndex + ")");
			}
			Reader result = statement.getCharacterStreamValue(true, columnIndex);
			return result;
		}

		public override java.math.BigDecimal getBigDecimal(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getBigDecimal(columnIndex=" + columnIndex + ")");
			}
			// Without a scale argument, the statement is asked for scale 0.
			java.math.BigDecimal result = statement.getBigDecimalValue(true, columnIndex, 0);
			return result;
		}

		public override java.sql.Date getDate(int columnIndex, java.util.Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getDate(columnIndex=" + columnIndex + ", cal=" + cal + ")");
			}
			// The calendar goes to the statement so it can be used in building the date. The
			// getTime and getTimestamp overloads below do the same.
			java.sql.Date result = statement.getDateValue(true, columnIndex, cal);
			return result;
		}

		public override java.sql.Time getTime(int columnIndex, java.util.Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getTime(columnIndex=" + columnIndex + ", cal=" + cal + ")");
			}
			java.sql.Time result = statement.getTimeValue(true, columnIndex, cal);
			return result;
		}

		public override java.sql.Timestamp getTimestamp(int columnIndex, java.util.Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getTimestamp(columnIndex=" + columnIndex + ", cal=" + cal + ")");
			}
			java.sql.Timestamp result = statement.getTimestampValue(true, columnIndex, cal);
			return result;
		}

		public override INTERVALYM getINTERVALYM(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getINTERVALYM(paramIdx=" + columnIndex + ")");
			}
			// Interval and timestamp variants read through the statement like the other getters,
			// but unlike most of them they are not marked synchronized.
			INTERVALYM result = statement.getINTERVALYMValue(true, columnIndex);
			return result;
		}

		public override TIMESTAMP getTIMESTAMP(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getTIMESTAMP(paramIdx=" + columnIndex + ")");
			}
			TIMESTAMP result = statement.getTIMESTAMPValue(true, columnIndex);
			return result;
		}

		public override TIMESTAMPTZ getTIMESTAMPTZ(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getTIMESTAMPTZ(paramIdx=" + columnIndex + ")");
			}
			TIMESTAMPTZ result = statement.getTIMESTAMPTZValue(true, columnIndex);
			return result;
		}

		public override TIMESTAMPLTZ getTIMESTAMPLTZ(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.getTIMESTAMPLTZ(paramIdx=" + columnIndex + ")");
			}
			TIMESTAMPLTZ result = statement.getTIMESTAMPLTZValue(true, columnIndex);
			return result;
		}

		public override void setFetchSize(int rows)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"ResultSet.setFetchSize(rows=" + rows + ")");
			}
			// Fetch size is kept on the statement, not here. next() passes statement.row_prefetch
			// to every fetch, after checking for a change.
			statement.setPrefetchInternal(rows, false, false);
		}

		public override int getFetchSize()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ResultSet.getFetchSize()");
			}
			// Reads the value back from the statement, so it matches whatever the statement
			// currently holds, including changes made through the statement.
			return statement.getPrefetchInternal(false);
		}

		internal virtual void internal_close()
		{
			// Returns at once when there is no server statement or the cursor is already closed.
			// When there is no statement, closed stays false.
			if (statement.dbstmt == null || closed)
			{
				return;
			}
			closed = true;
			// The empty-set latch must be taken here, while got_last_batch and valid_rows still
			// describe the final fetch.
			if (statement.got_last_batch && statement.valid_rows == 0)
			{
				m_emptyRset = true;
			}
			if (statement.dbstmt == null)
			{
				return;
			}
			// closeQuery releases the server cursor. An IOException becomes a SQL exception, while
			// a SQLException is ignored so that end_of_result_set still runs.
			try
			{
				statement.connection.needLine();
				statement.connection.db_access.closeQuery(statement.dbstmt);
			}
			catch (IOException exc)
			{
				DBError.throwSqlException(exc);
			}
			catch (java.sql.SQLException)
			{
			}
			// Lets the statement do its own end-of-rows handling. It is reached only when
			// closeQuery succeeded or failed with a SQLException.
			statement.end_of_result_set();
		}

		internal virtual void prepare_for_new_row()
		{
			// Column streams belong to the current row, so they are closed before the buffer is
			// replaced. An IOException while closing is passed to DBError.
			if (statement.streams != null)
			{
				try
				{
					statement.streams.close();
				}
				catch (IOException exc)
				{
					DBError.check_error(exc);
				}
			}
			// Warnings from the previous batch are discarded so they are not reported against the
			// new rows.
			clearWarnings();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int findColumn(string columnName)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1,
					"OracleResultSetImpl.findColumn(columnName=" + columnName + ")");
			}
			// Name lookup is done by the statement. The returned index can be passed to any of the
			// getters above.
			return statement.get_column_index(columnName);
		}

		internal virtual bool isEmptyResultSet()
		{
			int num;
			// Works out to m_emptyRset OR (got_last_batch AND valid_rows == 0). For example, a
			// final batch of 0 rows gives true even before internal_close has set the latch.
			if (!m_emptyRset && (m_emptyRset || !statement.got_last_batch || statement.valid_rows != 0))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		internal virtual int getValidRows()
		{
			// Returns the number of rows in the current buffered batch, not the total seen so far;
			// getRow gives the total.
			return statement.valid_rows;
		}
	}
}
