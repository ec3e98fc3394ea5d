/*
 * Turns one binary operation of the planner's expression model into a SQL expression tree for the
 * target dialect: Oracle, MS SQL, DB2 or ODBC. toSql picks a builder from the operation kind, and
 * each builder then branches on SqlFormatType. It emits dialect functions or infix arithmetic, or,
 * for ODBC, wraps both operands into a client-side node. Some builders reuse others: mod uses
 * divide, root uses power, extract uses maximum, and the Oracle date add calls itself to restore
 * milliseconds. An unknown operation throws ODLSqlErr and an unknown dialect throws Err.errM; the
 * class keeps no state.
 */
using System;
using ocean.common;

using genrap.odl_sql.common;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl_sql.engine.planner.sqlproducer
{
	public class ExprSqlBinaryProducer
	{
		/// <summary>
		/// expr1 and expr2 are already translated operands. type1 and type2 matter only for the
		/// arithmetic branch, where Oracle integer division depends on them, and for Nvl, which
		/// passes type1 alone.
		/// </summary>
		public static SqlExpr toSql(SqlExpr expr1, SqlExpr expr2, BinaryExprKind kind, SqlFormatType formatType, SqlDataType type1, SqlDataType type2)
		{
			SqlExpr res;
			// Plain + - * / keep an infix operator through createArith; the separate isDivide kind
			// below becomes FLOOR of a decimal quotient instead.
			if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv())
			{
				res = createArith(expr1, expr2, kind, type1, type2, formatType);
			}
			else if (kind.isCmp())
			{
				res = SQL.mkCmpExpr(expr1, expr2, SQLConv.toSQL(kind.asCmp()));
			}
			else if (kind.isAnd())
			{
				res = createAnd(expr1, expr2);
			}
			else if (kind.isOr())
			{
				res = createOr(expr1, expr2);
			}
			else if (kind.isNvl())
			{
				res = SQL.mkNvl(type1, expr1, expr2);
			}
			else if (kind.isStrPrefix())
			{
				res = createStrPrefix(expr1, expr2, formatType);
			}
			else if (kind.isStrSuffix())
			{
				res = createStrSuffix(expr1, expr2, formatType);
			}
			else if (kind.isStrPos())
			{
				res = createStrPos(expr1, expr2, formatType);
			}
			else if (kind.isDateDiff())
			{
				res = createDateDiff(expr1, expr2, kind.asDateDiff(), formatType);
			}
			else if (kind.isDateAdd())
			{
				res = createAdd(expr1, expr2, kind.asDateAdd(), formatType);
			}
			else if (kind.isPow())
			{
				res = createPower(expr1, expr2, formatType);
			}
			else if (kind.isLog())
			{
				res = createLog(expr1, expr2, formatType);
			}
			else if (kind.isRoot())
			{
				res = createRoot(expr1, expr2, formatType);
			}
			else if (kind.isMod())
			{
				res = createMod(expr1, expr2, formatType);
			}
			else if (kind.isDivide())
			{
				res = createDivide(expr1, expr2, formatType);
			}
			else if (kind.isMinimum())
			{
				res = createMinimum(expr1, expr2, formatType);
			}
			else if (kind.isMaximum())
			{
				res = createMaximum(expr1, expr2, formatType);
			}
			else if (kind.isExtract())
			{
				res = createExtract(expr1, expr2, formatType);
			}
			else
			{
				// Any kind not matched by the chain above ends here, so a new BinaryExprKind needs
				// its own branch.
				throw ODLSqlErr.err();
			}			
			return res;
		}

		/// <summary>
		/// Takes the part of expr1 between the first occurrence of expr2 and the next one. For MS
		/// SQL with expr1 'a,bc,d' and expr2 ',': the first match is at 2, the start is 2+1=3, the
		/// next match from 3 is at 5, and the length is max(5-3, 0)=2, giving 'bc'. With no second
		/// match, CHARINDEX gives 0 and the length clamps to 0.
		/// </summary>
		private static SqlExpr createExtract(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			SqlExpr substringEndPoint;
			if (formatType.isOracle())
			{
				// Oracle start is INSTR + LENGTH(expr2); the end is the second occurrence from
				// INSTR(expr1, expr2, 1, 2). For 'a,bc,d' that is start 3 and end 5, so the length
				// is 2.
				SqlExpr locateExpr = SqlProducerHelper.mkFunc("INSTR", expr1, expr2);
                  substringEndPoint = SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(locateExpr, SqlProducerHelper.mkFunc("LENGTH", expr2), SqlBinaryOp.createArith(SqlArithOp.createAdd())));
				SqlExpr expr = SqlProducerHelper.mkFunc("INSTR", expr1, expr2, SqlProducerHelper.mkConstDecimal("1"), SqlProducerHelper.mkConstDecimal("2"));
                  SqlExpr substringLength = SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(expr, substringEndPoint, SqlBinaryOp.createArith(SqlArithOp.createSubtract())));
				return SqlProducerHelper.mkFunc("SUBSTR", expr1, substringEndPoint, substringLength);
			}
			else if (formatType.isMssql())
			{
				SqlExpr firstLocate = SqlProducerHelper.mkFunc("CHARINDEX", expr2, expr1);
                  SqlExpr firstSql = SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(firstLocate, ExprSqlUnaryProducer.mkStrLen(expr2, formatType), SqlBinaryOp.createArith(SqlArithOp.createAdd())));
				SqlExpr locateExpr = SqlProducerHelper.mkFunc("CHARINDEX", expr2, expr1, firstSql);
				SqlExpr maximumNode = createMaximum(SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(locateExpr, firstSql, SqlBinaryOp.createArith(SqlArithOp.createSubtract()))), SqlProducerHelper.mkConstDecimal("0"), formatType);
                  return SqlProducerHelper.mkFunc("SUBSTRING", expr1, firstSql, maximumNode);
			}
			else if (formatType.isDb2())
			{
				// DB2 LOCATE takes the search string first, like CHARINDEX, so the steps match the
				// MS SQL branch.
				SqlExpr firstLocate = SqlProducerHelper.mkFunc("LOCATE", expr2, expr1);
				SqlExpr firstSql = SqlExpr.mkBinaryExpr(firstLocate, SqlProducerHelper.mkFunc("LENGTH", expr2), SqlBinaryOp.createArith(SqlArithOp.createAdd()));
				SqlExpr locateExpr = SqlProducerHelper.mkFunc("LOCATE", expr2, expr1, firstSql);
                  SqlExpr maximumNode = createMaximum(SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(locateExpr, firstSql, SqlBinaryOp.createArith(SqlArithOp.createSubtract()))), SQL.ZERO_EXPR, formatType);
                  return SqlProducerHelper.mkDb2SubStr(expr1, firstSql, true, maximumNode, false);
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createExtract());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// Public because createExtract clamps its length with it. On MS SQL and DB2 each operand
		/// appears twice in the generated CASE-style expression, and a tie returns expr1.
		/// </summary>
		public static SqlExpr createMaximum(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			if (formatType.isOracle())
			{
				return SqlProducerHelper.mkFunc("GREATEST", expr1, expr2);
			}
			else if (formatType.isMssql() || formatType.isDb2())
			{
				return SQL.mkIfElse(SQL.mkCmpExpr(expr1, expr2, CmpKind.createGeq()), expr1, expr2);
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createMaximum());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		private static SqlExpr createMinimum(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			if (formatType.isOracle())
			{
				return SqlProducerHelper.mkFunc("LEAST", expr1, expr2);
			}
			else if (formatType.isMssql() || formatType.isDb2())
			{
				// Same shape as createMaximum with <=, so a tie also returns expr1.
				return SQL.mkIfElse(SQL.mkCmpExpr(expr1, expr2, CmpKind.createLeq()), expr1, expr2);
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createMinimum());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// Both operands are cast to decimal before dividing, so FLOOR sees the fractional
		/// quotient: 7/2 = 3.5 gives 3, and -7/2 = -3.5 gives -4, rounding toward negative
		/// infinity.
		/// </summary>
		private static SqlExpr createDivide(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			expr1 = SQL.decimalCast(expr1, formatType);
			expr2 = SQL.decimalCast(expr2, formatType);
			
			if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2())
			{
                  return SqlProducerHelper.mkFunc("FLOOR", SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(expr1, expr2, SqlBinaryOp.createArith(SqlArithOp.createDivide()))));
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createDivide());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// Builds a - b * FLOOR(a / b) from createDivide, so the result takes the divisor's sign.
		/// For 7 and 3: 7 - 3*2 = 1. For -7 and 3: FLOOR(-2.33) = -3, so -7 + 9 = 2.
		/// </summary>
		private static SqlExpr createMod(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			expr1 = SQL.decimalCast(expr1, formatType);
			expr2 = SQL.decimalCast(expr2, formatType);
			if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2())
			{
				SqlExpr divTotal = createDivide(expr1, expr2, formatType);
				SqlExpr divTimesEx2 = SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(expr2, divTotal, SqlBinaryOp.createArith(SqlArithOp.createMultiply())));
                  return SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(expr1, divTimesEx2, SqlBinaryOp.createArith(SqlArithOp.createSubtract())));
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createMod());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// Root b of a is POWER(a, 1.0 / b), for example 8 and 3 give 8^(1/3) = 2. The decimal
		/// constant keeps 1.0/b from being an integer division.
		/// </summary>
		private static SqlExpr createRoot(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			expr1 = SQL.decimalCast(expr1, formatType);
			expr2 = SQL.decimalCast(expr2, formatType);
			if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2())
			{
				return createPower(expr1, SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(SqlProducerHelper.mkConstDecimal("1.0"), expr2, SqlBinaryOp.createArith(SqlArithOp.createDivide()))), formatType);
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createRoot());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// expr1 is the value and expr2 the base. Oracle's two-argument LOG takes the base first,
		/// hence the swapped order. MS SQL and DB2 use LOG(value)/LOG(base), which holds for
		/// whatever base the one-argument LOG uses: 8 and 2 give 3 either way.
		/// </summary>
		private static SqlExpr createLog(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			if (formatType.isOracle())
			{
				return SqlProducerHelper.mkFunc("LOG", expr2, expr1);
			}
			else if (formatType.isMssql() || formatType.isDb2())
			{
				// Only this branch converts to decimal, so the ODBC node receives the operands as
				// given.
				expr1 = SQL.createToDecimal(expr1, formatType);
				expr2 = SQL.createToDecimal(expr2, formatType);
				SqlExpr logExpr1 = SqlProducerHelper.mkFunc("LOG", expr1);
				SqlExpr logExpr2 = SqlProducerHelper.mkFunc("LOG", expr2);
                  return SqlExpr.createBinaryExpr(SqlBinaryOpExpr.create(logExpr1, logExpr2, SqlBinaryOp.createArith(SqlArithOp.createDivide())));
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createLog());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		private static SqlExpr createPower(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			// The decimal casts apply to the ODBC node too, since they run before the dialect
			// check.
			expr1 = SQL.decimalCast(expr1, formatType);
			expr2 = SQL.decimalCast(expr2, formatType);
			if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2())
			{
				return SqlProducerHelper.mkFunc("POWER", expr1, expr2);
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createPow());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// expr1 is the date and expr2 the count of part units. MS SQL DATEADD takes the count
		/// before the date, so the operands are swapped. DB2 adds a duration that the helper builds
		/// from expr2 and part.
		/// </summary>
		private static SqlExpr createAdd(SqlExpr expr1, SqlExpr expr2, DatePart part, SqlFormatType formatType)
		{
			if (formatType.isOracle())
			{
				return mkOracleDateAdd(expr1, expr2, part);
			}
			else if (formatType.isMssql())
			{
				return SqlProducerHelper.mkFunc("DATEADD", SqlProducerHelper.getMssqlKw(part), expr2, expr1);
			}
			else if (formatType.isDb2())
			{
                  return SqlExpr.mkBinaryExpr(expr1, SqlProducerHelper.getDb2DateExprWithKeyword(expr2, part), SqlBinaryOp.createArith(SqlArithOp.createAdd()));
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createDateAdd(SQLConv.convert(part)));
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// Every dialect yields expr2 minus expr1 in units of part. MS SQL DATEDIFF(part, start,
		/// end) already counts from its second argument to its third.
		/// </summary>
		private static SqlExpr createDateDiff(SqlExpr expr1, SqlExpr expr2, DatePart part, SqlFormatType formatType)
		{
			if (formatType.isOracle())
			{
				return getOracleDateDiff(expr1, expr2, part);
			}
			else if (formatType.isMssql())
			{
				return SqlProducerHelper.mkFunc("DATEDIFF", SqlProducerHelper.getMssqlKw(part), expr1, expr2);
			}
			else if (formatType.isDb2())
			{
				return getDb2DateDiff(expr1, expr2, part);
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createDateDiff(SQLConv.convert(part)));
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// expr1 is searched for inside expr2, and the result is a 1-based position or 0 when not
		/// found; Oracle and MS SQL reverse the argument order of their functions accordingly.
		/// Oracle treats '' as NULL, so INSTR can return NULL, which NVL maps to 0. The DB2 branch
		/// returns 0 outright when expr1 has length 0.
		/// </summary>
		private static SqlExpr createStrPos(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			if (formatType.isOracle())
			{
				return SqlProducerHelper.mkFunc("NVL", SqlProducerHelper.mkFunc("INSTR", expr2, expr1), SqlProducerHelper.mkInt(0));
			}
			else if (formatType.isMssql())
			{
				return SqlProducerHelper.mkFunc("CHARINDEX", expr1, expr2);
			}
			else if (formatType.isDb2())
			{
				return SQL.mkIfElse(SQL.mkCmpExpr(SqlProducerHelper.mkFunc("LENGTH", expr1), SQL.ZERO_EXPR, CmpKind.createEq()), SQL.ZERO_EXPR, SqlProducerHelper.mkFunc("LOCATE", expr1, expr2));
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createStrPos());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// Subtracts expr1 from expr2, renders that DB2 difference as CHAR and passes it to
		/// TIMESTAMPDIFF with the numeric interval code the helper returns for part. Listed parts
		/// use the result as is, milliseconds divide it by 1000, and any other part throws.
		/// </summary>
		private static SqlExpr getDb2DateDiff(SqlExpr expr1, SqlExpr expr2, DatePart part)
		{
            SqlExpr subExpr = SqlExpr.mkBinaryExpr(expr2, expr1, SqlBinaryOp.createArith(SqlArithOp.createSubtract()));
			SqlExpr datepart = SqlProducerHelper.getDb2DatePartNb(part);
			SqlExpr funcExpr = SqlProducerHelper.mkFunc("TIMESTAMPDIFF", datepart, SqlProducerHelper.mkFunc("CHAR", subExpr));
			if (part.isDay() || part.isDayofyear() || part.isHour() || part.isMinute() || part.isMonth() || part.isQuarter() || part.isSecond() || part.isWeek() || part.isYear())
			{
				// no modification needed
			}
			else if (part.isMilis())
			{
                  funcExpr = SqlExpr.mkBinaryExpr(funcExpr, SqlProducerHelper.mkInt(1000), SqlBinaryOp.createArith(SqlArithOp.createDivide()));
			}
			else
			{
				throw Err.errM(part);
			}
			SqlExpr res = funcExpr;
			return res;
		}

		/// <summary>
		/// Returns the last expr2 characters of expr1.
		/// </summary>
		private static SqlExpr createStrSuffix(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			if (formatType.isOracle())
			{
				return mkOracleStrSuffix(expr1, expr2);
			}
			else if (formatType.isMssql())
			{
				return SqlProducerHelper.mkFunc("RIGHT", expr1, SqlProducerHelper.mkCheckLen(expr2));
			}
			else if (formatType.isDb2())
			{
				return mkDb2StrSuffix(expr1, expr2);
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createStrSuffix());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		private static SqlExpr mkDb2StrSuffix(SqlExpr expr1, SqlExpr expr2)
		{
            // The start position is LENGTH(s) - n + 1: for 'abcdef' and n = 2 that is 6 - 2 + 1 =
            // 5, giving 'ef'.
            SqlExpr subtraction = SqlExpr.mkBinaryExpr(SqlExpr.mkBinaryExpr(SqlProducerHelper.mkFunc("LENGTH", expr1), expr2, SqlBinaryOp.createArith(SqlArithOp.createSubtract())), SQL.ONE_EXPR, SqlBinaryOp.createArith(SqlArithOp.createAdd()));
			SqlExpr res = SqlProducerHelper.mkDb2SubStr(expr1, subtraction, true, expr2, true);
			return res;
		}

		/// <summary>
		/// Returns the first expr2 characters of expr1, starting at position 1.
		/// </summary>
		private static SqlExpr createStrPrefix(SqlExpr expr1, SqlExpr expr2, SqlFormatType formatType)
		{
			if (formatType.isOracle())
			{
				return SqlProducerHelper.mkFunc("SUBSTR", expr1, SQL.ONE_EXPR, expr2);
			}
			else if (formatType.isMssql())
			{
				return SqlProducerHelper.mkFunc("LEFT", expr1, SqlProducerHelper.mkCheckLen(expr2));
			}
			else if (formatType.isDb2())
			{
				return SqlProducerHelper.mkDb2SubStr(expr1, SQL.ONE_EXPR, false, expr2, true);
			}
			else if (formatType.isOdbc())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createStrPrefix());
			}
			else
			{
				throw Err.errM(formatType);
			}
		}

		/// <summary>
		/// Both operands are turned into predicates before combining, and the result is wrapped
		/// back as an SqlExpr so it can be an operand of a further binary expression. createAnd
		/// does the same with AND.
		/// </summary>
		private static SqlExpr createOr(SqlExpr expr1, SqlExpr expr2)
		{
			Predicate predicate1 = SQL.mkPredicate(expr1);
			Predicate predicate2 = SQL.mkPredicate(expr2);
			SqlExpr res = SqlExpr.createPredicate(SQL.mkOr(predicate1, predicate2));
			return res;
		}

		private static SqlExpr createAnd(SqlExpr expr1, SqlExpr expr2)
		{
			Predicate predicate1 = SQL.mkPredicate(expr1);
			Predicate predicate2 = SQL.mkPredicate(expr2);
			SqlExpr res = SqlExpr.createPredicate(SQL.mkAnd(predicate1, predicate2));
			return res;
		}

		/// <summary>
		/// The infix expression is built before the dialect check; the ODBC branch discards it and
		/// rebuilds from the same operator.
		/// </summary>
		private static SqlExpr createArith(SqlExpr expr1, SqlExpr expr2, BinaryExprKind kind, SqlDataType type1, SqlDataType type2, SqlFormatType formatType)
		{
			SqlArithOp op = SQLConv.toSQLArith(kind);
			SqlBinaryOp opcode = SqlBinaryOp.createArith(op);
			SqlExpr e = SQL.mkBinaryExpr(expr1, expr2, opcode);
			if (formatType.isOracle())
			{
				// Oracle '/' on two integers keeps the fraction, so TRUNC cuts toward zero: 7/2 =
				// 3.5 gives 3, and -7/2 gives -3. Because of short-circuiting, isInteger, which
				// can throw, is evaluated only for division.
				if (isDiv(kind) && isInteger(type1) && isInteger(type2))
				{
					return SqlProducerHelper.mkFunc("TRUNC", e);
				}
			}
			else if (formatType.isDb2() || formatType.isMssql())
			{
			}
			else if (formatType.isOdbc())
			{
				return createClientSideArith(expr1, expr2, op);
			}
			else
			{
				throw Err.errM(formatType);
			}
			return e;
		}

		/// <summary>
		/// Maps the SQL arithmetic operator back to the matching client-side kind; any other
		/// operator throws.
		/// </summary>
		private static SqlExpr createClientSideArith(SqlExpr expr1, SqlExpr expr2, SqlArithOp op)
		{
			if (op.isAdd())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createAdd());
			}
			else if (op.isSubtract())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createSub());
			}
			else if (op.isMultiply())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createMul());
			}
			else if (op.isDivide())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createDiv());
			}
			else if (op.isModulo())
			{
				return mkClientSide(expr1, expr2, ClientSideBinaryExprKind.createMod());
			}
			else
			{
				throw Err.errM(op);
			}
		}

		private static bool isDiv(BinaryExprKind kind)
		{
			return kind.eq(BinaryExprKind.createDiv());
		}

		/// <summary>
		/// Types outside the listed kinds throw rather than count as non-integer.
		/// </summary>
		private static bool isInteger(SqlDataType type)
		{
			bool res;
			if (type.isInteger())
			{
				res = true;
			}
			else if (type.isBoolean()
				|| type.isDatetime()
				|| type.isDecimal()
				|| type.isString()
				|| type.isDate())
			{
				res = false;
			}
			else
			{
				throw ODLSqlErr.err();
			}

			return res;
		}

		private static SqlExpr mkOracleStrSuffix(SqlExpr expr1, SqlExpr expr2)
		{
			/*
            * SUBSTR(expr1, - expr2)
			* WHEN LENGTH(expr1) < expr2  THEN expr1,
			* WHEN expr2 < 1 THEN ''
			* 
			*/
			SqlExpr substrExpr = SqlProducerHelper.mkFunc("SUBSTR", expr1, mkNeg(expr2));
			// Rules are tried in order before the SUBSTR default. Oracle SUBSTR with a negative
			// start counts from the end, so SUBSTR('abcdef', -2) is 'ef'. When the count exceeds
			// the length, the first rule returns the whole string. A count below 1 hits the second
			// rule.
			CaseSearchedRules rules = CaseSearchedRules.EMPTY;

			Predicate predicate1 = Predicate.mkComparision(SqlProducerHelper.mkFunc("LENGTH", expr1), expr2, CmpKind.createLt());
			Predicate predicate2 = Predicate.mkComparision(expr2, SqlProducerHelper.mkInt(1), CmpKind.createLt());

			rules = rules.add(CaseSearchedRule.create(Predicate.createConjunction(PredicateList.EMPTY.add(predicate1)), expr1));
			rules = rules.add(CaseSearchedRule.create(Predicate.createConjunction(PredicateList.EMPTY.add(predicate2)), SqlExpr.createConstant(SqlConstant.createStringValue(""))));
			SqlExpr case_searched = SqlExpr.mkCaseSearched(rules, substrExpr);
			return case_searched;
		}

		/// <summary>
		/// Each part is computed as expr2 minus expr1. Year is the difference of year fields alone,
		/// so 2023-12-31 to 2024-01-01 gives 1. Quarter, month and week add field differences to
		/// year differences times 4, 12 or 52. Day compares dates truncated to the day.
		/// </summary>
		private static SqlExpr getOracleDateDiff(SqlExpr expr1, SqlExpr expr2, DatePart part)
		{
			if (part.isYear())
			{
				return mkBarePartDiff(expr1, expr2, DatePart.createYear());
			}
			else if (part.isQuarter())
			{
				return mkFactorDiff(expr1, expr2, part, 4);
			}
			else if (part.isMonth())
			{
				return mkFactorDiff(expr1, expr2, part, 12);
			}
			else if (part.isDayofyear() || part.isDay())
			{
				return mkOracleDayDiff(expr1, expr2);
			}
			else if (part.isWeek())
			{
				return mkFactorDiff(expr1, expr2, part, 52);
			}
			else if (part.isHour() || part.isMinute())
			{
				// Truncating both sides to the hour or minute first counts boundaries crossed:
				// 10:59 to 11:01 gives (11:00 - 10:00) = 1/24 day, times 24, which is 1 hour.
				return mkRound(mkMul(mkSub(mkTrunc(expr2, part), mkTrunc(expr1, part)), getDayMulFactor(part)));
			}
			else if (part.isSecond())
			{
				return mkRound(mkMul(mkSub(mkDateCast(expr2), mkDateCast(expr1)), getDayMulFactor(part)));
			}
			else if (part.isMilis())
			{
				// Whole seconds come from DATE casts, which carry no fraction. The millisecond
				// fields of both values are then subtracted and added on.
				return mkAdd(mkRound(mkMul(mkSub(mkDateCast(expr2), mkDateCast(expr1)), getDayMulFactor(part))), mkSub(SqlProducerHelper.oracleDatePart(expr2, DatePart.createMilis()), SqlProducerHelper.oracleDatePart(expr1, DatePart.createMilis())));
			}
			else
			{
				throw Err.errM(part);
			}
		}

		/// <summary>
		/// From Q4 2023 to Q1 2024: 1 year * 4 + (1 - 4) = 1 quarter. Months work the same way: 1 *
		/// 12 + (1 - 12) = 1.
		/// </summary>
		private static SqlExpr mkFactorDiff(SqlExpr expr1, SqlExpr expr2, DatePart part, int factor)
		{
			SqlExpr baseDiff = mkBarePartDiff(expr1, expr2, DatePart.createYear());
			return mkMulPartFactorDiff(expr1, expr2, part, factor, baseDiff);
		}

		private static SqlExpr mkMulPartFactorDiff(SqlExpr expr1, SqlExpr expr2, DatePart part, int factor, SqlExpr baseDiff)
		{
			SqlExpr pdiff = mkBarePartDiff(expr1, expr2, part);
			return mkAdd(mkMul(baseDiff, SqlProducerHelper.mkInt(factor)), pdiff);
		}

		private static SqlExpr mkOracleDayDiff(SqlExpr expr1, SqlExpr expr2)
		{
			return mkSub(mkTrunc(expr2, DatePart.createDay()), mkTrunc(expr1, DatePart.createDay()));
		}

		private static SqlExpr mkBarePartDiff(SqlExpr expr1, SqlExpr expr2, DatePart part)
		{
			return mkSub(SqlProducerHelper.oracleDatePart(expr2, part), SqlProducerHelper.oracleDatePart(expr1, part));
		}

		/// <summary>
		/// Casts to DATE and truncates with the Oracle format element the helper gives for part.
		/// </summary>
		private static SqlExpr mkTrunc(SqlExpr expr, DatePart part)
		{
			return SqlProducerHelper.mkFunc("TRUNC", mkDateCast(expr), SqlProducerHelper.mkString(SqlProducerHelper.getOracleDatetimeFormatElement(part)));
		}

		/// <summary>
		/// Day differences multiplied by 24, 1440 and so on may land slightly off an integer, so
		/// the product is rounded to 0 decimals.
		/// </summary>
		private static SqlExpr mkRound(SqlExpr expr)
		{
              return SqlProducerHelper.mkFunc("ROUND", expr, SqlProducerHelper.mkInt(0));
		}

		private static SqlExpr mkSub(SqlExpr expr1, SqlExpr expr2)
		{
              return SqlExpr.mkBinaryExpr(expr1, expr2, SqlBinaryOp.createArith(SqlArithOp.createSubtract()));
		}

		/// <summary>
		/// Gives the number of part units per day, used to scale an Oracle day difference. Calendar
		/// parts get 0 and day parts 1.
		/// </summary>
		private static SqlExpr getDayMulFactor(DatePart part)
		{
			SqlExpr res;
			if (part.isYear() || part.isQuarter() || part.isMonth() || part.isWeek())
			{
				res = SqlProducerHelper.mkInt(0);
			}
			else if (part.isDayofyear() || part.isDay())
			{
				res = SqlProducerHelper.mkInt(1);
			}
			else if (part.isHour())
			{
				res = SqlProducerHelper.mkInt(24);
			}
			else if (part.isMinute())
			{
				res = SqlProducerHelper.mkInt(1440);
			}
			else if (part.isSecond())
			{
				res = SqlProducerHelper.mkInt(24 * 60 * 60);
			}
			else if (part.isMilis())
			{
				res = SqlProducerHelper.mkInt(24 * 60 * 60 * 1000);
			}
			else
			{

				throw Err.errM(part);
			}
			return res;
		}

		private static SqlExpr mkNeg(SqlExpr expr)
		{
              return SqlExpr.mkUnaryExpr(expr, SqlUnaryOp.createNegation());
		}

		/// <summary>
		/// Fixed-length parts become an Oracle interval added to the date. Month and quarter have
		/// no interval here (tryGetInterval returns null) and go through ADD_MONTHS.
		/// </summary>
		private static SqlExpr mkOracleDateAdd(SqlExpr date, SqlExpr num, DatePart part)
		{
			SqlExpr interval = tryGetInterval(part, num);
			if (interval != null)
			{
				return mkAdd(date, interval);
			}
			else
			{
				return mkOracleMonthAdd(part, date, num);
			}
		}

		/// <summary>
		/// ADD_MONTHS works on a DATE cast, which has no fractional seconds. The result is cast
		/// back to timestamp, and the original value's millisecond field is added again through the
		/// Milis interval path. A quarter is num * 3 months.
		/// </summary>
		private static SqlExpr mkOracleMonthAdd(DatePart part, SqlExpr expr, SqlExpr num)
		{
			if (part.isQuarter())
			{
				return mkOracleDateAdd(SqlProducerHelper.mkTimestampCast(SqlProducerHelper.mkFunc("ADD_MONTHS", mkDateCast(expr), mkMul(num, SqlProducerHelper.mkInt(3)))), SqlProducerHelper.oracleDatePart(expr, DatePart.createMilis()), DatePart.createMilis());
			}
			else if (part.isMonth())
			{
				return mkOracleDateAdd(SqlProducerHelper.mkTimestampCast(SqlProducerHelper.mkFunc("ADD_MONTHS", mkDateCast(expr), num)), SqlProducerHelper.oracleDatePart(expr, DatePart.createMilis()), DatePart.createMilis());
			}
			else if (part.isYear() || part.isDayofyear() || part.isDay() || part.isWeek() || part.isHour() || part.isMinute() || part.isSecond() || part.isMilis())
			{
				// These parts get an interval from tryGetInterval, so mkOracleDateAdd does not
				// route them here; reaching this throws.
				throw ODLSqlErr.err();
			}
			else
			{
				throw Err.errM(part);
			}
		}

		/// <summary>
		/// Returns null only for month and quarter. A week becomes num * 7 days. Milliseconds are
		/// divided by 1000 into seconds, so 1500 becomes 1.5 SECOND.
		/// </summary>
		private static SqlExpr tryGetInterval(DatePart part, SqlExpr num)
		{
			if (part.isYear())
			{
				return SqlProducerHelper.mkFunc("NUMTOYMINTERVAL", num, SqlProducerHelper.mkString("YEAR"));
			}
			else if (part.isQuarter() || part.isMonth())
			{
				return null;
			}
			else if (part.isDayofyear() || part.isDay())
			{
				return SqlProducerHelper.mkFunc("NUMTODSINTERVAL", num, SqlProducerHelper.mkString("DAY"));
			}
			else if (part.isWeek())
			{
				SqlExpr numDays = mkMul(num, SqlProducerHelper.mkInt(7));
				return SqlProducerHelper.mkFunc("NUMTODSINTERVAL", numDays, SqlProducerHelper.mkString("DAY"));
			}
			else if (part.isHour())
			{
				return SqlProducerHelper.mkFunc("NUMTODSINTERVAL", num, SqlProducerHelper.mkString("HOUR"));
			}
			else if (part.isMinute())
			{
				return SqlProducerHelper.mkFunc("NUMTODSINTERVAL", num, SqlProducerHelper.mkString("MINUTE"));
			}
			else if (part.isSecond())
			{
				return SqlProducerHelper.mkFunc("NUMTODSINTERVAL", num, SqlProducerHelper.mkString("SECOND"));
			}
			else if (part.isMilis())
			{
				SqlExpr nMicros = mkDiv(num, SqlProducerHelper.mkInt(1000));
				return SqlProducerHelper.mkFunc("NUMTODSINTERVAL", nMicros, SqlProducerHelper.mkString("SECOND"));
			}
			else
			{
				throw Err.errM(part);
			}
		}

		private static SqlExpr mkDiv(SqlExpr expr1, SqlExpr expr2)
		{
              return SqlExpr.mkBinaryExpr(expr1, expr2, SqlBinaryOp.createArith(SqlArithOp.createDivide()));
		}

		private static SqlExpr mkMul(SqlExpr expr1, SqlExpr expr2)
		{
              return SqlExpr.mkBinaryExpr(expr1, expr2, SqlBinaryOp.createArith(SqlArithOp.createMultiply()));
		}

		private static SqlExpr mkDateCast(SqlExpr expr)
		{
              // Subtracts half a second from the value before casting it to DATE. Every Oracle
              // DATE cast in this class goes through here.
              return SqlExpr.mkCast(mkSub(expr, SqlProducerHelper.mkFunc("NUMTODSINTERVAL", SqlExpr.createConstant(SqlConstant.createNumberValue("0.5")), SqlProducerHelper.mkString("SECOND"))), "DATE");
		}

		private static SqlExpr mkAdd(SqlExpr expr1, SqlExpr expr2)
		{
			return SqlExpr.mkBinaryExpr(expr1, expr2, SqlBinaryOp.createArith(SqlArithOp.createAdd()));
		}

		/// <summary>
		/// Every ODBC branch in the builders ends here. It packages both operand expressions and
		/// the kind into one client-side binary node, wrapped as an SqlExpr.
		/// </summary>
		private static SqlExpr mkClientSide(SqlExpr sqlExpr1, 
			SqlExpr sqlExpr2,
			ClientSideBinaryExprKind binaryKind)
		{
			return SqlExpr.createClientSideSqlExpr(
				ClientSideSqlExpr.createBinaryExpr(
				ClientSideBinaryValueExpr.create(sqlExpr1, sqlExpr2, binaryKind)));
		}
	}
}
