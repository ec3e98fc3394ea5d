/*
 * Represents a two-valued choice, version2006 or current, as shared singleton instances told apart
 * by an integer variant. The create methods hand out those constants, the is methods and match
 * test the variant, and ToString, eq and the hash are all derived from that one integer.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

namespace genrap.ui.compLib.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Version : ImmObject {
        private const int TYPE_HASH = 2016261304;
        private static readonly Version CONST_VERSION2006 = new Version(0);
        private static readonly Version CONST_CURRENT = new Version(1);
        /// <summary>
        /// 0 means version2006 and 1 means current; the private constructor is called only for
        /// these two constants.
        /// </summary>
        private readonly int variant;

        private Version(int variant) {
            this.variant = variant;
        }

        public static Version createVersion2006() {
            return CONST_VERSION2006;
        }

        public static Version createCurrent() {
            return CONST_CURRENT;
        }

        /// <summary>
        /// Returns normally for either known variant and, for anything else, throws the error that
        /// Err.errM builds from this value.
        /// </summary>
        public virtual void match() {
            if (isVersion2006()) {
                return;
            }
            if (isCurrent()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isVersion2006() {
            return this.variant == 0;
        }

        public virtual bool isCurrent() {
            return this.variant == 1;
        }

        public override string ToString() {
            if (isVersion2006()) {
                return "version2006";
            }
            if (isCurrent()) {
                return "current";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares variants rather than references, so a clone still equals the constant it was
        /// copied from.
        /// </summary>
        public virtual bool eq(Version obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return (obj is Version) && eq((Version)obj);
        }

        /// <summary>
        /// Multiplication and addition bind before XOR. Variant 0 gives 1601 and variant 1 gives
        /// 1*(1-79)+1601 = 1523, and each is then XORed with TYPE_HASH, so the two values hash
        /// differently.
        /// </summary>
        public override int GetHashCode() {
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
