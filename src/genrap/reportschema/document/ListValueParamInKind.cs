/*
 * Represents a single-variant choice: only editable exists, returned as a shared instance by
 * createEditable. match and ToString throw for any other variant number. Equality compares variant
 * numbers only. The hash is recomputed on every call, since there is no cache field.
 */
namespace genrap.reportschema.document {
    public class ListValueParamInKind : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1543640077;
        private static readonly genrap.reportschema.document.ListValueParamInKind CONST_EDITABLE = new genrap.reportschema.document.ListValueParamInKind(0);
        private readonly int variant;
        private ListValueParamInKind(int variant) {
            this.variant = variant;
        }
        public static genrap.reportschema.document.ListValueParamInKind createEditable() {
            return genrap.reportschema.document.ListValueParamInKind.CONST_EDITABLE;
        }
        public virtual void match() {
            if (isEditable()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual bool isEditable() {
            return variant == 0;
        }
        public override System.String ToString() {
            if (isEditable()) {
                return "editable";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Has no identity shortcut; two non-null instances are equal when their variant numbers
        /// match, so any two editable instances compare equal.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.ListValueParamInKind obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.ListValueParamInKind && this.eq(((genrap.reportschema.document.ListValueParamInKind)obj));
        }
        public override int GetHashCode() {
            // Addition binds tighter than ^, so this is (variant*(variant-79)+1601) XOR the type
            // constant; for editable that is 1601 XOR -1543640077.
            return variant * (variant - 79) + 1601 ^ -1543640077;
        }
        /// <summary>
        /// Runs ObjectImpl.clone, then returns a shallow copy of the variant number.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
