/*
 * Holds one statement-cache entry: the cache key, the cached statement, an onImplicit flag and
 * three separate next/previous link pairs. The pairs are named application, explicit and implicit.
 * print writes every field to standard output, showing linked entries by their ToString, for
 * inspecting the links by hand.
 */
using System;
using System.Runtime.CompilerServices;

namespace oracle.jdbc.driver
{
    internal partial class OracleStatementCacheEntry
    {
        /// <summary>
        /// With a separate pair for each chain, one entry can be linked into several chains without
        /// the links of one chain touching another.
        /// </summary>
        protected internal OracleStatementCacheEntry applicationNext;
        protected internal OracleStatementCacheEntry applicationPrev;
        protected internal OracleStatementCacheEntry explicitNext;
        protected internal OracleStatementCacheEntry explicitPrev;
        protected internal OracleStatementCacheEntry implicitNext;
        protected internal OracleStatementCacheEntry implicitPrev;
        internal bool onImplicit;
        internal string key;
        // The cached prepared or callable statement.
        internal OraclePreparedStatement statement;

        /// <summary>
        /// Each unset link prints as null, which makes broken or half-removed links easy to spot.
        /// </summary>
        public virtual void print()
        {
            System.Console.Out.WriteLine("Cache entry " + ((null != this ? this.ToString() : "null")));
            System.Console.Out.WriteLine("  Key: " + (key));
            System.Console.Out.WriteLine("  Statement: " + (null != this.statement ? this.statement.ToString() : "null"));
            System.Console.Out.WriteLine("  onImplicit: " + (onImplicit));
            System.Console.Out.WriteLine("  applicationNext: " + ((null != this.applicationNext ? this.applicationNext.ToString() : "null")) + "  applicationPrev: " + ((null != this.applicationPrev ? this.applicationPrev.ToString() : "null")));
            System.Console.Out.WriteLine("  implicitNext: " + ((null != this.implicitNext ? this.implicitNext.ToString() : "null")) + "  implicitPrev: " + ((null != this.implicitPrev ? this.implicitPrev.ToString() : "null")));
            System.Console.Out.WriteLine("  explicitNext: " + ((null != this.explicitNext ? this.explicitNext.ToString() : "null")) + "  explicitPrev: " + ((null != this.explicitPrev ? this.explicitPrev.ToString() : "null")));
        }
    }
}
