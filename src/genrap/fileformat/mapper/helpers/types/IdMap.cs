/*
 * Keeps an immutable collection of IdMapEntry values keyed by each entry's id, held in an
 * ObjectRecord. put and remove never change the receiver; they wrap whatever ObjectRecord the
 * record's put or removeKey returns in a new IdMap, so callers must keep the returned map. Lookups
 * go through tryGet and hasKey, eq compares two maps entry by entry through those lookups, and
 * GetHashCode caches a hash that does not depend on iteration order, so it agrees with eq.
 */
namespace genrap.fileformat.mapper.helpers.types
{
    using schema;
    using schema.runtime;
    using schema.runtime.types;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.constructors;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IdMap : ImmObject
    {
        /// <summary>
        /// Shared instance that create returns, built around ObjectRecord.ZERO.
        /// </summary>
        public static readonly IdMap EMPTY = new IdMap();

        private const int TYPE_HASH = 70473249;

        readonly ObjectRecord map;
        /// <summary>
        /// Cached hash; zero means it has not been computed yet, see GetHashCode.
        /// </summary>
        int hash;

        IdMap(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        IdMap()
            : this(ObjectRecord.ZERO)
        {
        }

        [JavaFlags(25)]
        public static IdMap create()
        {
            return EMPTY;
        }

        /// <summary>
        /// Two maps are equal when they hold the same number of entries and each entry of this map,
        /// looked up by its id in obj, is found and is equal under IdMapEntry.eq. A null from
        /// tryGet counts as a missing key, and iteration order plays no part.
        /// </summary>
        public virtual bool eq(IdMap obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            if (this.map.size() != obj.map.size())
                return false;
            global::java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object value = ((ObjectRecord.Entry)iterator.next()).value;
                IdMapEntry own = IdMap.castElem(value);
                IdMapEntry other = obj.tryGet(this.getKey(own));
                if (other == null)
                    return false;
                if (!IdMap.eqElem(own, other))
                    return false;
            }
            return true;
        }

        private static bool eqElem(IdMapEntry o1, IdMapEntry o2)
        {
            if (o1 == null)
                return o2 == null;
            return o2 != null && o1.eq(o2);
        }

        public override bool Equals(object obj)
        {
            return obj is IdMap && this.eq((IdMap)obj);
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static IdMapEntry castElem(object obj)
        {
            return (IdMapEntry)obj;
        }

        public virtual IdMapEntry tryGet(string key)
        {
            return (IdMapEntry)this.map.get(key);
        }

        /// <summary>
        /// Copies the stored values into a new array in the record's iteration order; the array is
        /// sized from the record, so an empty map yields an empty array.
        /// </summary>
        public virtual IdMapEntry[] getAll()
        {
            int count = this.map.size();
            if (count < 0)
            {
                throw new global::java.lang.NegativeArraySizeException();
            }
            IdMapEntry[] entries = new IdMapEntry[count];
            int index = 0;
            global::java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object value = ((ObjectRecord.Entry)iterator.next()).value;
                entries[index++] = IdMap.castElem(value);
            }
            return entries;
        }

        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// Rejects a null entry or a null id, then files the entry under the id it has at this
        /// moment; a later setId on the entry does not move it in this map.
        /// </summary>
        public virtual IdMap put(IdMapEntry elem)
        {
            SchemaException.ensure(elem != null && this.getKey(elem) != null);
            return new IdMap(this.map.put(this.getKey(elem), elem));
        }

        string getKey(IdMapEntry elem)
        {
            return elem.getId();
        }

        /// <summary>
        /// Rejects a null key, removes it from the record and wraps the result in a new IdMap.
        /// </summary>
        public virtual IdMap remove(string key)
        {
            SchemaException.ensure(key != null);
            return new IdMap(this.map.removeKey(key));
        }

        /// <summary>
        /// Joins the entries' own strings with ", " inside brackets, for example "[{id=a, val=x},
        /// {id=b, val=y}]" for two entries, or "[]" for an empty map.
        /// </summary>
        public override string ToString()
        {
            IdMapEntry[] entries = this.getAll();
            global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
            buffer.append("[");
            for (int index = 0; index < entries.Length; ++index)
            {
                buffer.append((object)entries[index]);
                if (index < this.size() - 1)
                    buffer.append(", ");
            }
            buffer.append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Computed once as the XOR of every stored value's hash, so the order in which the record
        /// yields entries does not matter. The loop starts from the cached field, which is zero on
        /// this path. A zero result is replaced by TYPE_HASH so the cache counts as set; an empty
        /// map therefore hashes to TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = this.hash;
                global::java.util.Iterator iterator = this.map.iterator();
                while (iterator.hasNext())
                {
                    object value = ((ObjectRecord.Entry)iterator.next()).value;
                    result ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Runs the runtime clone check first, then returns a shallow field copy, which also
        /// carries over the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
