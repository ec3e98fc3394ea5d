/*
 * Holds an immutable set of optional text-style overrides (bold, italic, sub/superscript,
 * underline, strike, font name, font size, density, foreground and background color, and shade),
 * where null means that aspect is left unset. Instances come only from the static create factory
 * or from the set methods, and each set method copies every field into a new object with one field
 * replaced, so an existing object's style values never change. Equality and hashing both walk all
 * eleven fields and treat null as a value of its own, so two objects match only when each field is
 * null in both or equal in both. The hash is computed on first request and cached in the one
 * mutable field.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StyleModify : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash computation. It is also stored as the hash when the computed value
        /// comes out zero, so a computed hash is never zero.
        /// </summary>
        private const int TYPE_HASH = 1196057003;
        /// <summary>
        /// Cached hash code, where zero means not yet computed. Every new object starts at zero,
        /// including those made by the set methods, so a copy never carries a hash computed for
        /// different field values.
        /// </summary>
        private int hash;
        /// <summary>
        /// Boxed Java Boolean rather than bool, so that null can mean bold is not set, which is
        /// distinct from an explicit false.
        /// </summary>
        private readonly java.lang.Boolean bold;
        private readonly java.lang.Boolean italic;
        /// <summary>
        /// SubSup, Underline and Strike, like the Length, Color and Shade fields below, are schema
        /// value types that are compared with their own eq method.
        /// </summary>
        private readonly genrap.reportschema.@base.SubSup subSub;
        private readonly genrap.reportschema.@base.Underline underline;
        private readonly genrap.reportschema.@base.Strike strike;
        private readonly string fontName;
        private readonly genrap.reportschema.@base.Length fontSize;
        private readonly genrap.reportschema.@base.Length density;
        private readonly genrap.reportschema.@base.Color color;
        private readonly genrap.reportschema.@base.Color bgColor;
        private readonly genrap.reportschema.@base.Shade shade;
        /// <summary>
        /// Private, so every instance comes through create or a set method. It stores the arguments
        /// as given, with no null checks, because every field is optional.
        /// </summary>
        private StyleModify(java.lang.Boolean bold, java.lang.Boolean italic, genrap.reportschema.@base.SubSup subSub, genrap.reportschema.@base.Underline underline, genrap.reportschema.@base.Strike strike, string fontName, genrap.reportschema.@base.Length fontSize, genrap.reportschema.@base.Length density, genrap.reportschema.@base.Color color, genrap.reportschema.@base.Color bgColor, genrap.reportschema.@base.Shade shade) {
            hash = 0;
            this.bold = bold;
            this.italic = italic;
            this.subSub = subSub;
            this.underline = underline;
            this.strike = strike;
            this.fontName = fontName;
            this.fontSize = fontSize;
            this.density = density;
            this.color = color;
            this.bgColor = bgColor;
            this.shade = shade;
        }
        /// <summary>
        /// Accepts null for any argument, as the OrNull parameter names mark. Nothing is validated,
        /// so create with every argument null gives a style that sets nothing.
        /// </summary>
        public static StyleModify create(java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, genrap.reportschema.@base.SubSup subSubOrNull, genrap.reportschema.@base.Underline underlineOrNull, genrap.reportschema.@base.Strike strikeOrNull, string fontNameOrNull, genrap.reportschema.@base.Length fontSizeOrNull, genrap.reportschema.@base.Length densityOrNull, genrap.reportschema.@base.Color colorOrNull, genrap.reportschema.@base.Color bgColorOrNull, genrap.reportschema.@base.Shade shadeOrNull) {
            return new StyleModify(boldOrNull, italicOrNull, subSubOrNull, underlineOrNull, strikeOrNull, fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, shadeOrNull);
        }
        /// <summary>
        /// The tryGet accessors return the stored field as is, which is null when that aspect was
        /// not set, so callers must check for null before using the value.
        /// </summary>
        public virtual java.lang.Boolean tryGetBold() {
            return bold;
        }
        public virtual java.lang.Boolean tryGetItalic() {
            return italic;
        }
        public virtual genrap.reportschema.@base.SubSup tryGetSubSub() {
            return subSub;
        }
        public virtual genrap.reportschema.@base.Underline tryGetUnderline() {
            return underline;
        }
        public virtual genrap.reportschema.@base.Strike tryGetStrike() {
            return strike;
        }
        public virtual string tryGetFontName() {
            return fontName;
        }
        public virtual genrap.reportschema.@base.Length tryGetFontSize() {
            return fontSize;
        }
        public virtual genrap.reportschema.@base.Length tryGetDensity() {
            return density;
        }
        public virtual genrap.reportschema.@base.Color tryGetColor() {
            return color;
        }
        public virtual genrap.reportschema.@base.Color tryGetBgColor() {
            return bgColor;
        }
        public virtual genrap.reportschema.@base.Shade tryGetShade() {
            return shade;
        }
        /// <summary>
        /// Each set method builds a fresh StyleModify that repeats the other ten fields and swaps
        /// in the given value, and passing null clears that field. For example, create with all
        /// arguments null followed by setBold(TRUE) yields an object whose only set field is bold,
        /// while the original object stays all null.
        /// </summary>
        public virtual StyleModify setBold(java.lang.Boolean boldOrNull) {
            return new StyleModify(boldOrNull, italic, subSub, underline, strike, fontName, fontSize, density, color, bgColor, shade);
        }
        public virtual StyleModify setItalic(java.lang.Boolean italicOrNull) {
            return new StyleModify(bold, italicOrNull, subSub, underline, strike, fontName, fontSize, density, color, bgColor, shade);
        }
        public virtual StyleModify setSubSub(genrap.reportschema.@base.SubSup subSubOrNull) {
            return new StyleModify(bold, italic, subSubOrNull, underline, strike, fontName, fontSize, density, color, bgColor, shade);
        }
        public virtual StyleModify setUnderline(genrap.reportschema.@base.Underline underlineOrNull) {
            return new StyleModify(bold, italic, subSub, underlineOrNull, strike, fontName, fontSize, density, color, bgColor, shade);
        }
        public virtual StyleModify setStrike(genrap.reportschema.@base.Strike strikeOrNull) {
            return new StyleModify(bold, italic, subSub, underline, strikeOrNull, fontName, fontSize, density, color, bgColor, shade);
        }
        public virtual StyleModify setFontName(string fontNameOrNull) {
            return new StyleModify(bold, italic, subSub, underline, strike, fontNameOrNull, fontSize, density, color, bgColor, shade);
        }
        public virtual StyleModify setFontSize(genrap.reportschema.@base.Length fontSizeOrNull) {
            return new StyleModify(bold, italic, subSub, underline, strike, fontName, fontSizeOrNull, density, color, bgColor, shade);
        }
        public virtual StyleModify setDensity(genrap.reportschema.@base.Length densityOrNull) {
            return new StyleModify(bold, italic, subSub, underline, strike, fontName, fontSize, densityOrNull, color, bgColor, shade);
        }
        public virtual StyleModify setColor(genrap.reportschema.@base.Color colorOrNull) {
            return new StyleModify(bold, italic, subSub, underline, strike, fontName, fontSize, density, colorOrNull, bgColor, shade);
        }
        public virtual StyleModify setBgColor(genrap.reportschema.@base.Color bgColorOrNull) {
            return new StyleModify(bold, italic, subSub, underline, strike, fontName, fontSize, density, color, bgColorOrNull, shade);
        }
        public virtual StyleModify setShade(genrap.reportschema.@base.Shade shadeOrNull) {
            return new StyleModify(bold, italic, subSub, underline, strike, fontName, fontSize, density, color, bgColor, shadeOrNull);
        }
        /// <summary>
        /// Accepts only StyleModify instances. Anything else, including null, gives false before eq
        /// is reached.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is StyleModify && eq((StyleModify)obj);
        }
        /// <summary>
        /// Returns false for null and returns true at once for the same reference. Otherwise it
        /// compares the fields in declaration order and short-circuits at the first field that
        /// differs.
        /// </summary>
        public virtual bool eq(StyleModify obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            return eqBold(this, obj) && eqItalic(this, obj) && eqSubSub(this, obj) && eqUnderline(this, obj) && eqStrike(this, obj) && eqFontName(this, obj) && eqFontSize(this, obj) && eqDensity(this, obj) && eqColor(this, obj) && eqBgColor(this, obj) && eqShade(this, obj);
        }
        /// <summary>
        /// Every field comparer follows one rule: two nulls are equal, a null and a non-null
        /// differ, and two non-null values are compared with Boolean.Equals here, with eq for the
        /// schema types, and with StringImpl.equals for the font name.
        /// </summary>
        private static bool eqBold(StyleModify o1, StyleModify o2) {
            java.lang.Boolean first = o1.tryGetBold();
            java.lang.Boolean second = o2.tryGetBold();
            if (first == null) {
                return second == null;
            }
            // first is known to be non-null at this point, so Equals is called only when both
            // sides hold a value.
            return second != null && first.Equals(second);
        }
        private static bool eqItalic(StyleModify o1, StyleModify o2) {
            java.lang.Boolean first = o1.tryGetItalic();
            java.lang.Boolean second = o2.tryGetItalic();
            if (first == null) {
                return second == null;
            }
            return second != null && first.Equals(second);
        }
        private static bool eqSubSub(StyleModify o1, StyleModify o2) {
            genrap.reportschema.@base.SubSup first = o1.tryGetSubSub();
            genrap.reportschema.@base.SubSup second = o2.tryGetSubSub();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        private static bool eqUnderline(StyleModify o1, StyleModify o2) {
            genrap.reportschema.@base.Underline first = o1.tryGetUnderline();
            genrap.reportschema.@base.Underline second = o2.tryGetUnderline();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        private static bool eqStrike(StyleModify o1, StyleModify o2) {
            genrap.reportschema.@base.Strike first = o1.tryGetStrike();
            genrap.reportschema.@base.Strike second = o2.tryGetStrike();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        /// <summary>
        /// Font names are compared with StringImpl.equals, the J# runtime's Java-style string
        /// equality, which pairs with the StringImpl.hashCode call for this field in GetHashCode.
        /// </summary>
        private static bool eqFontName(StyleModify o1, StyleModify o2) {
            string first = o1.tryGetFontName();
            string second = o2.tryGetFontName();
            if (first == null) {
                return second == null;
            }
            return second != null && com.ms.vjsharp.lang.StringImpl.equals(first, second);
        }
        private static bool eqFontSize(StyleModify o1, StyleModify o2) {
            genrap.reportschema.@base.Length first = o1.tryGetFontSize();
            genrap.reportschema.@base.Length second = o2.tryGetFontSize();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        private static bool eqDensity(StyleModify o1, StyleModify o2) {
            genrap.reportschema.@base.Length first = o1.tryGetDensity();
            genrap.reportschema.@base.Length second = o2.tryGetDensity();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        private static bool eqColor(StyleModify o1, StyleModify o2) {
            genrap.reportschema.@base.Color first = o1.tryGetColor();
            genrap.reportschema.@base.Color second = o2.tryGetColor();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        private static bool eqBgColor(StyleModify o1, StyleModify o2) {
            genrap.reportschema.@base.Color first = o1.tryGetBgColor();
            genrap.reportschema.@base.Color second = o2.tryGetBgColor();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        private static bool eqShade(StyleModify o1, StyleModify o2) {
            genrap.reportschema.@base.Shade first = o1.tryGetShade();
            genrap.reportschema.@base.Shade second = o2.tryGetShade();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        /// <summary>
        /// Produces a brace-wrapped list of name=value pairs in field order, such as {bold=...,
        /// italic=..., ..., shade=...}. Each value is appended through the Java StringBuffer, so an
        /// unset field is still listed with its null rendering rather than skipped.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("bold=");
            buffer.append((object)tryGetBold());
            buffer.append(", ");
            buffer.append("italic=");
            buffer.append((object)tryGetItalic());
            buffer.append(", ");
            buffer.append("subSub=");
            buffer.append((object)tryGetSubSub());
            buffer.append(", ");
            buffer.append("underline=");
            buffer.append((object)tryGetUnderline());
            buffer.append(", ");
            buffer.append("strike=");
            buffer.append((object)tryGetStrike());
            buffer.append(", ");
            buffer.append("fontName=");
            buffer.append(tryGetFontName());
            buffer.append(", ");
            buffer.append("fontSize=");
            buffer.append((object)tryGetFontSize());
            buffer.append(", ");
            buffer.append("density=");
            buffer.append((object)tryGetDensity());
            buffer.append(", ");
            buffer.append("color=");
            buffer.append((object)tryGetColor());
            buffer.append(", ");
            buffer.append("bgColor=");
            buffer.append((object)tryGetBgColor());
            buffer.append(", ");
            buffer.append("shade=");
            buffer.append((object)tryGetShade());
            buffer.append("}");
            return buffer.ToString();
        }
        /// <summary>
        /// Each field's hash has a constant specific to that field added to it, and the sum is
        /// XORed into the running result. A null field XORs in its constant alone, so whether a
        /// field is set or unset still changes the hash.
        /// </summary>
        public override int GetHashCode() {
            // Zero marks the hash as not yet computed, so the first call pays for the eleven field
            // hashes and later calls return the cached value.
            if (hash == 0) {
                int result = TYPE_HASH;
                result ^= bold != null ? bold.GetHashCode() + -606169131 : -606169131;
                result ^= italic != null ? italic.GetHashCode() + 1791722368 : 1791722368;
                result ^= subSub != null ? subSub.GetHashCode() + 2078943536 : 2078943536;
                result ^= underline != null ? underline.GetHashCode() + -263242884 : -263242884;
                result ^= strike != null ? strike.GetHashCode() + 2078517506 : 2078517506;
                // The font name is hashed with StringImpl.hashCode, the Java-style string hash, to
                // agree with the StringImpl.equals used in eqFontName.
                result ^= fontName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + -1133940534 : -1133940534;
                result ^= fontSize != null ? fontSize.GetHashCode() + -1133783488 : -1133783488;
                result ^= density != null ? density.GetHashCode() + -850954856 : -850954856;
                result ^= color != null ? color.GetHashCode() + -1610449901 : -1610449901;
                result ^= bgColor != null ? bgColor.GetHashCode() + 1686435534 : 1686435534;
                result ^= shade != null ? shade.GetHashCode() + -1595893027 : -1595893027;
                // A computed result of zero is replaced by TYPE_HASH, because storing zero would
                // leave the cache looking empty and force a recompute on every call.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
