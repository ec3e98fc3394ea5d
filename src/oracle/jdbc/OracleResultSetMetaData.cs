using System;
using java.sql;
using com.ms.vjsharp.cor;

namespace oracle.jdbc
{
    /// <summary>
    /// Adds NCHAR detection and redeclares getColumnClassName so that it can return the driver's
    /// oracle.sql class names, which tell structured, REF, array, ROWID and LOB columns apart even
    /// where the JDBC type alone does not. Column indexes run from 1 to getColumnCount(), and any
    /// index outside that range throws SQLException.
    /// </summary>
    [JavaInterface()]
    [JavaInterfaces(("1;java/sql/ResultSetMetaData;"))]
    public interface OracleResultSetMetaData:ResultSetMetaData
    {
        /// <summary>Tells whether a column in the result set is NCHAR column or not.</summary>
        /// <param name="p0">the index of the column </param>
        /// <returns>true if the column is an NCHAR column </returns>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool isNCHAR(int p0);

        /// <summary>Returns the column value as a class name.
        /// This is useful for checking for various SQL3
        /// types.
        /// <BR>The method returns a superset of getColumnClassName as 
        /// described in the JDBC 2.0 Specification
        /// such that various object types can be distinguished.
        /// <table border=1>
        /// <thead>
        /// <tr>
        /// <th align=center>SQL Type <th align=center>class name
        /// </thead>
        /// <tbody>
        /// <tr><td align=center>Structured Type <td align=center>oracle.sql.STRUCT
        /// <tr><td align=center>Distinct Type   <td align=center>value based on underlying type OR oracle.sql.CustomDatum
        /// <tr><td align=center>Ref Type        <td align=center>oracle.sql.REF
        /// <tr><td align=center>Array Type      <td align=center>oracle.sql.ARRAY
        /// <tr><td align=center>Datalink        <td align=center>unsupported SQL type
        /// <tr><td align=center>Blob Type       <td align=center>oracle.sql.BLOB
        /// <tr><td align=center>Clob Type       <td align=center>oracle.sql.CLOB
        /// <tr><td align=center>RowId Type      <td align=center>oracle.sql.ROWID
        /// <tr><td align=center>NClob Type      <td align=center>unsupported SQL type
        /// <tr><td align=center>LongNVarChar    <td align=center>unsupported SQL type
        /// <tr><td align=center>NClob Type      <td align=center>unsupported SQL type
        /// <tr><td align=center>NChar Type      <td align=center>unsupported SQL type
        /// <tr><td align=center>NVarChar Type   <td align=center>unsupported SQL type
        /// <tr><td align=center>SqlXml Type     <td align=center>unsupported SQL type
        /// </tbody>
        /// </table>
        /// </summary>
        /// <param name="p0">The index of the column.  An exception is 
        /// thrown if the index does not
        /// lie in the range between 1 and the number of
        /// columns in the result set.  
        /// <br><B>Warning: </B> Not all current SQL standard
        /// supported by Oracle.</param>
        /// <exception cref="SQLException"> <BR><B>Warning: </B> Not all current SQL standard
        /// supported by Oracle.</exception>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        string getColumnClassName(int p0);
    }
}
