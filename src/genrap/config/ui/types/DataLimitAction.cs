/*
 * Models a data-limit action with a single variant, showDataLimitDialog at number 0, held in an
 * int and handed out as one shared instance. match and ToString accept only that number and throw
 * otherwise, and equality and hashing use the variant alone.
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
    /// variants: showDataLimitDialog

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataLimitAction : ImmObject {
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        private const int TYPE_HASH = 6987687;

        private static readonly DataLimitAction CONST_SHOWDATALIMITDIALOG
            = new DataLimitAction(0);

        private readonly int variant;
        private DataLimitAction(int variant) {
            this.variant = variant;
        }

        public static DataLimitAction createShowDataLimitDialog() {
            return CONST_SHOWDATALIMITDIALOG;
        }

        public virtual void match() {
            if (isShowDataLimitDialog()) {
            } else {
                throw Err.errM(this);
            }
        }

        public virtual bool isShowDataLimitDialog() {
            return variant == 0;
        }

        public override string ToString() {
            if (isShowDataLimitDialog()) {
                return "showDataLimitDialog";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(DataLimitAction obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return ((obj is DataLimitAction) && eq((DataLimitAction)obj));
        }

        public override int GetHashCode() {
            // The same quadratic-then-XOR scheme is used by the other variant types. Here the only
            // variant, 0, gives 1601 ^ TYPE_HASH.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
