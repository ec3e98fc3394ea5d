/*
 * An enumeration-like type with exactly three shared instances, for none, sub and sup, returned by
 * the three create methods. Each instance holds an integer variant of 0, 1 or 2. The tests, the
 * string form, equality and the hash all derive from that number. The constructor is private, so
 * no other variant can be created.
 */
namespace genrap.convertschema {
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ConvertSubSup : ImmObject {
        const int /* final field */ TYPE_HASH = -1538668703;
        /// <summary>
        /// Prebuilt instances for variants 0, 1 and 2. The create methods return these instead of
        /// allocating.
        /// </summary>
        static readonly ConvertSubSup /* final field */ CONST_NONE = new ConvertSubSup(0);
        static readonly ConvertSubSup /* final field */ CONST_SUB = new ConvertSubSup(1);
        static readonly ConvertSubSup /* final field */ CONST_SUP = new ConvertSubSup(2);
        readonly int variant;
        
        private ConvertSubSup(int variant) {
            this.variant = variant;
        }
        
        public static ConvertSubSup createNone() {
            return genrap.convertschema.ConvertSubSup.CONST_NONE;
        }
        
        public static ConvertSubSup createSub() {
            return genrap.convertschema.ConvertSubSup.CONST_SUB;
        }
        
        public static ConvertSubSup createSup() {
            return genrap.convertschema.ConvertSubSup.CONST_SUP;
        }
        
        /// <summary>
        /// Returns silently for any of the three variants and throws Err.errM(this) otherwise.
        /// Since only the three constants exist, the throw cannot be reached through this class's
        /// own members.
        /// </summary>
        public virtual void match() {
            if (this.isNone() == false) {
                if (this.isSub() == false) {
                    if (this.isSup() == false) {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        public virtual bool isNone() {
            return this.variant == 0;
        }
        
        public virtual bool isSub() {
            return this.variant == 1;
        }
        
        public virtual bool isSup() {
            return this.variant == 2;
        }
        
        public override string ToString() {
            if (this.isNone()) {
                return "none";
            }
            if (this.isSub()) {
                return "sub";
            }
            if (this.isSup()) {
                return "sup";
            }
            // Reached only for a variant outside 0 to 2.
            throw SchemaException.err();
        }
        
        /// <summary>
        /// Compares variant numbers rather than references, so it agrees with reference identity
        /// for the shared constants and still works on a shallow copy from MemberwiseClone.
        /// </summary>
        public virtual bool eq(ConvertSubSup obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }
        
        public override bool Equals(object obj) {
            return obj is ConvertSubSup && this.eq((ConvertSubSup)obj);
        }
        
        public override int GetHashCode() {
            // Because + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH. For
            // none it is 0+1601=1601, for sub 1*(-78)+1601=1523, and for sup 2*(-77)+1601=1447,
            // each then XOR-ed with TYPE_HASH.
            return this.variant * (this.variant - 79) + 1601 ^ genrap.convertschema.ConvertSubSup.TYPE_HASH;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
