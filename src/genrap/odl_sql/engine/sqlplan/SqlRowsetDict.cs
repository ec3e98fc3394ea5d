/*
 * Keeps an immutable dictionary from string keys to LimitedSqlRowset values, built on an
 * ObjectRecord. Each change goes through put or remove, which return a new SqlRowsetDict around
 * the record that map.put or map.removeKey returns. The receiver's readonly map field is never
 * reassigned. Readers use tryGet, tryGetEntry, getAll and getAllValues; the last two copy the map
 * into arrays in iterator order. Equality checks sizes first and then looks up each of this
 * dictionary's keys in the other one. The hash is computed on first use and cached in the hash
 * field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.engine.sqlplan
{
    public class SqlRowsetDict : ImmObject
    {
        /// <summary>
        /// Shared empty dictionary over ObjectRecord.ZERO; callers can start from it and grow it
        /// with put.
        /// </summary>
        public static readonly SqlRowsetDict EMPTY = new SqlRowsetDict();

        /// <summary>
        /// Cached in place of a computed hash of 0, so that 0 in the hash field keeps meaning "not
        /// computed yet".
        /// </summary>
        private const int TYPE_HASH = -746063764;

        private readonly ObjectRecord map;
        /// <summary>
        /// Filled lazily by GetHashCode; it stays 0 until the first call.
        /// </summary>
        private int hash;

        private SqlRowsetDict(ObjectRecord map)
        {
            this.map = map;
        }

        public SqlRowsetDict()
            : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Returns false on null or a size mismatch. It then fetches each of this map's keys from
        /// obj through tryGetEntry, and a missing key or an unequal element also gives false. A
        /// true result means obj has every key of this dictionary, each with an equal value.
        /// </summary>
        public virtual bool eq(SqlRowsetDict obj)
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

                if (!eqElem(SqlRowsetDict.castElem(entry.value), x.value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal; otherwise LimitedSqlRowset.eq
        /// decides.
        /// </summary>
        private static bool eqElem(LimitedSqlRowset o1, LimitedSqlRowset o2)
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

        /// <summary>
        /// Anything that is not a SqlRowsetDict, null included, is unequal; otherwise eq decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is SqlRowsetDict) || !this.eq((SqlRowsetDict)obj))
            {
                return false;
            }

            return true;
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static LimitedSqlRowset castElem(object obj)
        {
            return (LimitedSqlRowset)obj;
        }

        /// <summary>
        /// Does not call hasKey first; for an absent key it returns whatever map.get gives back,
        /// cast to LimitedSqlRowset.
        /// </summary>
        public virtual LimitedSqlRowset tryGet(string key)
        {
            object theV = this.map.get(key);
            return SqlRowsetDict.castElem(theV);
        }

        /// <summary>
        /// Calls hasKey first, so an absent key yields null instead of an Entry; eq relies on this
        /// null to detect a missing key.
        /// </summary>
        public virtual Entry tryGetEntry(string key)
        {
            if (this.hasKey(key))
            {
                object theV = this.map.get(key);
                return new Entry(key, SqlRowsetDict.castElem(theV));
            }

            return null;
        }

        public virtual Entry[] getAll()
        {
            if (this.map.size() < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }

            // The array is sized from map.size() and filled in iterator order. getAllValues walks
            // the same iterator, so both arrays list the entries in the same order.
            Entry[] x = new Entry[this.map.size()];
            int i = 0;
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                object theV = entry.value;
                x[i++] = new Entry(entry.key, SqlRowsetDict.castElem(theV));
            }

            return x;
        }

        public virtual LimitedSqlRowset[] getAllValues()
        {
            if (this.map.size() < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }

            LimitedSqlRowset[] x = new LimitedSqlRowset[this.map.size()];

            int i = 0;
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                object theV = entry.value;
                x[i++] = SqlRowsetDict.castElem(theV);
            }

            return x;
        }

        public virtual SqlRowsetDict put(string key, LimitedSqlRowset elem)
        {
            // A null key or element fails here before anything is stored, and the receiver stays
            // as it was.
            SchemaException.ensure(elem != null && key != null);

            // The new entry is visible only through the returned dictionary; this instance keeps
            // its own map.
            return new SqlRowsetDict(this.map.put(key, elem));
        }

        public virtual SqlRowsetDict remove(string key)
        {
            SchemaException.ensure(key != null);

            // Like put, returns a new dictionary and leaves the receiver unchanged.
            return new SqlRowsetDict(this.map.removeKey(key));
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
            // Joins "key = value" pairs with ", "; for example, two entries give "[a = x, b = y]"
            // and an empty dictionary gives "[]".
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
                // Starts from 1 and XORs in one term per entry. Because XOR is order-free,
                // iteration order does not affect the result, and an empty dictionary keeps 1.
                int result = 1;
                java.util.Iterator iter = this.map.iterator();
                while (iter.hasNext())
                {
                    ObjectRecord.Entry elem = (ObjectRecord.Entry)iter.next();
                    int keyHash = StringImpl.hashCode(elem.key);
                    object o = elem.value;
                    int valueHash = o is string ? StringImpl.hashCode((string)o) : ObjectImpl.hashCode(o);
                    // C# binds ^ tighter than |, so the term is valueHash | ~keyHash. For example,
                    // keyHash 0 gives ~0 = -1, the OR is -1 whatever valueHash is, and the XOR
                    // flips every bit of result.
                    result ^= valueHash | keyHash ^ ~0;
                }

                // Swapping a 0 result for TYPE_HASH keeps the cache nonzero, so later calls skip
                // the loop.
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
        /// A key/element pair copied out of the map by tryGetEntry and getAll; both fields are
        /// readonly.
        /// </summary>
        public sealed class Entry
        {
            public readonly string key;
            public readonly LimitedSqlRowset value;

            public Entry(string key, LimitedSqlRowset value)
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
