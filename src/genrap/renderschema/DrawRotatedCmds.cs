/*
 * Holds an immutable request to draw a nested DrawCmds group rotated by an angle around a pivot
 * point given by rotatex and rotatey. Instances come from create, where only the cmds reference
 * gets a real null check, or from the set methods, which copy the receiver's other three fields
 * into a new object. eq compares the angle with double ==, then the two pivot coordinates, then
 * delegates to DrawCmds.eq, so comparing two instances recurses into their nested commands.
 * ToString formats the angle through java.lang.Double.toString and the nested group through its
 * own ToString.
 */
namespace genrap.renderschema
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using com.ms.vjsharp.cor;
    
    
    // Implements class DrawRotatedCmds
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawRotatedCmds : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Seed constant with no reader in this class.
        /// </summary>
        private const int TYPE_HASH = 956337278;
        
        private int hash;
        
        /// <summary>
        /// Angle is the only double field; this class applies no range or unit to it.
        /// </summary>
        private readonly double angle;
        
        /// <summary>
        /// rotatex and rotatey are whole-number pivot coordinates stored as long.
        /// </summary>
        private readonly long rotatex;
        
        private readonly long rotatey;
        
        /// <summary>
        /// The nested command group is held by reference, so every instance derived through the
        /// setters shares the same DrawCmds object.
        /// </summary>
        private readonly DrawCmds cmds;
        
        /// <summary>
        /// Private; instances come from create or the setters, which require cmds to be non-null.
        /// </summary>
        private DrawRotatedCmds(double angle, long rotatex, long rotatey, DrawCmds cmds)
        {
            this.hash = 0;
            this.angle = angle;
            this.rotatex = rotatex;
            this.rotatey = rotatey;
            this.cmds = cmds;
        }
        
        /// <summary>
        /// Angle and pivot coordinates are unrestricted; NaN or infinite angles are accepted.
        /// </summary>
        public static DrawRotatedCmds create(double angle, long rotatex, long rotatey, DrawCmds cmds)
        {
            // The three constant true checks stand for angle, rotatex and rotatey in order; only
            // the fourth, on cmds, depends on the input.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((cmds != null));
            return new DrawRotatedCmds(angle, rotatex, rotatey, cmds);
        }
        
        public virtual double getAngle()
        {
            return this.angle;
        }
        
        public virtual long getRotatex()
        {
            return this.rotatex;
        }
        
        public virtual long getRotatey()
        {
            return this.rotatey;
        }
        
        public virtual DrawCmds getCmds()
        {
            return this.cmds;
        }
        
        public virtual DrawRotatedCmds setAngle(double angle)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // For example, r.setAngle(45.0) yields a new object with r's pivot and cmds, while r
            // keeps its previous angle.
            return new DrawRotatedCmds(angle, this.rotatex, this.rotatey, this.cmds);
        }
        
        public virtual DrawRotatedCmds setRotatex(long rotatex)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawRotatedCmds(this.angle, rotatex, this.rotatey, this.cmds);
        }
        
        public virtual DrawRotatedCmds setRotatey(long rotatey)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawRotatedCmds(this.angle, this.rotatex, rotatey, this.cmds);
        }
        
        public virtual DrawRotatedCmds setCmds(DrawCmds cmds)
        {
            // setCmds is the only setter whose check depends on its argument.
            schema.runtime.err.SchemaException.ensure((cmds != null));
            return new DrawRotatedCmds(this.angle, this.rotatex, this.rotatey, cmds);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is DrawRotatedCmds) 
                        && this.eq(((DrawRotatedCmds)(obj))));
        }
        
        public virtual bool eq(DrawRotatedCmds obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Angle is compared first, so with angles 90.0 and 180.0 the pivot comparisons and
            // DrawCmds.eq are never evaluated.
            return (((DrawRotatedCmds.eqAngle(this, obj) 
                        && DrawRotatedCmds.eqRotatex(this, obj)) 
                        && DrawRotatedCmds.eqRotatey(this, obj)) 
                        && DrawRotatedCmds.eqCmds(this, obj));
        }
        
        /// <summary>
        /// Uses double ==, so an instance whose angle is NaN is unequal to another with NaN, though
        /// eq returns true when an instance is compared with itself via the identity check.
        /// </summary>
        private static bool eqAngle(DrawRotatedCmds o1, DrawRotatedCmds o2)
        {
            double angle1 = o1.getAngle();
            double angle2 = o2.getAngle();
            // Under ==, 0.0 and -0.0 are equal, so angles of 0.0 and -0.0 count as the same
            // rotation.
            return (angle1 == angle2);
        }
        
        private static bool eqRotatex(DrawRotatedCmds o1, DrawRotatedCmds o2)
        {
            long rotatex1 = o1.getRotatex();
            long rotatex2 = o2.getRotatex();
            return (rotatex1 == rotatex2);
        }
        
        private static bool eqRotatey(DrawRotatedCmds o1, DrawRotatedCmds o2)
        {
            long rotatey1 = o1.getRotatey();
            long rotatey2 = o2.getRotatey();
            return (rotatey1 == rotatey2);
        }
        
        /// <summary>
        /// Nested command groups compare through DrawCmds.eq, so equality recurses into the whole
        /// group.
        /// </summary>
        private static bool eqCmds(DrawRotatedCmds o1, DrawRotatedCmds o2)
        {
            DrawCmds cmds1 = o1.getCmds();
            DrawCmds cmds2 = o2.getCmds();
            // Instances from create or the setters never hold null cmds, so in practice control
            // reaches cmds1.eq; two nulls would compare equal.
            if ((cmds1 == null))
            {
                return (cmds2 == null);
            }
            return ((cmds2 != null) 
                        && cmds1.eq(cmds2));
        }
        
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.Append("{");
            buffer.Append("angle=");
            // java.lang.Double.toString keeps Java number formatting, e.g. 90.0 rather than the
            // .NET form 90.
            buffer.Append(java.lang.Double.toString(this.getAngle()));
            // Pivot coordinates and cmds follow in field order, giving for example {angle=90.0,
            // rotatex=10, rotatey=20, cmds=...}.
            buffer.Append(", ");
            buffer.Append("rotatex=");
            buffer.Append(this.getRotatex());
            buffer.Append(", ");
            buffer.Append("rotatey=");
            buffer.Append(this.getRotatey());
            buffer.Append(", ");
            buffer.Append("cmds=");
            // Append(object) calls the DrawCmds ToString, so the nested group's text is written
            // inside these braces.
            buffer.Append(this.getCmds());
            buffer.Append("}");
            return buffer.ToString();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs first and its result is discarded; the returned object comes
            // from base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
