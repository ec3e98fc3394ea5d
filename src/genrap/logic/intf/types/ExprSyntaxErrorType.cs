/*
 * Represents one of six expression syntax error kinds as an immutable value holding an int variant
 * from 0 to 5. The private constructor is called only for the six static instances, and each
 * create method returns its shared instance, so callers never allocate. The is-methods test the
 * variant, and match, ToString, eq and GetHashCode all build on those tests.
 */
namespace genrap.logic.intf.types {
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[System.CLSCompliant(false)]
	public class ExprSyntaxErrorType: ImmObject {
		/// <summary>
		/// Each variant number here must match the number tested by the corresponding is-method and
		/// the name returned by ToString; changing one without the others would misclassify errors.
		/// </summary>
		private static readonly ExprSyntaxErrorType CONST_INCORRECTCHAR = new ExprSyntaxErrorType(0);
		private static readonly ExprSyntaxErrorType CONST_INCORRECTESCAPE = new ExprSyntaxErrorType(1);
		private static readonly ExprSyntaxErrorType CONST_UNEXPECTEDEND = new ExprSyntaxErrorType(2);
		private static readonly ExprSyntaxErrorType CONST_BADVARREF = new ExprSyntaxErrorType(3);
		private static readonly ExprSyntaxErrorType CONST_EXPRREFCYCLE = new ExprSyntaxErrorType(4);
		private static readonly ExprSyntaxErrorType CONST_INCORRECTDATE = new ExprSyntaxErrorType(5);
		private readonly int variant;
		private ExprSyntaxErrorType(int variant) {
			this.variant = variant;
		}
		private const int TYPE_HASH = -1518128662;

		public static ExprSyntaxErrorType createIncorrectChar() {
			return CONST_INCORRECTCHAR;
		}

		public static ExprSyntaxErrorType createIncorrectEscape() {
			return CONST_INCORRECTESCAPE;
		}

		public static ExprSyntaxErrorType createUnexpectedEnd() {
			return CONST_UNEXPECTEDEND;
		}

		public static ExprSyntaxErrorType createBadVarRef() {
			return CONST_BADVARREF;
		}

		public static ExprSyntaxErrorType createExprRefCycle() {
			return CONST_EXPRREFCYCLE;
		}

		public static ExprSyntaxErrorType createIncorrectDate() {
			return CONST_INCORRECTDATE;
		}

		/// <summary>
		/// Returns normally for variants 0 to 5 and throws the error built by Err.errM for any
		/// other variant value.
		/// </summary>
		public virtual void match() {
			if (!(isIncorrectChar() || isIncorrectEscape() || isUnexpectedEnd() || isBadVarRef() || isExprRefCycle() || isIncorrectDate())) {
				throw Err.errM(this);
			}

		}

		public virtual bool isIncorrectChar() {
			return variant == 0;
		}

		public virtual bool isIncorrectEscape() {
			return variant == 1;
		}

		public virtual bool isUnexpectedEnd() {
			return variant == 2;
		}

		public virtual bool isBadVarRef() {
			return variant == 3;
		}

		public virtual bool isExprRefCycle() {
			return variant == 4;
		}

		public virtual bool isIncorrectDate() {
			return variant == 5;
		}

		public override String ToString() {
			if (isIncorrectChar()) {
				return "IncorrectChar";
			}

			if (isIncorrectEscape()) {
				return "IncorrectEscape";
			}

			if (isUnexpectedEnd()) {
				return "UnexpectedEnd";
			}

			if (isBadVarRef()) {
				return "BadVarRef";
			}

			if (isExprRefCycle()) {
				return "ExprRefCycle";
			}

			if (isIncorrectDate()) {
				return "IncorrectDate";
			}

			throw SchemaException.err();
		}

		/// <summary>
		/// Compares by variant alone, so two instances of the same kind are equal even when they
		/// are different objects; null gives false.
		/// </summary>
		public virtual bool eq(ExprSyntaxErrorType obj) {
			if (obj == null) {
				return false;
			}

			return variant == obj.variant;
		}

		public override bool Equals(Object obj) {
			return obj is ExprSyntaxErrorType && eq((ExprSyntaxErrorType) obj);
		}

		/// <summary>
		/// Mixes the variant through a quadratic before the XOR: variant 0 gives 1601, and variant
		/// 2 gives 2*(2-79)+1601 = 1447; the result is then XORed with TYPE_HASH.
		/// </summary>
		public override int GetHashCode() {
			return ((variant*(variant - 79) + 1601)^TYPE_HASH);
		}

		[System.CLSCompliant(false)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
