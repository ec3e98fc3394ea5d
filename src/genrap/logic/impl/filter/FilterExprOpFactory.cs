/*
 * Builds FilterExprOp values, each a number, string, date or boolean operation wrapped in its
 * matching FilterExprOp category. Most methods are one-line constructors that take the comparison
 * operand. The try-methods pick the category from a data type and return null where that type has
 * no such operation, so callers must check for null. The between factory reads its type from
 * FilterExprParser.getType on the field, while the null tests take the type directly. In the
 * try-methods, any type kind other than integer, decimal, boolean, string, datetime or error
 * throws.
 */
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
		/// <summary>
		/// Boolean filters test truth directly, so IsTrue and IsFalse take no operand.
		/// </summary>
		public static FilterExprOp createIsTrue()
		{
			return FilterExprOp.createBooleanOp(BooleanExprOp.createIsTrue());
		}

		public static FilterExprOp createIsFalse()
		{
			return FilterExprOp.createBooleanOp(BooleanExprOp.createIsFalse());
		}

		public static FilterExprOp tryCreateBetweenFilterOp(BasicFilterField arg, ValueExpr v1, ValueExpr v2)
		{
			// Both bounds go into one pair, which is built before the type check and simply
			// dropped when the result is null.
			var op = OperandPair.create(v1, v2);
			DataType type = FilterExprParser.getType(arg);
			FilterExprOp filterOp;
			// Integer and decimal share the number between, and datetime uses the date between.
			// Boolean, string and error fields get null, so a string field returns null rather
			// than a range test. Any other kind reaches the final throw.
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

		/// <summary>
		/// The three text matches share one StringExprOp shape and differ only in the operator
		/// passed alongside the operand e2.
		/// </summary>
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

		/// <summary>
		/// Year and month are date ops built from a single operand, like the date comparisons
		/// further down.
		/// </summary>
		public static FilterExprOp createYear(ValueExpr e)
		{
			return FilterExprOp.createDateOp(DateExprOp.createYear(e));
		}

		public static FilterExprOp createMonth(ValueExpr e)
		{
			return FilterExprOp.createDateOp(DateExprOp.createMonth(e));
		}

		/// <summary>
		/// Zero, positive and negative carry no operand, since the comparison is fixed by the
		/// operator alone.
		/// </summary>
		public static FilterExprOp createZero()
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createZero());
		}

		/// <summary>
		/// No type check is done here, so the caller chooses the number family, which serves both
		/// integer and decimal fields.
		/// </summary>
		public static FilterExprOp createNumberEq(ValueExpr re)
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createEqual(re));
		}

		public static FilterExprOp createNumberNeq(ValueExpr re)
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createNotEqual(re));
		}

		public static FilterExprOp createPositive()
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createPositive());
		}

		public static FilterExprOp createNegative()
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createNegative());
		}

		public static FilterExprOp createNumberGt(ValueExpr re)
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createGt(re));
		}

		public static FilterExprOp createNumberLt(ValueExpr re)
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createLt(re));
		}

		public static FilterExprOp createNumberGeq(ValueExpr re)
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createGtEqual(re));
		}

		public static FilterExprOp createNumberLeq(ValueExpr re)
		{
			return FilterExprOp.createNumberOp(NumberExprOp.createLtEqual(re));
		}

		/// <summary>
		/// Each string comparison is the same StringExprOp built from operand e, with only the
		/// StringFilterOperator varying.
		/// </summary>
		public static FilterExprOp createStringEq(ValueExpr e)
		{
			return FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createEqual()));
		}

		public static FilterExprOp createStringNeq(ValueExpr e)
		{
			var fltOp = FilterExprOp.createStringOp(
					StringExprOp.create(e, StringFilterOperator.createNotEqual()));
			return fltOp;
		}

		public static FilterExprOp createStringGt(ValueExpr e)
		{
			return FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createGt()));
		}

		public static FilterExprOp createStringLt(ValueExpr e)
		{
			return FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createLt()));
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

		/// <summary>
		/// Date comparisons each wrap one operand in a DateExprOp, with no check that the field is
		/// a datetime.
		/// </summary>
		public static FilterExprOp createDateEq(ValueExpr e)
		{
			return FilterExprOp.createDateOp(DateExprOp.createEqual(e));
		}

		public static FilterExprOp createDateNeq(ValueExpr e)
		{
			return FilterExprOp.createDateOp(DateExprOp.createNotEqual(e));
		}

		public static FilterExprOp createDateAfter(ValueExpr e)
		{
			return FilterExprOp.createDateOp(DateExprOp.createAfter(e));
		}

		public static FilterExprOp createDateBefore(ValueExpr e)
		{
			return FilterExprOp.createDateOp(DateExprOp.createBefore(e));
		}

		public static FilterExprOp tryCreateIsNull(DataType type)
		{
			FilterExprOp filterOp;
			// Integer and decimal both map to the number IsNull. Boolean and error yield null, so
			// no null test is offered for a boolean field.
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
				// Unlike the number and date variants, the string op is always built from an
				// operand plus an operator. A constant string-typed value fills the operand slot,
				// and the IsNull operator carries the test.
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

		public static FilterExprOp tryCreateIsNotNull(DataType type)
		{
			FilterExprOp filterOp;
			// Mirrors tryCreateIsNull case for case with the IsNotNull constructors, so any change
			// to a type mapping has to be made in both methods.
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
