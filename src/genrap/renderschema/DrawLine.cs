/*
 * Holds an immutable line record of four long coordinates, a LineStyle, a long thickness and a
 * color string. Instances come from the static create factory, which hands null checks on
 * lineStyle and color to SchemaException.ensure before calling the private constructor. Each set
 * method returns a fresh DrawLine with one field replaced and leaves the receiver as it was.
 * Equality walks all seven fields through per-field static helpers. The hash combines the
 * coordinates, thickness and color, and is cached in the hash field once it comes out nonzero.
 */
namespace genrap.renderschema
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using com.ms.vjsharp.cor;
    
    
    // Implements class DrawLine
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawLine : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Type-specific seed constant used as the starting value in GetHashCode.
        /// </summary>
        private const int TYPE_HASH = -762481800;
        
        /// <summary>
        /// Starts at zero and caches the value computed by GetHashCode on first use.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// All seven value fields are readonly and assigned only in the private constructor, so
        /// every change goes through a set method that builds a new instance.
        /// </summary>
        private readonly long x1;
        
        private readonly long y1;
        
        private readonly long x2;
        
        private readonly long y2;
        
        private readonly LineStyle lineStyle;
        
        private readonly long thickness;
        
        private readonly string color;
        
        private DrawLine(long x1, long y1, long x2, long y2, LineStyle lineStyle, long thickness, string color)
        {
            // Zero means "not yet computed", so every new instance, including those produced by
            // the set methods, starts with an uncached hash.
            this.hash = 0;
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            this.lineStyle = lineStyle;
            this.thickness = thickness;
            this.color = color;
        }
        
        public static DrawLine create(long x1, long y1, long x2, long y2, LineStyle lineStyle, long thickness, string color)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            // Only lineStyle and color are checked here; the long parameters cannot be null, and
            // any value, including negatives, passes through.
            schema.runtime.err.SchemaException.ensure((lineStyle != null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((color != null));
            return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
        }
        
        public virtual long getX1()
        {
            return this.x1;
        }
        
        public virtual long getY1()
        {
            return this.y1;
        }
        
        public virtual long getX2()
        {
            return this.x2;
        }
        
        public virtual long getY2()
        {
            return this.y2;
        }
        
        public virtual LineStyle getLineStyle()
        {
            return this.lineStyle;
        }
        
        public virtual long getThickness()
        {
            return this.thickness;
        }
        
        public virtual string getColor()
        {
            return this.color;
        }
        
        /// <summary>
        /// Returns a copy with only x1 replaced. For example, an instance with x1=0, y1=0, x2=10,
        /// y2=5 given setX1(3) yields one with x1=3 and the other fields unchanged, while the
        /// receiver still reports x1=0.
        /// </summary>
        public virtual DrawLine setX1(long x1)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawLine(x1, this.y1, this.x2, this.y2, this.lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setY1(long y1)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawLine(this.x1, y1, this.x2, this.y2, this.lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setX2(long x2)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawLine(this.x1, this.y1, x2, this.y2, this.lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setY2(long y2)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawLine(this.x1, this.y1, this.x2, y2, this.lineStyle, this.thickness, this.color);
        }
        
        /// <summary>
        /// Applies the same null check on lineStyle as create, so a replacement style cannot be
        /// null.
        /// </summary>
        public virtual DrawLine setLineStyle(LineStyle lineStyle)
        {
            schema.runtime.err.SchemaException.ensure((lineStyle != null));
            return new DrawLine(this.x1, this.y1, this.x2, this.y2, lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setThickness(long thickness)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawLine(this.x1, this.y1, this.x2, this.y2, this.lineStyle, thickness, this.color);
        }
        
        /// <summary>
        /// Applies the same null check on color as create.
        /// </summary>
        public virtual DrawLine setColor(string color)
        {
            schema.runtime.err.SchemaException.ensure((color != null));
            return new DrawLine(this.x1, this.y1, this.x2, this.y2, this.lineStyle, this.thickness, color);
        }
        
        /// <summary>
        /// The is test yields false for null and for any non-DrawLine, so eq is reached only with a
        /// DrawLine, including subclasses.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is DrawLine) 
                        && this.eq(((DrawLine)(obj))));
        }
        
        /// <summary>
        /// Uses a multiply-by-31 polynomial over the fields, starting from TYPE_HASH; unchecked
        /// lets the int wrap on overflow instead of throwing. lineStyle does not enter the hash, so
        /// lines differing only in style share a code, which still agrees with Equals. If the
        /// result happens to be 0, nothing is cached and it is recomputed on each call with the
        /// same outcome.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                unchecked
                {
                    int h = TYPE_HASH;
                    // long.GetHashCode folds the upper and lower 32 bits together with XOR; a
                    // small non-negative value such as 5 hashes to 5.
                    h = ((h * 31) + this.x1.GetHashCode());
                    h = ((h * 31) + this.y1.GetHashCode());
                    h = ((h * 31) + this.x2.GetHashCode());
                    h = ((h * 31) + this.y2.GetHashCode());
                    h = ((h * 31) + this.thickness.GetHashCode());
                    // A null color contributes 0 rather than throwing.
                    h = ((h * 31) + ((this.color == null) ? 0 : this.color.GetHashCode()));
                    this.hash = h;
                }
            }
            return this.hash;
        }
        
        /// <summary>
        /// Null yields false and the same reference yields true without comparing fields; otherwise
        /// the helpers run in field order and &amp;&amp; stops at the first mismatch.
        /// </summary>
        public virtual bool eq(DrawLine obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return ((((((DrawLine.eqX1(this, obj) 
                        && DrawLine.eqY1(this, obj)) 
                        && DrawLine.eqX2(this, obj)) 
                        && DrawLine.eqY2(this, obj)) 
                        && DrawLine.eqLineStyle(this, obj)) 
                        && DrawLine.eqThickness(this, obj)) 
                        && DrawLine.eqColor(this, obj));
        }
        
        private static bool eqX1(DrawLine o1, DrawLine o2)
        {
            long x1 = o1.getX1();
            long x2 = o2.getX1();
            return (x1 == x2);
        }
        
        private static bool eqY1(DrawLine o1, DrawLine o2)
        {
            long y1 = o1.getY1();
            long y2 = o2.getY1();
            return (y1 == y2);
        }
        
        private static bool eqX2(DrawLine o1, DrawLine o2)
        {
            long x1 = o1.getX2();
            long x2 = o2.getX2();
            return (x1 == x2);
        }
        
        private static bool eqY2(DrawLine o1, DrawLine o2)
        {
            long y1 = o1.getY2();
            long y2 = o2.getY2();
            return (y1 == y2);
        }
        
        /// <summary>
        /// Two null styles count as equal and one null counts as unequal; otherwise the comparison
        /// is delegated to LineStyle.eq.
        /// </summary>
        private static bool eqLineStyle(DrawLine o1, DrawLine o2)
        {
            LineStyle lineStyle1 = o1.getLineStyle();
            LineStyle lineStyle2 = o2.getLineStyle();
            if ((lineStyle1 == null))
            {
                return (lineStyle2 == null);
            }
            return ((lineStyle2 != null) 
                        && lineStyle1.eq(lineStyle2));
        }
        
        private static bool eqThickness(DrawLine o1, DrawLine o2)
        {
            long t1 = o1.getThickness();
            long t2 = o2.getThickness();
            return (t1 == t2);
        }
        
        /// <summary>
        /// string.Equals compares ordinally and case-sensitively, so "Red" and "red" are different
        /// colors.
        /// </summary>
        private static bool eqColor(DrawLine o1, DrawLine o2)
        {
            string color1 = o1.getColor();
            string color2 = o2.getColor();
            if ((color1 == null))
            {
                return (color2 == null);
            }
            return ((color2 != null) 
                        && color1.Equals(color2));
        }
        
        /// <summary>
        /// Produces text such as {x1=0, y1=0, x2=10, y2=5, lineStyle=..., thickness=1, color=red},
        /// where the style part is whatever LineStyle.ToString returns.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("{");
            buffer.Append("x1=");
            buffer.Append(this.getX1());
            buffer.Append(", ");
            buffer.Append("y1=");
            buffer.Append(this.getY1());
            buffer.Append(", ");
            buffer.Append("x2=");
            buffer.Append(this.getX2());
            buffer.Append(", ");
            buffer.Append("y2=");
            buffer.Append(this.getY2());
            buffer.Append(", ");
            buffer.Append("lineStyle=");
            buffer.Append(this.getLineStyle());
            buffer.Append(", ");
            buffer.Append("thickness=");
            buffer.Append(this.getThickness());
            buffer.Append(", ");
            buffer.Append("color=");
            buffer.Append(this.getColor());
            buffer.Append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Makes a shallow copy through base.MemberwiseClone after the ObjectImpl.clone call. The
        /// copy shares the lineStyle and color references and carries over any cached hash value.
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
