/*
 * Pairs a label string with an RSFont as an immutable value. Both parts must be non-null, which
 * create and each setter check, and every change yields a new instance. Equality uses string
 * Equals for the text and RSFont.eq for the font. The hash combines both once and is then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    public class RSChartLabel : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1657161001;
        private int hash;
        private readonly string text;
        private readonly RSFont font;
        private RSChartLabel(string text, RSFont font)
        {
            hash = 0;
            this.text = text;
            this.font = font;
        }
        public static RSChartLabel create(string text, RSFont font)
        {
            // An empty string passes; only null is rejected.
            SchemaException.ensure(text != null);
            SchemaException.ensure(font != null);
            return new RSChartLabel(text, font);
        }
        public virtual string getText()
        {
            return text;
        }
        public virtual RSFont getFont()
        {
            return font;
        }
        /// <summary>
        /// The font reference carries over unchanged into the new label.
        /// </summary>
        public virtual RSChartLabel setText(string text)
        {
            SchemaException.ensure(text != null);
            return new RSChartLabel(text, font);
        }
        public virtual RSChartLabel setFont(RSFont font)
        {
            SchemaException.ensure(font != null);
            return new RSChartLabel(text, font);
        }
        public override bool Equals(object obj)
        {
            return obj is RSChartLabel && eq((RSChartLabel)obj);
        }
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise text and then font are
        /// compared, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(RSChartLabel obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqText(this, obj) && eqFont(this, obj);
        }
        private static bool eqText(RSChartLabel o1, RSChartLabel o2)
        {
            string text1 = o1.getText();
            string text2 = o2.getText();
            // string.Equals is ordinal and case-sensitive, so "A" and "a" make different labels.
            return (text1 == null) ? text2 == null : (text2 != null && text1.Equals(text2));
        }
        private static bool eqFont(RSChartLabel o1, RSChartLabel o2)
        {
            RSFont font1 = o1.getFont();
            RSFont font2 = o2.getFont();
            return (font1 == null) ? font2 == null : (font2 != null && font1.eq(font2));
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("text=");
            // The text is appended as is, without quoting.
            sb.append(getText());
            sb.append(", ");
            sb.append("font=");
            sb.append((object)getFont());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hash1 = TYPE_HASH;
                // Text is hashed through the J# StringImpl.hashCode routine, not
                // string.GetHashCode.
                hash1 ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
                hash1 ^= font.GetHashCode() + -606049889;
                // Zero is reserved as the not-yet-computed marker, so a zero result is replaced by
                // TYPE_HASH.
                hash = (hash1 != 0) ? hash1 : TYPE_HASH;
            }
            return hash;
        }
    }
}
