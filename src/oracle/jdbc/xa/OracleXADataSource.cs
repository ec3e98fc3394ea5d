/*
 * Serves as the abstract base for XA-capable data sources. It inherits pooled-connection
 * behaviour, leaves both getXAConnection overloads to subclasses, and keeps one flag choosing
 * native XA, which is read and written under the instance lock.
 */
#region

using System;
using System.Runtime.CompilerServices;
using oracle.jdbc.driver;
using oracle.jdbc.pool;

#endregion

namespace oracle.jdbc.xa
{
    public abstract class OracleXADataSource
        : OracleConnectionPoolDataSource, javax.sql.XADataSource
    {
        /// <summary>
        /// Synchronized locks the instance, so a concurrent getNativeXA sees either the old or the
        /// new value; the trace text is built only when tracing is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setNativeXA(bool nativeXA)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 256, 2, 16,
                    "OracleXADataSource.setNativeXA(nativeXA = " + (nativeXA ? "true" : "false") + ")");
            }

            m_nativeXA = nativeXA;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool getNativeXA()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 256, 2, 16,
                    "OracleXADataSource.getNativeXA() return: " + (m_nativeXA ? "true" : "false"));
            }

            return m_nativeXA;
        }

        public abstract javax.sql.XAConnection
            getXAConnection();

        public abstract javax.sql.XAConnection
            getXAConnection(String user, String password);

        /// <summary>
        /// Starts with native XA off, then sets the data source name, replacing any name assigned
        /// by the base constructor.
        /// </summary>
        public OracleXADataSource()
            : base()
        {
            m_nativeXA = false;

            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 256, 2, 16,
                    "oracle.jdbc.xa.OracleXADataSource() -- after super()");
            }

            m_dataSourceName = "OracleXADataSource";

            return;
        }

        protected internal bool m_nativeXA;
    }
} // class
