/*
 * An immutable list of FieldAttrType entries wrapped around an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) returns a new RecAttrType built on the array that the
 * matching ObjectArray operation returns. Equality and hashing delegate to the wrapped array.
 */
#pragma warning disable 108,162,219,693,1591
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using FieldAttrType = genrap.ui.appLogic.metadataEditor.types.FieldAttrType;

namespace genrap.ufn.intf.types{
public class RecAttrType : ImmObject {
	public static readonly RecAttrType EMPTY = new RecAttrType(ObjectArray.ZERO);

	readonly ObjectArray arr;

	RecAttrType(ObjectArray arr) {this.arr = arr;}
	public RecAttrType() : this(ObjectArray.ZERO) {}

	public virtual bool eq(RecAttrType obj) {return arr.Equals(obj.arr);}
	public override bool Equals(object obj) {return obj is RecAttrType && eq((RecAttrType)obj);}

	public virtual int size() {return arr.size();}

	public virtual RecAttrType add(FieldAttrType elem) {
		// Only add, put and insert bring in elements, and each rejects null through
		// SchemaException.ensure. So get's cast can assume a non-null FieldAttrType.
		SchemaException.ensure(elem != null);
		return new RecAttrType(arr.add(elem));
	}
	public virtual RecAttrType put(int i, FieldAttrType elem) {
		SchemaException.ensure(elem != null);
		return new RecAttrType(arr.put(i, elem));
	}
	public virtual RecAttrType insert(int pos, FieldAttrType elem) {
		SchemaException.ensure(elem != null);
		return new RecAttrType(arr.insert(pos, elem));
	}
	public virtual RecAttrType remove(int index) {return new RecAttrType(arr.remove(index));}
	public virtual RecAttrType move(int oldpos, int newpos) {return new RecAttrType(arr.move(oldpos, newpos));}

	public virtual RecAttrType concat(RecAttrType obj) {
		// Appends obj's entries one at a time through add, so each entry is null-checked and a new
		// instance is made per entry. An empty obj returns this unchanged.
		RecAttrType tmp = this; for (int i = 0; i < obj.size(); i++) tmp = tmp.add(obj.get(i)); return tmp;
	}
	public virtual FieldAttrType get(int ix) {
		return (FieldAttrType)arr.get(ix);
	}
	public virtual int find(FieldAttrType elem) {return arr.find(elem);}

	/// <summary>
	/// Formats as "[a, b, c]"; an empty list prints "[]".
	/// </summary>
	public override string ToString() {StringBuilder sb = new StringBuilder();sb.Append("[");for (int i = 0; i < size(); i++) {sb.Append(get(i));if (i < size() - 1) sb.Append(", ");}sb.Append("]");return sb.ToString();}
	public override int GetHashCode() {return arr.GetHashCode();}
	/// <summary>
	/// The clone shares the same ObjectArray reference rather than copying it.
	/// </summary>
	public virtual object MemberwiseClone() {object clone = new RecAttrType(this.arr);return clone;}
} // class
} // package
