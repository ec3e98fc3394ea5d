namespace javax.sql
{
	/// <summary> An interface for setting the meta data associated with the rowset columns
	/// 
	/// The methods specified in the interface are setter methods.
	/// It extends ResultSetMetaData interface, defined in JDBC 2.0.
	/// The setter methods are not inlcuded in the ResultSetMetaData inerface. 
	/// inorder to ovoid overriding and restricting ResultSetMetaData.
	/// </summary>
	public interface RowSetMetaData : java.sql.ResultSetMetaData
	{
		/// <summary> Sets the number of columns
		/// 
		/// </summary>
		/// <param name="columnCount">
		/// the column count
		/// </param>
		void  setColumnCount(int columnCount) ;
		/// <summary> Sets the column auto-increment attribute</summary>
		void  setAutoIncrement(int columnIndex, bool property) ;
		/// <summary> Sets the column case-sensitive attribute</summary>
		void  setCaseSensitive(int columnIndex, bool property) ;
		/// <summary> Sets the suggested number of characters for a rowset column.
		/// 
		/// </summary>
		/// <param name="columnIndex">
		/// first column is 1, second column is 2...
		/// </param>
		/// <param name="size">
		/// the suggested column widh
		/// </param>
		void  setColumnDisplaySize(int columnIndex, int size) ;
		/// <summary> Sets the suggested title for the rowset column using its index.
		/// 
		/// </summary>
		/// <param name="columnIndex">
		/// The index of the rowset column (first column is 1, second column is 2...)
		/// </param>
		/// <param name="label">
		/// The suggested column title for use in printouts and displays.
		/// </param>
		void  setColumnLabel(int columnIndex, System.String label) ;
		/// <summary>
		/// Sets the column name, which can differ from the label set for display.
		/// </summary>
		void  setColumnName(int columnIndex, System.String columnName) ;
		/// <summary> Sets the designated SQL type of a rowset column using its  index </summary>
		void  setColumnType(int columnIndex, int SQLType) ;
		/// <summary> Sets the type name used by the database for a designated rowset column.</summary>
		void  setColumnTypeName(int columnIndex, System.String typeName) ;
		/// <summary>
		/// Sets whether the column holds a cash value.
		/// </summary>
		void  setCurrency(int columnIndex, bool property) ;
		/// <summary> Sets whether the type of a designated rowset column can include null values.</summary>
		void  setNullable(int columnIndex, int property) ;
		/// <summary> Sets number of decimal digits for the designated column (the total number of digits in 
		/// case of fixed point )
		/// </summary>
		void  setPrecision(int columnIndex, int precision) ;
		/// <summary> Sets the number of digits to the right of the decimal point for the 
		/// specified column
		/// </summary>
		void  setScale(int columnIndex, int scale) ;
		/// <summary> Sets the name of the schema for the rowset column.
		/// 
		/// </summary>
		/// <param name="columnIndex">
		/// The index of the rowset column (first column is 1, second column is 2...)
		/// </param>
		/// <param name="schemaName">
		/// The value of the column schema
		/// </param>
		void  setSchemaName(int columnIndex, System.String schemaName) ;
		/// <summary> Sets whether a column is searchable or not.</summary>
		void  setSearchable(int columnIndex, bool property) ;
		/// <summary> Sets whether values in the designated rowset column is signed.</summary>
		void  setSigned(int columnIndex, bool property) ;
		/// <summary> Sets the table name of the column</summary>
		void  setTableName(int columnIndex, System.String tableName) ;
		/// <summary> Sets the catalog name of the rowset column.
		/// 
		/// </summary>
		/// <param name="columnIndex">
		/// The index of the rowset column (first column is 1, second column is 2...)
		/// </param>
		/// <param name="catName">
		/// The name of the catalog containing the rowset column
		/// </param>
		void  setCatalogName(int columnIndex, System.String catName) ;
	}
}
