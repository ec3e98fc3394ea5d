/*
 * Immutable, ordered list of GridColSign values backed by a ListObjectArray. It starts from
 * ListObjectArray.ZERO through EMPTY or the public constructor, grows only through add, which
 * refuses null and wraps the list returned by arr.add in a new instance, and reads back through
 * get with a cast. Equality and hashing both use the wrapped list, so the two stay consistent.
 */
namespace genrap.geom.geom_doc
{
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
#pragma warning disable 108  // Disable warning about hiding 'inherited' members.
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GridColSigns : ImmObject
    {
        /// <summary>
        /// Shared empty instance; sharing it is harmless because nothing can change an instance's
        /// arr after construction.
        /// </summary>
        public static readonly GridColSigns EMPTY = new GridColSigns(ListObjectArray.ZERO);
        private readonly ListObjectArray arr;
        private GridColSigns(ListObjectArray arr)
        {
            this.arr = arr;
        }
        public GridColSigns() : this(ListObjectArray.ZERO)
        {
        }
        public virtual bool eq(GridColSigns obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is GridColSigns && eq((GridColSigns) obj);
        }
        public virtual System.Int32 size()
        {
            return arr.size();
        }
        public virtual GridColSigns add(GridColSign elem)
        {
            SchemaException.ensure(elem != null);
            return new GridColSigns(arr.add(elem));
        }
        /// <summary>
        /// The cast holds because add only ever puts GridColSign elements in; handling of an
        /// out-of-range index is left to ListObjectArray.
        /// </summary>
        public virtual GridColSign get(System.Int32 ix)
        {
            return (GridColSign) arr.get(ix);
        }
        public override System.String ToString()
        {
            var sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.append(get(i));
                // A comma goes only between items, giving [] for none and [a, b] for two.
                if (i < size() - 1)
                    sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            return arr.GetHashCode();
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
