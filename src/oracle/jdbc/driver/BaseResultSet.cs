/*
 * Gives Oracle result sets a shared base that is forward-only and read-only. It reports
 * FETCH_FORWARD, TYPE_FORWARD_ONLY and CONCUR_READ_ONLY. Every scrolling and positioning call
 * passes code 75 and its own name to DBError.throwSqlException, and every update and row-editing
 * call passes code 76. The only state is three flags and fields: the warning chain, the
 * auto-refetch flag and the close-statement flag. The accessors here read and write them, and no
 * method here requires another to be called first.
 */
using System.Runtime.CompilerServices;
using oracle.jdbc.dbaccess;
using oracle.sql;
using oracle.jdbc2;
using oracle.jdbc;
using java.sql;
using java.math;
using java.lang;
using java.util;
using java.io;

namespace oracle.jdbc.driver
{

//-----------------------------------------------------
// Base class describing a ResultSet - holds all the
// shared fields across ORAP.
//-----------------------------------------------------

abstract public class BaseResultSet : OracleResultSet
{
	// holds all SQLWarning generated while reading this ResultSet
	internal SQLWarning			m_warning			= null;

	// indicates whether autorefetching is true of false
	internal bool				m_autoRefetch		= true; 

	// Should the statement be closed when this result set is closed? 
	public bool					close_statement_on_close = false;

	/**
	* Get the name of the Oracle cursor for this ResultSet.
	*
	* @return the Oracle cursor name.
	*
	* @exception SQLException if a cursor identifier was not generated
	*/
	[MethodImpl(MethodImplOptions.Synchronized)]
	public override string getCursorName () //throws SQLException
	{
		// The trace call sits behind OracleLog.TRACE, so the message string is only built when
		// tracing is on. Every traced method below follows the same pattern.
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 32, 1, "BaseResultSet.getCursorName()");

		// No cursor name is produced here. The method hands code 23 and its own name to
		// DBError.check_error, and if that call returns, the caller gets null. The Synchronized
		// attribute makes calls on one instance run one at a time.
		DBError.check_error(23, "getCursorName");
		return null;
	}

        //Close the ResultSet on close around this Statement
    // Bug 4266854
    public override void closeStatementOnClose() //throws SQLException
	{
		// Only raises the flag. This class never reads it and never clears it after construction,
		// so calling the method twice has the same effect as calling it once.
		close_statement_on_close = true;
	}

	// Stubs for all unsupported methods
	public override void beforeFirst () //throws SQLException
	{
	   	// Each positioning method from here through previous passes code 75 and its own name. This
	   	// matches the forward-only type that getType reports.
	   	DBError.throwSqlException(75, "beforeFirst");
	}
	
	public override void afterLast () //throws SQLException
	{
	    DBError.throwSqlException(75, "afterLast");
	}
	
	public override bool first () //throws SQLException
	{
	    DBError.throwSqlException(75, "first");
		// throwSqlException is an ordinary method call, so C# still needs a value on this path. If
		// the call returns, the caller gets false.
		return false;
	}

	public override bool last () //throws SQLException
	{
	    DBError.throwSqlException(75, "last");
		return false;
	}
	
	public override bool absolute (int row) //throws SQLException
	{
	    // The requested row is not examined, so absolute(1) and absolute(-1) reach the same call.
	    DBError.throwSqlException(75, "absolute");
		return false;
	}
	
	public override bool relative (int rows) //throws SQLException
	{
	    // As with absolute, the row count is ignored; relative(0) is treated like any other
	    // offset.
	    DBError.throwSqlException(75, "relative");
		return false;
	}
	
	public override bool previous () //throws SQLException
	{
	    DBError.throwSqlException(75, "previous");
		return false;
	}
	
	public override void  setFetchDirection(int direction) //throws SQLException
	{
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 32, 1, "BaseResultSet.setFetchDirection(direction=" + direction + ")");

		// setFetchDirection(FETCH_FORWARD) returns quietly, because forward is the only direction
		// kept.
		if (direction == FETCH_FORWARD)
			return;
		
		// FETCH_REVERSE and FETCH_UNKNOWN are valid JDBC directions, so they get code 75 like the
		// scrolling stubs. Any other integer, such as 42, falls to code 68 instead. This keeps
		// unsupported directions apart from values that are not directions at all.
		if (direction == FETCH_REVERSE || direction == FETCH_UNKNOWN)
		    DBError.throwSqlException(75, "setFetchDirection(FETCH_REVERSE, FETCH_UNKNOWN)");
		else
		    DBError.throwSqlException(68, "setFetchDirection");
	}
	
	public override int getFetchDirection() //throws SQLException
	{
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 32, 1, "BaseResultSet.getFetchDirection: return: " + FETCH_FORWARD);

		// Fixed regardless of any earlier setFetchDirection call, since that method stores
		// nothing.
		return FETCH_FORWARD;
	}
	
	public override int getType() //throws SQLException
	{
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 32, 1, "BaseResultSet.getType: return: " + TYPE_FORWARD_ONLY);

		// Constant result, in line with the positioning stubs that reject every backward or
		// absolute move.
		return TYPE_FORWARD_ONLY;
	}
	
	public override int getConcurrency() //throws SQLException
	{
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 32, 1, "BaseResultSet.getConcurrency: return: " + CONCUR_READ_ONLY);

		// Constant result. The update methods below all reject their calls, so nothing can be
		// written through this result set.
		return CONCUR_READ_ONLY;
	}
			
	public override SQLWarning getWarnings () //throws SQLException
	{
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 32, 1, "BaseResultSet.getWarnings: return: " + (m_warning == null ? "null" : m_warning.ToString()));

		// Returns the head of the warning chain as it stands. This class only reads and clears
		// m_warning, but the field is internal, so other code in the assembly can assign it.
		return m_warning;
	}
	
	public override void clearWarnings () //throws SQLException
	{
		if (OracleLog.TRACE)
			OracleLog.print(this, 1, 32, 1, "BaseResultSet.clearWarnings()");

		// Drops the whole chain at once. getWarnings then returns null until m_warning is assigned
		// again.
		m_warning = null;
	}

    public override bool rowUpdated() //throws SQLException
    {
        if (OracleLog.TRACE)
            OracleLog.print(this, 1, 32, 1, "BaseResultSet.rowUpdated: return: false");

        // rowUpdated, rowInserted and rowDeleted each return false unconditionally. With every
        // update method rejected, no row can have changed.
        return (false);
    }

    public override bool rowInserted() //throws SQLException
    {
        if (OracleLog.TRACE)
            OracleLog.print(this, 1, 32, 1, "BaseResultSet.rowInserted: return: false");

        return (false);
    }
    
    public override bool rowDeleted() //throws SQLException
    {
        if (OracleLog.TRACE)
            OracleLog.print(this, 1, 32, 1, "BaseResultSet.rowDeleted: return: false");

        return (false);
    }

	public override void updateNull (int columnIndex) //throws SQLException
	{
	    // Every update method from here down to updateArray passes code 76 and its own name. None
	    // of them checks or uses its arguments, so a null value or an out-of-range column index
	    // does not change the outcome.
	    DBError.throwSqlException(76, "updateNull");
	}
	
	public override void updateBoolean (int columnIndex, bool x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateBoolean");
	}
	
	public override void updateByte (int columnIndex, sbyte x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateByte");
	}
	
	public override void updateShort (int columnIndex, short x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateShort");
	}
	
	public override void updateInt (int columnIndex, int x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateInt");
	}
	
	public override void updateLong (int columnIndex, long x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateLong");
	}
	
	public override void updateFloat (int columnIndex, float x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateFloat");
	}
	
	public override void updateDouble (int columnIndex, double x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateDouble");
	}
	
	public override void updateBigDecimal (int columnIndex, BigDecimal x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateBigDecimal");
	}
	
	public override void updateString (int columnIndex, string x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateString");
	}
	
	public override void updateBytes (int columnIndex, sbyte[] x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateBytes");
	}
	
	public override void updateDate (int columnIndex, java.sql.Date x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateDate");
	}
	
	public override void updateTime (int columnIndex, Time x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateTime");
	}
	
	public override void updateTimestamp (int columnIndex, Timestamp x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateTimestamp");
	}
	
	public override void updateAsciiStream (int columnIndex, InputStream x, int length) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateAsciiStream");
	}
	
	public override void updateBinaryStream (int columnIndex, InputStream x, int length) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateBinaryStream");
	}
	
	public override void updateCharacterStream (int columnIndex, Reader x, int length) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateCharacterStream");
	}
	
	/// <summary>
	/// Both updateObject overloads report the same name, so the error does not show which overload
	/// was called.
	/// </summary>
	public override void updateObject (int columnIndex, object x, int scale) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateObject");
	}
	
	public override void updateObject (int columnIndex, object x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateObject");
	}
	
	public override void updateOracleObject (int columnIndex, Datum x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateOracleObject");
	}
	
	public override void updateROWID (int columnIndex, ROWID x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateROWID");
	}

    // oracle specific methods
    // 2223167
    public override void updateNUMBER (int columnIndex, NUMBER x) //throws SQLException
	{
		// The Oracle-specific update methods reject calls in the same way as the standard ones,
		// again with code 76.
		DBError.throwSqlException(76, "updateNUMBER");
	}

    // 2223167
    public override void updateDATE (int columnIndex, DATE x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateDATE");
	}
	
	public override void updateARRAY (int columnIndex, ARRAY x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateARRAY");
	}
	
	public override void updateSTRUCT (int columnIndex, STRUCT x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateSTRUCT");
	}
	
	public override void updateOPAQUE (int columnIndex, OPAQUE x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateOPAQUE");
	}
		
	public override void updateREF (int columnIndex, REF x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateREF");
	}
	
	public override void updateCHAR (int columnIndex, CHAR x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateCHAR");
	}
	
	public override void updateRAW (int columnIndex, RAW x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateRAW");
	}
	
	public override void updateBLOB (int columnIndex, BLOB x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateBLOB");
	}
	
	public override void updateCLOB (int columnIndex, CLOB x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateCLOB");
	}
	
	public override void updateBFILE (int columnIndex, BFILE x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateBFILE");
	}
	
	public override void updateINTERVALYM (int columnIndex, INTERVALYM x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateINTERVALYM");
	}
	
	public override void updateTIMESTAMP (int columnIndex, TIMESTAMP x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateTIMESTAMP");
	}
	
	public override void updateTIMESTAMPTZ (int columnIndex, TIMESTAMPTZ x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateTIMESTAMPTZ");
	}
	
	public override void updateTIMESTAMPLTZ (int columnIndex, TIMESTAMPLTZ x) //throws SQLException
	{
	    DBError.throwSqlException(76, "updateTIMESTAMPLTZ");
	}

    /// <summary>
    /// updateBfile and updateBFILE both exist, differing only in case. Each reports its own
    /// spelling in the error.
    /// </summary>
    public override void updateBfile (int columnIndex, BFILE x) //throws SQLException
    {
        DBError.throwSqlException(76, "updateBfile");
    }

    public override void updateCustomDatum (int columnIndex, oracle.sql.CustomDatum x) //throws SQLException
    {
        DBError.throwSqlException(76, "updateCustomDatum");
    }

    public override void updateORAData (int columnIndex, oracle.sql.ORAData x) //throws SQLException
    {
        DBError.throwSqlException(76, "updateORAData");
    }
    
    /// <summary>
    /// updateRef, updateBlob, updateClob and updateArray take the oracle.jdbc2 interface types
    /// rather than the oracle.sql classes used above. Each is still rejected with code 76.
    /// </summary>
    public override void updateRef (int columnIndex, oracle.jdbc2.Ref x) //throws SQLException
    {
        DBError.throwSqlException(76, "updateRef");
    }
    
    public override void updateBlob (int columnIndex, oracle.jdbc2.Blob x) //throws SQLException
    {
        DBError.throwSqlException(76, "updateBlob");
    }
    
    public override void updateClob (int columnIndex, oracle.jdbc2.Clob x) //throws SQLException
    {
        DBError.throwSqlException(76, "updateClob");
    }
    
    public override void updateArray (int columnIndex, oracle.jdbc2.Array x) //throws SQLException
    {    
        DBError.throwSqlException(76, "updateArray");
    }

    /// <summary>
    /// insertRow, updateRow and deleteRow use code 76 as well, so all row-changing calls fail the
    /// same way as the column updates.
    /// </summary>
    public override void insertRow () //throws SQLException
    {
        DBError.throwSqlException(76, "insertRow");
    }

    public override void updateRow () //throws SQLException
    {    
        DBError.throwSqlException(76, "updateRow");
    }

    public override void deleteRow () //throws SQLException
    {    
        DBError.throwSqlException(76, "deleteRow");
    }

    /// <summary>
    /// refreshRow differs from the other row operations. It goes through check_error with code 23,
    /// the same code getCursorName uses, and passes null instead of a method name.
    /// </summary>
    public override void refreshRow () //throws SQLException
    {    
        // Bug 1271033
        DBError.check_error(23, null);
    }

    public override void cancelRowUpdates() //throws SQLException
    {    
        // cancelRowUpdates, moveToInsertRow and moveToCurrentRow are rejected with code 76. An
        // insert row can never be reached, so there is nothing to cancel or return from.
        DBError.throwSqlException(76, "cancelRowUpdates");
    }

    public override void moveToInsertRow() //throws SQLException
    {    
        DBError.throwSqlException(76, "moveToInsertRow");
    }

    public override void moveToCurrentRow() //throws SQLException
    {    
        DBError.throwSqlException(76, "moveToCurrentRow");
    }

    public override void setAutoRefetch(bool autoRefetch) //throws SQLException
    {
        if (OracleLog.TRACE)
            OracleLog.print(this, 1, 32, 1, "BaseResultSet.setAutoRefetch(autoRefetch=" + (autoRefetch ? "true" : "false") + ")");

        // Only stores the flag; nothing in this class changes its behaviour based on it. The value
        // can be read back through getAutoRefetch.
        m_autoRefetch = autoRefetch; 
    }

    public override bool getAutoRefetch() //throws SQLException
    {
        if (OracleLog.TRACE)
            OracleLog.print(this, 1, 32, 1, "BaseResultSet.getAutoRefetch: return: " + (m_autoRefetch ? "true" : "false"));

        // Returns whatever setAutoRefetch last stored, or true if it was never called.
        return m_autoRefetch; 
    }

	public BaseResultSet()
	{
		// Re-assigns the same values as the field initializers. A new instance therefore starts
		// with auto-refetch on, statement-closing off, and no warnings.
		m_autoRefetch = true;
		close_statement_on_close = false;
	}
}

}
