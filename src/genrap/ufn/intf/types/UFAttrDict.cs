/*
 * An immutable dictionary from String keys to UFAttrName values, held in an ObjectRecord. put and
 * remove validate their arguments and return a new dictionary wrapping the ObjectRecord returned
 * by the backing call. Lookups come as raw values from tryGet, as Entry snapshots from tryGetEntry
 * and getAll, or as value arrays from getAllValues. eq checks that the key sets match and compares
 * values with UFAttrName.eq. GetHashCode XORs per-entry terms and caches the total, so neither
 * result depends on iteration order.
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
	public class UFAttrDict : ImmObject
	{
		
		/// <summary>
		/// A shared empty dictionary; the parameterless constructor wraps the same
		/// ObjectRecord.ZERO.
		/// </summary>
		public static readonly UFAttrDict EMPTY = new UFAttrDict(ObjectRecord.ZERO);

		public UFAttrDict() : this(ObjectRecord.ZERO)
		{

		}
		
		private const int TYPE_HASH = -873380104;
		private readonly ObjectRecord map;
		/// <summary>
		/// Lazily computed hash; zero means "not computed yet".
		/// </summary>
		private int hash;
		
		private UFAttrDict(ObjectRecord map)
		{
			this.map = map;
		}
		
		public virtual bool eq(UFAttrDict obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Equal sizes, combined with every key of this being present in obj, mean the key sets
			// are identical.
			if (map.size() != obj.map.size())
				return false;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
				// tryGetEntry returns null only when obj has no such key.
				Entry entry2 = obj.tryGetEntry(entry.key);
				if (entry2 == null)
					return false;
				if (!eqElem(castElem(entry.value), entry2.value))
					return false;
			}
			return true;
		}
		private static bool eqElem(UFAttrName o1, UFAttrName o2)
		{
			// Both sides null counts as equal, although put never stores a null value.
			return (o1 == null?o2 == null:o1.eq(o2));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is UFAttrDict && eq((UFAttrDict) obj);
		}
		
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		private static UFAttrName castElem(System.Object obj)
		{
			return (UFAttrName) obj;
		}
		
		public virtual UFAttrName tryGet(String key)
		{
			return (UFAttrName) map.get(key);
		}
		public virtual Entry tryGetEntry(String key)
		{
			// Checking hasKey first keeps a missing key (null Entry) distinct from a present key.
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
			// The array is sized from size() and filled in the map's iteration order.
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
		public virtual UFAttrName[] getAllValues()
		{
			UFAttrName[] arr = new UFAttrName[size()];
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
			public readonly UFAttrName value;
			public Entry(String key, UFAttrName value)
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
		
		public virtual UFAttrDict put(String key, UFAttrName elem)
		{
			// Rejects a null key or value before storing anything.
			SchemaException.ensure(elem != null && key != null);
			return new UFAttrDict(map.put(key, elem));
		}
		public virtual UFAttrDict remove(String key)
		{
			SchemaException.ensure(key != null);
			// Returns a new dictionary without the key; this instance keeps it.
			return new UFAttrDict(map.removeKey(key));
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
				// A comma goes between entries only, giving output such as "[k1 = v1, k2 = v2]".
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
					// Because ^ binds tighter than |, this adds valhc | ~keyhc. For keyhc 5 and
					// valhc 1, that is 1 | -6 = -5, and hc becomes 1 ^ -5 = -6.
					hc ^= valhc | keyhc ^ - 1;
				}
				// Zero is stored as TYPE_HASH so the sentinel still means "not computed".
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
