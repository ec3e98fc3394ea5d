/*
 * Immutable map from string keys to EntityRef values, stored in an ObjectRecord. put and remove
 * never change the instance; they wrap the record returned by the matching ObjectRecord call in a
 * new RSQueryParams, and EMPTY starts from ObjectRecord.ZERO. Lookups go through hasKey, tryGet
 * and tryGetEntry, while getAll and getAllValues copy the contents into fresh arrays in the
 * record's iteration order. Equality needs the same keys with EntityRef.eq values, and the hash is
 * an order-independent mix of all entries, cached after first use.
 */
using System;

using Serializable = java.io.Serializable;
using SchemaException = schema.runtime.err.SchemaException;
using java;

using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.query{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSQueryParams : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Shared empty instance. Since no method changes an instance, it can serve as the starting
	/// point for building with put.
	/// </summary>
	public static readonly RSQueryParams EMPTY = new RSQueryParams();
	
	
	private const int TYPE_HASH = -156916883;
	
	
	private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
	
	private int hash;
	
	private RSQueryParams(schema.runtime.@internal.datatypes.ObjectRecord map)
	{
		hash = 0;
		this.map = map;
	}
	
	public RSQueryParams() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
	{
	}
	
	public virtual bool eq(RSQueryParams obj)
	{
        
        if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Comparing sizes first lets the loop check only this map's keys. With equal sizes,
		// finding each key of this in obj with an equal value means both maps hold the same
		// entries.
		if (map.size() != obj.map.size())
		{
			return false;
		}
		java.util.Iterator iter = map.iterator();
		while (iter.hasNext())
		{
			schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
			RSQueryParams.Entry e2 = obj.tryGetEntry(e.key);
			// A null entry means obj lacks the key, which makes the maps unequal.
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
	
	private static bool eqElem(genrap.odl.intf.types.expr.EntityRef o1, genrap.odl.intf.types.expr.EntityRef o2)
	{
		// Two nulls count as equal; otherwise EntityRef.eq decides.
		return o1 == null?o2 == null:o2 != null && o1.eq(o2);
	}
	
	public  override bool Equals(Object obj)
	{
		return obj is RSQueryParams && eq((RSQueryParams) obj);
	}
	
	public virtual bool hasKey(System.String key)
	{
		return map.hasField(key);
	}
	
	private static genrap.odl.intf.types.expr.EntityRef castElem(System.Object obj)
	{
		return (genrap.odl.intf.types.expr.EntityRef) obj;
	}
	
	/// <summary>
	/// Casts whatever ObjectRecord.get returns for the key. Unlike tryGetEntry, it does not check
	/// hasKey first.
	/// </summary>
	public virtual genrap.odl.intf.types.expr.EntityRef tryGet(System.String key)
	{
		return (genrap.odl.intf.types.expr.EntityRef) map.get(key);
	}
	
	public virtual RSQueryParams.Entry tryGetEntry(System.String key)
	{
		// Checking hasKey first separates a missing key, which yields null, from a present one. A
		// present key is wrapped with its cast value in a new Entry.
		if (hasKey(key))
		{
			return new RSQueryParams.Entry(key, castElem(map.get(key)));
		}
		return null;
	}
	
	public virtual RSQueryParams.Entry[] getAll()
	{
		int size = map.size();
        
        // The array is sized from map.size() before iterating, so it relies on the iterator
        // yielding exactly that many entries.
        RSQueryParams.Entry[] rt = new RSQueryParams.Entry[size];
		int i = 0;
		java.util.Iterator iter = map.iterator();
		while (iter.hasNext())
		{
			schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
			rt[i++] = new RSQueryParams.Entry(e.key, castElem(e.value));
		}
		return rt;
	}
	
	public virtual genrap.odl.intf.types.expr.EntityRef[] getAllValues()
	{
		int size = map.size();
        
        genrap.odl.intf.types.expr.EntityRef[] rt = new genrap.odl.intf.types.expr.EntityRef[size];
		int i = 0;
		java.util.Iterator iter = map.iterator();
		while (iter.hasNext())
		{
			System.Object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
			rt[i++] = castElem(value);
		}
		return rt;
	}
	
	public virtual RSQueryParams put(System.String key, genrap.odl.intf.types.expr.EntityRef elem)
	{
        
        // Key and value must both be non-null. The result wraps the record from map.put, and this
        // instance keeps its old contents.
        schema.runtime.err.SchemaException.ensure(elem != null && key != null);
        return new RSQueryParams(map.put(key, elem));
	}
	
	public virtual RSQueryParams remove(System.String key)
	{
        
        schema.runtime.err.SchemaException.ensure(key != null);
        return new RSQueryParams(map.removeKey(key));
	}
	
	public virtual int size()
	{
		return map.size();
	}
	
	public  override System.String ToString()
	{
		RSQueryParams.Entry[] entries = getAll();
        
        StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < entries.Length; i++)
		{
			sb.append(entries[i].key + " = " + entries[i].value);
			// The separator goes after every entry but the last. With three entries, ", " follows
			// only the first and second.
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
			// Each entry adds v | ~k by XOR, so the result does not depend on iteration order. An
			// empty map keeps h = 1.
			int h = 1;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
				int k = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
				int v = com.ms.vjsharp.lang.ObjectImpl.hashCode(entry.value);
				h ^= v | ~k;
			}
			// A zero result is stored as TYPE_HASH, because zero in hash means not yet computed.
			hash = h == 0?TYPE_HASH:h;
		}
		return hash;
	}
	/// <summary>
	/// Plain key/value pair handed out by tryGetEntry and getAll. Each call builds new Entry
	/// objects rather than giving views into the map.
	/// </summary>
	public sealed class Entry
	{
		public readonly System.String key;
		public readonly genrap.odl.intf.types.expr.EntityRef value;
		public Entry(System.String key, genrap.odl.intf.types.expr.EntityRef value)
		{
			this.key = key;
			this.value = value;
		}
	}
}
}
