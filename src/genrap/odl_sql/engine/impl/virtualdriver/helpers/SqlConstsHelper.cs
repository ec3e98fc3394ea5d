/*
 * Converts between raw value strings, typed SQL literals (SqlConstant), the optional-constant form
 * SqlConstantOpt and big-number values (BigNumVal). Each conversion picks its branch from the
 * target SqlDataType or from the variant held by the input, and sends unmatched kinds to Err.errM.
 * Dates and datetimes are checked through ODLFactory or DataTypesHelper, and a bad value raises
 * SqlError. The class holds no state, so its static methods can be called in any order. It also
 * maps client-side date parts, and maps between DataType and SqlDataType.
 */
using System;

namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {
    using genrap.odl;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.expr;
    using genrap.odl_common;
    using genrap.odl_common.types;
    using genrap.odl_sql.engine.impl.virtualdriver.exception;
    using genrap.odl_sql.engine.impl.virtualdriver.types;
    using genrap.odl_sql.sql.types;
    using ocean.common;

    /// <summary>
    /// Only static helpers plus an empty public constructor, so instances carry nothing.
    /// </summary>
    public class SqlConstsHelper : Object {
        /// <summary>
        /// Wraps the scalar's value, which may be null, as a constant expression, so a missing
        /// value becomes a NULL typed after the column.
        /// </summary>
        public static SqlExpr getSqlExpr(SqlScalar col, SqlDataType colType) {
            SqlExpr expr = SqlExpr.createConstant(getSqlConst(col.tryGetValue(), colType));
            return expr;
        }
        /// <summary>
        /// The integer n as a numeric SQL constant.
        /// </summary>
        public static SqlExpr getIntSqlExpr(int n) {
            return SqlExpr.createConstant(SqlConstant.createNumberValue(java.lang.Integer.toString(n)));
        }
        /// <summary>
        /// The null check runs first, so a null value never hits the per-type branches; its NULL is
        /// typed by getSqlConstantType, which throws for unsupported types. Numeric text is passed
        /// on as given, without parsing. Boolean text becomes an "other" value rather than a string
        /// literal.
        /// </summary>
        public static SqlConstant getSqlConst(String valueOrNull, SqlDataType colType) {
            SqlConstant c;
            if (valueOrNull == null) {
                c = SqlConstant.createNull(getSqlConstantType(colType));
            } else if (colType.isInteger() || colType.isDecimal()) {
                c = SqlConstant.createNumberValue(valueOrNull);
            } else if (colType.isBoolean()) {
                c = SqlConstant.createOtherValue(valueOrNull);
            } else if (colType.isString()) {
                c = SqlConstant.createStringValue(valueOrNull);
            } else if (colType.isDatetime()) {
                // The literal keeps the unified form returned here, not the caller's text. A null
                // result means the text could not be read as a datetime.
                String fullDateTime = ODLFactory.create().tryUnifyDatetime(valueOrNull);
                if (fullDateTime == null) {
                    throw new SqlError(DataErrorInfo.createXml(XmlErrorInfo.createIncorrectArgForDate(valueOrNull)));
                }
                c = SqlConstant.createDatetimeValue(fullDateTime);
            } else if (colType.isDate()) {
                String fullDate = ODLFactory.create().tryUnifyDate(valueOrNull);
                if (fullDate == null) {
                    throw new SqlError(DataErrorInfo.createXml(XmlErrorInfo.createIncorrectArgForDate(valueOrNull)));
                }
                c = SqlConstant.createDateValue(fullDate);
            } else {
                throw Err.errM(colType);
            }
            return c;
        }
        /// <summary>
        /// Unlike getSqlConst, numeric text is parsed here. Text BigNum cannot parse is kept as
        /// NotString instead of raising an error. Parsed text keeps its canonical decimal string
        /// plus a flag set when the input holds a '.'. For example, "12.50" gives dec=true and "12"
        /// gives dec=false. Booleans are stored as plain string values.
        /// </summary>
        public static SqlConstantOpt getSqlConstOpt(String valueOrNull, SqlDataType colType) {
            SqlConstantOpt c;
            if (valueOrNull == null) {
                c = SqlConstantOpt.createNull();
            } else if (colType.isInteger() || colType.isDecimal()) {
                BigNum numValOrNull = BigNum.tryParseDecimal(valueOrNull);
                if (numValOrNull == null) {
                    c = SqlConstantOpt.createNotString(valueOrNull);
                } else {
                    c = SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(numValOrNull), isDecimal(valueOrNull)));
                }
            } else if (colType.isString() || colType.isBoolean()) {
                c = SqlConstantOpt.createStringVal(valueOrNull);
            } else if (colType.isDatetime()) {
                // The unified value serves only as a validity check. The constant stores the
                // original text, not fullDate.
                String fullDate = ODLFactory.create().tryUnifyDatetime(valueOrNull);
                if (fullDate == null) {
                    throw new SqlError(DataErrorInfo.createXml(XmlErrorInfo.createIncorrectArgForDate(valueOrNull)));
                }
                c = SqlConstantOpt.createStringVal(valueOrNull);
            } else if (colType.isDate()) {
                String fullDate = ODLFactory.create().tryUnifyDate(valueOrNull);
                if (fullDate == null) {
                    throw new SqlError(DataErrorInfo.createXml(XmlErrorInfo.createIncorrectArgForDate(valueOrNull)));
                }
                c = SqlConstantOpt.createStringVal(valueOrNull);
            } else {
                throw Err.errM(colType);
            }
            return c;
        }
        /// <summary>
        /// Yields a number only for a BigNumVal variant. String, NULL and NotString give null
        /// without any parse attempt, unlike tryGetBigNumVal.
        /// </summary>
        public static BigNumVal tryAsBigNum(SqlConstantOpt sqlConst) {
            BigNumVal result;
            if (sqlConst.isBigNumVal()) {
                result = sqlConst.asBigNumVal();
            } else if (sqlConst.isStringVal() || sqlConst.isNull() || sqlConst.isNotString()) {
                result = null;
            } else {
                throw Err.errM(sqlConst);
            }
            return result;
        }
        /// <summary>
        /// Appends ".0", so "5" becomes "5.0". Because of the leading "" concatenation, a null val
        /// yields ".0" instead of throwing.
        /// </summary>
        public static String makeDecimal(String val) {
            return "" + val + ".0";
        }
        /// <summary>
        /// NotString maps to null, while NULL maps to the empty string; tryToString returns the
        /// opposite for these two. A BigNumVal flagged decimal whose text has no '.' gets ".0"
        /// appended. For example, getBigNum "3" with dec=true gives "3.0".
        /// </summary>
        public static String tryAsString(SqlConstantOpt sqlConst) {
            String result;
            if (sqlConst.isNotString()) {
                result = null;
            } else if (sqlConst.isStringVal()) {
                result = sqlConst.asStringVal();
            } else if (sqlConst.isNull()) {
                result = "";
            } else if (sqlConst.isBigNumVal()) {
                BigNumVal bigNumVal = sqlConst.asBigNumVal();
                String v = bigNumVal.getBigNum();
                if (bigNumVal.getDec() && !isDecimal(v)) {
                    v = makeDecimal(v);
                }
                result = v;
            } else {
                throw Err.errM(sqlConst);
            }
            return result;
        }
        /// <summary>
        /// String, datetime and date literals become StringVal. Number and "other" literals go
        /// through BigNum parsing and fall back to NotString when parsing fails. NULL returns at
        /// once. For example, number "7.25" becomes a BigNumVal with dec=true.
        /// </summary>
        public static SqlConstantOpt asSqlConstantOpt(SqlConstant constant) {
            String s;
            bool isString = false;
            if (constant.isStringValue()) {
                s = constant.asStringValue();
                isString = true;
            } else if (constant.isNumberValue()) {
                s = constant.asNumberValue();
            } else if (constant.isDatetimeValue()) {
                s = constant.asDatetimeValue();
                isString = true;
            } else if (constant.isOtherValue()) {
                s = constant.asOtherValue();
            } else if (constant.isNull()) {
                return SqlConstantOpt.createNull();
            } else if (constant.isDateValue()) {
                s = constant.asDateValue();
                isString = true;
            } else {
                throw Err.errM(constant);
            }
            if (isString) {
                return SqlConstantOpt.createStringVal(s);
            } else {
                BigNum numOrNull = BigNum.tryParseDecimal(s);
                if (numOrNull == null) {
                    return SqlConstantOpt.createNotString(s);
                } else {
                    return SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(numOrNull), isDecimal(s)));
                }
            }
        }
        /// <summary>
        /// Replaces only the decimal flag of a BigNumVal. The other variants pass through
        /// unchanged, so the flag cannot be set on them.
        /// </summary>
        public static SqlConstantOpt setType(SqlConstantOpt res, bool isDecimal) {
            SqlConstantOpt result;
            if (res.isBigNumVal()) {
                result = SqlConstantOpt.createBigNumVal(res.asBigNumVal().setDec(isDecimal));
            } else if (res.isStringVal() || res.isNull() || res.isNotString()) {
                result = res;
            } else {
                throw Err.errM(res);
            }
            return result;
        }
        /// <summary>
        /// A null reference from the caller becomes a SQL NULL constant; any other input is
        /// retagged through setType.
        /// </summary>
        public static SqlConstantOpt getResult(SqlConstantOpt resOrNull, bool isDecimal) {
            SqlConstantOpt result;
            if (resOrNull != null) {
                result = setType(resOrNull, isDecimal);
            } else {
                result = SqlConstantOpt.createNull();
            }
            return result;
        }
        /// <summary>
        /// Builds the incorrect-decimal error that carries the offending text.
        /// </summary>
        static DataErrorInfo createNotDecimal(String val) {
            return DataErrorInfo.createXml(XmlErrorInfo.createIncorrectDecimal(val));
        }
        /// <summary>
        /// The decimal flag comes from the caller, not from a '.' in any text. A null number throws
        /// with prevVal as the reported text.
        /// </summary>
        static SqlConstantOpt getVal(BigNum numOrNull, bool isDecimal, String prevVal) {
            if (numOrNull == null) {
                throw new SqlError(createNotDecimal(prevVal));
            }
            SqlConstantOpt ret = SqlConstantOpt.mkBigNumVal(BigNum.toStringDecimal(numOrNull), isDecimal);
            return ret;
        }
        /// <summary>
        /// Passes an empty text, so the error raised for a null number carries no offending value.
        /// </summary>
        public static SqlConstantOpt getVal(BigNum numOrNull, bool isDecimal) {
            SqlConstantOpt ret = getVal(numOrNull, isDecimal, "");
            return ret;
        }
        /// <summary>
        /// Parses or throws the incorrect-decimal error. The decimal flag is derived from a '.' in
        /// the input, so "4.0" gives dec=true.
        /// </summary>
        static BigNumVal getBugNumVal(String val) {
            BigNum numOrNull = BigNum.tryParseDecimal(val);
            if (numOrNull == null) {
                throw new SqlError(createNotDecimal(val));
            }
            return BigNumVal.create(BigNum.toStringDecimal(numOrNull), isDecimal(val));
        }
        /// <summary>
        /// NotString text is always parsed, and throws if it is not numeric. StringVal is rejected
        /// outright when strict, and parsed like NotString otherwise. NULL gives null, and an
        /// existing BigNumVal is returned as is.
        /// </summary>
        public static BigNumVal tryGetBigNumVal(SqlConstantOpt arg, bool strict) {
            BigNumVal result;
            if (arg.isNotString()) {
                String notStr = arg.asNotString();
                result = getBugNumVal(notStr);
            } else if (arg.isStringVal()) {
                if (strict) {
                    throw new SqlError(createNotDecimal(arg.asStringVal()));
                }
                String str = arg.asStringVal();
                result = getBugNumVal(str);
            } else if (arg.isNull()) {
                result = null;
            } else if (arg.isBigNumVal()) {
                result = arg.asBigNumVal();
            } else {
                throw Err.errM(arg);
            }
            return result;
        }
        /// <summary>
        /// The single-argument form is strict, so a StringVal argument always raises the
        /// incorrect-decimal error.
        /// </summary>
        public static BigNumVal tryGetBigNumVal(SqlConstantOpt arg) {
            return tryGetBigNumVal(arg, true);
        }
        /// <summary>
        /// Tests only for a '.' character. "1." counts as decimal, while "1e5" does not.
        /// </summary>
        public static bool isDecimal(String val) {
            return val.IndexOf('.') != -1 ? true : false;
        }
        /// <summary>
        /// StringVal and NULL report false even when their text contains '.'. NotString is judged
        /// by its raw text, and BigNumVal by its stored flag.
        /// </summary>
        public static bool isDecimal(SqlConstantOpt res) {
            bool result;
            if (res.isBigNumVal()) {
                result = res.asBigNumVal().getDec();
            } else if (res.isStringVal() || res.isNull()) {
                result = false;
            } else if (res.isNotString()) {
                result = isDecimal(res.asNotString());
            } else {
                throw Err.errM(res);
            }
            return result;
        }
        /// <summary>
        /// NULL gives null. Any other variant is turned into text, expanded to a full datetime and
        /// validated. The error reports the expanded text rather than the original.
        /// </summary>
        public static String tryGetDateVal(SqlConstantOpt arg) {
            String dateTime = tryToString(arg);
            String result;
            if (dateTime == null) {
                result = null;
            } else {
                dateTime = DataTypesHelper.getFullDateTime(dateTime);
                if (!DataTypesHelper.isValidDatetime(dateTime)) {
                    throw new SqlError(DataErrorInfo.createXml(XmlErrorInfo.createIncorrectArgForDate(dateTime)));
                }
                result = dateTime;
            }
            return result;
        }
        /// <summary>
        /// Returns the raw text for NotString and StringVal and the canonical number text for
        /// BigNumVal. No ".0" is added here, unlike tryAsString. NULL gives null.
        /// </summary>
        public static String tryToString(SqlConstantOpt arg) {
            String result;
            if (arg.isNotString()) {
                result = arg.asNotString();
            } else if (arg.isStringVal()) {
                result = arg.asStringVal();
            } else if (arg.isNull()) {
                result = null;
            } else if (arg.isBigNumVal()) {
                result = arg.asBigNumVal().getBigNum();
            } else {
                throw Err.errM(arg);
            }
            return result;
        }
        /// <summary>
        /// Maps each client-side part to the same-named DatePart; a part none of the checks match
        /// goes to Err.errM.
        /// </summary>
        public static DatePart toDatePart(ClientSideDatePart part) {
            DatePart result;
            if (part.isYear()) {
                result = DatePart.createYear();
            } else if (part.isQuarter()) {
                result = DatePart.createQuarter();
            } else if (part.isMonth()) {
                result = DatePart.createMonth();
            } else if (part.isDayofyear()) {
                result = DatePart.createDayofyear();
            } else if (part.isDay()) {
                result = DatePart.createDay();
            } else if (part.isWeek()) {
                result = DatePart.createWeek();
            } else if (part.isHour()) {
                result = DatePart.createHour();
            } else if (part.isMinute()) {
                result = DatePart.createMinute();
            } else if (part.isSecond()) {
                result = DatePart.createSecond();
            } else if (part.isMilis()) {
                result = DatePart.createMilis();
            } else {
                throw Err.errM(part);
            }
            return result;
        }
        /// <summary>
        /// Only a constant can be recast, through asBoolConst. Every listed non-constant kind
        /// raises an internal SQL error. An unlisted kind reaches Err.errM instead, so a newly
        /// added expression kind must be placed in one of these groups.
        /// </summary>
        public static SqlExpr getAsBoolConst(SqlExpr expr) {
            SqlExpr result;
            if (expr.isConstant()) {
                result = SqlExpr.createConstant(asBoolConst(expr.asConstant()));
            } else if (expr.isColumn() || expr.isParam() || expr.isScalarFunc() || expr.isCast() || expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr() || expr.isBinaryExpr() || expr.isPredicate() || expr.isCaseSimple() || expr.isCaseSearched() || expr.isKeyword() || expr.isClientSideSqlExpr() || expr.isExprWithKeyword()) {
                throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createInternalError()));
            } else {
                throw Err.errM(expr);
            }
            return result;
        }
        /// <summary>
        /// Re-wraps string, number, datetime and date literals as "other" values with the same
        /// text. Values that are already "other", and NULL, are returned unchanged.
        /// </summary>
        static SqlConstant asBoolConst(SqlConstant constant) {
            SqlConstant result;
            if (constant.isStringValue()) {
                result = SqlConstant.createOtherValue(constant.asStringValue());
            } else if (constant.isNumberValue()) {
                result = SqlConstant.createOtherValue(constant.asNumberValue());
            } else if (constant.isDatetimeValue()) {
                result = SqlConstant.createOtherValue(constant.asDatetimeValue());
            } else if (constant.isOtherValue() || constant.isNull()) {
                result = constant;
            } else if (constant.isDateValue()) {
                result = SqlConstant.createOtherValue(constant.asDateValue());
            } else {
                throw Err.errM(constant);
            }
            return result;
        }
        /// <summary>
        /// A string result goes through the string overload. An error result is rethrown as
        /// SqlError carrying its own error info.
        /// </summary>
        public static SqlConstantOpt getSqlConstOpt(StringOrError res, SqlDataType type) {
            SqlConstantOpt result;
            if (res.isString()) {
                result = getSqlConstOpt(res.asString(), type);
            } else if (res.isErr()) {
                throw new SqlError(res.asErr());
            } else {
                throw Err.errM(res);
            }
            return result;
        }
        /// <summary>
        /// Same as the StringOrError overload, except that a null result becomes a NULL constant
        /// without checking the type.
        /// </summary>
        public static SqlConstantOpt getSqlConstOpt(StringNullOrError res, SqlDataType type) {
            SqlConstantOpt result;
            if (res.isString()) {
                result = getSqlConstOpt(res.asString(), type);
            } else if (res.isNull()) {
                result = SqlConstantOpt.createNull();
            } else if (res.isErr()) {
                throw new SqlError(res.asErr());
            } else {
                throw Err.errM(res);
            }
            return result;
        }
        /// <summary>
        /// Chooses the literal kind used for typed NULLs. Boolean shares the string kind, and
        /// integer and decimal share the number kind.
        /// </summary>
        static SqlConstantType getSqlConstantType(SqlDataType type) {
            SqlConstantType result;
            if (type.isInteger() || type.isDecimal()) {
                result = SqlConstantType.createNumber();
            } else if (type.isBoolean() || type.isString()) {
                result = SqlConstantType.createString();
            } else if (type.isDatetime()) {
                result = SqlConstantType.createDatetime();
            } else if (type.isDate()) {
                result = SqlConstantType.createDate();
            } else {
                throw Err.errM(type);
            }
            return result;
        }
        /// <summary>
        /// The error type maps to string, and the five kinds checked here are the only ones mapped.
        /// A date SqlDataType does not survive a round trip: getDataType turns it into datetime,
        /// and this method maps that back to datetime.
        /// </summary>
        public static SqlDataType getSqlDataType(DataType type) {
            SqlDataType result;
            if (type.isInteger()) {
                result = SqlDataType.createInteger();
            } else if (type.isBoolean()) {
                result = SqlDataType.createBoolean();
            } else if (type.isDecimal()) {
                result = SqlDataType.createDecimal();
            } else if (type.isString() || type.isError()) {
                result = SqlDataType.createString();
            } else if (type.isDatetime()) {
                result = SqlDataType.createDatetime();
            } else {
                throw Err.errM(type);
            }
            return result;
        }
        /// <summary>
        /// Date and datetime both collapse to DataType datetime.
        /// </summary>
        public static DataType getDataType(SqlDataType type) {
            DataType result;
            if (type.isInteger()) {
                result = DataType.createInteger();
            } else if (type.isBoolean()) {
                result = DataType.createBoolean();
            } else if (type.isDecimal()) {
                result = DataType.createDecimal();
            } else if (type.isString()) {
                result = DataType.createString();
            } else if (type.isDatetime() || type.isDate()) {
                result = DataType.createDatetime();
            } else {
                throw Err.errM(type);
            }
            return result;
        }
        /// <summary>
        /// Nothing to set up, since every member is static.
        /// </summary>
        public SqlConstsHelper() {
        }
    }
}
