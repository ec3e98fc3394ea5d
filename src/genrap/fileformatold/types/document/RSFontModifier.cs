/*
 * Holds an immutable set of eleven optional text-formatting settings (fontName, fontSize, density,
 * color, bgColor, bold, italic, strike, subSup, underline, shade), where null marks a setting as
 * absent. Instances come from create, from the copy-with-change set* methods, or from the nested
 * Constr builder. The schema framework drives Constr through StructConstrImpl, which fills field
 * indexes 0..10 in order and must finish with done before dispose. StructTraverserImpl reads an
 * existing value back by the same indexes. Equality compares field by field with null matching
 * null, and GetHashCode caches its result in the one mutable field.
 */
namespace genrap.fileformatold.types.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSFontModifier : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Built once, from this class's runtime type, and shared by all instances because it is
        /// static and readonly.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSFontModifier));
        /// <summary>
        /// A const string, so its value is compiled into any code that uses it, and changing it
        /// means rebuilding that code too.
        /// </summary>
        public const string TYPE_NAME = "RSFontModifier";
        /// <summary>
        /// Seeds the XOR chain in GetHashCode. Changing it changes every hash this type produces,
        /// but it never affects eq or Equals.
        /// </summary>
        private const int TYPE_HASH = 1560131879;
        /// <summary>
        /// Holds 0 until the first GetHashCode call. Any computed hash of 0 is stored as TYPE_HASH
        /// instead, so 0 always means "not yet computed".
        /// </summary>
        private int hash;
        /// <summary>
        /// Each of the eleven settings below is optional, and null means absent rather than a
        /// default. Their declaration order is the order used by eq, ToString, GetHashCode, the
        /// builder's indexes and the traverser's indexes.
        /// </summary>
        private readonly string fontName;
        /// <summary>
        /// fontSize and density share the Length type, so they are told apart only by position,
        /// both in parameter lists and in the 1 and 2 builder indexes.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Length fontSize;
        private readonly genrap.fileformatold.types.@base.Length density;
        /// <summary>
        /// color and bgColor share the Color type and sit next to each other at indexes 3 and 4, so
        /// they are easy to swap by mistake in calls.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Color color;
        private readonly genrap.fileformatold.types.@base.Color bgColor;
        /// <summary>
        /// A boxed Boolean rather than bool, so the setting has three states: true, false, or null
        /// for absent. The same holds for italic.
        /// </summary>
        private readonly java.lang.Boolean bold;
        private readonly java.lang.Boolean italic;
        /// <summary>
        /// The last four settings each have their own type. Each is compared with that type's eq
        /// and built with that type's constructor().
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Strike strike;
        private readonly genrap.fileformatold.types.@base.SubSup subSup;
        private readonly genrap.fileformatold.types.@base.Underline underline;
        private readonly genrap.fileformatold.types.@base.Shade shade;
        /// <summary>
        /// Private so instances come only from create, the set* copies or the builder. Arguments
        /// are stored as given, with no checks and no copies.
        /// </summary>
        private RSFontModifier(string fontName, genrap.fileformatold.types.@base.Length fontSize, genrap.fileformatold.types.@base.Length density, genrap.fileformatold.types.@base.Color color, genrap.fileformatold.types.@base.Color bgColor, java.lang.Boolean bold, java.lang.Boolean italic, genrap.fileformatold.types.@base.Strike strike, genrap.fileformatold.types.@base.SubSup subSup, genrap.fileformatold.types.@base.Underline underline, genrap.fileformatold.types.@base.Shade shade) {
            this.hash = 0;
            // Each argument goes to the field of the same name in parameter order. Swapping two
            // same-typed arguments, such as fontSize and density, still compiles but stores them
            // in the wrong slots.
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
        /// Any argument may be null to leave that setting absent. Nothing is validated or defaulted
        /// here.
        /// </summary>
        public static RSFontModifier create(string fontNameOrNull, genrap.fileformatold.types.@base.Length fontSizeOrNull, genrap.fileformatold.types.@base.Length densityOrNull, genrap.fileformatold.types.@base.Color colorOrNull, genrap.fileformatold.types.@base.Color bgColorOrNull, java.lang.Boolean boldOrNull, java.lang.Boolean italicOrNull, genrap.fileformatold.types.@base.Strike strikeOrNull, genrap.fileformatold.types.@base.SubSup subSupOrNull, genrap.fileformatold.types.@base.Underline underlineOrNull, genrap.fileformatold.types.@base.Shade shadeOrNull) {
            // Constr.dispose also builds through here, so builder output and direct calls with the
            // same arguments give equal values.
            return new RSFontModifier(fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, boldOrNull, italicOrNull, strikeOrNull, subSupOrNull, underlineOrNull, shadeOrNull);
        }
        /// <summary>
        /// Each tryGet* getter returns the stored field, so callers must check for null before use.
        /// The getters are virtual, and eq, ToString and the traverser read through them, while
        /// GetHashCode reads the fields directly.
        /// </summary>
        public virtual string tryGetFontName() {
            return this.fontName;
        }
        public virtual genrap.fileformatold.types.@base.Length tryGetFontSize() {
            return this.fontSize;
        }
        public virtual genrap.fileformatold.types.@base.Length tryGetDensity() {
            return this.density;
        }
        public virtual genrap.fileformatold.types.@base.Color tryGetColor() {
            return this.color;
        }
        public virtual genrap.fileformatold.types.@base.Color tryGetBgColor() {
            return this.bgColor;
        }
        public virtual java.lang.Boolean tryGetBold() {
            return this.bold;
        }
        public virtual java.lang.Boolean tryGetItalic() {
            return this.italic;
        }
        public virtual genrap.fileformatold.types.@base.Strike tryGetStrike() {
            return this.strike;
        }
        public virtual genrap.fileformatold.types.@base.SubSup tryGetSubSup() {
            return this.subSup;
        }
        public virtual genrap.fileformatold.types.@base.Underline tryGetUnderline() {
            return this.underline;
        }
        public virtual genrap.fileformatold.types.@base.Shade tryGetShade() {
            return this.shade;
        }
        /// <summary>
        /// Copy-with-change: returns a new instance that differs only in the font name and leaves
        /// this one untouched. The other field references are shared with the new instance, not
        /// copied. The set* methods below all follow the same pattern.
        /// </summary>
        public virtual RSFontModifier setFontName(string fontNameOrNull) {
            // Passing null clears the font name. Passing the current value still allocates a new
            // instance, which is equal to this one but is not the same reference.
            return new RSFontModifier(fontNameOrNull, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }
        public virtual RSFontModifier setFontSize(genrap.fileformatold.types.@base.Length fontSizeOrNull) {
            // Replacing fontSize leaves density alone even though both are Length values.
            return new RSFontModifier(this.fontName, fontSizeOrNull, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }
        public virtual RSFontModifier setDensity(genrap.fileformatold.types.@base.Length densityOrNull) {
            return new RSFontModifier(this.fontName, this.fontSize, densityOrNull, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }
        public virtual RSFontModifier setColor(genrap.fileformatold.types.@base.Color colorOrNull) {
            // For example, x.setColor(c).setBold(b) creates two instances in turn and leaves x
            // unchanged. Only the second one carries both changes.
            return new RSFontModifier(this.fontName, this.fontSize, this.density, colorOrNull, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }
        public virtual RSFontModifier setBgColor(genrap.fileformatold.types.@base.Color bgColorOrNull) {
            return new RSFontModifier(this.fontName, this.fontSize, this.density, this.color, bgColorOrNull, this.bold, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }
        public virtual RSFontModifier setBold(java.lang.Boolean boldOrNull) {
            // setBold(null) removes the bold setting entirely, which differs from setting it to a
            // Boolean holding false: the two values are not equal under eq.
            return new RSFontModifier(this.fontName, this.fontSize, this.density, this.color, this.bgColor, boldOrNull, this.italic, this.strike, this.subSup, this.underline, this.shade);
        }
        public virtual RSFontModifier setItalic(java.lang.Boolean italicOrNull) {
            return new RSFontModifier(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, italicOrNull, this.strike, this.subSup, this.underline, this.shade);
        }
        public virtual RSFontModifier setStrike(genrap.fileformatold.types.@base.Strike strikeOrNull) {
            return new RSFontModifier(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, strikeOrNull, this.subSup, this.underline, this.shade);
        }
        public virtual RSFontModifier setSubSup(genrap.fileformatold.types.@base.SubSup subSupOrNull) {
            return new RSFontModifier(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, subSupOrNull, this.underline, this.shade);
        }
        public virtual RSFontModifier setUnderline(genrap.fileformatold.types.@base.Underline underlineOrNull) {
            return new RSFontModifier(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, underlineOrNull, this.shade);
        }
        public virtual RSFontModifier setShade(genrap.fileformatold.types.@base.Shade shadeOrNull) {
            // shade is the last constructor argument, matching its place as index 10 in the
            // builder.
            return new RSFontModifier(this.fontName, this.fontSize, this.density, this.color, this.bgColor, this.bold, this.italic, this.strike, this.subSup, this.underline, shadeOrNull);
        }
        /// <summary>
        /// Delegates to eq, so Equals and GetHashCode both rely on the same eq/GetHashCode
        /// agreement in each field type.
        /// </summary>
        public override bool Equals(object obj) {
            // null or an object of another type fails the is test and gives false. For an
            // RSFontModifier, including a subclass, the cast succeeds and eq decides.
            return obj is RSFontModifier && eq((RSFontModifier)obj);
        }
        /// <summary>
        /// Null is never equal. The same reference is equal without checking fields. Otherwise all
        /// eleven fields must match, and two absent (null) values count as a match. The &amp;&amp;
        /// chain stops at the first field that differs.
        /// </summary>
        public virtual bool eq(RSFontModifier obj) {
            if (obj == null) {
                return false;
            }
            if (((object)this) == ((object)obj)) {
                return true;
            }
            // For example, two values that differ only in shade pass the first ten checks and fail
            // at eqShade. Two values with every setting null are equal.
            return eqFontName(this, obj) && eqFontSize(this, obj) && eqDensity(this, obj) && eqColor(this, obj) && eqBgColor(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqStrike(this, obj) && eqSubSup(this, obj) && eqUnderline(this, obj) && eqShade(this, obj);
        }
        /// <summary>
        /// Null only matches null, so a non-null value is never passed to a null comparison. The
        /// string comparison is by content, not by reference.
        /// </summary>
        private static bool eqFontName(RSFontModifier o1, RSFontModifier o2) {
            string v1 = o1.tryGetFontName();
            string v2 = o2.tryGetFontName();
            if (v1 == null) {
                return v2 == null;
            } else {
                // StringImpl.equals takes v2 as object. v1 is already known to be non-null here,
                // so only v2 needs its check.
                return v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2);
            }
        }
        /// <summary>
        /// Same null pattern as eqFontName, with the comparison of two present values left to
        /// Length.eq. The checks for density, color, bgColor, strike, subSup, underline and shade
        /// repeat it for their own fields.
        /// </summary>
        private static bool eqFontSize(RSFontModifier o1, RSFontModifier o2) {
            genrap.fileformatold.types.@base.Length v1 = o1.tryGetFontSize();
            genrap.fileformatold.types.@base.Length v2 = o2.tryGetFontSize();
            if (v1 == null) {
                return v2 == null;
            } else {
                // The v2 check must come first. Without it, a present v1 would be handed a null
                // argument to compare against.
                return v2 != null && v1.eq(v2);
            }
        }
        private static bool eqDensity(RSFontModifier o1, RSFontModifier o2) {
            genrap.fileformatold.types.@base.Length v1 = o1.tryGetDensity();
            genrap.fileformatold.types.@base.Length v2 = o2.tryGetDensity();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        private static bool eqColor(RSFontModifier o1, RSFontModifier o2) {
            genrap.fileformatold.types.@base.Color v1 = o1.tryGetColor();
            genrap.fileformatold.types.@base.Color v2 = o2.tryGetColor();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        private static bool eqBgColor(RSFontModifier o1, RSFontModifier o2) {
            genrap.fileformatold.types.@base.Color v1 = o1.tryGetBgColor();
            genrap.fileformatold.types.@base.Color v2 = o2.tryGetBgColor();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        /// <summary>
        /// The casts to object make the null tests reference checks rather than any operator the
        /// Boolean type might define. Equality itself compares the wrapped values.
        /// </summary>
        private static bool eqBold(RSFontModifier o1, RSFontModifier o2) {
            java.lang.Boolean v1 = o1.tryGetBold();
            java.lang.Boolean v2 = o2.tryGetBold();
            if ((object)v1 == null) {
                return (object)v2 == null;
            } else {
                return (object)v2 != null && v1.Equals((object)v2);
            }
        }
        /// <summary>
        /// Same shape as eqBold, applied to italic.
        /// </summary>
        private static bool eqItalic(RSFontModifier o1, RSFontModifier o2) {
            java.lang.Boolean v1 = o1.tryGetItalic();
            java.lang.Boolean v2 = o2.tryGetItalic();
            if ((object)v1 == null) {
                return (object)v2 == null;
            } else {
                return (object)v2 != null && v1.Equals((object)v2);
            }
        }
        private static bool eqStrike(RSFontModifier o1, RSFontModifier o2) {
            genrap.fileformatold.types.@base.Strike v1 = o1.tryGetStrike();
            genrap.fileformatold.types.@base.Strike v2 = o2.tryGetStrike();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        private static bool eqSubSup(RSFontModifier o1, RSFontModifier o2) {
            genrap.fileformatold.types.@base.SubSup v1 = o1.tryGetSubSup();
            genrap.fileformatold.types.@base.SubSup v2 = o2.tryGetSubSup();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        private static bool eqUnderline(RSFontModifier o1, RSFontModifier o2) {
            genrap.fileformatold.types.@base.Underline v1 = o1.tryGetUnderline();
            genrap.fileformatold.types.@base.Underline v2 = o2.tryGetUnderline();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        private static bool eqShade(RSFontModifier o1, RSFontModifier o2) {
            genrap.fileformatold.types.@base.Shade v1 = o1.tryGetShade();
            genrap.fileformatold.types.@base.Shade v2 = o2.tryGetShade();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        /// <summary>
        /// Every field is always printed, and absent ones appear as "null" because
        /// StringBuffer.append writes null that way. For example, a value with only bold set prints
        /// {fontName=null, ..., bold=true, ...}.
        /// </summary>
        public override string ToString() {
            // The output has no line breaks, and fields appear in declaration order, separated by
            // ", ".
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            // The labels are literals matching the field names, so renaming a field does not
            // change this text unless these strings are edited too.
            sb.append("fontName=");
            // The font name uses the string overload. Every other field is cast to object so that
            // the object overload runs and writes the value's own text form.
            sb.append(tryGetFontName());
            sb.append(", ");
            sb.append("fontSize=");
            sb.append((object)tryGetFontSize());
            sb.append(", ");
            sb.append("density=");
            sb.append((object)tryGetDensity());
            sb.append(", ");
            sb.append("color=");
            sb.append((object)tryGetColor());
            sb.append(", ");
            sb.append("bgColor=");
            sb.append((object)tryGetBgColor());
            sb.append(", ");
            sb.append("bold=");
            // bold goes through the object overload like the nested types, so an absent setting
            // prints null instead of failing on a missing value.
            sb.append((object)tryGetBold());
            sb.append(", ");
            sb.append("italic=");
            sb.append((object)tryGetItalic());
            sb.append(", ");
            sb.append("strike=");
            sb.append((object)tryGetStrike());
            sb.append(", ");
            sb.append("subSup=");
            sb.append((object)tryGetSubSup());
            sb.append(", ");
            sb.append("underline=");
            sb.append((object)tryGetUnderline());
            sb.append(", ");
            sb.append("shade=");
            sb.append((object)tryGetShade());
            sb.append("}");
            // Builds a new string on each call. Nothing is cached, unlike the hash.
            return sb.ToString();
        }
        /// <summary>
        /// The loop runs once per instance, on the first call. It is lazy and unsynchronised, but
        /// two threads racing compute the same value, so either write leaves the same result.
        /// </summary>
        public override int GetHashCode() {
            // A value of 0 here means "not yet computed", so only the first call, or several calls
            // racing, run the mixing below. Later calls go straight to the return.
            if (this.hash == 0) {
                // Each field mixes in its own constant, plus the field's hash when present. A
                // present field with hash 0 still differs from an absent one only through the
                // field's own hash term. XOR makes the result independent of the order in which
                // fields are mixed in. With every field null, h is TYPE_HASH XORed with all eleven
                // constants.
                int h = TYPE_HASH;
                // These additions can overflow int. In C#'s default unchecked context they wrap
                // around instead of throwing.
                h = h ^ (this.fontName != null ? ((-1133940534 + com.ms.vjsharp.lang.StringImpl.hashCode(this.fontName))) : -1133940534);
                // For example, with fontSize absent this line XORs h with -1133783488 alone. With
                // fontSize present, it XORs h with -1133783488 plus the Length's hash.
                h = h ^ (this.fontSize != null ? ((-1133783488 + this.fontSize.GetHashCode())) : -1133783488);
                h = h ^ (this.density != null ? ((-850954856 + this.density.GetHashCode())) : -850954856);
                h = h ^ (this.color != null ? ((-1610449901 + this.color.GetHashCode())) : -1610449901);
                h = h ^ (this.bgColor != null ? ((1686435534 + this.bgColor.GetHashCode())) : 1686435534);
                // Uses the same object-cast null test as eqBold. A present false value and an
                // absent bold are mixed in through different terms: the constant plus the
                // Boolean's hash for the first, the constant alone for the second.
                h = h ^ ((object)this.bold != null ? ((-606169131 + this.bold.GetHashCode())) : -606169131);
                h = h ^ ((object)this.italic != null ? ((1791722368 + this.italic.GetHashCode())) : 1791722368);
                h = h ^ (this.strike != null ? ((2078517506 + this.strike.GetHashCode())) : 2078517506);
                h = h ^ (this.subSup != null ? ((2078943550 + this.subSup.GetHashCode())) : 2078943550);
                h = h ^ (this.underline != null ? ((-263242884 + this.underline.GetHashCode())) : -263242884);
                h = h ^ (this.shade != null ? ((-1595893027 + this.shade.GetHashCode())) : -1595893027);
                // Never stores 0. Otherwise a value whose fields happen to hash to 0 would
                // recompute on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            // Once set, the cached value is nonzero and is never changed again, because no field
            // it depends on can change.
            return this.hash;
        }
        /// <summary>
        /// Exposes the fields to the schema framework by index, in the same 0..10 order the builder
        /// uses.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            // Each call wraps this instance in a new StructTraverserImpl that holds a reference to
            // it. The values stay in this instance and are read on demand.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new RSFontModifier.StructTraverserImpl(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RSFontModifier.Constr constructor() {
            return new RSFontModifier.Constr();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The ObjectImpl.clone call runs first, and its result is discarded. The returned copy
            // comes from the base MemberwiseClone, which is shallow, so it shares every field
            // reference, including any hash already cached.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Builder whose fields hold all progress: the index counter, the one open sub-builder, and
        /// the values gathered so far. StructConstrImpl reads and writes them through its owner
        /// reference.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Runs 0..11. It reaches 11 once all fields are opened or skipped, which is what
            /// done() requires.
            /// </summary>
            private int next;
            /// <summary>
            /// Set only by done, after the last field is closed. dispose refuses to run until it is
            /// true, and done refuses to run once it is.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Non-null only while that field's sub-builder is open. It is set back to null once
            /// its value has been taken into the matching *Val field.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr fontNameConstrOrNull;
            /// <summary>
            /// Typed builders for Length, Color, Strike, SubSup, Underline and Shade, each opened
            /// by its type's constructor() when its index comes up.
            /// </summary>
            private genrap.fileformatold.types.@base.Length.Constr fontSizeConstrOrNull;
            private genrap.fileformatold.types.@base.Length.Constr densityConstrOrNull;
            private genrap.fileformatold.types.@base.Color.Constr colorConstrOrNull;
            private genrap.fileformatold.types.@base.Color.Constr bgColorConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr boldConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr italicConstrOrNull;
            private genrap.fileformatold.types.@base.Strike.Constr strikeConstrOrNull;
            private genrap.fileformatold.types.@base.SubSup.Constr subSupConstrOrNull;
            private genrap.fileformatold.types.@base.Underline.Constr underlineConstrOrNull;
            private genrap.fileformatold.types.@base.Shade.Constr shadeConstrOrNull;
            /// <summary>
            /// Values gathered so far, one per field index. They stay null until their field is
            /// closed with a value, and a null here becomes an absent setting in the built
            /// RSFontModifier.
            /// </summary>
            private string fontNameVal;
            private genrap.fileformatold.types.@base.Length fontSizeVal;
            private genrap.fileformatold.types.@base.Length densityVal;
            private genrap.fileformatold.types.@base.Color colorVal;
            private genrap.fileformatold.types.@base.Color bgColorVal;
            private java.lang.Boolean boldVal;
            private java.lang.Boolean italicVal;
            private genrap.fileformatold.types.@base.Strike strikeVal;
            private genrap.fileformatold.types.@base.SubSup subSupVal;
            private genrap.fileformatold.types.@base.Underline underlineVal;
            private genrap.fileformatold.types.@base.Shade shadeVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                // The *Val fields are not assigned here and start at their default of null, which
                // is the same state a skipped field leaves behind.
                this.next = 0;
                this.isDone = false;
                this.fontNameConstrOrNull = null;
                this.fontSizeConstrOrNull = null;
                this.densityConstrOrNull = null;
                this.colorConstrOrNull = null;
                this.bgColorConstrOrNull = null;
                this.boldConstrOrNull = null;
                this.italicConstrOrNull = null;
                this.strikeConstrOrNull = null;
                this.subSupConstrOrNull = null;
                this.underlineConstrOrNull = null;
                this.shadeConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                // Each call makes a new StructConstrImpl over this same builder. Two such views
                // therefore advance the same next counter and fill the same values.
                return new schema.runtime.accessors.constructors.UntypedConstr(new RSFontModifier.Constr.StructConstrImpl(this));
            }
            /// <summary>
            /// Fails unless done() has run, so a half-built value is never returned. It can be
            /// called more than once, and each call creates a new instance from the same values.
            /// </summary>
            public virtual RSFontModifier dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                // Values are passed in field order, and any field that was skipped reaches create
                // as null.
                return RSFontModifier.create(this.fontNameVal, this.fontSizeVal, this.densityVal, this.colorVal, this.bgColorVal, this.boldVal, this.italicVal, this.strikeVal, this.subSupVal, this.underlineVal, this.shadeVal);
            }
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                // A shallow copy shares any open sub-builder and every gathered value with this
                // builder, because the base MemberwiseClone copies references only.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            /// <summary>
            /// Adapter that lets the schema framework fill a Constr field by field. Apart from the
            /// owner reference, it keeps no state of its own.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                /// <summary>
                /// The builder whose counter and fields every method here reads and advances.
                /// </summary>
                [com.ms.vjsharp.cor.JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private RSFontModifier.Constr owner;
                /// <summary>
                /// Closes the field opened by the previous step: it disposes that field's
                /// sub-builder and stores the result. At next == 0 there is no previous field, so
                /// nothing happens. If the previous field was skipped, its sub-builder is null, so
                /// the null stored by skipNextOptField is kept. Any index above 10 is a schema
                /// error.
                /// </summary>
                private void disposePrevious() {
                    // Switching on next - 1 targets the field opened by the last step. For
                    // example, after nextFieldConstr opened index 3 (color), next is 4, so this
                    // runs case 3, stores colorVal and clears colorConstrOrNull.
                    switch (this.owner.next - 1) {
                        case -1: {
                                break;
                            }
                        case 0: {
                                if (this.owner.fontNameConstrOrNull != null) {
                                    // The simple sub-builder yields a generic value, and asString
                                    // extracts the text for the font name.
                                    this.owner.fontNameVal = this.owner.fontNameConstrOrNull.dispose().asString();
                                    this.owner.fontNameConstrOrNull = null;
                                }
                                break;
                            }
                        case 1: {
                                if (this.owner.fontSizeConstrOrNull != null) {
                                    // The typed Length builder's dispose returns the finished
                                    // Length directly, so no conversion step is needed here,
                                    // unlike for fontName.
                                    this.owner.fontSizeVal = this.owner.fontSizeConstrOrNull.dispose();
                                    this.owner.fontSizeConstrOrNull = null;
                                }
                                break;
                            }
                        case 2: {
                                if (this.owner.densityConstrOrNull != null) {
                                    this.owner.densityVal = this.owner.densityConstrOrNull.dispose();
                                    this.owner.densityConstrOrNull = null;
                                }
                                break;
                            }
                        case 3: {
                                if (this.owner.colorConstrOrNull != null) {
                                    this.owner.colorVal = this.owner.colorConstrOrNull.dispose();
                                    this.owner.colorConstrOrNull = null;
                                }
                                break;
                            }
                        case 4: {
                                if (this.owner.bgColorConstrOrNull != null) {
                                    this.owner.bgColorVal = this.owner.bgColorConstrOrNull.dispose();
                                    this.owner.bgColorConstrOrNull = null;
                                }
                                break;
                            }
                        case 5: {
                                if ((object)this.owner.boldConstrOrNull != null) {
                                    // asBool gives a primitive, which is boxed into a new Boolean
                                    // so that it fits the nullable field.
                                    this.owner.boldVal = new java.lang.Boolean(this.owner.boldConstrOrNull.dispose().asBool());
                                    this.owner.boldConstrOrNull = null;
                                }
                                break;
                            }
                        case 6: {
                                if ((object)this.owner.italicConstrOrNull != null) {
                                    // Same boxing as bold. A finished italic field always stores a
                                    // Boolean object, never null.
                                    this.owner.italicVal = new java.lang.Boolean(this.owner.italicConstrOrNull.dispose().asBool());
                                    this.owner.italicConstrOrNull = null;
                                }
                                break;
                            }
                        case 7: {
                                if (this.owner.strikeConstrOrNull != null) {
                                    this.owner.strikeVal = this.owner.strikeConstrOrNull.dispose();
                                    this.owner.strikeConstrOrNull = null;
                                }
                                break;
                            }
                        case 8: {
                                if (this.owner.subSupConstrOrNull != null) {
                                    this.owner.subSupVal = this.owner.subSupConstrOrNull.dispose();
                                    this.owner.subSupConstrOrNull = null;
                                }
                                break;
                            }
                        case 9: {
                                if (this.owner.underlineConstrOrNull != null) {
                                    this.owner.underlineVal = this.owner.underlineConstrOrNull.dispose();
                                    this.owner.underlineConstrOrNull = null;
                                }
                                break;
                            }
                        case 10: {
                                if (this.owner.shadeConstrOrNull != null) {
                                    this.owner.shadeVal = this.owner.shadeConstrOrNull.dispose();
                                    this.owner.shadeConstrOrNull = null;
                                }
                                break;
                            }
                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// Always finishes the previous field before opening the next one, so at most one
                /// sub-builder is open at a time. Asking for a twelfth field throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    // self is just this. disposePrevious must run before next is advanced, or it
                    // would close the wrong field.
                    RSFontModifier.Constr.StructConstrImpl self = this;
                    self.disposePrevious();
                    int t = this.owner.next;
                    // Advanced before the switch, so the next call's disposePrevious looks at this
                    // field.
                    this.owner.next = t + 1;
                    switch (t) {
                        case 0: {
                                // Font name, bold and italic use the simple scalar sub-builder.
                                // The other fields use their own type's builder.
                                this.owner.fontNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.fontNameConstrOrNull);
                            }
                        case 1: {
                                // The builder is kept in the owner so that disposePrevious can
                                // finish it on the next step. Meanwhile, the caller fills it
                                // through the untyped view returned here.
                                this.owner.fontSizeConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                                return this.owner.fontSizeConstrOrNull.asUntyped();
                            }
                        case 2: {
                                this.owner.densityConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                                return this.owner.densityConstrOrNull.asUntyped();
                            }
                        case 3: {
                                this.owner.colorConstrOrNull = genrap.fileformatold.types.@base.Color.constructor();
                                return this.owner.colorConstrOrNull.asUntyped();
                            }
                        case 4: {
                                this.owner.bgColorConstrOrNull = genrap.fileformatold.types.@base.Color.constructor();
                                return this.owner.bgColorConstrOrNull.asUntyped();
                            }
                        case 5: {
                                this.owner.boldConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.boldConstrOrNull);
                            }
                        case 6: {
                                this.owner.italicConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.italicConstrOrNull);
                            }
                        case 7: {
                                this.owner.strikeConstrOrNull = genrap.fileformatold.types.@base.Strike.constructor();
                                return this.owner.strikeConstrOrNull.asUntyped();
                            }
                        case 8: {
                                this.owner.subSupConstrOrNull = genrap.fileformatold.types.@base.SubSup.constructor();
                                return this.owner.subSupConstrOrNull.asUntyped();
                            }
                        case 9: {
                                this.owner.underlineConstrOrNull = genrap.fileformatold.types.@base.Underline.constructor();
                                return this.owner.underlineConstrOrNull.asUntyped();
                            }
                        case 10: {
                                this.owner.shadeConstrOrNull = genrap.fileformatold.types.@base.Shade.constructor();
                                return this.owner.shadeConstrOrNull.asUntyped();
                            }
                        default: {
                                // Reached when next was already 11 or more. next has still been
                                // advanced above, so any later call keeps failing too.
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// Marks the next field as absent by leaving its value null. It also finishes the
                /// previous field first, and it throws past index 10.
                /// </summary>
                public virtual void skipNextOptField() {
                    // Skips and opened fields can be mixed in any pattern. For example, opening 0,
                    // skipping 1 through 10, then calling done gives a value with only fontName
                    // set: the skip of 1 closes index 0, and done finds no shade sub-builder.
                    RSFontModifier.Constr.StructConstrImpl self = this;
                    self.disposePrevious();
                    int t = this.owner.next;
                    this.owner.next = t + 1;
                    switch (t) {
                        case 0: {
                                this.owner.fontNameVal = null;
                                break;
                            }
                        case 1: {
                                this.owner.fontSizeVal = null;
                                break;
                            }
                        case 2: {
                                this.owner.densityVal = null;
                                break;
                            }
                        case 3: {
                                this.owner.colorVal = null;
                                break;
                            }
                        case 4: {
                                this.owner.bgColorVal = null;
                                break;
                            }
                        case 5: {
                                this.owner.boldVal = null;
                                break;
                            }
                        case 6: {
                                this.owner.italicVal = null;
                                break;
                            }
                        case 7: {
                                this.owner.strikeVal = null;
                                break;
                            }
                        case 8: {
                                this.owner.subSupVal = null;
                                break;
                            }
                        case 9: {
                                this.owner.underlineVal = null;
                                break;
                            }
                        case 10: {
                                this.owner.shadeVal = null;
                                break;
                            }
                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// No field of this type has a default value, so skipping to a default is always a
                /// schema error. This matches isDefault, which always returns false.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Order matters here. The checks run first, then the last field's sub-builder is
                /// disposed, and only after that is isDone set. Calling done twice, or with fewer
                /// than 11 fields opened or skipped, throws.
                /// </summary>
                public virtual void done() {
                    RSFontModifier.Constr.StructConstrImpl self = this;
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    // 11 is the field count. It must change together with the switch cases if a
                    // field is added.
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 11);
                    self.disposePrevious();
                    this.owner.isDone = true;
                }
                /// <summary>
                /// The owner reference is this adapter's only link to the builder's state, so every
                /// call here changes that Constr.
                /// </summary>
                public StructConstrImpl(RSFontModifier.Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                [com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Read-side counterpart of StructConstrImpl. Its case indexes map to settings exactly as
        /// the builder's switches do, so the two sets of switches must be changed together.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")][com.ms.vjsharp.cor.JavaFlags(32)][com.ms.vjsharp.cor.InnerAttribute]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSFontModifier owner;
            /// <summary>
            /// Returns null for an absent field, so callers must treat null as "not set" rather
            /// than as a failure. An index outside 0..10 throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                // For example, fieldIndex 5 on a value whose bold is false returns a bool simple
                // value of false, while a value with no bold returns null.
                switch (fieldIndex) {
                    case 0: {
                            if (this.owner.tryGetFontName() == null) {
                                return null;
                            }
                            // Font name, bold and italic are wrapped as simple values. The other
                            // fields hand back their own traversers.
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.tryGetFontName()));
                        }
                    case 1: {
                            if (this.owner.tryGetFontSize() == null) {
                                return null;
                            }
                            // Nested types hand back their own traverser, so a caller walks into
                            // the Length's own fields from here.
                            return this.owner.tryGetFontSize().traverser();
                        }
                    case 2: {
                            if (this.owner.tryGetDensity() == null) {
                                return null;
                            }
                            return this.owner.tryGetDensity().traverser();
                        }
                    case 3: {
                            if (this.owner.tryGetColor() == null) {
                                return null;
                            }
                            return this.owner.tryGetColor().traverser();
                        }
                    case 4: {
                            if (this.owner.tryGetBgColor() == null) {
                                return null;
                            }
                            return this.owner.tryGetBgColor().traverser();
                        }
                    case 5: {
                            if ((object)this.owner.tryGetBold() == null) {
                                return null;
                            }
                            // booleanValue unwraps the stored Boolean into the primitive that
                            // createBool takes. The null check above keeps this from running on an
                            // absent setting.
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.tryGetBold().booleanValue()));
                        }
                    case 6: {
                            if ((object)this.owner.tryGetItalic() == null) {
                                return null;
                            }
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.tryGetItalic().booleanValue()));
                        }
                    case 7: {
                            if (this.owner.tryGetStrike() == null) {
                                return null;
                            }
                            return this.owner.tryGetStrike().traverser();
                        }
                    case 8: {
                            if (this.owner.tryGetSubSup() == null) {
                                return null;
                            }
                            return this.owner.tryGetSubSup().traverser();
                        }
                    case 9: {
                            if (this.owner.tryGetUnderline() == null) {
                                return null;
                            }
                            return this.owner.tryGetUnderline().traverser();
                        }
                    case 10: {
                            if (this.owner.tryGetShade() == null) {
                                return null;
                            }
                            return this.owner.tryGetShade().traverser();
                        }
                    default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                }
            }
            /// <summary>
            /// Always false, because this type declares no default values, so every field is
            /// reported as given or absent.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public StructTraverserImpl(RSFontModifier owner) {
                // Holds only the instance being read. Nothing is copied, so the traverser reflects
                // that instance, which cannot change after creation.
                this.owner = owner;
                if (owner == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                // Same shallow clone pattern as the outer class: the copy shares the owner
                // reference and reads the same RSFontModifier.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
