/*
 * Represents an aggregate applied to a SQL expression, pairing the SqlExpr being aggregated with a
 * SqlAggrKind, as an immutable value. Both fields are mandatory, enforced by create and by each
 * setter, and each setter builds a new instance. eq compares both fields through their own eq
 * methods after a null test and a reference shortcut. GetHashCode combines both field hashes into
 * a cached value that is never left at 0.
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
    public class SqlAggrExpr : ImmObject {
        
        private const int TYPE_HASH = 107528436;
        /// <summary>
        /// Cache for GetHashCode; 0 means not computed.
        /// </summary>
        private int hash = 0;
        private readonly SqlExpr expr;
        private readonly SqlAggrKind kind;
        
        /// <summary>
        /// Private so that every instance passes through the non-null checks in create or a setter.
        /// </summary>
        private SqlAggrExpr(SqlExpr expr, SqlAggrKind kind) {
            this.expr = expr;
            this.kind = kind;
        }
        
        public static SqlAggrExpr create(SqlExpr expr, SqlAggrKind kind) {
            SchemaException.ensure(expr != null);
            SchemaException.ensure(kind != null);
            return new SqlAggrExpr(expr, kind);
        }
        
        public virtual SqlExpr getExpr() {
            return expr;
        }
        public virtual SqlAggrKind getKind() {
            return kind;
        }
        
        public virtual SqlAggrExpr setExpr(SqlExpr expr) {
            SchemaException.ensure(expr != null);
            return new SqlAggrExpr(expr, this.kind);
        }
        /// <summary>
        /// The expression reference is kept, so changing the aggregate kind leaves the operand as
        /// it was.
        /// </summary>
        public virtual SqlAggrExpr setKind(SqlAggrKind kind) {
            SchemaException.ensure(kind != null);
            return new SqlAggrExpr(this.expr, kind);
        }
        
        public override bool Equals(Object obj) {
            return obj is SqlAggrExpr && this.eq((SqlAggrExpr) obj);
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise both the expression and
        /// the kind must match.
        /// </summary>
        public virtual bool eq(SqlAggrExpr obj) {
            if (obj == null) {return false;}
            // 1. pointer comparison
            if (this == (Object)obj) {return true;}
            // 2. proper implem
            return SqlAggrExpr.eqExpr(this, obj)
                && SqlAggrExpr.eqKind(this, obj);
        }
        
        private static bool eqExpr(SqlAggrExpr o1, SqlAggrExpr o2) {
            SqlExpr val1 = o1.getExpr();
            SqlExpr val2 = o2.getExpr();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }
        private static bool eqKind(SqlAggrExpr o1, SqlAggrExpr o2) {
            SqlAggrKind val1 = o1.getKind();
            SqlAggrKind val2 = o2.getKind();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("expr=");sb.append(this.getExpr());
            sb.append(", ");
            sb.append("kind=");sb.append(this.getKind());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // cache it only if there's a chance to result != 0
            if (hash == 0) {
                int result = TYPE_HASH;
                // Each field hash is shifted by its own constant before the XOR with TYPE_HASH;
                // both calls depend on the fields being non-null, which create guarantees.
                result ^= (expr.GetHashCode() - 606070971);
                result ^= (kind.GetHashCode() - 605906716);
                // A zero result is stored as TYPE_HASH, so later calls skip recomputation.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        /// <summary>
        /// Returns a shallow copy that shares expr and kind and keeps any cached hash.
        /// </summary>
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
             return base.MemberwiseClone();
        }
    }
}
