/*
 * Two-valued immutable enumeration of left (variant 0) and right (variant 1). createLeft and
 * createRight return shared instances and the constructor is private, so each side has one
 * instance. Values are tested with isLeft and isRight. Equality compares only the tag, and the
 * hash is recomputed on every call rather than cached.
 */
namespace genrap.reportschema.selAndPtrs {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Side : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 2576759;
        
        /// <summary>
        /// Shared instances returned by the two factories; no other instances are made.
        /// </summary>
        private static readonly Side CONST_LEFT = new Side(0);
        
        private static readonly Side CONST_RIGHT = new Side(1);
        
        /// <summary>
        /// Tag 0 for left, 1 for right.
        /// </summary>
        private readonly int variant;
        
        private Side(int variant) {
            this.variant = variant;
        }
        
        public static Side createLeft() {
            return Side.CONST_LEFT;
        }
        
        public static Side createRight() {
            return Side.CONST_RIGHT;
        }
        
        /// <summary>
        /// Passes for both tags; Err.errM is reached only for a tag other than 0 or 1.
        /// </summary>
        public virtual void match() {
            if ((!this.isLeft() && !this.isRight())) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public virtual bool isLeft() {
            int tmp;
            if ((this.variant != 0)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        public virtual bool isRight() {
            return (this.variant == 1 ? 1 : 0) != 0;
        }
        
        /// <summary>
        /// Renders left or right; the exception branch is reached only for a tag outside 0 and 1.
        /// </summary>
        public override string ToString() {
            if (this.isLeft()) {
                return "left";
            }
            else {
                if (this.isRight()) {
                    return "right";
                }
                else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
        }
        
        /// <summary>
        /// Compares tags only, as there is no payload to compare.
        /// </summary>
        public virtual bool eq(Side obj) {
            if ((obj == null)) {
                return false;
            }
            return (this.variant == obj.variant ? 1 : 0) != 0;
        }
        
        public override bool Equals(object obj) {
            int tmp2;
            if ((!(obj is Side) 
                        || !this.eq(((Side)(obj))))) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            return (tmp2 != 0);
        }
        
        public override int GetHashCode() {
            // Seed variant * (variant - 79) + 1601 XORed with TYPE_HASH: left gives 1601 ^
            // TYPE_HASH and right gives 1523 ^ TYPE_HASH.
            return ((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((Side)(base.MemberwiseClone()));
        }
    }
}
