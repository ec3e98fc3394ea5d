/*
 * An immutable bundle of three gap display flags: showGap, showGapRange and treatNullAsGap. Any
 * combination is accepted, and each set method returns a new instance with one flag replaced and
 * the other two copied. Equality compares the flags one by one. The hash is derived from all three
 * once and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.intf.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AdditionalOptions : ImmObject {
        /// <summary>
        /// The hash seed. It is also stored if the XOR mix lands on 0, since 0 in hash marks the
        /// cache as empty.
        /// </summary>
        private const int TYPE_HASH = 828980311;
        private int hash;
        private readonly System.Boolean showGap;
        private readonly System.Boolean showGapRange;
        private readonly System.Boolean treatNullAsGap;
        private AdditionalOptions(System.Boolean showGap, System.Boolean showGapRange, System.Boolean treatNullAsGap) {
            this.hash = 0;
            this.showGap = showGap;
            this.showGapRange = showGapRange;
            this.treatNullAsGap = treatNullAsGap;
        }
        /// <summary>
        /// Every combination of the three flags is valid, so the arguments go straight into the
        /// constructor.
        /// </summary>
        public static AdditionalOptions create(System.Boolean showGap, System.Boolean showGapRange, System.Boolean treatNullAsGap) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new AdditionalOptions(showGap, showGapRange, treatNullAsGap);
        }
        public virtual System.Boolean getShowGap() {
            return showGap;
        }
        public virtual System.Boolean getShowGapRange() {
            return showGapRange;
        }
        public virtual System.Boolean getTreatNullAsGap() {
            return treatNullAsGap;
        }
        /// <summary>
        /// Each setter builds a fresh object and leaves this one, including its cached hash,
        /// untouched.
        /// </summary>
        public virtual AdditionalOptions setShowGap(System.Boolean showGap) {
            SchemaException.ensure(true);
            return new AdditionalOptions(showGap, showGapRange, treatNullAsGap);
        }
        public virtual AdditionalOptions setShowGapRange(System.Boolean showGapRange) {
            SchemaException.ensure(true);
            return new AdditionalOptions(showGap, showGapRange, treatNullAsGap);
        }
        public virtual AdditionalOptions setTreatNullAsGap(System.Boolean treatNullAsGap) {
            SchemaException.ensure(true);
            return new AdditionalOptions(showGap, showGapRange, treatNullAsGap);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is AdditionalOptions && eq((AdditionalOptions) obj);
        }
        public virtual System.Boolean eq(AdditionalOptions obj) {
            if (obj == null) {
                return false;
            }
            if (((object) this) == ((object) obj)) {
                return true;
            }
            // Plain value comparison of each flag. There are no nulls to handle because the fields
            // are non-nullable booleans.
            return eqShowGap(this, obj) && eqShowGapRange(this, obj) && eqTreatNullAsGap(this, obj);
        }
        private static System.Boolean eqShowGap(AdditionalOptions o1, AdditionalOptions o2) {
            var c = o1.getShowGap();
            var c1 = o2.getShowGap();
            return c == c1;
        }
        private static System.Boolean eqShowGapRange(AdditionalOptions o1, AdditionalOptions o2) {
            var c = o1.getShowGapRange();
            var c1 = o2.getShowGapRange();
            return c == c1;
        }
        private static System.Boolean eqTreatNullAsGap(AdditionalOptions o1, AdditionalOptions o2) {
            var c = o1.getTreatNullAsGap();
            var c1 = o2.getTreatNullAsGap();
            return c == c1;
        }
        /// <summary>
        /// Prints {showGap=..., showGapRange=..., treatNullAsGap=...}, with each flag as text.
        /// </summary>
        public override System.String ToString() {
            var c = new java.lang.StringBuffer();
            c.append("{");
            c.append("showGap=");
            c.append((System.Boolean) getShowGap());
            c.append(", ");
            c.append("showGapRange=");
            c.append((System.Boolean) getShowGapRange());
            c.append(", ");
            c.append("treatNullAsGap=");
            c.append((System.Boolean) getTreatNullAsGap());
            c.append("}");
            return (System.String) c.ToString();
        }
        /// <summary>
        /// Each flag XORs in one of two constants that are bitwise complements of each other, such
        /// as 336404662 for false and -336404663 for true. Flipping any single flag therefore
        /// inverts every bit of the hash. Two settings that differ in exactly two flags get the
        /// same hash, and eq still tells them apart.
        /// </summary>
        public override System.Int32 GetHashCode() {
            if (hash == 0) {
                var i = TYPE_HASH;
                i ^= showGap == false ? 336404662 : -336404663;
                i ^= showGapRange == false ? 985428107 : -985428108;
                i ^= treatNullAsGap == false ? -65962580 : 65962579;
                hash = i != 0 ? i : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Makes a shallow copy through base.MemberwiseClone after ObjectImpl.clone. With only
        /// booleans and the cached hash inside, the copy shares nothing mutable.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }
    }
}
