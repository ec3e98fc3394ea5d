/*
 * Represents a numeric comparison operator as a tagged union: the int variant selects the case,
 * and value holds its operand. The operand is an OperandPair for between, or a ValueExpr for
 * equal, gt, lt, gtEqual, ltEqual and notEqual. The five operand-less cases (positive, negative,
 * zero, isNull and isNotNull) are shared singletons returned by their create methods. The operand
 * cases allocate a new instance whose operand must be non-null. Callers test the case with an isX
 * method before reading the operand with the matching asX, which throws through
 * SchemaException.ensure when the case differs.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.odl.intf.types.expr;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NumberExprOp : ImmObject
	{
		/// <summary>
		/// Mixed into the hash of the operand-less cases, and stored in place of a zero hash.
		/// </summary>
		private const int TYPE_HASH = 822664063;

		private int hash;

		/// <summary>
		/// Variant codes: 0 positive, 1 negative, 2 zero, 3 between, 4 equal, 5 gt, 6 lt, 7
		/// gtEqual, 8 ltEqual, 9 notEqual, 10 isNull, 11 isNotNull. The singletons take 0, 1, 2, 10
		/// and 11.
		/// </summary>
		private static readonly NumberExprOp CONST_POSITIVE = new NumberExprOp(0);

		private static readonly NumberExprOp CONST_NEGATIVE = new NumberExprOp(1);

		private static readonly NumberExprOp CONST_ZERO = new NumberExprOp(2);

		private static readonly NumberExprOp CONST_ISNULL = new NumberExprOp(10);

		private static readonly NumberExprOp CONST_ISNOTNULL = new NumberExprOp(11);

		private readonly int variant;

		/// <summary>
		/// Null only in the singletons; the two-argument constructor rejects a null operand.
		/// </summary>
		private readonly object value;

		private NumberExprOp(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Every factory for an operand case goes through here, so a null OperandPair or ValueExpr
		/// fails at creation rather than later in asX or ToString.
		/// </summary>
		private NumberExprOp(int variant, object value)
		{
			this.hash = 0;
			int notNull = 0;
			if (value != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Returns the shared instance, so repeated calls give the same reference and eq returns
		/// early on ReferenceEquals.
		/// </summary>
		public static NumberExprOp createPositive()
		{
			return NumberExprOp.CONST_POSITIVE;
		}

		public static NumberExprOp createNegative()
		{
			return NumberExprOp.CONST_NEGATIVE;
		}

		public static NumberExprOp createZero()
		{
			return NumberExprOp.CONST_ZERO;
		}

		public static NumberExprOp createBetween(OperandPair value)
		{
			return new NumberExprOp(3, value);
		}

		public static NumberExprOp createEqual(ValueExpr value)
		{
			return new NumberExprOp(4, value);
		}

		public static NumberExprOp createGt(ValueExpr value)
		{
			return new NumberExprOp(5, value);
		}

		public static NumberExprOp createLt(ValueExpr value)
		{
			return new NumberExprOp(6, value);
		}

		public static NumberExprOp createGtEqual(ValueExpr value)
		{
			return new NumberExprOp(7, value);
		}

		public static NumberExprOp createLtEqual(ValueExpr value)
		{
			return new NumberExprOp(8, value);
		}

		public static NumberExprOp createNotEqual(ValueExpr value)
		{
			return new NumberExprOp(9, value);
		}

		public static NumberExprOp createIsNull()
		{
			return NumberExprOp.CONST_ISNULL;
		}

		public static NumberExprOp createIsNotNull()
		{
			return NumberExprOp.CONST_ISNOTNULL;
		}

		/// <summary>
		/// Builds the pair first, so a null first or second fails in OperandPair.create before any
		/// NumberExprOp is made.
		/// </summary>
		public static NumberExprOp mkBetween(ValueExpr first, ValueExpr second)
		{
			return NumberExprOp.createBetween(OperandPair.create(first, second));
		}

		public virtual bool isPositive()
		{
			bool flag;
			if (this.variant == 0)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual bool isNegative()
		{
			bool flag;
			if (this.variant == 1)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual bool isZero()
		{
			bool flag;
			if (this.variant == 2)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual bool isBetween()
		{
			bool flag;
			if (this.variant == 3)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Precondition: isBetween must be true, otherwise ensure throws; the cast matches what
		/// createBetween stored.
		/// </summary>
		public virtual OperandPair asBetween()
		{
			SchemaException.ensure(this.isBetween());
			return (OperandPair)this.value;
		}

		public virtual bool isEqual()
		{
			bool flag;
			if (this.variant == 4)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual ValueExpr asEqual()
		{
			SchemaException.ensure(this.isEqual());
			return (ValueExpr)this.value;
		}

		public virtual bool isGt()
		{
			bool flag;
			if (this.variant == 5)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual ValueExpr asGt()
		{
			SchemaException.ensure(this.isGt());
			return (ValueExpr)this.value;
		}

		public virtual bool isLt()
		{
			bool flag;
			if (this.variant == 6)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual ValueExpr asLt()
		{
			SchemaException.ensure(this.isLt());
			return (ValueExpr)this.value;
		}

		public virtual bool isGtEqual()
		{
			bool flag;
			if (this.variant == 7)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual ValueExpr asGtEqual()
		{
			SchemaException.ensure(this.isGtEqual());
			return (ValueExpr)this.value;
		}

		public virtual bool isLtEqual()
		{
			bool flag;
			if (this.variant == 8)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual ValueExpr asLtEqual()
		{
			SchemaException.ensure(this.isLtEqual());
			return (ValueExpr)this.value;
		}

		public virtual bool isNotEqual()
		{
			bool flag;
			if (this.variant == 9)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual ValueExpr asNotEqual()
		{
			SchemaException.ensure(this.isNotEqual());
			return (ValueExpr)this.value;
		}

		public virtual bool isIsNull()
		{
			bool flag;
			if (this.variant == 10)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual bool isIsNotNull()
		{
			bool flag;
			if (this.variant == 11)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Throws only when variant matches none of the twelve codes, and none of the factories in
		/// this class produce such a variant.
		/// </summary>
		public virtual void match()
		{
			if (!this.isPositive()
				&& !this.isNegative()
				&& !this.isZero()
				&& !this.isBetween()
				&& !this.isEqual()
				&& !this.isGt()
				&& !this.isLt()
				&& !this.isGtEqual()
				&& !this.isLtEqual()
				&& !this.isNotEqual()
				&& !this.isIsNull()
				&& !this.isIsNotNull())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but it also reads the operand of each operand case, so an operand of the
		/// wrong type fails its cast here. The operand-less cases just return.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isPositive() || this.isNegative() || this.isZero())
			{
				return;
			}
			if (this.isBetween())
			{
				this.asBetween();
			}
			else if (this.isEqual())
			{
				this.asEqual();
			}
			else if (this.isGt())
			{
				this.asGt();
			}
			else if (this.isLt())
			{
				this.asLt();
			}
			else if (this.isGtEqual())
			{
				this.asGtEqual();
			}
			else if (this.isLtEqual())
			{
				this.asLtEqual();
			}
			else if (this.isNotEqual())
			{
				this.asNotEqual();
			}
			else if (!this.isIsNull() && !this.isIsNotNull())
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// For example, the positive singleton prints positive, and createGt(v) prints gt( followed
		/// by v's text and ). The final else is the isNull case; SchemaException.err is thrown only
		/// for an unknown variant.
		/// </summary>
		public override string ToString()
		{
			string str;
			if (this.isPositive())
			{
				str = "positive";
			}
			else if (this.isNegative())
			{
				str = "negative";
			}
			else if (this.isZero())
			{
				str = "zero";
			}
			else if (this.isBetween())
			{
				str = (new StringBuffer().append("between(").append(this.asBetween())).append(")").ToString();
			}
			else if (this.isEqual())
			{
				str = (new StringBuffer().append("equal(").append(this.asEqual())).append(")").ToString();
			}
			else if (this.isGt())
			{
				str = (new StringBuffer().append("gt(").append(this.asGt())).append(")").ToString();
			}
			else if (this.isLt())
			{
				str = (new StringBuffer().append("lt(").append(this.asLt())).append(")").ToString();
			}
			else if (this.isGtEqual())
			{
				str = (new StringBuffer().append("gtEqual(").append(this.asGtEqual())).append(")").ToString();
			}
			else if (this.isLtEqual())
			{
				str = (new StringBuffer().append("ltEqual(").append(this.asLtEqual())).append(")").ToString();
			}
			else if (this.isNotEqual())
			{
				str = (new StringBuffer().append("notEqual(").append(this.asNotEqual())).append(")").ToString();
			}
			else if (!this.isIsNull())
			{
				if (!this.isIsNotNull())
				{
					throw SchemaException.err();
				}
				str = "isNotNull";
			}
			else
			{
				str = "isNull";
			}
			return str;
		}

		/// <summary>
		/// Different variants are never equal. For the same variant, the operands are compared with
		/// Equals; two operand-less instances of one variant are equal because both values are
		/// null.
		/// </summary>
		public virtual bool eq(NumberExprOp obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			if (this.variant != obj.variant)
			{
				return false;
			}
			bool flag;
			if (this.value == null)
			{
				flag = obj.value == null;
			}
			else
			{
				flag = obj.value != null && this.value.Equals(obj.value);
			}
			return flag;
		}

		public override bool Equals(object obj)
		{
			bool flag;
			if (obj is NumberExprOp && this.eq((NumberExprOp)obj))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// The base is variant*(variant-79)+1601, for example 1601 for positive (0) and 1301 for
		/// equal (4). The operand's string or object hash is XORed in, or TYPE_HASH when there is
		/// no operand. Zero is stored as TYPE_HASH so the cache sentinel holds.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int num1 = num;
					object obj = this.value;
					num = num1 ^ (obj is string ? StringImpl.hashCode((string)obj) : ObjectImpl.hashCode(obj));
				}
				else
				{
					num = num ^ 822664063;
				}
				this.hash = (num != 0 ? num : 822664063);
			}
			return this.hash;
		}
	}
}
