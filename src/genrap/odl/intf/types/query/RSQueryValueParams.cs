/*
 * Immutable map from string keys to ParamDataType values, backed by an ObjectRecord. Every change
 * through put or remove yields a new RSQueryValueParams around the record the ObjectRecord call
 * returns, and EMPTY wraps ObjectRecord.ZERO. Reads use hasKey, tryGet and tryGetEntry, and getAll
 * and getAllValues copy entries into new arrays in iteration order. Two maps are equal when they
 * have the same size and each key maps to values equal under ParamDataType.eq, and the hash is an
 * XOR over entries that is cached once computed.
 */
using System;

using Serializable = java.io.Serializable;
using SchemaException = schema.runtime.err.SchemaException;
using java;

using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.query{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSQueryValueParams : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Common empty starting map. Because instances never change, one shared object is enough.
	/// </summary>
	public static readonly RSQueryValueParams EMPTY = new RSQueryValueParams();
	
	
	private const int TYPE_HASH = -1939714864;
	
	
	private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
	
	/// <summary>
	/// Lazily filled hash. Zero means not computed, so GetHashCode never leaves zero here.
	/// </summary>
	private int hash;
	
	private RSQueryValueParams(schema.runtime.@internal.datatypes.ObjectRecord map)
	{
		hash = 0;
		this.map = map;
	}
	
	public RSQueryValueParams() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
	{
	}
	
	public virtual bool eq(RSQueryValueParams obj)
	{
        
        if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Equal sizes plus every key of this found in obj with an equal value prove both maps
		// match, so only one side is iterated.
		if (map.size() != obj.map.size())
		{
			return false;
		}
		java.util.Iterator iter = map.iterator();
		while (iter.hasNext())
		{
			schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
			// A null entry means obj has no such key.
			RSQueryValueParams.Entry e2 = obj.tryGetEntry(e.key);
			if (e2 == null)
			{
				return false;
			}
			if (!eqElem(castElem(e.value), e2.value))
			{
				return false;
			}
		}
		return true;
	}
	
	private static bool eqElem(ParamDataType o1, ParamDataType o2)
	{
		// Treats two nulls as equal and otherwise uses ParamDataType.eq.
		return o1 == null?o2 == null:o2 != null && o1.eq(o2);
	}
	
	public  override bool Equals(Object obj)
	{
		return obj is RSQueryValueParams && eq((RSQueryValueParams) obj);
	}
	
	public virtual bool hasKey(System.String key)
	{
		return map.hasField(key);
	}
	
	private static ParamDataType castElem(System.Object obj)
	{
		return (ParamDataType) obj;
	}
	
	/// <summary>
	/// Returns the cast result of map.get without a hasKey check, unlike tryGetEntry.
	/// </summary>
	public virtual ParamDataType tryGet(System.String key)
	{
		return (ParamDataType) map.get(key);
	}
	
	public virtual RSQueryValueParams.Entry tryGetEntry(System.String key)
	{
		// A missing key gives null, and a present key gives a new Entry with the cast value.
		if (hasKey(key))
		{
			return new RSQueryValueParams.Entry(key, castElem(map.get(key)));
		}
		return null;
	}
	
	public virtual RSQueryValueParams.Entry[] getAll()
	{
		int size = map.size();
        
        // Sized from map.size() before the loop, so the iterator must yield exactly that many
        // entries.
        RSQueryValueParams.Entry[] rt = new RSQueryValueParams.Entry[size];
		int i = 0;
		java.util.Iterator iter = map.iterator();
		while (iter.hasNext())
		{
			schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
			rt[i++] = new RSQueryValueParams.Entry(e.key, castElem(e.value));
		}
		return rt;
	}
	
	public virtual ParamDataType[] getAllValues()
	{
		int size = map.size();
        
        ParamDataType[] rt = new ParamDataType[size];
		int i = 0;
		java.util.Iterator iter = map.iterator();
		while (iter.hasNext())
		{
			System.Object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
			rt[i++] = castElem(value);
		}
		return rt;
	}
	
	public virtual RSQueryValueParams put(System.String key, ParamDataType elem)
	{
        
        // Rejects a null key or value. This instance is left as it was, and the new one wraps
        // map.put's result.
        schema.runtime.err.SchemaException.ensure(elem != null && key != null);
        return new RSQueryValueParams(map.put(key, elem));
	}
	
	public virtual RSQueryValueParams remove(System.String key)
	{
        
        schema.runtime.err.SchemaException.ensure(key != null);
        // Only the key is checked. The result wraps whatever map.removeKey returns.
        return new RSQueryValueParams(map.removeKey(key));
	}
	
	public virtual int size()
	{
		return map.size();
	}
	
	public  override System.String ToString()
	{
		RSQueryValueParams.Entry[] entries = getAll();
        
        StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < entries.Length; i++)
		{
			sb.append(entries[i].key + " = " + entries[i].value);
			// Adds ", " after all entries except the last. For two entries the output has the form
			// [a = x, b = y].
			if (i < size() - 1)
			{
				sb.append(", ");
			}
		}
        sb.append("]");
		return sb.ToString();
	}
	
	public  override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = 1;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
				int k = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
				int v = com.ms.vjsharp.lang.ObjectImpl.hashCode(entry.value);
				// XOR of v | ~k per entry makes the hash independent of entry order. An empty map
				// leaves h at 1.
				h ^= v | ~k;
			}
			// Zero is replaced by TYPE_HASH so the zero-means-unset cache stays valid.
			hash = h == 0?TYPE_HASH:h;
		}
		return hash;
	}
	
	/// <summary>
	/// Key/value pair built fresh by tryGetEntry and getAll. Changing the map later does not affect
	/// an Entry already handed out.
	/// </summary>
	public sealed class Entry
	{
		public readonly System.String key;
		public readonly ParamDataType value;
		public Entry(System.String key, ParamDataType value)
		{
			this.key = key;
			this.value = value;
		}
	}
}
}
