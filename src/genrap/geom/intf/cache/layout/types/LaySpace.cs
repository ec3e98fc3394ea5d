/*
 * Immutable record of a layout area: width w and height h as long values, plus the flag
 * isEmptyPage. create and the set methods accept any values, negatives and zero included, and each
 * set method returns a new LaySpace with one field replaced while the receiver stays as it was.
 * Equality compares all three fields, and ToString writes them in braces.
 */
using schema.runtime.datatypes;


namespace genrap.geom.intf.cache.layout.types
{
    public class LaySpace : ImmObject
    {
        private int hash = 0;

        private readonly long w;

        private readonly long h;

        private readonly bool isEmptyPage;

        /// <summary>
        /// Private, so the only public ways in are create and the set methods, none of which limit
        /// the values.
        /// </summary>
        private LaySpace(long w, long h, bool isEmptyPage)
        {
            this.w = w;
            this.h = h;
            this.isEmptyPage = isEmptyPage;
        }

        public static LaySpace create(long w, long h, bool isEmptyPage)
        {
            schema.runtime.err.SchemaException.ensure(true);

            schema.runtime.err.SchemaException.ensure(true);

            schema.runtime.err.SchemaException.ensure(true);

            return new LaySpace(w, h, isEmptyPage);
        }

        public virtual long getW()
        {
            return w;
        }

        public virtual long getH()
        {
            return h;
        }

        public virtual bool getIsEmptyPage()
        {
            return isEmptyPage;
        }

        /// <summary>
        /// Returns a new LaySpace with only w changed; h and isEmptyPage are carried over from the
        /// receiver.
        /// </summary>
        public virtual LaySpace setW(long w)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new LaySpace(w, h, isEmptyPage);
        }

        public virtual LaySpace setH(long h)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new LaySpace(w, h, isEmptyPage);
        }

        public virtual LaySpace setIsEmptyPage(bool isEmptyPage)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new LaySpace(w, h, isEmptyPage);
        }

        public override bool Equals(System.Object obj)
        {
            return (((obj is LaySpace) && (eq((LaySpace)obj))));
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise w, h and isEmptyPage must
        /// all match, compared in that order and stopping at the first difference.
        /// </summary>
        public virtual bool eq(LaySpace obj)
        {
            if (obj == null)
                return false;

            if ((System.Object)this == (System.Object)obj)
                return true;

            return
                ((eqW(this, obj)) &&
                 (eqH(this, obj)) &&
                 (eqIsEmptyPage(this, obj)))
            ;
        }

        private static bool eqW(LaySpace o1, LaySpace o2)
        {
            long a1 = o1.getW();
            long a2 = o2.getW();

            return (a1 == a2);
        }

        private static bool eqH(LaySpace o1, LaySpace o2)
        {
            long a1 = o1.getH();
            long a2 = o2.getH();

            return (a1 == a2);
        }

        private static bool eqIsEmptyPage(LaySpace o1, LaySpace o2)
        {
            bool a1 = o1.getIsEmptyPage();
            bool a2 = o2.getIsEmptyPage();

            return (a1 == a2);
        }

        /// <summary>
        /// Produces text such as {w=100, h=50, isEmptyPage=true}.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("w=");
            sb.Append(getW());
            sb.Append(", ");
            sb.Append("h=");
            sb.Append(getH());
            sb.Append(", ");
            sb.Append("isEmptyPage=");
            // Writes lowercase true or false explicitly; appending the bool itself would give True
            // or False.
            sb.Append(getIsEmptyPage() ? "true" : "false");
            sb.Append("}");
            return sb.ToString();
        }

        private const int TYPE_HASH = -1252644382;

        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
