/*
 * Evaluates arithmetic, comparison and math-function expressions whose operands arrive as strings,
 * by parsing them into ocean.common.BigNum values, applying a BigNum operation and formatting the
 * result back into a string. Results come back wrapped in StringOrError, StringNullOrError or
 * BoolOrError, so an operand that fails to parse, or a BigNum try-operation that returns null,
 * becomes an error value the caller can inspect. A DataType that names no supported operation
 * throws through ocean.common.Err instead. The two-operand add, sub, mul, div and comparison entry
 * points branch on the DataType first; the one-operand functions always treat their input as a
 * decimal. The class keeps no state, so calls are independent and may come in any order.
 */
using System;

namespace genrap.odl_common
{
	/// <summary>
	/// Stateless collection of static evaluators; callers pick the method matching the expression
	/// node and supply the already-computed operand strings.
	/// </summary>
	public class ArithmeticComputer
	{
		/// <summary>
		/// Adds two numeric operands: both integer and decimal types parse as decimals and print
		/// with toStringDecimal, so "2.5" plus "1" yields the decimal text of 3.5, even under an
		/// integer type. Non-numeric types throw rather than return an error value.
		/// </summary>
		public static odl_common.types.StringOrError computeAdd(String v1, String v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bn1;
			ocean.common.BigNum bn2;
			odl_common.types.StringOrError result;
			// Integer and decimal share one path, so an integer-typed operand written with a
			// fraction still parses and adds without complaint.
			if (type.isInteger() || type.isDecimal())
			{
				bn1 = ocean.common.BigNum.tryParseDecimal(v1);
				bn2 = ocean.common.BigNum.tryParseDecimal(v2);

				// The left operand is checked first, so when both fail to parse, the error names
				// v1 only.
				if (bn1 == null)
				{
					result = mkNotDec(v1);
				}
				else if (bn2 == null)
				{
					result = mkNotDec(v2);
				}
				else
				{
					result = mkStr(ocean.common.BigNum.toStringDecimal(ocean.common.BigNum.add(bn1,bn2)));
				}
			}
			else if (type.isBoolean())
			{
				// Boolean, string, datetime and error types have no addition here, so they raise
				// an exception; callers must filter these types before calling.
				throw ocean.common.Err.err();
			}
			else if (type.isString())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isDatetime())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isError())
			{
				throw ocean.common.Err.err();
			}
			else
			{
				// Any type outside the recognised kinds falls here and the exception carries the
				// type for diagnosis.
				throw ocean.common.Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// Same flow as computeAdd with BigNum.sub; operand order matters, so v1 "5" and v2 "7"
		/// give the decimal text of -2.
		/// </summary>
		public static odl_common.types.StringOrError computeSub(String v1, String v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bn1;
			ocean.common.BigNum bn2;
			odl_common.types.StringOrError result;
			if (type.isInteger() || type.isDecimal())
			{
				bn1 = ocean.common.BigNum.tryParseDecimal(v1);
				bn2 = ocean.common.BigNum.tryParseDecimal(v2);

				if (bn1 == null)
				{
					result = mkNotDec(v1);
				}
				else if (bn2 == null)
				{
					result = mkNotDec(v2);
				}
				else
				{
					result = mkStr(ocean.common.BigNum.toStringDecimal(ocean.common.BigNum.sub(bn1,bn2)));
				}
			}
			else if (type.isBoolean())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isString())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isDatetime())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isError())
			{
				throw ocean.common.Err.err();
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// Same flow as computeAdd with BigNum.mul; both integer and decimal results go through
		/// toStringDecimal.
		/// </summary>
		public static odl_common.types.StringOrError computeMul(String v1, String v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bn1;
			ocean.common.BigNum bn2;
			odl_common.types.StringOrError result;
			if (type.isInteger() || type.isDecimal())
			{
				bn1 = ocean.common.BigNum.tryParseDecimal(v1);
				bn2 = ocean.common.BigNum.tryParseDecimal(v2);

				if (bn1 == null)
				{
					result = mkNotDec(v1);
				}
				else if (bn2 == null)
				{
					result = mkNotDec(v2);
				}
				else
				{
					result = mkStr(ocean.common.BigNum.toStringDecimal(ocean.common.BigNum.mul(bn1,bn2)));
				}
			}
			else if (type.isBoolean())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isString())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isDatetime())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isError())
			{
				throw ocean.common.Err.err();
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// Unlike add, sub and mul, integer and decimal division take separate helpers, because
		/// integer division must parse and print as integers, while both turn a failed division
		/// into a DIV_BY_ZERO error value instead of throwing.
		/// </summary>
		public static odl_common.types.StringOrError computeDiv(String v1, String v2, odl.intf.types.datatypes.DataType type)
		{
			odl_common.types.StringOrError result;
			if (type.isInteger())
			{
				result = computeDivInt(v1,v2);
			}
			else if (type.isBoolean())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isDecimal())
			{
				result = computeDivDec(v1,v2);
			}
			else if (type.isString())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isDatetime())
			{
				throw ocean.common.Err.err();
			}
			else if (type.isError())
			{
				throw ocean.common.Err.err();
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return result;
		}

		/// <summary>
		/// Parses both operands with tryParseInteger, so a decimal such as "1.5" is rejected here
		/// even though computeAdd would accept it. The rejection is still reported through mkNotDec
		/// with the incorrect-decimal message.
		/// </summary>
		private static odl_common.types.StringOrError computeDivInt(String v1, String v2)
		{
			ocean.common.BigNum bn1 = ocean.common.BigNum.tryParseInteger(v1);
			ocean.common.BigNum bn2 = ocean.common.BigNum.tryParseInteger(v2);
			odl_common.types.StringOrError result;
			if (bn1 == null)
			{
				result = mkNotDec(v1);
			}
			else if (bn2 == null)
			{
				result = mkNotDec(v2);
			}
			else
			{
				// Any null from tryDiv is reported as DIV_BY_ZERO; the quotient is printed with
				// toStringInteger to keep an integer-typed result.
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryDiv(bn1,bn2);
				if (bigNum == null)
				{
					result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.DIV_BY_ZERO);
				}
				else
				{
					result = mkStr(ocean.common.BigNum.toStringInteger(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Decimal counterpart of computeDivInt: parses with tryParseDecimal and prints the
		/// quotient with toStringDecimal, with the same DIV_BY_ZERO mapping for a null quotient.
		/// </summary>
		private static odl_common.types.StringOrError computeDivDec(String v1, String v2)
		{
			ocean.common.BigNum bn1 = ocean.common.BigNum.tryParseDecimal(v1);
			ocean.common.BigNum bn2 = ocean.common.BigNum.tryParseDecimal(v2);
			odl_common.types.StringOrError result;
			if (bn1 == null)
			{
				result = mkNotDec(v1);
			}
			else if (bn2 == null)
			{
				result = mkNotDec(v2);
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryDiv(bn1,bn2);
				if (bigNum == null)
				{
					result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.DIV_BY_ZERO);
				}
				else
				{
					result = mkStr(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Evaluates one of six comparison kinds and returns a boolean or an error value. Numeric
		/// types compare as BigNum values, booleans through DataTypesHelper.toBoolean, and strings
		/// and datetimes through the locale string comparison. Parse failures return early as error
		/// values, while an unknown kind or type throws.
		/// </summary>
		public static odl_common.types.BoolOrError computeCmpBoolean(String v1, String v2, odl.intf.types.expr.CmpExprKind kind, odl.intf.types.datatypes.DataType type)
		{
			bool result;
			odl_common.types.BoolOrError result2;
			if (type.isInteger() || type.isDecimal())
			{
				// v2 is parsed only after v1 succeeds, so a bad v1 is reported even when v2 is
				// also bad.
				ocean.common.BigNum bn1 = ocean.common.BigNum.tryParseDecimal(v1);
				if (bn1 == null)
				{
					result2 = odl_common.types.BoolOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(v1));
					return result2;
				}
				ocean.common.BigNum bn2 = ocean.common.BigNum.tryParseDecimal(v2);
				if (bn2 == null)
				{
					result2 = odl_common.types.BoolOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(v2));
					return result2;
				}
				// Only the sign of cmp is used: positive means v1 is larger. So "10" compared Gt
				// with "9" is true, which a plain ordinal text comparison would get the other way.
				int compare = ocean.common.BigNum.cmp(bn1, bn2);
				if (kind.isEq())
				{
					result = (compare == 0);
				}
				else if (kind.isNeq())
				{
					result = (compare != 0);
				}
				else if (kind.isGt())
				{
					result = (compare > 0);
				}
				else if (kind.isLt())
				{
					result = (compare < 0);
				}
				else if (kind.isGeq())
				{
					result = (compare >= 0);
				}
				else if (kind.isLeq())
				{
					result = (compare <= 0);
				}
				else
				{
					// A comparison kind outside the six handled ones is a programming error and
					// throws with the kind attached.
					throw ocean.common.Err.errM(kind);
				}
			}
			else if (type.isBoolean())
			{
				// Both strings are converted to bool before the comparison, so any text toBoolean
				// accepts compares by its truth value, not by its spelling.
				bool b1 = odl_common.DataTypesHelper.toBoolean(v1);
				bool b2 = odl_common.DataTypesHelper.toBoolean(v2);
				result = ArithmeticComputer.compare(kind,b1,b2);
			}
			else if (type.isString() || type.isDatetime())
			{
				// Datetimes are compared as text, so their order follows the string form handed in
				// rather than any parsed time value.
				int num6 = odl_common.ArithmeticComputer.cmpStringPolish(v1,v2);
				if (kind.isEq())
				{
					result = (num6 == 0);
				}
				else if (kind.isNeq())
				{
					result = (num6 != 0);
				}
				else if (kind.isGt())
				{
					result = (num6 > 0);
				}
				else if (kind.isLt())
				{
					result = (num6 < 0);
				}
				else if (kind.isGeq())
				{
					result = (num6 >= 0);
				}
				else if (kind.isLeq())
				{
					result = (num6 <= 0);
				}
				else
				{
					throw ocean.common.Err.errM(kind);
				}
			}
			else if (type.isError())
			{
				// An error-typed operand yields the DATA_KIND_MISMATCH error value instead of a
				// comparison result.
				result2 = odl_common.types.BoolOrError.createErr(odl_common.ErrorHelper.DATA_KIND_MISMATCH);
				return result2;
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			result2 = odl_common.types.BoolOrError.createBool(result);
			return result2;
		}

		/// <summary>
		/// Orders booleans with false below true. For example, Gt holds only for true against
		/// false, and Geq (b1 || !b2) fails only for false against true.
		/// </summary>
		private static bool compare(odl.intf.types.expr.CmpExprKind kind, bool b1, bool b2)
		{
			bool result;
			if (kind.isEq())
			{
				result = (b1 == b2);
			}
			else if (kind.isNeq())
			{
				result = (b1 != b2);
			}
			else if (kind.isGt())
			{
				result = (b1 && !b2);
			}
			else if (kind.isLt())
			{
				result = (!b1 && b2);
			}
			else if (kind.isGeq())
			{
				result = (b1 || !b2);
			}
			else if (kind.isLeq())
			{
				result = (!b1 || b2);
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			return result;
		}

		/// <summary>
		/// Wraps a successful result string so every arithmetic path builds its StringOrError the
		/// same way.
		/// </summary>
		private static odl_common.types.StringOrError mkStr(String @string)
		{
			return odl_common.types.StringOrError.createString(@string);
		}

		/// <summary>
		/// Builds the parse-failure error for StringOrError results; the integer division path uses
		/// it too, so integer parse failures also carry the incorrect-decimal message.
		/// </summary>
		private static odl_common.types.StringOrError mkNotDec(String value)
		{
			return odl_common.types.StringOrError.createErr(ErrorHelper.mkIncorrectDecimal(value));
		}

		/// <summary>
		/// Obtains a fresh ODL object from ODLFactory.create on every call and delegates to its
		/// compareLocalePL; callers read only the sign of the result (zero equal, negative less,
		/// positive greater).
		/// </summary>
		public static int cmpStringPolish(String v1, String v2)
		{
			int result = odl.ODLFactory.create().compareLocalePL(v1,v2);
			return result;
		}

		/// <summary>
		/// Rounds to zero decimal places with BigNum.round and prints the result with
		/// toStringInteger. Like every unary function here, it returns either a string or an error,
		/// never the null case its result type allows.
		/// </summary>
		public static odl_common.types.StringNullOrError computeRound(String value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringInteger(ocean.common.BigNum.round(arg, 0)));
			}
			return result;
		}

		/// <summary>
		/// Applies no rounding call; the result comes only from printing the parsed value with
		/// toStringInteger, whereas computeRound first rounds to zero places.
		/// </summary>
		public static odl_common.types.StringNullOrError computeTruncate(String value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringInteger(arg));
			}
			return result;
		}

		/// <summary>
		/// BigNum.neg has no try variant, so once parsing succeeds the result is always a string.
		/// </summary>
		public static odl_common.types.StringNullOrError computeNeg(String value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(ocean.common.BigNum.neg(arg)));
			}
			return result;
		}

		/// <summary>
		/// Parses and reprints the value, so a valid number comes back in toStringDecimal form, and
		/// anything tryParseDecimal rejects comes back as an error.
		/// </summary>
		public static odl_common.types.StringNullOrError computeDecimal(String value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(arg));
			}
			return result;
		}

		/// <summary>
		/// Takes no input and never produces an error; the value is built from the double Math.E
		/// through fromDouble before decimal formatting.
		/// </summary>
		public static odl_common.types.StringNullOrError computeE()
		{
			ocean.common.BigNum value = ocean.common.BigNum.fromDouble(System.Math.E);
			return odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(value));
		}

		/// <summary>
		/// As with computeE, precision is limited to what a double holds.
		/// </summary>
		public static odl_common.types.StringNullOrError computePi()
		{
			ocean.common.BigNum value = ocean.common.BigNum.fromDouble(System.Math.PI);
			return odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(value));
		}

		/// <summary>
		/// A null from tryExp is reported with the same incorrect-decimal message and input text as
		/// a parse failure, so callers cannot tell the two cases apart.
		/// </summary>
		public static odl_common.types.StringNullOrError computeExp(String value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryExp(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Same two-stage pattern as computeExp, using tryAbs; both the parse failure and a null
		/// result name the original input.
		/// </summary>
		public static odl_common.types.StringNullOrError computeAbs(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryAbs(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Uses tryLn; any input for which tryLn returns null is reported as an incorrect decimal
		/// naming the input.
		/// </summary>
		public static odl_common.types.StringNullOrError computeLn(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryLn(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Uses trySqrt with the same mapping of a null result to the incorrect-decimal error for
		/// the input.
		/// </summary>
		public static odl_common.types.StringNullOrError computeSqrt(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.trySqrt(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// BigNum.sign has no try variant, so after a successful parse the sign value is always
		/// returned, printed with toStringDecimal.
		/// </summary>
		public static odl_common.types.StringNullOrError computeSign(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(ocean.common.BigNum.sign(arg)));
			}
			return result;
		}

		/// <summary>
		/// BigNum.sin has no try variant; the parsed argument goes straight in, and a parse failure
		/// is the only error path.
		/// </summary>
		public static odl_common.types.StringNullOrError computeSin(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(ocean.common.BigNum.sin(arg)));
			}
			return result;
		}

		/// <summary>
		/// Mirrors computeSin with BigNum.cos; only a parse failure produces an error.
		/// </summary>
		public static odl_common.types.StringNullOrError computeCos(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(ocean.common.BigNum.cos(arg)));
			}
			return result;
		}

		/// <summary>
		/// Unlike sin and cos, the tangent goes through tryTan, so a null result becomes an
		/// incorrect-decimal error naming the input.
		/// </summary>
		public static odl_common.types.StringNullOrError computeTg(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryTan(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Uses tryCot, with a null result reported the same way as in computeTg.
		/// </summary>
		public static odl_common.types.StringNullOrError computeCtg(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryCot(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Converts with tryToDegrees; a null conversion result is reported with the input's
		/// incorrect-decimal error.
		/// </summary>
		public static odl_common.types.StringNullOrError computeToDegrees(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryToDegrees(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Converts with tryToRadians, the reverse of computeToDegrees, with the same error
		/// mapping.
		/// </summary>
		public static odl_common.types.StringNullOrError computeToRadians(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryToRadians(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Parses both operands as decimals whatever the type and calls tryPower with v1 first and
		/// v2 second. A null result is reported against v1 alone, even when v2 drives the failure.
		/// </summary>
		public static odl_common.types.StringOrError computePower(String v1, String v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bigNum = ocean.common.BigNum.tryParseDecimal(v1);
			ocean.common.BigNum bigNum2 = ocean.common.BigNum.tryParseDecimal(v2);
			odl_common.types.StringOrError result;
			if (bigNum == null)
			{
				result = ArithmeticComputer.mkNotDec(v1);
			}
			else if (bigNum2 == null)
			{
				result = ArithmeticComputer.mkNotDec(v2);
			}
			else
			{
				ocean.common.BigNum bigNum3 = ocean.common.BigNum.tryPower(bigNum, bigNum2);
				if (bigNum3 == null)
				{
					// notNull turns a null v1 into an empty string before it reaches
					// mkIncorrectDecimal.
					result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(ArithmeticComputer.notNull(v1)));
				}
				else
				{
					result = ArithmeticComputer.mkStr(ocean.common.BigNum.toStringDecimal(bigNum3));
				}
			}
			return result;
		}

		/// <summary>
		/// Calls tryLog with v1 then v2 in that order; as in computePower, a null result is
		/// reported against v1 through notNull.
		/// </summary>
		public static odl_common.types.StringOrError computeLog(string v1, string v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bigNum = ocean.common.BigNum.tryParseDecimal(v1);
			ocean.common.BigNum bigNum2 = ocean.common.BigNum.tryParseDecimal(v2);
			odl_common.types.StringOrError result;
			if (bigNum == null)
			{
				result = ArithmeticComputer.mkNotDec(v1);
			}
			else if (bigNum2 == null)
			{
				result = ArithmeticComputer.mkNotDec(v2);
			}
			else
			{
				ocean.common.BigNum bigNum3 = ocean.common.BigNum.tryLog(bigNum, bigNum2);
				if (bigNum3 == null)
				{
					result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(ArithmeticComputer.notNull(v1)));
				}
				else
				{
					result = ArithmeticComputer.mkStr(ocean.common.BigNum.toStringDecimal(bigNum3));
				}
			}
			return result;
		}

		/// <summary>
		/// Calls tryRoot with v1 then v2; a null result is reported against v1, the same way as in
		/// computePower and computeLog.
		/// </summary>
		public static odl_common.types.StringOrError computeRoot(string v1, string v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bigNum = ocean.common.BigNum.tryParseDecimal(v1);
			ocean.common.BigNum bigNum2 = ocean.common.BigNum.tryParseDecimal(v2);
			odl_common.types.StringOrError result;
			if (bigNum == null)
			{
				result = ArithmeticComputer.mkNotDec(v1);
			}
			else if (bigNum2 == null)
			{
				result = ArithmeticComputer.mkNotDec(v2);
			}
			else
			{
				ocean.common.BigNum bigNum3 = ocean.common.BigNum.tryRoot(bigNum, bigNum2);
				if (bigNum3 == null)
				{
					result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(ArithmeticComputer.notNull(v1)));
				}
				else
				{
					result = ArithmeticComputer.mkStr(ocean.common.BigNum.toStringDecimal(bigNum3));
				}
			}
			return result;
		}

		/// <summary>
		/// BigNum.mod has no try variant, so only parse failures produce errors. They are built
		/// inline with createErr, giving the same result mkNotDec would.
		/// </summary>
		public static odl_common.types.StringOrError computeMod(string v1, string v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bigNum = ocean.common.BigNum.tryParseDecimal(v1);
			ocean.common.BigNum bigNum2 = ocean.common.BigNum.tryParseDecimal(v2);
			odl_common.types.StringOrError result;
			if (bigNum == null)
			{
				result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(v1));
			}
			else if (bigNum2 == null)
			{
				result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(v2));
			}
			else
			{
				ocean.common.BigNum arg = ocean.common.BigNum.mod(bigNum, bigNum2);
				result = ArithmeticComputer.mkStr(ocean.common.BigNum.toStringDecimal(arg));
			}
			return result;
		}

		/// <summary>
		/// Parses both operands as decimals and calls BigNum.div directly. Unlike computeDiv, it
		/// does not branch on type and has no DIV_BY_ZERO path of its own, and the quotient is
		/// always printed with toStringDecimal.
		/// </summary>
		public static odl_common.types.StringOrError createDivide(string v1, string v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bigNum = ocean.common.BigNum.tryParseDecimal(v1);
			ocean.common.BigNum bigNum2 = ocean.common.BigNum.tryParseDecimal(v2);
			odl_common.types.StringOrError result;
			if (bigNum == null)
			{
				result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(v1));
			}
			else if (bigNum2 == null)
			{
				result = odl_common.types.StringOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(v2));
			}
			else
			{
				ocean.common.BigNum arg = ocean.common.BigNum.div(bigNum, bigNum2);
				result = ArithmeticComputer.mkStr(ocean.common.BigNum.toStringDecimal(arg));
			}
			return result;
		}

		/// <summary>
		/// Parses both as decimals and returns BigNum.minimum printed in decimal form; only parse
		/// failures yield errors.
		/// </summary>
		public static odl_common.types.StringOrError computeMinimum(string v1, string v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bigNum = ocean.common.BigNum.tryParseDecimal(v1);
			ocean.common.BigNum bigNum2 = ocean.common.BigNum.tryParseDecimal(v2);
			odl_common.types.StringOrError result;
			if (bigNum == null)
			{
				result = ArithmeticComputer.mkNotDec(v1);
			}
			else if (bigNum2 == null)
			{
				result = ArithmeticComputer.mkNotDec(v2);
			}
			else
			{
				ocean.common.BigNum arg = ocean.common.BigNum.minimum(bigNum, bigNum2);
				result = ArithmeticComputer.mkStr(ocean.common.BigNum.toStringDecimal(arg));
			}
			return result;
		}

		/// <summary>
		/// Counterpart of computeMinimum using BigNum.maximum, with the same parse-failure
		/// handling.
		/// </summary>
		public static odl_common.types.StringOrError computeMaximum(string v1, string v2, odl.intf.types.datatypes.DataType type)
		{
			ocean.common.BigNum bigNum = ocean.common.BigNum.tryParseDecimal(v1);
			ocean.common.BigNum bigNum2 = ocean.common.BigNum.tryParseDecimal(v2);
			odl_common.types.StringOrError result;
			if (bigNum == null)
			{
				result = ArithmeticComputer.mkNotDec(v1);
			}
			else if (bigNum2 == null)
			{
				result = ArithmeticComputer.mkNotDec(v2);
			}
			else
			{
				ocean.common.BigNum arg = ocean.common.BigNum.maximum(bigNum, bigNum2);
				result = ArithmeticComputer.mkStr(ocean.common.BigNum.toStringDecimal(arg));
			}
			return result;
		}

		/// <summary>
		/// Uses tryLog2; a null result is reported as an incorrect decimal naming the input.
		/// </summary>
		public static odl_common.types.StringNullOrError computeLog2(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryLog2(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Uses tryLog10 with the same null-to-error mapping as computeLog2.
		/// </summary>
		public static odl_common.types.StringNullOrError computeLog10(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryLog10(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Squares through trySqr; a null result gives the incorrect-decimal error for the input.
		/// </summary>
		public static odl_common.types.StringNullOrError computeSqr(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.trySqr(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Cubes through tryCube, reporting a null result the same way as computeSqr.
		/// </summary>
		public static odl_common.types.StringNullOrError computeCube(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryCube(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Takes the cube root through tryCubeRoot, with the same null-to-error mapping.
		/// </summary>
		public static odl_common.types.StringNullOrError computeCubeRoot(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum bigNum = ocean.common.BigNum.tryCubeRoot(arg);
				if (bigNum == null)
				{
					result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
				}
				else
				{
					result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(bigNum));
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the empty string for null and the input unchanged otherwise; the two-operand
		/// try-operations use it so the error message builder always receives a non-null string.
		/// </summary>
		private static string notNull(string valueOrNull)
		{
			string result;
			if (valueOrNull == null)
			{
				result = "";
			}
			else
			{
				result = valueOrNull;
			}
			return result;
		}

		/// <summary>
		/// Applies BigNum.ceil and prints with toStringDecimal, not toStringInteger as computeRound
		/// and computeTruncate do.
		/// </summary>
		public static odl_common.types.StringNullOrError computeCeil(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum arg2 = ocean.common.BigNum.ceil(arg);
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(arg2));
			}
			return result;
		}

		/// <summary>
		/// Floor counterpart of computeCeil: BigNum.floor, then decimal formatting; only a parse
		/// failure gives an error.
		/// </summary>
		public static odl_common.types.StringNullOrError computeFloor(string value)
		{
			ocean.common.BigNum arg = ocean.common.BigNum.tryParseDecimal(value);
			odl_common.types.StringNullOrError result;
			if (arg == null)
			{
				result = odl_common.types.StringNullOrError.createErr(odl_common.ErrorHelper.mkIncorrectDecimal(value));
			}
			else
			{
				ocean.common.BigNum arg2 = ocean.common.BigNum.floor(arg);
				result = odl_common.types.StringNullOrError.createString(ocean.common.BigNum.toStringDecimal(arg2));
			}
			return result;
		}
	}
}
