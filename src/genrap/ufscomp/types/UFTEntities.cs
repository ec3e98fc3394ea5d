/*
 * Immutable list of UFTEntityNd values that wraps a ListObjectArray, shaped like UFTCtxElemArray.
 * add returns a new wrapper around the list from arr.add, and eq and GetHashCode defer to that
 * list.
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
public class UFTEntities : schema.runtime.datatypes.ImmObject {

	/// <summary>
	/// Shared empty instance, which wraps ListObjectArray.ZERO just as the public constructor does.
	/// </summary>
	public static readonly genrap.ufscomp.types.UFTEntities EMPTY = new genrap.ufscomp.types.UFTEntities();

	private readonly ListObjectArray arr;

	private UFTEntities(ListObjectArray arr) {
		this.arr = arr;
	}

	public UFTEntities()
		:this(ListObjectArray.ZERO) {
	}

	public virtual bool eq(UFTEntities obj) {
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
		return obj is genrap.ufscomp.types.UFTEntities && this.eq((genrap.ufscomp.types.UFTEntities)(object) obj);
	}

	public virtual int size() {
		return this.arr.size();
	}

	public virtual UFTEntities add(UFTEntityNd elem) {
		// Rejects null, so only non-null entities enter through add.
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new genrap.ufscomp.types.UFTEntities(this.arr.add((object) elem));
	}

	public virtual UFTEntityNd get(int ix) {
		// Casts the stored object back to UFTEntityNd; index checks are left to
		// ListObjectArray.get.
		return (UFTEntityNd) (object) this.arr.get(ix);
	}

	public override string ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("[");
		int i = 0;
		// The separator goes only between items, so one entity prints as [e] and none print as [].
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

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone((object) this);
		return base.MemberwiseClone();
	}
}
}
