/*
 * Two-case tagged union: variant 0 is begin, with no payload and one shared instance, and variant
 * 1 is inside, which carries a non-null RSLinePtrOption. Callers test the case with isBegin or
 * isInside and read the payload with asInside, which refuses the begin case. eq compares the tag
 * first and then the payload, and GetHashCode caches a value derived from both.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using System;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CellLinePtrKind : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -357069268;
		private int hash;
		/// <summary>
		/// The shared payload-less begin variant that createBegin returns.
		/// </summary>
		private static readonly genrap.reportschema.CellLinePtrKind CONST_BEGIN = new CellLinePtrKind(0);
		/// <summary>
		/// Only CONST_BEGIN uses the one-argument constructor, which leaves value null, so value is
		/// null for begin and set for inside.
		/// </summary>
		private readonly System.Int32 variant;
		private readonly System.Object value;
		private CellLinePtrKind(System.Int32 variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private CellLinePtrKind(System.Int32 variant, System.Object value) {
			this.hash = 0;
			// Payload variants must carry a value; createInside(null) fails here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// Every call returns the same instance, so comparing two begins stops at eq's identity
		/// check.
		/// </summary>
		public static genrap.reportschema.CellLinePtrKind createBegin() {
			return genrap.reportschema.CellLinePtrKind.CONST_BEGIN;
		}
		public static genrap.reportschema.CellLinePtrKind createInside(genrap.reportschema.RSLinePtrOption value) {
			return new CellLinePtrKind(1, value);
		}
		public virtual System.Boolean isBegin() {
			return this.variant == 0;
		}
		public virtual System.Boolean isInside() {
			return this.variant == 1;
		}
		public virtual genrap.reportschema.RSLinePtrOption asInside() {
			// Calling this on begin fails instead of returning null.
			schema.runtime.err.SchemaException.ensure(this.isInside());
			return (genrap.reportschema.RSLinePtrOption)this.value;
		}
		/// <summary>
		/// Throws for any variant other than 0 or 1; the unpacking version also reaches the payload
		/// cast.
		/// </summary>
		public virtual void match() {
			if (isBegin()) {
			} else if (isInside()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual void matchUnpack() {
			if (isBegin()) {
			} else if (isInside()) {
				this.asInside();
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// An inside kind prints as "inside(" followed by the payload's own text and ")".
		/// </summary>
		public override System.String ToString() {
			if (isBegin()) {
				return "begin";
			} else if (isInside()) {
				return new java.lang.StringBuffer().append("inside").append("(").append(this.asInside()).append(")").ToString();
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}
		/// <summary>
		/// The payload is compared with Equals, not eq, so RSLinePtrOption's Equals decides whether
		/// two inside kinds match.
		/// </summary>
		public virtual System.Boolean eq(CellLinePtrKind obj) {
			if (obj == null) {
				return false;
			} else if ((Object)this == (Object)obj) {
				return true;
			} else return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
		}
		public override System.Boolean Equals(System.Object obj) {
			return (obj is CellLinePtrKind) && eq((CellLinePtrKind)obj);
		}
		public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				// Seed that depends on the variant: variant 0 gives 1601 and variant 1 gives
				// 1*(1-79)+1601 = 1523.
				int hashValue = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					// String payloads use Java string hashing; other payloads use the J# object
					// hash.
					hashValue = hashValue ^ (this.value is System.String ? (com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value)) : (com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
					this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
				} else {
					// For begin this is 1601 XOR TYPE_HASH, which is nonzero because the two
					// values differ, so the fallback to TYPE_HASH never applies on this path.
					hashValue = hashValue ^ TYPE_HASH;
					this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
				}
			}
			return this.hash;
		}
	}
}
