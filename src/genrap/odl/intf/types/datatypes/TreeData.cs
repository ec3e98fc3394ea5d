/*
 * Stores an immutable map from string keys to FieldData values on top of an ObjectRecord. put and
 * remove reject null keys and values, and each returns a new TreeData around the record that the
 * ObjectRecord call returns. Readers either look up one key or copy all pairs into fresh arrays in
 * the record's iteration order. Equality compares sizes and then looks up each key in the other
 * map. The hash combines entries with XOR, so it does not depend on that order, and it is cached
 * after the first call.
 */
using com.ms.vjsharp.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.fixer;

namespace genrap.odl.intf.types.datatypes
{
    public class TreeData : ImmObject
    {
        /// <summary>
        /// A key and value pair made anew for each lookup or listing; it only holds the references,
        /// and changing it cannot affect the map.
        /// </summary>
        public sealed class Entry
        {
            public readonly string key;
            public readonly FieldData value;

            public Entry(string key, FieldData value)
            {
                this.key = key;
                this.value = value;
            }
        }

        /// <summary>
        /// Stored as the cached hash when the XOR over all entries comes out 0.
        /// </summary>
        private const int TYPE_HASH = 1450327176;

        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly TreeData EMPTY = new TreeData();

        private readonly ObjectRecord map;

        private int hash;

        private TreeData(ObjectRecord map)
        {
            this.map = map;
        }

        public TreeData() : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// After the size check, each of this map's keys must be present in obj with a value equal
        /// by FieldData.eq; a missing key or a differing value ends the scan with false.
        /// </summary>
        public virtual bool eq(TreeData obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (map.size() != obj.map.size())
            {
                return false;
            }
            Iterator iterator = map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                Entry other = obj.tryGetEntry(entry.key);
                if (other == null)
                {
                    return false;
                }
                if (!eqElem(castElem(entry.value), other.value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null-tolerant comparison: two nulls are equal, but a null and a non-null value are not.
        /// </summary>
        private static bool eqElem(FieldData o1, FieldData o2)
        {
            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }

        public override bool Equals(object obj)
        {
            return obj is TreeData && eq((TreeData)obj);
        }

        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static FieldData castElem(object obj)
        {
            return (FieldData)obj;
        }

        /// <summary>
        /// Returns the cast result of ObjectRecord.get directly, without the hasKey check that
        /// tryGetEntry makes.
        /// </summary>
        public virtual FieldData tryGet(string key)
        {
            return (FieldData)map.get(key);
        }

        /// <summary>
        /// Returns null only when the key is absent; otherwise it returns a new Entry on each call.
        /// </summary>
        public virtual Entry tryGetEntry(string key)
        {
            if (hasKey(key))
            {
                return new Entry(key, castElem(map.get(key)));
            }
            return null;
        }

        /// <summary>
        /// Builds a fresh array sized from map.size(), so callers can change it without touching
        /// the map.
        /// </summary>
        public virtual Entry[] getAll()
        {
            Entry[] all = new Entry[map.size()];
            int pos = 0;
            Iterator iterator = map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                all[pos++] = new Entry(entry.key, castElem(entry.value));
            }
            return all;
        }

        public virtual FieldData[] getAllValues()
        {
            FieldData[] values = new FieldData[map.size()];
            int pos = 0;
            Iterator iterator = map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                values[pos++] = castElem(entry.value);
            }
            return values;
        }

        /// <summary>
        /// Both key and value must be non-null; the result is a new TreeData, and this one keeps
        /// its old contents.
        /// </summary>
        public virtual TreeData put(string key, FieldData elem)
        {
            SchemaException.ensure(elem != null && key != null);
            return new TreeData(map.put(key, elem));
        }

        public virtual TreeData remove(string key)
        {
            SchemaException.ensure(key != null);
            return new TreeData(map.removeKey(key));
        }

        public virtual int size()
        {
            return map.size();
        }

        /// <summary>
        /// Prints entries as [key = value, key = value], using each FieldData's ToString.
        /// </summary>
        public override string ToString()
        {
            Entry[] all = getAll();
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("[");
            for (int i = 0; i < all.Length; i++)
            {
                stringBuilder.Append(all[i].key + " = " + all[i].value);
                if (i < size() - 1)
                {
                    stringBuilder.Append(", ");
                }
            }
            stringBuilder.Append("]");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// keyHash ^ -1 is the bitwise complement of the key hash, and each entry XORs h with
        /// valueHash OR that complement. Because XOR is commutative, the result does not depend on
        /// iteration order. An empty map leaves h at 1 and so hashes to 1; only a 0 result is
        /// replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = 1;
                Iterator iterator = map.iterator();
                while (iterator.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                    int keyHash = StringImpl.hashCode(entry.key);
                    object value = entry.value;
                    int valueHash = value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                    h ^= valueHash | (keyHash ^ -1);
                }
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
