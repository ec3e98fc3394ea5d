/*
 * An immutable dictionary from String keys to UFAttrArray values, held in an ObjectRecord. put and
 * remove check their arguments and wrap the ObjectRecord returned by the backing call in a new
 * dictionary. Readers get raw values from tryGet, key/value Entry snapshots from tryGetEntry and
 * getAll, or values alone from getAllValues. eq matches key sets and compares values with
 * UFAttrArray.eq. GetHashCode combines entries with XOR. Neither result depends on iteration
 * order.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFAttrArrayDict : ImmObject
	{
		
		public static readonly UFAttrArrayDict EMPTY = new UFAttrArrayDict(ObjectRecord.ZERO);

		public UFAttrArrayDict() : this(ObjectRecord.ZERO)
		{

		}
		
		private const int TYPE_HASH = 118791085;
		private readonly ObjectRecord map;
		/// <summary>
		/// Lazily computed hash; zero means "not computed yet".
		/// </summary>
		private int hash;
		
		private UFAttrArrayDict(ObjectRecord map)
		{
			this.map = map;
		}
		
		public virtual bool eq(UFAttrArrayDict obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Sizes must match first. After that, every key of this being found in obj proves the
			// two key sets are equal.
			if (map.size() != obj.map.size())
				return false;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
				// A null Entry means obj lacks the key, which ends the comparison with false.
				Entry entry2 = obj.tryGetEntry(entry.key);
				if (entry2 == null)
					return false;
				if (!eqElem(castElem(entry.value), entry2.value))
					return false;
			}
			return true;
		}
		private static bool eqElem(UFAttrArray o1, UFAttrArray o2)
		{
			return (o1 == null?o2 == null:o1.eq(o2));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is UFAttrArrayDict && eq((UFAttrArrayDict) obj);
		}
		
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		private static UFAttrArray castElem(System.Object obj)
		{
			return (UFAttrArray) obj;
		}
		
		public virtual UFAttrArray tryGet(String key)
		{
			return (UFAttrArray) map.get(key);
		}
		public virtual Entry tryGetEntry(String key)
		{
			// hasKey is checked first so that an absent key gives a null Entry, not an Entry
			// holding a null value.
			if (hasKey(key))
			{
				return new Entry(key, castElem(map.get(key)));
			}
			else
			{
				return null;
			}
		}
		public virtual Entry[] getAll()
		{
			// The array is sized from size() and filled in the order the map's iterator yields
			// entries.
			Entry[] arr = new Entry[size()];
			int i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
				arr[i++] = new Entry(e.key, castElem(e.value));
			}
			return arr;
		}
		public virtual UFAttrArray[] getAllValues()
		{
			UFAttrArray[] arr = new UFAttrArray[size()];
			int i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				System.Object value_Renamed = ((ObjectRecord.Entry) it.next()).value;
				arr[i++] = castElem(value_Renamed);
			}
			return arr;
		}
		
		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly String key;
			public readonly UFAttrArray value;
			public Entry(String key, UFAttrArray value)
			{
				this.key = key;
				this.value = value;
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			new public System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		public virtual UFAttrArrayDict put(String key, UFAttrArray elem)
		{
			// Both key and value must be non-null, so put never stores a null value.
			SchemaException.ensure(elem != null && key != null);
			return new UFAttrArrayDict(map.put(key, elem));
		}
		public virtual UFAttrArrayDict remove(String key)
		{
			SchemaException.ensure(key != null);
			return new UFAttrArrayDict(map.removeKey(key));
		}

		public virtual int size()
		{
			return map.size();
		}
		
		public override System.String ToString()
		{
			Entry[] entryarry = getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int ix = 0; ix < entryarry.Length; ix++)
			{
				sb.append(new StringBuffer().append(entryarry[ix].key).append(" = ").append(entryarry[ix].value).ToString());
				// The separator is skipped after the last entry, so two entries print as "[k1 =
				// v1, k2 = v2]".
				if (ix < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hc = 1;
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
					int keyhc = StringImpl.hashCode(e.key);
					System.Object obj = e.value;
					int valhc = (obj is String?StringImpl.hashCode((String) obj):ObjectImpl.hashCode(obj));
					// In C#, ^ binds tighter than |, so each entry adds valhc | ~keyhc. For keyhc
					// 5 and valhc 1, this is 1 | -6 = -5, and hc = 1 ^ -5 = -6. Because XOR is
					// order-independent, entry order doesn't affect the result.
					hc ^= valhc | keyhc ^ - 1;
				}

				// A result of zero is stored as TYPE_HASH, so the cache sentinel stays
				// unambiguous.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
