/*
 * Immutable string-to-string map backed by an ObjectRecord, where put and remove return a new
 * AllParams and EMPTY is the shared starting point. Reads go through hasKey, tryGet and
 * tryGetEntry. getAll and getAllValues copy the entries into fresh arrays in the record's
 * iteration order. Equality does not depend on order: sizes must match, and every key of one side
 * must be present in the other with an equal value. The hash is computed lazily, XOR-folded over
 * entries, and cached.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

using com.ms.vjsharp.lang;
using java.util;

namespace genrap.manip.impl.types
{
    public class AllParams : ImmObject
    {
        public static readonly AllParams EMPTY = new AllParams();

        private AllParams(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        public AllParams() : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Once the sizes are equal, it is enough to find each of this map's entries with the same
        /// value in obj. A key missing from obj makes tryGetEntry return null and the result false.
        /// </summary>
        public virtual bool eq(AllParams obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;

            if (map.size() != obj.map.size()) return false;
            Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry e = (ObjectRecord.Entry) iter.next();
                AllParams.Entry e2 = obj.tryGetEntry(e.key);
                if (e2 == null) return false;
                if (!eqElem(castElem(e.value), e2.value)) return false;
            }
            return true;
        }

        private static bool eqElem(String o1, String o2)
        {
            if (o1 == null) return o2 == null;
            return o2 != null && o1.Equals(o2);
        }

        public override bool Equals(Object obj)
        {
            return (obj is AllParams) && eq((AllParams)obj);
        }

        public virtual bool hasKey(String key)
        {
            return map.hasField(key);
        }

        private static String castElem(Object obj)
        {
            return (String) obj;
        }

        public virtual String tryGet(String key)
        {
            return (String) map.get(key);
        }

        public virtual AllParams.Entry tryGetEntry(String key)
        {
            // Checking hasKey first lets a missing key yield null instead of an Entry.
            if (hasKey(key)) return new AllParams.Entry(key, castElem(map.get(key)));
            return null;
        }

        public virtual AllParams.Entry[] getAll()
        {
            int size = map.size();
            AllParams.Entry[] arr;
            arr = new AllParams.Entry[size];

            int ix = 0;
            Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry e = (ObjectRecord.Entry) iter.next();
                // ix follows the iterator, so the array's size() slots are filled in iteration
                // order.
                arr[ix++] = new AllParams.Entry(e.key, castElem(e.value));
            }
            return arr;
        }

        public virtual String[] getAllValues()
        {
            int size = map.size();
            String[] arr;
            arr = new String[size];

            int ix = 0;
            Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                Object e = ((ObjectRecord.Entry) iter.next()).value;
                arr[ix++] = castElem(e);
            }
            return arr;
        }

        public virtual AllParams put(String key, String elem)
        {
            // Both key and value must be non-null, and the receiver is not modified.
            SchemaException.ensure(elem != null && key != null);
            return new AllParams(map.put(key, elem));
        }

        public virtual AllParams remove(String key)
        {
            SchemaException.ensure(key != null);
            return new AllParams(map.removeKey(key));
        }

        public virtual int size()
        {
            return map.size();
        }

        public override String ToString()
        {
            AllParams.Entry[] arr = getAll();
            java.lang.StringBuffer sb = new java.lang.StringBuffer();

            sb.append("[");
            for (int i = 0; i < arr.Length; i++)
            {
                sb.append(arr[i].key + " = " + arr[i].value);
                // Separators go between entries only, so two entries a=x and b=y print as [a = x,
                // b = y].
                if (i < this.size() - 1) sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = 1;

                Iterator iter;
                iter = map.iterator();
                while (iter.hasNext())
                {
                    ObjectRecord.Entry p = (ObjectRecord.Entry) iter.next();
                    int phc = StringImpl.hashCode(p.key);
                    int vhc = (p.value is String) ? StringImpl.hashCode((String) p.value) : ObjectImpl.hashCode(p.value);
                    // phc ^ -1 is the bitwise complement of the key hash. Folding each entry in
                    // with XOR makes the result independent of iteration order, so two equal maps
                    // iterated differently still hash alike.
                    h ^= vhc | (phc ^ -1);
                }

                // Zero is reserved to mean not yet computed, so a zero result is stored as
                // TYPE_HASH.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        private const int TYPE_HASH = 1469055591;

        private readonly ObjectRecord map;

        /// <summary>
        /// Lazily filled cache for GetHashCode, where 0 means empty.
        /// </summary>
        private int hash;

        /// <summary>
        /// Snapshot of one key/value pair handed out by tryGetEntry and getAll. It holds copies of
        /// the key and value references, with no link back to the map.
        /// </summary>
        public sealed class Entry
        {
            public Entry(String key, string value)
            {
                this.key = key;
                this.value = value;
            }

            public readonly String key;

            public readonly String value;
        }
    }
}
