/*
 * Describes one chart label as an immutable value: a box given by x, y, w and h, a text rectangle,
 * the laid-out tokens, a font, a rotation and a hidden flag. create and the object-taking setters
 * reject a null textrect, tokens or font, so those three are always present; the long, double and
 * bool fields accept any value. Each set method returns a new label with one field replaced and
 * leaves the receiver as it was. Equality compares all nine fields in declaration order, numbers
 * with == and objects through their own eq methods.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.geom.chart.types {
    public class VCLabel : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1007233095;
        private int hash = 0;
        /// <summary>
        /// No range check is made on the box, so negative coordinates and a negative w or h are
        /// stored as given.
        /// </summary>
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        /// <summary>
        /// Never null, because both create and setTextrect check it.
        /// </summary>
        private readonly genrap.geom.chart.types.Rect textrect;
        /// <summary>
        /// Stored by reference exactly as passed in; never null.
        /// </summary>
        private readonly genrap.geom.chart.types.VCLabelTokens tokens;
        private readonly genrap.reportschema.document.RSFont font;
        /// <summary>
        /// Stored with no normalisation, so 0 and 360 are different values and make two labels
        /// unequal.
        /// </summary>
        private readonly double rotation;
        private readonly bool isHidden;
        /// <summary>
        /// Private, so the only entry points are create and the set methods, which do the null
        /// checks before calling here.
        /// </summary>
        private VCLabel(long x, long y, long w, long h, genrap.geom.chart.types.Rect textrect, genrap.geom.chart.types.VCLabelTokens tokens, genrap.reportschema.document.RSFont font, double rotation, bool isHidden) {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.textrect = textrect;
            this.tokens = tokens;
            this.font = font;
            this.rotation = rotation;
            this.isHidden = isHidden;
        }
        /// <summary>
        /// Throws through SchemaException.ensure when textrect, tokens or font is null. x, y, w, h,
        /// rotation and isHidden are taken as they are.
        /// </summary>
        public static VCLabel create(long x, long y, long w, long h, genrap.geom.chart.types.Rect textrect, genrap.geom.chart.types.VCLabelTokens tokens, genrap.reportschema.document.RSFont font, double rotation, bool isHidden) {
            SchemaException.ensure(textrect != null);
            SchemaException.ensure(tokens != null);
            SchemaException.ensure(font != null);
            return new genrap.geom.chart.types.VCLabel(x, y, w, h, textrect, tokens, font, rotation, isHidden);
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
        public virtual genrap.geom.chart.types.Rect getTextrect() {
            return this.textrect;
        }
        public virtual genrap.geom.chart.types.VCLabelTokens getTokens() {
            return this.tokens;
        }
        public virtual genrap.reportschema.document.RSFont getFont() {
            return this.font;
        }
        public virtual double getRotation() {
            return this.rotation;
        }
        public virtual bool getIsHidden() {
            return this.isHidden;
        }
        /// <summary>
        /// Copies the other eight fields into a new label. For example, setX(10) on a label at x=0
        /// gives a label equal in every field except x.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLabel setX(long x) {
            return new genrap.geom.chart.types.VCLabel(x, this.y, this.w, this.h, this.textrect, this.tokens, this.font, this.rotation, this.isHidden);
        }
        public virtual genrap.geom.chart.types.VCLabel setY(long y) {
            return new genrap.geom.chart.types.VCLabel(this.x, y, this.w, this.h, this.textrect, this.tokens, this.font, this.rotation, this.isHidden);
        }
        public virtual genrap.geom.chart.types.VCLabel setW(long w) {
            return new genrap.geom.chart.types.VCLabel(this.x, this.y, w, this.h, this.textrect, this.tokens, this.font, this.rotation, this.isHidden);
        }
        public virtual genrap.geom.chart.types.VCLabel setH(long h) {
            return new genrap.geom.chart.types.VCLabel(this.x, this.y, this.w, h, this.textrect, this.tokens, this.font, this.rotation, this.isHidden);
        }
        /// <summary>
        /// Repeats the non-null check from create because this path goes straight to the private
        /// constructor.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLabel setTextrect(genrap.geom.chart.types.Rect textrect) {
            SchemaException.ensure(textrect != null);
            return new genrap.geom.chart.types.VCLabel(this.x, this.y, this.w, this.h, textrect, this.tokens, this.font, this.rotation, this.isHidden);
        }
        public virtual genrap.geom.chart.types.VCLabel setTokens(genrap.geom.chart.types.VCLabelTokens tokens) {
            SchemaException.ensure(tokens != null);
            return new genrap.geom.chart.types.VCLabel(this.x, this.y, this.w, this.h, this.textrect, tokens, this.font, this.rotation, this.isHidden);
        }
        public virtual genrap.geom.chart.types.VCLabel setFont(genrap.reportschema.document.RSFont font) {
            SchemaException.ensure(font != null);
            return new genrap.geom.chart.types.VCLabel(this.x, this.y, this.w, this.h, this.textrect, this.tokens, font, this.rotation, this.isHidden);
        }
        /// <summary>
        /// Takes any double, including NaN or values outside one turn, without checking.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLabel setRotation(double rotation) {
            return new genrap.geom.chart.types.VCLabel(this.x, this.y, this.w, this.h, this.textrect, this.tokens, this.font, rotation, this.isHidden);
        }
        public virtual genrap.geom.chart.types.VCLabel setIsHidden(bool isHidden) {
            return new genrap.geom.chart.types.VCLabel(this.x, this.y, this.w, this.h, this.textrect, this.tokens, this.font, this.rotation, isHidden);
        }

        /// <summary>
        /// Objects of another type, and null, fail the is test and give false without calling eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is genrap.geom.chart.types.VCLabel && eq((genrap.geom.chart.types.VCLabel) obj);
        }
        // vs 2 VCLabel nie moze miec parametru o typie ObjectImpl inaczej eq bedzie rozpoznawane jako ObjectImpl.eq
        public virtual bool eq(genrap.geom.chart.types.VCLabel obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }
            // The same instance is equal here even when its rotation is NaN, which the == test in
            // eqRotation would otherwise reject.
            if (this == obj) {
                return true;
            }
            // The cheap long comparisons come first, so labels at different positions are rejected
            // before the text rectangle, tokens and font are compared.
            return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqTextrect(this, obj) && eqTokens(this, obj) && eqFont(this, obj) && eqRotation(this, obj) && eqIsHidden(this, obj);
        }
        private static bool eqX(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }
        private static bool eqY(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
        }
        private static bool eqW(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
        }
        private static bool eqH(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
        }
        private static bool eqTextrect(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            genrap.geom.chart.types.Rect v1 = o1.getTextrect();
            genrap.geom.chart.types.Rect v2 = o2.getTextrect();
            // The null branches are not reached for labels built here, since textrect is always
            // set; two non-null rectangles defer to Rect.eq.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqTokens(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            genrap.geom.chart.types.VCLabelTokens v1 = o1.getTokens();
            genrap.geom.chart.types.VCLabelTokens v2 = o2.getTokens();
            // Compares the token lists through VCLabelTokens.eq, which defers to the wrapped
            // arrays.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqFont(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            genrap.reportschema.document.RSFont v1 = o1.getFont();
            genrap.reportschema.document.RSFont v2 = o2.getFont();
            // Fonts match only when RSFont.eq says so.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqRotation(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            double v1 = o1.getRotation();
            double v2 = o2.getRotation();
            // Uses plain double ==, so 0.0 and -0.0 match, NaN never matches, and 90 and 450
            // differ.
            return v1 == v2;
        }
        private static bool eqIsHidden(genrap.geom.chart.types.VCLabel o1, genrap.geom.chart.types.VCLabel o2) {
            bool v1 = o1.getIsHidden();
            bool v2 = o2.getIsHidden();
            return v1 == v2;
        }
        public override string ToString() {
            // Prints each field as name=value in declaration order, for example {x=0, y=0, w=40,
            // h=12, textrect=..., tokens=[...], font=..., rotation=0.0, isHidden=false}. Nested
            // values use their own string forms.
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
            sb.append("textrect=");
            sb.append(this.getTextrect());
            sb.append(", ");
            sb.append("tokens=");
            sb.append(this.getTokens());
            sb.append(", ");
            sb.append("font=");
            sb.append(this.getFont());
            sb.append(", ");
            sb.append("rotation=");
            sb.append(this.getRotation());
            sb.append(", ");
            sb.append("isHidden=");
            sb.append(this.getIsHidden());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Public replacement for the protected inherited MemberwiseClone. ObjectImpl.clone(this)
        /// is called first, and the result comes from the base MemberwiseClone.
        /// </summary>
        new public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
