/*
 * Models a text direction with two values, left-to-right and right-to-left, stored as a variant
 * number. The factories hand out two shared instances, so every direction built through them is
 * one of those two objects. match, the is tests and ToString all branch on the variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.reportschema.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSDirection: schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 589502014;
        /// <summary>
        /// Singletons for variant 0 and variant 1. The constructor is private and is called only
        /// for these two fields.
        /// </summary>
        private static readonly genrap.reportschema.document.RSDirection CONST_LEFTTORIGHT = new genrap.reportschema.document.RSDirection(0);
        private static readonly genrap.reportschema.document.RSDirection CONST_RIGHTTOLEFT = new genrap.reportschema.document.RSDirection(1);

        private readonly int variant;

        private RSDirection(int variant) {
            this.variant = variant;
        }

        public static genrap.reportschema.document.RSDirection createLeftToRight() {
            return genrap.reportschema.document.RSDirection.CONST_LEFTTORIGHT;
        }

        public static genrap.reportschema.document.RSDirection createRightToLeft() {
            return genrap.reportschema.document.RSDirection.CONST_RIGHTTOLEFT;
        }

        /// <summary>
        /// Only confirms that the variant is 0 or 1; any other value reaches Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isLeftToRight()) {
            }
            else {
                if (this.isRightToLeft()) {
                    return;
                }
                throw ocean.common.Err.errM((object) this);
            }
        }

        public virtual bool isLeftToRight() {
            return this.variant == 0;
        }

        public virtual bool isRightToLeft() {
            return this.variant == 1;
        }

        public override string ToString() {
            if (this.isLeftToRight()) {
                return "leftToRight";
            }
            if (this.isRightToLeft()) {
                return "rightToLeft";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares variants rather than references, so the result does not depend on whether the
        /// instances are the shared ones.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.RSDirection obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is genrap.reportschema.document.RSDirection && this.eq((genrap.reportschema.document.RSDirection) obj);
        }

        /// <summary>
        /// Computed on every call rather than cached. Because + binds tighter than ^, variant 0
        /// gives 1601 ^ 589502014 and variant 1 gives 1523 ^ 589502014.
        /// </summary>
        public override int GetHashCode() {
            return this.variant * (this.variant - 79) + 1601 ^ 589502014;
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone. The copy is a separate object from the
        /// shared singleton but still equal to it by eq.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }

}
