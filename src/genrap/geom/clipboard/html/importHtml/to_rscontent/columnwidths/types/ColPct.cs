/*
 * Immutable wrapper for one double percentage, used as part of the explicit percentage width
 * option. setPct returns a new ColPct and leaves this one as it was. Equality compares the doubles
 * with ==, and the hash is computed once from the value and then cached.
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
    using com.ms.vjsharp.util;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColPct : ImmObject {
        readonly double pct;
        const int TYPE_HASH = 2023961441;
        int hash;
        ColPct(double pct) : base() {
            this.hash = 0;
            this.pct = pct;
        }
        public static ColPct create(double pct) {
            SchemaException.ensure(true);
            return new ColPct(pct);
        }
        public virtual double getPct() {
            return pct;
        }
        /// <summary>
        /// Returns a new instance; the receiver's pct is unchanged.
        /// </summary>
        public virtual ColPct setPct(double pct) {
            SchemaException.ensure(true);
            return new ColPct(pct);
        }
        public override bool Equals(Object obj) {
            return obj is ColPct && eq((ColPct)obj);
        }
        public virtual bool eq(ColPct obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqPct(this, obj);
        }
        static bool eqPct(ColPct o1, ColPct o2) {
            double x1 = o1.getPct();
            double x2 = o2.getPct();
            // Plain == on doubles: 0.0 and -0.0 compare equal, and a NaN pct is equal only to the
            // same instance, through eq's reference check.
            return x1 == x2;
        }
        public override String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("pct=");
            buf.append(getPct());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int code = TYPE_HASH;
                {
                    // Because + binds tighter than ^, the constant is added to the XOR of the two
                    // doubleToInt results, and that sum is then XORed into TYPE_HASH.
                    code = code ^ (Utilities.doubleToInt(pct) ^ Utilities.doubleToInt(pct * -2147483648d)) + 1227385233;
                }
                // A zero code would look uncomputed, so it is stored as TYPE_HASH.
                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
