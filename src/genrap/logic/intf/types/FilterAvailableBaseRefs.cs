/*
 * Immutable list of FilterAvailableBaseRef elements backed by an ObjectArray. Each modifying
 * method returns a new wrapper around the array produced by the matching ObjectArray operation,
 * and add, put and insert require non-null elements, checked with SchemaException.ensure. Equality
 * and hashing delegate to the backing array.
 */
using java.lang;
namespace genrap.logic.intf.types {
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;

	[System.CLSCompliant(false)]
	public class FilterAvailableBaseRefs: ImmObject {
		/// <summary>
		/// Shared empty list, equivalent to a new instance from the public constructor, which
		/// starts from ObjectArray.ZERO.
		/// </summary>
		public static readonly FilterAvailableBaseRefs EMPTY = new FilterAvailableBaseRefs();
		private readonly ObjectArray arr;
		private FilterAvailableBaseRefs(ObjectArray arr) {
			this.arr = arr;
		}

		public FilterAvailableBaseRefs(): this(ObjectArray.ZERO) {}

		public virtual bool eq(FilterAvailableBaseRefs obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj) {
			return obj is FilterAvailableBaseRefs && eq((FilterAvailableBaseRefs) obj);
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual FilterAvailableBaseRefs add(FilterAvailableBaseRef elem) {
			SchemaException.ensure(elem != null);
			return new FilterAvailableBaseRefs(arr.add(elem));
		}

		public virtual FilterAvailableBaseRefs put(int i, FilterAvailableBaseRef elem) {
			SchemaException.ensure(elem != null);
			return new FilterAvailableBaseRefs(arr.put(i, elem));
		}

		public virtual FilterAvailableBaseRefs insert(int pos, FilterAvailableBaseRef elem) {
			SchemaException.ensure(elem != null);
			return new FilterAvailableBaseRefs(arr.insert(pos, elem));
		}

		public virtual FilterAvailableBaseRefs remove(int index) {
			return new FilterAvailableBaseRefs(arr.remove(index));
		}

		public virtual FilterAvailableBaseRefs move(int oldpos, int newpos) {
			return new FilterAvailableBaseRefs(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so each element is checked again and
		/// one intermediate list is made per element; concatenating an empty list returns this same
		/// instance.
		/// </summary>
		public virtual FilterAvailableBaseRefs concat(FilterAvailableBaseRefs obj) {
			FilterAvailableBaseRefs accu = this;
			int size = obj.size();
			for (int i = 0; i < size; i++) {
				accu = accu.add(obj.get(i));
			}

			return accu;
		}

		public virtual FilterAvailableBaseRef get(int ix) {
			return (FilterAvailableBaseRef) arr.get(ix);
		}

		public virtual int find(FilterAvailableBaseRef elem) {
			return arr.find(elem);
		}

		/// <summary>
		/// Renders elements as [a, b, c], with the separator only between elements; an empty list
		/// gives [].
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
