/*
 * Pairs a ValueExprs with an integer index and does not change after it is built; it is the
 * variant 0 payload of ValueExprsOption. create and setValExprs check the ValueExprs for null, and
 * any int is accepted as the index. Each setter returns a fresh copy with one field replaced.
 * Equality needs the ValueExprs to match by eq and the index to be equal, and the hash is cached
 * after its first computation.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.expr;

namespace genrap.manip.impl.types
{
    public class ValueExprsWithPos : ImmObject
    {
        private const int TYPE_HASH = -255146847;
        private int hash;
        private readonly ValueExprs valExprs;
        /// <summary>
        /// Index kept alongside the expressions; no range is checked.
        /// </summary>
        private readonly int ix;

        private ValueExprsWithPos(ValueExprs valExprs, int ix) {
            this.hash = 0;
            this.valExprs = valExprs;
            this.ix = ix;
        }

        public  static ValueExprsWithPos create(ValueExprs valExprs, int ix){
            SchemaException.ensure(valExprs != null);
            SchemaException.ensure(true);

            return new ValueExprsWithPos(valExprs, ix);
        }

        public virtual ValueExprs getValExprs(){
            return valExprs;
        }

        public virtual int getIx(){
            return ix;
        }

        /// <summary>
        /// Keeps the index and puts the new expressions into a new instance.
        /// </summary>
        public virtual ValueExprsWithPos setValExprs(ValueExprs valExprs){
            SchemaException.ensure(valExprs != null);
            return new ValueExprsWithPos(valExprs, ix);
        }

        public virtual ValueExprsWithPos setIx(int ix){
            SchemaException.ensure(true);
            return new ValueExprsWithPos(valExprs, ix);
        }

        public override bool Equals(Object obj){
            return (obj is ValueExprsWithPos) && eq((ValueExprsWithPos)obj);
        }

        public virtual bool eq(ValueExprsWithPos obj){
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            // eqIx runs only when the expressions already match.
            if (!(eqValExprs(this, obj) && eqIx(this, obj))) {
                return false;
            }

            return true;
        }
        
        static private bool eqValExprs(ValueExprsWithPos o1, ValueExprsWithPos o2){
            ValueExprs v1 = o1.getValExprs();
            ValueExprs v2 = o2.getValExprs();
            if (v1 == null && v2 == null){
            }
            else if (v1 != null && v2 != null && v1.eq(v2)){
            }
            else {
                return false;
            }

            return true;
        }
        
        static private bool eqIx(ValueExprsWithPos o1, ValueExprsWithPos o2){
            int ix1 = o1.getIx();
            int ix2 = o2.getIx();
            return ix1 == ix2;
        }

        /// <summary>
        /// Renders as {valExprs=..., ix=...}, with the index printed as a number.
        /// </summary>
        public override String ToString(){
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
			buf.append("valExprs=");
			buf.append(getValExprs());
			buf.append(", ");
			buf.append("ix=");
			buf.append(getIx());
			buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode(){
            if (hash == 0){
                int calculatedHash= TYPE_HASH;
                calculatedHash ^= valExprs.GetHashCode() + 1341673421;
                // Uses the same index constant as ValueExprWithPos; the two types differ in
                // TYPE_HASH and in the constant for the expression field.
                calculatedHash ^= ix + -1345880449;
                // A 0 result falls back to TYPE_HASH, since 0 marks the cache as unset.
                hash = (calculatedHash != 0)?calculatedHash : TYPE_HASH;
            }

            return hash;
        }        
    }

}
