/*
 * Holds the x, y, w, h rectangle for an axis value area, along with its direction and the VCLabels
 * shown there, as an immutable value object. create checks that direction and labels are non-null.
 * Each set method returns a copy with one field replaced, so those two references stay non-null
 * for any instance built through this class. eq compares all six fields in order and backs Equals,
 * and ToString prints them in the same order.
 */
using java.lang;
using schema.runtime.err;
namespace genrap.geom.chart.types {
    public class VCAxisValuesRgn : schema.runtime.datatypes.ImmObject
        {
        private const int TYPE_HASH = -1879909367;

        private int hash = 0;

        private readonly long x;

        private readonly long y;

        private readonly long w;

        private readonly long h;

        private readonly VCAxisDirection direction;

        private readonly VCLabels labels;

        /// <summary>
        /// Copies the arguments without checks; create and the setters validate before calling it.
        /// </summary>
        private VCAxisValuesRgn(long x, long y, long w, long h,
            VCAxisDirection direction, VCLabels labels) : base()
            {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.direction = direction;
            this.labels = labels;
            }

        /// <summary>
        /// Checks direction before labels, so when both are null the direction check is reached
        /// first.
        /// </summary>
        public static VCAxisValuesRgn create(long x, long y, long w, long h,
            VCAxisDirection direction, VCLabels labels)
            {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(labels != null);
            return new VCAxisValuesRgn(x, y, w, h, direction, labels);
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

        public virtual VCLabels getLabels()
            {
            return this.labels;
            }

        /// <summary>
        /// Only x differs in the returned instance, and the receiver is unchanged. setY, setW and
        /// setH work the same way for their fields.
        /// </summary>
        public virtual VCAxisValuesRgn setX(long x)
            {
            SchemaException.ensure(true);
            return new VCAxisValuesRgn(x, this.y, this.w, this.h,
                this.direction, this.labels);
            }

        public virtual VCAxisValuesRgn setY(long y)
            {
            SchemaException.ensure(true);
            return new VCAxisValuesRgn(this.x, y, this.w, this.h,
                this.direction, this.labels);
            }

        public virtual VCAxisValuesRgn setW(long w)
            {
            SchemaException.ensure(true);
            return new VCAxisValuesRgn(this.x, this.y, w, this.h,
                this.direction, this.labels);
            }

        public virtual VCAxisValuesRgn setH(long h)
            {
            SchemaException.ensure(true);
            return new VCAxisValuesRgn(this.x, this.y, this.w, h,
                this.direction, this.labels);
            }

        public virtual VCAxisValuesRgn setDirection(VCAxisDirection direction)
            {
            SchemaException.ensure(direction != null);
            return new VCAxisValuesRgn(this.x, this.y, this.w, this.h,
                direction, this.labels);
            }

        /// <summary>
        /// Rejects null, so a replaced label set keeps the rule that create enforces.
        /// </summary>
        public virtual VCAxisValuesRgn setLabels(VCLabels labels)
            {
            SchemaException.ensure(labels != null);
            return new VCAxisValuesRgn(this.x, this.y, this.w, this.h,
                this.direction, labels);
            }

        /// <summary>
        /// Returns false for null or any other type before calling eq.
        /// </summary>
        public override bool Equals(object obj)
            {
            return obj is VCAxisValuesRgn && this.eq((VCAxisValuesRgn)obj);
            }

        /// <summary>
        /// Null yields false and identical references yield true at once; otherwise each field
        /// helper is called in turn until one fails. For two regions equal in position and size but
        /// with different directions, eqDirection returns false and eqLabels is never called.
        /// </summary>
        public virtual bool eq(VCAxisValuesRgn obj)
            {
            if (obj == null)
                {
                return false;
                }

            if (this == obj)
                {
                return true;
                }

            return VCAxisValuesRgn.eqX(this, obj) && VCAxisValuesRgn.eqY(this, obj)
                 && VCAxisValuesRgn.eqW(this, obj) && VCAxisValuesRgn.eqH(this, obj)
                 && VCAxisValuesRgn.eqDirection(this, obj) && VCAxisValuesRgn.eqLabels(this, obj);
            }

        /// <summary>
        /// Compares the long values directly; the Y, W and H helpers repeat it for their fields.
        /// </summary>
        private static bool eqX(VCAxisValuesRgn o1, VCAxisValuesRgn o2)
            {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
            }

        private static bool eqY(VCAxisValuesRgn o1, VCAxisValuesRgn o2)
            {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
            }

        private static bool eqW(VCAxisValuesRgn o1, VCAxisValuesRgn o2)
            {
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
            }

        private static bool eqH(VCAxisValuesRgn o1, VCAxisValuesRgn o2)
            {
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
            }

        /// <summary>
        /// Uses VCAxisDirection.eq, which compares the stored variant. Two references to the same
        /// constant therefore compare equal, and horizontal never equals vertical.
        /// </summary>
        private static bool eqDirection(VCAxisValuesRgn o1, VCAxisValuesRgn o2)
            {
            VCAxisDirection v1 = o1.getDirection();
            VCAxisDirection v2 = o2.getDirection();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        /// <summary>
        /// Calls VCLabels.eq when both are present, so labels equality is defined by that type. The
        /// null cases match only null with null.
        /// </summary>
        private static bool eqLabels(VCAxisValuesRgn o1, VCAxisValuesRgn o2)
            {
            VCLabels v1 = o1.getLabels();
            VCLabels v2 = o2.getLabels();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

        /// <summary>
        /// Produces text in the form {x=..., y=..., w=..., h=..., direction=..., labels=...}. For a
        /// region at x=0, y=300, w=400, h=30, the text begins {x=0, y=300, w=400, h=30,.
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
            buff.append("labels=");
            buff.append(this.getLabels());
            buff.append("}");
            return buff.ToString();
            }

        public virtual object MemberwiseClone()
            {
            return base.MemberwiseClone();
            }
        }
}
