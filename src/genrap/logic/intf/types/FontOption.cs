/*
 * Immutable bundle of eleven optional font settings: name, size, density, foreground and
 * background color, bold, italic, strike, sub/superscript, underline and shade. Null in any field
 * means that setting is not given. create takes every field explicitly and checks none of them.
 * Each setter returns a copy that differs from the receiver in that one field only, so partial
 * options are built by chaining setters. Equality and the cached hash both treat null as a
 * distinct, comparable value.
 */
namespace genrap.logic.intf.types {
				//UWAGA ! KLASA JAVA
    public class FontOption : schema.runtime.datatypes.ImmObject {
        private const  int TYPE_HASH = 1040491972;
        /// <summary>
        /// Cached hash; 0 means "not computed yet".
        /// </summary>
        private        int hash;
        /// <summary>
        /// Null when no font name is set; eqFontName compares it case-sensitively.
        /// </summary>
        private readonly string fontName;
        
        /// <summary>
        /// fontSize and density share the Length type but are stored, compared and hashed as
        /// separate fields.
        /// </summary>
        private readonly genrap.reportschema.@base.Length fontSize;
        
        private readonly genrap.reportschema.@base.Length density;
        
        private readonly genrap.reportschema.@base.Color color;
        
        private readonly genrap.reportschema.@base.Color bgColor;
        
        /// <summary>
        /// bold and italic use the nullable java.lang.Boolean rather than bool, so "not set" (null)
        /// stays distinct from an explicit false.
        /// </summary>
        private readonly java.lang.Boolean bold;
        
        private readonly java.lang.Boolean italic;
        
        private readonly genrap.reportschema.@base.Strike strike;
        
        private readonly genrap.reportschema.@base.SubSup subSup;
        
        private readonly genrap.reportschema.@base.Underline underline;
        
        private readonly genrap.reportschema.@base.Shade shade;

        /// <summary>
        /// Stores the arguments exactly as given and does no validation; it is reached only from
        /// create and the setters.
        /// </summary>
        private FontOption(string fontName, genrap.reportschema.@base.Length fontSize, genrap.reportschema.@base.Length density, genrap.reportschema.@base.Color color, genrap.reportschema.@base.Color bgColor, java.lang.Boolean bold, java.lang.Boolean italic, genrap.reportschema.@base.Strike strike, genrap.reportschema.@base.SubSup subSup, genrap.reportschema.@base.Underline underline, genrap.reportschema.@base.Shade shade) {
            
            this.hash = 0;
            this.fontName = fontName;
            this.fontSize = fontSize;
            this.density = density;
            this.color = color;
            this.bgColor = bgColor;
            this.bold = bold;
            this.italic = italic;
            this.strike = strike;
            this.subSup = subSup;
            this.underline = underline;
            this.shade = shade;
        }

        /// <summary>
        /// Any argument may be null, since no ensure check is made; for example, passing null for
        /// all eleven gives an option that sets nothing.
        /// </summary>
        public static FontOption create(string fontNameOrNull, genrap.reportschema.@base.Length fontSizeOrNull, genrap.reportschema.@base.Length densityOrNull, genrap.reportschema.@base.Color colorOrNull, genrap.reportschema.@base.Color bgColorOrNull, java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, genrap.reportschema.@base.Strike strikeOrNull, genrap.reportschema.@base.SubSup subSupOrNull, genrap.reportschema.@base.Underline underlineOrNull, genrap.reportschema.@base.Shade shadeOrNull) {
            return new FontOption(fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, boldOrNull, italicOrNull, strikeOrNull, subSupOrNull, underlineOrNull, shadeOrNull);
        }

        /// <summary>
        /// Returns null when no name was set; every tryGet accessor below behaves the same way for
        /// its own field.
        /// </summary>
        public virtual System.String tryGetFontName() {
            return this.fontName;
        }

        public virtual genrap.reportschema.@base.Length tryGetFontSize() {
            return this.fontSize;
        }

        public virtual genrap.reportschema.@base.Length tryGetDensity() {
            return this.density;
        }

        public virtual genrap.reportschema.@base.Color tryGetColor() {
            return this.color;
        }

        public virtual genrap.reportschema.@base.Color tryGetBgColor() {
            return this.bgColor;
        }

        public virtual java.lang.Boolean tryGetBold() {
            return this.bold;
        }

        public virtual java.lang.Boolean tryGetItalic() {
            return this.italic;
        }

        public virtual genrap.reportschema.@base.Strike tryGetStrike() {
            return this.strike;
        }

        public virtual genrap.reportschema.@base.SubSup tryGetSubSup() {
            return this.subSup;
        }

        public virtual genrap.reportschema.@base.Underline tryGetUnderline() {
            return this.underline;
        }

        public virtual genrap.reportschema.@base.Shade tryGetShade() {
            return this.shade;
        }

        /// <summary>
        /// Returns a copy with only fontName replaced, and passing null clears it. In a chain like
        /// create(...).setFontName(name).setBold(b), each step yields a new object while the
        /// earlier ones keep their old values. The other setters follow the same pattern for their
        /// own field.
        /// </summary>
        public virtual FontOption setFontName(string fontNameOrNull) {
            return new FontOption(fontNameOrNull, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }

        public virtual FontOption setFontSize(genrap.reportschema.@base.Length fontSizeOrNull) {
            return new FontOption(this.fontName, fontSizeOrNull, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }

        public virtual FontOption setDensity(genrap.reportschema.@base.Length densityOrNull) {
            return new FontOption(this.fontName, this.fontSize, densityOrNull, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }

        public virtual FontOption setColor(genrap.reportschema.@base.Color colorOrNull) {
            return new FontOption(this.fontName, this.fontSize, this.density, colorOrNull, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }

        public virtual FontOption setBgColor(genrap.reportschema.@base.Color bgColorOrNull) {
            return new FontOption(this.fontName, this.fontSize, this.density, this.color, bgColorOrNull, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }

        public virtual FontOption setBold(java.lang.Boolean boldOrNull) {
            return new FontOption(this.fontName, this.fontSize, this.density, this.color, this.bgColor, boldOrNull, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }

        public virtual FontOption setItalic(java.lang.Boolean italicOrNull) {
            return new FontOption(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, italicOrNull, this.strike, this.subSup, this.underline, this.shade);
        }

        public virtual FontOption setStrike(genrap.reportschema.@base.Strike strikeOrNull) {
            return new FontOption(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, strikeOrNull, this.subSup, this.underline, this.shade);
        }

        public virtual FontOption setSubSup(genrap.reportschema.@base.SubSup subSupOrNull) {
            return new FontOption(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, subSupOrNull, this.underline, this.shade);
        }

        public virtual FontOption setUnderline(genrap.reportschema.@base.Underline underlineOrNull) {
            return new FontOption(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, underlineOrNull, this.shade);
        }

        public virtual FontOption setShade(genrap.reportschema.@base.Shade shadeOrNull) {
            return new FontOption(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, shadeOrNull);
        }

        public override bool Equals(object obj) {
            return (obj is FontOption && this.eq((FontOption)obj) ? 1 : 0) != 0;
        }

        public virtual bool eq(FontOption obj) {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // Fields are compared in declaration order, and evaluation stops at the first
            // mismatch, so later comparisons are skipped once one field differs.
            return (eqFontName(this, obj)   &&
                    eqFontSize(this, obj)   &&
                    eqDensity(this, obj)    &&
                    eqColor(this, obj)      &&
                    eqBgColor(this, obj)    &&
                    eqBold(this, obj)       &&
                    eqItalic(this, obj)     &&
                    eqStrike(this, obj)     &&
                    eqSubSup(this, obj)     &&
                    eqUnderline(this, obj)  &&
                    eqShade(this, obj)
                    ? 1
                    : 0) != 0;
        }

        private static bool eqFontName(FontOption o1, FontOption o2) {
            System.String v1 = o1.tryGetFontName();
            
            System.String v2 = o2.tryGetFontName();
            // Null matches only null; two non-null names are compared with String.Equals, so
            // "Arial" and "arial" count as different.
            if (v1 == null ? v2 != null : !v1.Equals(v2))
                return false;

            return true;
        }

        private static bool eqFontSize(FontOption o1, FontOption o2) {
            genrap.reportschema.@base.Length v1 = o1.tryGetFontSize();
            
            genrap.reportschema.@base.Length v2 = o2.tryGetFontSize();
            // Length values are compared with their own eq method rather than Equals; density
            // below follows the same rule.
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        private static bool eqDensity(FontOption o1, FontOption o2) {
            genrap.reportschema.@base.Length v1 = o1.tryGetDensity();
            
            genrap.reportschema.@base.Length v2 = o2.tryGetDensity();
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        private static bool eqColor(FontOption o1, FontOption o2) {
            genrap.reportschema.@base.Color v1 = o1.tryGetColor();
            
            genrap.reportschema.@base.Color v2 = o2.tryGetColor();
            // Colors use Color.eq, again with null matching only null; the background color is
            // handled the same way.
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        private static bool eqBgColor(FontOption o1, FontOption o2) {
            genrap.reportschema.@base.Color v1 = o1.tryGetBgColor();
            
            genrap.reportschema.@base.Color v2 = o2.tryGetBgColor();
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        private static bool eqBold(FontOption o1, FontOption o2) {
            java.lang.Boolean v1 = o1.tryGetBold();
            
            java.lang.Boolean v2 = o2.tryGetBold();
            // java.lang.Boolean values are compared by value through Equals, so two distinct
            // Boolean objects that both hold true still match.
            if (v1 == null ? v2 != null : !v1.Equals(v2))
                return false;

            return true;
        }

        private static bool eqItalic(FontOption o1, FontOption o2) {
            java.lang.Boolean v1 = o1.tryGetItalic();
            
            java.lang.Boolean v2 = o2.tryGetItalic();
            if (v1 == null ? v2 != null : !v1.Equals(v2))
                return false;

            return true;
        }

        private static bool eqStrike(FontOption o1, FontOption o2) {
            genrap.reportschema.@base.Strike v1 = o1.tryGetStrike();
            
            genrap.reportschema.@base.Strike v2 = o2.tryGetStrike();
            // strike, subSup, underline and shade are compared with their own types' eq methods,
            // under the same null rule.
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        private static bool eqSubSup(FontOption o1, FontOption o2) {
            genrap.reportschema.@base.SubSup v1 = o1.tryGetSubSup();
            
            genrap.reportschema.@base.SubSup v2 = o2.tryGetSubSup();
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        private static bool eqUnderline(FontOption o1, FontOption o2) {
            genrap.reportschema.@base.Underline v1 = o1.tryGetUnderline();
            
            genrap.reportschema.@base.Underline v2 = o2.tryGetUnderline();
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        private static bool eqShade(FontOption o1, FontOption o2) {
            genrap.reportschema.@base.Shade v1 = o1.tryGetShade();
            
            genrap.reportschema.@base.Shade v2 = o2.tryGetShade();
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        public override string ToString() {
            // Writes every field as name=value inside braces. fontName is appended as a string,
            // and the other fields are cast to object so that each one's own ToString supplies the
            // text.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");

            sb.append("fontName=");
            sb.append(this.tryGetFontName());
            sb.append(", ");

            sb.append("fontSize=");
            sb.append((object)this.tryGetFontSize());
            sb.append(", ");

            sb.append("density=");
            sb.append((object)this.tryGetDensity());
            sb.append(", ");

            sb.append("color=");
            sb.append((object)this.tryGetColor());
            sb.append(", ");

            sb.append("bgColor=");
            sb.append((object)this.tryGetBgColor());
            sb.append(", ");

            sb.append("bold=");
            sb.append((object)this.tryGetBold());
            sb.append(", ");

            sb.append("italic=");
            sb.append((object)this.tryGetItalic());
            sb.append(", ");

            sb.append("strike=");
            sb.append((object)this.tryGetStrike());
            sb.append(", ");

            sb.append("subSup=");
            sb.append((object)this.tryGetSubSup());
            sb.append(", ");

            sb.append("underline=");
            sb.append((object)this.tryGetUnderline());
            sb.append(", ");

            sb.append("shade=");
            sb.append((object)this.tryGetShade());

            sb.append("}");

            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // For each field, XORs in either that field's hash plus a fixed per-field offset
                // or, when the field is null, the offset alone. Because the offsets differ, the
                // same value placed in two different fields contributes differently to the result.
                int h_ = TYPE_HASH;
                // The name is hashed with the Java-compatible StringImpl.hashCode rather than with
                // System.String.GetHashCode.
                h_ ^= this.fontName  != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.fontName) + -1133940534 : -1133940534;
                h_ ^= this.fontSize  != null ? this.fontSize.GetHashCode()  + -1133783488 : -1133783488;
                h_ ^= this.density   != null ? this.density.GetHashCode()   + -850954856  : -850954856;
                h_ ^= this.color     != null ? this.color.GetHashCode()     + -1610449901 : -1610449901;
                h_ ^= this.bgColor   != null ? this.bgColor.GetHashCode()   + 1686435534  : 1686435534;
                // bold and italic hash through java.lang.Boolean.GetHashCode when they are set;
                // when unset, only their offsets are mixed in.
                h_ ^= this.bold      != null ? this.bold.GetHashCode()      + -606169131  : -606169131;
                h_ ^= this.italic    != null ? this.italic.GetHashCode()    + 1791722368  : 1791722368;
                h_ ^= this.strike    != null ? this.strike.GetHashCode()    + 2078517506  : 2078517506;
                h_ ^= this.subSup    != null ? this.subSup.GetHashCode()    + 2078943550  : 2078943550;
                h_ ^= this.underline != null ? this.underline.GetHashCode() + -263242884  : -263242884;
                h_ ^= this.shade     != null ? this.shade.GetHashCode()     + -1595893027 : -1595893027;
                // A computed 0 is stored as TYPE_HASH, keeping 0 reserved for "not cached" so the
                // work above runs at most once per successful cache fill.
                this.hash = h_ != 0 ? h_ : TYPE_HASH;
            }

            return this.hash;
        }
    }
}
