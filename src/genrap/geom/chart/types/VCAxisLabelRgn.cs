/*
 * Holds an immutable rectangle with x, y, w and h as longs, together with an axis direction and a
 * VCLabel. Values are built through create and changed only by the set methods, and each setter
 * returns a fresh instance with one field replaced. create and the direction and label setters
 * check for null through SchemaException.ensure, so a value made here carries both. eq compares
 * every field in declaration order, and Equals delegates to it; ToString writes the fields in that
 * same order.
 */
using java.lang;
using schema.runtime.err;
namespace genrap.geom.chart.types {
    public class VCAxisLabelRgn : schema.runtime.datatypes.ImmObject
        {
        private const int TYPE_HASH = 1745537875;

        private int hash = 0;

        private readonly long x;

        private readonly long y;

        private readonly long w;

        private readonly long h;

        private readonly VCAxisDirection direction;

        private readonly VCLabel label;

        /// <summary>
        /// Stores the values without checks. Callers reach it through create or a setter, and those
        /// perform the null checks on the reference fields.
        /// </summary>
        private VCAxisLabelRgn(long x, long y, long w, long h,
            VCAxisDirection direction, VCLabel label) : base()
            {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.direction = direction;
            this.label = label;
            }

        /// <summary>
        /// The direction and label are checked through SchemaException.ensure before the
        /// constructor runs, so a null is caught here rather than later in eq or ToString.
        /// </summary>
        public static VCAxisLabelRgn create(long x, long y, long w, long h,
            VCAxisDirection direction, VCLabel label)
            {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(label != null);
            return new VCAxisLabelRgn(x, y, w, h, direction, label);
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

        public virtual VCAxisDirection getDirection()
            {
            return this.direction;
            }

        public virtual VCLabel getLabel()
            {
            return this.label;
            }

        /// <summary>
        /// Returns a new region with only x changed and leaves the receiver as it was, so callers
        /// must use the returned value. setY, setW and setH follow the same pattern.
        /// </summary>
        public virtual VCAxisLabelRgn setX(long x)
            {
            SchemaException.ensure(true);
            return new VCAxisLabelRgn(x, this.y, this.w, this.h,
                this.direction, this.label);
            }

        public virtual VCAxisLabelRgn setY(long y)
            {
            SchemaException.ensure(true);
            return new VCAxisLabelRgn(this.x, y, this.w, this.h,
                this.direction, this.label);
            }

        public virtual VCAxisLabelRgn setW(long w)
            {
            SchemaException.ensure(true);
            return new VCAxisLabelRgn(this.x, this.y, w, this.h,
                this.direction, this.label);
            }

        public virtual VCAxisLabelRgn setH(long h)
            {
            SchemaException.ensure(true);
            return new VCAxisLabelRgn(this.x, this.y, this.w, h,
                this.direction, this.label);
            }

        /// <summary>
        /// Keeps the non-null rule from create, so a region cannot lose its direction through a
        /// setter.
        /// </summary>
        public virtual VCAxisLabelRgn setDirection(VCAxisDirection direction)
            {
            SchemaException.ensure(direction != null);
            return new VCAxisLabelRgn(this.x, this.y, this.w, this.h,
                direction, this.label);
            }

        public virtual VCAxisLabelRgn setLabel(VCLabel label)
            {
            SchemaException.ensure(label != null);
            return new VCAxisLabelRgn(this.x, this.y, this.w, this.h,
                this.direction, label);
            }

        public override bool Equals(object obj)
            {
            return obj is VCAxisLabelRgn && this.eq((VCAxisLabelRgn)obj);
            }

        /// <summary>
        /// Null gives false, and the same reference gives true without any field checks. Otherwise
        /// the per-field helpers are chained with &amp;&amp;, so the first mismatch ends the
        /// comparison. For example, two regions that differ only in h are compared on x, y and w,
        /// fail on h, and never reach the direction or label comparison.
        /// </summary>
        public virtual bool eq(VCAxisLabelRgn obj)
            {
            if (obj == null)
                {
                return false;
                }

            if (this == obj)
                {
                return true;
                }

            return VCAxisLabelRgn.eqX(this, obj) && VCAxisLabelRgn.eqY(this, obj)
                 && VCAxisLabelRgn.eqW(this, obj) && VCAxisLabelRgn.eqH(this, obj)
                 && VCAxisLabelRgn.eqDirection(this, obj) && VCAxisLabelRgn.eqLabel(this, obj);
            }

        /// <summary>
        /// Compares the long coordinates numerically; eqY, eqW and eqH do the same for their
        /// fields.
        /// </summary>
        private static bool eqX(VCAxisLabelRgn o1, VCAxisLabelRgn o2)
            {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
            }

        private static bool eqY(VCAxisLabelRgn o1, VCAxisLabelRgn o2)
            {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
            }

        private static bool eqW(VCAxisLabelRgn o1, VCAxisLabelRgn o2)
            {
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
            }

        private static bool eqH(VCAxisLabelRgn o1, VCAxisLabelRgn o2)
            {
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
            }

        /// <summary>
        /// Treats two nulls as equal and one null as unequal before calling eq, although create and
        /// the setters already keep direction non-null.
        /// </summary>
        private static bool eqDirection(VCAxisLabelRgn o1, VCAxisLabelRgn o2)
            {
            VCAxisDirection v1 = o1.getDirection();
            VCAxisDirection v2 = o2.getDirection();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        private static bool eqLabel(VCAxisLabelRgn o1, VCAxisLabelRgn o2)
            {
            VCLabel v1 = o1.getLabel();
            VCLabel v2 = o2.getLabel();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        /// <summary>
        /// Builds name=value pairs inside braces, separated by a comma and a space, in field order.
        /// For example, a region at x=10, y=0, w=80, h=20 yields text beginning {x=10, y=0, w=80,
        /// h=20, followed by direction and label.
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
            buff.append("direction=");
            buff.append(this.getDirection());
            buff.append(", ");
            buff.append("label=");
            buff.append(this.getLabel());
            buff.append("}");
            return buff.ToString();
            }

        public virtual object MemberwiseClone()
            {
            return base.MemberwiseClone();
            }
        }
}
