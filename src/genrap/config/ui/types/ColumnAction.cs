/*
 * Models a column action as a one-variant choice stored in an int, where changeWidth is variant 0
 * and is handed out as one shared instance by its factory. Equality and hashing depend only on the
 * variant, and match and ToString throw for any variant they do not know.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.config.ui.types {
    /// variants: changeWidth

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColumnAction : ImmObject {
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        private const int TYPE_HASH = -817088180;

        private static readonly ColumnAction CONST_CHANGEWIDTH
            = new ColumnAction(0);

        private readonly int variant;
        private ColumnAction(int variant) {
            this.variant = variant;
        }

        public static ColumnAction createChangeWidth() {
            return CONST_CHANGEWIDTH;
        }

        public virtual void match() {
            if (isChangeWidth()) {
            } else {
                throw Err.errM(this);
            }
        }

        public virtual bool isChangeWidth() {
            return variant == 0;
        }

        public override string ToString() {
            if (isChangeWidth()) {
                return "changeWidth";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ColumnAction obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return ((obj is ColumnAction) && eq((ColumnAction)obj));
        }

        public override int GetHashCode() {
            // The variant goes through a small quadratic before the XOR with the type constant, so
            // nearby variants hash apart: variant 0 gives 1601 ^ TYPE_HASH.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
