/*
 * Abstract timeout service for statements: setTimeout arms a timeout for a statement,
 * cancelTimeout disarms it, and close shuts the service down.
 */
using System.Runtime.CompilerServices;

namespace oracle.jdbc.driver
{
    internal abstract class OracleTimeout
    {
        internal abstract void setTimeout(long timeout, OracleStatement statement);
        internal abstract void cancelTimeout();
        internal abstract void close();
        /// <summary>
        /// Always returns a new OracleTimeoutThreadPerVM built with the given name.
        /// </summary>
        internal static OracleTimeout newTimeout(string name)
        {
            OracleTimeoutThreadPerVM tmp;
            OracleTimeoutThreadPerVM anOracleTimeoutThreadPerVM = new OracleTimeoutThreadPerVM(name);
            tmp = anOracleTimeoutThreadPerVM;
            return tmp;
        }
    }
}
