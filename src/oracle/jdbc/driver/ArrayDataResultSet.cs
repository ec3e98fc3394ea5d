using System;
using System.Runtime.CompilerServices;
namespace oracle.jdbc.driver
{
	using oracle.jdbc.dbaccess;
	using oracle.sql;
	using oracle.jdbc2;
    /// <summary>
    /// Rows come from one of two sources: an in-memory Datum array (m_data) or an ARRAY read one
    /// element at a time (m_array). When both are set, m_data wins. Column 1 is the 1-based element
    /// position and column 2 the element value.
    /// </summary>
    public class ArrayDataResultSet : BaseResultSet
	{
		internal oracle.sql.Datum[] m_data;

		internal java.util.Dictionary m_map;

		/// <summary> Index of current record</summary>
		private int m_idx = 0;

		/// <summary> Last record index</summary>
		private int m_lastIdx = 0;
       
		/// <summary> Flag to indicate if result set closed.</summary>
		internal bool m_closed = false;

		internal OracleConnection m_conn;

		/// <summary> whether the current value is null.</summary>
		private java.lang.Boolean m_wasNull = null;

		/// <summary> True Boolean constant</summary>
		private static java.lang.Boolean BOOLEAN_TRUE;
        
		/// <summary> False Boolean constant</summary>
		private static java.lang.Boolean BOOLEAN_FALSE;

		/// <summary> Limit/Hint on number of rows to fetch in each round trip
		/// to server.
		/// </summary>
		private int m_fetchSz;

		/// <summary> The ARRAY object for getting the elements dynamically and 
		/// similtaneousely</summary>
		internal oracle.sql.ARRAY m_array;

		/// <summary> Construct a ARRAY data result set.</summary>
		/// <param name="conn">connection
		/// </param>
		/// <param name="data">data
		/// </param>
		/// <param name="map">Dictionary
		/// </param>
		public ArrayDataResultSet(OracleConnection conn, oracle.sql.Datum[] data, java.util.Dictionary map)
		{
			this.m_conn = conn;
			this.m_data = data;
			this.m_map = map;
			this.m_idx = 0;
			// With null data the set has no rows, so the first next() already returns false.
			this.m_lastIdx = (this.m_data != null)?this.m_data.Length:0;
			m_fetchSz = OracleConnection.DEFAULT_ROW_PREFETCH;
		}
        
		/// <summary> Construct a ARRAY data result set - with custom info.
		/// 
		/// </summary>
		/// <param name="conn">connection
		/// </param>
		/// <param name="data">data
		/// </param>
		/// <param name="index">first element index (1-based)
		/// </param>
		/// <param name="match">range match count
		/// </param>
		/// <param name="map">Dictionary
		/// </param>
		public ArrayDataResultSet(OracleConnection conn, oracle.sql.Datum[] data, long index, int match, java.util.Dictionary map)
		{
			this.m_conn = conn;
			this.m_data = data;
			this.m_map = map;
			// The index is 1-based and the cursor sits just before the first row, so the first
			// next() lands on element index.
			this.m_idx = (int) index - 1;
			int dataLen = (this.m_data != null)?m_data.Length:0;
			// Rows run from m_idx+1 to m_lastIdx. Example: 10 elements, index 3, match 4 gives
			// m_idx 2 and m_lastIdx 2 + min(8, 4) = 6, so rows 3 to 6; a match larger than what
			// remains is capped at the array end.
			this.m_lastIdx = this.m_idx + Math.Min(dataLen - this.m_idx, match);
			m_fetchSz = OracleConnection.DEFAULT_ROW_PREFETCH;
		}


		/// <summary> Construct a ARRAY data result set.</summary>
		/// <param name="conn">connection
		/// </param>
		/// <param name="data">data
		/// </param>
		/// <param name="index">first element index (1-based)
		/// </param>
		/// <param name="match">range match count, -1 for all remaining elements
		/// </param>
		/// <param name="map">Dictionary
		/// </param>
		public ArrayDataResultSet(OracleConnection conn, oracle.sql.ARRAY data, long index, int match, java.util.Dictionary map)
		{
			this.m_conn = conn;
			this.m_array = data;
			this.m_map = map;
			this.m_idx = (int) index - 1;
			int dlen = ((m_array != null)?data.length():0);
			// A match of -1 takes every element from index to the end. Example: length 10, index 4
			// gives m_idx 3 and m_lastIdx 3 + 7 = 10; any other match is capped as in the Datum[]
			// constructor.
			this.m_lastIdx = m_idx + (match != -1 ? Math.Min(dlen - this.m_idx, match) : dlen - this.m_idx);
			m_fetchSz = OracleConnection.DEFAULT_ROW_PREFETCH;
		}
        
		/// <summary> Advance to the next row in result set.
		/// 
		/// </summary>
		/// <returns> <code>true</code> while the cursor is on a row.
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		public override bool next()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.next()");
			}
			// next() on a closed set raises an error; close() only sets the flag and keeps the
			// data.
			if (m_closed)
				DBError.check_error(10, "next");
			// The cursor moves even past the end, so once next() returns false it stays past the
			// end. isAfterLast() relies on m_idx exceeding m_lastIdx.
			++m_idx;
			return m_idx <= m_lastIdx;
		}

		/// <summary> Close the result set.
		/// 
		/// </summary>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void close()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.close()");
			}
			m_closed = true;
		}

		/// <summary> Returns whether last accessed column was SQL NULL.
		/// 
		/// </summary>
		/// <returns> <code>true</code> if last column accessed was NULL.
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool wasNull()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.wasNull()");
			}
			// m_wasNull stays null until some column has been read through getOracleObject, so
			// calling wasNull() first is an error rather than a default false.
			if (m_wasNull == null)
				DBError.check_error(24, null);
			return m_wasNull.booleanValue();
		}

		/// <summary> Gets the value of a column in the current row as a Java String.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a Java String or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override System.String getString(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getString(columnIndex=" + columnIndex + ")");
			}
			// SQL NULL gives null; every typed getter goes through getOracleObject, which does the
			// cursor and column checks.
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.stringValue();
			return null;
		}

		/// <summary> Returns a ResultSet object for the column as specified.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> a ResultSet object or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error wrapped into DatabaseError
		///              (extends SQLException)
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.ResultSet getCursor(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getCursor(columnIndex=" + columnIndex + ")");
			}
			// Cursor values are not supported here; an error is always raised.
			DBError.check_error(4, "getCursor");
			return null;
		}


		/// <summary> Gets the value of a column in the current row as an Object of the right type.
		/// Column 1 is the element index as a NUMBER, column 2 is the element
		/// value as a Datum.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> an Oracle object (Datum) - or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override Datum getOracleObject(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getOracleObject(columnIndex=" + columnIndex + ")");
			}
			// m_idx is 0 or less until next() has been called, so reading before the first row
			// raises an error instead of indexing m_data[-1].
			if (m_idx <= 0)
				DBError.check_error(14, null);
			if (columnIndex == 1)
			{
				m_wasNull = BOOLEAN_FALSE;
				// The position is made afresh from the cursor and is never null, so wasNull() is
				// always false after reading column 1.
				return new NUMBER(m_idx);
			}
			if (columnIndex == 2)
			{
				if (m_data != null)
				{
					// m_data is 0-based and row numbers are 1-based, so row m_idx reads slot m_idx
					// - 1. m_wasNull is set on every read so that wasNull() reports on the last
					// column accessed.
					m_wasNull = (m_data[m_idx - 1] != null)?BOOLEAN_FALSE:BOOLEAN_TRUE;
					return m_data[m_idx - 1];
				}
				if (m_array != null)
				{
					// Only one element is fetched per read, starting at the 1-based position
					// m_idx, so each row read from an ARRAY costs its own getOracleArray call.
					Datum[] temp = m_array.getOracleArray(m_idx, 1);
					if (temp != null && temp.Length >= 1)
					{
						m_wasNull = (temp[0] != null)?BOOLEAN_FALSE:BOOLEAN_TRUE;
						return temp[0];
					}
				}
				// Reached when column 2 has no source or the ARRAY returned no element for this
				// row.
				DBError.check_error(1, "Out of sync");
			}
			// Any column other than 1 or 2 falls through to here, including column 2 after the
			// error above.
			DBError.check_error(3, null);
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a ROWID.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a ROWID or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override ROWID getROWID(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getROWID(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.ROWID)
					return (oracle.sql.ROWID) d;
				else
					DBError.check_error(4, "getROWID");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a NUMBER.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a NUMBER or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override NUMBER getNUMBER(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getNUMBER(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.NUMBER)
					return (oracle.sql.NUMBER) d;
				else
					DBError.check_error(4, "getNUMBER");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a DATE.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a DATE or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override DATE getDATE(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getDATE(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.DATE)
					return (oracle.sql.DATE) d;
				else
					DBError.check_error(4, "getDATE");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as an ARRAY.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as an ARRAY or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.ARRAY getARRAY(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getARRAY(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.ARRAY)
					return (oracle.sql.ARRAY) d;
				else
					DBError.check_error(4, "getARRAY");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a STRUCT.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a STRUCT or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.STRUCT getSTRUCT(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getSTRUCT(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.STRUCT)
					return (oracle.sql.STRUCT) d;
				else
					DBError.check_error(4, "getSTRUCT");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a OPAQUE.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a OPAQUE or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.OPAQUE getOPAQUE(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getOPAQUE(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.OPAQUE)
					return (oracle.sql.OPAQUE) d;
				else
					DBError.check_error(4, "getOPAQUE");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a REF.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a REF or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.REF getREF(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getREF(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.REF)
					return (oracle.sql.REF) d;
				else
					DBError.check_error(4, "getREF");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a CHAR.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a CHAR or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.CHAR getCHAR(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getCHAR(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.CHAR)
					return (oracle.sql.CHAR) d;
				else
					DBError.check_error(4, "getCHAR");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a RAW.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a RAW or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.RAW getRAW(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getRAW(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.RAW)
					return (oracle.sql.RAW) d;
				else
					DBError.check_error(4, "getRAW");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a BLOB.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a BLOB or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.BLOB getBLOB(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBLOB(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.BLOB)
					return (oracle.sql.BLOB) d;
				else
					DBError.check_error(4, "getBLOB");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a CLOB.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a CLOB or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.CLOB getCLOB(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getCLOB(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.CLOB)
					return (oracle.sql.CLOB) d;
				else
					DBError.check_error(4, "getCLOB");
			}
			return null;
		}

		/// <summary> Gets the value of a column in the current row as a BFILE.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> value as a BFILE or null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.BFILE getBFILE(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBFILE(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.BFILE)
					return (oracle.sql.BFILE) d;
				else
					DBError.check_error(4, "getBFILE");
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.BFILE getBfile(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBfile(columnIndex=" + columnIndex + ")");
			}
			return getBFILE(columnIndex);
		}

		/// <summary> Get the value of a column in the current row as a Java boolean.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned
		/// is <code>false</code>
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool getBoolean(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBoolean(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			// A SQL NULL reads as false, and numeric getters below read it as 0. Use wasNull() to
			// tell the difference.
			return d != null && d.booleanValue();
		}

		/// <summary> Get the value of a column in the current row as a byte.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// 0
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override sbyte getByte(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getByte(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.byteValue();
			return 0;
		}

		/// <summary> Get the value of a column in the current row as a short.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value (between -32768 and 32767); if the value is
		/// SQL NULL, the value returned is 0
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override short getShort(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getShort(columnIndex=" + columnIndex + ")");
			}
			// Reads through getLong and range-checks it, so a value outside -32768..32767 raises
			// an error instead of being silently truncated by the cast.
			long temp = getLong(columnIndex);
			if (temp > short.MaxValue || temp < short.MinValue)
				DBError.check_error(26, "getShort");
			return (short) temp;
		}

		/// <summary> Get the value of a column in the current row as an int.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// 0
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int getInt(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getInt(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.intValue();
			return 0;
		}

		/// <summary> Get the value of a column in the current row as a long.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// 0
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override long getLong(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getLong(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.longValue();
			return 0;
		}

		/// <summary> Get the value of a column in the current row as a float.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// 0
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override float getFloat(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getFloat(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.floatValue();
			return 0;
		}

		/// <summary> Get the value of a column in the current row as a double.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// 0
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override double getDouble(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getDouble(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.doubleValue();
			return 0;
		}

		/// <summary> Get the value of a column in the current row as a
		/// java.math.BigDecimal object.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <param name="scale">   the number of digits to the right of the decimal
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.math.BigDecimal getBigDecimal(int columnIndex, int scale)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBigDecimal(columnIndex=" + columnIndex + ", scale=" + scale + ")");
			}
			// The scale argument is logged but does not change the value returned.
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.bigDecimalValue();
			return null;
		}

		/// <summary> Get the value of a column in the current row as a Java byte[].
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override sbyte[] getBytes(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBytes(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				if (d is oracle.sql.RAW)
					return ((oracle.sql.RAW) d).shareBytes();
				else
					DBError.check_error(4, "getBytes");
			}
			return null;
		}

		/// <summary> Get the value of a column in the current row as a
		/// java.sql.Date object.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Date getDate(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getDate(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.dateValue();
			return null;
		}

		/// <summary> Get the value of a column in the current row as a
		/// java.sql.Time object.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Time getTime(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getTime(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.timeValue();
			return null;
		}

		/// <summary> Get the value of a column in the current row as a
		/// java.sql.Timestamp object.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is
		/// null
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Timestamp getTimestamp(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getTimestamp(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.timestampValue();
			return null;
		}

		/// <summary> A column value can also be retrieved as a stream of ASCII characters. The
		/// value can then be read in chunks from the stream.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> a Java InputStream that delivers the database column value as a
		/// stream of ASCII bytes, or null for SQL NULL.
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.io.InputStream getAsciiStream(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getAsciiStream(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.asciiStreamValue();
			return null;
		}

		/// <summary> A column value can also be retrieved as a stream of Unicode characters.
		/// Only RAW and CHAR values can be converted.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> a Java InputStream that delivers the database column value as a
		/// stream of two byte Unicode characters, or null for SQL NULL.
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.io.InputStream getUnicodeStream(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getUnicodeStream(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum datum = getOracleObject(columnIndex);
			if (datum != null)
			{
				// The RAW and CHAR bytes go through the connection's conversion with different
				// stream kinds (3 and 1). Any other type raises an error, and a null value returns
				// null.
				DBConversion cvt = m_conn.conversion;
				sbyte[] b = datum.shareBytes();

				if (datum is oracle.sql.RAW)
					return cvt.ConvertStream(new java.io.ByteArrayInputStream(b), 3);
				else if (datum is oracle.sql.CHAR)
					return cvt.ConvertStream(new java.io.ByteArrayInputStream(b), 1);
				else
					DBError.check_error(4, "getUnicodeStream");
			}
			return null;
		}

		/// <summary> A column value can also be retrieved as a binary stream.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> a Java InputStream that delivers the database column value as a
		/// stream of uninterpreted bytes, or null for SQL NULL.
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.io.InputStream getBinaryStream(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBinaryStream(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.binaryStreamValue();
			return null;
		}

		/// <summary> A column value can also be retrieved as an Object. This
		/// method uses the result set's dictionary map.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <returns> the column value as a Java Object
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override System.Object getObject(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getObject(columnIndex=" + columnIndex + ")");
			}
			return getObject(columnIndex, m_map);
		}

		/// <summary> Get the value of a column in the current row as a Java object that 
		/// extends oracle.sql.CustomDatum.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <param name="factory">    the factory that creates the wrapper object
		/// </param>
		/// <returns> Java object representing the specified column
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[Obsolete]
		public override oracle.sql.CustomDatum getCustomDatum(int columnIndex, oracle.sql.CustomDatumFactory factory)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getCustomDatum(columnIndex=" + columnIndex + ", factory=" + factory + ")");
			}
			Datum datum = getOracleObject(columnIndex);
			// The factory is called even when the value is SQL NULL, so it receives a null datum.
			return factory.create(datum, 0);
		}

		/// <summary> Get the value of a column in the current row as a Java object that 
		/// implements oracle.sql.ORAData.
		/// 
		/// </summary>
		/// <param name="columnIndex">- the first column of the row/table is 1
		/// </param>
		/// <param name="factory">     the factory that creates the wrapper object
		/// </param>
		/// <returns> Java object representing the specified column
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.ORAData getORAData(int columnIndex, oracle.sql.ORADataFactory factory)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getORAData(columnIndex=" + columnIndex + ", factory=" + factory + ")");
			}
			Datum datum = getOracleObject(columnIndex);
			// As with getCustomDatum, a null datum is passed on to the factory unchanged.
			return factory.create(datum, 0);
		}

		/// <summary> Metadata is not available for this result set; an error is
		/// reported.
		/// 
		/// </summary>
		/// <returns> ResultSetMetaData
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.ResultSetMetaData getMetaData()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getMetaData()");
			}
			if (m_closed)
				DBError.check_error(10, "getMetaData");
			// This set never has metadata. After the closed check, an error is always raised.
			DBError.check_error(23, "getMetaData");
			return null;
		}

		/// <summary> findColumn - maps a column name to a column index.
		/// 
		/// </summary>
		/// <param name="columnName">- the column name to map ("index" or "value",
		/// case insensitive)
		/// </param>
		/// <returns> 1 for "index", 2 for "value"
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int findColumn(System.String columnName)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.findColumn(columnName=" + columnName + ")");
			}
			// Only the names "index" and "value" map to columns, ignoring case. Any other name
			// raises an error.
			if (System.String.Equals(columnName, "index", StringComparison.OrdinalIgnoreCase))
				return 1;
			else if (System.String.Equals(columnName, "value", StringComparison.OrdinalIgnoreCase))
				return 2;
			else
				DBError.check_error(6, "get_column_index");
			return 0;
		}
		
		/// <summary> Returns the Statement object; this result set has none.
		/// 
		/// </summary>
		/// <returns> always null.
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Statement getStatement()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getStatement()");
			}
			return null;
		}

		/// <summary> This method uses the given dictionary map for the conversions.
		/// 
		/// </summary>
		/// <param name="columnIndex">The first column is 1
		/// </param>
		/// <param name="map">    Dictionary
		/// </param>
		/// <returns> The java.lang.Object, i. e. the demanded mapped object
		/// </returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error is wrapped into DatabaseError
		///      (extends SQLException)
		/// 
		/// </exception>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override System.Object getObject(int columnIndex, java.util.Dictionary map)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getObject(columnIndex=" + columnIndex + ", map=" + map + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
			{
				// Only STRUCT values use the type map; every other type is converted without it.
				if (d is oracle.sql.STRUCT)
					return ((oracle.sql.STRUCT) d).toJdbc(map);
				else
					return d.toJdbc();
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Ref getRef(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getRef(columnIndex=" + columnIndex + ")");
			}
			return getREF(columnIndex);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Blob getBlob(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBlob(columnIndex=" + columnIndex + ")");
			}
			return getBLOB(columnIndex);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Clob getClob(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getClob(columnIndex=" + columnIndex + ")");
			}
			return getCLOB(columnIndex);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Array getArray(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getArray(columnIndex=" + columnIndex + ")");
			}
			return getARRAY(columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.Reader getCharacterStream(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getCharacterStream(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.characterStreamValue();
			return null;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
        public override java.math.BigDecimal getBigDecimal(int columnIndex)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getBigDecimal(columnIndex=" + columnIndex + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			if (d != null)
				return d.bigDecimalValue();
			return null;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Date getDate(int columnIndex, java.util.Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getDate(columnIndex=" + columnIndex + ", cal=" + cal + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			oracle.sql.DATE date;
			
			if (d != null)
			{
				if (d is oracle.sql.DATE)
					date = (oracle.sql.DATE) d;
				else
					date = new oracle.sql.DATE(d.stringValue());
				if (date != null)
					return date.dateValue(cal);
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Time getTime(int columnIndex, java.util.Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getTime(columnIndex=" + columnIndex + ", cal=" + cal + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			oracle.sql.DATE date;

			if (d != null)
			{
				if (d is oracle.sql.DATE)
					date = (oracle.sql.DATE) d;
				else
					date = new oracle.sql.DATE(d.stringValue());
				if (date != null)
					return date.timeValue(cal);
			}

			return null;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Timestamp getTimestamp(int columnIndex, java.util.Calendar cal)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getTimestamp(columnIndex=" + columnIndex + ", cal=" + cal + ")");
			}
			oracle.sql.Datum d = getOracleObject(columnIndex);
			oracle.sql.DATE date;

			if (d != null)
			{
				if (d is oracle.sql.DATE)
					date = (oracle.sql.DATE) d;
				else
					date = new oracle.sql.DATE(d.stringValue());
				if (date != null)
					return date.timestampValue(cal);
			}
			
			return null;
		}

		/// <summary> Return true if the cursor is before the first row.</summary>
		/// <returns> true if the cursor is before the first row.</returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error wrapped into DatabaseError
		///              (extends SQLException)
		/// </exception>
		public override bool isBeforeFirst()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.isBeforeFirst(): return: " + (m_idx < 1 ? "true" : "false"));
			}
			// For an empty set, isBeforeFirst() and isAfterLast() switch only after next() moves
			// the cursor.
			return m_idx < 1;
		}

		/// <summary> Return true if the cursor is after the last row.</summary>
		/// <returns> true if the cursor is after the last row.</returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error wrapped into DatabaseError
		///              (extends SQLException)
		/// </exception>
		public override bool isAfterLast()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.isAfterLast(): return: " + (m_idx > m_lastIdx ? "true" : "false"));
			}
			return m_idx > m_lastIdx;
		}

		/// <summary> Return true if the cursor is on the first row.</summary>
		/// <returns> true if the cursor is on the first row.</returns>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error wrapped into DatabaseError
		///              (extends SQLException)
		/// </exception>
		public override bool isFirst()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.isFirst(): return: " + (m_idx == 1 ? "true" : "false"));
			}
			return m_idx == 1;
		}

		/// <summary> Returns true if the cursor is on the last row of this ResultSet object.</summary>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error wrapped into DatabaseError
		///              (extends SQLException)
		/// </exception>
		public override bool isLast()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.isLast(): " + (m_idx == m_lastIdx ? "true" : "false"));
			}
			// For an empty set m_lastIdx is 0, so isLast() returns true before next() is called.
			return m_idx == m_lastIdx;
		}

		/// <summary> Returns the current row number. </summary>
		/// <exception cref=""> oracle.jdbc.driver.DatabaseError ORACLE-error wrapped into DatabaseError
		///              (extends SQLException)
		/// </exception>
		public override int getRow()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getRow(): return: " + m_idx);
			}
			// This is the position relative to the start of the array rather than a count from 1
			// within the range. In a range starting at index 3, the first row reports 3.
			return m_idx;
		}

		/// <summary> Give a hint as to the number of rows to fetch.</summary>
		/// <param name="rows">- number of rows to fetch.
		/// </param>
		/// <exception cref=""> java.sql.SQLException ORACLE-error wrapped into DatabaseError
		///              (extends SQLException)
		/// </exception>
		public override void setFetchSize(int rows)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.setFetchSize(rows=" + rows + ")");
			}
			// Negative sizes are rejected, and 0 restores the connection default. The value is
			// only stored and reported back; no shown code uses it for fetching.
			if (rows < 0)
				DBError.throwSqlException(68);
			else if (rows == 0)
			{
				m_fetchSz = OracleConnection.DEFAULT_ROW_PREFETCH;
			}
			else
				m_fetchSz = rows;
		}

		/// <summary> Return the suggested fetch size (good hint). </summary>
		/// <exception cref=""> java.sql.SQLException ORACLE-error wrapped into DatabaseError
		///              (extends SQLException)
		/// </exception>
		public override int getFetchSize()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 32, 1, "ArrayDataResultSet.getFetchSize(): " + m_fetchSz);
			}

			return m_fetchSz;
		}
		/// <summary>
		/// Shared constants used for m_wasNull, so each read reuses the same two Boolean objects
		/// instead of allocating new ones.
		/// </summary>
		static ArrayDataResultSet()
		{
			BOOLEAN_TRUE = new java.lang.Boolean(true);
			BOOLEAN_FALSE = new java.lang.Boolean(false);
		}
	}
}
