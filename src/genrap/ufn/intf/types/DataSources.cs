/*
 * Keeps a keyed collection of DataSource values in an ObjectRecord, with each value stored under
 * its own name. Every change returns a new DataSources wrapping the record returned by
 * ObjectRecord.put or removeKey. The parameterless form is the shared EMPTY instance that create
 * returns. Equality matches entries by name rather than by position, and the hash XORs the element
 * hashes, so neither depends on iteration order.
 */
using genrap.ufn.intf.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;

namespace genrap.ufn.intf.types {

public class DataSources : ImmObject {

	/// <summary>
	/// Built from ObjectRecord.ZERO; create returns this same instance each time.
	/// </summary>
	public static readonly DataSources EMPTY = new  DataSources();

	[JavaFlags(0x19)]
	public static DataSources create() {
		return EMPTY;
	}

	private  DataSources() : this(ObjectRecord.ZERO) {
	}

	private  DataSources(ObjectRecord map) {
		hash = 0;
		this.map = map;
	}

	private const int TYPE_HASH = -1835214706;

	private readonly ObjectRecord map;

	private int hash;

	/// <summary>
	/// The sizes must agree, and each element of this collection must find an eq element under the
	/// same name in obj. For example, {a, b} against {a, c} passes the size check and then fails
	/// when the lookup for b returns null.
	/// </summary>
	public virtual bool eq(DataSources obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		if ((map.size() != obj.map.size())) {
			return false;
		}
		for (Iterator i = map.iterator(); i.hasNext(); ) {
			object value = ((ObjectRecord.Entry)i.next()).value;
			DataSource elemA = castElem(value);
			DataSource elemB = obj.tryGet(getKey(elemA));
			if ((elemB == null)) {
				return false;
			}
			if ((!eqElem(elemA, elemB))) {
				return false;
			}
		}
		return true;
	}

	private static bool eqElem(DataSource o1, DataSource o2) {
		if (o1 == null) {
			if (o2 != null) {
				return false;
			}
		} else {
			if (o2 == null || !o1.eq(o2)) {
				return false;
			}
		}
		return true;
	}

	public override bool Equals(object obj) {
		return obj is DataSources && eq((DataSources)obj);
	}

	public virtual bool hasKey(string key) {
		return map.hasField(key);
	}

	private static DataSource castElem(object obj) {
		return (DataSource)obj;
	}

	public virtual DataSource tryGet(string key) {
		return (DataSource)map.get(key);
	}

	/// <summary>
	/// The array length is the record's size, and entries are filled in iterator order.
	/// </summary>
	public virtual DataSource[] getAll() {
		int n = map.size();
		if (n < 0) {
			throw new NegativeArraySizeException();
		}
		DataSource[] rslt = new DataSource[n];
		int i = 0;
		for (Iterator elems = map.iterator(); elems.hasNext(); ) {
			object x = ((ObjectRecord.Entry)elems.next()).value;
			rslt[i++] = castElem(x);
		}
		return rslt;
	}

	public virtual int size() {
		return map.size();
	}

	/// <summary>
	/// The element is stored under its name, which must be non-null; the result wraps the record
	/// returned by map.put.
	/// </summary>
	public virtual DataSources put(DataSource elem) {
		SchemaException.ensure(elem != null && getKey(elem) != null);
		return new DataSources(map.put(getKey(elem), elem));
	}

	private string getKey(DataSource elem) {
		return elem.getName();
	}

	/// <summary>
	/// The result wraps the record that map.removeKey returns for this key.
	/// </summary>
	public virtual DataSources remove(string key) {
		SchemaException.ensure(key != null);
		return new DataSources(map.removeKey(key));
	}

	/// <summary>
	/// Elements appear in getAll order, separated by ", " except after the last, as in "[x, y]".
	/// </summary>
	public override string ToString() {
		DataSource[] arr = getAll();
		StringBuffer b = new StringBuffer();
		b.append("[");
		for (int i = 0; i < arr.Length; ++i) {
			b.append((object)arr[i]);
			if ((i < size() - 1)) {
				b.append(", ");
			}
		}
		b.append("]");
		return b.ToString();
	}

	public override int GetHashCode() {
		if (hash == 0) {
			// h starts at hash, which is zero inside this branch. XOR makes the result independent
			// of iteration order, and a zero result becomes TYPE_HASH.
			int h = hash;
			for (Iterator i = map.iterator(); i.hasNext(); ) {
				object value = ((ObjectRecord.Entry)i.next()).value;
				h ^= (value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
			}
			hash = ((h) != 0 ? (h) : TYPE_HASH);
		}
		return hash;
	}

	public new virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

}
