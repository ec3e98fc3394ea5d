/*
 * Describes a grid wall as an immutable value made of required lines, a required quadrangle and an
 * optional fill color. Create, setLines and setWall reject null for the required parts, setFill
 * accepts null, and every set method returns a new instance. Equality compares lines, wall and
 * fill in that order. The lazily computed hash code relies on the required fields never being
 * null.
 */
using schema.runtime.err;
using ocean.common;
using java.lang;

namespace genrap.geom.chart.types
{
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VCGridWall : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -177868803;
        private int hash;
        
        /// <summary>
        /// Lines and wall are required and are checked in create and in their set methods.
        /// </summary>
        private readonly Lines lines;
        private readonly Quadrangle wall;
        /// <summary>
        /// The fill is optional; null means no fill color was given.
        /// </summary>
        private readonly FillColor fill;

        private VCGridWall(Lines lines, Quadrangle wall, FillColor fill) {
            this.hash = 0; 
            this.lines = lines;
            this.wall = wall;
            this.fill = fill;
        }

        /// <summary>
        /// For example, create(l, q, null) gives a wall with no fill, while create(null, q, f)
        /// fails the first ensure before any instance exists.
        /// </summary>
        public static VCGridWall create(Lines lines, Quadrangle wall, FillColor fillOrNull) {
            SchemaException.ensure(lines != null);
            SchemaException.ensure(wall != null);
            return new VCGridWall(lines, wall, fillOrNull);
        }

        public virtual Lines getLines() {
            return lines;
        }

        public virtual Quadrangle getWall() {
            return wall;
        }

        public virtual FillColor tryGetFill() {
            return fill;
        }

        public virtual VCGridWall setLines(Lines lines) {
            SchemaException.ensure(lines != null);
            return new VCGridWall(lines, wall, fill);
        }

        public virtual VCGridWall setWall(Quadrangle wall) {
            SchemaException.ensure(wall != null);
            return new VCGridWall(lines, wall, fill);
        }

        /// <summary>
        /// There is no check, so passing null removes the fill in the copy.
        /// </summary>
        public virtual VCGridWall setFill(FillColor fillOrNull) {
            return new VCGridWall(lines, wall, fillOrNull);
        }

        public override bool Equals(object obj) {
            return obj is VCGridWall && eq((VCGridWall)obj);
        }

        public virtual bool eq(VCGridWall obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The comparison stops at the first differing part, checking lines, then wall, then
            // fill.
            return (
                eqLines(this, obj) &&
                eqWall(this, obj) &&
                eqFill(this, obj)
            );
        }

        private static bool eqLines(VCGridWall o1, VCGridWall o2) {
            Lines lines1 = o1.getLines();
            Lines lines2 = o2.getLines();
            return
                lines1 == null ? lines2 == null : lines2 != null && lines1.eq(lines2)
            ;
        }

        private static bool eqWall(VCGridWall o1, VCGridWall o2) {
            Quadrangle wall1 = o1.getWall();
            Quadrangle wall2 = o2.getWall();
            return
                wall1 == null ? wall2 == null : wall2 != null && wall1.eq(wall2)
            ;
        }

        private static bool eqFill(VCGridWall o1, VCGridWall o2) {
            FillColor fill1 = o1.tryGetFill();
            FillColor fill2 = o2.tryGetFill();
            return
                fill1 == null ? fill2 == null : fill2 != null && fill1.eq(fill2)
            ;
        }

        /// <summary>
        /// Prints {lines=..., wall=..., fill=...}, with null written for a missing fill.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("lines=");
            sb.append(getLines());
            sb.append(", ");
            sb.append("wall=");
            sb.append(getWall());
            sb.append(", ");
            sb.append("fill=");
            sb.append(tryGetFill());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Lines and wall are dereferenced without a null test. This relies on the ensure
                // checks in create, setLines and setWall, which keep both non-null in every
                // instance.
                h ^= lines.GetHashCode() + -1602315345;
                h ^= wall.GetHashCode() + -605556966;
                // The fill may be null, in which case it contributes only its bare constant.
                h ^= fill != null ? fill.GetHashCode() + -606055725 : -606055725;
                // A zero result would look like an uncomputed cache, so it is stored as TYPE_HASH
                // instead.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone after calling ObjectImpl.clone(this),
        /// so the lines, wall and fill objects are shared with the original.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
