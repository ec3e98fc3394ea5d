/*
 * Holds one of three immutable width options for a column: a content width (variant 0) or an
 * explicit width (variant 1), each carrying a ColWidth, or an explicit percentage (variant 2)
 * carrying a ColWidthAndPct. The create factories take the payload directly, while the mk
 * factories first build it from a long length or from a ColPct and ColWidth pair. Callers test the
 * case with is... and read it with the matching as..., which checks the case through
 * SchemaException.ensure before casting. Equality needs the same case and an Equals-equal payload,
 * and the hash is computed lazily and cached.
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
    public class ColOptWidthOrPct : ImmObject {
        /// <summary>
        /// Case tag, set once by a factory. It also decides how value is cast: ColWidth for 0 and
        /// 1, ColWidthAndPct for 2.
        /// </summary>
        readonly int variant;
        readonly Object value;
        const int TYPE_HASH = -805358741;
        int hash;
        ColOptWidthOrPct(int variant, Object value) : base() {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static ColOptWidthOrPct createContentWidth(ColWidth value) {
            return new ColOptWidthOrPct(0, value);
        }
        public static ColOptWidthOrPct createExplicitWidth(ColWidth value) {
            return new ColOptWidthOrPct(1, value);
        }
        public static ColOptWidthOrPct createExplicitPct(ColWidthAndPct value) {
            return new ColOptWidthOrPct(2, value);
        }
        public static ColOptWidthOrPct mkContentWidth(long len) {
            return createContentWidth(ColWidth.create(len));
        }
        public static ColOptWidthOrPct mkExplicitWidth(long len) {
            return createExplicitWidth(ColWidth.create(len));
        }
        /// <summary>
        /// Passes pct and width, in that order, to ColWidthAndPct.create and wraps the result as
        /// the explicit percentage case.
        /// </summary>
        public static ColOptWidthOrPct mkExplicitPct(ColPct pct, ColWidth width) {
            return createExplicitPct(ColWidthAndPct.create(pct, width));
        }
        public virtual bool isContentWidth() {
            return variant == 0;
        }
        public virtual ColWidth asContentWidth() {
            SchemaException.ensure(this.isContentWidth());
            return (ColWidth)value;
        }
        public virtual bool isExplicitWidth() {
            return variant == 1;
        }
        public virtual ColWidth asExplicitWidth() {
            SchemaException.ensure(this.isExplicitWidth());
            return (ColWidth)value;
        }
        public virtual bool isExplicitPct() {
            return variant == 2;
        }
        /// <summary>
        /// The only accessor that returns ColWidthAndPct. Calling it on a width case fails the
        /// ensure check before any cast is tried.
        /// </summary>
        public virtual ColWidthAndPct asExplicitPct() {
            SchemaException.ensure(this.isExplicitPct());
            return (ColWidthAndPct)value;
        }
        /// <summary>
        /// Accepts each of the three cases and returns; the throw is for a variant outside 0 to 2,
        /// which no factory sets.
        /// </summary>
        public virtual void match() {
            if (isContentWidth()) {
                return;
            }
            else {
                if (isExplicitWidth()) {
                    return;
                }
                else {
                    if (isExplicitPct()) {
                        return;
                    }
                    else {
                        throw Err.errM(this);
                    }
                }
            }
        }
        /// <summary>
        /// Reads each case's payload through its checked accessor and discards it.
        /// </summary>
        public virtual void matchUnpack() {
            if (isContentWidth()) {
                asContentWidth();
            }
            else {
                if (isExplicitWidth()) {
                    asExplicitWidth();
                }
                else {
                    if (isExplicitPct()) {
                        asExplicitPct();
                    }
                    else {
                        throw Err.errM(this);
                    }
                }
            }
        }
        /// <summary>
        /// For example, explicitWidth({len=200}). The percentage case prints whatever
        /// ColWidthAndPct's ToString gives.
        /// </summary>
        public override String ToString() {
            if (isContentWidth()) {
                return "contentWidth(" + asContentWidth() + ")";
            }
            else {
                if (isExplicitWidth()) {
                    return "explicitWidth(" + asExplicitWidth() + ")";
                }
                else {
                    if (isExplicitPct()) {
                        return "explicitPct(" + asExplicitPct() + ")";
                    }
                    else {
                        throw SchemaException.err();
                    }
                }
            }
        }
        public virtual bool eq(ColOptWidthOrPct obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // contentWidth and explicitWidth with the same length stay unequal, because their
            // variants differ.
            if (variant == obj.variant) {
                if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) {
                    return true;
                }
            }
            return false;
        }
        public override bool Equals(Object obj) {
            return obj is ColOptWidthOrPct && eq((ColOptWidthOrPct)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The case seeds are 1601, 1523 and 1447 for variants 0, 1 and 2, from
                // variant*(variant-79)+1601. Each is then XORed with the payload's hash.
                int code = variant * (variant - 79) + 1601;
                if (value != null) {
                    code ^= value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
                }
                else {
                    code = code ^ TYPE_HASH;
                }
                // 0 is reserved for not yet computed, so a zero result is stored as TYPE_HASH.
                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // Shallow copy through base.MemberwiseClone; the copy shares the payload and the
            // cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
