/*
 * Holds exactly one of three payloads, picked by an integer tag: a ValueExprWithPos (0), a
 * SimpleForExprWithPos (1) or an ExprErrorDescr (2). The factories choose the tag and the private
 * constructor checks that the payload is not null. Callers test with isExpr, isForExpr or isError
 * and then call the matching accessor, which checks the tag again before it casts. Equality
 * compares the tag and then the payload, and the hash is worked out on first use and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types
{
    public class ValueExprOption : ImmObject
    {
        private const int TYPE_HASH = -1937117445;
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly Object value;

        private ValueExprOption(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
		
            this.variant = variant;
            this.value = value;
        }

        public  static genrap.manip.impl.types.ValueExprOption createExpr(genrap.manip.impl.types.ValueExprWithPos value){
            return new genrap.manip.impl.types.ValueExprOption(0, value);
        }

        public  static genrap.manip.impl.types.ValueExprOption createForExpr(genrap.manip.impl.types.SimpleForExprWithPos value){
            return new genrap.manip.impl.types.ValueExprOption(1, value);
        }

        public  static genrap.manip.impl.types.ValueExprOption createError(genrap.manip.intf.types.ExprErrorDescr value){
            return new genrap.manip.impl.types.ValueExprOption(2, value);
        }

        /// <summary>
        /// Builds the ValueExprWithPos pair first and then tags it as variant 0.
        /// </summary>
        public static ValueExprOption mkExpr(genrap.odl.intf.types.expr.ValueExpr valExpr, int ix){
            return genrap.manip.impl.types.ValueExprOption.createExpr(genrap.manip.impl.types.ValueExprWithPos.create(valExpr, ix));
        }

        public  static genrap.manip.impl.types.ValueExprOption mkForExpr(genrap.odl.intf.types.expr.ForExpr forExpr, int ix){
            return genrap.manip.impl.types.ValueExprOption.createForExpr(genrap.manip.impl.types.SimpleForExprWithPos.create(forExpr, ix));
        }

        public virtual bool isExpr(){
            return(variant == 0);
        }

        public virtual genrap.manip.impl.types.ValueExprWithPos asExpr(){
            // The tag check comes before the cast, so a payload of another variant is never handed
            // back as an expression.
            SchemaException.ensure(isExpr());

            return (genrap.manip.impl.types.ValueExprWithPos)(value);
        }

        public virtual bool isForExpr(){
            return(variant == 1);
        }

        public virtual genrap.manip.impl.types.SimpleForExprWithPos asForExpr(){
            SchemaException.ensure(isForExpr());

            return (genrap.manip.impl.types.SimpleForExprWithPos)(value);
        }

        public virtual bool isError(){
            return(variant == 2);
        }

        public virtual genrap.manip.intf.types.ExprErrorDescr asError(){
            SchemaException.ensure(isError());

            return (genrap.manip.intf.types.ExprErrorDescr)(value);
        }

        /// <summary>
        /// Tests the three known tags in order; the factories only ever set 0, 1 or 2.
        /// </summary>
        public virtual void match(){
            if (isExpr()){}
            else if (isForExpr()){}
            else if (isError()){}
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack(){
            if (isExpr()){
                genrap.manip.impl.types.ValueExprWithPos this_expr_unp= asExpr();
            }
            else if (isForExpr()){
                genrap.manip.impl.types.SimpleForExprWithPos this_forExpr_unp= asForExpr();
            }
            else if (isError()){
                genrap.manip.intf.types.ExprErrorDescr this_error_unp= asError();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Wraps the payload's own text in the variant name; an expression at index 3 prints as
        /// expr({valExpr=..., ix=3}) through ValueExprWithPos.ToString.
        /// </summary>
        public override String ToString(){
            if (isExpr()){
                return new java.lang.StringBuffer().append("expr(").append(asExpr()).append(")").ToString();
            }
            else if (isForExpr()){

                return new java.lang.StringBuffer().append("forExpr(").append(asForExpr()).append(")").ToString();
            }
            else if (isError()){

                return new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
            }
            else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true. Otherwise the tags must
        /// match and the payloads are compared with their virtual Equals, so variant 0 reaches
        /// ValueExprWithPos.eq, which checks both the expression and the index.
        /// </summary>
        public virtual bool eq(genrap.manip.impl.types.ValueExprOption obj){
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            if ((variant == obj.variant) && ((value != null)?(value.Equals(obj.value) ? true : false) : ((obj.value == null) ? true : false))) {
            }
            else {
                return false;
            }

            return true;
        }

        public override bool Equals(Object obj){
            return (obj is genrap.manip.impl.types.ValueExprOption) && eq((genrap.manip.impl.types.ValueExprOption)obj);
        }

        public override int GetHashCode(){
            if (hash == 0){
                // The seed depends only on the tag. Variant 0 gives 1601, variant 1 gives
                // 1*(-78)+1601 = 1523, and variant 2 gives 2*(-77)+1601 = 1447.
                int calculatedHash= variant * (variant - 79) + 1601;
                if (value != null){
                    // String payloads are hashed through StringImpl.hashCode and all other
                    // payloads through their own GetHashCode; the result is XORed into the seed.
                    calculatedHash ^= ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) :((int) value.GetHashCode()));
                }
                else {
                    calculatedHash ^= TYPE_HASH;
                }

                // A result of 0 is replaced by TYPE_HASH, so a stored 0 keeps meaning "not
                // computed" and the work is not repeated on every call.
                hash = (calculatedHash != 0 ? calculatedHash : TYPE_HASH);
            }

            return hash;
        }

    }

}
