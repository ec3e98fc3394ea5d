namespace javax.sql
{
	/// <summary> An interface a rowset implements to give its reader and writer
	/// access to its internal state.
	/// </summary>
	public interface RowSetInternal
	{
		/// <summary> Returns the connection passed to the rowset, if any</summary>
		java.sql.Connection getConnection();
		/// <summary> Returns a result set holding the original values of the rowset</summary>
		java.sql.ResultSet getOriginal();
		/// <summary> Returns a result set holding the original values of the current row</summary>
		java.sql.ResultSet getOriginalRow();
		/// <summary> Returns the input parameters of the rowset's command</summary>
		object[] getParams();
		/// <summary> Sets the meta data of the rowset</summary>
		void  setMetaData(RowSetMetaData md);
	}
}
