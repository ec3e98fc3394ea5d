/*
 * Holds one immutable path-drawing command made of a Path, a LineStyle, a thickness and a colour
 * string, all fixed at construction. Callers build an instance with create, which checks path,
 * lineStyle and color for null through SchemaException.ensure before calling the private
 * constructor. Variants come from the set methods, each of which checks only its own field and
 * returns a new object built from the receiver's other fields. Equals narrows the argument by type
 * and hands it to eq, which tests null and identity and then compares path, lineStyle, thickness
 * and color in that order.
 */
namespace genrap.renderschema
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using com.ms.vjsharp.cor;
    
    
    // Implements class DrawPath
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawPath : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Seed constant with no reader in this class; GetHashCode is not overridden here.
        /// </summary>
        private const int TYPE_HASH = -762370135;
        
        private int hash;
        
        private readonly Path path;
        
        private readonly LineStyle lineStyle;
        
        private readonly long thickness;
        
        /// <summary>
        /// The colour is kept as a plain string; nothing here checks its format, only that it is
        /// non-null.
        /// </summary>
        private readonly string color;
        
        /// <summary>
        /// All construction goes through create or setters so path, lineStyle and color stay
        /// non-null.
        /// </summary>
        private DrawPath(Path path, LineStyle lineStyle, long thickness, string color)
        {
            this.hash = 0;
            this.path = path;
            this.lineStyle = lineStyle;
            this.thickness = thickness;
            this.color = color;
        }
        
        /// <summary>
        /// Thickness is unchecked; any long, including zero or negative, is stored as given.
        /// </summary>
        public static DrawPath create(Path path, LineStyle lineStyle, long thickness, string color)
        {
            // The four ensure calls follow parameter order, so path is tested first and color
            // last; the third passes the constant true and so never fails.
            schema.runtime.err.SchemaException.ensure((path != null));
            schema.runtime.err.SchemaException.ensure((lineStyle != null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((color != null));
            // The object is created only after every check has run, and the Path and LineStyle
            // references are stored exactly as passed.
            return new DrawPath(path, lineStyle, thickness, color);
        }
        
        public virtual Path getPath()
        {
            return this.path;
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
        /// Returns a new DrawPath; the receiver keeps its old path.
        /// </summary>
        public virtual DrawPath setPath(Path path)
        {
            schema.runtime.err.SchemaException.ensure((path != null));
            // The other three fields are carried over from the receiver, so d.setPath(p2) keeps
            // d's lineStyle, thickness and color and differs from d only in path.
            return new DrawPath(path, this.lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawPath setLineStyle(LineStyle lineStyle)
        {
            schema.runtime.err.SchemaException.ensure((lineStyle != null));
            return new DrawPath(this.path, lineStyle, this.thickness, this.color);
        }
        
        public virtual DrawPath setThickness(long thickness)
        {
            // With the constant true check, any thickness, such as 0 or -3, produces a new
            // instance.
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawPath(this.path, this.lineStyle, thickness, this.color);
        }
        
        public virtual DrawPath setColor(string color)
        {
            schema.runtime.err.SchemaException.ensure((color != null));
            return new DrawPath(this.path, this.lineStyle, this.thickness, color);
        }
        
        public override bool Equals(object obj)
        {
            // The is test is false for null and for unrelated types, so Equals(null) returns false
            // without reaching eq, while a subclass instance passes the test and is cast.
            return ((obj is DrawPath) 
                        && this.eq(((DrawPath)(obj))));
        }
        
        /// <summary>
        /// Reference identity short-circuits the per-field walk; otherwise every field must match.
        /// </summary>
        public virtual bool eq(DrawPath obj)
        {
            // eq can be called directly with null, which Equals never does; that case returns
            // false.
            if ((obj == null))
            {
                return false;
            }
            // Reference identity returns true at once and skips the Path.eq and LineStyle.eq
            // calls.
            if (this == obj)
            {
                return true;
            }
            // The && chain evaluates left to right, so a path mismatch ends the comparison before
            // lineStyle, thickness or color are read.
            return (((DrawPath.eqPath(this, obj) 
                        && DrawPath.eqLineStyle(this, obj)) 
                        && DrawPath.eqThickness(this, obj)) 
                        && DrawPath.eqColor(this, obj));
        }
        
        /// <summary>
        /// Path equality is delegated to Path.eq, so its depth of comparison is whatever Path
        /// defines.
        /// </summary>
        private static bool eqPath(DrawPath o1, DrawPath o2)
        {
            Path path1 = o1.getPath();
            Path path2 = o2.getPath();
            // For objects from create or the setters both paths are non-null, so control reaches
            // path1.eq; the null branches make two null paths equal and a null path unequal to a
            // non-null one.
            if ((path1 == null))
            {
                return (path2 == null);
            }
            return ((path2 != null) 
                        && path1.eq(path2));
        }
        
        private static bool eqLineStyle(DrawPath o1, DrawPath o2)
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
        
        private static bool eqThickness(DrawPath o1, DrawPath o2)
        {
            long t1 = o1.getThickness();
            long t2 = o2.getThickness();
            // Thickness compares as exact long values, so 2 and 2 match while 2 and 3 do not.
            return (t1 == t2);
        }
        
        private static bool eqColor(DrawPath o1, DrawPath o2)
        {
            string color1 = o1.getColor();
            string color2 = o2.getColor();
            if ((color1 == null))
            {
                return (color2 == null);
            }
            // string.Equals is ordinal and case-sensitive, so colours "Blue" and "blue" make two
            // DrawPath values unequal.
            return ((color2 != null) 
                        && color1.Equals(color2));
        }
        
        /// <summary>
        /// Path and lineStyle are rendered through their own ToString; a null field would print as
        /// empty text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("{");
            // Output takes the form {path=..., lineStyle=..., thickness=2, color=red}, with fields
            // in declaration order.
            buffer.Append("path=");
            buffer.Append(this.getPath());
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

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs first and its result is discarded; the object handed back
            // comes from base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
