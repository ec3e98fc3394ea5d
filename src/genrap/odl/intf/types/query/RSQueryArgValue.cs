/*
 * Represents an optional argument value as a tagged union with two variants: none (variant 0, no
 * payload) and value (variant 1, a DataValueArray). Callers test the variant with isNone or
 * isValue before unpacking with asValue, which refuses the wrong variant. The none case is one
 * shared instance. Every case compares and hashes by its variant together with its payload.
 */
namespace genrap.odl.intf.types.query {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgValue : ImmObject {
        
        private const int TYPE_HASH = 1031600354;
        
        private int hash;
        
        /// <summary>
        /// Every createNone call returns this single instance, so two none values are the same
        /// reference and eq returns true at the identity check.
        /// </summary>
        private static readonly RSQueryArgValue CONST_NONE = new RSQueryArgValue(0);
        
        /// <summary>
        /// The tag: 0 for none, 1 for value. The tests, ToString and the hash all branch on it.
        /// </summary>
        private readonly int variant;
        
        private readonly object value;
        
        private RSQueryArgValue(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used for the value variant. A null payload is refused here, so a value variant always
        /// carries data.
        /// </summary>
        private RSQueryArgValue(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static RSQueryArgValue createNone() {
            return RSQueryArgValue.CONST_NONE;
        }
        
        public static RSQueryArgValue createValue(DataValueArray value) {
            return new RSQueryArgValue(1, value);
        }
        
        public virtual bool isNone() {
            return (this.variant == 0);
        }
        
        public virtual bool isValue() {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// Fails through SchemaException.ensure when called on none, so check isValue first.
        /// </summary>
        public virtual DataValueArray asValue() {
            SchemaException.ensure(this.isValue());
            return ((DataValueArray)(this.value));
        }
        
        /// <summary>
        /// Throws whatever Err.errM returns unless the tag is one of the two known variants.
        /// </summary>
        public virtual void match() {
            if ((this.isNone() == false)) {
                if ((this.isValue() == false)) {
                    throw Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Works like match, but for the value variant it also runs asValue, which performs the
        /// payload cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNone()) {
            }
            else {
                if (this.isValue()) {
                    this.asValue();
                }
                else {
                    throw Err.errM(this);
                }
            }
        }
        
        public override string ToString() {
            if (this.isNone()) {
                return "none";
            }
            else {
                if (this.isValue()) {
                    return new StringBuffer().append("value(").append(((object)(this.asValue()))).append(")").ToString();
                }
                else {
                    throw SchemaException.err();
                }
            }
        }
        
        public virtual bool eq(RSQueryArgValue obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // Different tags never compare equal, and this is decided before the payloads are
            // looked at.
            if ((this.variant != obj.variant)) {
                return false;
            }
            if ((this.value == null)) {
                return (obj.value == null);
            }
            // The payload is compared with its own Equals, so DataValueArray's equality decides
            // the result.
            return ((obj.value != null) && this.value.Equals(obj.value));
        }
        
        public override bool Equals(object obj) {
            return ((obj is RSQueryArgValue) 
                        && this.eq(((RSQueryArgValue)(obj))));
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The tag gives the base: variant 0 yields 0*(0-79)+1601 = 1601, and variant 1
                // yields 1*(1-79)+1601 = 1523.
                int h = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    object o = this.value;
                    // String payloads are hashed through StringImpl, and every other payload
                    // through ObjectImpl.hashCode.
                    h = (h ^ ((o is string)? StringImpl.hashCode(((string)(o))) : ObjectImpl.hashCode(o)));
                }
                else {
                    // None has no payload, so TYPE_HASH is XORed in instead, giving 1601 ^
                    // TYPE_HASH.
                    h = (h ^ TYPE_HASH);
                }
                this.hash = ((h != 0)? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
