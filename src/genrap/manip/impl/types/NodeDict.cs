/*
 * Holds a map from string keys to int values on top of an ObjectRecord, storing each value boxed
 * as an Integer and unboxing it through castElem on every read. Updates through put and remove
 * never change this instance. They wrap the record returned by the underlying call in a new
 * NodeDict. Equality compares sizes and then looks up each key of this map in the other one. The
 * hash code is computed once and cached in a field where zero means it has not been computed yet.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using ocean.common;

namespace genrap.manip.impl.types
{
	public class NodeDict : schema.runtime.datatypes.ImmObject
	{
		
		
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly NodeDict EMPTY = new NodeDict();
		
		/// <summary>
		/// Backing record; its values are Integer boxes and its keys are read back as strings.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		
		private NodeDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.map = map;
		}
		
		public NodeDict() : 
				this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		
		/// <summary>
		/// If the sizes match and every key of this map is found in obj with the same int value,
		/// both hold the same pairs, so no reverse pass over obj is needed.
		/// </summary>
		public virtual bool eq(NodeDict obj)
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
			{
				Iterator iterator = map.iterator();
				while (iterator.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
					Entry obj2 = obj.tryGetEntry((string)entry.key);
					// Entry is a class, so default(Entry) is null and marks a key that obj does
					// not hold.
					if (obj2 == default(Entry))
					{
						return false;
					}
					if (!eqElem(castElem(entry.value), obj2.value))
					{
						return false;
					}
				}
			}
			return true;
		}
		
		private static bool eqElem(int o1, int o2)
		{
			return o1 == o2;
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is NodeDict) && eq((NodeDict)obj);
		}
		
		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}
		
		private static int castElem(Object obj)
		{
			Integer @int = (Integer)obj;
			return @int.intValue();
		}
		
		public virtual Integer tryGet(string key)
		{
			return (Integer)map.get(key);
		}
		
		/// <summary>
		/// Returns null when the key is absent, so a caller can tell a missing key from a stored 0.
		/// </summary>
		public virtual Entry tryGetEntry(string key)
		{
			if (hasKey(key))
			{
				return new Entry(key, castElem((Object)map.get(key)));
			}
			return default(Entry);
		}
		
		
		/// <summary>
		/// Fills one slot per entry in the record's iteration order, advancing i after each write.
		/// </summary>
		public virtual Entry[] getAll()
		{
			int len = map.size();
			if (len < 0)
			{
				throw new NegativeArraySizeException();
			}
			Entry[] arrayOfEntry = new Entry[len];
			int i = 0;
			{
				Iterator iterator = map.iterator();
				while (iterator.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
					Entry obj = new Entry(entry.key, castElem(entry.value));
					Entry[] t = arrayOfEntry;
					int _i = i;
					{
						t[_i] = obj;
					}
					i = _i + 1;
				}
			}
			return arrayOfEntry;
		}
		
		
		/// <summary>
		/// Same walk as getAll, but keeps only the unboxed values, in the same order.
		/// </summary>
		public virtual int[] getAllValues()
		{
			int len = map.size();
			if (len < 0)
			{
				throw new NegativeArraySizeException();
			}
			int[] arrayOfint = new int[len];
			int i = 0;
			{
				Iterator iterator = map.iterator();
				while (iterator.hasNext())
				{
					Object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next()).value;
					int[] t = arrayOfint;
					int _i = i;
					{
						t[_i] = castElem(obj);
					}
					i = _i + 1;
				}
			}
			return arrayOfint;
		}
		
		
		
		/// <summary>
		/// Rejects null keys and boxes the int before storing it; the result is a new NodeDict
		/// around the record that map.put returns.
		/// </summary>
		public virtual NodeDict put(string key, int elem)
		{
			SchemaException.ensure(key != null);
			return new NodeDict(map.put(key, new Integer(elem)));
		}
		
		
		
		public virtual NodeDict remove(string key)
		{
			SchemaException.ensure(key != null);
			return new NodeDict(map.removeKey(key));
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		
		
		
		/// <summary>
		/// Formats as [key = value, ...]. For example, entries a with 1 and b with 2 give "[a = 1,
		/// b = 2]", with no comma after the last entry because i then equals size() - 1.
		/// </summary>
		public override string ToString()
		{
			Entry[] aentry = this.getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			int i = 0;
			while (i < aentry.Length)
			{
				sb.append(new StringBuffer().append(aentry[i].key).append(" = ").append(aentry[i].value).ToString());
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
				i++;
			}
			sb.append("]");
			return sb.ToString();
		}
		
		
		/// <summary>
		/// Computed once and cached in hash. A result of 0 is stored as TYPE_HASH so that the zero
		/// test keeps meaning the value has not been computed yet.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = 1;
				{
					Iterator iterator = map.iterator();
					while (iterator.hasNext())
					{
						schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
						int hash2 = StringImpl.hashCode((string)entry.key);
						Object obj = entry.value;
						int h = ((obj is string)?StringImpl.hashCode((string)obj):ObjectImpl.hashCode(obj));
						hash ^= h | hash2 ^ -1;
					}
				}
				this.hash = ((hash != 0)?hash:TYPE_HASH);
			}
			return this.hash;
		}
		
		
		
		private const int TYPE_HASH = 1187234040;
		
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash = 0;
		
		/// <summary>
		/// Key and unboxed int value pair handed out by tryGetEntry and getAll.
		/// </summary>
		public sealed class Entry
		{
			public readonly string key;
			
			public readonly int value;
			
			public Entry(string key, int value)
			{
				this.key = key;
				this.value = value;
			}
		}
	}
}
