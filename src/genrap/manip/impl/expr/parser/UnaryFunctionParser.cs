/*
 * Turns an already-parsed argument list for a one-argument function call into a unary expression
 * node, or into an error option carrying the source text, position and a message. The public
 * createUnary dispatcher checks the argument count, then picks a builder by kind. Conversion,
 * rounding, null test and date/time extraction each have a named helper, while the mathematical
 * and string kinds share one private overload that wraps the caller's kind directly. A few kinds
 * throw instead of returning a result. createDatePartFunc is a separate public entry that takes
 * two arguments: a constant part name and an operand.
 */
using System;

using com.ms.vjsharp.lang;
namespace genrap.manip.impl.expr.parser
{
	
	
	using ErrorMessages = genrap.manip.impl.expr.common.ErrorMessages;
	using DatePartOption = genrap.manip.impl.types.DatePartOption;
	using ValueExprOption = genrap.manip.impl.types.ValueExprOption;
	using ValueExprsOption = genrap.manip.impl.types.ValueExprsOption;
	using ValueExprWithPos = genrap.manip.impl.types.ValueExprWithPos;
	using ValueExprsWithPos = genrap.manip.impl.types.ValueExprsWithPos;
	
	using TypedValue = genrap.odl.intf.types.datatypes.TypedValue;
	using BinaryExprKind = genrap.odl.intf.types.expr.BinaryExprKind;
	using BinaryValueExpr = genrap.odl.intf.types.expr.BinaryValueExpr;
	using UnaryExprKind = genrap.odl.intf.types.expr.UnaryExprKind;
	using UnaryValueExpr = genrap.odl.intf.types.expr.UnaryValueExpr;
	using genrap;

	/// <summary>
	/// Holds no state and every method is static, so calls need no particular order and share no
	/// data.
	/// </summary>
	public class UnaryFunctionParser
	{

		/// <summary>
		/// Argument-count errors come back as a ValueExprOption error. Kinds this method does not
		/// build throw from ManipErrors instead: negation, logical not, date part, and any kind
		/// that matches none of the tests. Callers must handle both outcomes.
		/// </summary>
		public static ValueExprOption createUnary(ValueExprsWithPos params_Renamed, String exprStr, UnaryExprKind kind)
		{
			ValueExprOption result;

			// For example, a call with zero or two arguments gives the exact-one-parameter error
			// at the list's index, and no kind test runs.
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(exprStr, params_Renamed.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				// Runs only after the count is known to be 1, so get(0) cannot run past the list.
				genrap.odl.intf.types.expr.ValueExpr exp = params_Renamed.getValExprs().get(0);
				int posi = params_Renamed.getIx();
				// The tests run in order and the first true one wins, so if a kind answered true
				// to more than one test, the earliest test would decide the builder.
				if (kind.isNeg())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				else if (kind.isNot())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				else if (kind.isStrLen())
				{
					result = UnaryFunctionParser.createStrLenFunc(params_Renamed, exprStr);
				}
				else if (kind.isToString())
				{
					result = UnaryFunctionParser.createToStringFunc(params_Renamed, exprStr);
				}
				else if (kind.isRound())
				{
					result = UnaryFunctionParser.createRoundFunc(params_Renamed, exprStr);
				}
				else if (kind.isToDecimal())
				{
					result = UnaryFunctionParser.createToDecimalFunc(params_Renamed, exprStr);
				}
				else if (kind.isToInteger())
				{
					result = UnaryFunctionParser.createToIntegerFunc(params_Renamed, exprStr);
				}
				else if (kind.isDatePart())
				{
					// A date-part node needs a part name from a constant first argument plus an
					// operand, and createDatePartFunc builds it from a two-argument list; on this
					// path that kind throws.
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				else if (kind.isIsNull())
				{
					result = UnaryFunctionParser.createIsNullFunc(params_Renamed, exprStr);
				}
				else if (kind.isExtractDate())
				{
					result = UnaryFunctionParser.createExtractDateFunc(params_Renamed, exprStr);
				}
				else if (kind.isExtractTime())
				{
					result = UnaryFunctionParser.createExtractTimeFunc(params_Renamed, exprStr);
				}
				else if (kind.isExp())
				{
					// From here down, each kind is wrapped unchanged, reusing the caller's kind
					// object rather than creating a new one, with the list's index as the
					// position.
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isAbs())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isLn())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isSqrt())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isSign())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isSin())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isCos())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isTan())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isCot())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isToDegrees())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isToRadians())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isLog2())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isLog10())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isSqr())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isCube())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isCbrt())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isTrim())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isLower())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isUpper())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isCeil())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else if (kind.isFloor())
				{
					result = UnaryFunctionParser.createUnary(exp, kind, posi);
				}
				else
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			// Every branch above that does not throw assigns result, so this single exit always
			// has a value.
			return result;
		}

		/// <summary>
		/// Overload resolution picks this one when the first argument is a single ValueExpr rather
		/// than the list. It builds the unary node, lifts it to the general ValueExpr form, then
		/// pairs it with the position inside a successful option.
		/// </summary>
		private static ValueExprOption createUnary(genrap.odl.intf.types.expr.ValueExpr expr, UnaryExprKind kind, int pos)
		{
			UnaryValueExpr valueExpr = UnaryValueExpr.create(expr, kind);
			genrap.odl.intf.types.expr.ValueExpr valExpr = genrap.odl.intf.types.expr.ValueExpr.createUnary(valueExpr);
			return ValueExprOption.createExpr(ValueExprWithPos.create(valExpr, pos));
		}

		/// <summary>
		/// Same shape as the other named helpers: it re-checks the count, then wraps argument 0 in
		/// a node whose kind is freshly created by UnaryExprKind.createExtractDate.
		/// </summary>
		private static ValueExprOption createExtractDateFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				// The success result goes through ExprCreateHelper.createValueExprOpt rather than
				// the direct ValueExprOption path of the private overload; the position is again
				// the list's index.
				result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(0), UnaryExprKind.createExtractDate())), params_Renamed.getIx());
			}
			return result;
		}
	
		/// <summary>
		/// Mirrors createExtractDateFunc and differs only in using the extract-time kind.
		/// </summary>
		private static ValueExprOption createExtractTimeFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(0), UnaryExprKind.createExtractTime())), params_Renamed.getIx());
			}
			return result;
		}

	
		/// <summary>
		/// Builds an is-null test node over the single argument; a wrong count yields the same
		/// error message the dispatcher uses.
		/// </summary>
		private static ValueExprOption createIsNullFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(0), UnaryExprKind.createIsNull())), params_Renamed.getIx());
			}
			return result;
		}
	
		/// <summary>
		/// Public because it handles a two-argument form: argument 0 names the date part and must
		/// be a constant, and argument 1 is the value the part is taken from.
		/// </summary>
		public static ValueExprOption createDatePartFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			// Any count other than 2, such as 1 or 3, gives the exact-two-parameters error at the
			// list's index.
			if (params_Renamed.getValExprs().size() != 2)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_2_PARS);
			}
			else
			{
				genrap.odl.intf.types.datatypes.TypedValue typedVal = ParserHelper.tryGetConstVal(params_Renamed.getValExprs().get(0));
				// A null from tryGetConstVal means argument 0 is not a constant, for example an
				// expression computed per row, and gives the constant-first-parameter error
				// instead of a node.
				if (typedVal == null)
				{
					result = ExprCreateHelper.createValueExprOptError(expr, params_Renamed.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR);
				}
				else
				{
					// The constant's text goes to createDatePart together with the source text and
					// index, so any error it reports points at the same place as the other errors
					// here.
					String constStr = typedVal.tryGetValue();
					DatePartOption datePart = ExprCreateHelper.createDatePart(constStr, expr, params_Renamed.getIx());
					// The option is either an error, passed on unchanged, or an expression holding
					// the parsed part; any other state throws.
					if (datePart.isError())
					{
						result = ValueExprOption.createError(datePart.asError());
					}
					else if (datePart.isExpr())
					{
						// Argument 1 becomes the operand, and the position comes from the
						// date-part result's index rather than the list's index.
						result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(1), UnaryExprKind.createDatePart(datePart.asExpr().getDatePart()))), datePart.asExpr().getIx());
					}
					else
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return result;
		}
	
		/// <summary>
		/// Wraps the single argument in a round node; because the count must be exactly one, no
		/// precision argument is accepted.
		/// </summary>
		private static ValueExprOption createRoundFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(0), UnaryExprKind.createRound())), params_Renamed.getIx());
			}
			return result;
		}

		/// <summary>
		/// Builds a to-string conversion node over the single argument, positioned at the list's
		/// index.
		/// </summary>
		private static ValueExprOption createToStringFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(0), UnaryExprKind.createToString())), params_Renamed.getIx());
			}
			return result;
		}

		/// <summary>
		/// Builds a to-decimal conversion node; like its siblings, it returns an error option on a
		/// wrong count instead of throwing.
		/// </summary>
		private static ValueExprOption createToDecimalFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(0), UnaryExprKind.createToDecimal())), params_Renamed.getIx());
			}
			return result;
		}

		/// <summary>
		/// Builds a to-integer conversion node over argument 0, with a freshly created kind rather
		/// than the caller's.
		/// </summary>
		private static ValueExprOption createToIntegerFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(0), UnaryExprKind.createToInteger())), params_Renamed.getIx());
			}
			return result;
		}

		/// <summary>
		/// Builds a string-length node over argument 0; the dispatcher tests for this kind first
		/// among the named helpers.
		/// </summary>
		private static ValueExprOption createStrLenFunc(ValueExprsWithPos params_Renamed, String expr)
		{
			int pos = params_Renamed.getIx();
			ValueExprOption result;
			if (params_Renamed.getValExprs().size() != 1)
			{
				result = ExprCreateHelper.createValueExprOptError(expr, pos, ErrorMessages.PARSE_ERR_EXPECT_EXACT_1_PAR);
			}
			else
			{
				result = ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createUnary(UnaryValueExpr.create(params_Renamed.getValExprs().get(0), UnaryExprKind.createStrLen())), params_Renamed.getIx());
			}
			return result;
		}
	}
}
