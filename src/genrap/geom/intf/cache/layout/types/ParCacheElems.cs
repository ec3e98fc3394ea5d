/*
 * Immutable list of ParCacheElem values backed by a ListObjectArray, offering only size, add and
 * indexed get. add wraps the array returned by ListObjectArray.add in a new ParCacheElems, so an
 * existing list is not changed through this class. EMPTY and the public constructor both start
 * from ListObjectArray.ZERO.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;


namespace genrap.geom.intf.cache.layout.types
{
    ///<summary> List </summary>

    public class ParCacheElems : ImmObject
    {
        // elementType- genrap.geom.intf.cache.layout.types.ParCacheElem
        // arrayType- schema.runtime.internal.datatypes.ListObjectArray
        // template- genrap.geom.intf.cache.layout.types.ParCacheElems

        public static readonly ParCacheElems EMPTY = new ParCacheElems();

        private readonly ListObjectArray arr;

        private ParCacheElems(ListObjectArray arr)
        {
            this.arr = arr;
        }

        public ParCacheElems()
            : this(ListObjectArray.ZERO)
        {
        }

        // --- equals

        public virtual bool eq(ParCacheElems obj)
        {
            // Null gives false and the same reference gives true before the backing arrays are
            // compared with Equals.
            if (obj == null)
                return false;

            if ((System.Object)this == (System.Object)obj)
                return true;

            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj)
        {
            return (((obj is ParCacheElems) && (eq((ParCacheElems)obj))));
        }

        // --- array-specific functions

        public virtual int size()
        {
            return arr.size();
        }

        public virtual ParCacheElems add(ParCacheElem elem)
        {
            SchemaException.ensure(elem != null);

            // The result of arr.add is cast back to ListObjectArray; any other result type would
            // make the cast throw InvalidCastException.
            return new ParCacheElems((ListObjectArray)arr.add(elem));
        }

        public virtual ParCacheElem get(int ix)
        {
            // The cast holds for elements stored through this class, since add takes only non-null
            // ParCacheElem values.
            ParCacheElem o = (ParCacheElem)arr.get(ix);

            return o;
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("[");

            // Comma and space go only between elements, so one element prints as [a] and none as
            // [].
            for (int i = 0; i < size(); i++)
            {
                sb.Append(get(i));
                if (i < size() - 1)
                    sb.Append(", ");
            }

            sb.Append("]");

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
