/*
 * Immutable list of ValueRefExpr elements stored in an ObjectArray, shaped like the base reference
 * list. add, put and insert require non-null elements, every change returns a new wrapper over the
 * array that the ObjectArray operation returns, and get casts stored objects back to ValueRefExpr.
 */
using java.lang;
namespace genrap.logic.intf.types {
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;

	[System.CLSCompliant(false)]
	public class FilterAvailableVarRefArray: ImmObject {
		public static readonly FilterAvailableVarRefArray EMPTY = new FilterAvailableVarRefArray();
		private readonly ObjectArray arr;
		private FilterAvailableVarRefArray(ObjectArray arr) {
			this.arr = arr;
		}

		public FilterAvailableVarRefArray(): this(ObjectArray.ZERO) {}

		/// <summary>
		/// Delegates to the backing array's Equals, so whether two lists are equal depends on how
		/// ObjectArray compares its elements; GetHashCode likewise delegates to the array.
		/// </summary>
		public virtual bool eq(FilterAvailableVarRefArray obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj) {
			return obj is FilterAvailableVarRefArray && eq((FilterAvailableVarRefArray) obj);
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual FilterAvailableVarRefArray add(ValueRefExpr elem) {
			SchemaException.ensure(elem != null);
			return new FilterAvailableVarRefArray(arr.add(elem));
		}

		public virtual FilterAvailableVarRefArray put(int i, ValueRefExpr elem) {
			SchemaException.ensure(elem != null);
			return new FilterAvailableVarRefArray(arr.put(i, elem));
		}

		public virtual FilterAvailableVarRefArray insert(int pos, ValueRefExpr elem) {
			SchemaException.ensure(elem != null);
			return new FilterAvailableVarRefArray(arr.insert(pos, elem));
		}

		public virtual FilterAvailableVarRefArray remove(int index) {
			return new FilterAvailableVarRefArray(arr.remove(index));
		}

		public virtual FilterAvailableVarRefArray move(int oldpos, int newpos) {
			return new FilterAvailableVarRefArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adding obj's elements in order through add gives this list's elements followed by obj's;
		/// with an empty obj the method returns this unchanged.
		/// </summary>
		public virtual FilterAvailableVarRefArray concat(FilterAvailableVarRefArray obj) {
			FilterAvailableVarRefArray accu = this;
			int size = obj.size();
			for (int i = 0; i < size; i++) {
				accu = accu.add(obj.get(i));
			}

			return accu;
		}

		public virtual ValueRefExpr get(int ix) {
			return (ValueRefExpr) arr.get(ix);
		}

		public virtual int find(ValueRefExpr elem) {
			return arr.find(elem);
		}

		/// <summary>
		/// Produces [] for an empty list and [a, b] for two elements, with the separator written
		/// after every element except the last.
		/// </summary>
		public override String ToString() {
			StringBuffer strbuf = new StringBuffer();
			strbuf.append("[");
			int count = size();
			for (int i = 0; i < count; i++) {
				strbuf.append(get(i));
				if (i < count - 1) {
					strbuf.append(", ");
				}
			}

			strbuf.append("]");
			return strbuf.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}

		[System.CLSCompliant(false)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
