/*
 * Holds one SQL expression and one unary operator as a single immutable value. create and both
 * setters check that their argument is non-null, and each returns a new instance because both
 * fields are readonly. Equality compares expr and op through their own eq methods. GetHashCode
 * folds the same two fields into a value that is cached on first use.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.io;
using java.lang;
using java.util;

namespace genrap.odl_sql.sql.types
{
    public class SqlUnaryOpExpr: schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH = 659444471;
        /// <summary>
        /// Cached hash, where 0 means not yet computed, so GetHashCode never stores 0.
        /// </summary>
        int hash;
        readonly SqlExpr expr;
        readonly SqlUnaryOp op;
        SqlUnaryOpExpr(SqlExpr expr, SqlUnaryOp op) {
            hash = 0;
            this.expr = expr;
            this.op = op;
        }
        /// <summary>
        /// The constructor has no access modifier and so is private, which makes this the only way
        /// to build an instance from outside.
        /// </summary>
        static public SqlUnaryOpExpr create(SqlExpr expr, SqlUnaryOp op) {
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(op != null);
            return new SqlUnaryOpExpr(expr, op);
        }
        public SqlExpr getExpr() { return expr; }
        public SqlUnaryOp getOp() { return op; }
        /// <summary>
        /// Returns a copy with the new expression and the same operator, and this instance stays
        /// unchanged.
        /// </summary>
        public SqlUnaryOpExpr setExpr(SqlExpr expr) {
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new SqlUnaryOpExpr(expr, op);
        }
        public SqlUnaryOpExpr setOp(SqlUnaryOp op) {
            schema.runtime.err.SchemaException.ensure(op != null);
            return new SqlUnaryOpExpr(expr, op);
        }
        public override bool Equals(Object obj) {
            return obj is SqlUnaryOpExpr && eq((SqlUnaryOpExpr)obj);
        }
        public bool eq(SqlUnaryOpExpr obj) {
            if (obj == null) return false;
            // The same reference counts as equal without comparing any fields.
            if ((Object) this == (Object) obj) return true;
            return eqExpr(this, obj) && eqOp(this, obj);
        }
        static bool eqExpr(SqlUnaryOpExpr o1, SqlUnaryOpExpr o2) {
            SqlExpr e1 = o1.getExpr();
            SqlExpr e2 = o2.getExpr();
            return e1 == null ? e2 == null : e2 != null && e1.eq(e2);
        }
        static bool eqOp(SqlUnaryOpExpr o1, SqlUnaryOpExpr o2) {
            SqlUnaryOp e1 = o1.getOp();
            SqlUnaryOp e2 = o2.getOp();
            return e1 == null ? e2 == null : e2 != null && e1.eq(e2);
        }
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("expr=");
            buf.append(getExpr());
            buf.append(", ");
            buf.append("op=");
            buf.append(getOp());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Each field's hash gets its own constant added before the XOR, so the same hash
                // in expr and in op mixes in differently.
                h ^= expr.GetHashCode() + -606070971;
                h = h ^ op.GetHashCode() + -1345880271;
                // A computed 0 becomes TYPE_HASH, so the cache check above does not recompute on
                // every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
