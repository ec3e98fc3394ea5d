/*
 * Represents the single row action, changing row height, as an immutable value with integer
 * variant 0, shared as one constant that createChangeRowHeight returns. match and ToString accept
 * only that variant and throw on any other, while equality compares the variant alone.
 */
namespace genrap.config.ui.types {

    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    public class RowAction : ImmObject {

        private const int TYPE_HASH = -1809319792;

        private static readonly RowAction CONST_CHANGEROWHEIGHT = new RowAction(0);

        private readonly int variant;

        RowAction(int variant) {
            this.variant = variant;
        }

        public static RowAction createChangeRowHeight() {
            return CONST_CHANGEROWHEIGHT;
        }

        public virtual void match() {
            if (isChangeRowHeight()) {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isChangeRowHeight() {
            return variant == 0;
        }

        public override string ToString() {
            if (isChangeRowHeight()) {
                return "changeRowHeight";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// A null argument returns false; otherwise only the variants are compared.
        /// </summary>
        public virtual bool eq(RowAction obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is RowAction && eq((RowAction)obj);
        }

        /// <summary>
        /// For variant 0 the product term is zero, so the hash is 1601 ^ TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
