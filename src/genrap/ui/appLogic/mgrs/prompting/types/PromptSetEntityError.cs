/*
 * An immutable tagged union for prompt-set entity errors, with two variants: an invalid display
 * expression (tag 0) and an invalid filter expression (tag 1), each wrapping an
 * ExpressionInputError. The factories fix the tag, the `is` methods test it, and the `as` methods
 * check the tag before casting the stored value. Equality compares the tag and the value, and the
 * hash mixes the same two and is cached once computed.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using Exception = System.Exception;

namespace genrap.ui.appLogic.mgrs.prompting.types {
	public class PromptSetEntityError : ImmObject {

		private const int TYPE_HASH = 1924974791;

		/// <summary>
		/// Cached hash, where 0 means "not computed". GetHashCode never stores 0, substituting
		/// TYPE_HASH instead.
		/// </summary>
		private int hash;
		private readonly int variant;

		/// <summary> <c>object</c> operates as a union type</summary>
		private readonly System.Object value;

		/// <summary>
		/// Private constructor, so the tag can only come from the two factories. A null value is
		/// passed to SchemaException.ensure as a failed condition.
		/// </summary>
		private PromptSetEntityError(int variant, System.Object value) {
			hash = 0;
			{
				//ensure
				SchemaException.ensure(value != null);
			}
			this.variant = variant;
			this.value = value;
			return;
		}

		public static PromptSetEntityError createInvalidDisplayExpr(ExpressionInputError value) {
			return new PromptSetEntityError(0, value);
		}

		public static PromptSetEntityError createInvalidFilterExpr(ExpressionInputError value) {
			return new PromptSetEntityError(1, value);
		}

		public virtual bool isInvalidDisplayExpr() {
			return (variant == 0);
		}

		public virtual ExpressionInputError asInvalidDisplayExpr() {
			SchemaException.ensure(isInvalidDisplayExpr());
			return (ExpressionInputError) value;
		}

		public virtual bool isInvalidFilterExpr() {
			return (variant == 1);
		}

		/// <summary>
		/// Callers should test isInvalidFilterExpr first, because a tag mismatch is handed to
		/// SchemaException.ensure before the cast.
		/// </summary>
		public virtual ExpressionInputError asInvalidFilterExpr() {
			SchemaException.ensure(isInvalidFilterExpr());
			return (ExpressionInputError) value;
		}

		/// <summary>match with empty branches</summary>
		public virtual void match() {
			if (isInvalidDisplayExpr()) {
			} else {
				if (isInvalidFilterExpr()) {
				} else {
					throw Err.errM(this);
				}
			}
			return;
		}

		/// <summary>match with unpack for empty branches: val x = asX</summary>
		public virtual void matchUnpack() {
			if (isInvalidDisplayExpr()) {
				asInvalidDisplayExpr();
			} else {
				if (isInvalidFilterExpr()) {
					asInvalidFilterExpr();
				} else {
					throw Err.errM(this);
				}
			}
			return;
		}

		public override System.String ToString() {
			if (isInvalidDisplayExpr()) {
				return new StringBuffer("invalidDisplayExpr(").append(asInvalidDisplayExpr()).append(")").ToString();
			} else {
				if (isInvalidFilterExpr()) {
					return new StringBuffer("invalidFilterExpr(").append(asInvalidFilterExpr()).append(")").ToString();
				}
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// The same instance, or the same tag with values that are Equals, counts as equal. Null or
		/// a different tag does not.
		/// </summary>
		public virtual bool eq(PromptSetEntityError obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (variant == obj.variant) {
				if (value == null) {
					if (obj.value == null) {
						return true;
					}
				} else {
					if (obj.value != null) {
						if (value.Equals(obj.value)) {
							return true;
						}
					}
				}
			}
			return false;
		}
		
		public override bool Equals(System.Object obj) {
			return obj is PromptSetEntityError && eq((PromptSetEntityError) obj);
		}

		override public int GetHashCode() {
			if (hash == 0) {
				// Tag 0 seeds 1601 and tag 1 seeds 1523 (1*(1-79)+1601) before the value's hash is
				// XORed in.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h ^= value.GetHashCode();
				} else {
					h ^= TYPE_HASH;
				}
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}
		#region Default object predefined methods
		/*ProtectedMember*/
		public new virtual System.Object MemberwiseClone() {
			// Returns the shallow copy from base.MemberwiseClone. The ObjectImpl.clone call's
			// result is discarded.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
