/*
 * Holds one immutable text-drawing instruction made of a position, bold and italic flags, font
 * name and size, a density value, the text and a colour. Instances are built only through create,
 * which checks the three strings, and each setter returns a new instance with one field replaced,
 * so an existing instance never changes. eq compares all nine fields by value, and GetHashCode
 * folds the same nine fields into a cached number, so equal instances hash alike and can serve as
 * dictionary keys. ToString prints every field in a brace-delimited key=value form.
 */
namespace genrap.renderschema
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using com.ms.vjsharp.cor;
    
    
    // Implements class DrawText
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawText : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Seed constant for the hash code.
        /// </summary>
        private const int TYPE_HASH = -762246991;
        
        /// <summary>
        /// Cache for GetHashCode, where zero means not yet computed; a computed hash that happens
        /// to be exactly zero is simply recomputed on each call, which costs time but always yields
        /// the same value.
        /// </summary>
        private int hash;
        
        private readonly long x;
        
        private readonly long y;
        
        private readonly bool bold;
        
        private readonly bool italic;
        
        private readonly string fontName;
        
        private readonly long fontSize;
        
        private readonly long density;
        
        private readonly string text;
        
        private readonly string color;
        
        /// <summary>
        /// Private so fontName, text and color are always non-null on every reachable instance.
        /// </summary>
        private DrawText(long x, long y, bool bold, bool italic, string fontName, long fontSize, long density, string text, string color)
        {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.bold = bold;
            this.italic = italic;
            this.fontName = fontName;
            this.fontSize = fontSize;
            this.density = density;
            this.text = text;
            this.color = color;
        }
        
        /// <summary>
        /// Only the three string fields are validated; size and density may be zero or negative,
        /// and empty strings pass.
        /// </summary>
        public static DrawText create(long x, long y, bool bold, bool italic, string fontName, long fontSize, long density, string text, string color)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((fontName != null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((text != null));
            schema.runtime.err.SchemaException.ensure((color != null));
            // All nine values are passed by position in declaration order; several share the type
            // long or string, so swapping two of them, such as x and fontSize, still compiles and
            // silently builds a different instance.
            return new DrawText(x, y, bold, italic, fontName, fontSize, density, text, color);
        }
        
        public virtual long getX()
        {
            return this.x;
        }
        
        public virtual long getY()
        {
            return this.y;
        }
        
        public virtual bool getBold()
        {
            return this.bold;
        }
        
        public virtual bool getItalic()
        {
            return this.italic;
        }
        
        public virtual string getFontName()
        {
            return this.fontName;
        }
        
        public virtual long getFontSize()
        {
            return this.fontSize;
        }
        
        public virtual long getDensity()
        {
            return this.density;
        }
        
        public virtual string getText()
        {
            return this.text;
        }
        
        public virtual string getColor()
        {
            return this.color;
        }
        
        /// <summary>
        /// The receiver is left as it was and only the returned instance carries the change, so a
        /// bare call like d.setX(5) without using its result has no effect on d.
        /// </summary>
        public virtual DrawText setX(long x)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(x, this.y, this.bold, this.italic, this.fontName, this.fontSize, this.density, this.text, this.color);
        }
        
        public virtual DrawText setY(long y)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(this.x, y, this.bold, this.italic, this.fontName, this.fontSize, this.density, this.text, this.color);
        }
        
        /// <summary>
        /// Like every setter here, builds a full copy; chaining n setters allocates n objects.
        /// </summary>
        public virtual DrawText setBold(bool bold)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(this.x, this.y, bold, this.italic, this.fontName, this.fontSize, this.density, this.text, this.color);
        }
        
        public virtual DrawText setItalic(bool italic)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(this.x, this.y, this.bold, italic, this.fontName, this.fontSize, this.density, this.text, this.color);
        }
        
        /// <summary>
        /// Only the new name is checked here; the text and colour carried over were already checked
        /// when this instance was built.
        /// </summary>
        public virtual DrawText setFontName(string fontName)
        {
            schema.runtime.err.SchemaException.ensure((fontName != null));
            return new DrawText(this.x, this.y, this.bold, this.italic, fontName, this.fontSize, this.density, this.text, this.color);
        }
        
        public virtual DrawText setFontSize(long fontSize)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(this.x, this.y, this.bold, this.italic, this.fontName, fontSize, this.density, this.text, this.color);
        }
        
        public virtual DrawText setDensity(long density)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(this.x, this.y, this.bold, this.italic, this.fontName, this.fontSize, density, this.text, this.color);
        }
        
        public virtual DrawText setText(string text)
        {
            schema.runtime.err.SchemaException.ensure((text != null));
            return new DrawText(this.x, this.y, this.bold, this.italic, this.fontName, this.fontSize, this.density, text, this.color);
        }
        
        public virtual DrawText setColor(string color)
        {
            schema.runtime.err.SchemaException.ensure((color != null));
            return new DrawText(this.x, this.y, this.bold, this.italic, this.fontName, this.fontSize, this.density, this.text, color);
        }
        
        public override bool Equals(object obj)
        {
            // The type test makes null or any unrelated object give false before eq is reached,
            // and a subclass instance also passes the test.
            return ((obj is DrawText) 
                        && this.eq(((DrawText)(obj))));
        }
        
        public override int GetHashCode()
        {
            // Two threads may both find zero and compute the hash, but each writes the same value,
            // since it depends only on fields that never change.
            if (this.hash == 0)
            {
                unchecked
                {
                    // Each step multiplies by 31 with wrap-around and adds one field's hash, so
                    // field order matters: x=1, y=2 gives (TYPE_HASH*31+1)*31+2 while x=2, y=1
                    // gives (TYPE_HASH*31+2)*31+1, which differ by 30.
                    int h = TYPE_HASH;
                    h = h * 31 + this.x.GetHashCode();
                    h = h * 31 + this.y.GetHashCode();
                    // A .NET bool hashes to 1 for true and 0 for false, so each flag shifts the
                    // result by at most one before the next multiply.
                    h = h * 31 + this.bold.GetHashCode();
                    h = h * 31 + this.italic.GetHashCode();
                    // These null guards match the null handling in eqFontName, eqText and eqColor,
                    // so hashing and equality agree even if a string field were null.
                    h = h * 31 + (this.fontName == null ? 0 : this.fontName.GetHashCode());
                    h = h * 31 + this.fontSize.GetHashCode();
                    h = h * 31 + this.density.GetHashCode();
                    h = h * 31 + (this.text == null ? 0 : this.text.GetHashCode());
                    h = h * 31 + (this.color == null ? 0 : this.color.GetHashCode());
                    // Stored only after all nine fields are mixed in, so another reader never sees
                    // a partly built hash in the field.
                    this.hash = h;
                }
            }
            return this.hash;
        }
        
        /// <summary>
        /// Nine fields compared in declaration order; the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(DrawText obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // A reference match skips all nine field comparisons.
            if (this == obj)
            {
                return true;
            }
            // The long and bool fields come first, so many unequal pairs are rejected by cheap
            // numeric tests before any string is compared.
            return ((((((((DrawText.eqX(this, obj) 
                        && DrawText.eqY(this, obj)) 
                        && DrawText.eqBold(this, obj)) 
                        && DrawText.eqItalic(this, obj)) 
                        && DrawText.eqFontName(this, obj)) 
                        && DrawText.eqFontSize(this, obj)) 
                        && DrawText.eqDensity(this, obj)) 
                        && DrawText.eqText(this, obj)) 
                        && DrawText.eqColor(this, obj));
        }
        
        private static bool eqX(DrawText o1, DrawText o2)
        {
            // Reads go through the virtual getters while GetHashCode reads the fields directly;
            // the two stay in agreement as long as each getter returns its own field.
            long x1 = o1.getX();
            long x2 = o2.getX();
            return (x1 == x2);
        }
        
        private static bool eqY(DrawText o1, DrawText o2)
        {
            long y1 = o1.getY();
            long y2 = o2.getY();
            return (y1 == y2);
        }
        
        private static bool eqBold(DrawText o1, DrawText o2)
        {
            bool bold1 = o1.getBold();
            bool bold2 = o2.getBold();
            return (bold1 == bold2);
        }
        
        private static bool eqItalic(DrawText o1, DrawText o2)
        {
            bool italic1 = o1.getItalic();
            bool italic2 = o2.getItalic();
            return (italic1 == italic2);
        }
        
        /// <summary>
        /// Font names compare case-sensitively by content, so "Arial" and "arial" differ.
        /// </summary>
        private static bool eqFontName(DrawText o1, DrawText o2)
        {
            string fontName1 = o1.getFontName();
            string fontName2 = o2.getFontName();
            if ((fontName1 == null))
            {
                return (fontName2 == null);
            }
            return ((fontName2 != null) 
                        && fontName1.Equals(fontName2));
        }
        
        private static bool eqFontSize(DrawText o1, DrawText o2)
        {
            long fontSize1 = o1.getFontSize();
            long fontSize2 = o2.getFontSize();
            return (fontSize1 == fontSize2);
        }
        
        private static bool eqDensity(DrawText o1, DrawText o2)
        {
            long density1 = o1.getDensity();
            long density2 = o2.getDensity();
            // Density is compared as a plain number with no tolerance, so 1 and 2 are different
            // values.
            return (density1 == density2);
        }
        
        /// <summary>
        /// Empty text is a valid value and is distinct from any non-empty text.
        /// </summary>
        private static bool eqText(DrawText o1, DrawText o2)
        {
            string text1 = o1.getText();
            string text2 = o2.getText();
            if ((text1 == null))
            {
                return (text2 == null);
            }
            return ((text2 != null) 
                        && text1.Equals(text2));
        }
        
        private static bool eqColor(DrawText o1, DrawText o2)
        {
            string color1 = o1.getColor();
            string color2 = o2.getColor();
            if ((color1 == null))
            {
                return (color2 == null);
            }
            // Colours compare as exact text, so two spellings such as "Red" and "red" count as
            // different.
            return ((color2 != null) 
                        && color1.Equals(color2));
        }
        
        public override string ToString()
        {
            // For x=10, y=20, bold true, italic false, fontName "Mono", fontSize 12, density 1,
            // text "Hi" and color "red" the result is {x=10, y=20, bold=true, italic=false,
            // fontName=Mono, fontSize=12, density=1, text=Hi, color=red}.
            StringBuilder buffer = new StringBuilder();
            buffer.Append("{");
            buffer.Append("x=");
            buffer.Append(this.getX());
            buffer.Append(", ");
            buffer.Append("y=");
            buffer.Append(this.getY());
            buffer.Append(", ");
            buffer.Append("bold=");
            // Writes lowercase true/false explicitly instead of the .NET Boolean form True/False.
            buffer.Append((this.getBold() ? "true" : "false"));
            buffer.Append(", ");
            buffer.Append("italic=");
            buffer.Append((this.getItalic() ? "true" : "false"));
            buffer.Append(", ");
            buffer.Append("fontName=");
            // The font name is written unquoted, the same way as the text field below.
            buffer.Append(this.getFontName());
            buffer.Append(", ");
            buffer.Append("fontSize=");
            buffer.Append(this.getFontSize());
            buffer.Append(", ");
            buffer.Append("density=");
            buffer.Append(this.getDensity());
            buffer.Append(", ");
            // Text is written raw with no quoting, so commas or braces inside it make the output
            // ambiguous to parse.
            buffer.Append("text=");
            buffer.Append(this.getText());
            buffer.Append(", ");
            buffer.Append("color=");
            buffer.Append(this.getColor());
            buffer.Append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// ObjectImpl.clone runs first and is declared to throw CloneNotSupportedException; if it
        /// returns, base.MemberwiseClone makes a shallow copy that shares the string references and
        /// keeps the cached hash, which stays valid because every field is copied unchanged.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
