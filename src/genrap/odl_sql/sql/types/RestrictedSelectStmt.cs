/*
 * Wraps one QueryExpr in an immutable record; Predicate.mkExists uses it as the payload of an
 * exists predicate. create and setQueryExpr refuse null and return a new instance. Equality goes
 * through QueryExpr.eq, and the hash is computed once from the wrapped query and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RestrictedSelectStmt : ImmObject
    {
        private const int TYPE_HASH = 825324991;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash = 0;
        private readonly QueryExpr queryExpr;

        private RestrictedSelectStmt(QueryExpr queryExpr)
        {
            this.queryExpr = queryExpr;
        }

        public static RestrictedSelectStmt create(QueryExpr queryExpr)
        {
            SchemaException.ensure(!(queryExpr == null));
            return new RestrictedSelectStmt(queryExpr);
        }

        public virtual QueryExpr getQueryExpr()
        {
            return queryExpr;
        }

        /// <summary>
        /// Returns a new statement around the given query and leaves the receiver unchanged.
        /// </summary>
        public virtual RestrictedSelectStmt setQueryExpr(QueryExpr queryExpr)
        {
            SchemaException.ensure(!(queryExpr == null));
            return new RestrictedSelectStmt(queryExpr);
        }

        public override bool Equals(object obj)
        {
            return obj is RestrictedSelectStmt && this.eq((RestrictedSelectStmt)obj);
        }

        public virtual bool eq(RestrictedSelectStmt obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return RestrictedSelectStmt.eqQueryExpr(this, obj);
        }

        /// <summary>
        /// Null-aware comparison of the two queries, otherwise QueryExpr.eq, which compares both
        /// tag and payload.
        /// </summary>
        private static bool eqQueryExpr(RestrictedSelectStmt o1, RestrictedSelectStmt o2)
        {
            QueryExpr v1 = o1.getQueryExpr();
            QueryExpr v2 = o2.getQueryExpr();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Prints as {queryExpr=...} with the query's own text inside.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("queryExpr=");
            buffer.append(this.getQueryExpr());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// XORs the query's hash plus a fixed offset into TYPE_HASH. A zero result falls back to
        /// TYPE_HASH so the cache is never left at zero. queryExpr is used directly, relying on the
        /// null checks at construction.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int code = TYPE_HASH;
                code = code ^ (queryExpr.GetHashCode() + -1043589235);
                hash = code == 0 ? TYPE_HASH : code;
            }

            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this), then returns object.MemberwiseClone's shallow copy, which
        /// shares the query and the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
