/*
 * Represents a tagged value with three variants: val (variant 0, carrying a ValueFromList), none
 * (variant 1) and notSet (variant 2). none and notSet are shared singletons, and only createVal
 * allocates, rejecting a null payload in the constructor. Callers check isVal before asVal, which
 * fails through SchemaException.ensure on any other variant. match, matchUnpack and ToString cover
 * exactly these three variant numbers and throw for anything else.
 */
namespace genrap.reportschema.document {
    public class ListValueParamDefault : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -983711769;
        private int hash;
        /// <summary>
        /// Singletons for the payload-free variants; the val variant is numbered 0, so these start
        /// at 1.
        /// </summary>
        private static readonly genrap.reportschema.document.ListValueParamDefault CONST_NONE = new genrap.reportschema.document.ListValueParamDefault(1);
        private static readonly genrap.reportschema.document.ListValueParamDefault CONST_NOTSET = new genrap.reportschema.document.ListValueParamDefault(2);
        private readonly int variant;
        private readonly System.Object value;
        private ListValueParamDefault(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Only the val variant uses this constructor; its null check makes createVal(null) fail.
        /// </summary>
        private ListValueParamDefault(int variant, System.Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static genrap.reportschema.document.ListValueParamDefault createVal(genrap.reportschema.document.ValueFromList value) {
            return new genrap.reportschema.document.ListValueParamDefault(0, value);
        }
        public static genrap.reportschema.document.ListValueParamDefault createNone() {
            return genrap.reportschema.document.ListValueParamDefault.CONST_NONE;
        }
        public static genrap.reportschema.document.ListValueParamDefault createNotSet() {
            return genrap.reportschema.document.ListValueParamDefault.CONST_NOTSET;
        }
        public virtual bool isVal() {
            return variant == 0;
        }
        /// <summary>
        /// Must be preceded by isVal; on none or notSet the ensure fails before the cast.
        /// </summary>
        public virtual genrap.reportschema.document.ValueFromList asVal() {
            schema.runtime.err.SchemaException.ensure(isVal());
            return ((genrap.reportschema.document.ValueFromList)value);
        }
        public virtual bool isNone() {
            return variant == 1;
        }
        public virtual bool isNotSet() {
            return variant == 2;
        }
        public virtual void match() {
            if (isVal()) {
            }
            else if (isNone()) {
            }
            else if (isNotSet()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, except the val branch calls asVal, which re-checks the variant and casts the
        /// payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (isVal()) {
                asVal();
            }
            else if (isNone()) {
            }
            else if (isNotSet()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Gives val(...) with the payload's text, or the fixed words none and notSet.
        /// </summary>
        public override System.String ToString() {
            if (isVal()) {
                return new System.Text.StringBuilder().Append("val").Append("(").Append(asVal()).Append(")").ToString();
            }
            if (isNone()) {
                return "none";
            }
            if (isNotSet()) {
                return "notSet";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.reportschema.document.ListValueParamDefault obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Variants must match and payloads must be equal by Equals; none and notSet have null
            // payloads, so they compare by variant alone.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
                return true;
            }
            return false;
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.ListValueParamDefault && this.eq(((genrap.reportschema.document.ListValueParamDefault)obj));
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The base values from variant*(variant-79)+1601 are 1601 for val, 1*(-78)+1601 =
                // 1523 for none and 2*(-77)+1601 = 1447 for notSet. val XORs in its payload's
                // hash, while the others XOR in the type constant. A result of 0 is replaced by
                // that constant.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    h ^= ((value is System.String) ? ((System.String)value).GetHashCode() : ((System.Object)value).GetHashCode());
                }
                else {
                    h ^= -983711769;
                }
                hash = h != 0 ? h : -983711769;
            }
            return hash;
        }
        /// <summary>
        /// Runs ObjectImpl.clone, then returns a shallow copy that shares the payload reference.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
