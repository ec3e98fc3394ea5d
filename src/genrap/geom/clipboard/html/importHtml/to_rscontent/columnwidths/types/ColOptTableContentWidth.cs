/*
 * Holds one of two immutable cases for a column's content width, each carrying a ColWidth: a plain
 * content width (variant 0) or one marked potentially infinite (variant 1). The create factories
 * take a ColWidth, and the mk factories take a raw long length. The is... methods test the case,
 * and the as... methods return the payload after SchemaException.ensure confirms it. Equality
 * requires the same case and equal ColWidth payloads, and the hash code is computed on first use
 * and cached.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColOptTableContentWidth : ImmObject {
        readonly int variant;
        readonly Object value;
        const int TYPE_HASH = -1958579512;
        int hash;
        /// <summary>
        /// Only constructor. The payload is checked with SchemaException.ensure, and the variant
        /// comes only from the two create methods.
        /// </summary>
        ColOptTableContentWidth(int variant, Object value) : base() {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static ColOptTableContentWidth createContentWidth(ColWidth value) {
            return new ColOptTableContentWidth(0, value);
        }
        public static ColOptTableContentWidth createContentWidthPotentiallyInfinite(ColWidth value) {
            return new ColOptTableContentWidth(1, value);
        }
        /// <summary>
        /// Convenience wrapper: mkContentWidth(120) equals
        /// createContentWidth(ColWidth.create(120)).
        /// </summary>
        public static ColOptTableContentWidth mkContentWidth(long len) {
            return createContentWidth(ColWidth.create(len));
        }
        public static ColOptTableContentWidth mkContentWidthPotentiallyInfinite(long len) {
            return createContentWidthPotentiallyInfinite(ColWidth.create(len));
        }
        public virtual bool isContentWidth() {
            return variant == 0;
        }
        public virtual ColWidth asContentWidth() {
            SchemaException.ensure(this.isContentWidth());
            return (ColWidth)value;
        }
        public virtual bool isContentWidthPotentiallyInfinite() {
            return variant == 1;
        }
        public virtual ColWidth asContentWidthPotentiallyInfinite() {
            SchemaException.ensure(this.isContentWidthPotentiallyInfinite());
            return (ColWidth)value;
        }
        /// <summary>
        /// Accepts either case and returns; the throw covers any other variant, which the factories
        /// never set.
        /// </summary>
        public virtual void match() {
            if (isContentWidth()) {
                return;
            }
            else {
                if (isContentWidthPotentiallyInfinite()) {
                    return;
                }
                else {
                    throw Err.errM(this);
                }
            }
        }
        /// <summary>
        /// Also reads the payload through the checked accessor of the matching case and discards
        /// it.
        /// </summary>
        public virtual void matchUnpack() {
            if (isContentWidth()) {
                asContentWidth();
            }
            else {
                if (isContentWidthPotentiallyInfinite()) {
                    asContentWidthPotentiallyInfinite();
                }
                else {
                    throw Err.errM(this);
                }
            }
        }
        /// <summary>
        /// For example, the second case with length 300 prints
        /// contentWidthPotentiallyInfinite({len=300}).
        /// </summary>
        public override String ToString() {
            if (isContentWidth()) {
                return "contentWidth(" + asContentWidth() + ")";
            }
            else {
                if (isContentWidthPotentiallyInfinite()) {
                    return "contentWidthPotentiallyInfinite(" + asContentWidthPotentiallyInfinite() + ")";
                }
                else {
                    throw SchemaException.err();
                }
            }
        }
        public virtual bool eq(ColOptTableContentWidth obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The same length in different cases stays unequal: contentWidth({len=10}) does not
            // equal contentWidthPotentiallyInfinite({len=10}).
            if (variant == obj.variant) {
                if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) {
                    return true;
                }
            }
            return false;
        }
        public override bool Equals(Object obj) {
            return obj is ColOptTableContentWidth && eq((ColOptTableContentWidth)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed is 1601 for variant 0 and 1523 for variant 1, XORed with the payload's
                // hash. A result of 0 is replaced by TYPE_HASH so that 0 in the cache field keeps
                // meaning not yet computed.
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
            // Shallow copy through base.MemberwiseClone; the copy shares the ColWidth payload and
            // the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
