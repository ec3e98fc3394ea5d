/*
 * Holds one of two payloads, picked by an integer tag: a ValueExprsWithPos (0) or an
 * ExprErrorDescr (1). Construction works as in ValueExprOption: the factories pick the tag and the
 * private constructor checks that the payload is not null. Each accessor checks the tag before it
 * casts, so callers test with isExprs or isError first. Equality needs the same tag and equal
 * payloads, and the hash is cached after the first call.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.expr;
using genrap.manip.intf.types;

namespace genrap.manip.impl.types
{
    public class ValueExprsOption : ImmObject
    {
        private const int TYPE_HASH = 1016128802;
        private int hash;
        private readonly int variant;
        private readonly Object value;

        private ValueExprsOption(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
		
            this.variant = variant;
            this.value = value;
        }

        public  static ValueExprsOption createExprs(ValueExprsWithPos value){
            return new ValueExprsOption(0, value);
        }

        public  static ValueExprsOption createError(ExprErrorDescr value){
            return new ValueExprsOption(1, value);
        }

        /// <summary>
        /// Wraps the expressions and the index in a ValueExprsWithPos, then tags the result as
        /// variant 0.
        /// </summary>
        public  static ValueExprsOption mkExprs(ValueExprs valExprs, int ix){
            return createExprs(ValueExprsWithPos.create(valExprs, ix));
        }

        public virtual bool isExprs(){
            return(variant == 0);
        }
       
        public virtual ValueExprsWithPos asExprs(){
            SchemaException.ensure(isExprs());

            return (ValueExprsWithPos)(value);
        }

        public virtual bool isError(){
            return(variant == 1);
        }

        /// <summary>
        /// On a variant 0 instance the tag check is reached before any cast is tried.
        /// </summary>
        public virtual ExprErrorDescr asError(){
            SchemaException.ensure(isError());

            return (ExprErrorDescr)(value);
        }

        public virtual void match(){
            if (isExprs()){}
            else if (isError()){}
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack(){
            if (isExprs()){
                ValueExprsWithPos this_exprs_unp= asExprs();
            }
            else if (isError()){
                ExprErrorDescr this_error_unp= asError();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Variant 0 with index 1 prints as exprs({valExprs=..., ix=1}), using
        /// ValueExprsWithPos.ToString for the inner text.
        /// </summary>
        public override String ToString(){
            if (isExprs()){
                return new java.lang.StringBuffer().append("exprs(").append(asExprs()).append(")").ToString();
            }
            else if (isError()){

                return new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
            }
            else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(ValueExprsOption obj){
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            // The tags must be equal first. The payloads are then compared with their virtual
            // Equals, which for variant 0 reaches ValueExprsWithPos.eq.
            if ((variant == obj.variant) && ((value != null)?(value.Equals(obj.value) ? true : false) : ((obj.value == null) ? true : false))) {
            }
            else {
                return false;
            }

            return true;
        }        

        public override bool Equals(Object obj){
            return (obj is ValueExprsOption) && eq((ValueExprsOption)obj);
        }

        public override int GetHashCode(){
            if (hash == 0){
                // Seed taken from the tag alone: variant 0 gives 1601 and variant 1 gives
                // 1*(-78)+1601 = 1523, so the two variants start apart before the payload hash is
                // mixed in.
                int calculatedHash= variant * (variant - 79) + 1601;
                if (value != null){
                    // String payloads go through StringImpl.hashCode and all others through
                    // GetHashCode.
                    calculatedHash ^= ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) :((int) value.GetHashCode()));
                }
                else {
                    calculatedHash ^= TYPE_HASH;
                }

                // A 0 result becomes TYPE_HASH so that the cache check on hash == 0 stays valid.
                hash = (calculatedHash != 0 ? calculatedHash : TYPE_HASH);
            }

            return hash;
        }
        
    }

}
