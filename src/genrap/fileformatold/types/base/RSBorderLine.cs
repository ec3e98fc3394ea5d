/*
 * Defines an immutable border-line value made of a line style, a thickness and a color, each
 * checked to be non-null when set. Instances come from create, from the set methods that return a
 * modified copy, or from the nested Constr. A schema-driven reader fills Constr field by field
 * through its FieldConstructor, in the fixed order line style, thickness, color, and dispose then
 * builds the value. Reading goes the other way through traverser, whose FieldTraverser hands out
 * sub-traversers by the same field indices and reports which fields equal their defaults. Equality
 * compares all three fields, and the hash code is computed once and cached.
 */
using System;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.@base
{

public class RSBorderLine : ImmObject
{
    public static readonly Schema SCHEMA = new Schema(typeof(RSBorderLine));
    public const String TYPE_NAME = 
        "RSBorderLine";
    /// <summary>
    /// Seed for GetHashCode, and the value cached instead when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1600033951;
    /// <summary>
    /// Lazily computed hash cache, where zero means not computed yet.
    /// </summary>
    private int hash;
    private readonly LineStyle lineStyle;
    private readonly Length thickness;
    private readonly Color color;
    /// <summary>
    /// Values that skipNextDefField stores when a reader omits a field, and that isDefault compares
    /// against when writing.
    /// </summary>
    private static readonly LineStyle DEFAULT_LINESTYLE_VALUE = LineStyle.createNone();
    private static readonly Length DEFAULT_THICKNESS_VALUE = Length.create(0, "pt");
    private static readonly Color DEFAULT_COLOR_VALUE = Color.createTransparent();
    
    /// <summary>
    /// Mutable builder with one slot pair per field: while field i is being read, its
    /// sub-constructor sits in the matching ConstrOrNull field, and once the reader moves on it is
    /// disposed into the matching Val field.
    /// </summary>
    public class Constr
    {
        /// <summary>
        /// Index of the next field to hand out, running from 0 to 3; isDone becomes true once done
        /// has seen all three fields.
        /// </summary>
        private int next;
        private bool isDone;
        private LineStyle.Constr lineStyleConstrOrNull;
        private Length.Constr thicknessConstrOrNull;
        private Color.Constr colorConstrOrNull;
        private LineStyle lineStyleVal;
        private Length thicknessVal;
        private Color colorVal;
        
        public Constr()
        {
            next = 0;
            isDone = false;
            lineStyleConstrOrNull = null;
            thicknessConstrOrNull = null;
            colorConstrOrNull = null;
        }
        
        /// <summary>
        /// The FieldConstructor shares this builder's state, so field calls made through the
        /// untyped handle fill this Constr.
        /// </summary>
        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new FieldConstructor(this));
        }
        
        /// <summary>
        /// Valid only after done has run; create then checks each collected value with
        /// SchemaException.ensure.
        /// </summary>
        public virtual RSBorderLine dispose()
        {
            SchemaException.ensure(isDone);
            return RSBorderLine.create(lineStyleVal, thicknessVal,
                colorVal);
        }
        
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        
        public class FieldConstructor : StructConstr
        {
            private Constr outer;
            
            /// <summary>
            /// Finishes the field handed out by the previous call, whose index is next - 1. For
            /// example, after nextFieldConstr gave out the thickness constructor, next is 2, so
            /// case 1 disposes it into thicknessVal. Case -1 covers the first call, when nothing
            /// has been handed out yet. A null sub-constructor means the field was filled by
            /// skipNextDefField, and its value is already set.
            /// </summary>
            private void disposePrevious()
            {
                switch (outer.next - 1)
                {
                    
                    case 0: 
                        if (outer.lineStyleConstrOrNull != null)
                        {
                            outer.lineStyleVal = outer.
                                lineStyleConstrOrNull.dispose();
                            outer.lineStyleConstrOrNull = null;
                        }
                        break;
                    
                    
                    case 1: 
                        if (outer.thicknessConstrOrNull != null)
                        {
                            outer.thicknessVal = outer.
                                thicknessConstrOrNull.dispose();
                            outer.thicknessConstrOrNull = null;
                        }
                        break;
                    
                    
                    case 2: 
                        if (outer.colorConstrOrNull != null)
                        {
                            outer.colorVal = outer.colorConstrOrNull.
                                dispose();
                            outer.colorConstrOrNull = null;
                        }
                        break;
                    
                    
                    case -1: 
                        break;
                    
                    
                    default: 
                        throw SchemaException.err();
                    
                }
            }
            
            /// <summary>
            /// The post-increment switches on the index before this call, so fields come out
            /// strictly in order and a fourth call throws.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
                disposePrevious();
                switch (outer.next++)
                {
                    
                    case 0: 
                        outer.lineStyleConstrOrNull = LineStyle.constructor();
                        return outer.lineStyleConstrOrNull.asUntyped();
                    
                    
                    case 1: 
                        outer.thicknessConstrOrNull = Length.constructor();
                        return outer.thicknessConstrOrNull.asUntyped();
                    
                    
                    case 2: 
                        outer.colorConstrOrNull = Color.constructor();
                        return outer.colorConstrOrNull.asUntyped();
                    
                    
                    default: 
                        throw SchemaException.err();
                    
                }
            }
            
            /// <summary>
            /// The type has no optional fields, so every call throws, after finishing the previous
            /// field and advancing next.
            /// </summary>
            public virtual void skipNextOptField()
            {
                disposePrevious();
                switch (outer.next++)
                {
                    
                    default: 
                        throw SchemaException.err();
                    
                }
            }
            
            /// <summary>
            /// Stores the field's default instead of reading it and leaves its sub-constructor slot
            /// null, so the next disposePrevious leaves the value alone.
            /// </summary>
            public virtual void skipNextDefField()
            {
                disposePrevious();
                switch (outer.next++)
                {
                    
                    case 0: 
                        outer.lineStyleVal = RSBorderLine.DEFAULT_LINESTYLE_VALUE;
                        break;
                    
                    
                    case 1: 
                        outer.thicknessVal = RSBorderLine.DEFAULT_THICKNESS_VALUE;
                        break;
                    
                    
                    case 2: 
                        outer.colorVal = RSBorderLine.DEFAULT_COLOR_VALUE;
                        break;
                    
                    
                    default: 
                        throw SchemaException.err();
                    
                }
            }
            
            /// <summary>
            /// Requires all three fields to have been handed out or skipped and allows only one
            /// completion. The final disposePrevious is needed because nothing else would finish
            /// the color field.
            /// </summary>
            public virtual void done()
            {
                SchemaException.ensure(!outer.isDone);
                SchemaException.ensure(outer.next == 3);
                disposePrevious();
                outer.isDone = true;
            }
            
            public FieldConstructor(Constr outer)
            {
                this.outer = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
            }
            
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    
    /// <summary>
    /// Performs no null checks; create and the set methods check their arguments before calling it.
    /// </summary>
    private RSBorderLine(LineStyle lineStyle, Length thickness, Color color)
    {
        hash = 0;
        this.lineStyle = lineStyle;
        this.thickness = thickness;
        this.color = color;
    }
    
    /// <summary>
    /// Each argument is checked with SchemaException.ensure before the instance is built.
    /// </summary>
    public static RSBorderLine create(LineStyle lineStyle, Length thickness,
        Color color)
    {
        SchemaException.ensure(lineStyle != null);
        SchemaException.ensure(thickness != null);
        SchemaException.ensure(color != null);
        return new RSBorderLine(lineStyle, thickness, color);
    }
    
    public virtual LineStyle getLineStyle()
    {
        return lineStyle;
    }
    
    public virtual Length getThickness()
    {
        return thickness;
    }
    
    public virtual Color getColor()
    {
        return color;
    }
    
    /// <summary>
    /// Returns a new instance with one field replaced and the other two shared; this instance stays
    /// unchanged because its fields are readonly.
    /// </summary>
    public virtual RSBorderLine setLineStyle(LineStyle lineStyle)
    {
        SchemaException.ensure(lineStyle != null);
        return new RSBorderLine(lineStyle, thickness, color);
    }
    
    public virtual RSBorderLine setThickness(Length thickness)
    {
        SchemaException.ensure(thickness != null);
        return new RSBorderLine(lineStyle, thickness, color);
    }
    
    public virtual RSBorderLine setColor(Color color)
    {
        SchemaException.ensure(color != null);
        return new RSBorderLine(lineStyle, thickness, color);
    }
    
    public override bool Equals(Object obj)
    {
        return obj is RSBorderLine ? eq((RSBorderLine) obj) : false;
    }
    
    /// <summary>
    /// A null argument gives false and the same reference gives true; otherwise all three fields
    /// must match by their own eq.
    /// </summary>
    public virtual bool eq(RSBorderLine obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this
            , obj);
    }
    
    /// <summary>
    /// Treats two nulls as equal and exactly one null as unequal; otherwise the result comes from
    /// LineStyle.eq.
    /// </summary>
    private static bool eqLineStyle(RSBorderLine o1, RSBorderLine o2)
    {
        LineStyle v1 = o1.getLineStyle();
        LineStyle v2 = o2.getLineStyle();
        return v1 == null ? v2 == null : (v2 != null && v1.eq(v2) ? 1 : 0) !=
            0;
    }
    
    private static bool eqThickness(RSBorderLine o1, RSBorderLine o2)
    {
        Length v1 = o1.getThickness();
        Length v2 = o2.getThickness();
        return v1 == null ? v2 == null : (v2 != null && v1.eq(v2) ? 1 : 0) !=
            0;
    }
    
    private static bool eqColor(RSBorderLine o1, RSBorderLine o2)
    {
        Color v1 = o1.getColor();
        Color v2 = o2.getColor();
        return v1 == null ? v2 == null : (v2 != null && v1.eq(v2) ? 1 : 0) !=
            0;
    }
    
    /// <summary>
    /// Produces text such as {lineStyle=..., thickness=..., color=...}, using each field's own
    /// string form.
    /// </summary>
    public override String ToString()
    {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("lineStyle=");
        sb.append((Object) getLineStyle());
        sb.append(", ");
        sb.append("thickness=");
        sb.append((Object) getThickness());
        sb.append(", ");
        sb.append("color=");
        sb.append((Object) getColor());
        sb.append("}");
        return sb.ToString();
    }
    
    /// <summary>
    /// All fields are readonly, so the first computed value stays valid for the object's lifetime.
    /// </summary>
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // Each field's hash gets its own offset before it is XORed in, so the same hash in two
            // fields does not simply cancel out.
            int h = TYPE_HASH;
            h ^= lineStyle.GetHashCode() + -1043412275;
            h ^= thickness.GetHashCode() + -243831772;
            h ^= color.GetHashCode() + -1610449901;
            // Zero is reserved to mean not computed, so a zero result is replaced by TYPE_HASH;
            // otherwise a zero hash would be recomputed on every call.
            hash = h == 0 ? RSBorderLine.TYPE_HASH : h;
        }
        return hash;
    }
    
    /// <summary>
    /// Returns a traverser backed by this instance, mirroring the field order that Constr uses for
    /// building.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser(new FieldTraverser(this));
    }
    
    public class FieldTraverser : StructTraverser
    {
        private RSBorderLine outer;
        
        /// <summary>
        /// Indices 0, 1 and 2 are line style, thickness and color, the same order that
        /// FieldConstructor hands them out; any other index throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {
                
                case 0: 
                    return outer.getLineStyle().traverser();
                
                case 1: 
                    return outer.getThickness().traverser();
                
                case 2: 
                    return outer.getColor().traverser();
                
                default: 
                    throw SchemaException.err();
                
            }
        }
        
        /// <summary>
        /// Compares each field with eq against the same defaults that skipNextDefField uses, so a
        /// field written as default reads back as default. Unknown indices return false rather than
        /// throwing, unlike tryGetField.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            switch (fieldIndex)
            {
                
                case 0: 
                    return RSBorderLine.DEFAULT_LINESTYLE_VALUE == null ?
                        outer.getLineStyle() == null : (outer.getLineStyle() != null
                        && RSBorderLine.DEFAULT_LINESTYLE_VALUE.eq(outer.
                        getLineStyle()) ? 1 : 0) != 0;
                
                case 1: 
                    return RSBorderLine.DEFAULT_THICKNESS_VALUE == null ? outer.
                        getThickness() == null : (outer.getThickness() != null &&
                        RSBorderLine.DEFAULT_THICKNESS_VALUE.eq(outer.getThickness
                        ()) ? 1 : 0) != 0;
                
                case 2: 
                    return RSBorderLine.DEFAULT_COLOR_VALUE == null ? outer.
                        getColor() == null : (outer.getColor() != null &&
                        RSBorderLine.DEFAULT_COLOR_VALUE.eq(outer.getColor()) ? 1
                        : 0) != 0;
                
                default: 
                    return false;
                
            }
        }
        
        public FieldTraverser(RSBorderLine outer)
        {
            this.outer = outer;
            if (outer == null)
            {
                ObjectImpl.getClass(outer);
            }
        }
        
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
    
    /// <summary>
    /// Each call returns a fresh builder with next at 0, so builders are single-use and are never
    /// shared between reads.
    /// </summary>
    public static Constr constructor()
    {
        return new Constr();
    }
    
    public virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}

}
