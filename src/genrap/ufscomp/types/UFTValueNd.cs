/*
 * Wraps one SelValue in an immutable value object with value equality and a lazily cached hash.
 * Instances come only from create or setSelValue, and both check through SchemaException.ensure
 * that the value is not null. setSelValue returns a fresh instance and leaves the receiver
 * unchanged. Equality and hashing both go through the wrapped SelValue, so two wrappers holding
 * equal values compare equal.
 */
using System;
using schema.runtime;
using schema.runtime.err;
namespace genrap.ufscomp.types {
	public class UFTValueNd : schema.runtime.datatypes.ImmObject {
		//{{{ Constants .................................
		private const int TYPE_HASH = 771898788;
		//}}} Constants .................................
		//{{{ Variables .................................
		private int hash;
		private readonly SelValue selValue;
		//}}} Variables .................................
		//{{{ Constructors ..............................
		private UFTValueNd(SelValue selValue) {
			hash = 0;
			this.selValue = selValue;
		}
		//}}} Constructors ..............................
		//{{{ Factory methods ...........................
		public static UFTValueNd create(SelValue  selValue) {
			SchemaException.ensure(selValue != null);
			return new UFTValueNd(selValue);
		}
		//}}} Factory methods ...........................
		//{{{ Getters ...................................
		public virtual SelValue getSelValue() {
			return selValue;
		}
		//}}} Getters ...................................
		//{{{ Setters ...................................
		public virtual UFTValueNd setSelValue(SelValue selValue) {
			SchemaException.ensure(selValue != null);
			return new UFTValueNd(selValue);
		}
		//}}} Setters ...................................
		//{{{ Equals ....................................
		public override bool Equals(Object obj) {
			// The is test also accepts subclasses; the cast then hands over to eq, which compares
			// the wrapped values.
			return (obj is UFTValueNd) && eq(((UFTValueNd)obj));
		}
		//}}} Equals ....................................
		//{{{ Eq ........................................
		public virtual bool eq(UFTValueNd obj) {
			if (obj == null) return false;
			// The same reference is equal to itself, so the value comparison is skipped.
			if (this == obj) return true;

			return eqSelValue(this, obj);
		}
		private static bool eqSelValue(UFTValueNd o1, UFTValueNd o2) {
			SelValue v1 = o1.getSelValue();
			SelValue v2 = o2.getSelValue();
			// Two nulls count as equal and a single null as unequal; otherwise SelValue.eq
			// decides.
			if (v1 == null) {
				if (v2 != null) return false;
			} else {
				if (v2 == null) return false;
				if (!v1.eq(v2)) return false;
			}
			return true;
		}
		//}}} Eq ........................................
		//{{{ toString ..................................
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("selValue=");
			sb.Append(getSelValue());
			sb.Append("}");
			return sb.ToString();
		}
		//}}} toString ..................................
		//{{{ hashCode ..................................
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				// Example: if selValue hashes to h, result is TYPE_HASH ^ (h + -321731961), which
				// is 0 only when h + -321731961 equals TYPE_HASH; in that case the next step
				// stores TYPE_HASH instead.
				result = result ^ (selValue.GetHashCode() + -321731961);
				hash = result == 0 ? TYPE_HASH : result;
			}
			return hash;
		}
		//}}} hashCode ..................................
		//{{{ clone .....................................
		public virtual Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		//}}} clone .....................................
	}
}
