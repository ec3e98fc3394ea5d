/*
 * Represents a parse result as a tagged union. Variant 0 holds a ValueExpr, 1 a ForExpr, 2 an
 * error message string and 3 a ParsedLocalExpr. Each create method fixes the tag, each is method
 * tests it, and each as method checks the tag before casting the stored value. match and
 * matchUnpack walk the four cases in the same order and raise Err.errM for any other tag. Equality
 * needs the same tag and an equal value, and the hash mixes both and is cached.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using java.util;


namespace genrap.manip.impl.types
{
	using genrap.odl.intf.types.expr;
	
	public class ParsedExpr : ImmObject {
		
		/// <summary>
		/// Rejects a null value, so every instance carries a payload for its variant.
		/// </summary>
		ParsedExpr(int variant,System.Object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static ParsedExpr createNormalExpr(genrap.odl.intf.types.expr.ValueExpr value) {
			return new ParsedExpr(0, value);
		}
		
		public static ParsedExpr createForExpr(genrap.odl.intf.types.expr.ForExpr value) {
			return new ParsedExpr(1, value);
		}
		
		public static ParsedExpr createError(System.String value) {
			return new ParsedExpr(2, value);
		}
		
		public static ParsedExpr createLocalExpr(ParsedLocalExpr value) {
			return new ParsedExpr(3, value);
		}
		private const int TYPE_HASH = 1016059334;
		
		int hash;
		readonly int variant;
		readonly System.Object value;
		
		public virtual bool isNormalExpr() {
			return this.variant == 0;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure when called on another variant, rather than
		/// attempting the cast.
		/// </summary>
		public virtual genrap.odl.intf.types.expr.ValueExpr asNormalExpr() {
			SchemaException.ensure(this.isNormalExpr());
			return ((ValueExpr)this.value);
		}
		
		public virtual bool isForExpr() {
			return this.variant == 1;
		}
		
		public virtual genrap.odl.intf.types.expr.ForExpr asForExpr() {
			SchemaException.ensure(this.isForExpr());
			return ((ForExpr)this.value);
		}
		
		public virtual bool isError() {
			return this.variant == 2;
		}
		
		public virtual System.String asError() {
			SchemaException.ensure(this.isError());
			return (System.String)this.value;
		}
		
		public virtual bool isLocalExpr() {
			return this.variant == 3;
		}
		
		public virtual ParsedLocalExpr asLocalExpr() {
			SchemaException.ensure(this.isLocalExpr());
			return ((ParsedLocalExpr)this.value);
		}
		
		public virtual void match() {
			if (this.isNormalExpr()) {
			} else if (this.isForExpr()) {
			} else if (this.isError()) {
			} else if (this.isLocalExpr()) {
			} else {
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but also calls the accessor of the matching case, so that accessor's tag
		/// check and cast run.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isNormalExpr()) {
				this.asNormalExpr();
			} else if (this.isForExpr()) {
				this.asForExpr();
			} else if (this.isError()) {
				this.asError();
			} else if (this.isLocalExpr()) {
				this.asLocalExpr();
			} else {
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString() {
			if (this.isNormalExpr()) {
				return "normalExpr(" + this.asNormalExpr() + ")";
			} else if (this.isForExpr()) {
				return "forExpr(" + this.asForExpr() + ")";
			} else if (this.isError()) {
				return "error(" + this.asError() + ")";
			} else if (this.isLocalExpr()) {
				return "localExpr(" + this.asLocalExpr() + ")";
			} else {
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(ParsedExpr obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Tags are compared first, so values of different variants never compare equal even
			// when their Equals would agree.
			if (this.variant == obj.variant && (this.value != null ? obj.value != null && this.value.Equals(obj.value):obj.value == null)) {
				return true;
			}
			return false;
		}
		
		public override bool Equals(System.Object obj) {
			if (obj is ParsedExpr) {
				if (this.eq(((ParsedExpr)obj))) {
					return true;
				}
			}
			return false;
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				// Seeds the hash from the tag. Variant 0 gives 1601, variant 1 gives 1*(1-79)+1601
				// = 1523, variant 2 gives 1447 and variant 3 gives 1373. The value's hash is then
				// XORed in.
				int hsh = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					System.Object valHash = this.value;
					hsh ^= valHash is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)valHash) : com.ms.vjsharp.lang.ObjectImpl.hashCode(valHash);
				}
				else {
					hsh ^= TYPE_HASH;
				}
				// Zero is replaced by TYPE_HASH so the cached field never reads as uncomputed.
				this.hash = hsh != 0 ? hsh : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
