/*
 * Models a select statement as a required QueryExpr and an optional OrderByClause, held immutably.
 * create and setQueryExpr reject a null query, while the order-by part may be null; that is why
 * its getter is tryGetOrderByClause and why equality and hashing handle the null case. Each setter
 * returns a new instance that keeps the other field from this one. The hash is computed on the
 * first call and cached.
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
    public class SelectStmt : ImmObject {
        
        private const int TYPE_HASH = 337489668;
        private int hash = 0;
        private readonly QueryExpr queryExpr;
        /// <summary>
        /// Null when the statement has no ordering.
        /// </summary>
        private readonly OrderByClause orderByClause;
        
        private SelectStmt(QueryExpr queryExpr, OrderByClause orderByClause) {
            this.queryExpr = queryExpr;
            this.orderByClause = orderByClause;
        }
        
        /// <summary>
        /// Only the query is checked; passing null for the order-by clause builds a statement
        /// without one.
        /// </summary>
        public static SelectStmt create(QueryExpr queryExpr, OrderByClause orderByClauseOrNull) {
            SchemaException.ensure(queryExpr != null);
            return new SelectStmt(queryExpr, orderByClauseOrNull);
        }
        
        public virtual QueryExpr getQueryExpr() {
            return queryExpr;
        }
        
        public virtual OrderByClause tryGetOrderByClause() {
            return orderByClause;
        }
        
        public virtual SelectStmt setQueryExpr(QueryExpr queryExpr) {
            SchemaException.ensure(queryExpr != null);
            return new SelectStmt(queryExpr, this.orderByClause);
        }
        
        /// <summary>
        /// There is no check here, so passing null also removes an existing clause.
        /// </summary>
        public virtual SelectStmt setOrderByClause(OrderByClause orderByClauseOrNull) {
            return new SelectStmt(this.queryExpr, orderByClauseOrNull);
        }
        
        public override bool Equals(Object obj) {
            return obj is SelectStmt && this.eq((SelectStmt) obj);
        }
        
        public virtual bool eq(SelectStmt obj) {
            if (obj == null) {return false;}
            // 1. pointer comparison
            if (this == (Object)obj) {return true;}
            // 2. proper implem
            return SelectStmt.eqQueryExpr(this, obj)
                && SelectStmt.eqOrderByClause(this, obj);
        }
        
        private static bool eqQueryExpr(SelectStmt o1, SelectStmt o2) {
            QueryExpr val1 = o1.getQueryExpr();
            QueryExpr val2 = o2.getQueryExpr();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }
        /// <summary>
        /// Two statements without ordering compare equal here; one with ordering and one without
        /// compare unequal.
        /// </summary>
        private static bool eqOrderByClause(SelectStmt o1, SelectStmt o2) {
            OrderByClause val1 = o1.tryGetOrderByClause();
            OrderByClause val2 = o2.tryGetOrderByClause();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("queryExpr=");sb.append(this.getQueryExpr());
            sb.append(", ");
            // A missing clause is printed by StringBuffer.append for a null object, which writes
            // null.
            sb.append("orderByClause=");sb.append(this.tryGetOrderByClause());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // cache it only if there's a chance to result != 0
            if (hash == 0) {
                int result = TYPE_HASH;
                result ^= (queryExpr.GetHashCode() - 1043589235);
                // A missing clause contributes -110886204, the same amount as a clause whose hash
                // is 0 (0 - 110886204).
                result ^= (orderByClause != null ? (orderByClause.GetHashCode() - 110886204) : -110886204);
                // A zero result is stored as TYPE_HASH so the cache check above treats it as
                // computed.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
             return base.MemberwiseClone();
        }
    }
}
