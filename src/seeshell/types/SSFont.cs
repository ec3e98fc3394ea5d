/*
 * Describes a font as an immutable value made of boldness, italics, name, size, density and an
 * RGBColor. New fonts come from create. Each set* method returns a new SSFont that copies every
 * field except the one given, so you change a font by chaining calls such as
 * font.setBold(true).setFontSize(12). Equality compares all six fields through the static eq*
 * helpers, and GetHashCode folds the same six fields into a value cached on first use.
 */
using System;
using System.Text;
namespace seeshell {
    namespace types {
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
        public class SSFont : schema.runtime.datatypes.ImmObject {
            /// <summary>
            /// Cached hash; 0 marks it as not yet computed.
            /// </summary>
            int hash;
            const int TYPE_HASH = -1839899953;
            readonly Boolean bold;
            readonly Boolean italic;
            readonly String fontName;
            readonly int fontSize;
            readonly int density;
            readonly RGBColor color;
            /// <summary>
            /// Private, so instances come only from create and the set* methods, and those check
            /// fontName and color for null first.
            /// </summary>
            SSFont(Boolean bold, Boolean italic, String fontName, int fontSize, int density, RGBColor color) {
                hash = 0;
                this.bold = bold;
                this.italic = italic;
                this.fontName = fontName;
                this.fontSize = fontSize;
                this.density = density;
                this.color = color;
            }
            /// <summary>
            /// Only fontName and color must be non-null; size and density have no range check, so
            /// zero or negative values are accepted.
            /// </summary>
            public static SSFont create(Boolean bold, Boolean italic, String fontName, int fontSize, int density, RGBColor color) {
                schema.runtime.err.SchemaException.ensure(true);
                schema.runtime.err.SchemaException.ensure(true);
                schema.runtime.err.SchemaException.ensure(fontName != null);
                schema.runtime.err.SchemaException.ensure(true);
                schema.runtime.err.SchemaException.ensure(true);
                schema.runtime.err.SchemaException.ensure(color != null);
                return new SSFont(bold, italic, fontName, fontSize, density, color);
            }
            public virtual Boolean getBold() {
                return bold;
            }
            public virtual Boolean getItalic() {
                return italic;
            }
            public virtual String getFontName() {
                return fontName;
            }
            public virtual int getFontSize() {
                return fontSize;
            }
            public virtual int getDensity() {
                return density;
            }
            public virtual RGBColor getColor() {
                return color;
            }
            /// <summary>
            /// Returns a copy with only bold changed and leaves this font as it was. The cached
            /// hash is not carried over, because the constructor resets it to 0.
            /// </summary>
            public virtual SSFont setBold(Boolean bold) {
                schema.runtime.err.SchemaException.ensure(true);
                return new SSFont(bold, italic, fontName, fontSize, density, color);
            }
            public virtual SSFont setItalic(Boolean italic) {
                schema.runtime.err.SchemaException.ensure(true);
                return new SSFont(bold, italic, fontName, fontSize, density, color);
            }
            /// <summary>
            /// Uses the same copy pattern, but rejects a null name so that create's non-null rule
            /// holds for every font.
            /// </summary>
            public virtual SSFont setFontName(String fontName) {
                schema.runtime.err.SchemaException.ensure(fontName != null);
                return new SSFont(bold, italic, fontName, fontSize, density, color);
            }
            public virtual SSFont setFontSize(int fontSize) {
                schema.runtime.err.SchemaException.ensure(true);
                return new SSFont(bold, italic, fontName, fontSize, density, color);
            }
            public virtual SSFont setDensity(int density) {
                schema.runtime.err.SchemaException.ensure(true);
                return new SSFont(bold, italic, fontName, fontSize, density, color);
            }
            /// <summary>
            /// Rejects null here as create does, which GetHashCode relies on when it calls
            /// color.GetHashCode.
            /// </summary>
            public virtual SSFont setColor(RGBColor color) {
                schema.runtime.err.SchemaException.ensure(color != null);
                return new SSFont(bold, italic, fontName, fontSize, density, color);
            }
            public override Boolean Equals(Object obj) {
                return obj is SSFont && eq((SSFont)obj);
            }
            /// <summary>
            /// Compares the fields in declaration order and stops at the first mismatch; the same
            /// reference returns true without reading any field.
            /// </summary>
            public virtual Boolean eq(SSFont obj) {
                if (obj == null) {
                    return false;
                }
                if ((Object)this == (Object)obj) {
                    return true;
                }
                return eqBold(this, obj) && eqItalic(this, obj) && eqFontName(this, obj)
                    && eqFontSize(this, obj) && eqDensity(this, obj) && eqColor(this, obj);
            }
            static Boolean eqBold(SSFont o1, SSFont o2) {
                Boolean eq = o1.getBold();
                Boolean rors = o2.getBold();
                return (eq == rors);
            }
            static Boolean eqItalic(SSFont o1, SSFont o2) {
                Boolean eq = o1.getItalic();
                Boolean rors = o2.getItalic();
                return (eq == rors);
            }
            /// <summary>
            /// Compares names through the runtime's string equality, not by reference.
            /// </summary>
            static Boolean eqFontName(SSFont o1, SSFont o2) {
                String eq = o1.getFontName();
                String rors = o2.getFontName();
                if (eq == null) {
                    return rors == null;
                }
                return rors != null && com.ms.vjsharp.lang.StringImpl.equals(eq, rors);
            }
            static Boolean eqFontSize(SSFont o1, SSFont o2) {
                int eq = o1.getFontSize();
                int rors = o2.getFontSize();
                return (eq == rors);
            }
            static Boolean eqDensity(SSFont o1, SSFont o2) {
                int eq = o1.getDensity();
                int rors = o2.getDensity();
                return (eq == rors);
            }
            /// <summary>
            /// Delegates color comparison to RGBColor.eq rather than comparing references.
            /// </summary>
            static Boolean eqColor(SSFont o1, SSFont o2) {
                RGBColor eq = o1.getColor();
                RGBColor rors = o2.getColor();
                if (eq == null) {
                    return rors == null;
                }
                return rors != null && eq.eq(rors);
            }
            /// <summary>
            /// Produces a brace-delimited list such as {bold=true, italic=false, fontName=Serif,
            /// fontSize=12, density=1, color=...}, with the color shown through its own ToString.
            /// </summary>
            public override String ToString() {
                StringBuilder sb = new StringBuilder();
                sb.Append("{");
                sb.Append("bold=");
                sb.Append(getBold() ? "true" : "false");
                sb.Append(", ");
                sb.Append("italic=");
                sb.Append(getItalic() ? "true" : "false");
                sb.Append(", ");
                sb.Append("fontName=");
                sb.Append(getFontName());
                sb.Append(", ");
                sb.Append("fontSize=");
                sb.Append(getFontSize());
                sb.Append(", ");
                sb.Append("density=");
                sb.Append(getDensity());
                sb.Append(", ");
                sb.Append("color=");
                sb.Append(getColor());
                sb.Append("}");
                return sb.ToString();
            }
            /// <summary>
            /// XORs TYPE_HASH with one offset term per field, where each boolean selects between
            /// two fixed constants, and caches the result. A final value of 0 is swapped for
            /// TYPE_HASH so the cache check at the top stays meaningful.
            /// </summary>
            public override int GetHashCode() {
                if (hash == 0) {
                    int h = TYPE_HASH;
                    h ^= bold ? -606169131 : 606169130;
                    h ^= italic ? 1791722368 : -1791722369;
                    h ^= com.ms.vjsharp.lang.StringImpl.hashCode(fontName) + -1133940534;
                    h ^= fontSize + -1133783488;
                    h ^= density + -850954856;
                    h ^= color.GetHashCode() + -1610449901;
                    hash = h != 0 ? h : TYPE_HASH;
                }
                return hash;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }
}
