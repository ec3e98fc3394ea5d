using System;
using oracle.sql;
using java.math;
using oracle.jdbc2;
using java.util;
using java.lang;
using Array = oracle.jdbc2.Array;
namespace oracle.jdbc
{
	
        
	/// <summary> An interface that provides Oracle extensions to the JDBC2.0 features
	/// provided through CallableStatement interface.
	/// 
	/// </summary>
	public interface OracleCallableStatement : java.sql.CallableStatement, OraclePreparedStatement
	{
		/// <summary> Retrieves an input or output parameter as an Oracle array
		/// 
		/// </summary>
		/// <param name="parameterIndex"> the index of the parameter
		/// 
		/// </param>
		///  An oracle.sql.ARRAY object
		/// 
		ARRAY getARRAY(int parameterIndex);
		
		/// <summary> Returns value of an Oracle CLOB or BLOB as a stream.
		/// 
		/// </summary>
		///  An input stream
		/// 
		java.io.InputStream getAsciiStream(int parameterIndex);
		
		/// <summary> Retrieves an input or output parameter as an Oracle BFILE
		/// 
		/// </summary>
		/// <param name="parameterIndex"> the index of the parameter
		/// 
		/// </param>
		///  An oracle.sql.BFILE Java object
		/// 
		BFILE getBFILE(int parameterIndex);
		
		/// <summary> Returns value of an Oracle RAW or BLOB as a stream.
		/// 
		/// </summary>
		///  An input stream
		/// 
		java.io.InputStream getBinaryStream(int parameterIndex);
		
		/// <summary> Retrieves an input or output parameter as an Oracle BLOB
		/// 
		/// </summary>
		/// <param name="parameterIndex"> the index of the parameter
		/// 
		/// </param>
		///  An oracle.sql.BLOB Java object
		/// 
		BLOB getBLOB(int parameterIndex);
		
		/// <summary> Retrieves an input or output parameter as an Oracle CHAR
		/// 
		/// </summary>
		/// <param name="parameterIndex"> the index of the parameter
		/// 
		/// </param>
		///  An oracle.sql.CHAR Java object
		/// 
		CHAR getCHAR(int parameterIndex);
		
		/// <summary>
		/// Returns value of an Oracle CHAR, VARCHAR2, or CLOB as a Unicode Character stream. 
		/// </summary>
		///  A Java Reader
		/// 
		java.io.Reader getCharacterStream(int parameterIndex);
		
     
		/// <summary> Returns the value of the parameter as an Oracle CLOB
		/// 
		/// </summary>
		/// <returns> the value of the parameter as a CLOB
		/// </returns>
		
		CLOB getCLOB(int parameterIndex);
		
		/// <summary> Returns the oracle cursor value as a ResultSet.
		/// 
		/// 
		/// </summary>
		///  Registered cursor  as a ResultSet java object.
		/// 
		java.sql.ResultSet getCursor(int parameterIndex);
		
		/// <summary> Retrieves an input or output parameter as a CustomDatum object.
		/// 
		/// </summary>
		/// <param name="parameterIndex"> the index of the parameter
		/// </param>
		/// <param name="factory"> - a factory object used to read in the custom datum object
		/// 
		/// </param>
		/// <returns> A java Object which is an instance of the class that implements CustomDatum
		/// 
		/// </returns>
		/// <deprecated> As of 803v7, replaced by getORAData
		/// </deprecated>
		[System.Obsolete]
		object getCustomDatum(int parameterIndex, CustomDatumFactory factory);

		
		
		/// <summary> Retrieves an input or output parameter as an Oracle object that implements the ORAData Interface
		/// 
		/// </summary>
		/// <param name="parameterIndex">  the index of the parameter
		/// 
		/// </param>
		/// <param name="factory"> used to read in the ORAData object
		/// 
		/// </param>
		/// <returns>  A java object which is an instance of the class that implements ORAData.
		///  
		/// 
		/// </returns>
		/// 
		
		object getORAData(int parameterIndex, ORADataFactory factory);
		
		
		

		/// <summary>
		/// Returns the object that is embedded in an ANYDATA value held by the parameter.
		/// </summary>
		object getAnyDataEmbeddedObject(int parameterIndex);

		
    /// <summary> Returns the Oracle DATE
    /// 
    /// </summary>
    /// <returns>  Oracle DATE Object
    /// </returns>
   
		DATE getDATE(int parameterIndex);
		
		/// <summary> ret OUT pameter as Oracle.sql.NUMBER</summary>
		NUMBER getNUMBER(int parameterIndex);
		
		/// <summary> Retrieves an input or output parameter as anOracle object
		/// 
		/// </summary>
		/// <param name="parameterIndex">  the index of the parameter
		/// 
		/// </param>
		/// <returns>  Oracle OPAQUE java object
		/// 
		/// 
		/// </returns>
		OPAQUE getOPAQUE(int parameterIndex);
		
		/// <summary>
		/// Retrieves an input or output paramete as an Oracle Object
		/// 
		/// </summary>
		/// <param name="parameterIndex">  the index of the parameter
		/// 
		/// </param>
		/// <returns>  Datum object
		/// </returns>
		Datum getOracleObject(int parameterIndex);
		
		/// <summary>
		/// Returns the value of an Oracle RAW.
		/// 
		/// </summary>
		/// <returns> RAW java object
		/// </returns>
		
		RAW getRAW(int parameterIndex);
		
		/// <summary>
		/// Returns the parameter as an Oracle REF, which is a reference to a stored object.
		/// </summary>
		oracle.sql.REF getREF(int parameterIndex);
		
		/// <summary> Returns ROWID java object
		/// 
		/// 
		/// 
		/// </summary>
		ROWID getROWID(int parameterIndex);
		
		/// <summary>
		/// Returns the parameter as an Oracle STRUCT, which holds the attributes of an object type
		/// value.
		/// </summary>
		STRUCT getSTRUCT(int parameterIndex);

		/// <summary> Retrieves the date as an oracle.sql.INTERVALYM</summary>
		INTERVALYM getINTERVALYM(int parameterIndex);

		/// <summary> Retrieves the oracle.sql.TIMESTAMP</summary>
		TIMESTAMP getTIMESTAMP(int parameterIndex);

		/// <summary> Retrieves the oracle.sql.TIMESTAMPTZ</summary>
		TIMESTAMPTZ getTIMESTAMPTZ(int parameterIndex);

		/// <summary> Retrieves the oracle.sql.TIMESTAMPLTZ</summary>
		TIMESTAMPLTZ getTIMESTAMPLTZ(int parameterIndex);

		/// <summary> Returns a stream before the JDBC 2.0 is implemented.
		/// 
		/// Retrieves an OUT paramater as an Stream without Unicode charset conversion.
		/// 
		/// </summary>
		/// <param name="parameterIndex">  parameter index
		/// 
		/// </param>
		/// <returns>  java.io.InputStream the data returned
		/// 
		/// 
		/// </returns>
		java.io.InputStream getUnicodeStream(int parameterIndex);
		
    
		/// <summary>Register  an OUT parameter with type code and scale </summary>
		void registerOutParameter(int parameterIndex, int sqlType, int scale, int bufferLength);
		
		/// <summary>
		/// The buffer length here is counted in bytes. The parameter order differs from
		/// registerOutParameter, where scale comes before the length.
		/// </summary>
		void registerOutParameterBytes(int parameterIndex, int sqlType, int bufferLength, int scale);
		
		/// <summary>
		/// This is the same as registerOutParameterBytes, except that the buffer length is counted
		/// in characters.
		/// </summary>
		void registerOutParameterChars(int parameterIndex, int sqlType, int bufferLength, int scale);
		/// <summary> Sends batch of commands to the database to execute and returns
		/// 
		/// 
		/// </summary>
		/// <returns> Total number of rows updated </returns>
		
		int sendBatch();

		/// <summary>
		/// Sets how many executions are collected before they are sent together as one batch.
		/// </summary>
		void setExecuteBatch(int batch);

		/// <summary> Retrieves the value of the Oracle9i PLSQL indexed table of a specified parameter of the table.
		/// 
		/// Use the getOraclePLSQLIndexTable() method if you want the elements of the PLSQL index table returned
		/// as values for the built-in types (like oracle.sql.NUMBER, oracle.sql.CHAR, oracle.sql.ROWID).
		/// if the out parameter is a plsql index table of records/objects, then use getPlsqlIndexTable()
		/// function.
		///  
		/// </summary>
		/// <param name="parameterIndex">  the index of the out parameter
		/// 
		/// </param>
		object getPlsqlIndexTable(int parameterIndex);
		
      
      /// <summary> getPLSQLIndexTable(int paramIndex, Class primitiveType)
      /// 
      /// 
      /// </summary>
      /// <param name="primitiveType"> class indicating table element type
      /// e.g. oracle.sql.NUMBER.class
      /// 
      /// </param>
      object getPlsqlIndexTable(int parameterIndex, java.lang.Class primitiveType);
		

      /// <summary>
      /// Returns the elements of a PL/SQL index table as Oracle datums, with no conversion to Java
      /// types.
      /// </summary>
      oracle.sql.Datum[] getOraclePlsqlIndexTable(int parameterIndex);

		/// <summary> Registers  an OUT parameter of type PLSQL Index Table
		/// <p> Only required invocation of the method registerOutParameter where in
		/// the type(2nd param) should be oracle.jdbc.OracleTypes.PLSQL_INDEX_TABLE
		/// 
		/// in place of a method with four parameters ({@link #registerOutParameter(int,int,int,int)})
		/// is used if only the type of the out parameter is PLSQL_INDEX_TABLE
		///  </p>
		/// </summary>
		/// <param name="parameterIndex">parameterIndex is the position of the out parameter</param>
    void registerIndexTableOutParameter(int parameterIndex, int maxLength, int elementSqlType, int elementMaxLen);


		/// <summary> Retrieves the BigDecimal  of the specified OUT parameter</summary>
		BigDecimal getBigDecimal(int parameterIndex);
		
							
		/// <summary>
		/// The map links SQL type names to classes, so that user-defined values come back as those
		/// classes.
		/// </summary>
		object getObject(int parameterIndex, Dictionary map) ;
		
                /// <summary>
                /// These overloads follow the standard JDBC getters, with integer parameter indexes
                /// that start at 1.
                /// </summary>
                Ref getRef (int i) ;
                Blob getBlob(int i);
                Clob getClob(int i) ;
                Array getArray(int i) ;
                /// <summary>
                /// The calendar supplies the time zone that is used when the value is built, for
                /// values stored without a zone.
                /// </summary>
                java.sql.Date getDate(int parameterIndex, Calendar cal) ;
                java.sql.Time getTime(int parameterIndex, Calendar cal) ;
                java.sql.Timestamp getTimestamp(int parameterIndex, Calendar cal) ;
		
		/// <summary> Register  an OUT parameter of a named SQL type</summary>
		void registerOutParameter (int paramIndex, int sqlType, string sqlName) ;
	}
}
