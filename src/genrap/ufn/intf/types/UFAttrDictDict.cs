/*
 * Holds an immutable mapping from string keys to UFAttrDict values on top of an ObjectRecord. Each
 * change (put, remove) returns a new wrapper around the record that the map call gives back, and
 * this instance keeps its own map field. Equality works by key lookup, so entry order does not
 * matter. The hash is cached lazily in the hash field, with 0 meaning not yet computed.
 */
namespace genrap.ufn.intf.types {
using System;
using ImmObject = schema.runtime.datatypes.ImmObject;
using StringBuffer = java.lang.StringBuffer;
using Iterator = java.util.Iterator;
using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
using SchemaException = schema.runtime.err.SchemaException;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

/// <summary>
/// immutable type
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFAttrDictDict : ImmObject {
	/// <summary>
	/// Shared instance over ObjectRecord.ZERO; the public constructor wraps the same record.
	/// </summary>
	public static readonly UFAttrDictDict EMPTY = new UFAttrDictDict(ObjectRecord.ZERO);
	private const int TYPE_HASH = 1403357902;
	
	private readonly ObjectRecord map;
	private int hash;
	
	private UFAttrDictDict(ObjectRecord map) {
		this.hash = 0;
		this.map = map;
	}

	public UFAttrDictDict() : this(ObjectRecord.ZERO) {
	}
	
	
	public virtual bool eq(UFAttrDictDict obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// Sizes are compared first so that a map with extra keys fails before the per-key lookups.
		// After that, each key of this map must be found in obj with an equal value under eqElem,
		// where two null values count as equal.
		if (map.size() != obj.map.size()) {
			return false;
		}
		Iterator it = map.iterator();
		while (it.hasNext()) {
			ObjectRecord.Entry each = (ObjectRecord.Entry) it.next();
			Entry e2 = obj.tryGetEntry(each.key);
			if (e2 == null) {
				return false;
			}
			if (!eqElem(castElem(each.value), e2.value)) {
				return false;
			}
		}
		return true;
	}

	private static bool eqElem(UFAttrDict o1, UFAttrDict o2) {
		return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
	}

	public override bool Equals(Object obj) {
		return (obj is UFAttrDictDict) && eq((UFAttrDictDict) obj);
	}

	public virtual bool hasKey(String key) {
		return map.hasField(key);
	}

	private static UFAttrDict castElem(Object obj) {
		return (UFAttrDict) obj;
	}

	public virtual UFAttrDict tryGet(String key) {
		return (UFAttrDict) map.get(key);
	}

	public virtual Entry tryGetEntry(String key) {
		return hasKey(key) ? new Entry(key, castElem(map.get(key))) : null;
	}

	public virtual Entry[] getAll() {
		Entry[] arr = new Entry[map.size()];
		int count = 0;
		Iterator it = map.iterator();
		while (it.hasNext()) {
			ObjectRecord.Entry each = (ObjectRecord.Entry) it.next();
			arr[count++] = new Entry(each.key, castElem(each.value));
		}
		return arr;
	}

	public virtual UFAttrDict[] getAllValues() {
		UFAttrDict[] arr = new UFAttrDict[map.size()];
		int count = 0;
		Iterator it = map.iterator();
		while (it.hasNext()) {
			Object each = ((ObjectRecord.Entry) it.next()).value;
			arr[count++] = castElem(each);
		}
		return arr;
	}

	public virtual UFAttrDictDict put(String key, UFAttrDict elem) {
		// Null keys and null values are rejected here, so put never stores a null element.
		SchemaException.ensure(elem != null && key != null);
		return new UFAttrDictDict(map.put(key, elem));
	}

	public virtual UFAttrDictDict remove(String key) {
		SchemaException.ensure(key != null);
		return new UFAttrDictDict(map.removeKey(key));
	}

	public virtual int size() {
		return map.size();
	}

	override public String ToString() {
		Entry[] entries = getAll();
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for (int i = 0; i < entries.Length; ++i) {
			sb.append(entries[i].key + " = " + entries[i].value);
			// The separator goes after every entry but the last. With two entries, i = 0 appends a
			// comma and i = 1 does not, giving [k1 = v1, k2 = v2].
			if (i < size() - 1) {
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}

	override public int GetHashCode() {
		if (hash == 0) {
			int h2 = 1;
			Iterator it = map.iterator();
			while (it.hasNext()) {
				ObjectRecord.Entry each = (ObjectRecord.Entry) it.next();
				int h1 = StringImpl.hashCode(each.key);
				Object v = each.value;
				int h = (!(v is String)) ? ObjectImpl.hashCode(v) : StringImpl.hashCode((String) v);
				// h1 ^ -1 is the bitwise complement of the key hash. Each entry's term depends
				// only on that entry, and XOR is order-free, so the result does not depend on
				// iteration order, which matches eq. Example: a key hashing to 0 gives a
				// complement of -1, so h | -1 is -1 and h2 goes from 1 to -2.
				h2 ^= h | (h1 ^ -1);
			}
			// A result of 0 would look uncomputed and be recalculated on every call, so TYPE_HASH
			// is stored instead.
			hash = (h2!=0)? h2 : TYPE_HASH;
		}
		return hash;
	}

	/// <summary>
	/// Read-only key/value pair handed out by tryGetEntry and getAll. Its own text comes from
	/// ObjectImpl.jloToString, so the dictionary's ToString reads key and value directly.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(57)]
	public sealed class Entry {
		public readonly String key;
		public readonly UFAttrDict value;

		public Entry(String key, UFAttrDict value) {
			this.key = key;
			this.value = value;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		new public Object MemberwiseClone()
		{ObjectImpl.clone(this);
		return base.MemberwiseClone();}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
	
	/// <summary>
	/// Calls ObjectImpl.clone(this) first and discards its result, then returns the shallow copy
	/// made by base.MemberwiseClone; the attribute declares CloneNotSupportedException as a
	/// possible throw.
	/// </summary>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	new public virtual Object MemberwiseClone()
	{ObjectImpl.clone(this);
	return base.MemberwiseClone();}
	
}


}
