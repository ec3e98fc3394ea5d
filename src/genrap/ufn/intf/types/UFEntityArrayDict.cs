/*
 * Maps string keys to UFEntityArray values as an immutable dictionary backed by an ObjectRecord.
 * Lookups (hasKey, tryGet, tryGetEntry) read the record directly. put and remove return new
 * dictionaries wrapping the record that the matching ObjectRecord call produces. Values are
 * compared through UFEntityArray.eq, which compares the wrapped ObjectArray instances, and the
 * hash over all entries is computed once on demand.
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
public class UFEntityArrayDict : ImmObject {
	/// <summary>
	/// EMPTY and the public constructor both start from ObjectRecord.ZERO.
	/// </summary>
	public static readonly UFEntityArrayDict EMPTY = new UFEntityArrayDict(ObjectRecord.ZERO);
	private const int TYPE_HASH = 130622011;
	
	private readonly ObjectRecord map;
	/// <summary>
	/// Cache for GetHashCode; 0 means not yet computed.
	/// </summary>
	private int hash;
	
	private UFEntityArrayDict(ObjectRecord map) {
		this.hash = 0;
		this.map = map;
	}

	public UFEntityArrayDict() : this(ObjectRecord.ZERO) {
	}
	
	
	public virtual bool eq(UFEntityArrayDict obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		if (map.size() != obj.map.size()) {
			return false;
		}
		Iterator it = map.iterator();
		while (it.hasNext()) {
			ObjectRecord.Entry each = (ObjectRecord.Entry) it.next();
			// tryGetEntry returns null only when obj lacks the key, which ends the comparison at
			// once.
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

	private static bool eqElem(UFEntityArray o1, UFEntityArray o2) {
		return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
	}

	public override bool Equals(Object obj) {
		return (obj is UFEntityArrayDict) && eq((UFEntityArrayDict) obj);
	}

	public virtual bool hasKey(String key) {
		return map.hasField(key);
	}

	private static UFEntityArray castElem(Object obj) {
		return (UFEntityArray) obj;
	}

	public virtual UFEntityArray tryGet(String key) {
		return (UFEntityArray) map.get(key);
	}

	public virtual Entry tryGetEntry(String key) {
		// hasKey is checked first, so a missing key yields null rather than an Entry.
		return hasKey(key) ? new Entry(key, castElem(map.get(key))) : null;
	}

	public virtual Entry[] getAll() {
		// The array is sized from map.size() and filled in the record's iteration order, with
		// count tracking the next free slot.
		Entry[] arr = new Entry[map.size()];
		int count = 0;
		Iterator it = map.iterator();
		while (it.hasNext()) {
			ObjectRecord.Entry each = (ObjectRecord.Entry) it.next();
			arr[count++] = new Entry(each.key, castElem(each.value));
		}
		return arr;
	}

	public virtual UFEntityArray[] getAllValues() {
		UFEntityArray[] arr = new UFEntityArray[map.size()];
		int count = 0;
		Iterator it = map.iterator();
		while (it.hasNext()) {
			Object each = ((ObjectRecord.Entry) it.next()).value;
			arr[count++] = castElem(each);
		}
		return arr;
	}

	public virtual UFEntityArrayDict put(String key, UFEntityArray elem) {
		// Both the key and the array must be non-null; an empty UFEntityArray is accepted.
		SchemaException.ensure(elem != null && key != null);
		return new UFEntityArrayDict(map.put(key, elem));
	}

	public virtual UFEntityArrayDict remove(String key) {
		SchemaException.ensure(key != null);
		return new UFEntityArrayDict(map.removeKey(key));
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
				// For each entry, the term is the value hash OR the complemented key hash, and XOR
				// across entries makes the total independent of order. Example: one entry with key
				// hash -1 (complement 0) and value hash 5 gives h2 = 1 ^ 5 = 4.
				h2 ^= h | (h1 ^ -1);
			}
			// A zero total is stored as TYPE_HASH so the cache is not recomputed on each call; an
			// empty map keeps the seed 1.
			hash = (h2!=0)? h2 : TYPE_HASH;
		}
		return hash;
	}

	/// <summary>
	/// Immutable key/value pair returned by tryGetEntry and getAll; its ToString delegates to
	/// ObjectImpl.jloToString.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(57)]
	public sealed class Entry {
		public readonly String key;
		public readonly UFEntityArray value;

		public Entry(String key, UFEntityArray value) {
			this.key = key;
			this.value = value;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		new public Object MemberwiseClone()
		{ObjectImpl.clone(this);
		return base.MemberwiseClone();}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
	
	/// <summary>
	/// Runs ObjectImpl.clone(this) before taking a shallow copy, which shares the same map record
	/// and cached hash.
	/// </summary>
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	new public virtual Object MemberwiseClone()
	{ObjectImpl.clone(this);
	return base.MemberwiseClone();}
	
}


}
