/*
 * Wraps a physical connection so that each XA resource it hands out carries a resource-manager id
 * (rmid) and, when present, the logical connection handle. The rmid and a close string are stored
 * on the connection through synchronized accessors, so they lock on the same instance as
 * getXAResource. setRmid should be called before getXAResource, because the id is copied into the
 * resource when the resource is created.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using javax.transaction.xa;
using oracle.jdbc.driver;
using oracle.jdbc.xa;

namespace oracle.jdbc.xa.client {
    public class OracleXAHeteroConnection : OracleXAConnection {
        /// <summary>
        /// Starts at -1 in both constructors and keeps that value until setRmid assigns one, so a
        /// resource built before then receives -1.
        /// </summary>
        private int m_rmid;
        private string m_xaCloseString;
        [JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public OracleXAHeteroConnection() {
            m_rmid = -1;
            if (OracleLog.TRACE) {
                OracleLog.print(this, 256, 128, 16, "oracle.jdbc.xa.client.OracleXAHeteroConnection() -- after super()");
            }
        }
        [JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public OracleXAHeteroConnection(Connection pc) : base(pc) {
            m_rmid = -1;
            if (OracleLog.TRACE) {
                OracleLog.print(this, 256, 128, 16, new StringBuffer("oracle.jdbc.xa.client.OracleXAHeteroConnection(pc = ").append(
                    (object)pc).append(")").ToString());
            }
        }
        /// <summary>
        /// Each call replaces m_xarsrc with a new resource, so any resource returned earlier is no
        /// longer the one this connection holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override XAResource getXAResource() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, 256, 128, 1, "OracleXAHeteroConnection.getXAResource()");
            }
            try {
                m_xarsrc = new OracleXAHeteroResource(m_physicalConn);
                ((OracleXAHeteroResource)m_xarsrc).setRmid(m_rmid);
                // The resource is tied to the logical handle only when one exists; otherwise it
                // runs with just the physical connection.
                if (m_logicalHandle != null) {
                    ((OracleXAResource)m_xarsrc).setLogicalConnection(m_logicalHandle);
                }
            } catch (XAException) {
                // If the resource cannot be built, the method returns null instead of throwing, so
                // callers must check the result.
                m_xarsrc = null;
            }
            if (OracleLog.TRACE) {
                OracleLog.print(this, 256, 128, 16, new StringBuffer(
                    "OracleXAHeteroConnection.getXAResource() return: ").append((object)m_xarsrc).ToString());
            }
            return m_xarsrc;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaFlags(32)]
        internal virtual void setRmid(int rmid) {
            if (OracleLog.TRACE) {
                OracleLog.print(this, 256, 128, 16, new StringBuffer("OracleXAHeteroConnection.setRmid(rmid = ").append(
                    rmid).append(")").ToString());
            }
            // Only resources created after this call see the new id; a resource already returned
            // keeps its copied int value.
            m_rmid = rmid;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaFlags(32)]
        internal virtual int getRmid() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, 256, 128, 16, new StringBuffer("OracleXAHeteroConnection.getRmid() return: ").append(
                    m_rmid).ToString());
            }
            return m_rmid;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaFlags(32)]
        internal virtual void setXaCloseString(string xaCloseString) {
            if (OracleLog.TRACE) {
                OracleLog.print(this, 256, 128, 16, new StringBuffer(
                    "OracleXAHeteroConnection.setXaCloseString(xaCloseString = ").append(xaCloseString).append(")").ToString());
            }
            // The value is stored as given, including null, and getXaCloseString returns it
            // unchanged.
            m_xaCloseString = xaCloseString;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaFlags(32)]
        internal virtual string getXaCloseString() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, 256, 128, 16, new StringBuffer(
                    "OracleXAHeteroConnection.getXaCloseString() return: ").append(m_xaCloseString).ToString());
            }
            return m_xaCloseString;
        }
    }
}
