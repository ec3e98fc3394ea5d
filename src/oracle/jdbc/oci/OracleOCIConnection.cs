/*
 * Wraps an OCI-backed Oracle connection that can report its connection id, change a password by
 * logging on again, and hand itself back to an OCI connection pool on close. Once getConnectionId
 * has been called, the connection is marked as aliased and close becomes a no-op, so the pool is
 * never told. The pool reference must be supplied through setConnectionPool before a non-aliased
 * close runs. The synchronized methods lock on the instance, so they run one at a time per
 * connection.
 */
namespace oracle.jdbc.oci {
    public class OracleOCIConnection : oracle.jdbc.driver.OracleConnection
    {
        public static readonly string NEW_PASSWORD;
        
        private oracle.jdbc.pool.OracleOCIConnectionPool m_connection_pool;
        
        private bool m_is_pool;
        
        /// <summary>
        /// Set by getConnectionId and never cleared in this class; while true, close returns early.
        /// </summary>
        private bool m_aliasing;
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleOCIConnection(oracle.jdbc.dbaccess.DBAccess dbAccess, string url, string user, string password, string databaseName, java.util.Properties info) : 
                base(dbAccess, url, user, password, databaseName, info)
        {
            m_is_pool = false;
            m_aliasing = false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] getConnectionId()
        {
            // The cast assumes the access object passed to the constructor is an OCIDBAccess; any
            // other type throws InvalidCastException here.
            sbyte[] connectionId = ((oracle.jdbc.oci8.OCIDBAccess)(object)db_access).getConnectionId();
            m_aliasing = true;
            return connectionId;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public virtual void passwordChange(string user, string oldPassword, string newPassword)
        {
            java.util.Properties logonProperties;
            java.util.Properties newProperties = new java.util.Properties();
            logonProperties = newProperties;
            ((java.util.Hashtable)logonProperties).put((object)"OCINewPassword", (object)newPassword);
            db_access.logon(user, oldPassword, database, logonProperties);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void close()
        {
            if (closed || m_aliasing)
            {
                return ;
            }
            base.close();
            // Runs only after base.close returns normally, so if the base close throws, the pool
            // is not notified.
            m_connection_pool.connectionClosed(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public virtual void setConnectionPool(oracle.jdbc.pool.OracleOCIConnectionPool pool)
        {
            m_connection_pool = pool;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setStmtCacheSize(int size, bool clearMetaData)
        {
            base.setStmtCacheSize(size, clearMetaData);
        }
        
        static OracleOCIConnection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(oracle.jdbc.driver.OracleConnection).TypeHandle);
            NEW_PASSWORD = "OCINewPassword";
        }
    }
}
