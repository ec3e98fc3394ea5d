/*
 * Models an optional RSEntityParams as a two-case variant: tag 0 is "none" with a null value, and
 * tag 1 carries a non-null RSEntityParams. Every "none" value is the shared CONST_NONE, while
 * createValue builds a new instance each time, and the two-argument constructor rejects a null
 * payload. Callers test isNone or isValue before calling asValue, which fails in the "none" case.
 * Equality and hashing use both the tag and the payload.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.reportschema.document {
    public class RSEntityParamsOption : ImmObject {
        private const int TYPE_HASH = -30259905;
        private int hash;
        /// <summary>
        /// 0 for none and 1 for value; the match methods throw for any other tag.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Stored as object; asValue casts it back to RSEntityParams.
        /// </summary>
        private readonly object value;
        private static readonly RSEntityParamsOption CONST_NONE = new RSEntityParamsOption(0);
        private RSEntityParamsOption(int variant) {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }
        private RSEntityParamsOption(int variant, object value) {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static RSEntityParamsOption createNone() {
            return CONST_NONE;
        }
        public static RSEntityParamsOption createValue(RSEntityParams value) {
            return new RSEntityParamsOption(1, (object)value);
        }
        public virtual bool isNone() {
            return variant == 0 ? true : false;
        }
        public virtual bool isValue() {
            return variant == 1 ? true : false;
        }
        public virtual RSEntityParams asValue() {
            // Calling this in the "none" case fails the check instead of returning null.
            SchemaException.ensure(isValue());
            return (RSEntityParams)value;
        }
        public virtual void match() {
            if (isNone()) {
            } else {
                if (isValue()) {
                } else {
                    // Only a tag other than 0 or 1 reaches this throw.
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        public virtual void matchUnpack() {
            if (isNone()) {
            } else if (isValue()) {
                // Unpacks the payload, which runs the isValue check inside asValue.
                asValue();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        public override string ToString() {
            if (isNone()) {
                return "none";
            }
            if (isValue()) {
                return new java.lang.StringBuffer().append("value(").append((object)asValue()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq(RSEntityParamsOption obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // The tags must match, and the payloads are compared with Equals, which for
            // RSEntityParams goes through its eq. Two "none" values match because both payloads
            // are null.
            if (variant == obj.variant && (value == null ? obj.value == null ? true : false : obj.value == null || !value.Equals(obj.value) ? false : true)) {
                return true;
            }
            return false;
        }
        public override bool Equals(object obj) {
            return !(obj is RSEntityParamsOption) || !eq((RSEntityParamsOption)obj) ? false : true;
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends only on the tag: 0 gives 0*(-79)+1601 = 1601, and 1 gives
                // 1*(-78)+1601 = 1523.
                int sum = variant * (variant - 79) + 1601;
                if (value != null) {
                    int objHash = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
                    sum ^= objHash;
                } else {
                    // With no payload, TYPE_HASH is XORed in instead, so "none" hashes to 1601 ^
                    // TYPE_HASH.
                    sum ^= TYPE_HASH;
                }
                hash = sum != 0 ? sum : TYPE_HASH;
            }
            return hash;
        }
    }
}
