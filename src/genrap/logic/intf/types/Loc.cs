/*
 * Immutable location made of two long coordinates and an int page index, with no value checks, so
 * any numbers, including negatives, are accepted. Each setX returns a new Loc with one value
 * replaced. Equality compares x, y and the page index in that order, and ToString lists the same
 * three values.
 */
using genrap.odl.intf.types.erschema;
using genrap.manip.intf.types;
using schema.runtime.err;
using java.lang;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Loc : ImmObject
    {
        private const int TYPE_HASH = 76576;

        private int hash;
        private readonly long x;
        private readonly long y;
        private readonly int pageIx;

        private Loc(long x, long y, int pageIx)
        {
            hash = 0;
            this.x = x;
            this.y = y;
            this.pageIx = pageIx;
        }

        /// <summary>
        /// Accepts every combination of x, y and pageIx.
        /// </summary>
        public static Loc create(long x, long y, int pageIx)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new Loc(x, y, pageIx);
        }

        public virtual long getX() { return x; }
        public virtual long getY() { return y; }
        public virtual int getPageIx() { return pageIx; }

        /// <summary>
        /// Each setter copies the other two values into a new Loc; the original stays unchanged.
        /// </summary>
        public virtual Loc setX(long x)
        {
            SchemaException.ensure(true);
            return new Loc(x, y, pageIx);
        }

        public virtual Loc setY(long y)
        {
            SchemaException.ensure(true);
            return new Loc(x, y, pageIx);
        }

        public virtual Loc setPageIx(int pageIx)
        {
            SchemaException.ensure(true);
            return new Loc(x, y, pageIx);
        }

        public override bool Equals(object obj)
        {
            return obj is Loc && eq((Loc)obj);
        }

        public virtual bool eq(Loc obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Identical references are equal at once; otherwise x, then y, then pageIx must match
            // exactly, so two Locs on different pages differ even at the same coordinates.
            return eqX(this, obj) && eqY(this, obj) && eqPageIx(this, obj);
        }

        private static bool eqX(Loc o1, Loc o2)
        {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }

        private static bool eqY(Loc o1, Loc o2)
        {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
        }

        private static bool eqPageIx(Loc o1, Loc o2)
        {
            int v1 = o1.getPageIx();
            int v2 = o2.getPageIx();
            return v1 == v2;
        }

        /// <summary>
        /// For example, Loc.create(10, 20, 0) gives {x=10, y=20, pageIx=0}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(getY());
            sb.append(", ");
            sb.append("pageIx=");
            sb.append(getPageIx());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The shallow copy from base.MemberwiseClone holds the same three numbers and compares
        /// equal to this Loc.
        /// </summary>
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
