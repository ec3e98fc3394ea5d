/*
 * Builds the parser's result values: value expressions from an operator and two operands, option
 * wrappers that hold either a position-tagged item or an error description, and date parts from
 * their keyword names. createExprWithPos sends the concat operator to createConcatExpr, which
 * flattens operands through ParserHelper.tryGetInfixConcatExprs into one infix string-concat
 * multi-expression. Every other operator goes through createBinaryKind to form a BinaryValueExpr.
 * Each error factory builds an ExprErrorDescr from the source text, position, error type and an
 * optional environment stack. The helper keeps no state.
 */
using System;

namespace genrap.manip.impl.expr.parser
{
    public class ExprCreateHelper
    {
		/// <summary>
		/// Maps a parser operator to a BinaryExprKind. The six comparison operators (equal, not
		/// equal, greater than, greater or equal, less than, less or equal) all become a Cmp kind
		/// carrying the matching CmpExprKind. Concat, neg and not have no binary kind here and
		/// throw internalError. An operator matching none of the tests throws inconsistentSchema.
		/// </summary>
		static private genrap.odl.intf.types.expr.BinaryExprKind createBinaryKind(genrap.manip.impl.types.ExprOperator op)
		{
			genrap.odl.intf.types.expr.BinaryExprKind result;
			// Concat is rejected because createExprWithPos routes it to createConcatExpr before
			// calling here, so reaching this branch means the caller took the wrong path.
			if (op.isConcat())
				throw genrap.manip.impl.err.ManipErrors.internalError();
			if (op.isNeg())
				throw genrap.manip.impl.err.ManipErrors.internalError();
			if (op.isAdd())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createAdd();
			else if (op.isAnd())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createAnd();
			else if (op.isDiv())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createDiv();
			else if (op.isEqual())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createCmp(genrap.odl.intf.types.expr.CmpExprKind.createEq());
			else if (op.isGt())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createCmp(genrap.odl.intf.types.expr.CmpExprKind.createGt());
			else if (op.isGtEqual())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createCmp(genrap.odl.intf.types.expr.CmpExprKind.createGeq());
			else if (op.isLt())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createCmp(genrap.odl.intf.types.expr.CmpExprKind.createLt());
			else if (op.isLtEqual())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createCmp(genrap.odl.intf.types.expr.CmpExprKind.createLeq());
			else if (op.isMul())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createMul();
			else if (op.isNot())
				throw genrap.manip.impl.err.ManipErrors.internalError();
			else if (op.isNotEqual())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createCmp(genrap.odl.intf.types.expr.CmpExprKind.createNeq());
			else if (op.isOr())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createOr();
			else if (op.isSub())
				result = genrap.odl.intf.types.expr.BinaryExprKind.createSub();
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			// result is assigned on every branch that does not throw, so it is always set here.
			return result;
		}

		static public genrap.manip.impl.types.ValueExprOption createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr valExpr, int pos)
		{
			return genrap.manip.impl.types.ValueExprOption.createExpr(genrap.manip.impl.types.ValueExprWithPos.create(valExpr, pos));
		}

		/// <summary>
		/// The position passed in becomes the position of the combined expression. The positions of
		/// ex1 and ex2 are dropped; only their value expressions are kept.
		/// </summary>
		static public genrap.manip.impl.types.ValueExprWithPos createExprWithPos(genrap.manip.impl.types.ValueExprWithPos ex1, genrap.manip.impl.types.ExprOperator op, genrap.manip.impl.types.ValueExprWithPos ex2, int pos)
		{
			genrap.manip.impl.types.ValueExprWithPos result;
			// Compares by value against a freshly created concat operator instead of calling
			// op.isConcat().
			if (op.eq(genrap.manip.impl.types.ExprOperator.createConcat()))
				result = genrap.manip.impl.types.ValueExprWithPos.create(createConcatExpr(ex1.getValExpr(), ex2.getValExpr()), pos);
			else
				result = genrap.manip.impl.types.ValueExprWithPos.create(genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr.create(ex1.getValExpr(), ex2.getValExpr(), createBinaryKind(op))), pos);
			return result;
		}

		/// <summary>
		/// Flattens chained concatenation. For example, if tryGetInfixConcatExprs returns [a, b]
		/// for valExpr1 and null for c, the result is one multi-expression [a, b, c] rather than a
		/// nested one.
		/// </summary>
		static private genrap.odl.intf.types.expr.ValueExpr createConcatExpr(genrap.odl.intf.types.expr.ValueExpr valExpr1, genrap.odl.intf.types.expr.ValueExpr valExpr2)
		{
			// Building starts from the shared EMPTY list. concat and add return a new list that
			// must be assigned back, so EMPTY itself is not changed here.
			genrap.odl.intf.types.expr.ValueExprs exprs = genrap.odl.intf.types.expr.ValueExprs.EMPTY;
			genrap.odl.intf.types.expr.ValueExprs temp = ParserHelper.tryGetInfixConcatExprs(valExpr1);
			// The object cast forces a reference null check, bypassing any overloaded == operator
			// on ValueExprs.
			if ((object)temp != null)
				exprs = exprs.concat(temp);
			else
				exprs = exprs.add(valExpr1);
			// The right operand is handled after the left one, so the original left-to-right order
			// of the operands is kept in the list.
			temp = ParserHelper.tryGetInfixConcatExprs(valExpr2);
			if ((object)temp != null)
				exprs = exprs.concat(temp);
			else
				exprs = exprs.add(valExpr2);
			return genrap.odl.intf.types.expr.ValueExpr.mkMultiExpr(exprs, genrap.odl.intf.types.expr.MultiExprKind.createInfixStrCat());
		}

		/// <summary>
		/// The error factories that follow differ only in which option type wraps the
		/// ExprErrorDescr. stackOrNull may be null, as the overload without a stack shows.
		/// </summary>
		static public genrap.manip.impl.types.AggregationExprOption createAggrExprOptError(string expr, int pos, genrap.manip.intf.types.ExprErrorType error, genrap.odl.intf.types.query.EnvStack stackOrNull)
		{
			return genrap.manip.impl.types.AggregationExprOption.createError(genrap.manip.intf.types.ExprErrorDescr.create(expr, pos, error, stackOrNull));
		}

		static public genrap.manip.impl.types.ForExprOption createForExprOptError(string expr, int pos, genrap.manip.intf.types.ExprErrorType error, genrap.odl.intf.types.query.EnvStack stackOrNull)
		{
			return genrap.manip.impl.types.ForExprOption.createError(genrap.manip.intf.types.ExprErrorDescr.create(expr, pos, error, stackOrNull));
		}

		static public genrap.manip.impl.types.ValueExprOption createValueExprOptError(string expr, int pos, genrap.manip.intf.types.ExprErrorType error, genrap.odl.intf.types.query.EnvStack stackOrNull)
		{
			return genrap.manip.impl.types.ValueExprOption.createError(genrap.manip.intf.types.ExprErrorDescr.create(expr, pos, error, stackOrNull));
		}

		/// <summary>
		/// Convenience overload for errors with no environment stack. The null is cast to pick the
		/// EnvStack parameter of ExprErrorDescr.create.
		/// </summary>
		static public genrap.manip.impl.types.ValueExprOption createValueExprOptError(string expr, int pos, genrap.manip.intf.types.ExprErrorType error)
		{
			return genrap.manip.impl.types.ValueExprOption.createError(genrap.manip.intf.types.ExprErrorDescr.create(expr, pos, error, (genrap.odl.intf.types.query.EnvStack)null));
		}

		static public genrap.manip.impl.types.ExprErrorOption createExprError(string expr, int pos, genrap.manip.intf.types.ExprErrorType error, genrap.odl.intf.types.query.EnvStack stackOrNull)
		{
			return genrap.manip.impl.types.ExprErrorOption.createError(genrap.manip.intf.types.ExprErrorDescr.create(expr, pos, error, stackOrNull));
		}

		static public genrap.manip.impl.types.LocalExprKindOption createLocalExprKindOpt(genrap.manip.impl.types.ParsedLocalExpr lExprKind, int pos)
		{
			return genrap.manip.impl.types.LocalExprKindOption.createExpr(genrap.manip.impl.types.LocalExprWithPos.create(lExprKind, pos));
		}

		static private genrap.manip.impl.types.DatePartOption createDatePartOpt(genrap.odl.intf.types.expr.DatePart datePart, int pos)
		{
			return genrap.manip.impl.types.DatePartOption.createExpr(genrap.manip.impl.types.DatePartWithPos.create(datePart, pos));
		}

		static public genrap.manip.impl.types.ValueExprsOption createValueExprsOpt(genrap.odl.intf.types.expr.ValueExprs valExprs, int pos)
		{
			return genrap.manip.impl.types.ValueExprsOption.createExprs(genrap.manip.impl.types.ValueExprsWithPos.create(valExprs, pos));
		}

		/// <summary>
		/// Date-time literals are trimmed of surrounding whitespace. The decimal, integer and
		/// string versions below return their text unchanged.
		/// </summary>
		static public string createDateTimeValue(string expr)
		{
			return com.ms.vjsharp.lang.StringImpl.trim(expr);
		}

		static public string createDecimalValue(string expr)
		{
			return expr;
		}

		static public string createIntegerValue(string expr)
		{
			return expr;
		}

		static public string createStringValue(string expr)
		{
			return expr;
		}

		/// <summary>
		/// Matching uses string.Equals, which is ordinal and case-sensitive, so "Year" or "MONTH"
		/// falls through to the error branch. A null name and an unrecognized name both produce
		/// PARSE_ERR_UNKNOWN_DATE_PART at pos, with no environment stack.
		/// </summary>
		static public genrap.manip.impl.types.DatePartOption createDatePart(string typeOrNull, string expr, int pos)
		{
			genrap.manip.impl.types.DatePartOption result;
			if (typeOrNull == null)
				result = genrap.manip.impl.types.DatePartOption.createError(genrap.manip.intf.types.ExprErrorDescr.create(expr, pos, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_UNKNOWN_DATE_PART, (genrap.odl.intf.types.query.EnvStack)null));
			else if (typeOrNull.Equals("year"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createYear(), pos);
			else if (typeOrNull.Equals("quarter"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createQuarter(), pos);
			else if (typeOrNull.Equals("month"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createMonth(), pos);
			else if (typeOrNull.Equals("dayofyear"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createDayofyear(), pos);
			else if (typeOrNull.Equals("day"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createDay(), pos);
			else if (typeOrNull.Equals("week"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createWeek(), pos);
			else if (typeOrNull.Equals("hour"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createHour(), pos);
			else if (typeOrNull.Equals("minute"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createMinute(), pos);
			else if (typeOrNull.Equals("second"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createSecond(), pos);
			else if (typeOrNull.Equals("milis"))
				result = createDatePartOpt(genrap.odl.intf.types.expr.DatePart.createMilis(), pos);
			else
				result = genrap.manip.impl.types.DatePartOption.createError(genrap.manip.intf.types.ExprErrorDescr.create(expr, pos, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_UNKNOWN_DATE_PART, (genrap.odl.intf.types.query.EnvStack)null));
			return result;
		}

		public ExprCreateHelper() 
		{
		}

		/// <summary>
		/// Hides object.MemberwiseClone with a public virtual version. ObjectImpl.clone(this) runs
		/// first, its return value is discarded, and the shallow copy from the base method is
		/// returned.
		/// </summary>
		public new virtual object MemberwiseClone() 
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override string ToString() 
		{
			// The string form comes from ObjectImpl.jloToString rather than from the default
			// object.ToString.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

    }
}
