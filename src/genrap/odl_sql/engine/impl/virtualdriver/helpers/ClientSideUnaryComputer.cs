/*
 * Evaluates single-argument SQL functions on constant operands on the client side. Each function
 * turns one SqlConstantOpt into another. Numeric functions take a BigNumVal from
 * SqlConstsHelper.tryGetBigNumVal and run one BigNum operation on the value returned by
 * BigNumHelper.getVal. They then wrap that result again with SqlConstsHelper.getVal. Date
 * functions go through tryGetDateVal and DateOperationsComputer, and text functions go through
 * tryToString and TextComputer. When the operand can't be read as the needed kind, every function
 * except strLen returns SQL null instead of throwing.
 */
using genrap.odl_common;
using genrap.odl_common.types;
using genrap.odl_sql.engine.impl.virtualdriver.exception;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql.types;
using ocean.common;
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
	/// <summary>
	/// All members are static and keep no state, so callers may use them in any order.
	/// </summary>
	public class ClientSideUnaryComputer
	{
		/// <summary>
		/// Turns a StringNullOrError into a constant. A string that BigNum.tryParseDecimal accepts
		/// becomes a number, so "42" yields a BigNumVal built from its decimal text with the
		/// caller's isDecimal flag. A string it rejects, such as "abc", stays a string constant.
		/// Null becomes SQL null, an error is rethrown as SqlError, and any other state ends in
		/// Err.errM.
		/// </summary>
		public static SqlConstantOpt toSqlConstOpt(StringNullOrError val, bool isDecimal)
		{
			if (val.isString())
			{
				string asString = val.asString();
				BigNum bigNum = BigNum.tryParseDecimal(asString);
				SqlConstantOpt result;
				// The cast to object makes this a reference comparison with null, so any equality
				// operator that BigNum defines is bypassed; the same pattern recurs in the methods
				// below.
				if ((object)bigNum == null)
				{
					result = SqlConstantOpt.createStringVal(asString);
				}
				else
				{
					result = SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(bigNum), isDecimal));
				}
				return result;
			}
			if (val.isNull())
			{
				return SqlConstantOpt.createNull();
			}
			if (val.isErr())
			{
				throw new SqlError(val.asErr());
			}
			throw Err.errM(val);
		}
		public static SqlConstantOpt toRadians(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				// The result of the try-style BigNum call goes to getVal with the flag set to
				// true. The other trigonometric, root, power, logarithm and exponential functions
				// below do the same.
				result = SqlConstsHelper.getVal(BigNum.tryToRadians(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt toDegrees(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryToDegrees(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt cot(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryCot(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt tan(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryTan(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt cos(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.cos(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt sin(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.sin(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt sign(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				// Unlike the trigonometric functions, sign passes false to getVal.
				result = SqlConstsHelper.getVal(BigNum.sign(BigNumHelper.getVal(bigNumVal.getBigNum())), false);
			}
			return result;
		}
		public static SqlConstantOpt cbrt(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryCubeRoot(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt sqr(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.trySqr(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt log10(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryLog10(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt log2(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryLog2(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt ln(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryLn(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt abs(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				// abs passes the operand's own getDec() flag through, and so do neg, floor, ceil
				// and roundConstant. An operand's flag therefore carries over to their result
				// instead of being forced to true.
				result = SqlConstsHelper.getVal(BigNum.tryAbs(BigNumHelper.getVal(bigNumVal.getBigNum())), bigNumVal.getDec());
			}
			return result;
		}
		public static SqlConstantOpt exp(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryExp(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt cube(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.tryCube(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt sqrt(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.trySqrt(BigNumHelper.getVal(bigNumVal.getBigNum())), true);
			}
			return result;
		}
		public static SqlConstantOpt extractTime(SqlConstantOpt arg)
		{
			string text = SqlConstsHelper.tryGetDateVal(arg);
			SqlConstantOpt result;
			if (text == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstantOpt.createStringVal(DateOperationsComputer.computeExtractTime(text));
			}
			return result;
		}
		public static SqlConstantOpt extractDate(SqlConstantOpt arg)
		{
			string text = SqlConstsHelper.tryGetDateVal(arg);
			SqlConstantOpt result;
			if (text == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstantOpt.createStringVal(DateOperationsComputer.computeExtractDate(text));
			}
			return result;
		}
		public static SqlConstantOpt datePart(SqlConstantOpt arg, ClientSideDatePart part)
		{
			string text = SqlConstsHelper.tryGetDateVal(arg);
			SqlConstantOpt result;
			if (text == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				// computeDatePart returns an int, which is widened with BigNum.fromInt and rebuilt
				// from its decimal text. The result is marked non-decimal.
				result = SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(BigNum.fromInt(DateOperationsComputer.computeDatePart(SqlConstsHelper.toDatePart(part), text))), false));
			}
			return result;
		}
		public static SqlConstantOpt toInteger(SqlConstantOpt arg)
		{
			// Uses the two-argument tryGetBigNumVal overload with false, as toDecimal does,
			// instead of the one-argument form used by the other numeric functions.
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg, false);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				// The value is truncated and then marked non-decimal with false.
				result = SqlConstsHelper.getVal(BigNum.truncate(BigNumHelper.getVal(bigNumVal.getBigNum())), false);
			}
			return result;
		}
		public static SqlConstantOpt toDecimal(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg, false);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				// The value passes through unchanged; only the flag handed to getVal becomes true.
				result = SqlConstsHelper.getVal(BigNumHelper.getVal(bigNumVal.getBigNum()), true);
			}
			return result;
		}
		public static SqlConstantOpt roundConstant(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				// Rounds to zero fractional digits.
				result = SqlConstsHelper.getVal(BigNum.round(BigNumHelper.getVal(bigNumVal.getBigNum()), 0), bigNumVal.getDec());
			}
			return result;
		}
		public static SqlConstantOpt toString(SqlConstantOpt arg)
		{
			string text = SqlConstsHelper.tryToString(arg);
			SqlConstantOpt result;
			if (text == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstantOpt.createStringVal(text);
			}
			return result;
		}
		/// <summary>
		/// This is the one function that never yields SQL null: an operand that tryToString can't
		/// read counts as length 0.
		/// </summary>
		public static SqlConstantOpt strLen(SqlConstantOpt arg)
		{
			string text = SqlConstsHelper.tryToString(arg);
			SqlConstantOpt result;
			if (text == null)
			{
				result = SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(BigNum.fromInt(0)), false));
			}
			else
			{
				// The length is text.Length, which counts UTF-16 code units, so "abc" gives 3.
				result = SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(BigNum.fromInt(text.Length)), false));
			}
			return result;
		}
		public static SqlConstantOpt neg(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.neg(BigNumHelper.getVal(bigNumVal.getBigNum())), bigNumVal.getDec());
			}
			return result;
		}
		public static SqlConstantOpt trim(SqlConstantOpt arg)
		{
			string text = SqlConstsHelper.tryToString(arg);
			SqlConstantOpt result;
			if (text == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				// trim, lower and upper build their result through getSqlConstOpt with the string
				// data type. toString instead builds its result directly with createStringVal.
				result = SqlConstsHelper.getSqlConstOpt(TextComputer.computerTrim(text), genrap.odl.intf.types.datatypes.SqlDataType.createString());
			}
			return result;
		}
		public static SqlConstantOpt lower(SqlConstantOpt arg)
		{
			string text = SqlConstsHelper.tryToString(arg);
			SqlConstantOpt result;
			if (text == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getSqlConstOpt(TextComputer.computeLower(text), genrap.odl.intf.types.datatypes.SqlDataType.createString());
			}
			return result;
		}
		public static SqlConstantOpt upper(SqlConstantOpt arg)
		{
			string text = SqlConstsHelper.tryToString(arg);
			SqlConstantOpt result;
			if (text == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getSqlConstOpt(TextComputer.computeUpper(text), genrap.odl.intf.types.datatypes.SqlDataType.createString());
			}
			return result;
		}
		public static SqlConstantOpt floor(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.floor(BigNumHelper.getVal(bigNumVal.getBigNum())), bigNumVal.getDec());
			}
			return result;
		}
		public static SqlConstantOpt ceil(SqlConstantOpt arg)
		{
			BigNumVal bigNumVal = SqlConstsHelper.tryGetBigNumVal(arg);
			SqlConstantOpt result;
			if ((object)bigNumVal == null)
			{
				result = SqlConstantOpt.createNull();
			}
			else
			{
				result = SqlConstsHelper.getVal(BigNum.ceil(BigNumHelper.getVal(bigNumVal.getBigNum())), bigNumVal.getDec());
			}
			return result;
		}
	}
}
