/*
 * Models a three-way choice for tree data: full data carrying a TreeData value, an error marker,
 * or a marker to use the current data. The case is held in an integer tag of 0, 1 or 2, and only
 * tag 0 has a TreeData payload. The error and use-current-data cases are shared instances with no
 * payload. Callers test the case with the is methods and unpack the payload with asFullData, which
 * fails unless the tag is 0.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeDataOption : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -699127011;
        private int hash;
        /// <summary>
        /// The payload-free cases are created once and returned by their factories, so each of
        /// these two cases has a single shared instance.
        /// </summary>
        private static readonly TreeDataOption CONST_ERROR = new TreeDataOption(1);
        private static readonly TreeDataOption CONST_USECURRENTDATA = new TreeDataOption(2);
        private readonly int variant;
        private readonly object value;
        private TreeDataOption(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        /// <summary>
        /// Requires a non-null payload, and createFullData passes its argument straight here, so a
        /// null TreeData is rejected when the option is created.
        /// </summary>
        private TreeDataOption(int variant, object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static TreeDataOption createFullData(genrap.odl.intf.types.datatypes.TreeData value) {
            return new TreeDataOption(0, value);
        }
        public static TreeDataOption createError() {
            return CONST_ERROR;
        }
        public static TreeDataOption createUseCurrentData() {
            return CONST_USECURRENTDATA;
        }
        public virtual bool isFullData() {
            return variant == 0;
        }
        public virtual genrap.odl.intf.types.datatypes.TreeData asFullData() {
            schema.runtime.err.SchemaException.ensure(isFullData());
            return (genrap.odl.intf.types.datatypes.TreeData)value;
        }
        public virtual bool isError() {
            return variant == 1;
        }
        public virtual bool isUseCurrentData() {
            return variant == 2;
        }
        /// <summary>
        /// Throws Err.errM when the tag is none of the three cases. matchUnpack also calls
        /// asFullData for tag 0, which runs its check but does not use the result.
        /// </summary>
        public virtual void match() {
            if (!isFullData() && !isError() && !isUseCurrentData()) {
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual void matchUnpack() {
            if (isFullData()) {
                asFullData();
            } else if (!isError() && !isUseCurrentData()) {
                throw ocean.common.Err.errM(this);
            }
        }
        public override string ToString() {
            if (isFullData()) {
                return new java.lang.StringBuffer().append("fullData(").append((object)asFullData()).append(")").ToString();
            }
            if (isError()) {
                return "error";
            }
            if (isUseCurrentData()) {
                return "useCurrentData";
            }
            // Reached only with a tag outside 0 to 2.
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(TreeDataOption obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            // Options of different cases never compare equal. Within the same case, payloads are
            // compared with Equals, and two payload-free options with the same tag match.
            if (variant != obj.variant) {
                return false;
            }
            if (value == null) {
                return obj.value == null;
            }
            return obj.value != null && value.Equals(obj.value);
        }
        public override bool Equals(object obj) {
            return obj is TreeDataOption && eq((TreeDataOption)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends on the tag, so each case starts from a different value. Variant
                // 0 gives 0*(0-79)+1601 = 1601, variant 1 gives 1*(-78)+1601 = 1523, and variant 2
                // gives 2*(-77)+1601 = 1447.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    // A payload is hashed with StringImpl.hashCode if it is a string and with
                    // ObjectImpl.hashCode otherwise. The payload-free cases XOR in TYPE_HASH
                    // instead.
                    result ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                } else {
                    result ^= TYPE_HASH;
                }
                // Zero is replaced by TYPE_HASH, so the cached hash never equals the not-computed
                // marker.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
