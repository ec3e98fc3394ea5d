/*
 * Holds twelve font attributes in an immutable object that is checked, copied, compared, hashed
 * and moved through the schema runtime by field index. create and the set* methods apply the null
 * rules (every field but density must be non-null) and build new instances, so a font never
 * changes after it is made. Equality compares each field with its type's own eq, and GetHashCode
 * mixes the same twelve fields into a value computed once and then cached. The nested Constr
 * builds a font from a stream of per-field calls: for each index 0 to 11 in turn, either
 * nextFieldConstr or a skip call, then done, then dispose. FieldTraverser reads the fields back by
 * the same indexes and tells a writer which fields still hold their defaults.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
    /// <summary>
    /// RSFont is an immutable font style. Changes are made by copying through the set* methods, and
    /// reading and writing go through the Constr builder and FieldTraverser by field index.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSFont : ImmObject
    {

        /// <summary>
        /// One schema object, created from the RSFont type when the class is first initialized and
        /// shared by every use of the class.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSFont));

        /// <summary>
        /// Type name string; it matches the class name exactly.
        /// </summary>
        public const string TYPE_NAME = "RSFont";

        /// <summary>
        /// Starting value of the hash mix in GetHashCode, and also the value that is cached when
        /// the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1868529104;

        /// <summary>
        /// This caches the result of GetHashCode. Zero means it has not been computed yet.
        /// </summary>
        private int hash;

        /// <summary>
        /// Field 0. create and setFontName both require it to be non-null, so every built font has
        /// a name.
        /// </summary>
        private readonly string fontName;

        /// <summary>
        /// Field 1, required like fontName. GetHashCode and tryGetField call methods on it directly
        /// because it cannot be null.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Length fontSize;

        /// <summary>
        /// Field 2, and the only field that may be null. A null here means the font has no density.
        /// It is set through create, setDensity or skipNextOptField, and tryGetField(2) returns
        /// null for it.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Length density;

        /// <summary>
        /// Field 3, required. When the builder skips it, it takes DEFAULT_NEWDENSITY_VALUE.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Length newDensity;

        /// <summary>
        /// Field 4, required. When skipped, it takes DEFAULT_COLOR_VALUE.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Color color;

        /// <summary>
        /// Field 5, required. When skipped, it takes DEFAULT_BGCOLOR_VALUE, the transparent color.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Color bgColor;

        /// <summary>
        /// Field 6. A plain bool that defaults to false when skipped.
        /// </summary>
        private readonly bool bold;

        /// <summary>
        /// Field 7. A plain bool that defaults to false when skipped.
        /// </summary>
        private readonly bool italic;

        /// <summary>
        /// Field 8, required. When skipped, it takes the "none" strike value.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Strike strike;

        /// <summary>
        /// Field 9, required. When skipped, it takes the "none" sub/superscript value.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.SubSup subSup;

        /// <summary>
        /// Field 10, required. When skipped, it takes the "none" underline value.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Underline underline;

        /// <summary>
        /// Field 11, required, and the last field. It is still pending when done runs, so done has
        /// to finish it.
        /// </summary>
        private readonly genrap.fileformatold.types.@base.Shade shade;

        /// <summary>
        /// Each default is one static instance built at class initialization. skipNextDefField
        /// stores that same object, while isDefault compares with eq, so a separately built value
        /// that is eq to the default also counts as default.
        /// </summary>
        private static readonly genrap.fileformatold.types.@base.Length DEFAULT_NEWDENSITY_VALUE = genrap.fileformatold.types.@base.Length.create(0, "pt");

        /// <summary>
        /// Default text color, built once from a hex color string.
        /// </summary>
        private static readonly genrap.fileformatold.types.@base.Color DEFAULT_COLOR_VALUE = genrap.fileformatold.types.@base.Color.createColor("#000000");

        /// <summary>
        /// Default background color. It is transparent, not a solid color.
        /// </summary>
        private static readonly genrap.fileformatold.types.@base.Color DEFAULT_BGCOLOR_VALUE = genrap.fileformatold.types.@base.Color.createTransparent();

        private const bool DEFAULT_BOLD_VALUE = false;

        private const bool DEFAULT_ITALIC_VALUE = false;

        /// <summary>
        /// The four "none" defaults for fields 8 to 11 come from each type's createNone factory.
        /// isDefault checks fields 8 to 11 against them.
        /// </summary>
        private static readonly genrap.fileformatold.types.@base.Strike DEFAULT_STRIKE_VALUE = genrap.fileformatold.types.@base.Strike.createNone();

        private static readonly genrap.fileformatold.types.@base.SubSup DEFAULT_SUBSUP_VALUE = genrap.fileformatold.types.@base.SubSup.createNone();

        private static readonly genrap.fileformatold.types.@base.Underline DEFAULT_UNDERLINE_VALUE = genrap.fileformatold.types.@base.Underline.createNone();

        private static readonly genrap.fileformatold.types.@base.Shade DEFAULT_SHADE_VALUE = genrap.fileformatold.types.@base.Shade.createNone();

        /// <summary>
        /// The constructor stores the values without checking them. create and the set* methods
        /// apply the null rules first.
        /// </summary>
        private RSFont(
            string fontName, 
            genrap.fileformatold.types.@base.Length fontSize, 
            genrap.fileformatold.types.@base.Length density, 
            genrap.fileformatold.types.@base.Length newDensity, 
            genrap.fileformatold.types.@base.Color color, 
            genrap.fileformatold.types.@base.Color bgColor, 
            bool bold, 
            bool italic, 
            genrap.fileformatold.types.@base.Strike strike, 
            genrap.fileformatold.types.@base.SubSup subSup, 
            genrap.fileformatold.types.@base.Underline underline, 
            genrap.fileformatold.types.@base.Shade shade)
        {
            // Explicitly zero, so the first GetHashCode call computes the hash.
            this.hash = 0;
            // Parameters come in schema index order 0 to 11, and create and every setter pass them
            // by position. Two neighbouring slots share a type (fontSize and density, color and
            // bgColor), so a swapped argument there would still compile.
            this.fontName = fontName;
            this.fontSize = fontSize;
            this.density = density;
            this.newDensity = newDensity;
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
        /// This is the only public way to build a font. Every field except density must be
        /// non-null; density may be null to mean "absent". Each failed check throws from
        /// SchemaException.ensure.
        /// </summary>
        public static RSFont create(
            string fontName, 
            genrap.fileformatold.types.@base.Length fontSize, 
            genrap.fileformatold.types.@base.Length densityOrNull, 
            genrap.fileformatold.types.@base.Length newDensity, 
            genrap.fileformatold.types.@base.Color color, 
            genrap.fileformatold.types.@base.Color bgColor, 
            bool bold, 
            bool italic, 
            genrap.fileformatold.types.@base.Strike strike, 
            genrap.fileformatold.types.@base.SubSup subSup, 
            genrap.fileformatold.types.@base.Underline underline, 
            genrap.fileformatold.types.@base.Shade shade)
        {
            // The checks run in field order, and the first null throws. For example, if both
            // fontName and color are null, the fontName check fails and the later checks never
            // run.
            SchemaException.ensure((fontName != null ? 1 : 0) != 0);
            SchemaException.ensure((fontSize != null ? 1 : 0) != 0);
            // No check for densityOrNull comes between fontSize and newDensity, so a null density
            // is stored as an absent density.
            SchemaException.ensure((newDensity != null ? 1 : 0) != 0);
            SchemaException.ensure((color != null ? 1 : 0) != 0);
            SchemaException.ensure((bgColor != null ? 1 : 0) != 0);
            // Bold and italic are value types and cannot be null, so their checks always pass.
            // They are kept so that each field has one check, in field order.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // The remaining reference-type fields get the same non-null rule as the first five.
            SchemaException.ensure((strike != null ? 1 : 0) != 0);
            SchemaException.ensure((subSup != null ? 1 : 0) != 0);
            SchemaException.ensure((underline != null ? 1 : 0) != 0);
            SchemaException.ensure((shade != null ? 1 : 0) != 0);
            // The instance is built only after every check has passed, so a failed create never
            // produces a partly valid font.
            return new RSFont(
                fontName, 
                fontSize, 
                densityOrNull, 
                newDensity, 
                color, 
                bgColor, 
                bold, 
                italic, 
                strike, 
                subSup, 
                underline, 
                shade);
        }

        /// <summary>
        /// The getters hand back the stored references without copying. After create's checks,
        /// tryGetDensity is the only getter that can return null.
        /// </summary>
        public virtual string getFontName()
        {
            return this.fontName;
        }

        /// <summary>
        /// Never null, because create and setFontSize both reject null.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Length getFontSize()
        {
            return this.fontSize;
        }

        /// <summary>
        /// This is the one getter whose result callers must test for null. eqDensity, GetHashCode
        /// and tryGetField(2) all do so.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Length tryGetDensity()
        {
            return this.density;
        }

        /// <summary>
        /// Never null. Its default is DEFAULT_NEWDENSITY_VALUE.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Length getNewDensity()
        {
            return this.newDensity;
        }

        /// <summary>
        /// Never null. The default color is the one isDefault(4) checks against.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Color getColor()
        {
            return this.color;
        }

        /// <summary>
        /// Never null. Transparent by default.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Color getBgColor()
        {
            return this.bgColor;
        }

        /// <summary>
        /// For both bool fields, false is the C# default and also the value skipNextDefField
        /// stores.
        /// </summary>
        public virtual bool getBold()
        {
            return this.bold;
        }

        /// <summary>
        /// Same as getBold, but for field 7.
        /// </summary>
        public virtual bool getItalic()
        {
            return this.italic;
        }

        /// <summary>
        /// Never null. isDefault(8) compares it against the "none" strike.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Strike getStrike()
        {
            return this.strike;
        }

        /// <summary>
        /// Never null. isDefault(9) compares it against the "none" value.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.SubSup getSubSup()
        {
            return this.subSup;
        }

        /// <summary>
        /// Never null. isDefault(10) compares it against the "none" underline.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Underline getUnderline()
        {
            return this.underline;
        }

        /// <summary>
        /// Never null. It is the last field in every index-ordered list in this class.
        /// </summary>
        public virtual genrap.fileformatold.types.@base.Shade getShade()
        {
            return this.shade;
        }

        /// <summary>
        /// Each setter returns a new font with one field changed and leaves this instance as it
        /// was. It applies the same null rule as create.
        /// </summary>
        public virtual RSFont setFontName(string fontName)
        {
            // A failed check throws before anything is allocated, so the font the caller already
            // holds stays as it was.
            SchemaException.ensure((fontName != null ? 1 : 0) != 0);
            // Every other field is copied by reference from this instance. The new object starts
            // with hash 0, so it computes its own hash instead of taking over this one's cached
            // value.
            return new RSFont(
                fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setFontName, for field 1.
        /// </summary>
        public virtual RSFont setFontSize(genrap.fileformatold.types.@base.Length fontSize)
        {
            // The null check matches create's rule for fontSize.
            SchemaException.ensure((fontSize != null ? 1 : 0) != 0);
            return new RSFont(
                this.fontName, 
                fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Unlike the other setters, this one accepts null and so clears the density.
        /// </summary>
        public virtual RSFont setDensity(genrap.fileformatold.types.@base.Length densityOrNull)
        {
            // With no check, passing null gives a font whose density is absent. That font is not
            // eq to any font that has a density, and its density adds 0 before the offset in
            // GetHashCode.
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                densityOrNull, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setFontName, for field 3.
        /// </summary>
        public virtual RSFont setNewDensity(genrap.fileformatold.types.@base.Length newDensity)
        {
            // newDensity is required even though it has a default. The default only applies when
            // the builder skips the field.
            SchemaException.ensure((newDensity != null ? 1 : 0) != 0);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setFontName, for field 4.
        /// </summary>
        public virtual RSFont setColor(genrap.fileformatold.types.@base.Color color)
        {
            // Rejects null, as create does.
            SchemaException.ensure((color != null ? 1 : 0) != 0);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setFontName, for field 5.
        /// </summary>
        public virtual RSFont setBgColor(genrap.fileformatold.types.@base.Color bgColor)
        {
            // Rejects null, as create does.
            SchemaException.ensure((bgColor != null ? 1 : 0) != 0);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Like every setter, this returns a new instance even when the value does not change. For
        /// example, setBold(false) on a font that is not bold gives a font that is eq to the
        /// original but is a different reference.
        /// </summary>
        public virtual RSFont setBold(bool bold)
        {
            // This check always passes, because a bool cannot be null.
            SchemaException.ensure(true);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setBold, for field 7. The ensure(true) is there only to keep each setter
        /// in the same check-then-build form.
        /// </summary>
        public virtual RSFont setItalic(bool italic)
        {
            SchemaException.ensure(true);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setFontName, for field 8.
        /// </summary>
        public virtual RSFont setStrike(genrap.fileformatold.types.@base.Strike strike)
        {
            // Rejects null, as create does.
            SchemaException.ensure((strike != null ? 1 : 0) != 0);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                strike, 
                this.subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setFontName, for field 9.
        /// </summary>
        public virtual RSFont setSubSup(genrap.fileformatold.types.@base.SubSup subSup)
        {
            // Rejects null, as create does.
            SchemaException.ensure((subSup != null ? 1 : 0) != 0);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                subSup, 
                this.underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setFontName, for field 10.
        /// </summary>
        public virtual RSFont setUnderline(genrap.fileformatold.types.@base.Underline underline)
        {
            // Rejects null, as create does.
            SchemaException.ensure((underline != null ? 1 : 0) != 0);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                underline, 
                this.shade);
        }

        /// <summary>
        /// Same pattern as setFontName, for field 11.
        /// </summary>
        public virtual RSFont setShade(genrap.fileformatold.types.@base.Shade shade)
        {
            // Rejects null, as create does.
            SchemaException.ensure((shade != null ? 1 : 0) != 0);
            return new RSFont(
                this.fontName, 
                this.fontSize, 
                this.density, 
                this.newDensity, 
                this.color, 
                this.bgColor, 
                this.bold, 
                this.italic, 
                this.strike, 
                this.subSup, 
                this.underline, 
                shade);
        }

        /// <summary>
        /// Only another RSFont can be equal. Everything else goes through eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null obj fails the type test, so eq is never reached with null from here. The
            // constructor is private, so every object that passes the test is an RSFont built by
            // create or a setter.
            return (((obj is RSFont))
                && this.eq(((RSFont) obj)) ? 1 : 0) != 0;
        }

        /// <summary>
        /// A typed entry point: a caller that already holds an RSFont skips the type test in
        /// Equals.
        /// </summary>
        public virtual bool eq(RSFont obj)
        {
            if (((object) obj == null))
            {
                // Identical references are equal without comparing fields, and a null argument is
                // never equal to anything.
                return false;
            }
            // This only saves work. Without it, comparing a font with itself would still come out
            // true through the field comparisons.
            if (((object) this == (object) obj))
            {
                return true;
            }
            // Fields are compared in schema order and stop at the first mismatch. Keep this list
            // in step with GetHashCode so that equal fonts always hash alike.
            return (RSFont.eqFontName(this, obj)
                && RSFont.eqFontSize(this, obj)
                && RSFont.eqDensity(this, obj)
                && RSFont.eqNewDensity(this, obj)
                && RSFont.eqColor(this, obj)
                && RSFont.eqBgColor(this, obj)
                && RSFont.eqBold(this, obj)
                && RSFont.eqItalic(this, obj)
                && RSFont.eqStrike(this, obj)
                && RSFont.eqSubSup(this, obj)
                && RSFont.eqUnderline(this, obj)
                && RSFont.eqShade(this, obj) ? 1 : 0) != 0;
        }

        /// <summary>
        /// fontName is never null after create, but the null branch keeps this comparison total.
        /// </summary>
        private static bool eqFontName(RSFont o1, RSFont o2)
        {
            // Strings are compared through StringImpl.equals rather than with the == operator.
            string value1 = o1.getFontName();
            string value2 = o2.getFontName();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && StringImpl.equals(value1, value2);
        }

        /// <summary>
        /// Every reference field uses the same null-aware rule: two nulls are equal, one null is
        /// not equal to a value, and otherwise the type's own eq decides.
        /// </summary>
        private static bool eqFontSize(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.Length value1 = o1.getFontSize();
            genrap.fileformatold.types.@base.Length value2 = o2.getFontSize();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// This is the comparison where null really occurs. For example, a font without density
        /// compared with one whose density is 0 pt returns false at the value2 != null test.
        /// </summary>
        private static bool eqDensity(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.Length value1 = o1.tryGetDensity();
            genrap.fileformatold.types.@base.Length value2 = o2.tryGetDensity();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// Same null-aware pattern as eqFontSize, for field 3.
        /// </summary>
        private static bool eqNewDensity(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.Length value1 = o1.getNewDensity();
            genrap.fileformatold.types.@base.Length value2 = o2.getNewDensity();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// Same null-aware pattern as eqFontSize, for field 4. Color.eq decides when both values
        /// are present.
        /// </summary>
        private static bool eqColor(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.Color value1 = o1.getColor();
            genrap.fileformatold.types.@base.Color value2 = o2.getColor();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// Same null-aware pattern as eqFontSize, for field 5.
        /// </summary>
        private static bool eqBgColor(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.Color value1 = o1.getBgColor();
            genrap.fileformatold.types.@base.Color value2 = o2.getBgColor();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// A value-type field, so there is no null branch and a plain == is enough.
        /// </summary>
        private static bool eqBold(RSFont o1, RSFont o2)
        {
            bool value1 = o1.getBold();
            bool value2 = o2.getBold();
            return value1 == value2;
        }

        /// <summary>
        /// Same as eqBold, for field 7.
        /// </summary>
        private static bool eqItalic(RSFont o1, RSFont o2)
        {
            bool value1 = o1.getItalic();
            bool value2 = o2.getItalic();
            return value1 == value2;
        }

        /// <summary>
        /// Same null-aware pattern as eqFontSize, for field 8.
        /// </summary>
        private static bool eqStrike(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.Strike value1 = o1.getStrike();
            genrap.fileformatold.types.@base.Strike value2 = o2.getStrike();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// Same null-aware pattern as eqFontSize, for field 9.
        /// </summary>
        private static bool eqSubSup(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.SubSup value1 = o1.getSubSup();
            genrap.fileformatold.types.@base.SubSup value2 = o2.getSubSup();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// Same null-aware pattern as eqFontSize, for field 10.
        /// </summary>
        private static bool eqUnderline(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.Underline value1 = o1.getUnderline();
            genrap.fileformatold.types.@base.Underline value2 = o2.getUnderline();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// Same null-aware pattern as eqFontSize, for field 11, which is the last comparison in
        /// eq's chain.
        /// </summary>
        private static bool eqShade(RSFont o1, RSFont o2)
        {
            genrap.fileformatold.types.@base.Shade value1 = o1.getShade();
            genrap.fileformatold.types.@base.Shade value2 = o2.getShade();
            if (value1 == null)
            {
                return value2 == null;
            }
            return value2 != null && value1.eq(value2);
        }

        /// <summary>
        /// All twelve fields are listed in schema order for diagnostics.
        /// </summary>
        public override string ToString()
        {
            // java.lang.StringBuffer builds the text. The output is one brace-enclosed list of
            // name=value pairs separated by commas.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("fontName=");
            // fontName goes through the string overload of append.
            sb.append(this.getFontName());
            sb.append(", ");
            sb.append("fontSize=");
            // The reference fields are cast to object so the append(Object) overload is chosen. In
            // that Java overload a null object appends the text "null", which is how an absent
            // density shows.
            sb.append((object) this.getFontSize());
            sb.append(", ");
            sb.append("density=");
            // density is the field that may print as "null".
            sb.append((object) this.tryGetDensity());
            sb.append(", ");
            sb.append("newDensity=");
            sb.append((object) this.getNewDensity());
            sb.append(", ");
            sb.append("color=");
            sb.append((object) this.getColor());
            sb.append(", ");
            sb.append("bgColor=");
            sb.append((object) this.getBgColor());
            sb.append(", ");
            sb.append("bold=");
            // bold and italic go through the bool overload and print as true or false.
            sb.append(this.getBold());
            sb.append(", ");
            sb.append("italic=");
            sb.append(this.getItalic());
            sb.append(", ");
            sb.append("strike=");
            sb.append((object) this.getStrike());
            sb.append(", ");
            sb.append("subSup=");
            sb.append((object) this.getSubSup());
            sb.append(", ");
            sb.append("underline=");
            sb.append((object) this.getUnderline());
            sb.append(", ");
            sb.append("shade=");
            sb.append((object) this.getShade());
            sb.append("}");
            // The result is built each time it is asked for; unlike the hash, it is not cached.
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Zero means the hash has not been computed yet. All fields are readonly, so computing
            // it again gives the same value, and the cache needs no locking.
            if ((this.hash == 0))
            {
                // The mix starts from TYPE_HASH, so the seed is the same for every RSFont.
                int h = TYPE_HASH;
                // Each field's hash is shifted by its own constant before the XOR. Without the
                // shifts, equal hashes in two fields (for example the same value in color and
                // bgColor) would cancel each other out under XOR.
                h ^= (StringImpl.hashCode(this.fontName) - 1133940534);
                // fontSize is never null after create, so its GetHashCode is called without a
                // guard.
                h ^= (this.fontSize.GetHashCode() - 1133783488);
                // Density is the only field allowed to be null, so an absent density adds 0 before
                // the offset instead of calling GetHashCode on null.
                h ^= ((this.density != null ? this.density.GetHashCode() : 0) - 850954856);
                // newDensity, color and bgColor are all required, so none of them needs a null
                // guard.
                h ^= (this.newDensity.GetHashCode() + 52990072);
                h ^= (this.color.GetHashCode() - 1610449901);
                h ^= (this.bgColor.GetHashCode() + 1686435534);
                // Bold and italic each mix in one of two different constants, so a true flag and a
                // false flag change the hash in different ways. For example, h ^ -606169131 and h
                // ^ 606169130 give different results for the same h.
                h ^= (this.bold ? 1 : 0) != 0 ? -606169131 : 606169130;
                // Like bold, italic picks one of two constants, so a flip of either flag changes
                // the hash.
                h ^= (this.italic ? 1 : 0) != 0 ? 1791722368 : -1791722369;
                // The last four fields are required, so their GetHashCode calls need no guard
                // either.
                h ^= (this.strike.GetHashCode() + 2078517506);
                h ^= (this.subSup.GetHashCode() + 2078943550);
                h ^= (this.underline.GetHashCode() - 263242884);
                h ^= (this.shade.GetHashCode() - 1595893027);
                // A computed value of 0 would look like "not cached" and be computed again on
                // every call, so it is replaced by TYPE_HASH. A sum that happens to cancel to 0 is
                // stored as -1868529104.
                this.hash = (h != 0 ? h : TYPE_HASH);
            }
            // On later calls only this line runs, because the cached value is never zero.
            return this.hash;
        }

        /// <summary>
        /// This gives read access to the fields by index for writing out the font.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            // Each call wraps a new FieldTraverser around this instance. The font never changes,
            // so several traversers can read it side by side.
            return new SchemaTraverser(new RSFont.FieldTraverser(this));
        }

        /// <summary>
        /// This returns a fresh builder. The fields must then be supplied in index order through
        /// asUntyped().
        /// </summary>
        [JavaFlags(25)]
        public static RSFont.Constr constructor()
        {
            // Builders cannot be reused: next is never reset, and isDone stops done from running a
            // second time.
            return new RSFont.Constr();
        }

        /// <summary>
        /// Mutable build state. A cursor (next), one child-builder slot per field that is non-null
        /// only while that field is being built, and one value slot per field that is filled when
        /// the child is finished or the field is skipped.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start, counting up from 0. When it reaches 12, every
            /// field has been started or skipped, and next - 1 is the field that may still be open.
            /// </summary>
            private int next;

            /// <summary>
            /// done sets this flag and dispose requires it, so a font cannot be made before all
            /// twelve fields are settled.
            /// </summary>
            private bool isDone;

            /// <summary>
            /// fontName, bold and italic are built through SimpleConstr and unwrapped with asString
            /// or asBool. All other fields use their own type's Constr.
            /// </summary>
            private SimpleConstr fontNameConstrOrNull;

            /// <summary>
            /// Holds the fontSize child builder from nextFieldConstr(1) until the next FieldConstr
            /// call finishes it.
            /// </summary>
            private genrap.fileformatold.types.@base.Length.Constr fontSizeConstrOrNull;

            /// <summary>
            /// This slot stays null if density was skipped. disposePrevious uses that null to keep
            /// the null already stored in densityVal.
            /// </summary>
            private genrap.fileformatold.types.@base.Length.Constr densityConstrOrNull;

            private genrap.fileformatold.types.@base.Length.Constr newDensityConstrOrNull;

            private genrap.fileformatold.types.@base.Color.Constr colorConstrOrNull;

            private genrap.fileformatold.types.@base.Color.Constr bgColorConstrOrNull;

            /// <summary>
            /// For bold and italic, a null slot in disposePrevious means the field was skipped and
            /// boldVal or italicVal already holds false.
            /// </summary>
            private SimpleConstr boldConstrOrNull;

            private SimpleConstr italicConstrOrNull;

            private genrap.fileformatold.types.@base.Strike.Constr strikeConstrOrNull;

            private genrap.fileformatold.types.@base.SubSup.Constr subSupConstrOrNull;

            private genrap.fileformatold.types.@base.Underline.Constr underlineConstrOrNull;

            private genrap.fileformatold.types.@base.Shade.Constr shadeConstrOrNull;

            /// <summary>
            /// Value slots start out null or false. next only advances through nextFieldConstr or a
            /// skip call, so by the time done sees next == 12, each slot has been filled by one of
            /// those paths.
            /// </summary>
            private string fontNameVal;

            private genrap.fileformatold.types.@base.Length fontSizeVal;

            private genrap.fileformatold.types.@base.Length densityVal;

            private genrap.fileformatold.types.@base.Length newDensityVal;

            private genrap.fileformatold.types.@base.Color colorVal;

            private genrap.fileformatold.types.@base.Color bgColorVal;

            /// <summary>
            /// Left false until field 6 is built or skipped. Skipping stores false explicitly
            /// anyway.
            /// </summary>
            private bool boldVal;

            private bool italicVal;

            private genrap.fileformatold.types.@base.Strike strikeVal;

            private genrap.fileformatold.types.@base.SubSup subSupVal;

            private genrap.fileformatold.types.@base.Underline underlineVal;

            private genrap.fileformatold.types.@base.Shade shadeVal;

            [JavaFlags(2)]
            public Constr()
            {
                // Zero is the "no field started" state that disposePrevious relies on.
                this.next = 0;
                // The builder starts unfinished. Only done changes this flag.
                this.isDone = false;
                // Every child-builder slot starts empty. nextFieldConstr fills them one at a time,
                // and disposePrevious empties them again.
                this.fontNameConstrOrNull = null;
                this.fontSizeConstrOrNull = null;
                this.densityConstrOrNull = null;
                this.newDensityConstrOrNull = null;
                this.colorConstrOrNull = null;
                this.bgColorConstrOrNull = null;
                this.boldConstrOrNull = null;
                this.italicConstrOrNull = null;
                this.strikeConstrOrNull = null;
                this.subSupConstrOrNull = null;
                this.underlineConstrOrNull = null;
                this.shadeConstrOrNull = null;
            }

            /// <summary>
            /// Each call wraps a new FieldConstr around this builder, but all of them share
            /// owner.next, so they advance the same position.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                // The returned wrapper gets the FieldConstr as its StructConstr. FieldConstr keeps
                // no state of its own apart from the owner reference.
                return new UntypedConstr(new RSFont.Constr.FieldConstr(this));
            }

            /// <summary>
            /// This turns the builder into a font only after done has run. create then checks the
            /// required fields again, so a value that is still null causes a SchemaException
            /// instead of producing a partial font.
            /// </summary>
            public virtual RSFont dispose()
            {
                // Calling dispose twice builds two separate fonts that are eq, because the values
                // stay in the builder.
                SchemaException.ensure(this.isDone);
                // Values go to create in index order 0 to 11, so create's null rules apply a
                // second time to whatever the stream supplied.
                return RSFont.create(
                    this.fontNameVal, 
                    this.fontSizeVal, 
                    this.densityVal, 
                    this.newDensityVal, 
                    this.colorVal, 
                    this.bgColorVal, 
                    this.boldVal, 
                    this.italicVal, 
                    this.strikeVal, 
                    this.subSupVal, 
                    this.underlineVal, 
                    this.shadeVal);
            }

            /// <summary>
            /// Puts the StructConstr protocol on top of the owner's state. For each index in turn
            /// the caller either opens a child builder with nextFieldConstr or calls a skip method,
            /// and then calls done. Every entry point starts by finishing the field opened by the
            /// call before it.
            /// </summary>
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute]
            public class FieldConstr : StructConstr
            {
                /// <summary>
                /// All progress is stored in owner. This object is only a view that moves the
                /// owner's cursor.
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private RSFont.Constr owner;

                /// <summary>
                /// This finishes the field builder handed out by the last nextFieldConstr call.
                /// owner.next already points past that field, so the field to finish is next - 1.
                /// The fields are numbered 0 to 11 in the same order as create, tryGetField and
                /// isDefault, and all of them must stay in step.
                /// </summary>
                private void disposePrevious()
                {
                    // For example, after the calls for fields 0 to 4, next is 5, so previous is 4
                    // and the color builder is finished here.
                    int previous = owner.next - 1;
                    // Before the first field has been started, next is 0 and previous is -1, so
                    // there is nothing to finish.
                    if (previous == -1)
                    {
                        return;
                    }
                    // Each case finishes exactly one field's child builder, chosen by its index.
                    switch (previous)
                    {
                        case 0:
                        {
                            // Fields 0 and 1 have no skip path, so a builder must exist for them.
                            // If it is missing, the fields were driven out of order.
                            SchemaException.ensure(((object) owner.fontNameConstrOrNull != null ? 1 : 0) != 0);
                            // The builder is cleared after use, so a second disposePrevious for
                            // the same index keeps the stored value and never disposes the builder
                            // twice.
                            owner.fontNameVal = owner.fontNameConstrOrNull.dispose().asString();
                            owner.fontNameConstrOrNull = null;
                            return;
                        }
                        case 1:
                        {
                            // fontSize is checked the same way as fontName: if it has no builder,
                            // the stream skipped a field that has no skip path.
                            SchemaException.ensure((owner.fontSizeConstrOrNull != null ? 1 : 0) != 0);
                            // The finished Length is stored, and the slot is then cleared so the
                            // builder is not finished a second time.
                            owner.fontSizeVal = owner.fontSizeConstrOrNull.dispose();
                            owner.fontSizeConstrOrNull = null;
                            return;
                        }
                        case 2:
                        {
                            // From field 2 on, a skip call leaves the builder null and has already
                            // stored the value or the default. In that case the stored value must
                            // not be overwritten.
                            if ((owner.densityConstrOrNull != null))
                            {
                                // A density builder that was opened is finished normally. A
                                // skipped density never gets here, so its stored null stays.
                                owner.densityVal = owner.densityConstrOrNull.dispose();
                                owner.densityConstrOrNull = null;
                            }
                            return;
                        }
                        case 3:
                        {
                            if ((owner.newDensityConstrOrNull != null))
                            {
                                // newDensity builder finished. When field 3 was skipped, the
                                // default stored by skipNextDefField is kept.
                                owner.newDensityVal = owner.newDensityConstrOrNull.dispose();
                                owner.newDensityConstrOrNull = null;
                            }
                            return;
                        }
                        case 4:
                        {
                            if ((owner.colorConstrOrNull != null))
                            {
                                // Color builder finished. A skip leaves DEFAULT_COLOR_VALUE in
                                // place.
                                owner.colorVal = owner.colorConstrOrNull.dispose();
                                owner.colorConstrOrNull = null;
                            }
                            return;
                        }
                        case 5:
                        {
                            if ((owner.bgColorConstrOrNull != null))
                            {
                                // Background color builder finished. A skip leaves the transparent
                                // default in place.
                                owner.bgColorVal = owner.bgColorConstrOrNull.dispose();
                                owner.bgColorConstrOrNull = null;
                            }
                            return;
                        }
                        case 6:
                        {
                            if (((object) owner.boldConstrOrNull != null))
                            {
                                // bold comes back from SimpleConstr as a generic value and is
                                // turned into a bool with asBool, just as fontName uses asString.
                                owner.boldVal = owner.boldConstrOrNull.dispose().asBool();
                                owner.boldConstrOrNull = null;
                            }
                            return;
                        }
                        case 7:
                        {
                            if (((object) owner.italicConstrOrNull != null))
                            {
                                // Same as bold, for italic.
                                owner.italicVal = owner.italicConstrOrNull.dispose().asBool();
                                owner.italicConstrOrNull = null;
                            }
                            return;
                        }
                        case 8:
                        {
                            if ((owner.strikeConstrOrNull != null))
                            {
                                // Strike builder finished. A skip leaves the "none" strike in
                                // place.
                                owner.strikeVal = owner.strikeConstrOrNull.dispose();
                                owner.strikeConstrOrNull = null;
                            }
                            return;
                        }
                        case 9:
                        {
                            if ((owner.subSupConstrOrNull != null))
                            {
                                // SubSup builder finished. A skip leaves the "none" value in
                                // place.
                                owner.subSupVal = owner.subSupConstrOrNull.dispose();
                                owner.subSupConstrOrNull = null;
                            }
                            return;
                        }
                        case 10:
                        {
                            if ((owner.underlineConstrOrNull != null))
                            {
                                // Underline builder finished. A skip leaves the "none" underline
                                // in place.
                                owner.underlineVal = owner.underlineConstrOrNull.dispose();
                                owner.underlineConstrOrNull = null;
                            }
                            return;
                        }
                        case 11:
                        {
                            if ((owner.shadeConstrOrNull != null))
                            {
                                // Field 11 is finished here, either by the call after it or, in
                                // the usual case, by done.
                                owner.shadeVal = owner.shadeConstrOrNull.dispose();
                                owner.shadeConstrOrNull = null;
                            }
                            return;
                        }
                        default:
                        {
                            // Reached once next is 13 or more. For example, a 13th nextFieldConstr
                            // call raises next from 12 to 13 and then throws, and any later call
                            // computes previous = 12 and fails here.
                            throw SchemaException.err();
                        }
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    // The previous field is finished before next is advanced, so each field is
                    // built to completion before the one after it starts.
                    this.disposePrevious();
                    // Post-increment: this call works on field `current`, and next now names the
                    // field after it. A 13th call reaches the default case and fails.
                    int current = owner.next++;
                    // Each case puts a fresh child builder in the owner's slot and hands out its
                    // untyped view. The caller fills that child, and the next call to any
                    // FieldConstr method finishes it.
                    switch (current)
                    {
                        case 0:
                        {
                            // fontName is built as a simple value and wrapped directly in an
                            // UntypedConstr.
                            owner.fontNameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.fontNameConstrOrNull);
                        }
                        case 1:
                        {
                            // fontSize, density and newDensity all use Length builders.
                            owner.fontSizeConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                            return owner.fontSizeConstrOrNull.asUntyped();
                        }
                        case 2:
                        {
                            owner.densityConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                            return owner.densityConstrOrNull.asUntyped();
                        }
                        case 3:
                        {
                            owner.newDensityConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                            return owner.newDensityConstrOrNull.asUntyped();
                        }
                        case 4:
                        {
                            // color and bgColor both use Color builders.
                            owner.colorConstrOrNull = genrap.fileformatold.types.@base.Color.constructor();
                            return owner.colorConstrOrNull.asUntyped();
                        }
                        case 5:
                        {
                            owner.bgColorConstrOrNull = genrap.fileformatold.types.@base.Color.constructor();
                            return owner.bgColorConstrOrNull.asUntyped();
                        }
                        case 6:
                        {
                            // bold and italic are simple values, the same way fontName is built.
                            owner.boldConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.boldConstrOrNull);
                        }
                        case 7:
                        {
                            owner.italicConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.italicConstrOrNull);
                        }
                        case 8:
                        {
                            // Fields 8 to 11 each use their own type's builder.
                            owner.strikeConstrOrNull = genrap.fileformatold.types.@base.Strike.constructor();
                            return owner.strikeConstrOrNull.asUntyped();
                        }
                        case 9:
                        {
                            owner.subSupConstrOrNull = genrap.fileformatold.types.@base.SubSup.constructor();
                            return owner.subSupConstrOrNull.asUntyped();
                        }
                        case 10:
                        {
                            owner.underlineConstrOrNull = genrap.fileformatold.types.@base.Underline.constructor();
                            return owner.underlineConstrOrNull.asUntyped();
                        }
                        case 11:
                        {
                            owner.shadeConstrOrNull = genrap.fileformatold.types.@base.Shade.constructor();
                            return owner.shadeConstrOrNull.asUntyped();
                        }
                        default:
                        {
                            // next was raised before the switch, so after this throw it is 13.
                            // From then on done's check of next == 12 fails, and every later call
                            // fails in disposePrevious.
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Only density (field 2) is optional. Skipping it stores null, which create
                /// accepts for density alone. Skipping any other field index throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    // Like the other entry points, this first finishes the previous field.
                    // Skipping density therefore also finishes fontSize (field 1).
                    this.disposePrevious();
                    // next is raised even when the index is wrong and the switch throws, so a
                    // failed skip still moves the cursor on by one.
                    int current = owner.next++;
                    switch (current)
                    {
                        case 2:
                        {
                            // densityConstrOrNull stays null. When the next call runs
                            // disposePrevious for index 2, it sees no builder and leaves this null
                            // alone.
                            owner.densityVal = null;
                            return;
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Fields 3 to 11 have defaults and may be skipped. Fields 0 to 2 cannot be skipped
                /// this way: fontName and fontSize are required, and density is optional rather
                /// than defaulted.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    // Finishes whatever field is still open before the skip, exactly as
                    // nextFieldConstr does.
                    this.disposePrevious();
                    // Post-increment again. For example, a call while next is 2 uses index 2,
                    // which has no case here and throws.
                    int current = owner.next++;
                    switch (current)
                    {
                        case 3:
                        {
                            // The shared static instance is stored itself, not a copy, so
                            // isDefault(3) later compares this object with itself.
                            owner.newDensityVal = RSFont.DEFAULT_NEWDENSITY_VALUE;
                            return;
                        }
                        case 4:
                        {
                            // Color skipped: it takes the shared default color instance.
                            owner.colorVal = RSFont.DEFAULT_COLOR_VALUE;
                            return;
                        }
                        case 5:
                        {
                            // Background skipped: it takes the shared transparent instance.
                            owner.bgColorVal = RSFont.DEFAULT_BGCOLOR_VALUE;
                            return;
                        }
                        case 6:
                        {
                            // Bold and italic use the literal false here, which matches
                            // DEFAULT_BOLD_VALUE and DEFAULT_ITALIC_VALUE.
                            owner.boldVal = false;
                            return;
                        }
                        case 7:
                        {
                            owner.italicVal = false;
                            return;
                        }
                        case 8:
                        {
                            // Fields 8 to 11 skipped: each takes its shared "none" instance.
                            owner.strikeVal = RSFont.DEFAULT_STRIKE_VALUE;
                            return;
                        }
                        case 9:
                        {
                            owner.subSupVal = RSFont.DEFAULT_SUBSUP_VALUE;
                            return;
                        }
                        case 10:
                        {
                            owner.underlineVal = RSFont.DEFAULT_UNDERLINE_VALUE;
                            return;
                        }
                        case 11:
                        {
                            owner.shadeVal = RSFont.DEFAULT_SHADE_VALUE;
                            return;
                        }
                        default:
                        {
                            // Reached for indexes 0 to 2 and for 12 or more. Field 2 has to use
                            // skipNextOptField instead.
                            throw SchemaException.err();
                        }
                    }
                }

                public virtual void done()
                {
                    // done may be called only once, and only after all 12 fields have been started
                    // or skipped.
                    SchemaException.ensure(owner.isDone == false);
                    // For example, if the stream stops after field 10, next is 11, this check
                    // throws, and field 10's open builder is never finished.
                    SchemaException.ensure(owner.next == 12);
                    // The last field (index 11) is still pending at this point, so it has to be
                    // finished here. Without this step, shadeVal would stay null and create would
                    // reject it.
                    this.disposePrevious();
                    // Set only after the last field has been finished. If the line above throws,
                    // isDone stays false and dispose keeps refusing.
                    owner.isDone = true;
                }

                /// <summary>
                /// Several FieldConstr objects over the same owner share all progress, because next
                /// and the slots belong to the owner.
                /// </summary>
                public FieldConstr(RSFont.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        /// <summary>
        /// Read-side match for FieldConstr. It gives each field as a SchemaTraverser by index:
        /// fontName, bold and italic are wrapped as SimpleVal, and the structured fields hand off
        /// to their own traverser().
        /// </summary>
        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : StructTraverser
        {
            /// <summary>
            /// The font being read. It never changes, so repeated reads of one index give the same
            /// value.
            /// </summary>
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSFont font;

            /// <summary>
            /// Field indexes follow the same 0–11 order as the builder. An index outside that range
            /// throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                // Unlike the builder, this allows random access: any index from 0 to 11, in any
                // order, as many times as needed.
                switch (fieldIndex)
                {
                    case 0:
                    {
                        // The read-side match for the SimpleConstr and asString pair used when
                        // building field 0.
                        return new SchemaTraverser(SimpleVal.createString(this.font.getFontName()));
                    }
                    case 1:
                    {
                        // fontSize is never null, so its traverser is called without a check.
                        // Field 2 is the only index with a null branch.
                        return this.font.getFontSize().traverser();
                    }
                    case 2:
                    {
                        // An absent density gives a null traverser. That null is how a reader
                        // tells "not present" apart from a present value.
                        if ((this.font.tryGetDensity() == null))
                        {
                            return null;
                        }
                        // tryGetDensity is read twice here. The field is readonly, so both reads
                        // return the same reference.
                        return this.font.tryGetDensity().traverser();
                    }
                    case 3:
                    {
                        return this.font.getNewDensity().traverser();
                    }
                    case 4:
                    {
                        return this.font.getColor().traverser();
                    }
                    case 5:
                    {
                        return this.font.getBgColor().traverser();
                    }
                    case 6:
                    {
                        // bold and italic are wrapped as simple bool values, matching the asBool
                        // unwrapping in the builder.
                        return new SchemaTraverser(SimpleVal.createBool(this.font.getBold()));
                    }
                    case 7:
                    {
                        return new SchemaTraverser(SimpleVal.createBool(this.font.getItalic()));
                    }
                    case 8:
                    {
                        // Fields 8 to 11 hand off to their own traversers. They are never null, so
                        // no check is needed.
                        return this.font.getStrike().traverser();
                    }
                    case 9:
                    {
                        return this.font.getSubSup().traverser();
                    }
                    case 10:
                    {
                        return this.font.getUnderline().traverser();
                    }
                    case 11:
                    {
                        return this.font.getShade().traverser();
                    }
                    default:
                    {
                        // Indexes outside 0 to 11 throw here, while isDefault returns false for
                        // them.
                        throw SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// This reports whether a field holds its schema default, so a writer can leave it out.
            /// Fields 0 to 2 have no default, and any index outside 3 to 11 falls through to false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                // For example, a font with a color eq to DEFAULT_COLOR_VALUE reports true for
                // index 4, and a writer can then leave that field out and rely on skipNextDefField
                // to restore the default on reading.
                switch (fieldIndex)
                {
                    case 3:
                    {
                        // The null branch handles a default of null. A font always has non-null
                        // values in these fields, so with a null default the result is false.
                        if (RSFont.DEFAULT_NEWDENSITY_VALUE == null)
                        {
                            return this.font.getNewDensity() == null;
                        }
                        // newDensity is compared with the default through Length.eq, so a font
                        // that was given an eq value directly through create also counts as
                        // default.
                        return this.font.getNewDensity() != null
                            && RSFont.DEFAULT_NEWDENSITY_VALUE.eq(this.font.getNewDensity());
                    }
                    case 4:
                    {
                        if (RSFont.DEFAULT_COLOR_VALUE == null)
                        {
                            return this.font.getColor() == null;
                        }
                        // A font whose color came from skipNextDefField holds the default instance
                        // itself, so eq compares that object with itself.
                        return this.font.getColor() != null
                            && RSFont.DEFAULT_COLOR_VALUE.eq(this.font.getColor());
                    }
                    case 5:
                    {
                        if (RSFont.DEFAULT_BGCOLOR_VALUE == null)
                        {
                            return this.font.getBgColor() == null;
                        }
                        // Same test for the transparent background default.
                        return this.font.getBgColor() != null
                            && RSFont.DEFAULT_BGCOLOR_VALUE.eq(this.font.getBgColor());
                    }
                    case 6:
                    {
                        // The default for bold is false, so a font that is not bold is at its
                        // default.
                        return !this.font.getBold();
                    }
                    case 7:
                    {
                        // Same rule as bold: a font that is not italic is at its default.
                        return !this.font.getItalic();
                    }
                    case 8:
                    {
                        if (RSFont.DEFAULT_STRIKE_VALUE == null)
                        {
                            return this.font.getStrike() == null;
                        }
                        // Fields 8 to 11 follow the same pattern against their "none" defaults.
                        return this.font.getStrike() != null
                            && RSFont.DEFAULT_STRIKE_VALUE.eq(this.font.getStrike());
                    }
                    case 9:
                    {
                        if (RSFont.DEFAULT_SUBSUP_VALUE == null)
                        {
                            return this.font.getSubSup() == null;
                        }
                        return this.font.getSubSup() != null
                            && RSFont.DEFAULT_SUBSUP_VALUE.eq(this.font.getSubSup());
                    }
                    case 10:
                    {
                        if (RSFont.DEFAULT_UNDERLINE_VALUE == null)
                        {
                            return this.font.getUnderline() == null;
                        }
                        return this.font.getUnderline() != null
                            && RSFont.DEFAULT_UNDERLINE_VALUE.eq(this.font.getUnderline());
                    }
                    case 11:
                    {
                        if (RSFont.DEFAULT_SHADE_VALUE == null)
                        {
                            return this.font.getShade() == null;
                        }
                        return this.font.getShade() != null
                            && RSFont.DEFAULT_SHADE_VALUE.eq(this.font.getShade());
                    }
                }
                // Reached for 0, 1 and 2 and for any index outside the switch, negative ones
                // included. Unlike tryGetField, this never throws for a bad index.
                return false;
            }

            public FieldTraverser(RSFont font)
            {
                // The traverser keeps a reference to the font and does not copy it. This is enough
                // because the font's fields are readonly.
                this.font = font;
            }
        }
    }
}
