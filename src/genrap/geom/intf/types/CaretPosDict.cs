/*
 * Maps string keys to non-null CaretPos values on top of an ObjectRecord. put and remove return a
 * new CaretPosDict over the record that the ObjectRecord call returns. The enumeration methods
 * copy entries into fresh arrays in the record's iteration order. Equality compares contents key
 * by key regardless of order. The hash code is built with an order-independent XOR and cached in a
 * mutable field.
 */
namespace genrap.geom.intf.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using ocean.common;
using schema.runtime;
using java.lang;
using genrap.reportschema;
using schema.runtime.err;
using schema.runtime;

/// A dictionary from identifier to value.
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CaretPosDict : ImmObject
{
	public static readonly CaretPosDict EMPTY = new CaretPosDict();

	private const int TYPE_HASH = 330564423;
	
	private readonly ObjectRecord map;
	
	private int hash;
	
	private CaretPosDict(ObjectRecord map)
	{
		hash = 0;
		this.map = map;
	}
	
	public CaretPosDict() : this(ObjectRecord.ZERO)
	{
	}
	
	public virtual bool eq(CaretPosDict obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == (object)obj)
		{
			return true;
		}
		
		// Checking sizes first lets a mismatch fail without any lookups. After that, each of this
		// dictionary's keys must be present in obj with an eq value.
		if (map.size() != obj.map.size())
		{
			return false;
		}
		java.util.Iterator i = map.iterator();
		while (i.hasNext())
		{
			ObjectRecord.Entry e = (ObjectRecord.Entry)i.next();
			CaretPosDict.Entry oe = obj.tryGetEntry(e.key);
			if (oe == null)
			{
				return false;
			}
			if (!eqElem(CaretPosDict.castElem(e.value), oe.value))
			{
				return false;
			}
		}
		return true;
	}

	private static bool eqElem(CaretPos o1, CaretPos o2)
	{
		if (o1 == null)
		{
			if (o2 != null)
			{
				return false;
			}
		}
		else if (o2 == null || !o1.eq(o2))
		{
			return false;
		}
		return true;
	}
	
	public override bool Equals(object obj)
	{
		if (!(obj is CaretPosDict) || !eq((CaretPosDict)obj))
		{
			return false;
		}
		return true;
	}
	
	public virtual bool hasKey(string key)
	{
		return map.hasField(key);
	}

	private static CaretPos castElem(object obj)
	{
		return (CaretPos)obj;
	}

	public virtual CaretPos tryGet(string key)
	{
		return (CaretPos)map.get(key);
	}

	public virtual CaretPosDict.Entry tryGetEntry(string key)
	{
		// A missing key yields null instead of an Entry, and eq uses that null to detect a key
		// absent from the other dictionary.
		if (hasKey(key))
		{
			return new CaretPosDict.Entry(key, (CaretPos)map.get(key));
		}
		return null;
	}

	public virtual CaretPosDict.Entry[] getAll()
	{
		CaretPosDict.Entry[] arr = new CaretPosDict.Entry[map.size()];
		int i = 0;
		java.util.Iterator iter = map.iterator();
		while (iter.hasNext())
		{
			ObjectRecord.Entry e = (ObjectRecord.Entry)iter.next();
			arr[i++] = new CaretPosDict.Entry(e.key, CaretPosDict.castElem(e.value));
		}
		return arr;
	}

	public virtual CaretPos[] getAllValues()
	{
		CaretPos[] arr = new CaretPos[map.size()];
		int i = 0;
		java.util.Iterator iter = map.iterator();
		while (iter.hasNext())
		{
			object val = ((ObjectRecord.Entry)iter.next()).value;
			arr[i++] = CaretPosDict.castElem(val);
		}
		return arr;
	}

	public virtual CaretPosDict put(string key, CaretPos elem)
	{
		// Key and value are checked in one call, so a failure does not say which of the two was
		// null.
		SchemaException.ensure(elem != null && key != null);
		return new CaretPosDict(map.put(key, elem));
	}

	public virtual CaretPosDict remove(string key)
	{
		SchemaException.ensure(key != null);
		return new CaretPosDict(map.removeKey(key));
	}

	public virtual int size()
	{
		return map.size();
	}

	public override string ToString()
	{
		CaretPosDict.Entry[] arr = getAll();
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < arr.Length; i++)
		{
			sb.append((arr[i].key + " = " + arr[i].value));
			// Compares with this.size(), which equals arr.Length, to leave out the separator after
			// the last entry, as in "[k = v, k2 = v2]".
			if (i < this.size() - 1)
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
			int h = 1;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry)iter.next();
				// XOR makes the result independent of iteration order, which matches eq ignoring
				// order. Each entry contributes its value hash OR'd with the complement of its key
				// hash. An empty dictionary keeps h at 1, and a total of zero is replaced by
				// TYPE_HASH so it still counts as cached.
				h ^= ObjectImpl.hashCode(e.value) | ~StringImpl.hashCode(e.key);
			}
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// Read-only key and value pair, built fresh on each call by tryGetEntry and getAll.
	/// </summary>
	[JavaFlags(57)]
	public sealed class Entry
	{
		public readonly string key;
		
		public readonly CaretPos value;
		
		public Entry(string key, CaretPos value)
		{
			this.key = key;
			this.value = value;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
