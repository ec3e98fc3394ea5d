/*
 * Holds an immutable record that pairs a Rect with a DrawColor background, both of which must be
 * non-null. create and the two setters are the only ways to build one. Each setter returns a new
 * record with one field replaced and leaves the receiver and its cached hash unchanged. Equality
 * compares the rect first and then the background color, each through its own eq method. The hash
 * is computed once, then cached.
 */
namespace seeshell.types
{
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawBgRect : ImmObject
    {
        
        /// <summary>
        /// Seeds the hash and stands in for a computed 0.
        /// </summary>
        private const int TYPE_HASH = 1405428301;
        
        /// <summary>
        /// Hash cache; 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        
        private readonly Rect rect;
        
        private readonly DrawColor bgColor;
        
        private DrawBgRect(Rect rect, DrawColor bgColor)
        {
			this.hash = 0;
            this.rect = rect;
            this.bgColor = bgColor;
        }
        
        /// <summary>
        /// Both fields are validated here because the private constructor checks nothing.
        /// </summary>
        public static DrawBgRect create(Rect rect, DrawColor bgColor)
        {
            SchemaException.ensure((rect != null));
            SchemaException.ensure((bgColor != null));
            return new DrawBgRect(rect, bgColor);
        }
        
        public virtual Rect getRect()
        {
            return this.rect;
        }
        
        public virtual DrawColor getBgColor()
        {
            return this.bgColor;
        }
        
        /// <summary>
        /// Copy-with: the new record's hash cache starts at 0 again.
        /// </summary>
        public virtual DrawBgRect setRect(Rect rect)
        {
            SchemaException.ensure((rect != null));
            return new DrawBgRect(rect, this.bgColor);
        }
        
        public virtual DrawBgRect setBgColor(DrawColor bgColor)
        {
            SchemaException.ensure((bgColor != null));
            return new DrawBgRect(this.rect, bgColor);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is DrawBgRect) 
                        && this.eq(((DrawBgRect)(obj))));
        }
        
        public virtual bool eq(DrawBgRect obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            // Returns false at the first mismatch, checking rect before bgColor.
            if (!(DrawBgRect.eqRect(this, obj)))
            {
                return false;
            }
            if (!(DrawBgRect.eqBgColor(this, obj)))
            {
                return false;
            }
            return true;
        }
        
        private static bool eqRect(DrawBgRect o1, DrawBgRect o2)
        {
            Rect val1;
            Rect val2;
            val1 = o1.getRect();
            val2 = o2.getRect();
            // Tolerates nulls, although create and the setters keep both fields non-null.
            return ((val1 == null) 
                        ? (val2 == null) 
                        : ((val2 != null) 
                            && val1.eq(val2)));
        }
        
        private static bool eqBgColor(DrawBgRect o1, DrawBgRect o2)
        {
            DrawColor val1;
            DrawColor val2;
            val1 = o1.getBgColor();
            val2 = o2.getBgColor();
            return ((val1 == null) 
                        ? (val2 == null) 
                        : ((val2 != null) 
                            && val1.eq(val2)));
        }
        
        public override string ToString()
        {
            StringBuffer sb;
            sb = new StringBuffer();
            sb.append("{");
            sb.append("rect=");
            // Produces {rect=..., bgColor=...}, using each field's ToString.
            sb.append(((object)(this.getRect())));
            sb.append(", ");
            sb.append("bgColor=");
            sb.append(((object)(this.getBgColor())));
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int result = DrawBgRect.TYPE_HASH;
                // Each field hash gets its own offset before the XOR, so the two fields do not
                // contribute in the same way. Both fields are dereferenced directly, which relies
                // on the non-null rule.
                result = (result ^ (this.rect.GetHashCode() + -605702348));
                result = (result ^ (this.bgColor.GetHashCode() 
                            + 1686435534));
                // A 0 result is replaced so that the cache is not treated as unset on later calls.
                this.hash = ((result != 0) 
                            ? result 
                            : DrawBgRect.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
