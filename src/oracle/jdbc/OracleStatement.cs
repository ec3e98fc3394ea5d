namespace oracle.jdbc {
    using System;
    using com.ms.vjsharp.cor;
    
    /// <summary>
    /// This Java interface corresponds to our JDBC OracleStatement
    /// interface.
    /// </summary>
    [JavaInterfaces("1;java/sql/Statement;")]
    [JavaInterface]
    public interface OracleStatement : java.sql.Statement {
	/// <summary>
	/// These values are C# consts, so their numbers are compiled into every caller, and changing
	/// one means rebuilding all code that uses it.
	/// </summary>
	public const int NEW = 0;
	public const int IMPLICIT = 1;
	public const int EXPLICIT = 2;
	
        /// <summary>
        /// Flush settings to define columns
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void clearDefines();

        /// <summary>
        /// Define result column type
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void defineColumnType(int param1, int param2);

        /// <summary>
        /// The thrown-exception attribute starts with a count followed by slash-separated Java
        /// class names, so "1;java/sql/SQLException;" lists one exception.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void defineColumnType(int param1, int param2, int param3);

        /// <summary>
        /// Variety of ways to define types
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void defineColumnTypeBytes(int param1, int param2, int param3);

        /// <summary>
        /// This is the char-based counterpart of defineColumnTypeBytes and takes the same three int
        /// arguments.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void defineColumnTypeChars(int param1, int param2, int param3);

        /// <summary>
        /// This overload takes a string as its third argument where the others take an int.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void defineColumnType(int param1, int param2, System.String param3);

        /// <summary>
        /// How many records are downloaded per pass
        /// </summary>
        int getRowPrefetch();

        /// <summary>
        /// Hook up a cache to this statement
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setResultSetCache(OracleResultSetCache param1);

        /// <summary>
        /// Changing cache row size
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setRowPrefetch(int param1);

        /// <summary>
        /// Close a statement with the given key
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void closeWithKey(System.String param1);

        /// <summary>
        /// Marked Obsolete, so every caller compiles with a warning. Like getRowPrefetch, it
        /// declares no SQLException.
        /// </summary>
        [Obsolete]
        int creationState();

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        bool isNCHAR(int param1);

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setFetchDirection(int param1);

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getFetchDirection();

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setFetchSize(int param1);

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getFetchSize();

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getResultSetConcurrency();

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getResultSetType();

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void addBatch(System.String param1);

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void clearBatch();

        /// <summary>
        /// Following the JDBC contract, this returns one int per command queued with addBatch.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int[] executeBatch();

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        java.sql.Connection getConnection();
    }
    
    
    /// <summary>
    /// Metadata of structured types
    /// </summary>
    [JavaInterfaces("1;oracle/jdbc/OracleResultSetMetaData;")]
    [JavaInterface]
    public interface StructMetaData : OracleResultSetMetaData {
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getAttributeJavaName(int param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	System.String getOracleColumnClassName(int param1);
	
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool isInherited(int param1);

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int getLocalColumnCount();
    }
}
