/*
 * Maps string keys to SqlSpecialResult values as an immutable dictionary built on an ObjectRecord.
 * put and remove return a new SqlSpecialResults around the record that map.put or map.removeKey
 * gives back, and the receiver keeps its readonly map. tryGet, tryGetEntry, getAll and
 * getAllValues read the map; the array forms use iterator order. Equality checks sizes and then
 * walks this map's keys against the other dictionary. The hash is order-independent and is cached
 * after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.engine.sqlplan
{
    public class SqlSpecialResults : ImmObject
    {
        /// <summary>
        /// Shared empty starting point; build contents by calling put on it, since put never
        /// changes this instance.
        /// </summary>
        public static readonly SqlSpecialResults EMPTY = new SqlSpecialResults();

        /// <summary>
        /// Stored instead of a computed hash of 0, so that a 0 in the hash field still means "not
        /// computed".
        /// </summary>
        private const int TYPE_HASH = -1434875317;

        private readonly ObjectRecord map;
        /// <summary>
        /// Stays 0 until GetHashCode first runs and then holds the cached value.
        /// </summary>
        private int hash;

        private SqlSpecialResults(ObjectRecord map)
        {
            this.map = map;
        }

        public SqlSpecialResults()
            : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Returns false for null or a different size. It then requires each key of this map to be
        /// present in obj through tryGetEntry, with a result that eqElem accepts; the first missing
        /// key or unequal result ends the loop with false.
        /// </summary>
        public virtual bool eq(SqlSpecialResults obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (this.map.size() != obj.map.size())
            {
                return false;
            }

            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                Entry x = obj.tryGetEntry(entry.key);
                if (x == null)
                {
                    return false;
                }

                if (!eqElem(SqlSpecialResults.castElem(entry.value), x.value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Two nulls are equal and a single null is unequal; otherwise SqlSpecialResult.eq decides,
        /// which requires the same tag and equal payloads.
        /// </summary>
        private static bool eqElem(SqlSpecialResult o1, SqlSpecialResult o2)
        {
            if (o1 == null)
            {
                if (o2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (o2 == null || !o1.eq(o2))
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SqlSpecialResults) || !this.eq((SqlSpecialResults)obj))
            {
                return false;
            }

            return true;
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static SqlSpecialResult castElem(object obj)
        {
            SqlSpecialResult x = (SqlSpecialResult)obj;
            return x;
        }

        /// <summary>
        /// Skips hasKey and returns map.get's value for the key, cast to SqlSpecialResult.
        /// </summary>
        public virtual SqlSpecialResult tryGet(string key)
        {
            object theV = this.map.get(key);
            return SqlSpecialResults.castElem(theV);
        }

        /// <summary>
        /// The hasKey check turns an absent key into a null Entry, and eq uses that null to spot a
        /// missing key.
        /// </summary>
        public virtual Entry tryGetEntry(string key)
        {
            if (this.hasKey(key))
            {
                object theV = this.map.get(key);
                return new Entry(key, SqlSpecialResults.castElem(theV));
            }

            return null;
        }

        public virtual Entry[] getAll()
        {
            if (this.map.size() < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }

            // Sized from map.size() and filled in iterator order; getAllValues walks the same
            // iterator, so the two arrays line up.
            Entry[] x = new Entry[this.map.size()];
            int i = 0;
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                object theV = entry.value;
                x[i++] = new Entry(entry.key, SqlSpecialResults.castElem(theV));
            }

            return x;
        }

        public virtual SqlSpecialResult[] getAllValues()
        {
            if (this.map.size() < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }

            // Holds the values only, in the same order that getAll lists the entries.
            SqlSpecialResult[] x = new SqlSpecialResult[this.map.size()];

            int i = 0;
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                object theV = entry.value;
                x[i++] = SqlSpecialResults.castElem(theV);
            }

            return x;
        }

        public virtual SqlSpecialResults put(string key, SqlSpecialResult elem)
        {
            // A null key or result fails SchemaException.ensure before anything is stored.
            SchemaException.ensure(elem != null && key != null);

            // The caller must keep the returned dictionary, because the receiver does not gain the
            // entry.
            return new SqlSpecialResults(this.map.put(key, elem));
        }

        public virtual SqlSpecialResults remove(string key)
        {
            SchemaException.ensure(key != null);

            // Returns a new dictionary without the key; this instance is unchanged.
            return new SqlSpecialResults(this.map.removeKey(key));
        }

        public virtual int size()
        {
            return this.map.size();
        }

        public override string ToString()
        {
            Entry[] entries = this.getAll();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            // Prints "key = result" pairs separated by ", ", using SqlSpecialResult.ToString; for
            // example, "[q1 = data(x), q2 = cancel]", or "[]" when empty.
            for (int i = 0; i < entries.Length; i++)
            {
                sb.Append(entries[i].key + " = " + entries[i].value);
                if (i < this.size() - 1)
                {
                    sb.Append(", ");
                }
            }

            sb.Append("]");

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts at 1 and XORs one term in per entry, so the order of entries does not
                // matter; an empty dictionary hashes to 1.
                int result = 1;
                java.util.Iterator iter = this.map.iterator();
                while (iter.hasNext())
                {
                    ObjectRecord.Entry elem = (ObjectRecord.Entry)iter.next();
                    int keyHash = StringImpl.hashCode(elem.key);
                    object o = elem.value;
                    int valueHash = o is string ? StringImpl.hashCode((string)o) : ObjectImpl.hashCode(o);
                    // Because ^ binds tighter than |, this is valueHash | ~keyHash. For example, a
                    // keyHash of -1 makes ~keyHash 0, so the term is just valueHash.
                    result ^= valueHash | keyHash ^ ~0;
                }

                // Replaces a 0 result with TYPE_HASH so that the cache is never left at 0.
                this.hash = result != 0 ? result : TYPE_HASH;
            }

            return this.hash;
        }

        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// A readonly key/result pair copied out of the map by tryGetEntry and getAll.
        /// </summary>
        public sealed class Entry
        {
            public readonly string key;
            public readonly SqlSpecialResult value;

            public Entry(string key, SqlSpecialResult value)
            {
                this.key = key;
                this.value = value;
            }

            [JavaFlags(4227077)]
            public object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
