/*
 * Wraps a single non-null Rect as an immutable value. create and setRect both refuse null and
 * return a new instance, equality defers to Rect.eq, and the hash comes from the rect's own hash
 * and is cached on first use.
 */
namespace genrap.geom.geom_doc
{
    using schema.runtime.datatypes;
    using schema.runtime.err;
#pragma warning disable 108  // Disable warning about hiding 'inherited' members.
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GridColSign : ImmObject
    {
        /// <summary>
        /// Never null: instances are built only through create and setRect, and both check it.
        /// </summary>
        private readonly Rect rect;
        private const int TYPE_HASH = 334343447;
        private int hash = 0;
        private GridColSign(Rect rect)
        {
            this.rect = rect;
        }
        public static GridColSign create(Rect rect)
        {
            SchemaException.ensure(rect != null);
            return new GridColSign(rect);
        }
        public virtual Rect getRect()
        {
            return rect;
        }
        /// <summary>
        /// Returns a fresh GridColSign with the new rect; the receiver keeps its old one.
        /// </summary>
        public virtual GridColSign setRect(Rect rect)
        {
            SchemaException.ensure(rect != null);
            return new GridColSign(rect);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is GridColSign && eq((GridColSign) obj);
        }
        public virtual bool eq(GridColSign obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqRect(this, obj);
        }
        private static bool eqRect(GridColSign o1, GridColSign o2)
        {
            Rect v1 = o1.getRect();
            Rect v2 = o2.getRect();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override System.String ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("rect=");
            sb.append(getRect());
            sb.append("}");
            return sb.ToString();
        }
        public override System.Int32 GetHashCode()
        {
            if (hash == 0)
            {
                // The hash is TYPE_HASH XOR (rect hash + -605702348); calling rect.GetHashCode
                // here depends on rect being non-null, which construction ensures.
                int res = TYPE_HASH;
                res ^= rect.GetHashCode() + -605702348;
                // A result of zero would look like an empty cache, so TYPE_HASH is stored instead;
                // later calls return the cached value without asking rect again.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
#pragma warning restore 108
}
