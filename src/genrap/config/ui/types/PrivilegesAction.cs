/*
 * Represents a single privileges action as an immutable value whose only state is an integer
 * variant. The one shared constant, with variant 0, is what createShowPrivilegesDialog returns,
 * and match, ToString and the equality methods all branch on or compare that integer.
 */
namespace genrap.config.ui.types {

    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    public class PrivilegesAction : ImmObject {

        private const int TYPE_HASH = 1247386840;

        private static readonly PrivilegesAction CONST_SHOWPRIVILEGESDIALOG = new PrivilegesAction(0);

        private readonly int variant;

        PrivilegesAction(int variant) {
            this.variant = variant;
        }

        public static PrivilegesAction createShowPrivilegesDialog() {
            return CONST_SHOWPRIVILEGESDIALOG;
        }

        /// <summary>
        /// Returns quietly for variant 0 and throws through Err.errM for any other variant.
        /// </summary>
        public virtual void match() {
            if (isShowPrivilegesDialog()) {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isShowPrivilegesDialog() {
            return variant == 0;
        }

        public override string ToString() {
            if (isShowPrivilegesDialog()) {
                return "showPrivilegesDialog";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(PrivilegesAction obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is PrivilegesAction && eq((PrivilegesAction)obj);
        }

        /// <summary>
        /// For variant 0 the product term is 0 * -79, so the result is 1601 XORed with TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
