/*
 * Describes an axis area as an immutable value: a rectangle given by x, y, w and h, the Line drawn
 * for the axis, its VCAxisDirection and its Units. Instances come from create, which checks that
 * axis, direction and units are non-null. Each set method copies the other six fields into a new
 * instance, so the three references stay non-null across edits. Equals runs a type test and then
 * calls eq, and ToString lists the fields in the same order that eq checks them.
 */
using java.lang;
using schema.runtime.err;
namespace genrap.geom.chart.types {
    public class VCAxisRgn : schema.runtime.datatypes.ImmObject
        {
        private const int TYPE_HASH = 1076087307;

        private int hash = 0;

        private readonly long x;

        private readonly long y;

        private readonly long w;

        private readonly long h;

        private readonly Line axis;

        private readonly VCAxisDirection direction;

        private readonly Units units;

        /// <summary>
        /// Assigns the values without validation. The public entry points are create and the
        /// setters, which check the reference fields first.
        /// </summary>
        private VCAxisRgn(long x, long y, long w, long h, Line axis,
            VCAxisDirection direction, Units units) : base()
            {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.axis = axis;
            this.direction = direction;
            this.units = units;
            }

        /// <summary>
        /// Checks the three reference arguments in the order axis, direction, units before
        /// building, so when several are null the axis check is reached first.
        /// </summary>
        public static VCAxisRgn create(long x, long y, long w, long h, Line axis,
            VCAxisDirection direction, Units units)
            {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(axis != null);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(units != null);
            return new VCAxisRgn(x, y, w, h, axis, direction, units);
            }

        public virtual long getX()
            {
            return this.x;
            }

        public virtual long getY()
            {
            return this.y;
            }

        public virtual long getW()
            {
            return this.w;
            }

        public virtual long getH()
            {
            return this.h;
            }

        public virtual Line getAxis()
            {
            return this.axis;
            }

        public virtual VCAxisDirection getDirection()
            {
            return this.direction;
            }

        public virtual Units getUnits()
            {
            return this.units;
            }

        /// <summary>
        /// Each setter builds a whole new VCAxisRgn. For example, setW(120) on a region with w=100
        /// yields a second region with w=120, while the first still reports 100.
        /// </summary>
        public virtual VCAxisRgn setX(long x)
            {
            SchemaException.ensure(true);
            return new VCAxisRgn(x, this.y, this.w, this.h, this.axis, this.direction, this.units);
            }

        public virtual VCAxisRgn setY(long y)
            {
            SchemaException.ensure(true);
            return new VCAxisRgn(this.x, y, this.w, this.h, this.axis, this.direction, this.units);
            }

        public virtual VCAxisRgn setW(long w)
            {
            SchemaException.ensure(true);
            return new VCAxisRgn(this.x, this.y, w, this.h, this.axis, this.direction, this.units);
            }

        public virtual VCAxisRgn setH(long h)
            {
            SchemaException.ensure(true);
            return new VCAxisRgn(this.x, this.y, this.w, h, this.axis, this.direction, this.units);
            }

        /// <summary>
        /// The replacement line must be non-null, as in create.
        /// </summary>
        public virtual VCAxisRgn setAxis(Line axis)
            {
            SchemaException.ensure(axis != null);
            return new VCAxisRgn(this.x, this.y, this.w, this.h, axis, this.direction, this.units);
            }

        public virtual VCAxisRgn setDirection(VCAxisDirection direction)
            {
            SchemaException.ensure(direction != null);
            return new VCAxisRgn(this.x, this.y, this.w, this.h, this.axis, direction, this.units);
            }

        /// <summary>
        /// Applies the same non-null rule to units; without it a region could carry null units,
        /// which eq would treat as equal only to another null.
        /// </summary>
        public virtual VCAxisRgn setUnits(Units units)
            {
            SchemaException.ensure(units != null);
            return new VCAxisRgn(this.x, this.y, this.w, this.h, this.axis, this.direction, units);
            }

        /// <summary>
        /// The is test returns false for null and for other types, so eq receives only a VCAxisRgn
        /// from here.
        /// </summary>
        public override bool Equals(object obj)
            {
            return obj is VCAxisRgn && this.eq((VCAxisRgn)obj);
            }

        /// <summary>
        /// After the null and reference checks, the seven field comparisons run left to right and
        /// stop at the first false one. Coordinates are compared first, then axis, direction and
        /// units.
        /// </summary>
        public virtual bool eq(VCAxisRgn obj)
            {
            if (obj == null)
                {
                return false;
                }

            if (this == obj)
                {
                return true;
                }

            return VCAxisRgn.eqX(this, obj) && VCAxisRgn.eqY(this, obj) && VCAxisRgn.eqW(this, obj)
                 && VCAxisRgn.eqH(this, obj) && VCAxisRgn.eqAxis(this, obj)
                 && VCAxisRgn.eqDirection(this, obj) && VCAxisRgn.eqUnits(this, obj);
            }

        /// <summary>
        /// Compares the long values directly; eqY, eqW and eqH repeat this for the remaining
        /// coordinates.
        /// </summary>
        private static bool eqX(VCAxisRgn o1, VCAxisRgn o2)
            {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
            }

        private static bool eqY(VCAxisRgn o1, VCAxisRgn o2)
            {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
            }

        private static bool eqW(VCAxisRgn o1, VCAxisRgn o2)
            {
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
            }

        private static bool eqH(VCAxisRgn o1, VCAxisRgn o2)
            {
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
            }

        /// <summary>
        /// Calls Line.eq when both sides are non-null, so axis equality is whatever Line defines.
        /// The null branches treat two nulls as equal.
        /// </summary>
        private static bool eqAxis(VCAxisRgn o1, VCAxisRgn o2)
            {
            Line v1 = o1.getAxis();
            Line v2 = o2.getAxis();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        private static bool eqDirection(VCAxisRgn o1, VCAxisRgn o2)
            {
            VCAxisDirection v1 = o1.getDirection();
            VCAxisDirection v2 = o2.getDirection();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        private static bool eqUnits(VCAxisRgn o1, VCAxisRgn o2)
            {
            Units v1 = o1.getUnits();
            Units v2 = o2.getUnits();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        /// <summary>
        /// Writes the fields as name=value pairs inside braces, separated by a comma and a space,
        /// in the same order as the constructor parameters.
        /// </summary>
        public override string ToString()
            {
            StringBuffer buff = new StringBuffer();
            buff.append("{");
            buff.append("x=");
            buff.append(this.getX());
            buff.append(", ");
            buff.append("y=");
            buff.append(this.getY());
            buff.append(", ");
            buff.append("w=");
            buff.append(this.getW());
            buff.append(", ");
            buff.append("h=");
            buff.append(this.getH());
            buff.append(", ");
            buff.append("axis=");
            buff.append(this.getAxis());
            buff.append(", ");
            buff.append("direction=");
            buff.append(this.getDirection());
            buff.append(", ");
            buff.append("units=");
            buff.append(this.getUnits());
            buff.append("}");
            return buff.ToString();
            }

        public virtual object MemberwiseClone()
            {
            return base.MemberwiseClone();
            }
        }
}
