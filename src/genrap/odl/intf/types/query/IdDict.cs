/*
 * Maps String keys to String values on top of an ObjectRecord. put and remove return a new IdDict
 * built over the record that each ObjectRecord call returns. Values can be read as plain strings
 * through tryGet, as key/value Entry pairs through tryGetEntry and getAll, or as values alone
 * through getAllValues; getAll and getAllValues follow the record's iteration order. eq compares
 * entries by key regardless of order. GetHashCode folds the key and value hashes with XOR, so it
 * also ignores order, and the result is cached in a mutable field.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;
using System.Text;
using com.ms.vjsharp.lang;
namespace genrap.odl.intf.types.query
{
	/// <summary>
	/// <tt>final[<i>obj</i>]</tt> denotes a constructed non-isolated immutable object.
	/// </summary>
	/// <seealso cref="schema.runtime.datatypes.ImmObject">ImmObject</seealso>
	public class IdDict : ImmObject
	{
		private const int TYPE_HASH = -2110557295;
	
		private readonly ObjectRecord map;
	
		private int hash;
	
		private IdDict(ObjectRecord map):base()
		{
			this.hash = 0;
		
			this.map = map;
		}
	
		public IdDict():this(ObjectRecord.ZERO)
		{
		}
	
		public virtual  bool eq(IdDict obj)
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
			java.util.Iterator i = map.iterator();
			while (i.hasNext())
			{
				ObjectRecord.Entry e1 = (ObjectRecord.Entry) i.next();
				// tryGetEntry returns null only for a missing key, which tells an absent key apart
				// from a stored value.
				IdDict.Entry e2 = obj.tryGetEntry(e1.key);
				if (e2 == null)
				{
					return false;
				}
				// Values are compared with StringImpl.equals, that is, by content.
				if (!eqElem(castElem(e1.value), e2.value))
				{
					return false;
				}
			}
			return true;
		}
	
		private static bool eqElem(System.String o1, System.String o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			return o2 != null && StringImpl.equals(o1, o2);
		}
	
		public  override bool Equals(System.Object obj)
		{
			return obj is IdDict && eq((IdDict) obj);
		}
	
		public  virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
	
		private static System.String castElem(System.Object obj)
		{
			return (System.String) obj;
		}
	
	
		public  virtual System.String tryGet(System.String key)
		{
			return (System.String) map.get(key);
		}
	
		/// <summary>
		/// Checks hasKey before reading, so a missing key yields null instead of an Entry.
		/// </summary>
		public  virtual IdDict.Entry tryGetEntry(System.String key)
		{
			if (hasKey(key))
			{
				return new IdDict.Entry(key, castElem(map.get(key)));
			}
			else
			{
				return null;
			}
		}
	
		public  virtual IdDict.Entry[] getAll()
		{
			int n = map.size();
			IdDict.Entry[] elems = new IdDict.Entry[n];
			int i = 0;
			for (java.util.Iterator k = map.iterator(); k.hasNext(); )
			{
				ObjectRecord.Entry e1 = (ObjectRecord.Entry) k.next();
				elems[i++] = new IdDict.Entry(e1.key, castElem(e1.value));
			}
			return elems;
		}
	
		public  virtual System.String[] getAllValues()
		{
			int n = map.size();
			System.String[] elems = new System.String[n];
			int i = 0;
			for (java.util.Iterator k = map.iterator(); k.hasNext(); )
			{
				System.Object v = ((ObjectRecord.Entry) k.next()).value;
				elems[i++] = castElem(v);
			}
			return elems;
		}
	
	
		public  virtual IdDict put(System.String key, System.String elem)
		{
			// Both the key and the value must be non-null, which keeps every stored value a real
			// string for eq and the accessors.
			SchemaException.ensure(elem != null && key != null);
			ObjectRecord nmap = map.put(key, elem);
			return new IdDict(nmap);
		}
	
		public  virtual IdDict remove(System.String key)
		{
			SchemaException.ensure(key != null);
			ObjectRecord nmap = map.removeKey(key);
			return new IdDict(nmap);
		}
	
		public  virtual int size()
		{
			return map.size();
		}
	
		public  override System.String ToString()
		{
			IdDict.Entry[] elems = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				sb.Append(new System.Text.StringBuilder().Append(elems[i].key).Append(" = ").Append(elems[i].value).ToString());
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
	
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// h starts at 1, so an empty dictionary hashes to 1 rather than to TYPE_HASH.
				int h = 1;
				for (java.util.Iterator i = map.iterator(); i.hasNext(); )
				{
					ObjectRecord.Entry o = (ObjectRecord.Entry) i.next();
					int k = StringImpl.hashCode(o.key);
					System.Object v = o.value;
					int vhc = (int) (!(v is System.String)?ObjectImpl.hashCode(v):StringImpl.hashCode((System.String) v));
					// k ^ -1 is the bitwise complement of the key hash, and it is ORed with the
					// value hash. Accumulating with XOR makes the total independent of entry
					// order. Example: a key hash of 0 and a value hash of 5 give 5 | -1 = -1, so h
					// goes from 1 to -2.
					h ^= vhc | (k ^ - 1);
				}
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
	
		public readonly static IdDict EMPTY = new IdDict(ObjectRecord.ZERO);
	
		/// <summary>
		/// An immutable key/value pair that tryGetEntry and getAll build fresh on each call.
		/// </summary>
		public sealed class Entry
		{
			public readonly System.String key;
		
			public readonly System.String value;
		
			public Entry(System.String key, System.String value)
			{
				this.key = key;
				this.value = value;
			}
		}
	}
}
