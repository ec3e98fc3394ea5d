/*
 * Wraps a single non-null string as an immutable value. create and setVal check for null and
 * return new instances. Equality compares the text through StringImpl.equals. The hash comes from
 * the string's hash plus a constant and is cached after the first call. StringSet uses getVal as
 * the key for each element it stores.
 */
using com.ms.vjsharp;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.types {
	/**
		Wartość tekstowa.
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StringVal : schema.runtime.datatypes.ImmObject {
		private readonly string val;

		private const int TYPE_HASH = 1814677808;

		private int hash;

		private StringVal(string val) {
			this.hash = 0;
			this.val = val;
		}

		public static StringVal create(string val) {
			SchemaException.ensure(val != null);
			return new StringVal(val);
		}

		public virtual string getVal() {
			return val;
		}

		/// <summary>
		/// Returns a new wrapper; the receiver keeps its old text.
		/// </summary>
		public virtual StringVal setVal(string val) {
			SchemaException.ensure(val != null);
			return new StringVal(val);
		}

		public override bool Equals(System.Object obj) {
			return obj is StringVal && eq((StringVal)obj);
		}

		public virtual bool eq(StringVal obj) {
			if (obj == null) {return false;}
			if (object.ReferenceEquals(this, obj)) {return true;}
			return eqVal(this, obj);
		}

		private static bool eqVal(StringVal o1, StringVal o2) {
			string x1 = o1.getVal();
			string x2 = o2.getVal();
			
			// Compares the characters of the two strings, not their references.
			if (x1 == null) {return x2 == null;} else {return x2 != null && com.ms.vjsharp.lang.StringImpl.equals(x1, x2);}
		}

		public override System.String ToString() {
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("val=");
			str.Append(getVal());
			str.Append("}");
			return str.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int r = TYPE_HASH;
				// The stored value is TYPE_HASH ^ (hash(val) + 1227390929), with overflow
				// wrapping. A zero result is replaced by TYPE_HASH so the zero sentinel still
				// means "not computed".
				r ^= com.ms.vjsharp.lang.StringImpl.hashCode(val) + 1227390929;
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions ("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags (4227077)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
