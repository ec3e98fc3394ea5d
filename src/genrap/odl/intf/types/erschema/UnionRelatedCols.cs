/*
 * Keeps UnionRelatedCol elements keyed by their column name in an ObjectRecord. Instances are
 * immutable: put and remove return a new collection around the record produced by the record's own
 * put or removeKey. The empty collection is the shared EMPTY. tryGet and hasKey look up elements
 * by column name, and getAll copies the elements into an array in the record's iteration order.
 * Equality and hashing depend on the stored elements and not on their order.
 */
namespace genrap.odl.intf.types.erschema
{
    using System.Text;

    public class UnionRelatedCols : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty collection over ObjectRecord.ZERO; create returns it, so every empty
        /// starting point is the same object.
        /// </summary>
        public static readonly UnionRelatedCols EMPTY = new UnionRelatedCols();

        private const int TYPE_HASH = -2071183473;
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        private int hash = 0;

        private UnionRelatedCols(schema.runtime.@internal.datatypes.ObjectRecord map)
            : base()
        {
            this.map = map;
            return;
        }

        private UnionRelatedCols()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        public static UnionRelatedCols create()
        {
            return UnionRelatedCols.EMPTY;
        }

        public virtual bool eq(UnionRelatedCols obj) 
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Collections of different sizes cannot be equal; with equal sizes, finding every
            // element of this under the same key in obj with an equal value is enough.
            if (this.map.size() != (obj).map.size())
            {
                return false;
            }
            java.util.Iterator iterator = this.map.iterator();
            while ((iterator.hasNext()))
            {
                object obj1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iterator.next())).value;
                UnionRelatedCol o1 = UnionRelatedCols.castElem(obj1);
                // Looks up this element's colName in obj; a missing key makes the collections
                // unequal.
                UnionRelatedCol o2 = (obj).tryGet(this.getKey(o1));
                if (o2 == null)
                {
                    return false;
                }
                if ((!(UnionRelatedCols.eqElem(o1, o2))))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(UnionRelatedCol o1, UnionRelatedCol o2) 
        {
            return ((((o1 == null))
            ? ((o2 == null) ? true : false)
            : (((o2 != null) && ((o1).eq(o2))) ? true : false)) ? true : false);
        }

        public override bool Equals(object obj) 
        {
            return ((((obj is UnionRelatedCols)) && (this.eq(((UnionRelatedCols)obj)))) ? true : false);
        }

        public virtual bool hasKey(string key) 
        {
            return (this.map.hasField(key));
        }

        private static UnionRelatedCol castElem(object obj) 
        {
            return ((UnionRelatedCol)obj);
        }

        public virtual UnionRelatedCol tryGet(string key) 
        {
            return ((UnionRelatedCol)(this.map.get(key)));
        }

        /// <summary>
        /// Sizes the array from map.size() and fills it in iteration order; a negative count throws
        /// NegativeArraySizeException instead.
        /// </summary>
        public virtual UnionRelatedCol[] getAll() 
        {
            UnionRelatedCol[] result;
            int i;
            java.util.Iterator iterator;
            object obj;
            int count = this.map.size();
            if (count >= 0)
            {
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }
            result = (new UnionRelatedCol[count]);
            i = 0;
            iterator = this.map.iterator();
            while ((iterator.hasNext()))
            {
                obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iterator.next())).value;
                UnionRelatedCol[] target = result;
                int index;
                // Post-increment: the element goes into slot i and then i moves on, so the entries
                // fill slots 0 to count-1.
                i = ((index = i)) + 1;
                target[index] = UnionRelatedCols.castElem(obj);
            }
            return result;
        }

        public virtual int size()
        {
            return this.map.size();
        }

        public virtual UnionRelatedCols put(UnionRelatedCol elem) 
        {
            // Rejects a null element or one with a null colName, since colName is the key.
            schema.runtime.err.SchemaException.ensure(elem != null && (this.getKey(elem) != null));
            // The record's put produces the new map; this collection keeps its old one.
            return new UnionRelatedCols(this.map.put(this.getKey(elem), ((object)elem)));
        }

        private string getKey(UnionRelatedCol elem) 
        {
            return elem.getColName();
        }

        public virtual UnionRelatedCols remove(string key) 
        {
            // A null key is checked here before removeKey is asked for the new record.
            schema.runtime.err.SchemaException.ensure(key != null);
            return new UnionRelatedCols(this.map.removeKey(key));
        }

        public override string ToString() 
        {
            UnionRelatedCol[] arr = getAll();
            StringBuilder result = new StringBuilder();
            result.Append("[");
            for (int i = 0; (i) < arr.Length; i++)
            {
                result.Append(arr[i]);
                // The separator goes only between elements: two elements give [{colName=a,
                // entColName=x}, {colName=b, entColName=y}] and none give [].
                if ((i) < size() - 1)
                {
                    result.Append(", ");
                }
            }
            result.Append("]");
            return result.ToString();
        }

        public override int GetHashCode() 
        {
            if (hash == 0)
            {
                int result = hash;
                java.util.Iterator iterator = this.map.iterator();
                while ((iterator.hasNext()))
                {
                    object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iterator.next())).value;
                    // XOR of the element hashes does not depend on iteration order, so equal
                    // collections that iterate differently still hash alike.
                    result ^= ((((obj is string))
                    ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj)
                    :
                    com.ms.vjsharp.lang.ObjectImpl.hashCode(obj)));
                }
                // An empty collection ends with result 0 and caches TYPE_HASH instead.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }

        public virtual object MemberwiseClone() 
        {
            // Calls the ObjectImpl.clone hook, then returns a shallow copy that shares the same
            // record and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
