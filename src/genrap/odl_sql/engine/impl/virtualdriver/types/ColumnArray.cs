/*
 * Holds an ordered sequence of ColumnOrder entries on top of a ListObjectArray. Each add wraps the
 * list returned by arr.add in a new ColumnArray, so an existing instance keeps its own list
 * reference. Reads go through get by index, which casts the stored element back to ColumnOrder.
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
	/// <summary>
	/// Immutable ordered list of sort orders; add returns a new list and never stores null.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColumnArray : ImmObject {
		/// <summary>
		/// Shared empty instance; the public constructor builds a separate instance that is equal
		/// to it by eq.
		/// </summary>
		public static readonly ColumnArray EMPTY = new ColumnArray(ListObjectArray.ZERO);
		private readonly ListObjectArray arr;

		private ColumnArray(ListObjectArray arr) {
			this.arr = arr;
		}

		public ColumnArray() : this(ListObjectArray.ZERO) {
		}

		public virtual bool eq(ColumnArray obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			// Equality and hash come from the list, so the order of entries counts.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return obj is ColumnArray && eq((ColumnArray)obj);
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual ColumnArray add(ColumnOrder elem) {
			SchemaException.ensure(elem != null);
			return new ColumnArray(arr.add(elem));
		}

		/*
		 * @param Requires valid {@link ListObjectArray#range} input
		 */
		public virtual ColumnOrder get(int ix) {
			// The cast holds because add only admits non-null ColumnOrder values.
			return (ColumnOrder)arr.get(ix);
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++) {
				buf.append((object)get(i));
				// The separator follows every entry but the last: with 3 entries it follows
				// indexes 0 and 1, giving "[a, b, c]", and an empty array prints "[]".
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
