/*
 * Describes one legend entry as an immutable value: its box (x, y, w, h), a VCLegendPict picture
 * and a VCLabel. The picture and the label are both required; create, setPict and setLabel check
 * this, while the four box values are stored without checks. Each set method returns a new entry
 * with one field replaced. eq compares the box first, then the picture and the label through their
 * own eq methods, so two entries match only when their nested labels also match in all nine label
 * fields.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.geom.chart.types {
    public class VCLegendElemRgn : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1221339056;
        private int hash = 0;
        /// <summary>
        /// The box values accept any long, including negatives, with no range check.
        /// </summary>
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        /// <summary>
        /// Never null, because create and setPict check it.
        /// </summary>
        private readonly genrap.geom.chart.types.VCLegendPict pict;
        /// <summary>
        /// Never null. The label carries its own x, y, w and h, separate from the entry's box;
        /// nothing here ties the two together.
        /// </summary>
        private readonly genrap.geom.chart.types.VCLabel label;
        /// <summary>
        /// Private, so every entry passes through create or a set method, where the null checks are
        /// made.
        /// </summary>
        private VCLegendElemRgn(long x, long y, long w, long h, genrap.geom.chart.types.VCLegendPict pict, genrap.geom.chart.types.VCLabel label) {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.pict = pict;
            this.label = label;
        }
        /// <summary>
        /// Throws through SchemaException.ensure when pict or label is null; the box values are
        /// taken as given.
        /// </summary>
        public static VCLegendElemRgn create(long x, long y, long w, long h, genrap.geom.chart.types.VCLegendPict pict, genrap.geom.chart.types.VCLabel label) {
            SchemaException.ensure(pict != null);
            SchemaException.ensure(label != null);
            return new genrap.geom.chart.types.VCLegendElemRgn(x, y, w, h, pict, label);
        }
        public virtual long getX() {
            return this.x;
        }
        public virtual long getY() {
            return this.y;
        }
        public virtual long getW() {
            return this.w;
        }
        public virtual long getH() {
            return this.h;
        }
        public virtual genrap.geom.chart.types.VCLegendPict getPict() {
            return this.pict;
        }
        public virtual genrap.geom.chart.types.VCLabel getLabel() {
            return this.label;
        }
        /// <summary>
        /// Builds a new entry with x replaced and everything else, including the same pict and
        /// label references, carried over.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLegendElemRgn setX(long x) {
            return new genrap.geom.chart.types.VCLegendElemRgn(x, this.y, this.w, this.h, this.pict, this.label);
        }
        public virtual genrap.geom.chart.types.VCLegendElemRgn setY(long y) {
            return new genrap.geom.chart.types.VCLegendElemRgn(this.x, y, this.w, this.h, this.pict, this.label);
        }
        public virtual genrap.geom.chart.types.VCLegendElemRgn setW(long w) {
            return new genrap.geom.chart.types.VCLegendElemRgn(this.x, this.y, w, this.h, this.pict, this.label);
        }
        public virtual genrap.geom.chart.types.VCLegendElemRgn setH(long h) {
            return new genrap.geom.chart.types.VCLegendElemRgn(this.x, this.y, this.w, h, this.pict, this.label);
        }
        /// <summary>
        /// Repeats the non-null check from create because this path goes straight to the private
        /// constructor.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLegendElemRgn setPict(genrap.geom.chart.types.VCLegendPict pict) {
            SchemaException.ensure(pict != null);
            return new genrap.geom.chart.types.VCLegendElemRgn(this.x, this.y, this.w, this.h, pict, this.label);
        }
        /// <summary>
        /// The same non-null rule as create applies to a replacement label.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLegendElemRgn setLabel(genrap.geom.chart.types.VCLabel label) {
            SchemaException.ensure(label != null);
            return new genrap.geom.chart.types.VCLegendElemRgn(this.x, this.y, this.w, this.h, this.pict, label);
        }

        public override bool Equals(object obj) {
            // Objects of another type, and null, fail the is test and give false without calling
            // eq.
            return obj is genrap.geom.chart.types.VCLegendElemRgn && eq((genrap.geom.chart.types.VCLegendElemRgn) obj);
        }
        // vs 2 VCLegendElemRgn nie moze miec parametru o typie ObjectImpl inaczej eq bedzie rozpoznawane jako ObjectImpl.eq
        public virtual bool eq(genrap.geom.chart.types.VCLegendElemRgn obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }
            // The same instance is equal at once, which skips the nested picture and label
            // comparisons.
            if (this == obj) {
                return true;
            }
            // The cheap box comparisons run first; the nested comparisons run only when all four
            // box values match.
            return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqPict(this, obj) && eqLabel(this, obj);
        }
        private static bool eqX(genrap.geom.chart.types.VCLegendElemRgn o1, genrap.geom.chart.types.VCLegendElemRgn o2) {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }
        private static bool eqY(genrap.geom.chart.types.VCLegendElemRgn o1, genrap.geom.chart.types.VCLegendElemRgn o2) {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
        }
        private static bool eqW(genrap.geom.chart.types.VCLegendElemRgn o1, genrap.geom.chart.types.VCLegendElemRgn o2) {
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
        }
        private static bool eqH(genrap.geom.chart.types.VCLegendElemRgn o1, genrap.geom.chart.types.VCLegendElemRgn o2) {
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
        }
        private static bool eqPict(genrap.geom.chart.types.VCLegendElemRgn o1, genrap.geom.chart.types.VCLegendElemRgn o2) {
            genrap.geom.chart.types.VCLegendPict v1 = o1.getPict();
            genrap.geom.chart.types.VCLegendPict v2 = o2.getPict();
            // The null branches are not reached for entries built here, since pict is always set;
            // otherwise this defers to VCLegendPict.eq.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqLabel(genrap.geom.chart.types.VCLegendElemRgn o1, genrap.geom.chart.types.VCLegendElemRgn o2) {
            genrap.geom.chart.types.VCLabel v1 = o1.getLabel();
            genrap.geom.chart.types.VCLabel v2 = o2.getLabel();
            // Defers to VCLabel.eq, which compares every label field, so a label whose rotation is
            // NaN matches only when both entries share the same label instance.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override string ToString() {
            // Prints the box values, then the picture and the label through their own ToString,
            // giving nested braces such as {x=0, y=0, w=80, h=14, pict=..., label={x=..., ...}}.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(this.getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(this.getH());
            sb.append(", ");
            sb.append("pict=");
            sb.append(this.getPict());
            sb.append(", ");
            sb.append("label=");
            sb.append(this.getLabel());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Public replacement for the inherited protected MemberwiseClone. ObjectImpl.clone(this)
        /// runs first, and the returned object comes from the base MemberwiseClone.
        /// </summary>
        new public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
