/*
 * Holds an immutable ordered list of ColWithType columns in a ListObjectArray. add rejects null
 * and returns a new ColsWithType that wraps the array from arr.add, and get casts an element back
 * by index. Equality and hashing delegate to the array, so two lists match exactly when their
 * underlying arrays are equal.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	using com.ms.vjsharp.lang;
	using genrap.odl.intf.types.datatypes;
	using java.lang;
	using java.util;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;
	using ListObjectArray = schema.runtime.@internal.datatypes.ListObjectArray;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColsWithType : ImmObject {
		/// <summary>
		/// Shared empty list, built on the same ListObjectArray.ZERO that the public constructor
		/// uses.
		/// </summary>
		public static readonly ColsWithType EMPTY = new ColsWithType(ListObjectArray.ZERO);
		private readonly ListObjectArray arr;

		private ColsWithType(ListObjectArray arr) {
			this.arr = arr;
		}

		public ColsWithType() : this(ListObjectArray.ZERO) {
		}

		public virtual bool eq(ColsWithType obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return obj is ColsWithType && eq((ColsWithType)obj);
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual ColsWithType add(ColWithType elem) {
			// A null column is refused here, so every element that add stores is non-null.
			SchemaException.ensure(elem != null);
			return new ColsWithType(arr.add(elem));
		}

		/*
		 * @param Requires valid {@link ListObjectArray#range} input
		 */
		public virtual ColWithType get(int ix) {
			return (ColWithType)arr.get(ix);
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// Each element prints through ColWithType.ToString, giving for example [{name=id,
			// type=...}, {name=qty, type=...}].
			for (int i = 0; i < size(); i++) {
				buf.append((object)get(i));
				if (i < (this.size() - 1))
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
