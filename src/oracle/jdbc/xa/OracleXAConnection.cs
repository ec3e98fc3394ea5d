/*
 * An abstract pooled connection that also acts as an XAConnection, binding a physical JDBC
 * connection to an XA resource. The constructor passes the connection to OraclePooledConnection
 * and turns off its auto-commit. Each getConnection call hands the new logical connection to the
 * stored XA resource, if one is set, so the resource follows the handle currently in use.
 * Subclasses supply getXAResource.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using oracle.jdbc;
using oracle.jdbc.driver;
using oracle.jdbc.pool;
using oracle.jdbc.xa;
using oracle.jdbc.xa.client;
using javax.sql;
using javax.transaction.xa;

namespace oracle.jdbc.xa
{
    [JavaInterfaces("1;javax/sql/XAConnection;")]
    public abstract class OracleXAConnection : oracle.jdbc.pool.OraclePooledConnection, XAConnection
    {
        
        /// <summary>
        /// Never assigned in this class. getConnection casts it to OracleXAResource whenever it is
        /// non-null, so any value stored here must be of that type.
        /// </summary>
        [JavaFlags(4)]
        protected internal XAResource m_xarsrc;
        
        /// <summary>
        /// Delegates with a null connection, so the auto-commit step is skipped.
        /// </summary>
        [JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public OracleXAConnection() : this(null)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 4, 16, "oracle.jdbc.xa.OracleXAConnection()");
            }
        }
        
        [JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public OracleXAConnection(Connection pc) : base(pc, false)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 4, 16, "oracle.jdbc.xa.OracleXAConnection(pc = " + pc + ")");
            }
            try
            {
                // Auto-commit is switched off so statements are not committed one by one. A
                // SQLException from setAutoCommit is ignored, and construction still succeeds.
                if (pc != null)
                {
                    pc.setAutoCommit(false);
                }
            }
            catch (SQLException)
            {
            }
        }
        
        /// <summary>
        /// Synchronized so that handing out a logical connection and rebinding the XA resource
        /// happen as one step for this instance.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public override Connection getConnection()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 4, 1, "OracleXAConnection.getConnection()");
            }
            Connection conn = base.getConnection();
            if (m_xarsrc != null)
            {
                ((OracleXAResource) m_xarsrc).setLogicalConnection(conn);
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 4, 16, "OracleXAConnection.getConnection() return: " + conn);
            }
            return conn;
        }
        
        public abstract XAResource getXAResource();
    }
}
