/*
 * Models a three-state boolean (none, true or false) as three shared singleton instances told
 * apart by an integer variant. none is a state of its own, distinct from false. Callers read the
 * state through isNone, isTrue and isFalse, or through match, which accepts only these three
 * variants.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.framework.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BoolOption : ImmObject {
        private const int TYPE_HASH = 764294175;
        private static readonly BoolOption CONST_NONE = new BoolOption(0);
        private static readonly BoolOption CONST_TRUE = new BoolOption(1);
        private static readonly BoolOption CONST_FALSE = new BoolOption(2);
        /// <summary>
        /// 0 is none, 1 is true and 2 is false, matching the constants above and the is methods.
        /// </summary>
        private readonly int variant;

        private BoolOption(int variant) {
            this.variant = variant;
        }

        public static BoolOption createNone() {
            return CONST_NONE;
        }

        public static BoolOption createTrue() {
            return CONST_TRUE;
        }

        public static BoolOption createFalse() {
            return CONST_FALSE;
        }

        /// <summary>
        /// Reaches Err.errM, which is passed this value, only when the variant is none of 0, 1 or
        /// 2.
        /// </summary>
        public virtual void match() {
            if (isNone()) {
                return;
            }
            if (isTrue()) {
                return;
            }
            if (isFalse()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isNone() {
            return this.variant == 0;
        }

        public virtual bool isTrue() {
            return this.variant == 1;
        }

        public virtual bool isFalse() {
            return this.variant == 2;
        }

        /// <summary>
        /// Returns the lowercase word for the state; any other variant raises SchemaException.err.
        /// </summary>
        public override string ToString() {
            if (isNone()) {
                return "none";
            }
            if (isTrue()) {
                return "true";
            }
            if (isFalse()) {
                return "false";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares variants, so a copy made by MemberwiseClone equals the constant it came from.
        /// </summary>
        public virtual bool eq(BoolOption obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return (obj is BoolOption) && eq((BoolOption)obj);
        }

        /// <summary>
        /// Worked values before the XOR with TYPE_HASH: variant 0 gives 1601, variant 1 gives
        /// 1*(-78)+1601 = 1523 and variant 2 gives 2*(-77)+1601 = 1447. The three differ, so the
        /// three states hash apart.
        /// </summary>
        public override int GetHashCode() {
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        /// <summary>
        /// Shallow copy that keeps the same variant, so it compares equal to the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
