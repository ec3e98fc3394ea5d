/*
 * Represents one date comparison operator as an immutable tagged value. An int variant selects the
 * operator (0 between, 1 after, 2 before, 3 year, 4 month, 5 equal, 6 notEqual, 7 isNull, 8
 * isNotNull) and value carries its operand. Callers build instances only through the static create
 * and mk factories. They test the kind with an isX method and then read the operand with the
 * matching asX method, which checks the kind first. Equality, hashing and ToString all dispatch on
 * the same variant and value pair, so two separately built operators with the same kind and equal
 * operands compare equal.
 */
namespace genrap.logic.intf.types
{
	public class DateExprOp : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2128336932;
		/// <summary>
		/// Lazily computed hash cache, where 0 means not yet computed; that is why GetHashCode
		/// never stores 0 as a result.
		/// </summary>
		private int hash;
		/// <summary>
		/// The nullary kinds carry no operand, so one shared instance per kind is enough, and
		/// createIsNull and createIsNotNull hand these out.
		/// </summary>
		private static readonly genrap.logic.intf.types.DateExprOp CONST_ISNULL = new DateExprOp(7);
		private static readonly genrap.logic.intf.types.DateExprOp CONST_ISNOTNULL = new DateExprOp(8);
		/// <summary>
		/// The kind tag, 0 to 8 as set by the factories; every isX test compares against one of
		/// these numbers, so the factories and tests must stay in step.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		/// <summary>
		/// Used only for kinds 7 and 8, leaving value null.
		/// </summary>
		private DateExprOp(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Operand-carrying kinds pass the non-null check here, so value is null exactly for kinds
		/// 7 and 8, which is the split GetHashCode branches on.
		/// </summary>
		private DateExprOp(int variant, System.Object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure((value != null ? 1 : 0) != 0);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// Between keeps both bounds as one OperandPair, so every kind fits the single value slot.
		/// </summary>
		public static genrap.logic.intf.types.DateExprOp createBetween(genrap.logic.intf.types.OperandPair value)
		{
			return new genrap.logic.intf.types.DateExprOp(0, value);
		}
		public static genrap.logic.intf.types.DateExprOp createAfter(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new genrap.logic.intf.types.DateExprOp(1, value);
		}
		public static genrap.logic.intf.types.DateExprOp createBefore(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new genrap.logic.intf.types.DateExprOp(2, value);
		}
		public static genrap.logic.intf.types.DateExprOp createYear(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new genrap.logic.intf.types.DateExprOp(3, value);
		}
		public static genrap.logic.intf.types.DateExprOp createMonth(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new genrap.logic.intf.types.DateExprOp(4, value);
		}
		public static genrap.logic.intf.types.DateExprOp createEqual(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new genrap.logic.intf.types.DateExprOp(5, value);
		}
		public static genrap.logic.intf.types.DateExprOp createNotEqual(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new genrap.logic.intf.types.DateExprOp(6, value);
		}
		/// <summary>
		/// Immutable single-ton return value (for nullary variant).
		/// </summary>
		public static genrap.logic.intf.types.DateExprOp createIsNull()
		{
			return CONST_ISNULL;
		}
		/// <summary>
		/// Immutable single-ton return value (for nullary variant).
		/// </summary>
		public static genrap.logic.intf.types.DateExprOp createIsNotNull()
		{
			return CONST_ISNOTNULL;
		}
		/// <summary>
		/// Combines first and second with OperandPair.create, then passes the pair to createBetween
		/// as its operand.
		/// </summary>
		public static genrap.logic.intf.types.DateExprOp mkBetween(genrap.odl.intf.types.expr.ValueExpr first, genrap.odl.intf.types.expr.ValueExpr second)
		{
			return genrap.logic.intf.types.DateExprOp.createBetween(genrap.logic.intf.types.OperandPair.create(first, second));
		}
		public virtual bool isBetween()
		{
			return (this.variant == 0 ? 1 : 0) != 0;
		}
		/// <summary>
		/// The ensure call checks the kind before the cast, so asking a year operator for its
		/// between operand is rejected by the check instead of reaching a wrong-typed cast.
		/// </summary>
		public virtual genrap.logic.intf.types.OperandPair asBetween()
		{
			schema.runtime.err.SchemaException.ensure(isBetween());
			return (genrap.logic.intf.types.OperandPair)this.value;
		}
		public virtual bool isAfter()
		{
			return (this.variant == 1 ? 1 : 0) != 0;
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr asAfter()
		{
			schema.runtime.err.SchemaException.ensure(isAfter());
			return (genrap.odl.intf.types.expr.ValueExpr)this.value;
		}
		public virtual bool isBefore()
		{
			return (this.variant == 2 ? 1 : 0) != 0;
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr asBefore()
		{
			schema.runtime.err.SchemaException.ensure(isBefore());
			return (genrap.odl.intf.types.expr.ValueExpr)this.value;
		}
		public virtual bool isYear()
		{
			return (this.variant == 3 ? 1 : 0) != 0;
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr asYear()
		{
			schema.runtime.err.SchemaException.ensure(isYear());
			return (genrap.odl.intf.types.expr.ValueExpr)this.value;
		}
		public virtual bool isMonth()
		{
			return (this.variant == 4 ? 1 : 0) != 0;
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr asMonth()
		{
			schema.runtime.err.SchemaException.ensure(isMonth());
			return (genrap.odl.intf.types.expr.ValueExpr)this.value;
		}
		public virtual bool isEqual()
		{
			return (this.variant == 5 ? 1 : 0) != 0;
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr asEqual()
		{
			schema.runtime.err.SchemaException.ensure(isEqual());
			return (genrap.odl.intf.types.expr.ValueExpr)this.value;
		}
		public virtual bool isNotEqual()
		{
			return (this.variant == 6 ? 1 : 0) != 0;
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr asNotEqual()
		{
			schema.runtime.err.SchemaException.ensure(isNotEqual());
			return (genrap.odl.intf.types.expr.ValueExpr)this.value;
		}
		public virtual bool isIsNull()
		{
			return (this.variant == 7 ? 1 : 0) != 0;
		}
		public virtual bool isIsNotNull()
		{
			return (this.variant == 8 ? 1 : 0) != 0;
		}
		public virtual void  match()
		{
			if (isBetween())
			{
			}
			else if (isAfter())
			{
			}
			else if (isBefore())
			{
			}
			else if (isYear())
			{
			}
			else if (isMonth())
			{
			}
			else if (isEqual())
			{
			}
			else if (isNotEqual())
			{
			}
			else if (isIsNull())
			{
			}
			else if (isIsNotNull())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual void  matchUnpack()
		{
			if (isBetween())
			{
				genrap.logic.intf.types.OperandPair b = asBetween();
			}
			else if (isAfter())
			{
				genrap.odl.intf.types.expr.ValueExpr v = asAfter();
			}
			else if (isBefore())
			{
				genrap.odl.intf.types.expr.ValueExpr v = asBefore();
			}
			else if (isYear())
			{
				genrap.odl.intf.types.expr.ValueExpr v = asYear();
			}
			else if (isMonth())
			{
				genrap.odl.intf.types.expr.ValueExpr v = asMonth();
			}
			else if (isEqual())
			{
				genrap.odl.intf.types.expr.ValueExpr v = asEqual();
			}
			else if (isNotEqual())
			{
				genrap.odl.intf.types.expr.ValueExpr v = asNotEqual();
			}
			else if (isIsNull())
			{
			}
			else if (isIsNotNull())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Renders the kind name with the operand's own text in parentheses; for example, a year
		/// operator whose operand prints as x gives year(x). Nullary kinds print just their name.
		/// </summary>
		public override System.String ToString()
		{
			if (isBetween())
			{
				return "between(" + asBetween().ToString() + ")";
			}
			else if (isAfter())
			{
				return "after(" + asAfter().ToString() + ")";
			}
			else if (isBefore())
			{
				return "before(" + asBefore().ToString() + ")";
			}
			else if (isYear())
			{
				return "year(" + asYear().ToString() + ")";
			}
			else if (isMonth())
			{
				return "month(" + asMonth().ToString() + ")";
			}
			else if (isEqual())
			{
				return "equal(" + asEqual().ToString() + ")";
			}
			else if (isNotEqual())
			{
				return "notEqual(" + asNotEqual().ToString() + ")";
			}
			else if (isIsNull())
			{
				return "isNull";
			}
			else if (isIsNotNull())
			{
				return "isNotNull";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		/// <summary>
		/// Kinds must match and operands must be equal by Equals; for the nullary kinds both values
		/// are null, so the kind alone decides.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.types.DateExprOp obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : this.value.Equals(obj.value)))
				return true;
			return false;
		}
		public  override bool Equals(System.Object obj)
		{
			return ((obj is DateExprOp) && eq((DateExprOp) obj) ? true : false);
		}
		public  override int GetHashCode()
		{
			// Computed once and cached. For example, variant 3 gives 3 * (3 - 79) + 1601 = 1373
			// before the operand's hash is XORed in, while nullary kinds XOR in TYPE_HASH instead.
			if (this.hash == 0)
			{
				this.hash = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
					this.hash ^= this.value.GetHashCode();
				else
					this.hash ^= TYPE_HASH;
				// A result of 0 would look like an empty cache and be recomputed on every call, so
				// it is mapped to TYPE_HASH.
				if (this.hash == 0)
					this.hash = TYPE_HASH;
			}
			return this.hash;
		}
		/// <summary>
		/// Exposes Object.MemberwiseClone publicly; the shallow copy shares the operand and copies
		/// the cached hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
