/*
 * Pairs a value expression with the QueryEnv it belongs to, as a value that is not changed after
 * it is built. create and both setters check their argument for null. Each setter returns a new
 * instance with one field replaced and leaves the original as it was. Equality compares both parts
 * with their own eq methods, and the hash mixes both parts' hash codes once and caches the result.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types
{
    public class ValueExprWithEnv : ImmObject
    {
        private const int TYPE_HASH = -1611477887;
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly ValueExpr expr;
        private readonly QueryEnv env;

        private ValueExprWithEnv(ValueExpr expr, QueryEnv env) {
            this.hash = 0;
            this.expr = expr;
            this.env = env;
        }

        public  static ValueExprWithEnv create(ValueExpr expr, QueryEnv env){
            SchemaException.ensure(expr != null);
            SchemaException.ensure(env != null);

            return new ValueExprWithEnv(expr, env);
        }

        public virtual ValueExpr getExpr(){
            return expr;
        }

        public virtual QueryEnv getEnv(){
            return env;
        }

        /// <summary>
        /// Builds a new pair that keeps the current env; this instance is left unchanged.
        /// </summary>
        public virtual ValueExprWithEnv setExpr(ValueExpr expr){
            SchemaException.ensure(expr != null);
            return new ValueExprWithEnv(expr, env);
        }

        public virtual ValueExprWithEnv setEnv(QueryEnv env){
            SchemaException.ensure(env != null);
            return new ValueExprWithEnv(expr, env);
        }

        public override bool Equals(Object obj){
            return (obj is ValueExprWithEnv) && eq((ValueExprWithEnv)obj);
        }

        public virtual bool eq(ValueExprWithEnv obj){
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            // Both parts must match. eqExpr runs first, and eqEnv is skipped when the expressions
            // already differ.
            if (!(eqExpr(this, obj) && eqEnv(this, obj))) {
                return false;
            }

            return true;
        }
        
        static private bool eqExpr(ValueExprWithEnv o1, ValueExprWithEnv o2){
            ValueExpr v1 = o1.getExpr();
            ValueExpr v2 = o2.getExpr();
            // Two null fields count as equal and a single null counts as different; otherwise
            // ValueExpr.eq decides.
            if (v1 == null && v2 == null){
            }
            else if (v1 != null && v2 != null && v1.eq(v2)){
            }
            else {
                return false;
            }

            return true;
        }
        
        static private bool eqEnv(ValueExprWithEnv o1, ValueExprWithEnv o2){
            QueryEnv v1 = o1.getEnv();
            QueryEnv v2 = o2.getEnv();
            if (v1 == null && v2 == null){
            }
            else if (v1 != null && v2 != null && v1.eq(v2)){
            }
            else {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Produces text such as {expr=..., env=...}, with each part using its own ToString.
        /// </summary>
        public override String ToString(){
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
			buf.append("expr=");
			buf.append(getExpr());
			buf.append(", ");
			buf.append("env=");
			buf.append(getEnv());
			buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode(){
            if (hash == 0){
                int calculatedHash= TYPE_HASH;
                // Starts from TYPE_HASH and XORs in each field's hash plus a constant for that
                // field.
                calculatedHash ^= expr.GetHashCode() + -606070971;
                calculatedHash ^= env.GetHashCode() + 1227375005;
                // A 0 result becomes TYPE_HASH so that the hash == 0 cache test stays meaningful.
                hash = (calculatedHash != 0)?calculatedHash : TYPE_HASH;
            }

            return hash;
        }        
    }

}
