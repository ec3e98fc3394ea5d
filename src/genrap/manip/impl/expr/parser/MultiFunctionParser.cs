/*
 * Turns an already-parsed argument list for a multi-argument function into a value expression, or
 * into a positioned parse error when the argument count is wrong. createMulti picks one private
 * builder per function kind. Each builder checks the argument count and, if it fits, wraps the
 * arguments and a fresh kind object into a MultiValueExpr, then into a ValueExpr tagged with the
 * argument list's index. User functions are first looked up in the schema's function table, and
 * those returning a table are handed to ParserHelper instead of being wrapped here. Kind or
 * return-type cases that cannot be reported as a parse error are thrown as exceptions.
 */
using System;
namespace genrap.manip.impl.expr.parser {
	public class MultiFunctionParser {
		/// <summary>
		/// Checks run in a fixed if/else order and the first matching kind wins. Only the
		/// user-function branch receives schema, env, stream, ufn, exprs and pos; every other
		/// builder needs only the arguments and the expression text for its error message. A kind
		/// matching none of the branches throws inconsistentSchema, so a new function kind must be
		/// added to this chain.
		/// </summary>
		public static genrap.manip.impl.types.ValueExprOption createMulti(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr, genrap.odl.intf.types.expr.MultiExprKind kind, genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.QueryEnv env, genrap.manip.impl.expr.common.TokenStream stream, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExprDict exprs, System.Int32 pos) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (kind.isSubstring()) {
				valueExprOption = createSubStringFunc(@params, expr);
			}
			else if (kind.isInList()) {
				valueExprOption = createINFunc(@params, expr);
			}
			else if (kind.isIfElse()) {
				valueExprOption = createIfElseFunc(@params, expr);
			}
			else if (kind.isUserFunc()) {
				valueExprOption = createUserFunc(schema, env, stream, ufn, exprs, @params, pos, kind.asUserFunc());
			}
			else if (kind.isToday()) {
				valueExprOption = createTodayFunc(@params, expr);
			}
			else if (kind.isCreateDate()) {
				valueExprOption = createDate(@params, expr);
			}
			else if (kind.isCreateTime()) {
				valueExprOption = createTime(@params, expr);
			}
			else if (kind.isStrCat()) {
				valueExprOption = createStrCatFunc(@params, expr);
			}
			else if (kind.isInfixStrCat()) {
				// The infix concatenation kind is not built by this method: it throws wrongData,
				// so the caller gets an exception rather than an error ValueExprOption.
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else if (kind.isReplace()) {
				valueExprOption = createReplace(@params, expr);
			}
			else if (kind.isLpad()) {
				valueExprOption = createLpad(@params, expr);
			}
			else if (kind.isRpad()) {
				valueExprOption = createRpad(@params, expr);
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			return valueExprOption;
		}
		/// <summary>
		/// Accepts exactly three arguments. Two or four arguments give an error option at the
		/// argument list's index with the exact-3 message. Otherwise the arguments keep their order
		/// and are paired with a new Rpad kind.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createRpad(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			// A count mismatch is returned as an error option, not thrown, so the caller can
			// report it with the expression text and position.
			if (@params.getValExprs().size() != 3) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
			}
			else {
				genrap.odl.intf.types.expr.MultiValueExpr multiValueExpr = genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createRpad());
				genrap.odl.intf.types.expr.ValueExpr valueExpr = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(multiValueExpr);
				// The result's position is the argument list's index, not the start of the
				// function name.
				valueExprOption = genrap.manip.impl.types.ValueExprOption.createExpr(genrap.manip.impl.types.ValueExprWithPos.create(valueExpr, @params.getIx()));
			}
			return valueExprOption;
		}
		/// <summary>
		/// Same three-argument rule and build steps as createRpad, with the Lpad kind.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createLpad(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() != 3) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
			}
			else {
				genrap.odl.intf.types.expr.MultiValueExpr multiValueExpr = genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createLpad());
				genrap.odl.intf.types.expr.ValueExpr valueExpr = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(multiValueExpr);
				valueExprOption = genrap.manip.impl.types.ValueExprOption.createExpr(genrap.manip.impl.types.ValueExprWithPos.create(valueExpr, @params.getIx()));
			}
			return valueExprOption;
		}
		/// <summary>
		/// Same three-argument rule and build steps as createRpad, with the Replace kind.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createReplace(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() != 3) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
			}
			else {
				genrap.odl.intf.types.expr.MultiValueExpr multiValueExpr = genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createReplace());
				genrap.odl.intf.types.expr.ValueExpr valueExpr = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(multiValueExpr);
				valueExprOption = genrap.manip.impl.types.ValueExprOption.createExpr(genrap.manip.impl.types.ValueExprWithPos.create(valueExpr, @params.getIx()));
			}
			return valueExprOption;
		}
		/// <summary>
		/// The only builder in this class that requires exactly four arguments. Three or five
		/// arguments give the exact-4 error at the argument list's index.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createTime(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() != 4) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_4_PARS);
			}
			else {
				genrap.odl.intf.types.expr.MultiValueExpr multiValueExpr = genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createCreateTime());
				genrap.odl.intf.types.expr.ValueExpr valueExpr = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(multiValueExpr);
				valueExprOption = genrap.manip.impl.types.ValueExprOption.createExpr(genrap.manip.impl.types.ValueExprWithPos.create(valueExpr, @params.getIx()));
			}
			return valueExprOption;
		}
		/// <summary>
		/// Requires exactly three arguments, unlike createTime, which requires four.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createDate(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() != 3) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
			}
			else {
				genrap.odl.intf.types.expr.MultiValueExpr multiValueExpr = genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createCreateDate());
				genrap.odl.intf.types.expr.ValueExpr valueExpr = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(multiValueExpr);
				valueExprOption = genrap.manip.impl.types.ValueExprOption.createExpr(genrap.manip.impl.types.ValueExprWithPos.create(valueExpr, @params.getIx()));
			}
			return valueExprOption;
		}
		/// <summary>
		/// Requires no arguments, so any argument at all gives the exact-0 error. The list passed
		/// on to MultiValueExpr.create is therefore always empty, and ExprCreateHelper attaches the
		/// index.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createTodayFunc(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() != 0) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_0_PARS);
			}
			else {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createToday())), @params.getIx());
			}
			return valueExprOption;
		}
		/// <summary>
		/// Requires exactly three arguments. The arguments are passed on in their given order with
		/// the IfElse kind.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createIfElseFunc(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			System.Int32 ix = @params.getIx();
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() != 3) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, ix, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
			}
			else {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createIfElse())), @params.getIx());
			}
			return valueExprOption;
		}
		/// <summary>
		/// Looks up funcRef's name in the schema's function table. An unknown name gives an
		/// unknown-function error at pos. A known name with the wrong argument count gives an error
		/// at the argument list's index. For example, a function declared with two parameters and
		/// called with three gets the message built by mkParseErrExpectParams(2). Both error
		/// results carry stream's full string rather than a separate expression text.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createUserFunc(genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.QueryEnv env, genrap.manip.impl.expr.common.TokenStream stream, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExprDict exprs, genrap.manip.impl.types.ValueExprsWithPos @params, System.Int32 pos, genrap.odl.intf.types.expr.FunctionRef funcRef) {
			System.Int32 ix = @params.getIx();
			// A null result means the schema has no function of that name; this is the branch that
			// leads to the unknown-function error.
			genrap.odl.intf.types.erschema.Function nameOption = schema.getFunctions().tryGet(funcRef.getFn());
			
			genrap.manip.impl.types.ValueExprOption result;
			if (nameOption != null) {
				// The count is checked before the return type, so isTable is only called on
				// functions whose arity matches.
				if (nameOption.getParams().size() != @params.getValExprs().size())
					result = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(stream.getString(), ix, genrap.manip.impl.expr.common.ErrorMessages.mkParseErrExpectParams(nameOption.getParams().size()));
				else if (isTable(nameOption.getReturnType()))
					result = genrap.manip.impl.expr.parser.ParserHelper.createUserFuncForExpr(schema, env, stream, ufn, exprs, funcRef, @params);
				else
					result = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createUserFunc(funcRef))), @params.getIx());
			}
			else {
				// Uses pos rather than the argument list's index, so this error points at the
				// position the caller passed in.
				result = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(stream.getString(), pos, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_UNKNOWN_FUNCTION);
			}
			return result;
		}
		/// <summary>
		/// Needs at least two arguments and has no upper limit. Zero or one argument gives the
		/// at-least-2 error.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createStrCatFunc(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() <= 1) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_AT_LEAST_2_PARS);
			}
			else {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createStrCat())), @params.getIx());
			}
			return valueExprOption;
		}
		/// <summary>
		/// Requires exactly three arguments, which are passed on in their given order with the
		/// Substring kind.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createSubStringFunc(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			System.Int32 ix = @params.getIx();
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() != 3) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, ix, genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_EXACT_3_PARS);
			}
			else {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createSubstring())), @params.getIx());
			}
			return valueExprOption;
		}
		/// <summary>
		/// Uses the same at-least-two rule as createStrCatFunc. Any longer list is accepted and
		/// kept in order with the InList kind.
		/// </summary>
		private static genrap.manip.impl.types.ValueExprOption createINFunc(genrap.manip.impl.types.ValueExprsWithPos @params, System.String expr) {
			genrap.manip.impl.types.ValueExprOption valueExprOption;
			
			if (@params.getValExprs().size() <= 1) {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOptError(expr, @params.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_EXPECT_AT_LEAST_2_PARS);
			}
			else {
				valueExprOption = genrap.manip.impl.expr.parser.ExprCreateHelper.createValueExprOpt(genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(genrap.odl.intf.types.expr.MultiValueExpr.create(@params.getValExprs(), genrap.odl.intf.types.expr.MultiExprKind.createInList())), @params.getIx());
			}
			return valueExprOption;
		}
		/// <summary>
		/// Decides whether a user function is handed to ParserHelper as a table-valued function.
		/// Simple and unknown return types count as not a table. Any return-type variant other than
		/// simple, unknown or table throws inconsistentSchema, so a new variant must be handled
		/// here.
		/// </summary>
		private static System.Boolean isTable(genrap.odl.intf.types.erschema.ReturnType returnType) {
			System.Boolean ret;
			
			if (returnType.isSimple() || returnType.isUnknown()) {
				ret = false;
			}
			else if (returnType.isTable()) {
				ret = true;
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			
			return ret;
		}
	}
}
