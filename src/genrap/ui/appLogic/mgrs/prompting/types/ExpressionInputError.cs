/*
 * Represents an expression-input error as an immutable value with two cases, invalidExpr (variant
 * 0) and wrongType (variant 1). Each case is a shared singleton returned by its factory, and
 * equality and hashing depend only on the variant.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types {
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExpressionInputError: ImmObject {
		
		private const int TYPE_HASH = -2134500042;
		
		/// <summary>
		/// The constructor is private and these are the only instances, so every error value is one
		/// of these two objects.
		/// </summary>
		private static readonly ExpressionInputError CONST_INVALIDEXPR = new ExpressionInputError(0);
		
		private static readonly ExpressionInputError CONST_WRONGTYPE = new ExpressionInputError(1);
		
		private readonly int variant;
		
		private ExpressionInputError(int variant) {
			this.variant = variant;
		}
		
		public static ExpressionInputError createInvalidExpr() {
			return CONST_INVALIDEXPR;
		}
		
		public static ExpressionInputError createWrongType() {
			return CONST_WRONGTYPE;
		}
		
		public virtual void match() {
			if (isInvalidExpr()) {
			}
			else if (isWrongType()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		
		public virtual bool isInvalidExpr() {
			return variant == 0;
		}
		
		public virtual bool isWrongType() {
			return variant == 1;
		}
		
		public override String ToString() {
			if (isInvalidExpr()) {
				return "invalidExpr";
			}
			else if (isWrongType()) {
				return "wrongType";
			}
			else {
				throw SchemaException.err();
			}
		}
		
		/// <summary>
		/// Compares only the variants, because there is no payload.
		/// </summary>
		public virtual bool eq(ExpressionInputError obj) {
			if (obj == null) {
				return false;
			}
			return variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj) {
			return obj is genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputError && eq((genrap.ui.appLogic.mgrs.prompting.types.ExpressionInputError)obj);
		}
		
		public override int GetHashCode() {
			// The + binds tighter than ^, so variant 0 hashes to 1601 ^ TYPE_HASH and variant 1 to
			// 1523 ^ TYPE_HASH. The result is computed on every call, with no cache.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
