/*
 * Describes one piece of label text with its box (x, y, w, h) and a base value, as an immutable
 * value. The text must not be null; create and setText check this, while the four box values and
 * base are taken without checks. Each set method returns a copy with one field replaced. eq
 * compares the six fields in order: longs with ==, and the text through StringImpl.equals rather
 * than by reference.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.geom.chart.types {
    public class VCLabelToken : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1586776590;
        private int hash = 0;
        /// <summary>
        /// The box values are not range-checked; any long, including negatives, is kept as given.
        /// </summary>
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        /// <summary>
        /// Never null, because create and setText both check it.
        /// </summary>
        private readonly string text;
        private readonly long _base;
        /// <summary>
        /// Private, so a token can only come from create or a set method, which is where the text
        /// check happens.
        /// </summary>
        private VCLabelToken(long x, long y, long w, long h, string text, long _base) {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.text = text;
            this._base = _base;
        }
        /// <summary>
        /// Only text is checked. A null text throws through SchemaException.ensure before any
        /// object is built.
        /// </summary>
        public static VCLabelToken create(long x, long y, long w, long h, string text, long @base) {
            SchemaException.ensure(text != null);
            return new genrap.geom.chart.types.VCLabelToken(x, y, w, h, text, @base);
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
        public virtual string getText() {
            return this.text;
        }
        public virtual long getBase() {
            return this._base;
        }
        /// <summary>
        /// Returns a new token with x replaced; the receiver keeps its old x.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLabelToken setX(long x) {
            return new genrap.geom.chart.types.VCLabelToken(x, this.y, this.w, this.h, this.text, this._base);
        }
        public virtual genrap.geom.chart.types.VCLabelToken setY(long y) {
            return new genrap.geom.chart.types.VCLabelToken(this.x, y, this.w, this.h, this.text, this._base);
        }
        public virtual genrap.geom.chart.types.VCLabelToken setW(long w) {
            return new genrap.geom.chart.types.VCLabelToken(this.x, this.y, w, this.h, this.text, this._base);
        }
        public virtual genrap.geom.chart.types.VCLabelToken setH(long h) {
            return new genrap.geom.chart.types.VCLabelToken(this.x, this.y, this.w, h, this.text, this._base);
        }
        /// <summary>
        /// Repeats the non-null check because this path goes straight to the private constructor.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLabelToken setText(string text) {
            SchemaException.ensure(text != null);
            return new genrap.geom.chart.types.VCLabelToken(this.x, this.y, this.w, this.h, text, this._base);
        }
        /// <summary>
        /// Accepts any long with no check.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLabelToken setBase(long @base) {
            return new genrap.geom.chart.types.VCLabelToken(this.x, this.y, this.w, this.h, this.text, @base);
        }

        /// <summary>
        /// Objects of other types, and null, fail the is test and return false.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is genrap.geom.chart.types.VCLabelToken && eq((genrap.geom.chart.types.VCLabelToken) obj);
        }
        // vs 2 VCLabelToken nie moze miec parametru o typie ObjectImpl inaczej eq bedzie rozpoznawane jako ObjectImpl.eq
        public virtual bool eq(genrap.geom.chart.types.VCLabelToken obj) {
            // A null argument is never equal; the same instance is equal without comparing fields.
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The four box values are compared before the text, so tokens in different positions
            // are rejected without a string comparison.
            return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqText(this, obj) && eqBase(this, obj);
        }
        private static bool eqX(genrap.geom.chart.types.VCLabelToken o1, genrap.geom.chart.types.VCLabelToken o2) {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }
        private static bool eqY(genrap.geom.chart.types.VCLabelToken o1, genrap.geom.chart.types.VCLabelToken o2) {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
        }
        private static bool eqW(genrap.geom.chart.types.VCLabelToken o1, genrap.geom.chart.types.VCLabelToken o2) {
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
        }
        private static bool eqH(genrap.geom.chart.types.VCLabelToken o1, genrap.geom.chart.types.VCLabelToken o2) {
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
        }
        private static bool eqText(genrap.geom.chart.types.VCLabelToken o1, genrap.geom.chart.types.VCLabelToken o2) {
            string v1 = o1.getText();
            string v2 = o2.getText();
            // Two null texts would match and a single null would not, but create and setText keep
            // text non-null, so in practice both strings go to StringImpl.equals.
            return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
        }
        private static bool eqBase(genrap.geom.chart.types.VCLabelToken o1, genrap.geom.chart.types.VCLabelToken o2) {
            long v1 = o1.getBase();
            long v2 = o2.getBase();
            return v1 == v2;
        }
        public override string ToString() {
            // Prints the fields in order as name=value, for example {x=1, y=2, w=30, h=10,
            // text=abc, base=8}. The text is printed without quotes.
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
            sb.append("text=");
            sb.append(this.getText());
            sb.append(", ");
            sb.append("base=");
            sb.append(this.getBase());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Public replacement for the inherited protected MemberwiseClone. It calls
        /// ObjectImpl.clone(this) and then returns the base MemberwiseClone result.
        /// </summary>
        new public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
