/*
 * Holds one column width source as a tag plus a payload, built only through the static factories,
 * which fix the tag and the payload type together. The mk shortcuts wrap a raw long or double
 * first and then call the matching create factory. Callers test the case with the is methods and
 * read the payload through the matching as method, which checks the tag before casting. match and
 * matchUnpack walk the same tag chain and throw for any tag outside 0 to 3. Equality and the
 * lazily cached hash both combine tag and payload, so equal lengths under different tags stay
 * distinct.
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
    /// <summary>
    /// Tagged union of four column width sources: content (0), possibly infinite content (1),
    /// explicit width (2) and explicit percentage (3).
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColOptTableWidthOrPct : ImmObject {
        /// <summary>
        /// Set once by a factory; every is method compares against it, so it decides which cast in
        /// the accessors is valid.
        /// </summary>
        readonly int variant;
        /// <summary>
        /// Typed as Object so one field can hold either a ColWidth or a ColPct; the tag says which.
        /// </summary>
        readonly Object value;
        /// <summary>
        /// Mixed in when value is null and substituted when the computed code is zero, so a cached
        /// hash is never stored as 0.
        /// </summary>
        const int TYPE_HASH = 473338515;
        /// <summary>
        /// Zero means not yet computed; GetHashCode fills it on first call, which works because
        /// variant and value never change after construction.
        /// </summary>
        int hash;
        /// <summary>
        /// Private, so only the factories below can choose a tag, and each passes the payload type
        /// that its tag expects.
        /// </summary>
        ColOptTableWidthOrPct(int variant, Object value) : base() {
            this.hash = 0;
            // Every case needs a payload; variants 0 to 2 hold a ColWidth and variant 3 holds a
            // ColPct.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static ColOptTableWidthOrPct createContentWidth(ColWidth value) {
            return new ColOptTableWidthOrPct(0, value);
        }
        public static ColOptTableWidthOrPct createContentWidthPotentiallyInfinite(ColWidth value) {
            return new ColOptTableWidthOrPct(1, value);
        }
        public static ColOptTableWidthOrPct createExplicitWidth(ColWidth value) {
            return new ColOptTableWidthOrPct(2, value);
        }
        /// <summary>
        /// The only case whose payload is a ColPct; the casts in the accessors depend on this
        /// pairing between tag and payload type.
        /// </summary>
        public static ColOptTableWidthOrPct createExplicitPct(ColPct value) {
            return new ColOptTableWidthOrPct(3, value);
        }
        /// <summary>
        /// Example: mkContentWidth(120) builds ColWidth.create(120) and tags it 0.
        /// </summary>
        public static ColOptTableWidthOrPct mkContentWidth(long len) {
            return createContentWidth(ColWidth.create(len));
        }
        public static ColOptTableWidthOrPct mkContentWidthPotentiallyInfinite(long len) {
            return createContentWidthPotentiallyInfinite(ColWidth.create(len));
        }
        public static ColOptTableWidthOrPct mkExplicitWidth(long len) {
            return createExplicitWidth(ColWidth.create(len));
        }
        /// <summary>
        /// The raw double is stored unchanged; ColPct.create imposes no range on it.
        /// </summary>
        public static ColOptTableWidthOrPct mkExplicitPct(double pct) {
            return createExplicitPct(ColPct.create(pct));
        }
        public virtual bool isContentWidth() {
            return variant == 0;
        }
        /// <summary>
        /// The tag check runs before the cast, so asking a content width for another case throws
        /// instead of returning a payload of the wrong meaning.
        /// </summary>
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
        public virtual bool isExplicitWidth() {
            return variant == 2;
        }
        public virtual ColWidth asExplicitWidth() {
            SchemaException.ensure(this.isExplicitWidth());
            return (ColWidth)value;
        }
        public virtual bool isExplicitPct() {
            return variant == 3;
        }
        /// <summary>
        /// Throws for any other case instead of failing on the ColPct cast.
        /// </summary>
        public virtual ColPct asExplicitPct() {
            SchemaException.ensure(this.isExplicitPct());
            return (ColPct)value;
        }
        /// <summary>
        /// Cases are tested in tag order; an unknown variant throws.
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
        }
        /// <summary>
        /// Follows the same order as match but reads each payload through its checked accessor, so
        /// a tag and payload that disagree fail here too.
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
        }
        /// <summary>
        /// Example: mkExplicitWidth(5) prints as explicitWidth({len=5}), using ColWidth's own
        /// format inside the brackets.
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
                    if (isExplicitWidth()) {
                        return "explicitWidth(" + asExplicitWidth() + ")";
                    }
                    else {
                        if (isExplicitPct()) {
                            return "explicitPct(" + asExplicitPct() + ")";
                        }
                        else {
                            // Reached only when variant lies outside 0 to 3.
                            throw SchemaException.err();
                        }
                    }
                }
            }
        }
        public virtual bool eq(ColOptTableWidthOrPct obj) {
            if (obj == null) {
                return false;
            }
            // Same instance is equal without comparing payloads.
            if (this == obj) {
                return true;
            }
            if (variant == obj.variant) {
                // Payloads of different types never meet here, because the variants must already
                // be equal.
                if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// A null argument or any other type fails the is test and gives false, so eq never
        /// receives an unrelated object from here.
        /// </summary>
        public override bool Equals(Object obj) {
            return obj is ColOptTableWidthOrPct && eq((ColOptTableWidthOrPct)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds per variant: 1601, 1523, 1447 and 1373 for variants 0 to 3.
                int code = variant * (variant - 79) + 1601;
                if (value != null) {
                    // The payloads here are ColWidth or ColPct, never a String, so the ObjectImpl
                    // branch is the one taken.
                    code ^= value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
                }
                else {
                    code = code ^ TYPE_HASH;
                }
                // Example: a code that XORs out to exactly 0 is stored as TYPE_HASH, so later
                // calls still find a cached value instead of recomputing.
                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // The copy made by base.MemberwiseClone is shallow: it keeps the same tag, the same
            // payload object and any hash already cached.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
