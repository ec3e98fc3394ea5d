/*
 * Holds an immutable pair of optional line sets for the x and y directions of a chart grid. Create
 * accepts null for either side, and each set method returns a copy with one side replaced.
 * Equality compares both sides null-safely, x first, and the hash code is computed once and
 * cached.
 */
using schema.runtime.err;
using ocean.common;
using java.lang;

namespace genrap.geom.chart.types
{
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VCGrid : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1768756333;
        private int hash;
        
        /// <summary>
        /// Either side may be null, which is why the accessors use the tryGet prefix.
        /// </summary>
        private readonly Lines xlines;
        private readonly Lines ylines;

        private VCGrid(Lines xlines, Lines ylines) {
            this.hash = 0; 
            this.xlines = xlines;
            this.ylines = ylines;
        }

        public static VCGrid create(Lines xlinesOrNull, Lines ylinesOrNull) {
            return new VCGrid(xlinesOrNull, ylinesOrNull);
        }

        public virtual Lines tryGetXlines() {
            return xlines;
        }

        public virtual Lines tryGetYlines() {
            return ylines;
        }

        /// <summary>
        /// Passing null clears that side in the copy; the receiver is unchanged.
        /// </summary>
        public virtual VCGrid setXlines(Lines xlinesOrNull) {
            return new VCGrid(xlinesOrNull, ylines);
        }

        public virtual VCGrid setYlines(Lines ylinesOrNull) {
            return new VCGrid(xlines, ylinesOrNull);
        }

        public override bool Equals(object obj) {
            return obj is VCGrid && eq((VCGrid)obj);
        }

        public virtual bool eq(VCGrid obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The x lines are compared before the y lines, and a mismatch in x skips the y
            // comparison.
            return (
                eqXlines(this, obj) &&
                eqYlines(this, obj)
            );
        }

        private static bool eqXlines(VCGrid o1, VCGrid o2) {
            Lines xlines1 = o1.tryGetXlines();
            Lines xlines2 = o2.tryGetXlines();
            return
                xlines1 == null ? xlines2 == null : xlines2 != null && xlines1.eq(xlines2)
            ;
        }

        private static bool eqYlines(VCGrid o1, VCGrid o2) {
            Lines ylines1 = o1.tryGetYlines();
            Lines ylines2 = o2.tryGetYlines();
            return
                ylines1 == null ? ylines2 == null : ylines2 != null && ylines1.eq(ylines2)
            ;
        }

        /// <summary>
        /// Prints {xlines=..., ylines=...}, writing null for a missing side.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("xlines=");
            sb.append(tryGetXlines());
            sb.append(", ");
            sb.append("ylines=");
            sb.append(tryGetYlines());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Each side adds its own constant to the nested hash, or uses the constant alone
                // when that side is null. This makes the x and y sides contribute differently even
                // when both hold equal Lines.
                h ^= xlines != null ? xlines.GetHashCode() + -2080955689 : -2080955689;
                h ^= ylines != null ? ylines.GetHashCode() + -2052326538 : -2052326538;
                // Zero marks the cache as not yet computed, so a zero result is stored as
                // TYPE_HASH instead.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
