using System;

using ocean.common;

using genrap.odl;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.common;

namespace genrap.odl_sql.engine.planner.sqlproducer{
/**
 * SQL construction helpers.
 */
public class SqlProducerHelper {

	/// <summary>
	/// These literals supply the missing half when a time-only or date-only value is completed to a
	/// full datetime; the DB2 variants carry the separator that DB2 expects between date and time.
	/// </summary>
	public const String ORACLE_EXTRACT_TIME_CONST = "1900-01-01";
	public const String DB2_EXTRACT_TIME_CONST = "1900-01-01-";
	public const String EXTRACT_DATE_CONST = "00:00:00.0";
	public const String DB2_EXTRACT_DATE_CONST = " 00:00:00.0";
	public const String DB2_CAST_TIMESTAMP_CONST = "00:00:00";

	public const String SQL_EXTRACT_DATE_CONVERTION_STANDARD = "114";
	public const String SQL_EXTRACT_TIME_CONVERTION_STANDARD = "102";
	/// <summary>
	/// This is also the upper bound that mkRepeat uses for the repeated string's length.
	/// </summary>
	public const int MSSQL_VARCHAR_MAX_SIZE = 4000;
	private const int MSSQL_VARCHAR_ID_SIZE = 64;
    
	/** Create an SQL representation of PI constant.
	 * @return Created SqlExpr.
	 */
	public static SqlExpr createConstPi(SqlFormatType formatType) {
		// 2 * ASIN(1) equals pi, so this works on servers that have no PI function.
		SqlExpr pi =
			SqlExpr.createBinaryExpr(
				SqlBinaryOpExpr.create(
				SqlExpr.createConstant(SqlConstant.createNumberValue("2.0")),
				mkFunc("ASIN", SqlExpr.createConstant(SqlConstant.createNumberValue("1.0"))),
				SqlBinaryOp.createArith(SqlArithOp.createMultiply())));
		SqlExpr result;
		// Any format type not handled below raises an error, so adding a new server type requires
		// a branch here.
		if (formatType.isOracle()) {
			result = pi;
		}
		else if (formatType.isDb2()) {
			// DECIMAL(15, 14) keeps 14 fractional digits, so the value comes out as
			// 3.14159265358979.
			result = mkFunc("DECIMAL",
				pi,
				SqlExpr.createConstant(SqlConstant.createNumberValue("15")),
				SqlExpr.createConstant(SqlConstant.createNumberValue("14")));
		}
		else if (formatType.isMssql()) {
			result = SqlExpr.mkScalarFunc("PI", SqlExprs.EMPTY);
		}
		else if (formatType.isOdbc()) {
			// ODBC has no server-side form here, so pi is produced on the client side.
			result =
				SqlExpr.createClientSideSqlExpr(
					ClientSideSqlExpr.createEmpty(ClientSideEmptyValueExpr.createPi()));
		}
		else
			throw Err.errM(formatType);
		return result;
	}

	/**
	 * create a sql decimal value from its string form.
	 * must be called only with string voulues that represent simple numbers
	 * (with only one dot separator not followed by 'E').
	 * @param nr a <code> String </code> value.
	 * @return The produce SqlExpr
	 */
	public static SqlExpr mkConstDecimal(String nr) {
		SqlExpr result =
			SqlExpr.createConstant(SqlConstant.createNumberValue(nr));
		return result;
	}

	/**
	 * makes a scalar SQL function call with one parameter.
	 * @param _string The <code> String </code> name of the function.
	 * @param sqlExpr The parameter of the function.
	 * @return the corresponding SqlExpr
	 */
	public static SqlExpr mkFunc(String _string, SqlExpr sqlExpr) {
		SqlExpr result=
			SqlExpr.mkScalarFunc(_string, SqlExprs.EMPTY.add(sqlExpr));
		return result;
	}

	/**
	 * similar to the above but with 2 parameters.
	 * @param _string a <code> String </code> value
	 * @param sqlExpr1 an <code> SqlExpr </code> value
	 * @param sqlExpr2 an <code> SqlExpr </code> value
	 * @return an <code> SqlExpr </code> value
	 */
	public static SqlExpr mkFunc(String _string, SqlExpr sqlExpr1, SqlExpr sqlExpr2)
	{
		SqlExpr result=
			SqlExpr.mkScalarFunc(
				_string, SqlExprs.EMPTY.add(sqlExpr1).add(sqlExpr2));
		return result;
	}

	/** Create a scalar SQL function with 3 arguments. */
	public static SqlExpr mkFunc(String _string, SqlExpr sql0, SqlExpr sql1, SqlExpr sql2) {
		SqlExpr result=
			SqlExpr.mkScalarFunc(
				_string, SqlExprs.EMPTY.add(sql0).add(sql1).add(sql2));
		return result;
	}

	/** Create a scalar SQL function with 4 arguments. */
	public static SqlExpr mkFunc(String _string, SqlExpr sql0, SqlExpr sql1, SqlExpr sql2, SqlExpr sql3) {
		SqlExpr result=
			SqlExpr.mkScalarFunc(
				_string, SqlExprs.EMPTY.add(sql0).add(sql1).add(sql2).add(sql3));
		return result;
	}

	/**
	 * makes an SQL expression that represents a constant with integer value.
	 * @param i is an <code> int </code> value
	 * @return an <code> SqlExpr </code> value
	 */
	public static SqlExpr mkInt(int i) {
		SqlExpr result= SqlExpr.createConstant(SqlConstant.createNumberValue(""+i));
		return result;
	}

	/**
	 * Expression for data conversion into timestamp.
	 * @param datetime
	 * @return
	 */
	public static SqlExpr mkTimestampCast(SqlExpr datetime)
	{
		SqlExpr result= SqlExpr.mkCast(datetime, "TIMESTAMP");
		return result;
	}

	/// <summary>
	/// DB2 TIMESTAMP(date, time) needs an explicit time, so midnight "00:00:00" is supplied.
	/// </summary>
	public static SqlExpr mkDb2TimestampCast(SqlExpr datetime) {
		SqlExpr result =
			mkFunc("TIMESTAMP", datetime, mkString(DB2_CAST_TIMESTAMP_CONST));
		return result;

	}


	/**
	 * The SQL <code> case </code> expression that check if lenExpr has
	 * a valid value and replace it with 0 if it doesn't. This is used for
	 * length and subString functions for db2 where the lenth arg can't be
	 * less than 0.
	 * @param lenExpr a <code> SqlExpr </code> value
	 * @return an <code> SqlExpr </code> value
	 */
	public static SqlExpr mkCheckLen(SqlExpr lenExpr)
	{
		// The condition is 0 < len. A zero, a negative value or NULL fails it, so all three fall
		// through to the ELSE and become 0.
		CaseSearchedRules rules= CaseSearchedRules.EMPTY;
		Predicate predicate=
			Predicate.mkComparision(
				SqlExpr.createConstant(SqlConstant.createNumberValue("0")), lenExpr,
				CmpKind.createLt());
		rules=
			rules.add(
				CaseSearchedRule.create(
					Predicate.createConjunction(
						PredicateList.EMPTY.add(predicate)), lenExpr));
		SqlExpr expr=
			SqlExpr.mkCaseSearched(
				rules, SqlExpr.createConstant(SqlConstant.createNumberValue("0")));
		return expr;
	}

	private static SqlExpr mkDb2CheckStartPos(SqlExpr lenExpr, SqlExpr strExpr)
	{
		// A start below 1 becomes 1 and a start past the end becomes LENGTH(str); for a string of
		// length 10, start 0 gives 1 and start 15 gives 10. The rules are tested in order, so the
		// lower bound wins when both could match.
		CaseSearchedRules rules= CaseSearchedRules.EMPTY;
		Predicate predicate=
			Predicate.mkComparision(lenExpr, SQL.ONE_EXPR, CmpKind.createLt());
		rules=
			rules.add(
				CaseSearchedRule.create(
					Predicate.createConjunction(
						PredicateList.EMPTY.add(predicate)), SQL.ONE_EXPR));

		Predicate predicate1=
			Predicate.mkComparision(
				lenExpr, mkFunc("LENGTH", strExpr), CmpKind.createGt());
		rules=
			rules.add(
				CaseSearchedRule.create(
					Predicate.createConjunction(
						PredicateList.EMPTY.add(predicate1)),
					mkFunc("LENGTH", strExpr)));
		SqlExpr expr= SqlExpr.mkCaseSearched(rules, lenExpr);
		return expr;
	}

	/**
	 * This method creates the substr function for db2 that checks the
	 * start value between 1 and the lenght of the string and the length
	 * to be greater than 0.
	 * @param str a <code> SqlExpr </code> value
	 * @param startExpr a <code> SqlExpr </code> value
	 * @param startCheck a <code> boolean </code> value
	 * @param endExpr a <code> SqlExpr </code> value
	 * @param endCheck a <code> boolean </code> value
	 * @return an <code> SqlExpr </code> value
	 */
	public static SqlExpr mkDb2SubStr(
		SqlExpr str,
		SqlExpr startExpr,
		bool startCheck,
		SqlExpr endExpr,
		bool endCheck)
	{
		// The clamped start is computed first because the length check below measures the
		// remaining characters from that clamped position, not from the raw start.
		SqlExpr startPos=
			(startCheck ? mkDb2CheckStartPos(startExpr, str) : startExpr);
		SqlExpr len= (endCheck ? mkDb2CheckLen(endExpr, str, startPos) : endExpr);
		SqlExpr strLen= mkFunc("LENGTH", str);

		// An empty string, or a start beyond its length, swaps the source for a single space so
		// that SUBSTR always gets a non-empty string.
		Predicate predicate1= Predicate.mkComparision(strLen, SQL.ZERO_EXPR,
			CmpKind.createEq());
		Predicate predicate2=
			Predicate.mkComparision(startExpr, strLen, CmpKind.createGt());
		CaseSearchedRules rules=
			CaseSearchedRules.EMPTY.add(
				CaseSearchedRule.create(
					Predicate.createAlternative(
						PredicateList.EMPTY.add(predicate1).add(predicate2)),
					mkString(" ")));
		SqlExpr substr= SqlExpr.mkCaseSearched(rules, str);
		SqlExpr func=
			mkFunc(
				SQL.getSubstringFuncName(SqlFormatType.createDb2()), substr, startPos,
				len);
		return func;
	}

	private static SqlExpr mkDb2CheckLen(
		SqlExpr lenExpr,
		SqlExpr strExpr,
		SqlExpr startPos)
	{
		SqlExpr strLen= mkFunc("LENGTH", strExpr);
		CaseSearchedRules rules= CaseSearchedRules.EMPTY;
		// A negative length is tested first and turns into 0 before the overflow rule is tried, so
		// start + length never works with a negative value.
		Predicate predicate=
			Predicate.mkComparision(lenExpr, mkInt(0), CmpKind.createLt());
		rules=
			rules.add(
				CaseSearchedRule.create(
					Predicate.createAlternative(
						PredicateList.EMPTY.add(predicate)), mkInt(0)));

		// When start + length runs past the end, the length is cut to LENGTH - start + 1. With a
		// string of length 10, start 8 and length 5, 8 + 5 = 13 > 10, so the result is 10 - 8 + 1
		// = 3 characters (positions 8 to 10).
		SqlExpr expr3=
			SqlExpr.mkBinaryExpr(startPos, lenExpr, SqlBinaryOp.createArith(SqlArithOp.createAdd()));
		Predicate predicate1=
			Predicate.mkComparision(expr3, strLen, CmpKind.createGt());
		SqlExpr expr= SqlExpr.mkBinaryExpr(strLen, startPos, SqlBinaryOp.createArith(SqlArithOp.createSubtract()));
		strLen= SqlExpr.mkBinaryExpr(expr, SQL.ONE_EXPR, SqlBinaryOp.createArith(SqlArithOp.createAdd()));
		rules=
			rules.add(
				CaseSearchedRule.create(
					Predicate.createConjunction(
						PredicateList.EMPTY.add(predicate1)), strLen));
		SqlExpr len= SqlExpr.mkCaseSearched(rules, lenExpr);
		return len;
	}

	/**
	 * format element for oracle time format ( 'HH24:MI:SS.FF3' )
	 * @return a <code> String </code> containing the format element
	 */
	public static String getOracleTimeFormatElement()
	{
		// Produces "HH24:MI:SS.FF3", where FF3 keeps three fractional digits, that is
		// milliseconds.
		String result=getOracleDatetimeFormatElement(DatePart.createHour())
			+":"+getOracleDatetimeFormatElement(DatePart.createMinute())+":"
			+getOracleDatetimeFormatElement(DatePart.createSecond())+"."
			+getOracleDatetimeFormatElement(DatePart.createMilis());
		return result;
	}

	/**
	 * return the part of the date as an <code> SqlKeyword </code>
	 * @param datepart a <code> DatePart </code> value
	 * @return an <code> SqlExpr </code> value
	 */
	public static SqlExpr getMssqlKw(DatePart datepart)
	{
		SqlExpr result=SqlExpr.createKeyword(getMssqlKeyword(datepart));
		return result;
	}

	/**
	 * return the part of the date using a single oracle function
	 * @param sqlExpr a <code> SqlExpr </code> value
	 * @param datePart a <code> DatePart </code> value
	 * @return an <code> SqlExpr </code> value
	 */
	public static SqlExpr oracleDatePart(SqlExpr sqlExpr, DatePart datePart)
	{
		String format= getOracleDatetimeFormatElement(datePart);
		// TO_CHAR with a single format element extracts the part as text, and TO_NUMBER turns it
		// back into a number. For MM, the text "03" becomes 3.
		SqlExpr expr=
			mkFunc("TO_NUMBER", mkFunc("TO_CHAR", sqlExpr, mkString(format)));
		return expr;
	}

	/**
	 * return the part of the specified datepart of the specified type
	 * can be year, quarter, month, dayofyear, day, week, hour, minute,
	 * second, milisecond
	 * @param sqlExpr a <code> SqlExpr </code> value
	 * @param datePart a <code> DatePart </code> value
	 * @return an <code> SqlExpr </code> value
	 */
	public static SqlExpr db2DatePart(SqlExpr sqlExpr, DatePart datePart)
	{
		SqlExpr expr;
		if (datePart.isDay())
		{
			expr=mkFunc("DAY", sqlExpr);
		}
		else if (datePart.isDayofyear())
		{
			expr=mkFunc("DAYOFYEAR", sqlExpr);
		}
		else if (datePart.isHour())
		{
			expr= mkFunc("HOUR", sqlExpr);
		}
		else if (datePart.isMilis())
		{
			// MICROSECOND holds the whole sub-second part, so dividing by 1000 gives milliseconds;
			// for example 123456 becomes 123.
			expr=
				SqlExpr.mkBinaryExpr(mkFunc("MICROSECOND", sqlExpr), mkInt(1000),
					SqlBinaryOp.createArith(SqlArithOp.createDivide()));
		}
		else if (datePart.isMinute())
		{
			expr= mkFunc("MINUTE", sqlExpr);
		}
		else if (datePart.isMonth())
		{
			expr= mkFunc("MONTH", sqlExpr);
		}
		else if (datePart.isQuarter())
		{
			expr= mkFunc("QUARTER", sqlExpr);
		}
		else if (datePart.isSecond())
		{
			expr= mkFunc("SECOND", sqlExpr);
		}
		else if (datePart.isWeek())
		{
			expr= mkFunc("WEEK", sqlExpr);
		}
		else if (datePart.isYear())
		{
			expr= mkFunc("YEAR", sqlExpr);
		}
		else
		{
			throw Err.errM(datePart);
		}
		return expr;
	}

	/**
	 * return the corresponding number for the date part
	 * @param datePart a <code> DatePart </code> value
	 * @return an <code> SqlExpr </code> value
	 */
	public static SqlExpr getDb2DatePartNb(DatePart datePart)
	{
		// Every part maps to a distinct power of two, except day and dayofyear, which both map to
		// 16.
		SqlExpr expr;
		if (datePart.isDay())
		{
			expr= mkInt(16);
		}
		else if (datePart.isDayofyear())
		{
			expr= mkInt(16);
		}
		else if (datePart.isHour())
		{
			expr= mkInt(8);
		}
		else if (datePart.isMilis())
		{
			expr= mkInt(1);
		}
		else if (datePart.isMinute())
		{
			expr= mkInt(4);
		}
		else if (datePart.isMonth())
		{
			expr= mkInt(64);
		}
		else if (datePart.isQuarter())
		{
			expr= mkInt(128);
		}
		else if (datePart.isSecond())
		{
			expr= mkInt(2);
		}
		else if (datePart.isWeek())
		{
			expr= mkInt(32);
		}
		else if (datePart.isYear())
		{
			expr= mkInt(256);
		}
		else
		{
			throw Err.errM(datePart);
		}
		return expr;
	}

	/**
	 * format element for oracle timestamp format ( e . g. 'YYYY-MM-DD HH24:MI:SS.FF3' )
	 * @return a <code> String </code> containing the format element
	 */
	public static String getOracleTimestampFormatElement()
	{
		// Produces "YYYY-MM-DD HH24:MI:SS.FF3"; the date and time parts are joined by a single
		// space.
		String result=
			getOracleDateFormatElement()+" "+getOracleTimeFormatElement();
		return result;
	}

	/**
	 * format element for oracle date format ( 'YYYY-MM-DD' )
	 * @return a <code> String </code> containing the format element
	 */
	public static String getOracleDateFormatElement()
	{
		String result=getOracleDatetimeFormatElement(DatePart.createYear())
			+"-"+getOracleDatetimeFormatElement(DatePart.createMonth())+"-"
			+getOracleDatetimeFormatElement(DatePart.createDay());
		return result;
	}

	/**
	 * Return the oracle datetime sql format element string
	 * @param part a <code> DatePart </code> value
	 * @return a <code> String </code> value
	 */
	public static String getOracleDatetimeFormatElement(DatePart part) {
		String result;
		if (part.isYear()) {
			result= "YYYY";
		}
		else if (part.isQuarter()) {
			result= "Q";
		}
		else if (part.isMonth()) {
			result= "MM";
		}
		else if (part.isDayofyear()) {
			result= "DDD";
		}
		else if (part.isDay()){
			result= "DD";
		}
		else if (part.isWeek()) {
			result= "WW";
		}
		else if (part.isHour()) {
			result="HH24";
		}
		else if (part.isMinute())	{
			result= "MI";
		}
		else if (part.isSecond()) {
			result= "SS";
		}
		else if (part.isMilis()) {
			result= "FF3";
		}
		else
			throw Err.errM(part);
		return result;
	}

	/**
	 * makes an <code> SqlExpr </code> with a string constant containing the <code> String
	 * </code> value
	 */
	public static SqlExpr mkString(String _string) {
		// String constants are always built with the Mssql format type, whatever server the query
		// targets.
		SqlExpr result=
			toSql(
				TypedSqlValue.create(_string, SqlDataType.createString()),
				SqlFormatType.createMssql());
		return result;
	}

	/**
	 * makes an <code> SqlExpr </code> from a <code> TypedSqlValue </code>
	 * @param value The <code> TypedSqlValue </code> to be transformed
	 * @return The resulting SqlExpr
	 */
	public static SqlExpr toSql(
		TypedSqlValue value,
		SqlFormatType formatType)
	{
		SqlExpr result=
			sqlizeConst(value.getType(), value.tryGetValue(), formatType);
		return result;
	}

	private static SqlExpr getNullExpr(
		SqlDataType type,
		SqlFormatType formatType) {
		SqlExpr result=
			SqlExpr.createConstant(
				SqlConstant.createNull(getSqlConstantType(type)));
		return result;
	}

	/// <summary>
	/// Booleans are typed as string constants, matching produceConstant, which also stores them as
	/// string values.
	/// </summary>
	private static SqlConstantType getSqlConstantType(SqlDataType type) {
		SqlConstantType result;
		if (type.isInteger() || type.isDecimal())
			result= SqlConstantType.createNumber();
		else if (type.isBoolean() || type.isString())
			result= SqlConstantType.createString();
		else if (type.isDatetime())
			result= SqlConstantType.createDatetime();
		else if (type.isDate())
			result= SqlConstantType.createDate();
		else
			throw ODLSqlErr.err();
		return result;
	}

	/** Transforms a client-side string into server-side typed SQL representation, i.e. a
	 * server- side constant with a given type and a specified format.
	 */
	public static SqlExpr sqlizeConst(
		SqlDataType type,
		String valueOrNull,
		SqlFormatType formatType) {
		SqlExpr result;
		// A null value becomes a NULL constant of the type's constant kind, so type-specific
		// parsing below never sees null.
		if (valueOrNull == null) {
			result= getNullExpr(type, formatType);
		}
		else if (type.isBoolean()) {
			// java.lang.Boolean gives true only for the text "true", ignoring case; any other
			// text, including an empty string, gives FALSE_EXPR.
			result= new java.lang.Boolean(valueOrNull).booleanValue() ? SQL.TRUE_EXPR : SQL.FALSE_EXPR;
		}
		else if (type.isDatetime()) {
			// Datetime and date text is first unified to one canonical form; text that cannot be
			// unified raises an error instead of producing a malformed literal.
			String unified= ODLFactory.create().tryUnifyDatetime(valueOrNull);
			if (unified == null)
				throw ODLSqlErr.err("invalid datetime value: " + valueOrNull);
			result= SqlExpr.createConstant(produceConstant(type, unified));
		}
		else if (type.isInteger() || type.isDecimal())
			result=
				SqlExpr.createConstant(
					SqlConstant.createNumberValue(valueOrNull));
		else if (type.isString())
			result=
				SqlExpr.createConstant(
					SqlConstant.createStringValue(valueOrNull));
		else if (type.isDate()) {
			String unified= ODLFactory.create().tryUnifyDate(valueOrNull);
			if (unified == null)
				throw ODLSqlErr.err("invalid datetime value: " + valueOrNull);
			result= SqlExpr.createConstant(produceConstant(type, unified));
		}
		else
			throw ODLSqlErr.err();
		return result;
	}

	/// <summary>
	/// Left-pads with zeros and never truncates: pad(3, 7) gives "007" and pad(2, 123) gives "123".
	/// </summary>
	public static String pad(int length, int n) {
		String result= ""+n;
		while (result.Length < length) {
			result= "0" + result;
		}
		return result;
	}

	private static SqlConstant produceConstant(
		SqlDataType type,
		String valueOrNull) {
		SqlConstant result;
		if (valueOrNull == null) {
			result= SqlConstant.createNull(getSqlConstantType(type));
		}
		else if (type.isInteger() || type.isDecimal())
			result= SqlConstant.createNumberValue(valueOrNull);
		else if (type.isBoolean())
			result= SqlConstant.createStringValue(valueOrNull);
		else if (type.isString())
			result= SqlConstant.createStringValue(valueOrNull);
		else if (type.isDatetime())
			result= SqlConstant.createDatetimeValue(valueOrNull);
		else if (type.isDate())
			result= SqlConstant.createDateValue(valueOrNull);
		else
			throw ODLSqlErr.err();
		return result;
	}

	private static String getMssqlKeyword(DatePart part) {
		String result;
		if (part.isDay()) {
			result= "day";
		}
		else if (part.isDayofyear()) {
			result= "dayofyear";
		}
		else if (part.isHour()) {
			result= "hour";
		}
		else if (part.isMilis()) {
			result= "millisecond";
		}
		else if (part.isMinute()) {
			result= "minute";
		}
		else if (part.isMonth()) {
			result= "month";
		}
		else if (part.isQuarter()) {
			result= "quarter";
		}
		else if (part.isSecond()) {
			result= "second";
		}
		else if (part.isWeek()) {
			result= "week";
		}
		else if (part.isYear()) {
			result= "year";
		}
		else
			throw ODLSqlErr.err();

		return result;
	}

	public static SqlExpr asVarcharCast(
		SqlExpr expr,
		SqlFormatType formatType) {
		SqlExpr result;
		if (formatType.isOracle()) {
			result= mkFunc("TO_CHAR", expr);
		}
		else if (formatType.isMssql()) {
			result= mkVarcharCast(expr);
		}
		else if (formatType.isDb2()) {
			// RTRIM removes the trailing blanks that DB2 VARCHAR and CHAR conversions can leave,
			// so values compare and concatenate without padding.
			result= mkFunc("RTRIM", mkFunc("VARCHAR", expr));
		}
		else if (formatType.isOdbc()) {
			result= ExprSqlUnaryProducer.mkClientSide(expr, ClientSideUnaryExprKind.createToString());
		}
		else
			throw Err.errM(formatType);
		return result;
	}

	public static SqlExpr asCharCast(
		SqlExpr expr,
		SqlFormatType formatType) {
		SqlExpr result;
		// On Oracle, MSSQL and ODBC there is no separate char conversion, so the varchar
		// conversion is used.
		if (formatType.isOracle() || formatType.isMssql() || formatType.isOdbc()) {
			result= asVarcharCast(expr, formatType);
		}
		else if (formatType.isDb2()) {
			// CHAR gives a fixed-width result, so RTRIM is needed to drop the padding.
			result = mkFunc("RTRIM", mkFunc("CHAR", expr));
		}
		else
			throw Err.errM(formatType);
		return result;
	}

	private static SqlExpr mkVarcharCast(SqlExpr expr) {
		SqlExpr result= mkVarcharCast(expr, MSSQL_VARCHAR_MAX_SIZE);
		return result;
	}

	public static SqlExpr mkVarcharCast(SqlExpr expr, int maxLength) {
		SqlExpr result= SqlExpr.mkCast(expr, "varchar(" + maxLength + ")");
		return result;
	}

	public static SqlExpr getDb2DateExprWithKeyword(SqlExpr expr, DatePart part)
	{
		String nb;
		if (part.isDay())
		{
			nb = "DAYS";
		}
		else if (part.isDayofyear())
		{
			nb = "DAYS";
		}
		else if (part.isHour())
		{
			nb = "HOURS";
		}
		else if (part.isMilis())
		{
			// DB2 has no millisecond, quarter or week duration keywords, so the amount is scaled
			// to a unit it does have. For example, 2 QUARTERS becomes 2 * 3 = 6 MONTHS, 3 weeks
			// becomes 21 DAYS, and 5 milliseconds becomes 5000 MICROSECONDS.
			expr =
				SqlExpr.mkBinaryExpr(expr, mkInt(1000),
					SqlBinaryOp.createArith(SqlArithOp.createMultiply()));
			nb = "MICROSECONDS";
		}
		else if (part.isMinute())
		{
			nb = "MINUTES";
		}
		else if (part.isMonth())
		{
			nb = "MONTHS";
		}
		else if (part.isQuarter())
		{
			expr =
				SqlExpr.mkBinaryExpr(expr, mkInt(3),
					SqlBinaryOp.createArith(SqlArithOp.createMultiply()));
			nb = "MONTHS";
		}
		else if (part.isSecond())
		{
			nb = "SECONDS";
		}
		else if (part.isWeek())
		{
			expr =
				SqlExpr.mkBinaryExpr(expr, mkInt(7),
					SqlBinaryOp.createArith(SqlArithOp.createMultiply()));
			nb = "DAYS";
		}
		else if (part.isYear())
		{
			nb = "YEARS";
		}
		else
		{
			throw Err.errM(part);
		}
		SqlExpr result= SqlExpr.mkExprWithKeyword(expr, nb);
		return result;
	}

	public static SqlExpr mkRepeat(
		SqlExpr str,
		SqlExpr num,
		SqlExpr strToAdd)
	{
		// The repeat count is capped so the result fits in MSSQL_VARCHAR_MAX_SIZE characters:
		// (4000 - LENGTH(str)) / LENGTH(str). For a string of length 10 that is (4000 - 10) / 10 =
		// 399, so a request for 1000 copies becomes 399.
		SqlExpr l_1= mkFunc("LENGTH", str);
		SqlExpr l_2= mkFunc("LENGTH", str);
		SqlExpr l_3=
			SqlExpr.mkBinaryExpr(
				mkInt(MSSQL_VARCHAR_MAX_SIZE), l_2,
				SqlBinaryOp.createArith(SqlArithOp.createSubtract()));
		SqlExpr l_4=
			SqlExpr.mkBinaryExpr(
				l_3, l_1, SqlBinaryOp.createArith(SqlArithOp.createDivide()));
		num=
			SQL.mkIfElse(
				SQL.mkCmpExpr(num, l_4, CmpKind.createGt()), l_4, num);
		SqlExpr repeat= mkFunc("REPEAT", str, num);
		// A zero-length string is returned unchanged. The division by LENGTH(str) sits only in the
		// other branch, where the length is non-zero.
		SqlExpr cond=
			SQL.mkIfElse(
				SQL.mkCmpExpr(SQL.ZERO_EXPR, l_1, CmpKind.createEq()), str,
				repeat);
		return cond;
	}

	//used when values are ids: int, str, bool
	public static SqlExpr asIdVarcharConvert(
		SqlExpr expr,
		SqlFormatType formatType) {
		SqlExpr result;
		if (formatType.isOracle()) {
			result= mkFunc("TO_CHAR", expr);
		}
		else if (formatType.isMssql()) {
			// Id values are short, so the narrower varchar(64) is used instead of the
			// 4000-character maximum.
			result= mkVarcharCast(expr, MSSQL_VARCHAR_ID_SIZE);
		}
		else if (formatType.isDb2()) {
			result= mkFunc("CHAR", expr);
		}
		else if (formatType.isOdbc()) {
			result= ExprSqlUnaryProducer.mkClientSide(expr, ClientSideUnaryExprKind.createToString());
		}
		else
			throw Err.errM(formatType);
		return result;
	}

	public static SqlExpr asIntCast(
		SqlExpr expr,
		SqlFormatType formatType) {
		SqlExpr result= mkIntCast(expr, formatType);
		return result;
	}

	private static SqlExpr mkIntCast(
		SqlExpr expr,
		SqlFormatType formatType)
	{
		SqlExpr result;
		if (formatType.isMssql() ||
			formatType.isOracle() || formatType.isDb2()) {
			// ODBC cannot cast on the server, so it gets a client-side conversion instead.
			result= SqlExpr.mkCast(expr, "int");
		}
		else if (formatType.isOdbc()) {
			result = ExprSqlUnaryProducer.mkClientSide(expr, ClientSideUnaryExprKind.createToString());
		}
		else
			throw Err.errM(formatType);
		return result;
	}

	public static bool isString(SqlDataType type) {
		bool result;
		// An unknown type raises an error instead of being reported as a non-string.
		if (type.isString()) {
			result= true;
		}
		else if (type.isInteger() || type.isDecimal() || type.isBoolean() ||type.isDatetime() ||type.isDate()) {
			result= false;
		}
		else
			throw Err.errM(type);
		return result;
	}

	/**
	 * method used to produce equal operators in Mssql: = ()
	 */
	public static Predicate mkEqualsOrNulls(SqlExpr expr1, SqlExpr expr1simple, SqlExpr expr2, bool varbinaryCast)
	{
		// This is a null-safe equality: it holds when the values are equal or when both are NULL.
		// The NULL test uses expr1simple rather than expr1, so the check runs on the plain operand
		// even when expr1 is wrapped in another expression.
		Predicate result;
		if (varbinaryCast)
			result= 
				SQL.mkOr(
					SQL.mkEquals(mkVarbinaryCast(expr1), mkVarbinaryCast(expr2)),
				SQL.mkAnd(SQL.mkIsNullPredicate(expr1simple),
					SQL.mkIsNullPredicate(expr2)));
		else
			result =
				SQL.mkOr(
					SQL.mkEquals(expr1, expr2),
					SQL.mkAnd(SQL.mkIsNullPredicate(expr1simple),
						SQL.mkIsNullPredicate(expr2)));
		return result;
	}

	public static SqlExpr mkVarbinaryCast(SqlExpr sqlExpr) {
		SqlExpr result= SqlExpr.mkCast(sqlExpr, "varbinary");
		return result;
	}

}


}
