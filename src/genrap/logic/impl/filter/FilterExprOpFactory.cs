using genrap.logic.impl.filter;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.logic.intf.types;
using genrap.odl;
using genrap.odl.helpers;

namespace genrap.logic.impl.filter
{
	public class FilterExprOpFactory
	{
		public static FilterExprOp createIsTrue()
		{
			var fltOp = FilterExprOp.createBooleanOp(BooleanExprOp.createIsTrue());
			return fltOp;
		}

		public static FilterExprOp createIsFalse()
		{
			var fltOp = FilterExprOp.createBooleanOp(BooleanExprOp.createIsFalse());
			return fltOp;
		}

		/// <summary>
		/// Integer and decimal share the number range operation and datetime uses the date one.
		/// Boolean, string and error types give null, so callers must handle a missing operation.
		/// Any other type throws.
		/// </summary>
		public static FilterExprOp tryCreateBetweenFilterOp(BasicFilterField arg, ValueExpr v1, ValueExpr v2)
		{
			var op = OperandPair.create(v1, v2);
			DataType type = FilterExprParser.getType(arg);
			FilterExprOp filterOp;
			if (type.isInteger())
			{
				filterOp = FilterExprOp.createNumberOp(NumberExprOp.createBetween(op));
			}
			else if (type.isBoolean())
			{
				filterOp = null;
			}
			else if (type.isDecimal())
			{
				filterOp = FilterExprOp.createNumberOp(NumberExprOp.createBetween(op));
			}
			else if (type.isString())
			{
				filterOp = null;
			}
			else if (type.isDatetime())
			{
				filterOp = FilterExprOp.createDateOp(DateExprOp.createBetween(op));
			}
			else if (type.isError())
			{
				filterOp = null;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return filterOp;
		}

		public static FilterExprOp createStartsWith(ValueExpr e2)
		{
			var fltOp = FilterExprOp.createStringOp(
					StringExprOp.create(e2, StringFilterOperator.createStartsWith()));
			return fltOp;
		}

		public static FilterExprOp createEndsWith(ValueExpr e2)
		{
			var fltOp = FilterExprOp.createStringOp(
					StringExprOp.create(e2, StringFilterOperator.createEndsWith()));
			return fltOp;
		}

		public static FilterExprOp createContains(ValueExpr e2)
		{
			var fltOp = FilterExprOp.createStringOp(
					StringExprOp.create(e2, StringFilterOperator.createContains()));
			return fltOp;
		}

		public static FilterExprOp createYear(ValueExpr e)
		{
			var fltOp = FilterExprOp.createDateOp(DateExprOp.createYear(e));
			return fltOp;
		}

		public static FilterExprOp createMonth(ValueExpr e)
		{
			var fltOp = FilterExprOp.createDateOp(DateExprOp.createMonth(e));
			return fltOp;
		}

		/// <summary>
		/// The number operations carry no operand when they test a fixed property (zero, positive,
		/// negative, null) and take the compared expression otherwise.
		/// </summary>
		public static FilterExprOp createZero()
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createZero());
			return fltOp;
		}

		public static FilterExprOp createNumberEq(ValueExpr re)
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createEqual(re));
			return fltOp;
		}

		public static FilterExprOp createNumberNeq(ValueExpr re)
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createNotEqual(re));
			return fltOp;
		}

		public static FilterExprOp createPositive()
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createPositive());
			return fltOp;
		}

		public static FilterExprOp createNegative()
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createNegative());
			return fltOp;
		}

		public static FilterExprOp createNumberGt(ValueExpr re)
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createGt(re));
			return fltOp;
		}

		public static FilterExprOp createNumberLt(ValueExpr re)
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createLt(re));
			return fltOp;
		}

		public static FilterExprOp createNumberGeq(ValueExpr re)
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createGtEqual(re));
			return fltOp;
		}

		public static FilterExprOp createNumberLeq(ValueExpr re)
		{
			var fltOp = FilterExprOp.createNumberOp(NumberExprOp.createLtEqual(re));
			return fltOp;
		}

		/// <summary>
		/// String operations all wrap one operand with an operator, so adding a comparison only
		/// needs a new operator value.
		/// </summary>
		public static FilterExprOp createStringEq(ValueExpr e)
		{
			var fltOp = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createEqual()));
			return fltOp;
		}

		public static FilterExprOp createStringNeq(ValueExpr e)
		{
			var fltOp = FilterExprOp.createStringOp(
					StringExprOp.create(e, StringFilterOperator.createNotEqual()));
			return fltOp;
		}

		public static FilterExprOp createStringGt(ValueExpr e)
		{
			var fltOp = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createGt()));
			return fltOp;
		}

		public static FilterExprOp createStringLt(ValueExpr e)
		{
			var fltOp = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createLt()));
			return fltOp;
		}

		public static FilterExprOp createStringGeq(ValueExpr e)
		{
			var fltOp = FilterExprOp.createStringOp(
					StringExprOp.create(e, StringFilterOperator.createGtEqual()));
			return fltOp;
		}

		public static FilterExprOp createStringLeq(ValueExpr e)
		{
			var fltOp = FilterExprOp.createStringOp(
					StringExprOp.create(e, StringFilterOperator.createLtEqual()));
			return fltOp;
		}

		public static FilterExprOp createDateEq(ValueExpr e)
		{
			var fltOp = FilterExprOp.createDateOp(DateExprOp.createEqual(e));
			return fltOp;
		}

		public static FilterExprOp createDateNeq(ValueExpr e)
		{
			var fltOp = FilterExprOp.createDateOp(DateExprOp.createNotEqual(e));
			return fltOp;
		}

		public static FilterExprOp createDateAfter(ValueExpr e)
		{
			var fltOp = FilterExprOp.createDateOp(DateExprOp.createAfter(e));
			return fltOp;
		}

		public static FilterExprOp createDateBefore(ValueExpr e)
		{
			var fltOp = FilterExprOp.createDateOp(DateExprOp.createBefore(e));
			return fltOp;
		}

		/// <summary>
		/// Yes/no and error types give null, so no empty check is offered for them, and unknown
		/// kinds throw. Integer and decimal share one number operation.
		/// </summary>
		public static FilterExprOp tryCreateIsNull(DataType type)
		{
			FilterExprOp filterOp;
			if (type.isInteger() || type.isDecimal())
			{
				filterOp = FilterExprOp.createNumberOp(NumberExprOp.createIsNull());
			}
			else if (type.isBoolean())
			{
				filterOp = null;
			}
			else if (type.isString())
			{
				// The string operation always takes an operand, so the empty check passes a
				// constant empty string typed as text.
				filterOp = FilterExprOp.createStringOp(StringExprOp.create(
						ValueExpr.createConstVal(TypedValue.create("", DataType.createString())),
						StringFilterOperator.createIsNull()));
			}
			else if (type.isDatetime())
			{
				filterOp = FilterExprOp.createDateOp(DateExprOp.createIsNull());
			}
			else if (type.isError())
			{
				filterOp = null;
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return filterOp;
		}

		/// <summary>
		/// Follows the same type rules as tryCreateIsNull; keep the two branch lists matching when
		/// a type is added.
		/// </summary>
		public static FilterExprOp tryCreateIsNotNull(DataType type)
		{
			FilterExprOp filterOp;
			if (type.isInteger() || type.isDecimal())
			{
				filterOp = FilterExprOp.createNumberOp(NumberExprOp.createIsNotNull());
			}
			else if (type.isBoolean())
			{
				filterOp = null;
			}
			else if (type.isString())
			{
				// As in the empty check, a constant empty string fills the operand the string
				// operation requires.
				filterOp = FilterExprOp.createStringOp(StringExprOp.create(
						ValueExpr.createConstVal(TypedValue.create("", DataType.createString())),
						StringFilterOperator.createIsNotNull()));
			}
			else if (type.isDatetime())
			{
				filterOp = FilterExprOp.createDateOp(DateExprOp.createIsNotNull());
			}
			else if (type.isError())
			{
				filterOp = null;
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return filterOp;
		}
	}
}
