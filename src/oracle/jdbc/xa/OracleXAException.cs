/*
 * An XAException subclass that carries an Oracle error code split into 16-bit halves alongside the
 * XA code derived from it. errorConvert maps the low half of an Oracle code to an XA code, and the
 * constructor passes that result to the base exception and also keeps it in xa_error.
 * getXAErrorMessage turns an XA code into fixed text and has an entry for every value errorConvert
 * can return. The getters return the stored parts unchanged.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using oracle.jdbc;
using oracle.jdbc.driver;
using javax.transaction.xa;

namespace oracle.jdbc.xa
{
    public class OracleXAException : XAException
    {
        /// <summary>
        /// xa_error holds the mapped XA code, primary the low 16 bits of the Oracle error, and
        /// secondary the high bits; all three stay zero with the no-argument constructor.
        /// </summary>
        private int xa_error;
        private int primary;
        private int secondary;
        
        public OracleXAException()
        {
        }
        
        /// <summary>
        /// Example: error 0x03AE60B4 gives primary 0x60B4 (24756), secondary 0x03AE (942) and
        /// xa_error -4. The shift is arithmetic, so -1 gives primary 65535 and secondary -1.
        /// </summary>
        public OracleXAException(int error) : base(errorConvert(error))
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 32, 16, "oracle.jdbc.xa.OracleXAException(error = " + error + ")");
            }
            this.xa_error = errorConvert(error);
            this.primary = error & 65535;
            this.secondary = error >> 16;
        }
        
        /// <summary>
        /// Only the low 16 bits are matched, so the upper bits never change the result. Any code
        /// not listed maps to -3, which getXAErrorMessage describes as a resource manager error in
        /// the transaction branch.
        /// </summary>
        public static int errorConvert(int err)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(null, 256, 32, 16, "OracleXAException.errorConvert(err = " + err + ")");
            }
            switch (((int) ((err & 65535))))
            {
                case 24756:
                    
                    return - 4;
                
                case 25351:
                    
                    return 4;
                
                case 24764:
                    
                    return 7;
                
                case 24765:
                    
                    return 6;
                
                case 24766:
                    
                    return 5;
                
                case 24767:
                    
                    return 3;
                
                // Every code in this group maps to -7, the value getXAErrorMessage reports as the
                // resource manager being unavailable.
                case 1033:
                case 1034:
                case 1041:
                case 1089:
                case 1090:
                case 3113:
                case 3114:
                case 12571:
                case 17002:
                    
                    return - 7;
                
                // These codes map to -6, which getXAErrorMessage reports as a routine invoked in
                // an improper context.
                case 24763:
                case 24769:
                case 24770:
                    
                    return - 6;
                
                default:
                    
                    return - 3;
                
            }
        }
        
        public virtual int getXAError()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 32, 16, "OracleXAException.getXAError() return: " + this.xa_error);
            }
            return this.xa_error;
        }
        
        public virtual int getOracleError()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 32, 16, "OracleXAException.getOracleError() return: " + this.primary);
            }
            return this.primary;
        }
        
        public virtual int getOracleSQLError()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 32, 16, "OracleXAException.getOracleSQLError() return: " + this.secondary);
            }
            return this.secondary;
        }
        
        /// <summary>
        /// Returns fixed text for an XA code. Every value errorConvert produces has a case here,
        /// while an unlisted code such as 0 or 1 gives "Internal XA Error".
        /// </summary>
        public static System.String getXAErrorMessage(int eCode)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(null, 256, 32, 16, "OracleXAException.getXAErrorMessage(eCode = " + eCode + ")");
            }
            switch (eCode)
            {
                
                case - 9:
                    
                    return "The resource manager is doing work outside global transaction.";
                
                case - 8:
                    
                    return "The XID already exists.";
                
                case - 7:
                    
                    return "Resource manager is unavailable.";
                
                case - 6:
                    
                    return "Routine was invoked in an inproper context.";
                
                case - 5:
                    
                    return "Invalid arguments were given.";
                
                case - 4:
                    
                    return "The XID is not valid.";
                
                case - 3:
                    
                    return "A resource manager error has occured in the transaction branch.";
                
                case - 2:
                    
                    return "Asynchronous operation already outstanding.";
                
                case 7:
                    
                    return "The transaction branch has been heuristically committed.";
                
                case 8:
                    
                    return "The transaction branch may have been heuristically completed.";
                
                case 5:
                    
                    return "The transaction branch has been heuristically committed and rolled back.";
                
                case 6:
                    
                    return "The transaction branch has been heuristically rolled back.";
                
                case 9:
                    
                    return "Resumption must occur where suspension occured.";
                
                // 100 and 107 are described as the bounds of the rollback codes, and 101 through
                // 106 as individual rollback causes. The case for 107 sits before 103, but switch
                // matching does not depend on order.
                case 100:
                    
                    return "The inclusive lower bound oof the rollback codes.";
                
                case 101:
                    
                    return "Rollback was caused by communication failure.";
                
                case 102:
                    
                    return "A deadlock was detected.";
                
                case 107:
                    
                    return "The inclusive upper bound of the rollback error code.";
                
                case 103:
                    
                    return "A condition that violates the integrity of the resource was detected.";
                
                case 104:
                    
                    return "The resource manager rolled back the transaction branch for a reason not on this list.";
                
                case 105:
                    
                    return "A protocol error occured in the resource manager.";
                
                case 106:
                    
                    return "A transaction branch took too long.";
                
                case 3:
                    
                    return "The transaction branch has been read-only and has been committed.";
                
                case 4:
                    
                    return "Routine returned with no effect and may be reissued.";
                
                default:
                    
                    return "Internal XA Error";
                
            }
        }
    }
}
