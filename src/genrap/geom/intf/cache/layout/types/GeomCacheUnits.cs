/*
 * Immutable list of GeomCacheUnit values backed by an ObjectArray. Every change (add, put, insert,
 * remove, move, concat) wraps the array returned by the matching ObjectArray call in a new
 * GeomCacheUnits and leaves the receiver's field as it was. EMPTY and the public constructor both
 * start from ObjectArray.ZERO. Equality and the hash are delegated to the backing array.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;


namespace genrap.geom.intf.cache.layout.types
{
    ///<summary> List </summary>

    public class GeomCacheUnits : ImmObject
    {
        // elementType- genrap.geom.intf.cache.layout.types.GeomCacheUnit
        // arrayType- schema.runtime.internal.datatypes.ObjectArray
        // template- genrap.geom.intf.cache.layout.types.GeomCacheUnits

        public static readonly GeomCacheUnits EMPTY = new GeomCacheUnits();

        /// <summary>
        /// Elements enter only through add, put and insert, which reject null, so the cast in get
        /// sees only GeomCacheUnit values placed here by this class.
        /// </summary>
        private readonly ObjectArray arr;

        private GeomCacheUnits(ObjectArray arr)
        {
            this.arr = arr;
        }

        public GeomCacheUnits()
            : this(ObjectArray.ZERO)
        {
        }

        // --- equals

        public virtual bool eq(GeomCacheUnits obj)
        {
            // Compares the backing arrays with ObjectArray.Equals; obj must be non-null because
            // obj.arr is read directly, which Equals(object) guarantees through its type test.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(System.Object obj)
        {
            return (((obj is GeomCacheUnits) && (eq((GeomCacheUnits)obj))));
        }

        // --- array-specific functions

        public virtual int size()
        {
            return arr.size();
        }

        public virtual GeomCacheUnits add(GeomCacheUnit elem)
        {
            SchemaException.ensure(elem != null);

            return new GeomCacheUnits(arr.add(elem));
        }

        public virtual GeomCacheUnits put(int i, GeomCacheUnit elem)
        {
            SchemaException.ensure(elem != null);

            return new GeomCacheUnits(arr.put(i, elem));
        }

        public virtual GeomCacheUnits insert(int pos, GeomCacheUnit elem)
        {
            SchemaException.ensure(elem != null);

            return new GeomCacheUnits(arr.insert(pos, elem));
        }

        /// <summary>
        /// No index check happens here; the index goes straight to ObjectArray.remove, and move
        /// likewise passes both positions through unchanged.
        /// </summary>
        public virtual GeomCacheUnits remove(int index)
        {
            return new GeomCacheUnits(arr.remove(index));
        }

        public virtual GeomCacheUnits move(int oldpos, int newpos)
        {
            return new GeomCacheUnits(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one add call at a time in index order, so concatenating three
        /// elements builds three intermediate lists, and each add repeats the null check. An empty
        /// obj returns this same instance.
        /// </summary>
        public virtual GeomCacheUnits concat(GeomCacheUnits obj)
        {
            GeomCacheUnits result = this;

            for (int i = 0; i < obj.size(); i++)
                result = result.add(obj.get(i));

            return result;
        }

        public virtual GeomCacheUnit get(int ix)
        {
            GeomCacheUnit o = (GeomCacheUnit)arr.get(ix);

            return o;
        }

        public virtual int find(GeomCacheUnit elem)
        {
            return arr.find(elem);
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("[");

            // The separator is written only between elements: two units give [a, b] and an empty
            // list gives [].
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
