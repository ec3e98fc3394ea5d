/*
 * Static facade over the expression parser and printers: each method assembles an ExprParser,
 * PrettyExprWriter, Inliner or DataMapper call from a schema, function names and environments,
 * then delegates to it. Most entry points take an ExtendedEnv and split it into its expression
 * dictionary (getExprs) and query environment (getEnv). The parse-only methods pass that same
 * query environment as both the main and the folio environment. The report-based checkExprCorrect
 * instead derives both environments and the dictionary from the report and selection. Link-path
 * parsing narrows a parsed for-expression step by step, giving null for recognized non-link shapes
 * and throwing inconsistentSchema for any other variant.
 */
using System;
using genrap.reportschema.document;

namespace genrap.manip.impl
{
	/**
	 * Warstwa dost∏pu do funkcjonalnoúci analizatora i przeglπdarki wyraøeÒ.
	 */
	public class ExpressionManipImpl
	{
        /// <summary>
        /// Builds every parser input from the report: the context pointer comes from sel, the
        /// initial environment from the data context at that pointer, the dictionary from the whole
        /// report, and the grid environment from the initial one. The grid step must follow
        /// createInitialEnv because it takes initialEnv as input.
        /// </summary>
        public static genrap.manip.intf.types.ExprCorrectOption checkExprCorrect(String expr, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema ers, genrap.reportschema.selAndPtrs.RSSel sel, genrap.ufn.intf.types.UFNames ufn)
		{
			// Runs before sel is resolved against the report, so the context lookup below works on
			// a report that has already been validated against this selection.
			genrap.manip.impl.validator.Validator.validate(report, sel);

			genrap.reportschema.selAndPtrs.RSReportContPtr ctxPtr = genrap.manip.impl.helpers.SelHelper.getContext(sel);

			genrap.odl.intf.types.query.QueryEnv initialEnv = genrap.manip.impl.data.DataContextUtil.createInitialEnv(
				ers, genrap.manip.impl.data.DataContextUtil.getDataContext(report, ctxPtr));

			genrap.odl.intf.types.query.ExprDict exprDict = genrap.manip.impl.common.ExpressionExtractor.extract(report, ers);

			genrap.odl.intf.types.query.QueryEnv folioEnv = genrap.manip.impl.data.GridEnvExtractor.getGridEnv(
				ers, initialEnv, report, ctxPtr);

			genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(ers, initialEnv, folioEnv, ufn, exprDict);

			return parser.checkExprCorrect(expr);
		}

        /// <summary>
        /// Variant for callers that already hold environments: the dictionary comes only from env,
        /// and folioEnv contributes just its query environment, so any expressions in folioEnv's
        /// own dictionary are not used.
        /// </summary>
        public static genrap.manip.intf.types.ExprCorrectOption checkExprCorrect(String expr, genrap.odl.intf.types.erschema.ERSchema ers, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(ers, env.getEnv(), folioEnv.getEnv(), ufn, exprDict);

			return parser.checkExprCorrect(expr);
		}

        public static genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(String text
			, genrap.odl.intf.types.query.ExtendedEnv env
			, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			// env.getEnv() is passed twice, as both main and folio environment, so the text is
			// resolved without a separate grid context.
			genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(er, env.getEnv(), env.getEnv(), ufn, exprDict);

			genrap.odl.intf.types.expr.ValueExpr result = parser.tryParseValueExpr(text);

			return result;
		}

        public static genrap.odl.intf.types.expr.ForExpr tryParseForExpr(String text
			, genrap.odl.intf.types.query.ExtendedEnv env
			, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			// As in tryParseValueExpr, one environment serves as both main and folio environment.
			genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(schema, env.getEnv(), env.getEnv(), ufn, exprDict);

			genrap.odl.intf.types.expr.ForExpr result = parser.tryParseForExpr(text);

			return result;
		}

        public static genrap.reportschema.document.ExprKind parseExprKind(String text
			, genrap.odl.intf.types.query.ExtendedEnv env
			, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(schema, env.getEnv(), env.getEnv(), ufn, exprDict);

			// Parses without committing to a value or for form; the result is then converted
			// generically.
			genrap.manip.impl.types.ParsedExpr result = parser.parse(text);

			// The parse uses env's dictionary, but the conversion gets ExprDict.EMPTY; the result
			// is unwrapped twice, from the converted holder to Expr and then to its ExprKind.
			return genrap.manip.impl.expr.ExprParserHelpers.toExpr(result, genrap.odl.intf.types.query.ExprDict.EMPTY, text).getExpr().getExpr();
		}

        public static String prettyPrintExpr(
			genrap.reportschema.document.ExprKind expr
			, genrap.odl.intf.types.query.ExtendedEnv env
			, genrap.odl.intf.types.query.ExtendedEnv folioEnv
			, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			// Only this overload and the ExprHolder one print with a distinct folio environment;
			// the other print methods pass just env.
			return genrap.manip.impl.expr.PrettyExprWriter.print(expr, ufn, er, env.getEnv(), folioEnv.getEnv(), exprDict);
		}

        public static String prettyPrintForExpr(
			genrap.odl.intf.types.expr.ForExpr expr
			, genrap.odl.intf.types.query.ExtendedEnv env
			, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			return genrap.manip.impl.expr.PrettyExprWriter.print(expr, ufn, schema, env.getEnv(), exprDict);
		}

        /// <summary>
        /// Dispatches on the holder's variant so callers need not know which form it stores.
        /// </summary>
        public static String prettyPrintExpr(
			genrap.reportschema.ExprHolder eh
			, genrap.odl.intf.types.query.ExtendedEnv env
			, genrap.odl.intf.types.query.ExtendedEnv folioEnv
			, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er)
		{
			String result;

			if (eh.isExpr())
			{
				genrap.reportschema.document.Expr expr = eh.asExpr().getExpr();
				// An expression holder is printed through the ExprKind overload, keeping the folio
				// environment.
				result = prettyPrintExpr(expr.getExpr(), env, folioEnv, ufn, er);
			}
			else     if (eh.isBaseRef())
			{
				// A base-reference holder is printed as the iterator of its query, a
				// for-expression, which uses no folio environment.
				result = prettyPrintForExpr(eh.asBaseRef().getQuery().getExpr().getIter(), env, ufn, er);
			}
			else
			{
				// Any holder that is neither an expression nor a base reference is treated as a
				// broken schema.
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

        public static String prettyPrintExpr(
			genrap.odl.intf.types.expr.ValueExpr expr
			, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			return genrap.manip.impl.expr.PrettyExprWriter.print(expr, ufn, schema, env.getEnv(), exprDict);
		}

        public static String prettyNicePrintExpr(
			genrap.odl.intf.types.expr.ValueExpr expr
			, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			// Same inputs as prettyPrintExpr for a ValueExpr, but routed to printNice.
			return genrap.manip.impl.expr.PrettyExprWriter.printNice(expr, ufn, schema, env.getEnv(), exprDict);
		}

        /**
	 * Drukuje wszystkie wyraøenia w raporcie.
	 *
	 * @param report Raport
	 * @param schema Schemat danych
	 * @param ufn    Nazwy funkcji
	 */
        public static genrap.reportschema.ExprsText print(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn)
		{
			// Needs no environment argument, since the printer takes the whole report.
			return genrap.manip.impl.expr.ExprPrettyPrinter.print(report, schema, ufn);
		}

        public static string prettyPrintLinkExpr(genrap.odl.intf.types.expr.LinkExpr expr,
			genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			return genrap.manip.impl.expr.PrettyExprWriter.print(expr, ufn, schema, env.getEnv(), exprDict);
		}

        /// <summary>
        /// Yields a path only when the text parses as a for-expression over a single entity whose
        /// domain is a link; for example, a for-join or a where-domain gives null rather than an
        /// error.
        /// </summary>
        public static genrap.odl.intf.types.expr.LinkPath tryParseLinkPath(String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er)
		{
			genrap.odl.intf.types.expr.LinkExpr linkExpr = tryParseLinkExpr(text, env, ufn, er);

			if (linkExpr == null)
			{
				return null;
			}
			else
			{
				return linkExpr.getLinkPath();
			}
		}

        /// <summary>
        /// Narrowing chain: a null from the parser propagates, then the for-expression must be a
        /// ForEntity, then its domain must be a link.
        /// </summary>
        private static genrap.odl.intf.types.expr.LinkExpr tryParseLinkExpr(String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();

			genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(er, env.getEnv(), env.getEnv(), ufn, exprDict);

			genrap.odl.intf.types.expr.ForExpr forExpr = parser.tryParseForExpr(text);

			if (forExpr == null)
			{
				return null;
			}

			genrap.odl.intf.types.expr.ForEntity forEntity = tryAsForEntity(forExpr);

			return forEntity != null?tryAsLink(forEntity.getDomain()):null;
		}

        /// <summary>
        /// Link, all, user-function and where domains are the recognized cases; the three non-link
        /// ones give null, and any other DomainExpr variant throws, so a new variant must be added
        /// here.
        /// </summary>
        private static genrap.odl.intf.types.expr.LinkExpr tryAsLink(genrap.odl.intf.types.expr.DomainExpr expr)
		{
			if (expr.isLink())
			{
				return expr.asLink();
			}
			else if (expr.isAll() || expr.isUserFunct() || expr.isWhere())
			{
				return null;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

        /// <summary>
        /// Same pattern for ForExpr: error, join, group-by and iter-group forms give null, and an
        /// unlisted variant throws inconsistentSchema.
        /// </summary>
        private static genrap.odl.intf.types.expr.ForEntity tryAsForEntity(genrap.odl.intf.types.expr.ForExpr expr)
		{
			if (expr.isForEntity())
			{
				return expr.asForEntity();
			}
			else if (expr.isError() || expr.isForJoin() || expr.isGroupBy() || expr.isIterGroup())
			{
				return null;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

        /// <summary>
        /// Rewrites expr through a one-entry remapper array that links to entityRef via path;
        /// unlike most methods here it takes a plain QueryEnv. The parameter is reassigned and
        /// returned.
        /// </summary>
        public static genrap.odl.intf.types.expr.ValueExpr remapExpr(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.query.QueryEnv env,
			genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef,
			genrap.odl.intf.types.expr.LinkPath path)
		{
			genrap.reportschema.SelectedRemapperArray remapperArray = createExprRemapperArray(entityRef, envRef, path, env);
			expr = genrap.manip.impl.data.DataMapper.mapValueExpr(er, env, expr, remapperArray);
			return expr;
		}

        private static genrap.reportschema.SelectedRemapperArray createExprRemapperArray(genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef,
			genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.query.QueryEnv env)
		{
			// Besides entity, environment reference and path, the action stores the identifier
			// that envRef resolves to in env, so env must be the environment envRef belongs to.
			genrap.reportschema.RemapperAction remapperAction = genrap.reportschema.RemapperAction.mkLinkTo(entityRef, envRef, path,
				genrap.manip.impl.common.helpers.DataEnvHelpers.getIdent(envRef, env));

			// The single remapper is keyed on the local reference with both indices 0; this key
			// decides which references in expr the action applies to.
			genrap.odl.intf.types.expr.EnvRef bindingRef = genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0);

			genrap.reportschema.SelectedRemapper entityRemapper = genrap.reportschema.SelectedRemapper.create(genrap.reportschema.RemapperKey.createEnvRef(bindingRef),
				remapperAction);

			genrap.reportschema.SelectedRemapperArray remapperArray = new genrap.reportschema.SelectedRemapperArray().add(entityRemapper);

			return remapperArray;
		}


        public static genrap.odl.intf.types.expr.ValueExpr inline(genrap.odl.intf.types.expr.ValueExpr vExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();
			// env's dictionary is passed for both dictionary parameters of the Inliner.
			return genrap.manip.impl.common.visitors.Inliner.inline(vExpr, env.getEnv(), exprDict, exprDict, schema);
		}

        public static String prettyNicePrintForExpr(genrap.odl.intf.types.expr.ForExpr forExpr,
			genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = env.getExprs();
			// Nice-printing counterpart of prettyPrintForExpr, with the same environment and
			// dictionary inputs.
			return genrap.manip.impl.expr.PrettyExprWriter.printNice(forExpr, ufn, schema, env.getEnv(), exprDict);
		}
}
}
