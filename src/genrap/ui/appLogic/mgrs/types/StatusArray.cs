/*
 * Keeps an ordered list of StatusEntry values as an immutable wrapper over an ObjectArray. Every
 * change (add, put, insert, remove, move, concat) returns a new StatusArray built from the array
 * that the inner call returns. Equality and hashing are handed to the inner array, so two
 * StatusArrays are equal exactly when their arrays are.
 */
using System;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types {

public class StatusArray : schema.runtime.datatypes.ImmObject {

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private StatusArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
		this.arr = arr;
	}

	public StatusArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
	}

	public static readonly StatusArray EMPTY = new StatusArray();

	/// <summary>
	/// Reads obj.arr with no null test, so obj must not be null; Equals only calls this after its
	/// is-test has passed.
	/// </summary>
	public virtual bool eq(StatusArray obj) {

		return this.arr.Equals(obj.arr);
	}

	public override bool Equals(Object obj) {
		return (((obj is StatusArray))
			&& eq(((StatusArray)obj)));
	}

	public virtual int size() {

		return this.arr.size();
	}

	/// <summary>
	/// Only non-null entries get in, and put and insert check the same way, which is why get can
	/// cast each stored element back to StatusEntry.
	/// </summary>
	public virtual StatusArray @add(StatusEntry elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new StatusArray(this.arr.@add(elem));
	}

	public virtual StatusArray put(int i, StatusEntry elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new StatusArray(this.arr.put(i, elem));
	}

	public virtual StatusArray insert(int pos, StatusEntry elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new StatusArray(this.arr.insert(pos, elem));
	}

	public virtual StatusArray remove(int index) {

		return new StatusArray(this.arr.remove(index));
	}

	public virtual StatusArray move(int oldpos, int newpos) {

		return new StatusArray(this.arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's entries one at a time, making a new array at each step: [a] concat [b, c]
	/// gives [a, b] and then [a, b, c]. An empty obj returns this itself.
	/// </summary>
	public virtual StatusArray concat(StatusArray obj) {

		StatusArray res = this;
		for (int i = 0; i < obj.size(); i++) {
			res = res.@add(obj.@get(i));
		}
		return res;
	}

	public virtual StatusEntry @get(int ix) {

		return (StatusEntry)this.arr.@get(ix);
	}

	public virtual int find(StatusEntry elem) {
		return this.arr.find(elem);
	}

	public override String ToString() {
		StringBuffer res = new StringBuffer();
		res.append("[");
		for (int i = 0; i < this.size(); i++) {
			res.append(@get(i));
			if (i < this.size() - 1) {

				res.append(", ");
			}
		}
		res.append("]");
		return res.ToString();
	}

	public override int GetHashCode() {
		return this.arr.GetHashCode();
	}

	public new virtual Object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

} //end of namespace genrap.ui.appLogic.mgrs.types
