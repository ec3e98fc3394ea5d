using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;


namespace genrap.reportschema.clipboard
{
    public class ValueTails : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly ValueTails EMPTY = new ValueTails();
        private const int TYPE_HASH = -268898478;

        /**
         * Immutable Object (random access by String keys).
         */
        private readonly ObjectRecord map;
        private int hash;

        private ValueTails(ObjectRecord map)
        {
            this.map = map;
        }

        public ValueTails() : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// A detached snapshot of a key and its value; changing the array that holds it does not
        /// affect the map.
        /// </summary>
        public sealed class Entry
        {
            // Entry fields

            public readonly String key;

            public readonly ValueTail value;

            public Entry(String key, ValueTail value)
            {
                this.key = key;
                this.value = value;
            }

            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        // Object comparison and hash code
        public virtual bool eq(ValueTails obj)
        {
            if (obj == null) return false;
            if (this == (Object)obj) return true;

            // Same number of entries in maps
            if (this.map.size() != obj.map.size()) return false;

            // For all entries in this map
            for (java.util.Iterator i = this.map.iterator();  i.hasNext();  )
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)i.next();

                // The entry with the same key has to exist
                Entry entry2 = obj.tryGetEntry(entry.key);
                if (entry2 == null) return false;

                // And the value has to be equal
                if (!eqElem(asElem(entry.value), entry2.value)) return false;
            }
            return true;
        }
        private static bool eqElem(ValueTail o1, ValueTail o2)
        {
            if (o1 == null ? o2 != null : (o2 == null || !o1.eq(o2))) return false;
            return true;
        }
        public override bool Equals(Object obj)
        {

            return obj is ValueTails && this.eq((ValueTails)obj);
        }

        /**
         * Returns whether this map has an element for the given key in this immutable map.
         * @throws SchemaException if key is undef.
         */

        public virtual bool hasKey(String key)
        {
            return this.map.hasField(key);
        }

        /**
         * This method is protected due to type safety.
         */

        private static ValueTail asElem(Object obj)
        {
            return (ValueTail)obj;
        }

        public virtual ValueTail tryGet(String key)
        {
            return (ValueTail)this.map.get(key);
        }

        /**
         * Obtains a map entry by key.
         * @param key non-null key.
         * @return non-null entry or undef if not found.
         * @throws SchemaException if key is undef.
         */

        public virtual Entry tryGetEntry(String key)
        {
            // hasKey is checked separately so that a missing key returns null rather than an entry
            // with a null value.
            if (this.hasKey(key))
                return new Entry(key, asElem(this.map.get(key)));
            return null;
        }

        /**
         * Returns all entries of the map as a Java array. The elements are returned according
         * to some platform-specific ordering policy which should not be relied on. The returned array is a
         * shallow copy, its modification does not affect the state of this object.
         * @return non-null array
         */

        public virtual Entry[] getAll()
        {
            // Filled in iteration order, which is unspecified, so index positions carry no
            // meaning.
            Entry[] result = new Entry[this.map.size()];
            int retIx = 0;
            for (java.util.Iterator i = this.map.iterator();  i.hasNext();  )
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)i.next();
                result[retIx++] = new Entry(entry.key, asElem(entry.value));
            }
            return result;
        }

        /**
         * Returns values of all entries of the map as a Java array. The elements are returned according
         * to some platform-specific ordering policy which should not be relied on. The returned array is a
         * shallow copy, its modification does not affect the state of this object.
         * @return non-null array
         */

        public virtual ValueTail[] getAllValues()
        {
            ValueTail[] result = new ValueTail[this.map.size()];
            int retIx = 0;
            for (java.util.Iterator i = this.map.iterator();  i.hasNext();  )
            {
                Object value = ((ObjectRecord.Entry)i.next()).value;
                result[retIx++] = asElem(value);
            }
            return result;
        }

        /**
         * Returns an immutable map containing the specified key-value maplink in addition to the
         * maplinks of this map. If there is already an old key-value maplink with the same key, the method
         * replaces the value of this key-value maplink in the result.
         */

        public virtual ValueTails put(String key, ValueTail elem)
        {
            // Both the key and the value must be non-null; an existing key has its value replaced.
            SchemaException.ensure(elem != null && key != null);
            return new ValueTails(this.map.put(key, elem));
        }

        /**
         * Returns an immutable map containing the maplinks of this map without the key-value
         * maplink with the specified key.
         *
         * @param key non-null key (or else SchemaException is thrown)
         */

        public virtual ValueTails remove(String key)
        {
            SchemaException.ensure(key != null);
            return new ValueTails(this.map.removeKey(key));
        }

        /**
         * Returns the number of key-value maplinks in this map.
         */

        public virtual int size()
        {
            return this.map.size();
        }

        // Object toString method that lists all fields
        public override String ToString()
        {
            Entry[] all = getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0;  i < all.Length;  i++)
            {
                buf.append(all[i].key + " = " + all[i].value);
                // Uses size() rather than all.Length, but both come from the same map, so the
                // separator is still omitted after the last entry.
                if (i < this.size() - 1)
                    buf.append(", ");
            }
            buf.append("]");

            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Entries are combined with XOR, so the result does not depend on iteration order.
                int h = 1;
                for (java.util.Iterator i = this.map.iterator();  i.hasNext();  )
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)i.next();
                    int h1 = StringImpl.hashCode(entry.key);
                    Object x = entry.value;
                    int h2 = (x is String ? StringImpl.hashCode((String)x) : ObjectImpl.hashCode(x));
                    // Parses as h2 | (h1 ^ -1), that is, the value hash OR'd with the bitwise
                    // complement of the key hash.
                    h ^= h2 | h1 ^ -1;
                }
                // Zero means "not computed yet", so a zero result is stored as TYPE_HASH.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
