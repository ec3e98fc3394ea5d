/*
 * Immutable list of UFTCtxElem values that wraps a ListObjectArray. add returns a new wrapper
 * around the list that arr.add produces, and equality and hashing defer to that list.
 */
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime;
using ocean.common;
using System;
using java;
using java.lang;
using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;


namespace genrap.ufscomp.types {


[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFTCtxElemArray : schema.runtime.datatypes.ImmObject {

	/// <summary>
	/// Shared empty instance; it and the public constructor both wrap ListObjectArray.ZERO.
	/// </summary>
	public static readonly genrap.ufscomp.types.UFTCtxElemArray EMPTY = new genrap.ufscomp.types.UFTCtxElemArray();

	private readonly ListObjectArray arr;

	private UFTCtxElemArray(ListObjectArray arr) {
		this.arr = arr;
	}

	public UFTCtxElemArray()
		:this(ListObjectArray.ZERO) {
	}

	public virtual bool eq(UFTCtxElemArray obj) {
		bool result;
		if (obj == null) {
			result = false;
		}
		else {
			if (this == obj) {
				result = true;
			}
			else {
				result = this.arr.Equals((object) obj.arr);
			}
		}
		return result;
	}

	public override bool Equals(object obj) {
		return obj is genrap.ufscomp.types.UFTCtxElemArray && this.eq((genrap.ufscomp.types.UFTCtxElemArray)(object) obj);
	}

	public virtual int size() {
		return this.arr.size();
	}

	public virtual UFTCtxElemArray add(UFTCtxElem elem) {
		// Null elements are rejected here, and this is the only method that puts elements into the
		// list.
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new genrap.ufscomp.types.UFTCtxElemArray(this.arr.add((object) elem));
	}

	public virtual UFTCtxElem get(int ix) {
		return (UFTCtxElem) (object) this.arr.get(ix);
	}

	public override string ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("[");
		int i = 0;
		// The separator goes only between items: two elements print as [a, b], and none print as
		// [].
		while (i < this.size()) {
			buf.append(this.get(i));
			if (i < this.size() - 1) {
				buf.append(", ");
			}
			i++;
		}
		buf.append("]");
		return buf.ToString();
	}

	public override int GetHashCode() {
		return this.arr.GetHashCode();
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}
}
