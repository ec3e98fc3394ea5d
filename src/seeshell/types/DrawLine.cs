/*
 * Holds an immutable command for a line from (x1, y1) to (x2, y2), with a LineStyle, an integer
 * thickness and a DrawColor. create and the seven setters build instances. lineStyle and color are
 * required to be non-null, while the coordinates and thickness take any int. Each setter copies
 * every field except the one it replaces, and the copy recomputes its own hash. eq walks all seven
 * fields in declaration order, and GetHashCode caches an XOR of per-field offset terms.
 */
namespace seeshell.types
{
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawLine : ImmObject
    {
        
        /// <summary>
        /// Seeds the hash and stands in for a computed 0.
        /// </summary>
        private const int TYPE_HASH = -762481800;
        
        /// <summary>
        /// Hash cache; 0 marks it as unset.
        /// </summary>
        private int hash;
        
        private readonly int x1;
        
        private readonly int y1;
        
        private readonly int x2;
        
        private readonly int y2;
        
        /// <summary>
        /// Required; compared with LineStyle.eq and hashed directly.
        /// </summary>
        private readonly LineStyle lineStyle;
        
        /// <summary>
        /// Not range-checked here, so 0 or a negative value is stored as given.
        /// </summary>
        private readonly int thickness;
        
        /// <summary>
        /// A required DrawColor, which may itself carry an optional xor component.
        /// </summary>
        private readonly DrawColor color;
        
        /// <summary>
        /// Performs no checks. Only create and the setters validate, and since this constructor is
        /// private, every instance passes through one of them.
        /// </summary>
        private DrawLine(int x1, int y1, int x2, int y2, LineStyle lineStyle, int thickness, DrawColor color)
        {
			this.hash = 0;
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            this.lineStyle = lineStyle;
            this.thickness = thickness;
            this.color = color;
        }
        
        /// <summary>
        /// The parameter order is the four endpoint ints, then style, then thickness, then color.
        /// Swapping x2 and y1 still compiles, because they share a type.
        /// </summary>
        public static DrawLine create(int x1, int y1, int x2, int y2, LineStyle lineStyle, int thickness, DrawColor color)
        {
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            // The two reference fields are checked for null here, and GetHashCode later
            // dereferences both without checking.
            SchemaException.ensure((lineStyle != null));
            SchemaException.ensure((true));
            SchemaException.ensure((color != null));
            return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
        }
        
        public virtual int getX1()
        {
            return this.x1;
        }
        
        public virtual int getY1()
        {
            return this.y1;
        }
        
        public virtual int getX2()
        {
            return this.x2;
        }
        
        public virtual int getY2()
        {
            return this.y2;
        }
        
        public virtual LineStyle getLineStyle()
        {
            return this.lineStyle;
        }
        
        public virtual int getThickness()
        {
            return this.thickness;
        }
        
        public virtual DrawColor getColor()
        {
            return this.color;
        }
        
        /// <summary>
        /// Builds a fresh instance from the current fields with x1 replaced; the receiver keeps its
        /// values and its cached hash.
        /// </summary>
        public virtual DrawLine setX1(int x1)
        {
            SchemaException.ensure((true));
            return new DrawLine(x1, this.y1, this.x2, this.y2, this.lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setY1(int y1)
        {
            SchemaException.ensure((true));
            return new DrawLine(this.x1, y1, this.x2, this.y2, this.lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setX2(int x2)
        {
            SchemaException.ensure((true));
            return new DrawLine(this.x1, this.y1, x2, this.y2, this.lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setY2(int y2)
        {
            SchemaException.ensure((true));
            return new DrawLine(this.x1, this.y1, this.x2, y2, this.lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setLineStyle(LineStyle lineStyle)
        {
            // Keeps lineStyle non-null in copies, as create does.
            SchemaException.ensure((lineStyle != null));
            return new DrawLine(this.x1, this.y1, this.x2, this.y2, lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawLine setThickness(int thickness)
        {
            SchemaException.ensure((true));
            return new DrawLine(this.x1, this.y1, this.x2, this.y2, this.lineStyle, thickness, this.color);
        }
        
        public virtual DrawLine setColor(DrawColor color)
        {
            // Keeps color non-null in copies.
            SchemaException.ensure((color != null));
            return new DrawLine(this.x1, this.y1, this.x2, this.y2, this.lineStyle, this.thickness, color);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is DrawLine) 
                        && this.eq(((DrawLine)(obj))));
        }
        
        /// <summary>
        /// Returns false at the first mismatch, comparing x1, y1, x2, y2, style, thickness and then
        /// color. A line and its reverse, with the endpoints swapped, are therefore not equal.
        /// </summary>
        public virtual bool eq(DrawLine obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if (!(DrawLine.eqX1(this, obj)))
            {
                return false;
            }
            if (!(DrawLine.eqY1(this, obj)))
            {
                return false;
            }
            if (!(DrawLine.eqX2(this, obj)))
            {
                return false;
            }
            if (!(DrawLine.eqY2(this, obj)))
            {
                return false;
            }
            if (!(DrawLine.eqLineStyle(this, obj)))
            {
                return false;
            }
            if (!(DrawLine.eqThickness(this, obj)))
            {
                return false;
            }
            if (!(DrawLine.eqColor(this, obj)))
            {
                return false;
            }
            return true;
        }
        
        private static bool eqX1(DrawLine o1, DrawLine o2)
        {
            int val1;
            int val2;
            val1 = o1.getX1();
            val2 = o2.getX1();
            return (val1 == val2);
        }
        
        private static bool eqY1(DrawLine o1, DrawLine o2)
        {
            int val1;
            int val2;
            val1 = o1.getY1();
            val2 = o2.getY1();
            return (val1 == val2);
        }
        
        private static bool eqX2(DrawLine o1, DrawLine o2)
        {
            int val1;
            int val2;
            val1 = o1.getX2();
            val2 = o2.getX2();
            return (val1 == val2);
        }
        
        private static bool eqY2(DrawLine o1, DrawLine o2)
        {
            int val1;
            int val2;
            val1 = o1.getY2();
            val2 = o2.getY2();
            return (val1 == val2);
        }
        
        private static bool eqLineStyle(DrawLine o1, DrawLine o2)
        {
            LineStyle val1;
            LineStyle val2;
            val1 = o1.getLineStyle();
            val2 = o2.getLineStyle();
            // Tolerates nulls, although the guards keep lineStyle non-null.
            return ((val1 == null) 
                        ? (val2 == null) 
                        : ((val2 != null) 
                            && val1.eq(val2)));
        }
        
        private static bool eqThickness(DrawLine o1, DrawLine o2)
        {
            int val1;
            int val2;
            val1 = o1.getThickness();
            val2 = o2.getThickness();
            return (val1 == val2);
        }
        
        private static bool eqColor(DrawLine o1, DrawLine o2)
        {
            DrawColor val1;
            DrawColor val2;
            val1 = o1.getColor();
            val2 = o2.getColor();
            // Delegates to DrawColor.eq, which compares base and the optional xor.
            return ((val1 == null) 
                        ? (val2 == null) 
                        : ((val2 != null) 
                            && val1.eq(val2)));
        }
        
        /// <summary>
        /// Produces {x1=.., y1=.., x2=.., y2=.., lineStyle=.., thickness=.., color=..}, with each
        /// reference field printed through its own ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb;
            sb = new StringBuffer();
            sb.append("{");
            sb.append("x1=");
            sb.append(this.getX1());
            sb.append(", ");
            sb.append("y1=");
            sb.append(this.getY1());
            sb.append(", ");
            sb.append("x2=");
            sb.append(this.getX2());
            sb.append(", ");
            sb.append("y2=");
            sb.append(this.getY2());
            sb.append(", ");
            sb.append("lineStyle=");
            sb.append(((object)(this.getLineStyle())));
            sb.append(", ");
            sb.append("thickness=");
            sb.append(this.getThickness());
            sb.append(", ");
            sb.append("color=");
            sb.append(((object)(this.getColor())));
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int result = DrawLine.TYPE_HASH;
                // Each coordinate has its own offset, so reversing the endpoints generally gives a
                // different hash, which fits eq treating a reversed line as different. In an
                // unchecked context the sums wrap.
                result = (result ^ (this.x1 + -1345880055));
                result = (result ^ (this.y1 + -1345880024));
                result = (result ^ (this.x2 + -1345880054));
                result = (result ^ (this.y2 + -1345880023));
                // lineStyle and, two lines below, color are dereferenced directly, which relies on
                // the non-null checks in create and the setters.
                result = (result ^ (this.lineStyle.GetHashCode() + -1043412275));
                result = (result ^ (this.thickness + -243831772));
                result = (result ^ (this.color.GetHashCode() + -1610449901));
                // A 0 result becomes TYPE_HASH so that the cache is not read as unset and
                // recomputed on each call.
                this.hash = ((result != 0) ? result : DrawLine.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
