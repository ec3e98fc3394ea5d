/*
 * Represents one of two fixed choices, minus or parenthesis, as an integer variant held by shared
 * instances returned from createMinus and createParenthesis. Equality compares only the variant,
 * and each variant has a fixed hash value.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.document {
    using SchemaException = schema.runtime.err.SchemaException;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NegFormat : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = -283688569;

        private readonly int variant;

        private NegFormat(int variant){
            this.variant = variant;
        }

        private static readonly NegFormat CONST_MINUS = new NegFormat(0);

        public static NegFormat createMinus(){
            return CONST_MINUS;
        }

        private static readonly NegFormat CONST_PARENTHESIS = new NegFormat(1);

        public static NegFormat createParenthesis(){
            return CONST_PARENTHESIS;
        }

        /// <summary>
        /// Throws through ocean.common.Err.errM when the variant is neither 0 nor 1; for a valid
        /// variant it does nothing.
        /// </summary>
        public virtual void match(){
            if(isMinus()){
            }else{ if(isParenthesis()){
            }else{ throw ocean.common.Err.errM(this);
            }}
        }

        public virtual bool isMinus(){
            return ((variant == 0) ? true : false);
        }

        public virtual bool isParenthesis(){
            return ((variant == 1) ? true : false);
        }

        public override string ToString(){
            if(isMinus()) return "minus";
            if(isParenthesis()) return "parenthesis";
            // Reached only for a variant other than 0 or 1.
            throw SchemaException.err();
        }

        public virtual bool eq(NegFormat obj){
            if(obj == null) return false;
            // Compares variants rather than references, so a copy made by MemberwiseClone equals
            // the shared instance.
            return (variant == obj.variant);
        }

        public override bool Equals(object obj){
            return ((obj is NegFormat) && eq((NegFormat)obj));
        }

        public override int GetHashCode(){
            // Computed on every call with no cache field. Variant 0 gives 0*(0-79)+1601 = 1601 and
            // variant 1 gives 1*(1-79)+1601 = 1523, each then XORed with TYPE_HASH.
            return ((variant*(variant-79))+1601)^TYPE_HASH;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
