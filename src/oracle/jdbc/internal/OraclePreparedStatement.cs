/*
 * Extends the public prepared-statement, connection, statement and result-set interfaces with
 * members for the driver's own use. Inside this namespace the bare names OracleStatement and
 * OracleConnection mean the interfaces declared here, so the public ones are written fully
 * qualified. Each JavaInterfaces string lists the same supertypes as the C# declaration, after a
 * leading count of them.
 */
namespace oracle.jdbc.@internal {
    using System;
    using com.ms.vjsharp.cor;
    
    /// <summary>
    /// Inherits the internal OracleStatement below as well, so an implementation must also provide
    /// getDBDescription, describe and the fixed-string getter and setter.
    /// </summary>
    [JavaInterfaces("2;oracle/jdbc/OraclePreparedStatement;oracle/jdbc/internal/OracleStatement;")]
    [JavaInterface]
    public interface OraclePreparedStatement : oracle.jdbc.OraclePreparedStatement, OracleStatement {
	
	void setCheckBindTypes(bool param1);
    }

    /// <summary>
    /// The conversion constants run from 0 through 9 with no value shared, and NONE takes 6, in the
    /// middle of that run rather than at an end.
    /// </summary>
    [JavaInterfaces("1;oracle/jdbc/OracleConnection;")]
    [JavaInterface]
    public interface OracleConnection : oracle.jdbc.OracleConnection {
        /// <summary>
        /// I18N constants
        /// </summary>
	public const int CHAR_TO_ASCII = 0;
	public const int CHAR_TO_UNICODE = 1;
	public const int RAW_TO_ASCII = 2;
	public const int RAW_TO_UNICODE = 3;
	public const int UNICODE_TO_CHAR = 4;
	public const int ASCII_TO_CHAR = 5;
	public const int NONE = 6;
	public const int JAVACHAR_TO_CHAR = 7;
	public const int RAW_TO_JAVACHAR = 8;
	public const int CHAR_TO_JAVACHAR = 9;
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	short getStructAttrNCsId();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.util.Dictionary getTypeMap();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getDatabaseProductVersion();
	
	oracle.jdbc.dbaccess.DBAccess getDBAccess();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.util.Properties getDBAccessProperties();

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void cancel();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getURL();
	
	void trace(System.String param1);
	
	bool getIncludeSynonyms();
	
	bool getRemarksReporting();
	
	bool getRestrictGetTables();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	short getVersionNumber();
	
	java.util.Dictionary getJavaObjectTypeMap();
	
	void setJavaObjectTypeMap(java.util.Dictionary param1);
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.sql.BfileDBAccess createBfileDBAccess();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.sql.BlobDBAccess createBlobDBAccess();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.sql.ClobDBAccess createClobDBAccess();
	
	void setDefaultFixedString(bool param1);
	
	bool getDefaultFixedString();

	/// <summary>
	/// Returns the public connection type, whereas getPhysicalConnection returns this internal
	/// type, on which members such as getDBAccess are declared.
	/// </summary>
	oracle.jdbc.OracleConnection getWrapper();
	
	[JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
	java.lang.Class classForNameAndSchema(System.String param1, System.String param2);
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void setFDO(sbyte[] param1);
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	sbyte[] getFDO(bool param1);
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool getBigEndian();
	
	/// <summary>
	/// Descriptors are read and stored under a byte-array key but removed by a string, and of these
	/// three only putDescriptor declares SQLException.
	/// </summary>
	object getDescriptor(sbyte[] param1);
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void putDescriptor(sbyte[] param1, object param2);
	
	OracleConnection getPhysicalConnection();
	
	void removeDescriptor(System.String param1);
	
	void removeAllDescriptor();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void setDataSizeUnits(System.String param1);
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool isDescriptorSharable(OracleConnection param1);
    }
    
    /// <summary>
    /// Adds column description and a per-statement fixed-string flag to the public statement; of
    /// these, only the flag accessors declare no SQLException.
    /// </summary>
    [JavaInterfaces("1;oracle/jdbc/OracleStatement;")]
    [JavaInterface]
    public interface OracleStatement : oracle.jdbc.OracleStatement {
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.jdbc.dbaccess.DBColumn[] getDBDescription();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void describe();
	
	void setFixedString(bool param1);
	
	bool getFixedString();
    }
    
      
    /// <summary>
    /// Adds two result-set members to the public interface, both declared to throw SQLException.
    /// </summary>
    [JavaInterfaces("1;oracle/jdbc/OracleResultSet;")]
    [JavaInterface]
    public interface OracleResultSet : oracle.jdbc.OracleResultSet {
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void closeStatementOnClose();
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int getFirstUserColumnIndex();
    }


}
