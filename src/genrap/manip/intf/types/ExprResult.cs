/*
 * Immutable two-case tagged value. Tag 0 (fromSel) is a single shared instance without a payload,
 * and tag 1 (expr) wraps the RSExprPtr given to createExpr. The predicates, match, ToString,
 * equality and hashing follow the same tag-plus-payload pattern, so two expr results wrapping
 * equal pointers compare equal.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.intf.types {

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprResult : ImmObject {
		private const int TYPE_HASH = (int) -358859118;
		private int hash;
		/// <summary>
		/// The only fromSel instance. createFromSel returns this same reference on every call.
		/// </summary>
		private static readonly ExprResult CONST_FROMSEL = new ExprResult(0);
		
		private readonly int variant;
		private readonly System.Object value;
		
		private ExprResult(int variant) {
			this.variant = variant;
			this.value = null;
		}
		
		private ExprResult(int variant, System.Object value) {
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ExprResult createFromSel() {
			return CONST_FROMSEL;
		}
		
		public static ExprResult createExpr(RSExprPtr value) {
			// Allocates a new wrapper on every call. The payload constructor hands the non-null
			// requirement on the pointer to SchemaException.ensure.
			return new ExprResult(1, value);
		}
		
		public virtual bool isFromSel() {
			return (bool) (variant == 0);
		}
		
		public virtual bool isExpr() {
			return (bool) (variant == 1);
		}
		
		public virtual RSExprPtr asExpr() {
			// Guards the cast with SchemaException.ensure on isExpr before returning the stored
			// pointer.
			SchemaException.ensure(isExpr());
			return (RSExprPtr) value;
		}
		
		public virtual void match() {
			if (isFromSel()) return;
			if (isExpr()) return;
			throw ocean.common.Err.errM(this);
		}
		
		public virtual void matchUnpack() {
			if (isFromSel()) return;
			if (isExpr()) {
				RSExprPtr res = asExpr();
				return;
			}
			throw ocean.common.Err.errM(this);
		}
		
		public override System.String ToString() {
			if (isFromSel()) return "fromSel";
			// Embeds the pointer's own string form, giving expr( followed by that text and a
			// closing parenthesis.
			if (isExpr()) return (new System.Text.StringBuilder().Append("expr(").Append(this.asExpr()).Append(")")).ToString();
			throw SchemaException.err();
		}
		
		public virtual bool eq(ExprResult obj) {
			if (obj == null) return false;
			if ((object) this == (object) obj) return true;
			return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
		}
		
		public override bool Equals(System.Object obj) {
			return (bool) ((obj is ExprResult) && (bool) this.eq((ExprResult) obj));
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				// The tag seed is 1601 for fromSel, which XORs in the type constant, and 1523 for
				// expr, which XORs in the pointer's hash.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					if (this.value is System.String) h ^= com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value);
					else h ^= com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else h ^= (int) -358859118;
				this.hash = h != 0 ? h : (int) -358859118;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
