/*
 * Represents one of six syntax error kinds as a closed enumeration. Each kind is a single shared
 * instance built once from an integer variant 0 to 5. The create methods hand these instances out,
 * and the matching is methods recognize them. Because the constructor is private, only these six
 * instances exist, so equality, hashing and ToString all work from the variant number alone.
 */
using System;

namespace genrap.manip.intf.types
{
	/*package*/ using System;

	/*package*/ /*public*/ /*final*/ /*class*/ public class ExprSyntaxErrorType : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1518128662;
		private static readonly ExprSyntaxErrorType CONST_INCORRECTCHAR = new ExprSyntaxErrorType(0);
		private static readonly ExprSyntaxErrorType CONST_INCORRECTESCAPE = new ExprSyntaxErrorType(1);
		private static readonly ExprSyntaxErrorType CONST_UNEXPECTEDEND = new ExprSyntaxErrorType(2);
		private static readonly ExprSyntaxErrorType CONST_BADVARREF = new ExprSyntaxErrorType(3);
		private static readonly ExprSyntaxErrorType CONST_EXPRREFCYCLE = new ExprSyntaxErrorType(4);
		private static readonly ExprSyntaxErrorType CONST_INCORRECTDATE = new ExprSyntaxErrorType(5);
		/// <summary>
		/// Variant code: 0 is IncorrectChar and 5 is IncorrectDate, following the order of the
		/// constants above and the checks in the is methods.
		/// </summary>
		private readonly int variant;
		private ExprSyntaxErrorType(int variant)
		{
			this.variant = variant;
		}
		public static ExprSyntaxErrorType createIncorrectChar()
		{
			return CONST_INCORRECTCHAR;
		}
		public static ExprSyntaxErrorType createIncorrectEscape()
		{
			return CONST_INCORRECTESCAPE;
		}
		public static ExprSyntaxErrorType createUnexpectedEnd()
		{
			return CONST_UNEXPECTEDEND;
		}
		public static ExprSyntaxErrorType createBadVarRef()
		{
			return CONST_BADVARREF;
		}
		public static ExprSyntaxErrorType createExprRefCycle()
		{
			return CONST_EXPRREFCYCLE;
		}
		public static ExprSyntaxErrorType createIncorrectDate()
		{
			return CONST_INCORRECTDATE;
		}
		/// <summary>
		/// Throws through Err.errM when the instance is none of the six kinds, so callers can use
		/// it to check that a value is a recognized kind.
		/// </summary>
		public virtual void match()
		{
			if (!isIncorrectChar() && !isIncorrectEscape() && !isUnexpectedEnd() && !isBadVarRef() && !isExprRefCycle() && !isIncorrectDate())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual bool isIncorrectChar()
		{
			return variant == 0;
		}
		public virtual bool isIncorrectEscape()
		{
			return variant == 1;
		}
		public virtual bool isUnexpectedEnd()
		{
			return variant == 2;
		}
		public virtual bool isBadVarRef()
		{
			return variant == 3;
		}
		public virtual bool isExprRefCycle()
		{
			return variant == 4;
		}
		public virtual bool isIncorrectDate()
		{
			return variant == 5;
		}
		public override System.String ToString()
		{
			if (isIncorrectChar())
			{
				return "IncorrectChar";
			}
			if (isIncorrectEscape())
			{
				return "IncorrectEscape";
			}
			if (isUnexpectedEnd())
			{
				return "UnexpectedEnd";
			}
			if (isBadVarRef())
			{
				return "BadVarRef";
			}
			if (isExprRefCycle())
			{
				return "ExprRefCycle";
			}
			if (isIncorrectDate())
			{
				return "IncorrectDate";
			}
			// Reached only if variant falls outside 0 to 5.
			throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Compares variant codes only; a null argument gives false rather than throwing.
		/// </summary>
		public virtual bool eq(ExprSyntaxErrorType obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}
		public  override bool Equals(System.Object obj)
		{
			return obj is ExprSyntaxErrorType && eq((ExprSyntaxErrorType) obj);
		}
		/// <summary>
		/// The hash is not cached because it is a cheap formula. Addition binds tighter than XOR,
		/// so variant 2 gives 2*(2-79)+1601 = 1447, which is then XORed with TYPE_HASH.
		/// </summary>
		public  override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		public virtual /*protected*/ System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
