namespace oracle.jdbc.driver {
    using System;
    using com.ms.vjsharp.cor;
    
    /// <summary>
    ///    A callback to customize OracleConnection.close();
    /// </summary>
    [JavaInterface]
    public interface OracleCloseCallback {
	
        /// <summary>
        /// beforeClose gets the connection and an extra object, while afterClose gets only the
        /// object.
        /// </summary>
        void beforeClose(OracleConnection param1, object param2);

        void afterClose(object param1);
    }
    
    /// <summary>
    ///   ClientDataSupport interface
    /// </summary>
    [JavaInterface]
    public interface ClientDataSupport {
	
        /// <summary>
        /// All three methods take the key object as their first argument. setClientData also takes
        /// the value to store.
        /// </summary>
        object getClientData(object param1);

        object setClientData(object param1, object param2);

        object removeClientData(object param1);
    }

    /// <summary>
    /// this interface is very similar to the new JDBC OracleStatement, but
    /// it require to be implemented within the driver
    /// 
    /// </summary>
    [JavaFlags(512)]
    [JavaInterface]
    public interface ScrollRsetStatement {
	    // JDBC methods
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        java.sql.Connection getConnection();
        
        /// <summary>
        /// Declares SQLException, the same as the JDBC method above it.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void notify_close_rset();
        
    	// OracleStatement methods
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        oracle.jdbc.dbaccess.DBDataSet getBinds();
	
	    /// <summary>
	    /// The revised and original SQL are separate getters, so the two texts can differ.
	    /// </summary>
	    [JavaThrownExceptions("1;java/sql/SQLException;")]
	    System.String getRevisedSql();
	
	    [JavaThrownExceptions("1;java/sql/SQLException;")]
	    System.String getOriginalSql();
	
	    [JavaThrownExceptions("1;java/sql/SQLException;")]
	    OracleResultSetCache getResultSetCache();

	    [JavaThrownExceptions("1;java/sql/SQLException;")]
	    void setAutoRefetch(bool param1);

	    [JavaThrownExceptions("1;java/sql/SQLException;")]
	    bool getAutoRefetch();

	    [JavaThrownExceptions("1;java/sql/SQLException;")]
	    int getMaxFieldSize();
    }
    
}
