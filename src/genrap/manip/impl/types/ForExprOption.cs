/*
 * Holds exactly one of two alternatives in a single object field: a ForExprWithPos (variant 0) or
 * an ExprErrorDescr (variant 1). The createExpr, createError and mkExpr factories pick the
 * variant. Callers test with isExpr or isError before calling the matching as method, which checks
 * the variant before casting. Equality and hashing depend on both the variant tag and the stored
 * value.
 */
using System;
namespace genrap.manip.impl.types
{
	using genrap.manip.impl.types;
	using genrap.manip.intf.types;
	using genrap.odl.intf.types.expr;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using StringBuffer = java.lang.StringBuffer;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForExprOption : ImmObject
	{
		private const int TYPE_HASH = - 1043655597;
		private int hash;
		/// <summary>
		/// Holds 0 for the expression alternative and 1 for the error. The private constructor is
		/// reached only through the two create methods, so no other tag is produced here.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		public static ForExprOption createExpr(ForExprWithPos value)
		{
			return new ForExprOption(0, value);
		}
		public static ForExprOption createError(ExprErrorDescr value)
		{
			return new ForExprOption(1, value);
		}
		// Matcher methods ------------------------

		public virtual System.Boolean isExpr()
		{
			return variant == 0;
		}
		public virtual ForExprWithPos asExpr()
		{
			// Calling asExpr on an error instance fails this check instead of attempting the cast.
			SchemaException.ensure(isExpr());
			return (ForExprWithPos) value;
		}
		public virtual System.Boolean isError()
		{
			return variant == 1;
		}
		public virtual ExprErrorDescr asError()
		{
			SchemaException.ensure(isError());
			return (ExprErrorDescr) value;
		}
		public virtual void  match()
		{
			if (isExpr())
			{
			}
			else if (isError())
			{
			}
			else
				throw Err.errM(this);
		}
		/// <summary>
		/// Visits the alternative through its accessor so that the variant check in asExpr or
		/// asError runs; the returned value is discarded.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isExpr())
				asExpr();
			else if (isError())
				asError();
			else
				throw Err.errM(this);
		}

		/// <summary>
		/// Shortcut for createExpr(ForExprWithPos.create(forExpr, ix)), so forExpr must be
		/// non-null.
		/// </summary>
		public static ForExprOption mkExpr(ForExprVal forExpr, System.Int32 ix)
		{
			return ForExprOption.createExpr(ForExprWithPos.create(forExpr, ix));
		}
		// ToString -------------------------------
		public override System.String ToString()
		{
			if (isExpr())
				return new StringBuffer().append("expr(").append(asExpr()).append(")").ToString();
			if (isError())
				return new StringBuffer().append("error(").append(asError()).append(")").ToString();

			throw SchemaException.err();
		}

		public virtual System.Boolean eq(ForExprOption obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;

			// The tags must match before the values are compared. The values are compared through
			// Equals, which for a ForExprWithPos delegates to its eq.
			return this.variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is ForExprOption && eq((ForExprOption) obj);
		}

		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				// The starting value depends only on the tag: variant 0 gives 0*(0-79)+1601 = 1601
				// and variant 1 gives 1*(1-79)+1601 = 1523, so the two alternatives start from
				// different seeds.
				System.Int32 h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object javaUtilObjectX = value;
					h ^= javaUtilObjectX is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) javaUtilObjectX) : com.ms.vjsharp.lang.ObjectImpl.hashCode(javaUtilObjectX);
					hash = h != 0?h:TYPE_HASH;
				}
				else
				{
					h ^= TYPE_HASH;
					hash = h != 0?h:TYPE_HASH;
				}
			}
			return hash;
		}
		private ForExprOption(System.Int32 variant, System.Object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
