/*
 * Represents a three-way association outcome, none, assoc or assocWithChange, as an immutable tag
 * with no payload. Each case is one shared instance built in the static constructor and returned
 * by its create method, so the create methods never allocate. Equality and hashing depend only on
 * the tag, which keeps the hash cheap enough to compute on every call without caching.
 */
#pragma warning disable 109
#pragma warning disable 108

namespace genrap.ui.appLogic.mgrs.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AssocResult : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 925574258;
        
        private static readonly genrap.ui.appLogic.mgrs.types.AssocResult CONST_NONE;
        
        private static readonly genrap.ui.appLogic.mgrs.types.AssocResult CONST_ASSOC;
        
        private static readonly genrap.ui.appLogic.mgrs.types.AssocResult CONST_ASSOCWITHCHANGE;
        
        /// <summary>
        /// Tag values are 0 for none, 1 for assoc and 2 for assocWithChange.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Private, so only the static constructor makes instances and the tag stays within 0 to 2.
        /// </summary>
        private AssocResult(int variant) {
            this.variant = variant;
        }
        
        public static genrap.ui.appLogic.mgrs.types.AssocResult createNone() {
            return genrap.ui.appLogic.mgrs.types.AssocResult.CONST_NONE;
        }
        
        public static genrap.ui.appLogic.mgrs.types.AssocResult createAssoc() {
            return genrap.ui.appLogic.mgrs.types.AssocResult.CONST_ASSOC;
        }
        
        public static genrap.ui.appLogic.mgrs.types.AssocResult createAssocWithChange() {
            return genrap.ui.appLogic.mgrs.types.AssocResult.CONST_ASSOCWITHCHANGE;
        }
        
        /// <summary>
        /// Throws the error built by ocean.common.Err.errM for an unknown tag, which none of the
        /// three shared instances has.
        /// </summary>
        public virtual void match() {
            if (!this.isNone() && !this.isAssoc() && !this.isAssocWithChange()) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public virtual bool isNone() {
            return variant == 0;
        }
        
        public virtual bool isAssoc() {
            return variant == 1;
        }
        
        public virtual bool isAssocWithChange() {
            return variant == 2;
        }
        
        public override string ToString() {
            if (this.isNone()) {
                return "none";
            }
            if (this.isAssoc()) {
                return "assoc";
            }
            if (this.isAssocWithChange()) {
                return "assocWithChange";
            }
            // Reached only for a tag outside 0 to 2.
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Only the tag decides equality, and null is never equal.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.AssocResult obj) {
            return ((obj != null) 
                        && (variant == obj.variant));
        }
        
        public override bool Equals(object obj) {
            return (obj is genrap.ui.appLogic.mgrs.types.AssocResult) 
                        && eq(((genrap.ui.appLogic.mgrs.types.AssocResult)(obj)));
        }
        
        public override int GetHashCode() {
            // The tag term is 1601, 1523 or 1447 for tags 0, 1 and 2, then mixed with TYPE_HASH;
            // nothing is cached because there is no payload.
            return (((variant * (variant - 79)) 
                        + 1601) ^ genrap.ui.appLogic.mgrs.types.AssocResult.TYPE_HASH);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs before the base shallow copy, and the copy is a distinct
            // object that still compares equal by tag.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates the three shared instances once, in tag order 0, 1, 2.
        /// </summary>
        static AssocResult() {
            genrap.ui.appLogic.mgrs.types.AssocResult.CONST_NONE = new genrap.ui.appLogic.mgrs.types.AssocResult(0);
            genrap.ui.appLogic.mgrs.types.AssocResult.CONST_ASSOC = new genrap.ui.appLogic.mgrs.types.AssocResult(1);
            genrap.ui.appLogic.mgrs.types.AssocResult.CONST_ASSOCWITHCHANGE = new genrap.ui.appLogic.mgrs.types.AssocResult(2);
        }
    }
}
