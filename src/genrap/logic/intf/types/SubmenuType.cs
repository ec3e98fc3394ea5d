/*
 * An immutable two-way kind, group or functions, whose only instances are the two shared objects
 * built when the class loads. Callers get them from the factories and test them with isGroup or
 * isFunctions. Equality and hashing work on the variant number alone, and ToString maps it to a
 * lowercase name.
 */
namespace genrap.logic.intf.types {
    /// <summary>
    /// A two-valued kind backed by shared singletons, so both factories always return the same
    /// instance.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SubmenuType : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1980991655;
        private static readonly SubmenuType CONST_GROUP = new SubmenuType(0);
        private static readonly SubmenuType CONST_FUNCTIONS = new SubmenuType(1);
        /// <summary>
        /// Variant 0 means group and 1 means functions, and the constructor is private, so no other
        /// value is created here.
        /// </summary>
        private readonly int variant;
        private SubmenuType(int variant) {
            this.variant = variant;
        }
        public static SubmenuType createGroup() {
            return CONST_GROUP;
        }
        public static SubmenuType createFunctions() {
            return CONST_FUNCTIONS;
        }
        /// <summary>
        /// Throws when the variant is neither 0 nor 1.
        /// </summary>
        public virtual void match() {
            if (!isGroup() && !isFunctions()) {
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual bool isGroup() {
            return variant == 0;
        }
        public virtual bool isFunctions() {
            return variant == 1;
        }
        public override string ToString() {
            if (isGroup()) {
                return "group";
            }
            if (isFunctions()) {
                return "functions";
            }
            // This is reached only for a variant outside 0 and 1, which neither shared instance
            // has.
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Compares variant numbers rather than references, so a clone still equals its source.
        /// </summary>
        public virtual bool eq(SubmenuType obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }
        public override bool Equals(object obj) {
            // A null argument or another type fails the type test and gives false.
            return obj is SubmenuType && eq((SubmenuType)obj);
        }
        public override int GetHashCode() {
            // Variant 0 gives 1601 and variant 1 gives 1523, each XORed with TYPE_HASH, so the two
            // kinds hash differently.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The returned shallow copy keeps the same variant, so it matches eq and GetHashCode
            // of the original.
            return base.MemberwiseClone();
        }
    }
}
