/*
 * Wraps a single QueryExpr as an immutable scalar-query value. create and setQueryExpr reject null
 * and always build a new instance, so an instance never changes once it exists. eq delegates to
 * QueryExpr.eq. GetHashCode derives from the query's own hash, computing it once and caching it.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf;
using com.ms.vjsharp.lang;
using ocean.common;
using com.ms.vjsharp.util;
using java.io;
using java.util;

namespace genrap.odl_sql.sql.types {
    public class ScalarQuery : ImmObject {
        
        private const int TYPE_HASH = -1846885348;
        private int hash = 0;
        private readonly QueryExpr queryExpr;
        
        /// <summary>
        /// Only create and setQueryExpr call this, after checking that queryExpr is non-null.
        /// GetHashCode relies on that check when it calls queryExpr.GetHashCode without a null
        /// test.
        /// </summary>
        private ScalarQuery(QueryExpr queryExpr) {
            this.queryExpr = queryExpr;
        }
        
        public static ScalarQuery create(QueryExpr queryExpr) {
            SchemaException.ensure(queryExpr != null);
            return new ScalarQuery(queryExpr);
        }
        
        public virtual QueryExpr getQueryExpr() {
            return queryExpr;
        }
        
        /// <summary>
        /// Nothing from this instance is kept, so the result is the same as create(queryExpr).
        /// </summary>
        public virtual ScalarQuery setQueryExpr(QueryExpr queryExpr) {
            SchemaException.ensure(queryExpr != null);
            return new ScalarQuery(queryExpr);
        }
        
        public override bool Equals(Object obj) {
            return obj is ScalarQuery && this.eq((ScalarQuery) obj);
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference; otherwise the result is the
        /// QueryExpr comparison.
        /// </summary>
        public virtual bool eq(ScalarQuery obj) {
            if (obj == null) {return false;}
            // 1. pointer comparison
            if (this == (Object)obj) {return true;}
            // 2. proper implem
            return ScalarQuery.eqQueryExpr(this, obj);
        }
        
        private static bool eqQueryExpr(ScalarQuery o1, ScalarQuery o2) {
            QueryExpr val1 = o1.getQueryExpr();
            QueryExpr val2 = o2.getQueryExpr();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("queryExpr=");sb.append(this.getQueryExpr());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // cache it only if there's a chance to result != 0
            if (hash == 0) {
                int result = TYPE_HASH;
                result ^= (queryExpr.GetHashCode() - 1043589235);
                // If the XOR happens to give 0, TYPE_HASH is stored instead, which keeps 0 free as
                // the not-yet-computed marker.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        /// <summary>
        /// Returns a shallow copy that shares queryExpr and keeps any cached hash.
        /// </summary>
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
             return base.MemberwiseClone();
        }
    }
}
