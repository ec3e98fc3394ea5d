/*
 * Holds one of three immutable cases for a column width: computed (variant 0) or minimum (variant
 * 1), each wrapping a ColWidth, or none (variant 2) with no payload. A factory method sets the
 * variant once. The is... methods test the variant, and each as... method returns the payload only
 * after SchemaException.ensure confirms the matching case. Equality compares the variant and the
 * payload, and the hash code is built from both on first use and then cached.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.scaling.tablescaling.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColWidthOrMin : ImmObject {
        /// <summary>
        /// Case tag: 0 for computed, 1 for minimum, 2 for none. The constructors are private, so
        /// only the factories below set it, and they pass only these three values.
        /// </summary>
        readonly int variant;
        readonly Object value;
        const int TYPE_HASH = -1440584503;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; this is why GetHashCode never stores 0
        /// itself.
        /// </summary>
        int hash;
        /// <summary>
        /// Builds the payload-free none case. Its value stays null, which eq and GetHashCode treat
        /// as a state of its own.
        /// </summary>
        ColWidthOrMin(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        ColWidthOrMin(int variant, Object value) : base() {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static ColWidthOrMin createComputed(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth value) {
            return new ColWidthOrMin(0, value);
        }
        public static ColWidthOrMin createMinimum(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth value) {
            return new ColWidthOrMin(1, value);
        }
        /// <summary>
        /// Single shared none instance, so every createNone call returns the same object and eq's
        /// reference check succeeds at once.
        /// </summary>
        readonly static ColWidthOrMin CONST_NONE = new ColWidthOrMin(2);
        public static ColWidthOrMin createNone() {
            return CONST_NONE;
        }
        public virtual bool isComputed() {
            return variant == 0;
        }
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth asComputed() {
            SchemaException.ensure(this.isComputed());
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)value;
        }
        public virtual bool isMinimum() {
            return variant == 1;
        }
        public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth asMinimum() {
            SchemaException.ensure(this.isMinimum());
            return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)value;
        }
        public virtual bool isNone() {
            return variant == 2;
        }
        /// <summary>
        /// Accepts each of the three cases and returns. The final throw is reached only by a
        /// variant outside 0 to 2, which no factory sets.
        /// </summary>
        public virtual void match() {
            if (isComputed()) {
                return;
            }
            else {
                if (isMinimum()) {
                    return;
                }
                else {
                    if (isNone()) {
                        return;
                    }
                    else {
                        throw Err.errM(this);
                    }
                }
            }
        }
        /// <summary>
        /// Like match, but also reads the payload through the checked accessor for the computed and
        /// minimum cases; none has nothing to unpack.
        /// </summary>
        public virtual void matchUnpack() {
            if (isComputed()) {
                asComputed();
            }
            else {
                if (isMinimum()) {
                    asMinimum();
                }
                else {
                    if (isNone()) {
                    }
                    else {
                        throw Err.errM(this);
                    }
                }
            }
        }
        /// <summary>
        /// For example, a minimum case wrapping a ColWidth of length 40 prints as
        /// minimum({len=40}).
        /// </summary>
        public override String ToString() {
            if (isComputed()) {
                return "computed(" + asComputed() + ")";
            }
            else {
                if (isMinimum()) {
                    return "minimum(" + asMinimum() + ")";
                }
                else {
                    if (isNone()) {
                        return "none";
                    }
                    else {
                        throw SchemaException.err();
                    }
                }
            }
        }
        public virtual bool eq(ColWidthOrMin obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (variant == obj.variant) {
                // Payloads compare with Equals, so two computed cases with equal ColWidth lengths
                // are equal even as different objects. A null payload, which only none has, equals
                // only another null.
                if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) {
                    return true;
                }
            }
            return false;
        }
        public override bool Equals(Object obj) {
            return obj is ColWidthOrMin && eq((ColWidthOrMin)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Seed per case: variant 0 gives 1601, variant 1 gives 1*(-78)+1601 = 1523, and
                // variant 2 gives 2*(-77)+1601 = 1447. The payload's hash is then XORed in, or
                // TYPE_HASH for none.
                int code = variant * (variant - 79) + 1601;
                if (value != null) {
                    code ^= value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
                }
                else {
                    code = code ^ TYPE_HASH;
                }
                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // Returns the shallow copy made by base.MemberwiseClone, so the copy shares the
            // payload and keeps any hash already cached.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
