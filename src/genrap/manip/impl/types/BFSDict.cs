/*
 * Immutable map from string keys to BFSEntry values, backed by an ObjectRecord. put and remove
 * never change the current instance: they wrap the record that ObjectRecord.put or removeKey
 * returns in a new BFSDict. Lookups go straight to the record, and Entry pairs are built fresh on
 * each tryGetEntry or getAll call. The hash is computed on first use and cached in a field, where
 * 0 means not yet computed.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

using com.ms.vjsharp.lang;
using java.util;

namespace genrap.manip.impl.types
{
    /// <summary>
    /// Immutable map from string keys to breadth-first-search visit states; updates return a new
    /// map.
    /// </summary>
    public class BFSDict : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectRecord.ZERO; it can be reused because no operation
        /// changes an existing map.
        /// </summary>
        public static readonly BFSDict EMPTY = new BFSDict();

        /// <summary>
        /// Every new instance starts with hash 0, so GetHashCode computes the value on its first
        /// call.
        /// </summary>
        private BFSDict(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        public BFSDict() : this(ObjectRecord.ZERO)
        {
        }

        public virtual bool eq(BFSDict obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;

            // Once the sizes are equal, finding every key of this in obj proves the key sets
            // match, so only one direction is iterated.
            if (map.size() != obj.map.size()) return false;
            Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry e = (ObjectRecord.Entry) iter.next();
                BFSDict.Entry e2 = obj.tryGetEntry(e.key);
                if (e2 == null) return false;
                // Values are compared with BFSEntry.eq, which compares only the variant, so
                // distinct instances of the same state are equal.
                if (!eqElem(castElem(e.value), e2.value)) return false;
            }
            return true;
        }

        private static bool eqElem(BFSEntry o1, BFSEntry o2)
        {
            // Two null values count as equal; a null and a non-null value do not.
            if (o1 == null) return o2 == null;
            return o2 != null && o1.eq(o2);
        }

        public override bool Equals(Object obj)
        {
            // Returns false for null and for objects of any other type.
            return (obj is BFSDict) && eq((BFSDict)obj);
        }

        public virtual bool hasKey(String key)
        {
            return map.hasField(key);
        }

        private static BFSEntry castElem(Object obj)
        {
            return (BFSEntry) obj;
        }

        public virtual BFSEntry tryGet(String key)
        {
            return (BFSEntry) map.get(key);
        }

        public virtual BFSDict.Entry tryGetEntry(String key)
        {
            // Makes two lookups on the record (hasKey, then get) and returns a new Entry on each
            // call.
            if (hasKey(key)) return new BFSDict.Entry(key, castElem(map.get(key)));
            return null;
        }

        public virtual BFSDict.Entry[] getAll()
        {
            int size = map.size();
            BFSDict.Entry[] arr;
            arr = new BFSDict.Entry[size];

            // ix runs from 0 to size - 1, so the array is filled in the order map.iterator yields
            // the entries.
            int ix = 0;
            Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry e = (ObjectRecord.Entry) iter.next();
                arr[ix++] = new BFSDict.Entry(e.key, castElem(e.value));
            }
            return arr;
        }

        public virtual BFSEntry[] getAllValues()
        {
            int size = map.size();
            BFSEntry[] arr;
            arr = new BFSEntry[size];

            int ix = 0;
            Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                // Gives values in the same iteration order as getAll, without their keys.
                Object e = ((ObjectRecord.Entry) iter.next()).value;
                arr[ix++] = castElem(e);
            }
            return arr;
        }

        public virtual BFSDict put(String key, BFSEntry elem)
        {
            // Null keys and entries are rejected, so a null from tryGet always means the key is
            // absent.
            SchemaException.ensure(elem != null && key != null);
            // The result starts with an uncomputed hash; this instance keeps its old record.
            return new BFSDict(map.put(key, elem));
        }

        public virtual BFSDict remove(String key)
        {
            SchemaException.ensure(key != null);
            return new BFSDict(map.removeKey(key));
        }

        public virtual int size()
        {
            return map.size();
        }

        public override String ToString()
        {
            // An empty map prints as "[]"; two entries print as "[a = x, b = y]".
            BFSDict.Entry[] arr = getAll();
            java.lang.StringBuffer sb = new java.lang.StringBuffer();

            sb.append("[");
            for (int i = 0; i < arr.Length; i++)
            {
                sb.append(arr[i].key + " = " + arr[i].value);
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
                    // Example for one entry: if phc is 0, then phc ^ -1 is -1, so vhc | -1 is -1
                    // and h = 1 ^ -1 = -2.
                    int vhc = (p.value is String) ? StringImpl.hashCode((String) p.value) : ObjectImpl.hashCode(p.value);
                    // XOR combination makes the hash independent of iteration order; string values
                    // use StringImpl hashing, all others ObjectImpl hashing.
                    h ^= vhc | (phc ^ -1);
                }

                // A computed zero becomes TYPE_HASH since zero means the hash is not yet cached;
                // an empty map hashes to 1.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        private const int TYPE_HASH = 528523493;

        private readonly ObjectRecord map;

        /// <summary>
        /// Not readonly because GetHashCode writes it lazily after construction.
        /// </summary>
        private int hash;

        /// <summary>
        /// Key and value pair handed out by tryGetEntry and getAll; changing the map later does not
        /// update an Entry already returned.
        /// </summary>
        public sealed class Entry
        {
            public Entry(String key, BFSEntry value)
            {
                this.key = key;
                this.value = value;
            }

            public readonly String key;

            public readonly BFSEntry value;
        }
    }
}
