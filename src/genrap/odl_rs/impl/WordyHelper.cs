/*
 * Numeric helpers for wordy values. One checks that a decimal, rounded to two places, splits into
 * a whole part and a hundredths part that each fit in a signed 64-bit long. The other two decide
 * whether an expression resolves to a numeric or a string type after its environment's expressions
 * are inlined.
 */
using genrap.odl;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using ocean.common;

namespace genrap.odl_rs.impl
{
		public class WordyHelper {
				
				/// <summary>
				/// After rounding to two places, the number is split: 12.34 gives whole part 12 and
				/// remainder 0.34, which times 100 is 34, and both must fit in a long. Taking the
				/// absolute value keeps the hundredths non-negative when the input is negative.
				/// </summary>
				public static bool tryConvertToTruncAndFract(string value) {
						BigNum big = BigNum.tryParseDecimal(value);
						if (big == null) {
								return false;
						}
						big = BigNum.round(big, 2);
						BigNum big2 = BigNum.truncate(big);
						big = BigNum.sub(big, big2);
						big = WordyHelper.abs(big);
						big = BigNum.mul(big, BigNum.fromInt(100));
						return WordyHelper.checkIsLong(big2) && WordyHelper.checkIsLong(big);
				}
				
				private static bool checkIsLong(BigNum big) {
						// Both long bounds are inclusive.
						return BigNum.cmp(big, BigNum.fromLong(9223372036854775807L)) <= 0 && BigNum.cmp(big, BigNum.fromLong(-9223372036854775808L)) >= 0;
				}
				
				private static BigNum abs(BigNum big) {
						return (BigNum.cmp(big, BigNum.fromInt(0)) >= 0) ? big : BigNum.neg(big);
				}
				
				/// <summary>
				/// An expression whose type can't be resolved counts as non-numeric. Only integer
				/// and decimal pass, and a type kind not listed throws.
				/// </summary>
				public static bool checkNumericExpr(ExtendedEnv eenv, ValueExpr expr, ERSchema schema) {
						DataType dataType = WordyHelper.tryResolveType(eenv, expr, schema);
						if (dataType == null) {
								return false;
						}
						if (dataType.isInteger()) {
								return true;
						}
						if (dataType.isBoolean()) {
								return false;
						}
						if (dataType.isDecimal())
{
								return true;
						}
						if (dataType.isString()) {
								return false;
						}
						if (dataType.isDatetime()) {
								return false;
						}
						if (dataType.isError()) {
								return false;
						}
						throw Err.errM(dataType);
				}
				
				public static bool checkStringExpr(ExtendedEnv eenv, ValueExpr expr, ERSchema schema) {
						DataType dataType = WordyHelper.tryResolveType(eenv, expr, schema);
						// An expression whose type can't be resolved counts as not a string.
						return (dataType != null) ? dataType.eq(DataType.createString()) : false;
				}
				
				private static DataType tryResolveType(ExtendedEnv env, ValueExpr expr, ERSchema schema) {
						ValueExpr expr2 = ExprInlinerST.inline(env.getEnv(), expr, env.getExprs(), schema);
						return ODLFactory.create().tryResolveType(expr2, env.getEnv(), schema);
				}
				
				public WordyHelper() {
				}
		}
}
