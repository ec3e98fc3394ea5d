using System.Runtime.CompilerServices;
using java.sql;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.driver
{
/**
 * This class extends the ScrollableResultSet but has the capability of 
 * detecting modifications (updates/deletes to be exact) in the result set. 
 *
 * Whenever the cursor is moved onto a row that lies outside the window of
 * rows fetched last, the rows are refetched from the database.
*/
    
public class SensitiveScrollableResultSet : ScrollableResultSet
{
    
    public static bool DEBUG = false;

    /**
     * First row of the last fetch window.
     */
    private int m_beginLastFetchedIdx; 

    /**
     * Last row of the last fetch window.
     */
    private int m_endLastFetchedIdx; 

    // CONSTRUCTOR
    public SensitiveScrollableResultSet(
                   ScrollRsetStatement scrollStmt,
                   OracleResultSetImpl rset,
                   int type,
                   int update)
        : base (scrollStmt, rset, type, update)
    {
        if (OracleLog.TRACE)
          OracleLog.print(this, 1, 32, 16,
                "SensitiveScrollableResultSet." +
                "SensitiveScrollableResultSet" +
                "(scrollStmt, rset, type= " + type +
                " update=" + update + ")");

        // When this is called, the scrollstmt has not yet had its scrollrset 
        // field set to this object, so we cannot use getValidRows without
        // introducing a non-circular method (see 3785281). (For the same
        // reason, we must use rset.getValidRows(), not scrollStmt...).

        int fetchedRows = rset.getValidRows();
        // Rows are numbered from 1, so the first block covers rows 1..fetchedRows. A 0..0 window
        // means nothing has been fetched, and the first move onto a row will refetch it.
        if (fetchedRows>0)
        {
          m_beginLastFetchedIdx = 1; 
          m_endLastFetchedIdx = fetchedRows; 
        }
        else
        {
          m_beginLastFetchedIdx = 0; 
          m_endLastFetchedIdx = 0; 
        }

        if (OracleLog.TRACE)
          OracleLog.print(this, 1, 32, 16,
                "SensitiveScrollableResultSet." +
                "SensitiveScrollableResultSet:return");
   
    }

    //------------------------------------
    //---------- JDBC 1.0 methods---------
    //------------------------------------

    /**
     * Moves the cursor down one row from its current position.
     * A ResultSet cursor is initially positioned
     * before the first row; the first call to next() makes the 
     * first row the current row; the second call makes the
     * second row the current row, etc.
     * If an input stream from the previous row is open, it is
     * implicitly closed. The ResultSet's warning chain is cleared
     * when a new row is read.
     *
     * @return true if the new current row is valid; false if there
     * are no more rows
     * @exception SQLException Thrown on a database access error.
     * Auto-refetches if a row is updated or deleted.
     */
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool next()
    {
      // The refetch check runs only after the base class has moved onto a valid row, so a failed
      // move never touches the database.
      if (base.next())
      {
        handle_refetch();
        return true;
      }
      return false;
    }


    //------------------------------------
    //----JDBC 2.0/3.x Core API methods----
    //------------------------------------

    /**
     * Moves to the first row in the result set.
     *
     * @return true if on a valid row, false if no rows in the ResultSet.
     * @exception SQLException Thrown on a database access error.
     * Auto-refetches if a row is updated or deleted.
     */
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool first()
    {
      if (base.first())
      {
        handle_refetch();
        return true;
      }
      return false;
    }

    /**
     * Moves to the last row in the result set.
     *
     * @return true if on a valid row, false if no rows in the ResultSet.
     * @exception SQLException Thrown on a database access error.
     * auto-refetch if a row is updated or deleted.
     */
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool last()
    {
      if (base.last())
      {
        handle_refetch();
        return true;
      }
      return false;
    }

    /**   
     * Moves to an absolute row position in the result set. 
     * 
     * @return true if on a valid row, false if not. 
     * @exception SQLException Thrown on a database access error. 
     * Auto-refetches if a row is updated or deleted, also, updates 
     * the fetch bounds.
     */ 
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool absolute(int row)
    {
      if (base.absolute(row))
      {
        handle_refetch();
        return true;
      }
      return false;
    }

    /**   
     * Moves to a row relative to current position. A 
     * positive number moves relative forward, a negative 
     * number moves relative backwards. 
     * 
     * @param p position to move relative to.
     * @return true if on a valid row, false if not. 
     * @exception SQLException Thrown on a database access error. 
     * Auto-refetches if a row is updated or deleted.
     */ 
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool relative( int p)
    {
      if (base.relative(p))
      {
        handle_refetch();
        return true;
      }
      return false;
    }

    /**
     * Moves to the previous row in the result set.
     *
     * @return true if on a valid row, false if not.
     * @exception SQLException Thrown on a database access error.
     * Auto-refetches if a row is updated or deleted.
     */
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool previous()
    {
      if (base.previous())
      {
        handle_refetch();
        return true;
      }
      return false;
    }

    /**
     * Refresh the value of the current row with its current value in the database. 
     * Cannot call when on insert row. 
     * @exception SQLException Thrown on a database access error.
     */ 
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void refreshRow()
    { 
      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 32, 16,
                        "refreshRow()");

      // Refreshing needs a real row position, so a cursor before the first row, after the last row
      // or on the insert row is rejected.
      if (!isValidRow(m_currentRow))
      {
        DBError.throwSqlException(11);
      }

      int fetchDir = getFetchDirection();
      int rows = 0;
      try {
        // Any SQLException from the cache refresh is rethrown as error 90, so callers see a single
        // error for a query that cannot be refetched.
        rows = refreshRowsInCache(m_currentRow, getFetchSize(), fetchDir);
      } catch (SQLException e) {
        DBError.throwSqlException(e, 90, "Unsupported syntax for refreshRow()");
      }

      // When nothing comes back, the previous bounds are kept unchanged.
      if (rows != 0)
      {
        // The window begins at the current row and spans the rows actually refreshed. For example,
        // if the current row is 10 and 4 rows come back, the window becomes 10..13.
        // In reverse direction the refreshed rows lie below the current row instead.
        m_beginLastFetchedIdx = m_currentRow; 
        if (fetchDir == ResultSet.FETCH_REVERSE)
          m_endLastFetchedIdx = m_currentRow - rows + 1; 
        else
          m_endLastFetchedIdx = m_currentRow + rows - 1; 
      }

      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 8, 16,
                        "refreshRow:return");
    }

    // Remove one row in the cache. Returns the number of rows removed from
    // the cache (either 1 or 0).
    /** @hidden */
    [MethodImpl(MethodImplOptions.Synchronized)]
    internal override int removeRowInCache( int rowPosition)
    {
      // The bounds are adjusted only when a row was actually removed, so a call that removes
      // nothing leaves the window as it was.
      int rowsRemoved = base.removeRowInCache(rowPosition);
      if (rowsRemoved != 0)
      {
        // A removal inside a window of more than one row shrinks it by one, because later cached
        // rows shift down. For example, with a window of 5..9, removing row 7 leaves 5..8.
        if ( (rowPosition >= m_beginLastFetchedIdx) &&
             (rowPosition <= m_endLastFetchedIdx) &&
             (m_beginLastFetchedIdx != m_endLastFetchedIdx) )
        {
           // normal removal
           m_endLastFetchedIdx--;
        }
        else
        {
           // Extreme case, the whole window existing in the cache
           // has been removed. Reset both indices to indicate nothing in cache.
           m_endLastFetchedIdx = m_beginLastFetchedIdx = 0;
        }
      }
      return rowsRemoved;
    }

    /**
     * Checks whether the current row lies in the Fetching bounds.
     * If not refetches the row.
     *
     * @return true, if the row was out of bounds and refetched, else returns false.
     * @exception SQLException Thrown on a database access error.
     */
    private bool handle_refetch()
    {
        // The window counts as hit in either orientation, so a begin index above the end index
        // (possible after a refetch in reverse direction) still skips the refetch. When both
        // bounds are 0, any positioned row is outside and gets refetched.
        if (((m_currentRow>=m_beginLastFetchedIdx) && 
             (m_currentRow<=m_endLastFetchedIdx)) ||
             ((m_currentRow>=m_endLastFetchedIdx) &&
              (m_currentRow<=m_beginLastFetchedIdx))) 
           return false;
        else
        {
          // refreshRow resets the window to start at the current row, so the next moves inside
          // that block reuse the cache instead of going back to the database.
          refreshRow();
          return true;
        }
    }
 
}
}
