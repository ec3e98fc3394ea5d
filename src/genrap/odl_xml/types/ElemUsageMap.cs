/*
 * Keeps an immutable mapping from caller-chosen string keys to ElemUsage values, stored in an
 * ObjectRecord. Because put takes the key separately from the value, eq, getAll and GetHashCode
 * all work on key and value pairs. Each change returns a new map wrapping the record returned by
 * the backing call and leaves the receiver as it was. Entry is a read-only pair used to hand out
 * keys together with their values and to report single lookups.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using ObjectRecord=schema.runtime.@internal.datatypes.ObjectRecord;
using ObjectRecordEntry=schema.runtime.@internal.datatypes.ObjectRecord.Entry;
using schema.runtime.err;

namespace genrap.odl_xml.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ElemUsageMap:ImmObject
	{
		public static readonly ElemUsageMap EMPTY = new ElemUsageMap();

		private const int TYPE_HASH = 1376453834;
		private readonly ObjectRecord map;

		[NonSerialized]
		private int hash;

		private ElemUsageMap(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		/// <summary>
		/// Builds an empty map over ObjectRecord.ZERO; EMPTY is one such instance that can be
		/// shared.
		/// </summary>
		public ElemUsageMap():this(ObjectRecord.ZERO)
		{
		}

		public virtual bool eq(ElemUsageMap obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// With equal sizes, finding every local key in obj with an equal value proves both
			// maps hold the same pairs.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator entries = map.iterator();
			while (entries.hasNext())
			{
				ObjectRecordEntry entry = (ObjectRecordEntry) entries.next();
				// tryGetEntry gives null for a key obj lacks, which fails the comparison.
				ElemUsageMap.Entry other = obj.tryGetEntry(entry.key);
				if (other == null)
				{
					return false;
				}
				if (!eqElem(castElem(entry.value),other.value))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(ElemUsage o1, ElemUsage o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			if (o2 == null || !o1.eq(o2))
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			if ((obj is ElemUsageMap) && eq((ElemUsageMap) obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		private static ElemUsage castElem(System.Object obj)
		{
			return (ElemUsage) obj;
		}

		public virtual ElemUsage tryGet(System.String key)
		{
			return (ElemUsage) map.get(key);
		}

		public virtual ElemUsageMap.Entry tryGetEntry(System.String key)
		{
			// hasKey is checked first so that an absent key yields null instead of a pair built
			// from whatever get returns.
			if (hasKey(key))
			{
				return new ElemUsageMap.Entry(key,castElem(map.get(key)));
			}
			return null;
		}

		public virtual ElemUsageMap.Entry[] getAll()
		{
			int n = map.size();
			ElemUsageMap.Entry[] result = new ElemUsageMap.Entry[n];
			int index = 0;
			Iterator entries = map.iterator();
			while (entries.hasNext())
			{
				ObjectRecordEntry entry = (ObjectRecordEntry) entries.next();
				// Builds fresh Entry objects on each call, in the record's iteration order.
				result[index++] = new ElemUsageMap.Entry(entry.key,castElem(entry.value));
			}
			return result;
		}

		public virtual ElemUsage[] getAllValues()
		{
			int n = map.size();
			ElemUsage[] result = new ElemUsage[n];
			int index = 0;
			Iterator entries = map.iterator();
			while (entries.hasNext())
			{
				System.Object value = ((ObjectRecordEntry) entries.next()).value;
				result[index++] = castElem(value);
			}
			return result;
		}

		public virtual ElemUsageMap put(System.String key, ElemUsage elem)
		{
			// Both the key and the value must be non-null.
			SchemaException.ensure(elem != null && key != null);
			return new ElemUsageMap(map.put(key, elem));
		}

		public virtual ElemUsageMap remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new ElemUsageMap(map.removeKey(key));
		}

		public virtual int size()
		{
			return map.size();
		}

		public sealed class Entry
		{
			public readonly string key;
			public readonly ElemUsage value;

			public Entry(string key,ElemUsage value)
			{
				this.key = key;
				this.value = value;
			}

			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public override System.String ToString()
		{
			ElemUsageMap.Entry[] entries = getAll();
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("[");
			for (int i = 0; i < entries.Length; i++)
			{
				buffer.append(entries[i].key + " = " + entries[i].value);
				if (i < size() - 1)
				{
					buffer.append(", ");
				}
			}
			buffer.append("]");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = 1;
				Iterator entries = map.iterator();
				while (entries.hasNext())
				{
					ObjectRecordEntry entry = (ObjectRecordEntry) entries.next();
					int keyHash = StringImpl.hashCode(entry.key);
					System.Object value = entry.value;
					int valueHash = !(value is System.String)?ObjectImpl.hashCode(value):StringImpl.hashCode((System.String) value);
					// C# binds ^ tighter than |, so each entry contributes valueHash | ~keyHash
					// through XOR. For example, keyHash 5 gives ~5 = -6, OR with valueHash 2 stays
					// -6, and a starting code of 1 becomes 1 ^ -6 = -5. XOR ignores order, so
					// entry order does not matter.
					code ^= valueHash | keyHash ^ unchecked((int) 0xffffffff);
				}
				// An empty map keeps code 1; only a fold to exactly 0 is replaced by TYPE_HASH, so
				// 0 stays the not-computed marker.
				hash = code != 0?code:TYPE_HASH;
			}
			return hash;
		}
	}
}
