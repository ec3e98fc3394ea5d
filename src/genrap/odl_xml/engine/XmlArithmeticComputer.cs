/*
 * Static helpers that fold a list of XML text values into one text result for sum, average,
 * minimum and maximum, and that combine two text operands for boolean and comparison operators.
 * Numeric values are parsed into BigNum, combined, and written back as text. Non-numeric min and
 * max compare the raw strings with the shared Polish-order comparator. Results come back wrapped
 * as a string, a null or an error. The first unparsable value stops the loop and is reported by
 * its own text.
 */
using System;
using ocean.common;
using genrap.odl;
using genrap.odl_common;
using genrap.odl_common.types;
using genrap.odl_xml.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;

namespace genrap.odl_xml.engine {
	public class XmlArithmeticComputer {
		/// <summary>
		/// With no values the loop never runs, so an empty list yields the formatted zero rather
		/// than null. For example, integers "2" and "3" give "5".
		/// </summary>
		public static genrap.odl_common.types.StringNullOrError computeSum(genrap.odl_xml.types.XmlValues values, genrap.odl.intf.types.datatypes.DataType type) {
			if (type.isInteger()) {
				ocean.common.BigNum sumi = ocean.common.BigNum.ZERO;
				for (int i = 0; i < values.size(); i++) {
					String value = values.get(i);
					ocean.common.BigNum vi = ocean.common.BigNum.tryParseInteger(value);
					// Any value that is not an integer, including a decimal such as "1.5", aborts
					// the whole sum with an error naming that value.
					if (vi == null) return StringNullOrError.createErr(ErrorHelper.mkIncorrectInteger(value));
					sumi = ocean.common.BigNum.add(sumi, vi);
				}
				String result = ocean.common.BigNum.toStringInteger(sumi);
				return genrap.odl_common.types.StringNullOrError.createString(result);
			} else if (type.isBoolean()) {
				// For boolean, string, datetime and error types no sum is computed; an exception
				// is thrown instead of an error result.
				throw ocean.common.Err.err();
			} else if (type.isDecimal()) {
				ocean.common.BigNum sumd = ocean.common.BigNum.ZERO;
				for (int i = 0; i < values.size(); i++) {
					String value = values.get(i);
					ocean.common.BigNum vd = ocean.common.BigNum.tryParseDecimal(value);
					if (vd == null) return StringNullOrError.createErr(ErrorHelper.mkIncorrectDecimal(value));
					sumd = ocean.common.BigNum.add(sumd, vd);
				}
				String result = ocean.common.BigNum.toStringDecimal(sumd);
				return genrap.odl_common.types.StringNullOrError.createString(result);
			} else if (type.isString()) {
				throw ocean.common.Err.err();
			} else if (type.isDatetime()) {
				throw ocean.common.Err.err();
			} else if (type.isError()) {
				throw ocean.common.Err.err();
			} else {
				throw ocean.common.Err.errM(type);
			}
		}

		/// <summary>
		/// The type argument is never read, so integer inputs are also parsed and averaged as
		/// decimals. For example, "1" and "2" give 3 / 2, formatted as "1.5".
		/// </summary>
		public static genrap.odl_common.types.StringNullOrError computeAvg(genrap.odl_xml.types.XmlValues values, genrap.odl.intf.types.datatypes.DataType type) {
			// An empty list returns null here, before the division, so the divisor passed to
			// tryDiv is at least one.
			if (values.size() == 0) return genrap.odl_common.types.StringNullOrError.createNull();
			ocean.common.BigNum sumd = ocean.common.BigNum.ZERO;
			for (int i = 0; i < values.size(); i++) {
				String value = values.get(i);
				ocean.common.BigNum vd = ocean.common.BigNum.tryParseDecimal(value);
				if (vd == null) return StringNullOrError.createErr(ErrorHelper.mkIncorrectDecimal(value));
				sumd = ocean.common.BigNum.add(sumd, vd);
			}
			sumd = ocean.common.BigNum.tryDiv(sumd, ocean.common.BigNum.fromInt(values.size()));
			// tryDiv reports failure with null, which is turned into a division-by-zero error
			// result.
			if (sumd == null) return genrap.odl_common.types.StringNullOrError.createErr(ErrorHelper.DIV_BY_ZERO);
			String result = ocean.common.BigNum.toStringDecimal(sumd);
			return genrap.odl_common.types.StringNullOrError.createString(result);
		}

		/// <summary>
		/// The returned text is the original string of the smallest element, not a reformatted
		/// number. Integer and decimal values are both parsed as decimals, so "9" is below "10"
		/// numerically even though it is above it as text. The comparison is strict, so among equal
		/// values the first one wins.
		/// </summary>
		public static genrap.odl_common.types.StringNullOrError computeMin(genrap.odl_xml.types.XmlValues values, genrap.odl.intf.types.datatypes.DataType type) {
			if (values.size() == 0) return genrap.odl_common.types.StringNullOrError.createNull();
			String result = values.get(0);
			ocean.common.BigNum resultd = ocean.common.BigNum.ZERO;
			// For other types resultd stays zero and is never read; only the strings are compared.
			if (type.isInteger() || type.isDecimal()) {
				resultd = ocean.common.BigNum.tryParseDecimal(result);
				if (resultd == null) return StringNullOrError.createErr(ErrorHelper.mkIncorrectDecimal(result));
			}
			// With a single value the loop never runs, so that value is returned as is without
			// parsing or a type check.
			for (int i = 1; i < values.size(); i++) {
				if (type.isInteger() || type.isDecimal()) {
					String value = values.get(i);
					ocean.common.BigNum valued = ocean.common.BigNum.tryParseDecimal(value);
					if (valued == null) return StringNullOrError.createErr(ErrorHelper.mkIncorrectDecimal(value));
					if (ocean.common.BigNum.cmp(resultd, valued) > 0) {
						result = values.get(i);
						resultd = valued;
					}
				} else if (type.isBoolean() || type.isString() || type.isDatetime() || type.isError()) {
					if (genrap.odl_common.ArithmeticComputer.cmpStringPolish(result, values.get(i)) > 0) {
						result = values.get(i);
					}
				} else {
					throw ocean.common.Err.errM(type);
				}
			}
			return genrap.odl_common.types.StringNullOrError.createString(result);
		}

		/// <summary>
		/// Mirrors computeMin with the comparisons reversed: it keeps the first of equal largest
		/// values and returns its original text.
		/// </summary>
		public static genrap.odl_common.types.StringNullOrError computeMax(genrap.odl_xml.types.XmlValues values, genrap.odl.intf.types.datatypes.DataType type) {
			if (values.size() == 0) return genrap.odl_common.types.StringNullOrError.createNull();
			String result = values.get(0);
			ocean.common.BigNum resultd = ocean.common.BigNum.ZERO;
			if (type.isInteger() || type.isDecimal()) {
				resultd = ocean.common.BigNum.tryParseDecimal(result);
				if (resultd == null) return StringNullOrError.createErr(ErrorHelper.mkIncorrectDecimal(result));
			}
			for (int i = 1; i < values.size(); i++) {
				if (type.isInteger() || type.isDecimal()) {
					String value = values.get(i);
					ocean.common.BigNum valued = ocean.common.BigNum.tryParseDecimal(value);
					if (valued == null) return StringNullOrError.createErr(ErrorHelper.mkIncorrectDecimal(value));
					if (ocean.common.BigNum.cmp(resultd, valued) < 0) {
						result = values.get(i);
						resultd = valued;
					}
				} else if (type.isBoolean() || type.isString() || type.isDatetime() || type.isError()) {
					if (genrap.odl_common.ArithmeticComputer.cmpStringPolish(result, values.get(i)) < 0) {
						result = values.get(i);
					}
				} else {
					throw ocean.common.Err.errM(type);
				}
			}
			return genrap.odl_common.types.StringNullOrError.createString(result);
		}

		public static String computeOr(String v1, String v2) {
			// Both operands go through toBoolean, but the || operator skips converting v2 when v1
			// is already true.
			bool resultb = genrap.odl_common.DataTypesHelper.toBoolean(v1) || genrap.odl_common.DataTypesHelper.toBoolean(v2);
			return genrap.odl_common.DataTypesTranslation.toString(resultb);
		}

		public static String computeAnd(String v1, String v2) {
			bool resultb = genrap.odl_common.DataTypesHelper.toBoolean(v1) && genrap.odl_common.DataTypesHelper.toBoolean(v2);
			return genrap.odl_common.DataTypesTranslation.toString(resultb);
		}

		/// <summary>
		/// The comparison itself is done by the shared comparator; here only its boolean is
		/// rendered as text, and its error passes through unchanged.
		/// </summary>
		public static StringOrError computeCmp(String v1, String v2, CmpExprKind kind, DataType type) {
			BoolOrError boolOrError = genrap.odl_common.ArithmeticComputer.computeCmpBoolean(v1, v2, kind, type);
			if (boolOrError.isBool()) {
				bool resultb = boolOrError.asBool();
				return genrap.odl_common.types.StringOrError.createString(genrap.odl_common.DataTypesTranslation.toString(resultb));
			} else if (boolOrError.isErr()) {
				genrap.odl.intf.types.datatypes.DataErrorInfo err = boolOrError.asErr();
				return genrap.odl_common.types.StringOrError.createErr(err);
			} else {
				// A result that is neither a boolean nor an error is treated as impossible and
				// raised as an exception.
				throw ocean.common.Err.errM(boolOrError);
			}
		}

	}
}
