/*
 * Extends the SQL exception with an array of message parameters. The constructors chain down to
 * the four-argument one, which passes the message, SQL state and vendor code to the base and
 * stores the array. The getters lazily turn a null array into an empty one.
 */
using System.Runtime.CompilerServices;
using SQLException = java.sql.SQLException;

namespace oracle.jdbc.driver
{
    /// <summary>
    /// SQL exception that also carries an optional array of message parameters.
    /// </summary>
    public class OracleSQLException : java.sql.SQLException
    {
        /// <summary>
        /// Holds whatever array was passed in, by reference; it stays null until one of the getters
        /// replaces it.
        /// </summary>
        private object[] m_parameters;
        /// <summary>
        /// Each shorter constructor fills missing arguments with null and error code 0, then
        /// delegates down to the four-argument form.
        /// </summary>
        public OracleSQLException() : this((string)null, (string)null, 0)
        {
        }
        public OracleSQLException(string paramString) : this(paramString, (string)null, 0)
        {
        }
        public OracleSQLException(string paramString1, string paramString2) : this(paramString1, paramString2, 0)
        {
        }
        public OracleSQLException(string paramString1, string paramString2, int paramInt) : this(paramString1, paramString2, paramInt, (object[])null)
        {
        }
        /// <summary>
        /// The array is kept as given, so changes the caller makes to it afterwards show through
        /// getParameters.
        /// </summary>
        public OracleSQLException(string paramString1, string paramString2, int paramInt, object[] paramArrayOfObject) : base(paramString1, paramString2, paramInt)
        {
            this.m_parameters = paramArrayOfObject;
        }

        public virtual object[] getParameters()
        {

            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 1, "OracleSQLException.getParameters()");
            // A null array is replaced with an empty one, so callers never get null and the count
            // is 0.
            if (this.m_parameters == null)
                this.m_parameters = new object[0];
            // Calling ToString on the array logs its type name, not its elements.
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 16, "OracleSQLException.getParameters: return: " + (null != m_parameters ? m_parameters.ToString() : "null"));
            return this.m_parameters;
        }

        public virtual int getNumParameters()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 1, "OracleSQLException.getNumParameters()");
            // Repeats the null-to-empty step from getParameters, so an exception built without
            // parameters reports 0 whichever getter runs first.
            if (this.m_parameters == null)
                this.m_parameters = new object[0];
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 16, "OracleSQLException.getNumParameters: return: " + (m_parameters.Length));
            return m_parameters.Length;
        }

        /// <summary>
        /// Stores the given array without copying; null is allowed and is read back as empty.
        /// </summary>
        public virtual void setParameters(object[] paramArrayOfObject)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 1, "OracleSQLException.setParameters(parameters=" + (null != paramArrayOfObject ? paramArrayOfObject.ToString() : "null") + ")");
            this.m_parameters = paramArrayOfObject;
        }
    }
}
