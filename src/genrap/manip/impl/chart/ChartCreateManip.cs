/*
 * Converts between a chart's editable description (ChartDesc, whose base, labels, series,
 * modifiers and sort order are text) and the stored RSChart, whose parts are parsed expressions
 * registered under names in the report's expression dictionary. Creating and editing both go
 * through createChart, which builds the base iteration and a parser scoped to it, then assigns
 * expression names by position. On an edit, the old chart's names are reused in the same order, so
 * no new identifiers are generated for them. tryChartDesc and translate go the other way and
 * pretty-print each stored expression in the same scope. A separate group of methods changes only
 * size or indent.
 */
namespace genrap.manip.impl.chart
{
	using System;
	
	public class ChartCreateManip
		: System.Object
	{
		/// <summary>
		/// Builds the query environment in which expressions typed against a chart base (given as
		/// text) are resolved at the given selection. The base text is first tried as a full
		/// for-expression. If it does not parse, it is taken as an entity name. The resulting
		/// iteration is then pushed onto a fresh initial environment under a newly generated
		/// identifier.
		/// </summary>
		public static genrap.odl.intf.types.query.ExtendedEnv getExprEnvForBaseRef(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, System.String @base)
		{
			{
				genrap.odl.intf.types.query.ExprDict exprs = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
				// Constant boolean condition "true", used as the filter when the base is a bare
				// entity name, so every instance of that entity is iterated.
				genrap.odl.intf.types.expr.ValueExpr defaultCond = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()));
				// Reduces any supported selection kind to the content pointer whose data context
				// and grid environment govern the parse; unsupported kinds throw there.
				genrap.reportschema.selAndPtrs.RSReportContPtr ptr = getPtr(sel);
				genrap.odl.intf.types.query.QueryEnv initialEnv = genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, genrap.manip.impl.data.DataContextUtil.getDataContext(report, ptr));
				genrap.odl.intf.types.query.QueryEnv env = genrap.manip.impl.data.GridEnvExtractor.getGridEnv(schema, initialEnv, report, ptr);
				genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(schema, initialEnv, env, ufn, exprs);
				// A null result means the text is not a for-expression; it is not treated as an
				// error.
				genrap.odl.intf.types.expr.ForExpr forExpr = parser.tryParseForExpr(@base);
				genrap.odl.intf.types.query.RSQueryBaseRef queryRef;
				// Fallback case: for base text "Customer", the query becomes "all Customer where
				// true" with an empty sort order.
				if ((System.Object)forExpr == null)
					queryRef = genrap.odl.intf.types.query.RSQueryBaseRef.create(genrap.odl.intf.types.query.OrderedForExpr.create(genrap.odl.intf.types.expr.ForExpr.createForEntity(genrap.odl.intf.types.expr.ForEntity.create(genrap.odl.intf.types.expr.DomainExpr.createAll(genrap.odl.intf.types.expr.EntityRef.create(@base)), defaultCond)), genrap.odl.intf.types.query.SortOrder.EMPTY));
				else
					queryRef = genrap.odl.intf.types.query.RSQueryBaseRef.create(genrap.odl.intf.types.query.OrderedForExpr.create(forExpr, genrap.odl.intf.types.query.SortOrder.EMPTY));
				
				// Picks an identifier based on "chart" that does not clash with names already in
				// the dictionary.
				System.String baseExprName = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(DEFAULT_CHART_EXPR_NAME, exprs);
				genrap.reportschema.document.IterRef iterRef = genrap.reportschema.document.IterRef.create(baseExprName, queryRef);
				// Registers the new identifier as an unsupported-kind named expression, so later
				// identifier generation against this dictionary treats it as taken.
				exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(iterRef.getIdent(), genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
				
				genrap.manip.impl.types.DataContext dataCtx = genrap.manip.impl.data.DataContextUtil.getDataContext(report, ptr);
				genrap.odl.intf.types.query.QueryEnv env1 = genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, dataCtx);
				// The iteration is pushed under the chart identifier, so names inside the chart's
				// expressions resolve against one row of the base.
				env1 = genrap.manip.impl.common.helpers.DataEnvManip.push(schema, env1, iterRef.getQuery().getExpr().getIter(), genrap.odl.intf.types.query.EnvIdent.createIdent(iterRef.getIdent()));
				genrap.odl.intf.types.query.ExprDict exprDict = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
				// Pairs the environment with a dictionary that is extracted again from the report.
				genrap.odl.intf.types.query.ExtendedEnv ret = genrap.odl.intf.types.query.ExtendedEnv.create(env1, exprDict);
				
				return ret;
			}
		}
		/// <summary>
		/// Default prefix for every generated chart expression name; IdentGenerator makes it unique
		/// against the dictionary it is given.
		/// </summary>
		public const System.String DEFAULT_CHART_EXPR_NAME = "chart";
		/// <summary>
		/// Caret gives its prefix, a normal selection gives its context, and grid and table
		/// selections give the content inside the grid or table. Any other kind throws an
		/// inconsistent-schema error.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSReportContPtr getPtr(genrap.reportschema.selAndPtrs.RSSel sel)
		{
			genrap.reportschema.selAndPtrs.RSReportContPtr ret;
			if (sel.isCaret())
			{
				ret = sel.asCaret().getPrefix();
			}
			else if (sel.isNormal())
			{
				ret = sel.asNormal().getContext();
			}
			else if (sel.isGrid())
			{
				ret = sel.asGrid().getGridPtr().getContent();
			}
			else if (sel.isTable())
			{
				ret = sel.asTable().getTablePtr().getContent();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		/// <summary>
		/// Finds the plain entity iteration under a for-expression. A group-by is unwrapped through
		/// its inner iterator by the overload below. Iteration groups and error expressions yield
		/// null, a join throws not-yet-implemented, and unknown kinds throw inconsistent-schema.
		/// </summary>
		private static genrap.odl.intf.types.expr.ForEntity tryGetForEntity(genrap.odl.intf.types.expr.ForExpr expr)
		{
			genrap.odl.intf.types.expr.ForEntity ret;
			if (expr.isForEntity())
			{
				ret = expr.asForEntity();
			}
			else if (expr.isForJoin())
			{
				{
					throw genrap.manip.impl.err.ManipErrors.notYetImplemented();
				}
			}
			else if (expr.isGroupBy())
			{
				// Recursion is shallow: the GroupByForExpr overload stops at either an entity or
				// an iteration group.
				ret = tryGetForEntity(expr.asGroupBy().getIter());
			}
			else if (expr.isIterGroup())
			{
				ret = null;
			}
			else if (expr.isError())
			{
				ret = null;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		/// <summary>
		/// Overload for a group-by's inner iterator. It accepts only an entity (returned) or an
		/// iteration group (null); anything else throws.
		/// </summary>
		private static genrap.odl.intf.types.expr.ForEntity tryGetForEntity(genrap.odl.intf.types.expr.GroupByForExpr iter)
		{
			genrap.odl.intf.types.expr.ForEntity ret;
			if (iter.isForEntity())
			{
				ret = iter.asForEntity();
			}
			else if (iter.isIterGroup())
			{
				ret = null;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		/// <summary>
		/// Inserts a new chart at the caret. The chart is built with no reused names, so every
		/// expression name is freshly generated.
		/// </summary>
		public static genrap.manip.impl.types.NewManipResult doCreateChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chartDesc)
		{
			genrap.reportschema.document.RSContent prefix = genrap.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
			genrap.reportschema.document.RSChart chart = createChart(report, caret, schema, ufn, chartDesc, genrap.manip.impl.types.StringArray.EMPTY);
			{
				genrap.manip.impl.structmanip.ContentManip contentManip = new genrap.manip.impl.structmanip.ContentManip(prefix, caret.getPrefix());
				// Splits the content at the caret suffix; splitInfo.getIx() is the element index
				// where the chart is inserted.
				genrap.manip.impl.types.SplitInfo splitInfo = contentManip.splitContent(caret.getSufix(), true);
				contentManip.insertContentElem(genrap.reportschema.document.RSContentElem.createChart(chart), splitInfo.getIx());
				// Writes the modified content back into the report and moves the caret to the end
				// of the inserted chart element.
				return genrap.manip.impl.helpers.ResultHelper.createWithCaret(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), contentManip.getResult()), contentManip.getShape(), caret.setSufix(genrap.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(contentManip.getResult(), splitInfo.getIx())));
			}
		}
		/// <summary>
		/// Rebuilds the chart under the caret from an edited description and replaces it in place
		/// at the same position.
		/// </summary>
		public static genrap.manip.impl.types.NewManipResult doEditChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chartDesc)
		{
			genrap.reportschema.document.RSContent prefix = genrap.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
			int chartPos = ChartManipUtils.getChartPos(caret);
			genrap.reportschema.document.RSChart chart = ChartManipUtils.getChart(prefix, chartPos);
			// Captures the old chart's names in base, labels, series order, so that createChart
			// reuses them in the same order.
			genrap.manip.impl.types.StringArray exprNames = extractExprNames(chart);
			{
				genrap.reportschema.document.RSChart newChart = createChart(report, caret, schema, ufn, chartDesc, exprNames);
				genrap.manip.impl.structmanip.ContentManip contentManip = new genrap.manip.impl.structmanip.ContentManip(prefix, caret.getPrefix());
				// The chart is replaced at chartPos without content mapping. The caret is then set
				// to the end of that same position.
				contentManip.replaceContentElemWithoutMapping(genrap.reportschema.document.RSContentElem.createChart(newChart), chartPos);
				return genrap.manip.impl.helpers.ResultHelper.createWithCaret(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), contentManip.getResult()), contentManip.getShape(), caret.setSufix(genrap.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(contentManip.getResult(), chartPos)));
			}
		}
		/// <summary>
		/// Produces names in a fixed order: index 0 is the base ref, index 1 the X labels, and
		/// indexes 2 onward one per series in order. Modifier names are not collected. For a chart
		/// with two series, the result is [base, labels, s0, s1].
		/// </summary>
		private static genrap.manip.impl.types.StringArray extractExprNames(genrap.reportschema.document.RSChart chart)
		{
			genrap.manip.impl.types.StringArray ret = genrap.manip.impl.types.StringArray.EMPTY;
			ret = ret.add(chart.getBaseRef().getIdent());
			ret = ret.add(chart.getXLabels().getExpr().getId());
			{
				genrap.reportschema.document.RSChartSerieArray iterableForArray = chart.getSeries();
				// Series names must stay in the same order as chart.getSeries(), because
				// doCreateChart looks them up by series index plus two.
				for (int i = 0; i < iterableForArray.size(); i ++)
				{
					ret = ret.add(iterableForArray.get(i).getExpr().getExpr().getId());
				}
			}
			return ret;
		}
		/// <summary>
		/// Builds the chart's base iteration from its text, named baseExprName. The base text is
		/// handled the same way as in getExprEnvForBaseRef. The sort order text is then parsed in a
		/// scope that already contains this iteration and attached to the query.
		/// </summary>
		private static genrap.reportschema.document.IterRef createIterRef(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, System.String base_, genrap.odl.intf.types.query.SortOrderText sortOrder, genrap.odl.intf.types.query.ExprDict exprs, System.String baseExprName)
		{
			genrap.odl.intf.types.expr.ValueExpr defaultCond = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()));
			genrap.reportschema.selAndPtrs.RSReportContPtr ptr = caret.getPrefix();
			genrap.odl.intf.types.query.QueryEnv initialEnv = genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, genrap.manip.impl.data.DataContextUtil.getDataContext(report, ptr));
			genrap.odl.intf.types.query.QueryEnv env = genrap.manip.impl.data.GridEnvExtractor.getGridEnv(schema, initialEnv, report, ptr);
			genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(schema, initialEnv, env, ufn, exprs);
			genrap.odl.intf.types.expr.ForExpr forExpr = parser.tryParseForExpr(base_);
			genrap.odl.intf.types.query.RSQueryBaseRef queryRef;
			// When the base is not a for-expression, base_ is used as an entity name, iterated
			// over all instances with condition "true".
			if ((System.Object)forExpr == null)
				queryRef = genrap.odl.intf.types.query.RSQueryBaseRef.create(genrap.odl.intf.types.query.OrderedForExpr.create(genrap.odl.intf.types.expr.ForExpr.createForEntity(genrap.odl.intf.types.expr.ForEntity.create(genrap.odl.intf.types.expr.DomainExpr.createAll(genrap.odl.intf.types.expr.EntityRef.create(base_)), defaultCond)), genrap.odl.intf.types.query.SortOrder.EMPTY));
			else
				queryRef = genrap.odl.intf.types.query.RSQueryBaseRef.create(genrap.odl.intf.types.query.OrderedForExpr.create(forExpr, genrap.odl.intf.types.query.SortOrder.EMPTY));
			
			genrap.reportschema.document.IterRef iterRef = genrap.reportschema.document.IterRef.create(baseExprName, queryRef);
			// The sort order must be parsed after the iteration exists, because sort keys refer to
			// fields of the base rows.
			genrap.manip.impl.expr.ExprParser sortOrderParser = getSortOrderParser(iterRef, schema, initialEnv, report, ptr, ufn, exprs);
			iterRef = setSortOrderToIterRef(sortOrder, iterRef, sortOrderParser, exprs);
			return iterRef;
		}
		/// <summary>
		/// Returns a parser whose environment has the chart's own iteration pushed, with the grid
		/// environment recomputed from that pushed environment.
		/// </summary>
		private static genrap.manip.impl.expr.ExprParser getSortOrderParser(genrap.reportschema.document.IterRef iterRef, genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExprDict exprs)
		{
			// The push must come before getGridEnv, so that the grid environment is derived with
			// the chart iteration in scope.
			env = genrap.manip.impl.common.helpers.DataEnvManip.push(schema, env, iterRef);
			genrap.odl.intf.types.query.QueryEnv env2 = genrap.manip.impl.data.GridEnvExtractor.getGridEnv(schema, env, report, ptr);
			return new genrap.manip.impl.expr.ExprParser(schema, env, env2, ufn, exprs);
		}
		/// <summary>
		/// Replaces the query's sort order with the parsed one. The immutable chain (expression,
		/// query, ref) is rebuilt with set-calls and the new ref is returned.
		/// </summary>
		private static genrap.reportschema.document.IterRef setSortOrderToIterRef(genrap.odl.intf.types.query.SortOrderText order, genrap.reportschema.document.IterRef @ref, genrap.manip.impl.expr.ExprParser parser, genrap.odl.intf.types.query.ExprDict exprs)
		{
			genrap.odl.intf.types.query.RSQueryBaseRef query = @ref.getQuery();
			genrap.odl.intf.types.query.OrderedForExpr expr = query.getExpr();
			genrap.odl.intf.types.query.SortOrder sortOrder = genrap.odl.intf.types.query.SortOrder.EMPTY;
			for (int i = 0; i < order.size(); i++)
			{
				genrap.odl.intf.types.query.OrderText orderText = order.get(i);
				System.String text = orderText.getText();
				genrap.odl.intf.types.expr.ValueExpr expr1 = parser.tryParseValueExpr(text);
				// Entries whose text does not parse are dropped. For ["Name" asc, "??" desc], only
				// one OrderExpr is kept; an empty list yields SortOrder.EMPTY.
				if ((System.Object)expr1 != null)
					sortOrder = sortOrder.add(genrap.odl.intf.types.query.OrderExpr.create(expr1, orderText.getAscending()));
			}
			// The sort order is replaced, not appended to. The original ref is not modified,
			// because callers use the returned value.
			expr = expr.setSortOrder(sortOrder);
			query = query.setExpr(expr);
			@ref = @ref.setQuery(query);
			return @ref;
		}
		/// <summary>
		/// Shared by create and edit. exprNames is empty on create and holds the old chart's names
		/// on edit. It resolves the base name first, builds the iteration, registers the name, then
		/// delegates to the private doCreateChart.
		/// </summary>
		private static genrap.reportschema.document.RSChart createChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart, genrap.manip.impl.types.StringArray exprNames)
		{
			genrap.odl.intf.types.query.ExprDict exprs = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
			// On edit, this reuses exprNames[0]; on create, it generates a fresh "chart"-based
			// identifier.
			System.String baseRefName = getBaseRefName(exprNames, exprs);
			genrap.reportschema.document.IterRef iterRef = createIterRef(report, caret, schema, ufn, chart.getBase(), chart.getSortOrder(), exprs, baseRefName);
			// The base name is added to the dictionary before the labels, series and modifiers are
			// named, so generated names for those cannot collide with it.
			exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(baseRefName, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			return doCreateChart(report, caret, schema, ufn, chart, exprNames, iterRef, exprs);
		}
		/// <summary>
		/// Index 0 in the extractExprNames layout.
		/// </summary>
		private static System.String getBaseRefName(genrap.manip.impl.types.StringArray exprNames, genrap.odl.intf.types.query.ExprDict exprs)
		{
			return getExprName(0, exprNames, exprs);
		}
		private static System.String getLabelsExprName(genrap.manip.impl.types.StringArray exprNames, genrap.odl.intf.types.query.ExprDict exprs)
		{
			return getExprName(1, exprNames, exprs);
		}
		/// <summary>
		/// Series j maps to index j + 2, after the base and labels.
		/// </summary>
		private static System.String getSerieExprName(genrap.manip.impl.types.StringArray exprNames, genrap.odl.intf.types.query.ExprDict exprs, int i)
		{
			return getExprName(i + 2, exprNames, exprs);
		}
		/// <summary>
		/// Reads from the i + 2 offset; callers pass i already shifted past the series names.
		/// </summary>
		private static System.String getModifierExprName(genrap.manip.impl.types.StringArray exprNames, genrap.odl.intf.types.query.ExprDict exprs, int i)
		{
			return getExprName(i + 2, exprNames, exprs);
		}
		/// <summary>
		/// Returns the reused name when exprNames has an entry at i. Otherwise it generates a new
		/// identifier against the current dictionary. With exprNames of size 4, index 3 is reused
		/// and index 4 is generated.
		/// </summary>
		private static System.String getExprName(int i, genrap.manip.impl.types.StringArray exprNames, genrap.odl.intf.types.query.ExprDict exprs)
		{
			System.String ret;
			// Because modifier names are never collected, a modifier falls into the generated
			// branch unless the edited chart has fewer series than before. In that case the
			// leftover series names get reused by modifiers.
			if (exprNames.size() > i)
				ret = exprNames.get(i);
			else
				ret = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(DEFAULT_CHART_EXPR_NAME, exprs);
			return ret;
		}
		/// <summary>
		/// Builds the RSChart itself. It parses the labels, each series and each modifier with one
		/// parser scoped to the base iteration. Each expression is stored under a name from the
		/// index layout, and the dictionary is threaded through every conversion. All other chart
		/// properties are copied unchanged from the description.
		/// </summary>
		private static genrap.reportschema.document.RSChart doCreateChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart, genrap.manip.impl.types.StringArray exprNames, genrap.reportschema.document.IterRef baseRef, genrap.odl.intf.types.query.ExprDict exprs)
		{
			genrap.reportschema.selAndPtrs.RSReportContPtr ptr = caret.getPrefix();
			genrap.odl.intf.types.query.QueryEnv initialEnv = genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, genrap.manip.impl.data.DataContextUtil.getDataContext(report, ptr));
			genrap.odl.intf.types.query.QueryEnv env = genrap.manip.impl.data.GridEnvExtractor.getGridEnv(schema, initialEnv, report, ptr);
			// Pushing baseRef and then recomputing the grid environment is what lets label, series
			// and modifier text refer to base fields.
			initialEnv = genrap.manip.impl.common.helpers.DataEnvManip.push(schema, initialEnv, baseRef);
			env = genrap.manip.impl.data.GridEnvExtractor.getGridEnv(schema, initialEnv, report, ptr);
			genrap.manip.impl.expr.ExprParser parser = new genrap.manip.impl.expr.ExprParser(schema, initialEnv, env, ufn, exprs);
			// An edit's own label and series names leave the dictionary after the parser is built, so
			// they are reused as they are and not seen as taken (index 0, the base, stays registered).
			for (int i = 1; i < exprNames.size(); i ++)
				exprs = exprs.remove(exprNames.get(i));
			// Labels
			System.String labelsExprName = getLabelsExprName(exprNames, exprs);
			// toExpr stores the parsed labels under labelsExprName and returns an updated
			// dictionary. That dictionary must replace exprs before the next name is chosen, or a
			// generated name could repeat.
			genrap.manip.impl.types.ExprConvertRes convRes = genrap.manip.impl.expr.ExprParserHelpers.toExpr(parser.parse(chart.getLabels().getLabels()), exprs, chart.getLabels().getLabels(), labelsExprName);
			genrap.reportschema.document.Expr exprLabels = convRes.getExpr();
			exprs = convRes.getExprs();
			genrap.reportschema.document.RSChartLabels labels = genrap.reportschema.document.RSChartLabels.create(exprLabels);
			// Series
			genrap.reportschema.document.RSChartSerieArray series = genrap.reportschema.document.RSChartSerieArray.EMPTY;
			for (int j = 0; j < chart.getSeries().size(); j ++)
			{
				System.String expr = chart.getSeries().get(j).getExpr();
				// For edited series j, the name is exprNames[j + 2] if it exists, otherwise a new
				// one. For example, a third series added to a two-series chart gets a generated
				// name.
				System.String serieExprName = getSerieExprName(exprNames, exprs, j);
				convRes = genrap.manip.impl.expr.ExprParserHelpers.toExpr(parser.parse(expr), exprs, expr, serieExprName);
				exprs = convRes.getExprs();
				genrap.reportschema.document.Formatting format = chart.getSeries().get(j).getFormatting();
				genrap.reportschema.document.Serie rschartSerie = chart.getSeries().get(j);
				// Each series keeps its text-side formatting together with the converted
				// expression; style, fill colour, name and description flag are copied as they
				// are.
				series = series.add(genrap.reportschema.document.RSChartSerie.create(genrap.reportschema.document.FormatExpr.create(convRes.getExpr(), format), rschartSerie.getLineStyle(), rschartSerie.getFillColor(), rschartSerie.getName(), rschartSerie.getHasDesc()));
			}
			// Modifiers
			genrap.reportschema.document.RSChartModifierArray modifiers = genrap.reportschema.document.RSChartModifierArray.EMPTY;
			for (int j = 0; j < chart.getModifiers().size(); j ++)
			{
				System.String expr = chart.getModifiers().get(j).getExpr();
				// Modifier j is passed series count plus j, so that after the extra +2 it falls
				// past the series names. With 2 series, modifier 0 looks up index 4.
				System.String modifierExprName = getModifierExprName(exprNames, exprs, chart.getSeries().size() + j);
				convRes = genrap.manip.impl.expr.ExprParserHelpers.toExpr(parser.parse(expr), exprs, expr, modifierExprName);
				exprs = convRes.getExprs();
				genrap.reportschema.document.ChartModifier chartModifier = chart.getModifiers().get(j);
				modifiers = modifiers.add(genrap.reportschema.document.RSChartModifier.create(chartModifier.getTitle(), convRes.getExpr(), chartModifier.getSelection(), chartModifier.getModifier()));
			}
			// The base ref passed in is stored as is, including the sort order set by
			// createIterRef.
			return genrap.reportschema.document.RSChart.create(chart.getTitle(), chart.getWidth(), chart.getHeight(), chart.getType(), baseRef, series, labels, modifiers, chart.getBackground(), chart.getDataArea(), chart.getLegend(), chart.getAxes(), chart.getValueRange(), chart.getAutoscale(), chart.getIs3D(), chart.getLimit(), chart.getRotation(), chart.getVGridWall(), chart.getHGridWall(), chart.getHAlign(), chart.getIndent());
		}
		/// <summary>
		/// Returns the editable description of the chart the selection points at, or null when it
		/// does not point at exactly one chart. Selection kinds the code does not handle throw an
		/// inconsistent-schema error.
		/// </summary>
		public static genrap.reportschema.document.ChartDesc tryChartDesc(genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn)
		{
			genrap.reportschema.document.ChartDesc ret;
			if (sel.isCaret())
			{
				genrap.reportschema.selAndPtrs.RSCaret caret = sel.asCaret();
				genrap.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
				// An empty content under the caret has no element to inspect, so there is no
				// chart.
				if (sufix.isEmptyContent())
					ret = null;
				else if (sufix.isInside())
				{
					// The caret position indexes directly into the content's element list, and the
					// element at that index must be a chart.
					int pos = sufix.asInside().getPos();
					genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
					genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);
					if (elem.isChart())
					{
						genrap.reportschema.document.RSChart chart = elem.asChart();
						ret = createChartDescFromRSChart(caret.getPrefix(), chart, report, schema, ufn);
					}
					else if (elem.isGrid() || elem.isPageBr() || elem.isPar() || elem.isTable())
					{
						ret = null;
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (sel.isNormal())
			{
				genrap.reportschema.selAndPtrs.RSNormalSel normal = sel.asNormal();
				genrap.reportschema.document.RSSelPtr begin = normal.getBegin();
				genrap.reportschema.document.RSSelPtr end = normal.getEnd();
				genrap.reportschema.selAndPtrs.RSReportContPtr context = normal.getContext();
				int pos = begin.getPos();
				// A normal selection counts only when it starts and ends at the same element
				// position and both ends are chart pointers. Otherwise the result is null.
				if (pos == end.getPos() && ChartManipUtils.isChart(begin.getElemPtr()) && ChartManipUtils.isChart(end.getElemPtr()))
				{
					genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, context);
					genrap.reportschema.document.RSContentElem elem = content.getElems().get(pos);
					if (elem.isChart())
					{
						genrap.reportschema.document.RSChart chart = elem.asChart();
						ret = createChartDescFromRSChart(context, chart, report, schema, ufn);
					}
					else if (elem.isGrid() || elem.isPageBr() || elem.isPar() || elem.isTable())
					{
						ret = null;
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
				else
				{
					ret = null;
				}
			}
			else if (sel.isTable() || sel.isGrid())
			{
				// Table and grid selections never yield a chart description, even though getPtr
				// accepts them.
				ret = null;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		/// <summary>
		/// Public entry point that converts a stored chart at a known content pointer back to its
		/// description.
		/// </summary>
		public static genrap.reportschema.document.ChartDesc translate(genrap.reportschema.document.RSChart chart, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn)
		{
			return createChartDescFromRSChart(ptr, chart, report, schema, ufn);
		}
		/// <summary>
		/// Inverse of createChart. Each stored expression is pretty-printed in the scope it was
		/// parsed in, and the sort order is recovered as text. Visual properties are copied across
		/// unchanged.
		/// </summary>
		private static genrap.reportschema.document.ChartDesc createChartDescFromRSChart(genrap.reportschema.selAndPtrs.RSReportContPtr ptr, genrap.reportschema.document.RSChart chart, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn)
		{
			// The sort order is read back from the base ref. A "none" option becomes an empty
			// list, a "sort" option becomes its texts, and anything else throws.
			genrap.odl.intf.types.query.SortOrderOption sortOrderOption = genrap.manip.impl.complex.BaseRefManip.getBaseRefOrderExpr(report, ptr, chart.getBaseRef(), ufn, schema);
			genrap.odl.intf.types.query.SortOrderText sortOrderText;
			if (sortOrderOption.isNone())
			{
				sortOrderText = genrap.odl.intf.types.query.SortOrderText.EMPTY;
			}
			else if (sortOrderOption.isSort())
			{
				sortOrderText = sortOrderOption.asSort();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			// The label colour is taken from the X axis value-label style, and labels, modifiers
			// and series are all printed relative to the chart's base ref.
			return genrap.reportschema.document.ChartDesc.create(chart.getType(), chart.getTitle(), chart.getWidth(), chart.getHeight(), getChartBaseRef(report, ptr, schema, ufn, chart.getBaseRef()), false, genrap.reportschema.document.ChartLabels.create(getExpr(report, ptr, schema, ufn, chart.getXLabels().getExpr(), chart.getBaseRef()), getXLabelColor(chart.getAxes().getX())), getModifiers(report, ptr, schema, ufn, chart.getModifiers(), chart.getBaseRef()), getChartSeries(report, ptr, schema, ufn, chart.getSeries(), chart.getBaseRef()), chart.getBackground(), chart.getDataArea(), chart.getLegend(), chart.getAxes(), chart.getValueRange(), chart.getAutoscale(), chart.getIs3D(), chart.getLimit(), chart.getRotation(), chart.getVGridWall(), chart.getHGridWall(), chart.getHAlign(), chart.getIndent(), sortOrderText);
		}
		
		/// <summary>
		/// Transparent maps to the fixed string "#FFFFFF", and an explicit colour is returned as
		/// its string. Any other colour kind throws.
		/// </summary>
		private static System.String getXLabelColor(genrap.reportschema.document.RSChartAxe axeX)
		{
			System.String labelXColor;
			genrap.reportschema.@base.Color color = axeX.getValueLabelStyle().getColor();
			if (color.isTransparent())
				labelXColor = "#FFFFFF";
			else if (color.isColor())
				labelXColor = color.asColor();
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			return labelXColor;
		}
		
		/// <summary>
		/// Prints only the base iteration. The environment is not extended with the base ref,
		/// because the base defines that scope rather than living inside it.
		/// </summary>
		private static System.String getChartBaseRef(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.IterRef baseRef)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
			genrap.odl.intf.types.query.QueryEnv emptyEnv = genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, genrap.manip.impl.data.DataContextUtil.getDataContext(report, ptr));
			// Printing the iterator drops the sort order; that is returned separately through
			// sortOrderText.
			return genrap.manip.impl.expr.PrettyExprWriter.print(baseRef.getQuery().getExpr().getIter(), ufn, schema, emptyEnv, exprDict);
		}
		
		/// <summary>
		/// Prints one chart expression back to text, using the same scope doCreateChart parsed it
		/// in: initial environment plus the chart ref, then the grid environment derived from that.
		/// </summary>
		private static System.String getExpr(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.Expr expr, genrap.reportschema.document.IterRef @ref)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
			genrap.odl.intf.types.query.QueryEnv emptyEnv = genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, genrap.manip.impl.data.DataContextUtil.getDataContext(report, ptr));
			// Without this push, references to base fields could not be resolved in the
			// environment the printer receives.
			emptyEnv = genrap.manip.impl.common.helpers.DataEnvManip.push(schema, emptyEnv, @ref);
			genrap.odl.intf.types.query.QueryEnv gridEnv = genrap.manip.impl.data.GridEnvExtractor.getGridEnv(schema, emptyEnv, report, ptr);
			return genrap.manip.impl.expr.PrettyExprWriter.print(expr.getExpr(), ufn, schema, emptyEnv, gridEnv, exprDict);
		}
		
		/// <summary>
		/// Converts stored series back to text series, keeping each series' formatting and style.
		/// </summary>
		private static genrap.reportschema.document.Series getChartSeries(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.RSChartSerieArray series, genrap.reportschema.document.IterRef @ref)
		{
			genrap.reportschema.document.Series newSeries = genrap.reportschema.document.Series.EMPTY;
			for (int i = 0; i < series.size(); i ++)
			{
				System.String expr = getExpr(report, ptr, schema, ufn, series.get(i).getExpr().getExpr(), @ref);
				genrap.reportschema.document.RSChartSerie rschartSerie = series.get(i);
				// The description's series label is taken from the stored series' getLabel().
				newSeries = newSeries.add(genrap.reportschema.document.Serie.create(expr, rschartSerie.getExpr().getFormatting(), rschartSerie.getLineStyle(), rschartSerie.getFillColor(), rschartSerie.getLabel(), rschartSerie.getHasDesc()));
			}
			return newSeries;
		}
		
		/// <summary>
		/// Sets only the chart's width and height and replaces it at pos. The expressions and the
		/// dictionary are not touched.
		/// </summary>
		public static genrap.manip.impl.types.NewManipResult doResizeChart(genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.Size newSize, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr)
		{
			genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, contPtr);
			genrap.reportschema.document.RSChart chart = ChartManipUtils.getChart(content, pos);
			chart = chart.setWidth(newSize.getWidth());
			chart = chart.setHeight(newSize.getHeight());
			genrap.manip.impl.structmanip.ContentManip contentManip = new genrap.manip.impl.structmanip.ContentManip(content, contPtr);
			contentManip.replaceContentElemWithoutMapping(genrap.reportschema.document.RSContentElem.createChart(chart), pos);
			// The result carries no caret, unlike create and edit.
			return genrap.manip.impl.helpers.ResultHelper.createEmpty(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, contPtr, contentManip.getResult()));
		}
		
		/// <summary>
		/// Replaces the chart at pos with a copy whose indent is set to the given length. No other
		/// property is changed.
		/// </summary>
		public static genrap.manip.impl.types.NewManipResult doSetChartNewSize(genrap.reportschema.document.ReportSchema report, genrap.reportschema.@base.Length indent, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr)
		{
			genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, contPtr);
			genrap.reportschema.document.RSChart chart = ChartManipUtils.getChart(content, pos);
			chart = chart.setIndent(indent);
			genrap.manip.impl.structmanip.ContentManip contentManip = new genrap.manip.impl.structmanip.ContentManip(content, contPtr);
			contentManip.replaceContentElemWithoutMapping(genrap.reportschema.document.RSContentElem.createChart(chart), pos);
			return genrap.manip.impl.helpers.ResultHelper.createEmpty(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, contPtr, contentManip.getResult()));
		}
		
		/// <summary>
		/// Converts stored modifiers back to text, printing each expression in the chart's scope.
		/// Title, selection and modifier value are copied unchanged.
		/// </summary>
		private static genrap.reportschema.document.ChartModifiers getModifiers(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.RSChartModifierArray modifiers, genrap.reportschema.document.IterRef @ref)
		{
			genrap.reportschema.document.ChartModifiers newModifiers = genrap.reportschema.document.ChartModifiers.EMPTY;
			for (int i = 0; i < modifiers.size(); i ++)
			{
				System.String expr = getExpr(report, ptr, schema, ufn, modifiers.get(i).getExpr(), @ref);
				genrap.reportschema.document.RSChartModifier rschartModifier = modifiers.get(i);
				newModifiers = newModifiers.add(genrap.reportschema.document.ChartModifier.create(rschartModifier.getTitle(), expr, rschartModifier.getSelection(), rschartModifier.getModifier()));
			}
			return newModifiers;
		}
	}
}
