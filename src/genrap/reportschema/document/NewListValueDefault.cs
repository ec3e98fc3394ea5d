/*
 * Holds a tagged choice for a new list value's default: an expression payload (variant 0), a
 * string payload (variant 1), or a shared payload-free "not set" instance (variant 2). Payload
 * variants go through the two-argument constructor, which rejects a null value. The as methods
 * check the variant before casting or converting the payload. Equality needs the same variant and
 * equal payloads, and the hash is derived from the variant and the payload, then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.document {
    using SchemaException = schema.runtime.err.SchemaException;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NewListValueDefault : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = -1602877202;
        private int hash;

        private readonly int variant;
        private readonly object value;

        private NewListValueDefault(int variant){
            hash = 0;
            this.variant = variant;
            value = null;
        }
        /// <summary>
        /// Only the payload variants use this constructor, so value is non-null exactly when the
        /// variant carries data.
        /// </summary>
        private NewListValueDefault(int variant, object value){
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static NewListValueDefault createExpr(genrap.odl.intf.types.expr.ValueExpr value){
            return new NewListValueDefault(0, value);
        }

        public static NewListValueDefault createVal(string value){
            return new NewListValueDefault(1, value);
        }

        private static readonly NewListValueDefault CONST_NOTSET = new NewListValueDefault(2);

        public static NewListValueDefault createNotSet(){
            return CONST_NOTSET;
        }

        public virtual bool isExpr(){
            return ((variant == 0) ? true : false);
        }

        public virtual genrap.odl.intf.types.expr.ValueExpr asExpr(){
            SchemaException.ensure(isExpr());
            return (genrap.odl.intf.types.expr.ValueExpr)value;
        }

        public virtual bool isVal(){
            return ((variant == 1) ? true : false);
        }

        public virtual string asVal(){
            SchemaException.ensure(isVal());
            // Converts the stored payload with StringImpl.valueOf; for variant 1 the payload is
            // the string given to createVal.
            return StringImpl.valueOf(value);
        }

        public virtual bool isNotSet(){
            return ((variant == 2) ? true : false);
        }

        public virtual void match(){
            if(isExpr()){
            }else{ if(isVal()){
            }else{ if(isNotSet()){
            }else{ throw ocean.common.Err.errM(this);
            }}}
        }

        /// <summary>
        /// Calls the matching accessor so that its variant check and cast run; the results are
        /// discarded.
        /// </summary>
        public virtual void matchUnpack(){
            if(isExpr()){
                asExpr();
            }else{ if(isVal()){
                asVal();
            }else{ if(isNotSet()){
            }else{ throw ocean.common.Err.errM(this);
            }}}
        }

        public override string ToString(){
            if(isExpr()){
                return "expr("+asExpr()+")";
            }else{ if(isVal()){
                return "val("+asVal()+")";
            }else{ if(isNotSet()){
                return "notSet";
            }else{ throw SchemaException.err();
            }}}
        }

        public virtual bool eq(NewListValueDefault obj){
            if(obj == null) return false;
            // Payloads are compared with Equals; the not-set instance has a null payload, so two
            // not-set values match on variant alone.
            return (this == obj || (variant == obj.variant && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))));
        }

        public override bool Equals(object obj){
            return ((obj is NewListValueDefault) && eq((NewListValueDefault)obj));
        }

        public override int GetHashCode(){
            if(hash == 0){
                // Variant base values: 0 gives 1601, 1 gives 1523 and 2 gives 2*(2-79)+1601 =
                // 1447.
                int h = (variant*(variant-79))+1601;
                if(value != null){
                    object v = value;
                    // String payloads are hashed by their characters through StringImpl.hashCode,
                    // and other payloads through ObjectImpl.hashCode.
                    h ^= ((v is string) ? StringImpl.hashCode((string)v) : ObjectImpl.hashCode(v));
                }else{
                    // The not-set variant has no payload, so it mixes in TYPE_HASH instead, giving
                    // 1447 ^ TYPE_HASH.
                    h ^= TYPE_HASH;
                }
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
