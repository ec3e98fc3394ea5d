/*
 * Holds an immutable map from string keys to string values, stored in an ObjectRecord. Reads go
 * through hasKey, tryGet, tryGetEntry, getAll and getAllValues. put and remove wrap the record
 * returned by the map in a new UsedRefs. Equality and the cached hash both ignore the order in
 * which entries are iterated, so instances with the same key-value pairs match whatever order they
 * were added in.
 */
namespace genrap.odl_sql.engine.planner.types
{
	
	using System;
	using StringBuilder = java.lang.StringBuffer;
	
	using Iterator = java.util.Iterator;
	using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	using ImmObject = schema.runtime.datatypes.ImmObject;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UsedRefs : ImmObject
	{
		/// <summary>
		/// Shared default instance over ObjectRecord.ZERO, the same state the public constructor
		/// builds.
		/// </summary>
		public static readonly UsedRefs EMPTY = new UsedRefs();
		
		private const int TYPE_HASH = - 214829123;
		
		private readonly ObjectRecord map;
		
		private int hash;
		
		private UsedRefs(ObjectRecord map)
		{
			this.map = map;
		}
		
		public UsedRefs():this(ObjectRecord.ZERO)
		{
		}
		
		public virtual bool eq(UsedRefs obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Once the sizes are equal, finding every key of this map in obj with an equal value
			// is enough to show both hold the same pairs.
			if (map.size() != obj.map.size())
				return false;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
				Entry e2 = obj.tryGetEntry(e.key);
				if (e2 == null)
					return false;
				if (!(eqElem(castElem(e.value), e2.value)))
					return false;
			}
			return true;
		}
		
		private static bool eqElem(System.String o1, System.String o2)
		{
			// Null-aware string comparison: two nulls match, while one null against a string does
			// not.
			return (o1 == null)?o2 == null:(o2 != null && com.ms.vjsharp.lang.StringImpl.equals(o1, o2));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is UsedRefs) && this.eq((UsedRefs) obj));
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static System.String castElem(System.Object obj)
		{
			 System.String ret = ((System.String) obj);
			return ret;
		}
		
		public virtual System.String tryGet(System.String key)
		{
			 System.String ret = ((System.String) map.get(key));
			return ret;
		}
		
		/// <summary>
		/// Returns null instead of an Entry when hasKey reports the key absent.
		/// </summary>
		public virtual Entry tryGetEntry(System.String key)
		{
			if (hasKey(key))
			{
				return new Entry(key, castElem(map.get(key)));
			}
			return null;
		}
		
		/// <summary>
		/// Array order follows the ObjectRecord iterator, and the array is sized from map.size()
		/// before iterating.
		/// </summary>
		public virtual Entry[] getAll()
		{
			Entry[] ll;
			int len = map.size();
			ll = new Entry[len];
			int i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
				ll[i++] = new Entry(e.key, castElem(e.value));
			}
			return ll;
		}
		
		public virtual System.String[] getAllValues()
		{
			System.String[] ll;
			int len = map.size();
			ll = new System.String[len];
			int i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				 System.Object e = ((ObjectRecord.Entry) it.next()).value;
				ll[i++] = castElem(e);
			}
			return ll;
		}
		
		public virtual UsedRefs put(System.String key, System.String elem)
		{
			// Rejects a null key or value through SchemaException.ensure, so every entry added
			// here has both.
			SchemaException.ensure(elem != null && key != null);
			return new UsedRefs(map.put(key, elem));
		}
		public virtual UsedRefs remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new UsedRefs(map.removeKey(key));
		}
		
		
		public virtual int size()
		{
			return map.size();
		}
		
		public  override System.String ToString()
		{
			Entry[] all = getAll();
			StringBuilder sb = new StringBuilder();
			sb.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				// Example: entries a=x and b=y give "[a = x, b = y]", with the separator skipped
				// after the last entry.
				sb.append(all[i].key + " = " + all[i].value);
				if (i < size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starting at 1 means a map with no entries hashes to 1 rather than to TYPE_HASH.
				int code = 1;
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
					int ecd1 = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
					 System.Object obj = ((System.Object) e.value);
					int ecd2 = (obj is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) obj)
						:com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);
					// Each entry contributes its value hash ORed with the complement of its key
					// hash. Because the entries are combined by XOR, the total does not depend on
					// iteration order, which matches eq.
					code ^= (ecd2) | (ecd1 ^ - 1);
				}
				// A total of 0 becomes TYPE_HASH, so the cache field never holds its not-computed
				// marker.
				this.hash = (code != 0)?code:TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Plain key-value pair handed out by tryGetEntry and getAll; it plays no part in UsedRefs
		/// equality.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(57)]
		public sealed class Entry
		{
			public readonly System.String key;
			public readonly System.String value;
			
			public Entry(System.String key, System.String value)
			{
				this.key = key;
				this.value = value;
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			/// <summary>
			/// Delegates to ObjectImpl.jloToString rather than printing the key and value.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
