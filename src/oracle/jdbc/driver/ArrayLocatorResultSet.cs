/*
 * Exposes the elements of an Oracle collection, identified by a locator, as a result set with two
 * columns: row number and element value. The constructor binds the locator to an ARRAY and runs a
 * query that unnests it with TABLE(CAST(...)). next() then restricts the rows to a window given by
 * a begin index and a count.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using Array = oracle.jdbc2.Array;
namespace oracle.jdbc.driver
{
	public class ArrayLocatorResultSet : OracleResultSetImpl
	{
		internal static int COUNT_UNLIMITED = -1;
		/// <summary>
		/// Type map passed to getObject(int, Dictionary) for every single-argument getObject call.
		/// </summary>
		internal java.util.Dictionary m_map;
		internal long m_beginIdx;
		internal int m_count;
		/// <summary>
		/// Number of underlying rows advanced so far; next() compares it with m_beginIdx and
		/// m_count.
		/// </summary>
		internal long m_idx;
		
		public ArrayLocatorResultSet(OracleConnection access, oracle.sql.ArrayDescriptor desc, sbyte[] locator, java.util.Dictionary map)
			: this(access, desc, locator, 0, COUNT_UNLIMITED, map)
		{
		}
		
		public ArrayLocatorResultSet(OracleConnection access, oracle.sql.ArrayDescriptor desc, sbyte[] locator, long beginIndex, int count, java.util.Dictionary map) : base(access, null)
		{
			if ((desc == null) || (access == null))
			{
				oracle.jdbc.dbaccess.DBError.check_error(1, "Invalid arguments");
			}
			// The statement prepared here is owned by this result set.
			this.close_statement_on_close = true;
			m_count = count;
			m_idx = 0L;
			m_beginIdx = beginIndex;
			m_map = map;
			oracle.sql.ARRAY a = new oracle.sql.ARRAY(desc, access, null);
			a.setLocator(locator);
			OraclePreparedStatement pstmt;
			// For these two base type codes the element is selected as SYS_NC_ROWINFO$; otherwise
			// it is selected as COLUMN_VALUE.
			if (desc.getBaseType() == 2002 || desc.getBaseType() == 2008)
				pstmt = (OraclePreparedStatement) access.prepareStatement("SELECT ROWNUM, SYS_NC_ROWINFO$ FROM TABLE( CAST(? AS " + desc.getName() + ") )");
			else
				pstmt = (OraclePreparedStatement) access.prepareStatement("SELECT ROWNUM, COLUMN_VALUE FROM TABLE( CAST(? AS " + desc.getName() + ") )");
			pstmt.setArray(1, a);
			pstmt.executeQuery();
			this.statement = pstmt;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool next()
		{
			if (OracleLog.TRACE) OracleLog.print(this, 1, 32, 1, "ResultSet.next()");
			// The first call skips ahead until m_idx reaches m_beginIdx. For example, beginIndex 2
			// and count 3 yield rows 2, 3 and 4.
			if (m_idx < m_beginIdx)
			{
				while (m_idx < m_beginIdx)
				{
					m_idx++;
					if (!base.next())
						return false;
				}
				return true;
			}
			
			if (m_count == COUNT_UNLIMITED)
				return base.next();
			if (m_idx < m_beginIdx + m_count - 1)
			{
				m_idx++;
				return base.next();
			}
			return false;
		}
		
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override object getObject(int columnIndex)
    {
      if (OracleLog.TRACE) OracleLog.print(this,1,32,1,"ResultSet.getObject(columnIndex=" + columnIndex + ")");

			return this.getObject(columnIndex, m_map);
		}
		
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int findColumn(string columnName)
		{
			if (OracleLog.TRACE) OracleLog.print(this,1,32,1,"ResultSet.findColumn(columnName=" + columnName + ")");
			// Only "index" and "value" are recognised, ignoring case; any other name goes to
			// DBError.check_error.
			if (StringImpl.equalsIgnoreCase(columnName, "index"))
				return 1;
			if (StringImpl.equalsIgnoreCase(columnName, "value"))
				return 2;
			
			oracle.jdbc.dbaccess.DBError.check_error(6, "get_column_index");
			return 0;
		}
	}
}
