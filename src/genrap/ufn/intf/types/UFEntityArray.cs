/*
 * Immutable list of UFEntityName elements over an ObjectArray. add, put, insert, remove and move
 * each wrap the array returned by the matching ObjectArray call in a new instance. Null elements
 * are rejected before storing. Equality and hashing delegate to the wrapped array, and no hash is
 * cached here.
 */
namespace genrap.ufn.intf.types {
using System;
using ImmObject = schema.runtime.datatypes.ImmObject;
using StringBuffer = java.lang.StringBuffer;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
using SchemaException = schema.runtime.err.SchemaException;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

/// <summary>
/// immutable type
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFEntityArray : ImmObject {
	public static readonly UFEntityArray EMPTY = new UFEntityArray(ObjectArray.ZERO);
	
	private readonly ObjectArray arr;

	private UFEntityArray(ObjectArray arr) {
		this.arr = arr;
	}

	public UFEntityArray() : this(ObjectArray.ZERO) {
	}

	public virtual bool eq(UFEntityArray obj) {
		// Equals filters nulls through its type test, but eq reads obj.arr directly and so
		// requires a non-null argument.
		return arr.Equals(obj.arr);
	}

	override public bool Equals(Object obj) {
		return (obj is UFEntityArray) && eq((UFEntityArray) obj);
	}

	public virtual int size() {
		return arr.size();
	}

	public virtual UFEntityArray add(UFEntityName elem) {
		SchemaException.ensure(elem != null);
		return new UFEntityArray(arr.add(elem));
	}

	public virtual UFEntityArray put(int i, UFEntityName elem) {
		SchemaException.ensure(elem != null);
		return new UFEntityArray(arr.put(i, elem));
	}

	public virtual UFEntityArray insert(int pos, UFEntityName elem) {
		SchemaException.ensure(elem != null);
		return new UFEntityArray(arr.insert(pos, elem));
	}

	public virtual UFEntityArray remove(int index) {
		return new UFEntityArray(arr.remove(index));
	}

	public virtual UFEntityArray move(int oldpos, int newpos) {
		return new UFEntityArray(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends each element of obj in order through add, so [a].concat([b, c]) gives [a, b, c], and
	/// an empty obj returns this unchanged. Because add returns new instances, obj is never
	/// changed, and x.concat(x) on [a, b] yields [a, b, a, b].
	/// </summary>
	public virtual UFEntityArray concat(UFEntityArray obj) {
		UFEntityArray result = this;
		for (int i = 0; i < obj.size(); i++) {
			result = result.add(obj.get(i));
		}
		return result;
	}

	public virtual UFEntityName get(int ix) {
		return (UFEntityName) arr.get(ix);
	}

	public virtual int find(UFEntityName elem) {
		return arr.find(elem);
	}

	override public String ToString() {
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		// Renders as [e1, e2] using each element's ToString.
		for (int i = 0; i < size(); ++i) {
			sb.append(get(i));
			if (i < size() - 1) {
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}

	override public int GetHashCode() {
		return arr.GetHashCode();
	}
	
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	new public virtual Object MemberwiseClone()
	{ObjectImpl.clone(this);
	return base.MemberwiseClone();}
	
}


}
