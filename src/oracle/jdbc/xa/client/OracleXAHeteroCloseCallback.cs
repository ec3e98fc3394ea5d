/*
 * A close callback for a connection. beforeClose only traces. afterClose reads the resource
 * manager id and close string from the OracleXAHeteroConnection passed as private data and calls
 * do_xa_close with them. A nonzero result is turned into a SQLException, which is then caught and
 * traced, so closing never reports that failure to the caller. Both callbacks lock the instance.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using oracle.jdbc;
using oracle.jdbc.driver;

namespace oracle.jdbc.xa.client
{
    [JavaInterfaces("1;oracle/jdbc/driver/OracleCloseCallback;")]
    public class OracleXAHeteroCloseCallback : oracle.jdbc.driver.OracleCloseCallback
    {
        /// <summary>
        /// Only traces; the close work happens in afterClose.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void beforeClose(oracle.jdbc.driver.OracleConnection conn, object obj)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 256, 16, "OracleXAHeteroCloseCallback.beforeClose(conn = " + conn + ", obj = " + obj + ")");
            }
        }
        
        /// <summary>
        /// privData must be an OracleXAHeteroConnection, otherwise the casts throw before any close
        /// is attempted.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void afterClose(object privData)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 256, 16, "OracleXAHeteroCloseCallback.afterClose(privData = " + privData + ")");
            }
            int rmid = ((OracleXAHeteroConnection)privData).getRmid();
            string str = ((OracleXAHeteroConnection)privData).getXaCloseString();
            try
            {
                // The last two arguments are always zero. A nonzero result, for example 5, is
                // passed negated as -5 to DBError.throwSqlException.
                int num = this.do_xa_close(str, rmid, 0, 0);
                if (num != 0)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(- num);
                }
            }
            catch (SQLException exception)
            {
                // The SQLException is only traced, so afterClose returns normally after a failed
                // close.
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    oracle.jdbc.driver.OracleLog.print(this, 256, 256, 4, "OracleXAHeteroCloseCallback.afterClose(): SQLException: " + exception.getMessage());
                }
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 256, 16, "OracleXAHeteroCloseCallback.afterClose() return");
            }
        }
        
        [JavaFlags(4227072)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(258)]
        private int do_xa_close(string s, int rmid, int flags, int p)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }
    }
}
