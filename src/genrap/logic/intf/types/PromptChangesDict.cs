/*
 * Holds an immutable dictionary of PromptChanges entries keyed by each entry's name, backed by an
 * ObjectRecord. Dictionaries start from the shared EMPTY instance that create returns. put and
 * remove never touch the map field; each builds a new dictionary around the record returned by the
 * map operation. Equality matches entries by key rather than by iteration order. The hash combines
 * element hashes with XOR, so iteration order does not change it either.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PromptChangesDict : ImmObject
{
	/// <summary>
	/// The single empty dictionary; create hands out this same reference, so every empty dictionary
	/// obtained that way is reference-equal.
	/// </summary>
	public static readonly PromptChangesDict EMPTY = new PromptChangesDict();
	private const int TYPE_HASH = -1589751563;
	private readonly ObjectRecord map;

	/// <summary>
	/// Lazily computed hash; zero means not yet computed.
	/// </summary>
	private int hash;


	private PromptChangesDict(ObjectRecord map)
	{
	   hash = 0;
		this.map = map;
	}

	private PromptChangesDict() : this(ObjectRecord.ZERO)
	{
	}


	[com.ms.vjsharp.cor.JavaFlags(0x19)]
	public static PromptChangesDict create()
	{
		return EMPTY;
	}


	public virtual bool eq(PromptChangesDict obj)
	{
		PromptChangesDict d1 = this;

		if (obj == null)
			return false;

		if (this == obj)
			return true;

		// Equal sizes plus every key of this dictionary found in obj with an equal element means
		// both hold the same entries; without the size check obj could hold extra keys and still
		// pass.
		if (map.size() != obj.map.size())
			return false;

		for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
		{
			Object _o = ((ObjectRecord.Entry) iter.next()).value;
			PromptChanges _1 = castElem(_o);
			// Querying here on purpose, to abort early if we don't have the key.
			PromptChanges _2 = obj.tryGet(d1.getKey(_1));
			// A null lookup result is treated as "key absent" and ends the comparison as unequal.
			if (_2 == null)
				return false;
			if (!eqElem(_1, _2))
				return false;
		}
		return true;
	}

	private static bool eqElem(PromptChanges o1, PromptChanges o2)
	{
		if (o1 == null)
		{
			if (o2 != null)
				return false;
		}
		else if (o2 == null || !o1.eq(o2))
			return false;
		return true;
	}

	public override bool Equals(Object obj)
	{
		return obj is PromptChangesDict && eq((PromptChangesDict)obj);
	}


	public virtual bool hasKey(String key)
	{
		return map.hasField(key);
	}

	private static PromptChanges castElem(Object obj)
	{
		return (PromptChanges)obj;
	}

	public virtual PromptChanges tryGet(String key)
	{
		return (PromptChanges)map.get(key);
	}

	public virtual PromptChanges[] getAll()
	{
		// The array is sized to the entry count and filled in the map's iteration order, so
		// callers should not rely on any particular order.
		int length = map.size();
		PromptChanges[] array = new PromptChanges[length];
		int i = 0;
		for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
		{
			Object o = ((ObjectRecord.Entry) iter.next()).value;
			array[i++] = castElem(o);
		}
		return array;
	}

	public virtual int size()
	{
		return map.size();
	}


	public virtual PromptChangesDict put(PromptChanges elem)
	{
		PromptChangesDict d1 = this;

		// Both the element and its name must be non-null, because the name is the key under which
		// it is stored.
		SchemaException.ensure(elem != null && d1.getKey(elem) != null);
		return new PromptChangesDict(map.put(d1.getKey(elem), elem));
	}

	private String getKey(PromptChanges elem)
	{
		return elem.getName();
	}

	public virtual PromptChangesDict remove(String key)
	{
		// A null key is rejected before the backing record is asked to drop it.
		SchemaException.ensure(key != null);
		return new PromptChangesDict(map.removeKey(key));
	}


	public override String ToString()
	{
		PromptChanges[] _v = getAll();
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("[");

		for (int i = 0; i < _v.Length; i++)
		{
		   sb.append(_v[i]);
		   // Puts a separator after every element but the last: with three entries, ", " follows
		   // only the first two, and an empty dictionary prints "[]".
		   if (i < size() - 1)
			sb.append(", ");
		}
		sb.append("]");
		return sb.ToString();
	}


	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Starts from the cached field, which is zero in this branch; XOR makes the result
			// independent of iteration order, matching eq.
			int _1 = hash;

			for (java.util.Iterator _iter = map.iterator(); _iter.hasNext(); )
			{
				Object _o = ((ObjectRecord.Entry) _iter.next()).value;
				_1 ^= (_o is String ? StringImpl.hashCode((String) _o)
					: ObjectImpl.hashCode(_o));

			}
			// An empty dictionary runs no iterations, leaves zero, and so hashes to TYPE_HASH.
			hash = _1 != 0 ? _1 : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}


}
