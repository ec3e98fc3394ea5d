using System;
namespace javax.sql
{
	/// <summary> A result set that can be configured with a command, connection properties
	/// and input parameters, and that notifies registered listeners of its changes.
	/// </summary>
	public interface RowSet : java.sql.ResultSet
	{
		/// <summary> Registers a listener to be notified of events on this rowset</summary>
		void  addRowSetListener(RowSetListener listener);
		/// <summary> Clears the values of all input parameters</summary>
		void  clearParameters();
		/// <summary> Fills the rowset with data by executing its command</summary>
		void  execute();
		/// <summary>
		/// Returns the command that execute() runs to fill the rowset.
		/// </summary>
		string getCommand();
		string getDataSourceName();
		bool getEscapeProcessing();
		int getMaxFieldSize();
		/// <summary>
		/// Returns the row limit for the rowset, where 0 means no limit.
		/// </summary>
		int getMaxRows();
		/// <summary>
		/// Returns the password used to open a connection, together with the username and URL or
		/// data source name.
		/// </summary>
		string getPassword();
		int getQueryTimeout();
		/// <summary>
		/// Returns the isolation level that is applied to the connection the rowset opens.
		/// </summary>
		int getTransactionIsolation();
		java.util.Map getTypeMap();
		string getUrl();
		string getUsername();
		bool isReadOnly();
		/// <summary> Removes a listener from the listeners of this rowset</summary>
		void  removeRowSetListener(RowSetListener listener);
		/// <summary>
		/// Parameter setters bind input values for the command by index, starting at 1, and keep
		/// them until clearParameters() is called.
		/// </summary>
		void  setArray(int parameterIndex, java.sql.Array x);
		void  setAsciiStream(int parameterIndex, java.io.InputStream x, int length);
		void  setBigDecimal(int parameterIndex, java.math.BigDecimal x);
		void  setBinaryStream(int parameterIndex, java.io.InputStream x, int length);
		void  setBlob(int parameterIndex, java.sql.Blob x);
		void  setBoolean(int parameterIndex, bool x);
		void  setByte(int parameterIndex, sbyte x);
		void  setBytes(int parameterIndex, sbyte[] x);
		void  setCharacterStream(int parameterIndex, java.io.Reader reader, int length);
		void  setClob(int parameterIndex, java.sql.Clob x);
		/// <summary>
		/// Replaces the command, and the parameters bound so far then refer to the new text.
		/// </summary>
		void  setCommand(string cmd);
		void  setConcurrency(int concurrency);
		void  setDataSourceName(string name);
		void  setDate(int parameterIndex, java.sql.Date x);
		void  setDate(int parameterIndex, java.sql.Date x, java.util.Calendar cal);
		void  setDouble(int parameterIndex, double x);
		void  setEscapeProcessing(bool enable);
		void  setFloat(int parameterIndex, float x);
		void  setInt(int parameterIndex, int x);
		void  setLong(int parameterIndex, long x);
		void  setMaxFieldSize(int max);
		void  setMaxRows(int max);
		void  setNull(int parameterIndex, int sqlType);
		/// <summary>
		/// The type name is used for user-defined and REF types, where the SQL type code alone does
		/// not identify the type.
		/// </summary>
		void  setNull(int parameterIndex, int sqlType, string typeName);
		void  setObject(int parameterIndex, object x);
		void  setObject(int parameterIndex, object x, int targetSqlType);
		void  setObject(int parameterIndex, object x, int targetSqlType, int scale);
		void  setPassword(string password);
		void  setQueryTimeout(int seconds);
		void  setReadOnly(bool value_Renamed);
		void  setRef(int parameterIndex, java.sql.Ref x);
		void  setShort(int parameterIndex, short x);
		void  setString(int parameterIndex, string x);
		void  setTime(int parameterIndex, java.sql.Time x);
		void  setTime(int parameterIndex, java.sql.Time x, java.util.Calendar cal);
		void  setTimestamp(int parameterIndex, java.sql.Timestamp x);
		void  setTimestamp(int parameterIndex, java.sql.Timestamp x, java.util.Calendar cal);
		void  setTransactionIsolation(int level);
		/// <summary>
		/// Sets the scroll type of the rowset, using the same type constants as a ResultSet.
		/// </summary>
		void  setType(int type);
		void  setTypeMap(java.util.Map map);
		void  setUrl(string url);
		void  setUsername(string name);
	}
}
