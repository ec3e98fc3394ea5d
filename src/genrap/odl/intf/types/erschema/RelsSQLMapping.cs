/*
 * Maps string keys to RelSQLMapping values in an immutable map backed by an ObjectRecord. put and
 * remove wrap a new record in a new instance, lookups read the record directly, and getAll and
 * getAllValues copy its contents into fresh arrays in iteration order. eq compares sizes and then
 * looks each key up in the other map. GetHashCode folds per-entry terms into a value cached in the
 * only mutable field.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.odl.intf.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelsSQLMapping : ImmObject
	{
		new public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Shared empty instance, equal to any instance built with the public constructor.
		/// </summary>
		public static readonly RelsSQLMapping EMPTY = new RelsSQLMapping();
		private const int TYPE_HASH = 501155290;
		private readonly ObjectRecord map;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private RelsSQLMapping(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		public RelsSQLMapping():this(ObjectRecord.ZERO)
		{
		}
		public virtual bool eq(RelsSQLMapping obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal sizes plus every key of this map matching in the other is enough to show both
			// maps hold the same entries.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry e1 = (ObjectRecord.Entry) it.next();
				// tryGetEntry separates a missing key from a key mapped to null.
				Entry e2 = obj.tryGetEntry(e1.key);
				if (e2 == null)
				{
					return false;
				}
				// Values are compared with RelSQLMapping.eq through eqElem, which calls eq only
				// when both sides are non-null.
				if (!eqElem(castElem((System.Object) e1.value), e2.value))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(RelSQLMapping o1, RelSQLMapping o2)
		{
			return (null == o1)?(null == o2):(null != o2 && o1.eq(o2));
		}
		public override bool Equals(System.Object obj)
		{
			// Objects of other types and null give false without calling eq.
			return (obj is RelsSQLMapping) && eq((RelsSQLMapping) obj);
		}
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		private static RelSQLMapping castElem(System.Object obj)
		{
			return (RelSQLMapping) obj;
		}
		public virtual RelSQLMapping tryGet(System.String key)
		{
			// The cast relies on put storing only RelSQLMapping values.
			return (RelSQLMapping) map.get(key);
		}
		public virtual Entry tryGetEntry(System.String key)
		{
			return hasKey(key)?new Entry(key, castElem(map.get(key))):null;
		}
		public virtual Entry[] getAll()
		{
			// The array length comes from size(), and the iterator fills slots 0, 1, 2 in order;
			// an empty map gives an empty array.
			Entry[] result = new Entry[map.size()];
			System.Int32 length_;
			length_ = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
				result[length_++] = new Entry(e.key, castElem(e.value));
			}
			return result;
		}
		public virtual RelSQLMapping[] getAllValues()
		{
			RelSQLMapping[] result = new RelSQLMapping[map.size()];
			System.Int32 length_;
			length_ = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				System.Object val = ((ObjectRecord.Entry) it.next()).value;
				result[length_++] = castElem(val);
			}
			return result;
		}
		public virtual RelsSQLMapping put(System.String key, RelSQLMapping elem)
		{
			// Null keys and values are rejected, so every stored entry has both.
			SchemaException.ensure(elem != null && key != null);
			return new RelsSQLMapping(map.put(key, elem));
		}
		public virtual RelsSQLMapping remove(System.String key)
		{
			SchemaException.ensure(key != null);
			// Only the key is checked; an absent key is handed to removeKey as is.
			return new RelsSQLMapping(map.removeKey(key));
		}
		public virtual System.Int32 size()
		{
			return map.size();
		}
		public override System.String ToString()
		{
			Entry[] allEntries = getAll();
			StringBuilder buff = new StringBuilder();
			buff.Append("[");
			for (System.Int32 i = 0; i < allEntries.Length; i++)
			{
				// Produces text like [a = m1, b = m2], with a comma between entries but none after
				// the last.
				buff.Append(allEntries[i].key + " = " + allEntries[i].value);
				if (i < size() - 1)
				{
					buff.Append(", ");
				}
			}
			buff.Append("]");
			return buff.ToString();
		}
		/// <summary>
		/// A new Entry is built on every call of tryGetEntry or getAll, so holding one does not tie
		/// it to the map.
		/// </summary>
		public sealed class Entry
		{
            new public System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
          
			public readonly System.String key;
			public readonly RelSQLMapping value;

			public Entry(System.String key, RelSQLMapping value)
			{
				this.key = key;
				this.value = value;
			}
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				// An empty map skips the loop and hashes to the seed 1. A single entry whose key
				// hash is 0 gives the term h | -1 = -1 and a result of 1 ^ -1 = -2.
				System.Int32 result = 1;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
					System.Int32 keyHash = StringImpl.hashCode(e.key);
					System.Object valueRef = e.value;
					System.Int32 valueHash = valueRef is System.String?StringImpl.hashCode((System.String) valueRef):ObjectImpl.hashCode(valueRef);
					// Entry terms are combined with xor, so the hash does not depend on iteration
					// order.
					result ^= valueHash | keyHash ^ - 1;
				}
				// A result of 0 is replaced by TYPE_HASH, because 0 marks the hash as not yet
				// computed.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
