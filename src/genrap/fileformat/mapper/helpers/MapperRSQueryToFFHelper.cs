/*
 * Rebuilds expression trees from the genrap.odl.intf expression types as the same-named types in
 * genrap.fileformat.types.expr, one node at a time. Each public map overload handles one node kind
 * and hands child expressions back to MapperRSQueryToFF.map, so the two classes call each other
 * until the leaves are reached. Kind tags are translated by overloads that test each is-predicate
 * in turn and call the matching create factory. User functions, attribute references and data
 * types go to MapperErschemaToFF and MapperOdlToFF, and an unmatched kind raises
 * ocean.common.Err.errM with the input.
 */
using genrap.fileformat.types.expr;

namespace genrap.fileformat.mapper.helpers
{
	/// <summary>
	/// Every method is static and named map, so the overload is chosen from the argument's static
	/// type. For example, map(u.getKind()) reaches the unary kind translator.
	/// </summary>
	public class MapperRSQueryToFFHelper
	{

		/// <summary>
		/// The value is either a nested for-expression, which is mapped by MapperRSQueryToFF, or a
		/// reference, which is passed to createRef exactly as asRef returns it.
		/// </summary>
		public static ForExprVal map(genrap.odl.intf.types.expr.ForExprVal f)
		{
			ForExprVal res;

			if (f.isForExpr()) {
				res = ForExprVal.createForExpr(MapperRSQueryToFF.map(f.asForExpr()));
			} else if (f.isRef()) {
				res = ForExprVal.createRef(f.asRef());
			} else {
				// This is reached only when the value is neither a for-expression nor a reference,
				// and the input is handed to errM.
				throw ocean.common.Err.errM(f);
			}

			return res;

		}

		/// <summary>
		/// The operand is mapped before the operator kind, and create receives them in that order.
		/// </summary>
		public static UnaryValueExpr map(genrap.odl.intf.types.expr.UnaryValueExpr u)
		{
			UnaryValueExpr res = UnaryValueExpr.create(MapperRSQueryToFF.map(u
				.getExpr()), map(u.getKind()));

			return res;
		}

		/// <summary>
		/// The branches are tested top to bottom and the first true predicate wins. A source kind
		/// with no branch here falls through to the throw, so a new unary operator needs its own
		/// case.
		/// </summary>
		private static UnaryExprKind map(genrap.odl.intf.types.expr.UnaryExprKind u)
		{
			UnaryExprKind res;

			if (u.isNeg()) {
				res = UnaryExprKind.createNeg();
			}
			else if (u.isNot()) {
				res = UnaryExprKind.createNot();
			}
			else if (u.isStrLen()) {
				res = UnaryExprKind.createStrLen();
			}
			else if (u.isToString()) {
				res = UnaryExprKind.createToString();
			}
			else if (u.isRound()) {
				res = UnaryExprKind.createRound();
			}
			else if (u.isToDecimal()) {
				res = UnaryExprKind.createToDecimal();
			}
			else if (u.isToInteger()) {
				res = UnaryExprKind.createToInteger();
			}
			else if (u.isDatePart()) {
				// DatePart is the only unary kind with a payload, and that payload is translated
				// by the private DatePart overload below.
				res = UnaryExprKind.createDatePart(map(u.asDatePart()));
			}
			else if (u.isIsNull()) {
				res = UnaryExprKind.createIsNull();
			}
			else if (u.isExtractDate()) {
				res = UnaryExprKind.createExtractDate();
			}
			else if (u.isExtractTime()) {
				res = UnaryExprKind.createExtractTime();
			}
			else if (u.isExp()) {
				res = UnaryExprKind.createExp();
			}
			else if (u.isAbs()) {
				res = UnaryExprKind.createAbs();
			}
			else if (u.isLn()) {
				res = UnaryExprKind.createLn();
			}
			else if (u.isSqrt()) {
				res = UnaryExprKind.createSqrt();
			}
			else if (u.isSign()) {
				res = UnaryExprKind.createSign();
			}
			else if (u.isSin()) {
				res = UnaryExprKind.createSin();
			}
			else if (u.isCos()) {
				res = UnaryExprKind.createCos();
			}
			else if (u.isTan()) {
				res = UnaryExprKind.createTan();
			}
			else if (u.isCot()) {
				res = UnaryExprKind.createCot();
			}
			else if (u.isToDegrees()) {
				res = UnaryExprKind.createToDegrees();
			}
			else if (u.isToRadians()) {
				res = UnaryExprKind.createToRadians();
			}
			else if (u.isLog2()) {
				res = UnaryExprKind.createLog2();
			}
			else if (u.isLog10()) {
				res = UnaryExprKind.createLog10();
			}
			else if (u.isSqr()) {
				res = UnaryExprKind.createSqr();
			}
			else if (u.isCube()) {
				res = UnaryExprKind.createCube();
			}
			else if (u.isCbrt()) {
				res = UnaryExprKind.createCbrt();
			}
			else if (u.isTrim()) {
				res = UnaryExprKind.createTrim();
			}
			else if (u.isLower()) {
				res = UnaryExprKind.createLower();
			}
			else if (u.isUpper()) {
				res = UnaryExprKind.createUpper();
			}
			else if (u.isCeil()) {
				res = UnaryExprKind.createCeil();
			}
			else if (u.isFloor()) {
				res = UnaryExprKind.createFloor();
			} else {
				throw ocean.common.Err.errM(u);
			}

			return res;
		}

		/// <summary>
		/// Ten date parts are recognised, from Year to Milis, and any other value throws.
		/// </summary>
		private static DatePart map(genrap.odl.intf.types.expr.DatePart d)
		{
			DatePart res;

			if (d.isYear()) {
				res = DatePart.createYear();
			}
			else if (d.isQuarter()) {
				res = DatePart.createQuarter();
			}
			else if (d.isMonth()) {
				res = DatePart.createMonth();
			}
			else if (d.isDayofyear()) {
				res = DatePart.createDayofyear();
			}
			else if (d.isDay()) {
				res = DatePart.createDay();
			}
			else if (d.isWeek()) {
				res = DatePart.createWeek();
			}
			else if (d.isHour()) {
				res = DatePart.createHour();
			}
			else if (d.isMinute()) {
				res = DatePart.createMinute();
			}
			else if (d.isSecond()) {
				res = DatePart.createSecond();
			}
			else if (d.isMilis()) {
				res = DatePart.createMilis();
			} else {
				throw ocean.common.Err.errM(d);
			}

			return res;

		}

		/// <summary>
		/// E1 and E2 keep their positions, which matters for order-sensitive kinds such as Sub, Div
		/// or StrPrefix.
		/// </summary>
		public static BinaryValueExpr map(genrap.odl.intf.types.expr.BinaryValueExpr b)
		{
			BinaryValueExpr res = BinaryValueExpr.create(MapperRSQueryToFF.map(b
				.getE1()), MapperRSQueryToFF.map(b.getE2()), map(b
				.getKind()));

			return res;
		}

		/// <summary>
		/// Unlike the unary and multi kind translators, this translator is public. Cmp, DateDiff
		/// and DateAdd are the only binary kinds that carry a payload.
		/// </summary>
		public static BinaryExprKind map(genrap.odl.intf.types.expr.BinaryExprKind b)
		{
			BinaryExprKind res;

			if (b.isAdd()) {
				res = BinaryExprKind.createAdd();
			}
			else if (b.isSub()) {
				res = BinaryExprKind.createSub();
			}
			else if (b.isMul()) {
				res = BinaryExprKind.createMul();
			}
			else if (b.isDiv()) {
				res = BinaryExprKind.createDiv();
			}
			else if (b.isAnd()) {
				res = BinaryExprKind.createAnd();
			}
			else if (b.isOr()) {
				res = BinaryExprKind.createOr();
			}
			else if (b.isNvl()) {
				res = BinaryExprKind.createNvl();
			}
			else if (b.isCmp()) {
				// The comparison operator is translated by the private CmpExprKind overload, which
				// accepts only the six operators Eq through Leq.
				res = BinaryExprKind.createCmp(map(b.asCmp()));
			}
			else if (b.isStrPrefix()) {
				res = BinaryExprKind.createStrPrefix();
			}
			else if (b.isStrSuffix()) {
				res = BinaryExprKind.createStrSuffix();
			}
			else if (b.isStrPos()) {
				res = BinaryExprKind.createStrPos();
			}
			else if (b.isDateDiff()) {
				// The DateDiff and DateAdd payloads are translated by whichever map overload
				// matches their type.
				res = BinaryExprKind.createDateDiff(map(b.asDateDiff()));
			}
			else if (b.isDateAdd()) {
				res = BinaryExprKind.createDateAdd(map(b.asDateAdd()));
			}
			else if (b.isPow()) {
				res = BinaryExprKind.createPow();
			}
			else if (b.isLog()) {
				res = BinaryExprKind.createLog();
			}
			else if (b.isRoot()) {
				res = BinaryExprKind.createRoot();
			}
			else if (b.isMod()) {
				res = BinaryExprKind.createMod();
			}
			else if (b.isDivide()) {
				res = BinaryExprKind.createDivide();
			}
			else if (b.isMinimum()) {
				res = BinaryExprKind.createMinimum();
			}
			else if (b.isMaximum()) {
				res = BinaryExprKind.createMaximum();
			}
			else if (b.isExtract()) {
				res = BinaryExprKind.createExtract();
			} else {
				throw ocean.common.Err.errM(b);
			}

			return res;
		}

		private static CmpExprKind map(genrap.odl.intf.types.expr.CmpExprKind c)
		{
			CmpExprKind res;

			if (c.isEq()) {
				res = CmpExprKind.createEq();
			}
			else if (c.isNeq()) {
				res = CmpExprKind.createNeq();
			}
			else if (c.isGt()) {
				res = CmpExprKind.createGt();
			}
			else if (c.isLt()) {
				res = CmpExprKind.createLt();
			}
			else if (c.isGeq()) {
				res = CmpExprKind.createGeq();
			}
			else if (c.isLeq()) {
				res = CmpExprKind.createLeq();
			} else {
				throw ocean.common.Err.errM(c);
			}

			return res;
		}

		/// <summary>
		/// The operand list is passed whole to MapperRSQueryToFF and then paired with the
		/// translated kind.
		/// </summary>
		public static MultiValueExpr map(genrap.odl.intf.types.expr.MultiValueExpr m)
		{
			MultiValueExpr res = MultiValueExpr.create(MapperRSQueryToFF.map(m
				.getExprs()), map(m.getKind()));

			return res;
		}

		private static MultiExprKind map(genrap.odl.intf.types.expr.MultiExprKind m)
		{
			MultiExprKind res;

			if (m.isSubstring()) {
				res = MultiExprKind.createSubstring();
			}
			else if (m.isInList()) {
				res = MultiExprKind.createInList();
			}
			else if (m.isIfElse()) {
				res = MultiExprKind.createIfElse();
			}
			else if (m.isUserFunc()) {
				// UserFunc is the only multi kind with a payload. The function it names is
				// translated by MapperErschemaToFF, not by this class.
				res = MultiExprKind.createUserFunc(MapperErschemaToFF.map(m
					.asUserFunc()));
			}
			else if (m.isToday()) {
				res = MultiExprKind.createToday();
			}
			else if (m.isCreateDate()) {
				res = MultiExprKind.createCreateDate();
			}
			else if (m.isCreateTime()) {
				res = MultiExprKind.createCreateTime();
			}
			else if (m.isStrCat()) {
				res = MultiExprKind.createStrCat();
			}
			else if (m.isInfixStrCat()) {
				res = MultiExprKind.createInfixStrCat();
			}
			else if (m.isReplace()) {
				res = MultiExprKind.createReplace();
			}
			else if (m.isLpad()) {
				res = MultiExprKind.createLpad();
			}
			else if (m.isRpad()) {
				res = MultiExprKind.createRpad();
			} else {
				throw ocean.common.Err.errM(m);
			}

			return res;
		}

		public static AttrValueExpr map(genrap.odl.intf.types.expr.AttrValueExpr a)
		{
			// The environment reference and link path go through MapperRSQueryToFF, and the
			// attribute reference goes through MapperErschemaToFF. The data type is always a new
			// String data type mapped by MapperOdlToFF, whatever the attribute's own type is.
			AttrValueExpr res = AttrValueExpr.create(MapperRSQueryToFF.map(a
				.getEnvRef()), MapperErschemaToFF.map(a.getAttrRef
				()), MapperRSQueryToFF.map(a.getLinkPath()), MapperOdlToFF.map(genrap.odl.intf.types.datatypes.DataType.createString
				()));

			return res;
		}

		/// <summary>
		/// The input comes from the query namespace rather than the expr namespace. The iterator,
		/// the expression and the function are each mapped separately.
		/// </summary>
		public static AggregationExpr map(genrap.odl.intf.types.query.AggregationExpr a)
		{
			AggregationExpr res = AggregationExpr.create(MapperRSQueryToFF.map(a
				.getIter()), MapperRSQueryToFF.map(a.getExpr()), 
				map(a.getAggrFunc()));

			return res;
		}

		/// <summary>
		/// Only Sum, Avg, Max and Min are recognised, and anything else throws.
		/// </summary>
		public static AggrFunction map(genrap.odl.intf.types.expr.AggrFunction a)
		{
			AggrFunction res;

			if (a.isSum()) {
				res = AggrFunction.createSum();
			}
			else if (a.isAvg()) {
				res = AggrFunction.createAvg();
			}
			else if (a.isMax()) {
				res = AggrFunction.createMax();
			}
			else if (a.isMin()) {
				res = AggrFunction.createMin();
			} else {
				throw ocean.common.Err.errM(a);
			}

			return res;
		}

		/// <summary>
		/// Here the iterator is translated by this class's own overload, chosen by its type, while
		/// the aggregated expression still goes through MapperRSQueryToFF.
		/// </summary>
		public static AggregationWithRefExpr map(genrap.odl.intf.types.expr.AggregationWithRefExpr a)
		{
			AggregationWithRefExpr res = AggregationWithRefExpr.create(map(a.getIter()), MapperRSQueryToFF.map(a
				.getExpr()), map(a.getAggrFunc()));

			return res;
		}
	}
}
