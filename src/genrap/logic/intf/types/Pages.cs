/*
 * Holds a sequence of PagesScope elements on top of ListObjectArray and casts each element back to
 * PagesScope in get. add checks the element with SchemaException.ensure and wraps the array
 * returned by arr.add in a new Pages. Size, equality and hash all defer to the underlying array.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types {

	public class Pages : ImmObject {
		public static readonly Pages EMPTY = new Pages();
		private readonly ListObjectArray arr;

		private Pages(ListObjectArray arr) {
			this.arr = arr;
		}

		public Pages()
			: this(ListObjectArray.ZERO) {
		}

		public virtual bool eq(Pages obj) {
			if (obj == null) {
				return false;
			}
			if (object.ReferenceEquals(this, obj)) {
				return true;
			}
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj) {
			return obj is Pages && eq((Pages)obj);
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual Pages add(PagesScope elem) {
			SchemaException.ensure(elem != null);
			return new Pages(arr.add(elem));
		}

		public virtual PagesScope get(int ix) {
			return (PagesScope)arr.get(ix);
		}

		public override string ToString() {
			StringBuilder o = new StringBuilder();
			o.Append("[");
			// Separators go only between elements: two elements print as [a, b], and no elements
			// print as [].
			for (int i = 0 ; i < size() ; i++) {
				o.Append(this.get(i));
				if (i < size() - 1) {
					o.Append(", ");
				}
			}
			o.Append("]");
			return o.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}
	}
}
