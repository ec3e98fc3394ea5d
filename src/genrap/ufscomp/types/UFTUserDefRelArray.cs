/*
 * Holds an immutable list of UFTUserDefRel elements backed by a ListObjectArray. add refuses null
 * and returns a new wrapper around whatever arr.add gives back; the receiver's readonly arr is not
 * reassigned. get casts the stored object back to UFTUserDefRel. eq and GetHashCode both delegate
 * to the backing array, which keeps equality and hashing in step.
 */
namespace genrap.ufscomp.types {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTUserDefRelArray : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list; chaining add calls from it builds a list without calling the public
		/// constructor.
		/// </summary>
		public static readonly UFTUserDefRelArray EMPTY = new UFTUserDefRelArray();
		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;
		private UFTUserDefRelArray(schema.runtime.@internal.datatypes.ListObjectArray arr) {
			this.arr = arr;
		}

		public UFTUserDefRelArray() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
		}

		public virtual bool eq(UFTUserDefRelArray obj) {
			if (obj == null)
				return Convert.ToBoolean(0);

			if (((object)this) == obj)
				return Convert.ToBoolean(1);

			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj) {
			if (obj is UFTUserDefRelArray && this.eq((UFTUserDefRelArray)obj))
				return Convert.ToBoolean(1);
			else
				return Convert.ToBoolean(0);
		}

		public virtual int size() {
			return this.arr.size();
		}

		public virtual UFTUserDefRelArray add(UFTUserDefRel elem) {
			// Null elements are refused, so get never returns null for an index that is in range.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UFTUserDefRelArray(this.arr.add(elem));
		}

		public virtual UFTUserDefRel get(int ix) {
			return (UFTUserDefRel)(this.arr.get(ix));
		}

		public override String ToString() {
			int length0;
			int ix0;
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			length0 = this.size();
			// With three elements, separators follow indices 0 and 1 only. An empty list prints
			// [].
			for (ix0 = 0; ix0 < length0; ix0 = ix0 + 1) {
				sb.append(this.get(ix0));
				// A separator goes after every element except the last.
				if (ix0 < this.size() - 1)
					sb.append(", ");
			}

			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
