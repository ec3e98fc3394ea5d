/*
 * Holds an ordered, immutable list of UFTValueParamNd elements on top of a ListObjectArray. add
 * builds a new instance around the list that arr.add returns and leaves the receiver unchanged.
 * get casts the stored object back to UFTValueParamNd by index. Equality and hashing are delegated
 * entirely to the underlying array, so ListObjectArray defines how order and elements are
 * compared.
 */
using System;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.ufscomp.types {
	public class UFTValueParamNds : schema.runtime.datatypes.ImmObject {
		//{{{ Constants .................................
		public static readonly UFTValueParamNds EMPTY = new UFTValueParamNds();
		//}}} Constants .................................
		//{{{ Variables .................................
		private readonly ListObjectArray arr;
		//}}} Variables .................................
		//{{{ Constructors ..............................
		private UFTValueParamNds(ListObjectArray arr) {
			this.arr = arr;
		}
		public UFTValueParamNds() : this(ListObjectArray.ZERO) {
		}
		//}}} Constructors ..............................
		//{{{ Eq ........................................
		public virtual bool eq(UFTValueParamNds obj) {
			if (obj == null) return false;
			if (this == obj) return true;

			// The backing arrays are compared with Equals, so the result follows ListObjectArray's
			// rules rather than calling UFTValueParamNd.eq here.
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return (obj is UFTValueParamNds) && eq(((UFTValueParamNds)obj));
		}
		//}}} Eq ........................................
		//{{{ Size ......................................
		public virtual int size() {
			return arr.size();
		}
		//}}} Size ......................................
		//{{{ Add .......................................
		public virtual UFTValueParamNds add(UFTValueParamNd elem) {
			// Null elements are refused through SchemaException.ensure before the new list is
			// built.
			SchemaException.ensure(elem != null);
			return new UFTValueParamNds(arr.add(elem));
		}
		//}}} Add .......................................
		//{{{ Get .......................................
		public virtual UFTValueParamNd get(int ix) {
			// Index bounds are whatever ListObjectArray.get enforces, and the cast fails if the
			// slot holds some other type.
			return (UFTValueParamNd)arr.get(ix);
		}
		//}}} Get .......................................
		//{{{ toString ..................................
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			// Example: elements a and b render as "[a, b]". No comma follows the last element, and
			// an empty list gives "[]".
			for (int i = 0; i < size(); i++) {
				sb.Append(get(i));
				if (i < size() - 1) {
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
		//}}} toString ..................................
		//{{{ hashCode ..................................
		public override int GetHashCode() {
			// The hash is not cached; each call asks the array again.
			return arr.GetHashCode();
		}
		//}}} hashCode ..................................
		//{{{ clone .....................................
		public virtual Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		//}}} clone .....................................
	}
}
