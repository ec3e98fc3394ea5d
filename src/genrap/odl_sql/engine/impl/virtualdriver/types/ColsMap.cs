/*
 * Holds an immutable ordered list of booleans, stored as java.lang.Boolean objects in a
 * ListObjectArray. add returns a new ColsMap that wraps the array returned by arr.add, and get
 * unboxes an element by index. Equality and hashing delegate entirely to the underlying array.
 * EMPTY and the public constructor both start from ListObjectArray.ZERO.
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
	public class ColsMap : ImmObject {
		public static readonly ColsMap EMPTY = new ColsMap(ListObjectArray.ZERO);
		private readonly ListObjectArray arr;

		private ColsMap(ListObjectArray arr) {
			this.arr = arr;
		}

		public ColsMap() : this(ListObjectArray.ZERO) {
		}

		public virtual bool eq(ColsMap obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return obj is ColsMap && eq((ColsMap)obj);
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual ColsMap add(bool elem) {
			SchemaException.ensure(true);
			// The value is boxed because ListObjectArray stores objects; get casts it back.
			return new ColsMap(arr.add(new java.lang.Boolean(elem)));
		}

		/*
		 * @param Requires valid {@link ListObjectArray#range} input
		 */
		public virtual bool get(int ix) {
			// The cast expects a Boolean element, which is what add stores. An index outside the
			// array's range fails inside arr.get.
			java.lang.Boolean ret = (java.lang.Boolean)arr.get(ix);
			return ret.booleanValue();
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// Produces text such as [true, false]; no separator is added after the last element.
			for (int i = 0; i < size(); i++) {
				buf.append(get(i));
				if (i < (this.size() - 1))
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
