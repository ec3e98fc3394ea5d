/*
 * Pairs a value expression with an integer index and does not change after it is built;
 * ValueExprOption.mkExpr builds one to use as its variant 0 payload. create and setValExpr check
 * the expression for null, while any int is accepted as the index, negatives included. Two
 * instances are equal when their expressions match by eq and their indexes are the same number.
 * The hash is computed on first use and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types
{
    public class ValueExprWithPos : ImmObject
    {
        private const int TYPE_HASH = -1611467288;
        private int hash;
        private readonly ValueExpr valExpr;
        /// <summary>
        /// Index carried with the expression; no range is checked.
        /// </summary>
        private readonly int ix;

        private ValueExprWithPos(ValueExpr valExpr, int ix) {
            this.hash = 0;
            this.valExpr = valExpr;
            this.ix = ix;
        }

        public  static ValueExprWithPos create(ValueExpr valExpr, int ix){
            SchemaException.ensure(valExpr != null);
            SchemaException.ensure(true);

            return new ValueExprWithPos(valExpr, ix);
        }

        public virtual ValueExpr getValExpr(){
            return valExpr;
        }

        public virtual int getIx(){
            return ix;
        }

        public virtual ValueExprWithPos setValExpr(ValueExpr valExpr){
            SchemaException.ensure(valExpr != null);
            return new ValueExprWithPos(valExpr, ix);
        }

        /// <summary>
        /// Returns a copy with the new index and the same expression object.
        /// </summary>
        public virtual ValueExprWithPos setIx(int ix){
            SchemaException.ensure(true);
            return new ValueExprWithPos(valExpr, ix);
        }

        public override bool Equals(Object obj){
            return (obj is ValueExprWithPos) && eq((ValueExprWithPos)obj);
        }

        public virtual bool eq(ValueExprWithPos obj){
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            // eqIx is reached only when the expressions already match.
            if (!(eqValExpr(this, obj) && eqIx(this, obj))) {
                return false;
            }

            return true;
        }
        
        static private bool eqValExpr(ValueExprWithPos o1, ValueExprWithPos o2){
            ValueExpr v1 = o1.getValExpr();
            ValueExpr v2 = o2.getValExpr();
            if (v1 == null && v2 == null){
            }
            else if (v1 != null && v2 != null && v1.eq(v2)){
            }
            else {
                return false;
            }

            return true;
        }
        
        static private bool eqIx(ValueExprWithPos o1, ValueExprWithPos o2){
            int ix1 = o1.getIx();
            int ix2 = o2.getIx();
            return ix1 == ix2;
        }

        /// <summary>
        /// Renders as {valExpr=..., ix=3} for index 3, with the expression in its own ToString
        /// form.
        /// </summary>
        public override String ToString(){
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
			buf.append("valExpr=");
			buf.append(getValExpr());
			buf.append(", ");
			buf.append("ix=");
			buf.append(getIx());
			buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode(){
            if (hash == 0){
                int calculatedHash= TYPE_HASH;
                calculatedHash ^= valExpr.GetHashCode() + 2121489766;
                // The index is added to a constant before the XOR; for ix = 0 only the constant
                // itself is mixed in.
                calculatedHash ^= ix + -1345880449;
                // A 0 result falls back to TYPE_HASH, because 0 marks the cache as empty.
                hash = (calculatedHash != 0)?calculatedHash : TYPE_HASH;
            }

            return hash;
        }        
    }

}
