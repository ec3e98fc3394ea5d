/*
 * Pairs a non-null string key with a non-null UFExprNds value as one immutable entry, the kind the
 * expression index files under getKey. create, setKey and setVal each check their argument through
 * SchemaException.ensure and build a new instance, leaving the receiver as it was. Equality
 * compares the key and then the value. The hash mixes both fields and is cached after the first
 * call.
 */
using System;
using schema.runtime;
using schema.runtime.err;
namespace genrap.ufscomp.types {
	public class UFUserDefExprIndexElem : schema.runtime.datatypes.ImmObject {
		//{{{ Constants .................................
		private const int TYPE_HASH = 1459870499;
		//}}} Constants .................................
		//{{{ Variables .................................
		private int hash;
		private readonly System.String key;
		private readonly UFExprNds val;
		//}}} Variables .................................
		//{{{ Factory methods ...........................
		private UFUserDefExprIndexElem(System.String key, UFExprNds val) {
			hash = 0;
			this.key = key;
			this.val = val;
		}
		public static UFUserDefExprIndexElem create(System.String key, UFExprNds val) {
			SchemaException.ensure(key != null);
			SchemaException.ensure(val != null);
			return new UFUserDefExprIndexElem(key, val);
		}
		//}}} Factory methods ...........................
		//{{{ Getters ...................................
		public virtual System.String getKey() {
			return key;
		}
		public virtual UFExprNds getVal() {
			return val;
		}
		//}}} Getters ...................................
		//{{{ Set .......................................
		public virtual UFUserDefExprIndexElem setKey(System.String key) {
			// A changed key gives a new element. An index that already holds the old element still
			// has it under the old key.
			SchemaException.ensure(key != null);
			return new UFUserDefExprIndexElem(key, val);
		}
		public virtual UFUserDefExprIndexElem setVal(UFExprNds val) {
			SchemaException.ensure(val != null);
			return new UFUserDefExprIndexElem(key, val);
		}
		//}}} Set .......................................
		//{{{ Equals ....................................
		public override bool Equals(Object obj) {
			return (obj is UFUserDefExprIndexElem) && eq(((UFUserDefExprIndexElem)obj));
		}
		//}}} Equals ....................................
		//{{{ Eq ........................................
		public virtual bool eq(UFUserDefExprIndexElem obj) {
			if (obj == null) return false;
			if (this == obj) return true;

			// The key is compared first, so a key mismatch skips the value comparison.
			return eqKey(this, obj) && eqVal(this, obj);
		}
		private static bool eqKey(UFUserDefExprIndexElem o1, UFUserDefExprIndexElem o2) {
			System.String v1 = o1.getKey();
			System.String v2 = o2.getKey();
			if (v1 == null) {
				if (v2 != null) return false;
			} else {
				if (v2 == null) return false;
				// String.Equals with a string argument compares ordinally and is case-sensitive.
				if (!v1.Equals(v2)) return false;
			}
			return true;
		}
		private static bool eqVal(UFUserDefExprIndexElem o1, UFUserDefExprIndexElem o2) {
			UFExprNds v1 = o1.getVal();
			UFExprNds v2 = o2.getVal();
			if (v1 == null) {
				if (v2 != null) return false;
			} else {
				if (v2 == null) return false;
				// Values are compared with UFExprNds.eq, not by reference.
				if (!v1.eq(v2)) return false;
			}
			return true;
		}
		//}}} Eq ........................................
		//{{{ toString ..................................
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("key=");
			sb.Append(getKey());
			sb.Append(", ");
			sb.Append("val=");
			sb.Append(getVal());
			sb.Append("}");
			return sb.ToString();
		}
		//}}} toString ..................................
		//{{{ hashCode ..................................
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				// Each field hash gets its own offset before the XOR. String hashes can differ
				// between processes on runtimes that randomize them, so this value should not be
				// kept across runs.
				result = result ^ (key.GetHashCode() + 1227380495);
				result = result ^ (val.GetHashCode() + 1227390929);
				// If the XOR happens to come out as 0, TYPE_HASH is stored so that 0 keeps meaning
				// not computed.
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
