using System;
using System.Collections.Generic;

using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.analysis
{
    /// <summary>
    /// Creates Benford analysis over grid.
    /// </summary>
    public class BenfordAnalysisManip
    {
        /// <summary>
        /// Macro to get the benford analysis condition chart.
        /// </summary>
        /// <param name="benfordOptions">Options for benford analysis.</param>
        /// <param name="caret">Caret.</param>
        /// <param name="erschema">Structure.</param>
        /// <param name="report">Report to perform operations.</param>
        /// <param name="carets">Stack of carets.</param>
        /// <param name="manip">An interface of manipulation.</param>
        /// <returns>Result of manipulation.</returns>
        public static NewManipResult benfordAnalysis(BenfordOptions benfordOptions, RSCaret caret, ERSchema erschema, ReportSchema report,
            RSDualCaretArray carets, Manipulator manip)
        {
            // Every early exit returns this unchanged report, so a caret that is not inside a grid
            // column, or a cell without a usable expression, leaves the report as it was.
            NewManipResult result = ResultHelper.createEmpty(report);
            // Only pointer edges are inspected here; the grid itself is resolved separately below
            // because the chart needs its base ref and columns.
            RSContentElemPtr gridPtr = tryGetGridPtr(caret);
            if (gridPtr == null)
            {
                return result;
            }
            RSGrid grid = manip.getSelManip().tryGetRSGrid(report, RSSel.createCaret(caret));
            if (grid == null)
            {
                return result;
            }
            FormatExpr expr = tryGetExpression(erschema, report, caret, manip);
            if (expr == null)
            {
                return result;
            }
            // A column number of -1 means the caret prefix does not point into a grid column,
            // which is treated like any other missing input.
            int columnNr = manip.getSelManip().getGridColumnNumber(caret.getPrefix().getPtr());
            if (columnNr == -1)
            {
                return result;
            }
            // The chart groups on exactly one value, the leading digits of a single expression, so
            // zero or several group items are rejected instead of being ignored.
            GroupItems array = benfordOptions.getExpr().getGroupItems();
            if (array.size() != 1)
            {
                throw ManipErrors.wrongData();
            }

            GroupItem item = array.get(0);
            RSChart chart = createChart(benfordOptions, report, caret, erschema, manip, grid, expr, columnNr, item);
            return insert(report, gridPtr, RSContentElem.createChart(chart));
        }

        /// <summary>
        /// Creates benford analysis chart. 
        /// </summary>
        /// <param name="benfordOptions">Options for benford analysis.</param>
        /// <param name="report">Report to perform operations.</param>
        /// <param name="caret">Caret.</param>
        /// <param name="erschema">Structure.</param>
        /// <param name="manip">An interface of manipulation.</param>
        /// <param name="grid">Grid for the chart.</param>
        /// <param name="expr">Expression of elements in grid.</param>
        /// <param name="columnNr">Number of the column from the grid from which the expression was taken.</param>
        /// <param name="item">Expression on which to perform grouping.</param>
        /// <returns>The benford analysis chart.</returns>
        private static RSChart createChart(BenfordOptions benfordOptions, ReportSchema report, RSCaret caret, ERSchema erschema,
            Manipulator manip, RSGrid grid, FormatExpr expr, int columnNr, GroupItem item)
        {
            // The dictionary is built once so that every generated identifier below, for the
            // iteration, the series and the labels, can be checked against names already used in
            // the report.
            ExprDict extractor = ExpressionExtractor.extract(report, erschema);
            // The combined filter is built from the grid's own filter before either the options or
            // the grid are changed, and both then receive the same filter so the real counts and
            // the estimate cover the same rows.
            ValueExpr filter = filterNullValues(grid, item);
            benfordOptions = benfordOptions.setExpr(updateExpr(benfordOptions.getExpr(), filter));
            grid = updateGrid(grid, filter);
            RSChart chart = manip.getChartManip().createRSChartFromGridColumn(report, grid, columnNr, expr, extractor);
            // The series from the grid column are only a template for style and label; they are
            // replaced by the estimated and real series below.
            chart = chart.setType(RSChartType.createLine());
            chart = setTitle(benfordOptions.getText().getChartTitle(), chart);
            // The base ref must be set before the series are built, since both series and the
            // labels refer to the first local environment entry of this grouped iteration.
            chart = chart.setBaseRef(getIterRef(benfordOptions, grid, extractor, item));
            chart = chart.setSeries(chartSerieArray(chart.getSeries(), grid, benfordOptions.getText(), extractor, manip, erschema, report, caret));
            chart = chart.setXLabels(getLabels(chart, extractor));
            return chart;
        }

        /// <summary>
        /// Updates grid.
        /// </summary>
        /// <param name="grid">Grid for the chart.</param>
        /// <param name="filter">Filter expression.</param>
        /// <returns>Updated grid.</returns>
        private static RSGrid updateGrid(RSGrid grid, ValueExpr filter)
        {
            IterRef iterRef = grid.getBaseRef();
            RSQueryBaseRef queryBaseRef = iterRef.getQuery();
            ForExpr forExpr = queryBaseRef.getExpr().getIter();
            // Join and error iterations keep the grid as it is, which matches filterNullValues
            // returning a constant true for those same kinds.
            if (forExpr.isForEntity())
            {
                forExpr = ForExpr.createForEntity(forExpr.asForEntity().setFilter(filter));
            }
            else if (forExpr.isForJoin())
            {
                return grid;
            }
            else if (forExpr.isGroupBy())
            {
                forExpr = ForExpr.createGroupBy(forExpr.asGroupBy().setFilter(filter));
            }
            else if (forExpr.isIterGroup())
            {
                forExpr = ForExpr.createIterGroup(forExpr.asIterGroup().setFilter(filter));
            }
            else if (forExpr.isError())
            {
                return grid;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }

            return grid.setBaseRef(iterRef.setQuery(queryBaseRef.setExpr(queryBaseRef.getExpr().setIter(forExpr))));
        }

        /// <summary>
        /// Updates GroupByExpr.
        /// </summary>
        /// <param name="expr">Expression for group by.</param>
        /// <param name="filter">Filter expression.</param>
        /// <returns>Updated expression.</returns>
        private static GroupByExpr updateExpr(GroupByExpr expr, ValueExpr filter)
        {
            // The options expression can only iterate an entity or an iteration group; any other
            // shape is treated as an inconsistent schema.
            GroupByForExpr forExpr = expr.getIter();
            if (forExpr.isForEntity())
            {
                ForEntity entity = forExpr.asForEntity();
                return expr.setIter(GroupByForExpr.createForEntity(entity.setFilter(filter)));
            }
            else if (forExpr.isIterGroup())
            {
                IterGroupExpr entity = forExpr.asIterGroup();
                return expr.setIter(GroupByForExpr.createIterGroup(entity.setFilter(filter)));
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Creates a filter with using new filter.
        /// </summary>
        /// <param name="grid">Grid for the chart.</param>
        /// <param name="newFilter">New filter expression.</param>
        /// <returns>Filter expression.</returns>
        private static ValueExpr filterNullValues(RSGrid grid, GroupItem newFilter)
        {
            // The value of the grouped item is combined with the grid's current filter so that
            // rows already filtered out stay excluded.
            ForExpr forExpr = grid.getBaseRef().getQuery().getExpr().getIter();
            if (forExpr.isForEntity())
            {
                ForEntity entity = forExpr.asForEntity();
                return createFilter(entity.getFilter(), newFilter);
            }
            else if (forExpr.isForJoin())
            {
                return AnalysisHelper.createTrueValue();
            }
            else if (forExpr.isGroupBy())
            {
                GroupByExpr entity = forExpr.asGroupBy();
                return createFilter(entity.getFilter(), newFilter);
            }
            else if (forExpr.isIterGroup())
            {
                IterGroupExpr entity = forExpr.asIterGroup();
                return createFilter(entity.getFilter(), newFilter);
            }
            else if (forExpr.isError())
            {
                return AnalysisHelper.createTrueValue();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Creates filter from GroupItem.
        /// </summary>
        /// <param name="filter">Filter expression.</param>
        /// <param name="newFilter">New filter expression.</param>
        /// <returns>Filtered expression.</returns>
        private static ValueExpr createFilter(ValueExpr filter, GroupItem newFilter)
        {
            // Grouping by an entity produces no numeric value to test, so the existing filter is
            // returned unchanged.
            if (newFilter.isExpr())
            {
                return createFilter(filter, newFilter.asExpr());
            }
            else if (newFilter.isEntity())
            {
                return filter;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Creates filter from ValueExpr.
        /// </summary>
        /// <param name="filter">Filter expression to append with.</param>
        /// <param name="newFilter">New filter expression.</param>
        /// <returns>Filtered expression.</returns>
        private static ValueExpr createFilter(ValueExpr filter, ValueExpr newFilter)
        {
            // Rows whose value equals zero are dropped, because zero has no leading digit and its
            // log10 below would be undefined. Example: with filter A and value v the result is A
            // and (v != 0).
            return ValueExpr.mkBinaryExpr(
                filter,
                ValueExpr.mkBinaryExpr(
                    newFilter,
                    AnalysisHelper.createDecimalValue("0"),
                    BinaryExprKind.createCmp(
                        CmpExprKind.createNeq()
                    )
                ),
                BinaryExprKind.createAnd()
            );
        }

        /// <summary>
        /// Extracts is possible from grid cell FormatExpr, FormatExpr of parent for base ref and null.
        /// </summary>
        /// <param name="erschema">Structure.</param>
        /// <param name="report">Report to perform operations.</param>
        /// <param name="caret">Caret.</param>
        /// <param name="manip">An interface of manipulation.</param>
        /// <returns>Expression of the grid cell or null.</returns>
        private static FormatExpr tryGetExpression(ERSchema erschema, ReportSchema report, RSCaret caret, Manipulator manip)
        {
            // A cell holding only a base reference has no value expression to analyse, so it gives
            // null and the macro ends without a chart.
            ExprOption exprOption = manip.getTextManip().getExprInfo(erschema, report, RSSel.createCaret(caret));
            if (exprOption.isNone())
            {
                return null;
            }
            else if (exprOption.isExpr())
            {
                ExprHolder expr = exprOption.asExpr().getExpr();
                if (expr.isExpr())
                {
                    return expr.asExpr();
                }
                else if (expr.isBaseRef())
                {
                    return null;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Creates chart labels.
        /// </summary>
        /// <param name="chart">The benford analysis chart.</param>
        /// <param name="dict">Dictionary of expressions.</param>
        /// <returns>Created labels.</returns>
        private static RSChartLabels getLabels(RSChart chart, ExprDict dict)
        {
            RSChartLabels result = chart.getXLabels();
            // The X labels show the group key, which is the first entry of the local environment,
            // under a fresh name derived from the chart identifier.
            String chartName = IdentGenerator.getSimilarIdent(chartIdent, dict);
            Expr expr = Expr.create(chartName, ExprKind.createGlobal(RSQueryVarRef.create(getLocalEnvRef())));
            return result.setExpr(expr);
        }

        /// <summary>
        /// Creates IterRef.
        /// </summary>
        /// <param name="benfordOptions">Options for benford analysis.</param>
        /// <param name="grid">Grid for the chart.</param>
        /// <param name="dict">Dictionary of expressions.</param>
        /// <param name="item">Expr on which to perform grouping.</param>
        /// <returns>Created iter ref.</returns>
        private static IterRef getIterRef(BenfordOptions benfordOptions, RSGrid grid, ExprDict dict, GroupItem item)
        {
            GroupByExpr expr = benfordOptions.getExpr();
            // The grouping is replaced by the leading-digits expression and its filter is reset to
            // true, because the null filter was already placed on the iteration in createChart.
            expr = updateExpr(expr, benfordOptions.getLeading(), item);
            ForExpr forExpr = ForExpr.createGroupBy(expr);
            // Sorting ascending by the group key puts the chart points in digit order, for example
            // 1 through 9 for a single leading digit.
            SortOrder sortOrder = SortOrder.EMPTY.add(OrderExpr.create(getLocalEnvRef(), true));
            String gridIdent = grid.getBaseRef().getIdent();
            String newIdent = IdentGenerator.getSimilarIdent(gridIdent, dict);
            // Registering the new identifier keeps later generated names from colliding with it,
            // but only inside the local copy of the dictionary.
            dict = dict.put(NamedExpr.create(newIdent, NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
            return IterRef.create(newIdent, RSQueryBaseRef.create(OrderedForExpr.create(forExpr, sortOrder)));
        }

        /// <summary>
        /// Creates exprassion referensing to itself created first ref.
        /// </summary>
        /// <returns>Created expression.</returns>
        private static ValueExpr getLocalEnvRef()
        {
            return ValueExpr.createValueRef(LocalEnvRef.create(0, 0));
        }

        /// <summary>
        /// Creates chart series for the chart: real series and the benford equation.
        /// </summary>
        /// <param name="array">Array of chart series.</param>
        /// <param name="grid">Grid for the chart.</param>
        /// <param name="text">Label names.</param>
        /// <param name="dict">Dictionary of expressions.</param>
        /// <param name="manip">An interface of manipulation.</param>
        /// <param name="erschema">Structure.</param>
        /// <param name="report">Report to perform operations.</param>
        /// <param name="caret">Caret.</param>
        /// <returns>Array of chart series.</returns>
        private static RSChartSerieArray chartSerieArray(RSChartSerieArray array, RSGrid grid, BenfordText text, ExprDict dict,
            Manipulator manip, ERSchema erschema, ReportSchema report, RSCaret caret)
        {
            RSChartSerieArray result = RSChartSerieArray.EMPTY;
            RSChartSerie serie = array.get(0);
            // The estimated series comes first and the real series second; both take their style
            // from the first template series, so the template must contain at least one series.
            return result.add(createBenfordExpr(serie, grid, text.getBenfordSerieLabel(), dict, manip, erschema, report, caret)).add(createRealExpr(serie, text.getRealSerieLabel(), dict));
        }

        /// <summary>
        /// Creates expression to compute the arithmetic value of the number of occurrences corresponding to each row.
        /// </summary>
        /// <param name="serie">Serie </param>
        /// <param name="name">Serie name.</param>
        /// <param name="dict">Dictionary of expressions.</param>
        /// <returns>The expression of the number of occurrenses.</returns>
        private static RSChartSerie createRealExpr(RSChartSerie serie, string name, ExprDict dict)
        {
            // The real value counts the rows of the current group, that is, how often this
            // leading-digit value occurs, converted to decimal to match the estimated series.
            ValueExpr expr = ValueExpr.createCountWithRef(ForExprVal.createForExpr(ForExpr.createIterGroup(IterGroupExpr.create(0, AnalysisHelper.createTrueValue()))));
            expr = ValueExpr.createUnary(UnaryValueExpr.create(expr, UnaryExprKind.createToDecimal()));
            string resultIdent = IdentGenerator.getSimilarIdent(benfordReal, dict);

            return createSerie(AnalysisHelper.createFormatExpr(expr, resultIdent), serie, name);
        }

        /// <summary>
        /// Benford serie.
        /// </summary>
        /// <param name="serie">Serie.</param>
        /// <param name="grid">Grid for the chart.</param>
        /// <param name="name">Serie name.</param>
        /// <param name="dict">Dictionary of expressions.</param>
        /// <param name="manip">An interface of manipulation.</param>
        /// <param name="erschema">Structure.</param>
        /// <param name="report">Report to perform operations.</param>
        /// <param name="caret">Caret.</param>
        /// <returns>Benford expr.</returns>
        private static RSChartSerie createBenfordExpr(RSChartSerie serie, RSGrid grid, string name, ExprDict dict, Manipulator manip,
            ERSchema erschema, ReportSchema report, RSCaret caret)
        {
            // The estimated value is log10(1 + 1/d) times the total row count, where d is the
            // group key. Example: for d = 1 and 1000 rows it is about 0.301 * 1000 = 301.
            ValueExpr const1 = AnalysisHelper.createDecimalValue("1.0");
            ValueExpr localRef = ValueExpr.createValueRef(LocalEnvRef.create(0, 0));
            ValueExpr div = ValueExpr.createBinaryExpr(BinaryValueExpr.create(const1, localRef, BinaryExprKind.createDiv()));
            ValueExpr add = ValueExpr.createBinaryExpr(BinaryValueExpr.create(const1, div, BinaryExprKind.createAdd()));
            ValueExpr const2 = AnalysisHelper.createDecimalValue("10.0");
            ValueExpr log = ValueExpr.createBinaryExpr(BinaryValueExpr.create(add, const2, BinaryExprKind.createLog()));
            // The total is counted over the grid iteration with the current filter inlined, and
            // not over the null-filtered grouping.
            ForExpr forExpr = updateBaseRef(grid, report, caret, erschema, manip);
            ValueExpr c = ValueExpr.createCountWithRef(ForExprVal.createForExpr(forExpr));
            ValueExpr cDecimal = ValueExpr.createUnary(UnaryValueExpr.create(c, UnaryExprKind.createToDecimal()));
            ValueExpr expr = ValueExpr.createBinaryExpr(BinaryValueExpr.create(log, cDecimal, BinaryExprKind.createMul()));
            String resultIdent = IdentGenerator.getSimilarIdent(benfordEst, dict);

            return createSerie(AnalysisHelper.createFormatExpr(expr, resultIdent), serie, name);
        }

        /// <summary>
        /// Creates chart serie.
        /// </summary>
        /// <param name="expr">Expression to create serie.</param>
        /// <param name="serie">Serie.</param>
        /// <param name="name">Serie name.</param>
        /// <returns>New serie.</returns>
        private static RSChartSerie createSerie(FormatExpr expr, RSChartSerie serie, string name)
        {
            return RSChartSerie.create(expr, serie.getLineStyle(), serie.getFillColor(), serie.getLabel().setText(name), false);
        }

        /// <summary>
        /// Gets the iteration of the grid with the current filter inlined.
        /// </summary>
        /// <param name="grid">Grid for the chart.</param>
        /// <param name="report">Report to perform operations.</param>
        /// <param name="caret">Caret.</param>
        /// <param name="erschema">Structure.</param>
        /// <param name="manip">An interface of manipulation.</param>
        /// <returns>ForExpr.</returns>
        private static ForExpr updateBaseRef(RSGrid grid, ReportSchema report, RSCaret caret, ERSchema erschema, Manipulator manip)
        {
            IterRef iterRef = grid.getBaseRef();
            RSQueryBaseRef queryBaseRef = iterRef.getQuery();
            ForExpr forExpr = queryBaseRef.getExpr().getIter();
            if (forExpr.isForEntity())
            {
                ForEntity entity = forExpr.asForEntity();
                // Only entity iterations get the caret's current filter environment inlined; when
                // no environment exists, the iteration is kept as it is.
                ExtendedEnv env = manip.getSelManip().tryGetCurrentFilterExprEnv(report, RSSel.createCaret(caret), erschema);
                if (env != null)
                {
                    ValueExpr filter = manip.getExpressionManip().inline(entity.getFilter(), env, erschema);
                    entity = entity.setFilter(filter);
                    forExpr = ForExpr.createForEntity(entity);
                }
            }
            else if (forExpr.isForJoin())
            {
            }
            else if (forExpr.isGroupBy())
            {
            }
            else if (forExpr.isIterGroup())
            {
            }
            else if (forExpr.isError())
            {
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return forExpr;
        }

        /// <summary>
        /// Updates an expression for the chart.
        /// </summary>
        /// <param name="expr">Expression for group by.</param>
        /// <param name="leading">How many leading digits</param>
        /// <param name="groupItem">Expr on which to perform grouping.</param>
        /// <returns>Updated for the chart expression.</returns>
        private static GroupByExpr updateExpr(GroupByExpr expr, Leading leading, GroupItem groupItem)
        {
            // The group item is replaced by its leading digits, while an entity group item passes
            // through unchanged.
            groupItem = getLeadingExpr(groupItem, leading);
            expr = expr.setFilter(AnalysisHelper.createTrueValue());

            return expr.setGroupItems(GroupItems.EMPTY.add(groupItem));
        }

        /// <summary>
        /// Inserts specified report content element into the specified report in a specified place.
        /// </summary>
        /// <param name="report">Report to perform operations.</param>
        /// <param name="gridPtr">Grid pointer.</param>
        /// <param name="elem">Report content element.</param>
        /// <returns>Result of insertion.</returns>
        private static NewManipResult insert(ReportSchema report, RSContentElemPtr gridPtr, RSContentElem elem)
        {
            RSReportContPtr cont = gridPtr.getContent();
            RSContent contents = ReportManip.getContent(report, cont);
            ContentManip manip = new ContentManip(contents, cont);
            manip.insertContentElem(elem, gridPtr.getPos());
            report = ReportManip.changeRSContent(report, cont, manip.getResult());
            // The caret is placed just after the inserted chart.
            RSCaret caret = RSCaret.create(gridPtr.getContent(), RSCaretPtr.mkInside(gridPtr.getPos(), RSCaretElemPtr.createAfterElem()));
            return ResultHelper.createWithCaret(report, manip.getShape(), caret);
        }

        /// <summary>
        /// Tries to create grid ponter.
        /// </summary>
        /// <param name="caret">Caret.</param>
        /// <returns>Grid pointer.</returns>
        private static RSContentElemPtr tryGetGridPtr(RSCaret caret)
        {
            RSContentPtr prefix = caret.getPrefix().getPtr();

            // The prefix is walked from the innermost edge outwards and the tables passed on the
            // way are skipped; the first grid found gives the container, and the chart goes one
            // position after that grid.
            for (int i = prefix.size() - 1; i >= 0; --i)
            {
                RSContentEdge edge = prefix.get(i);
                prefix = prefix.remove(i);
                RSContentElemEdge elemEdge = edge.getElemEdge();
                if (elemEdge.isTable())
                {
                    continue;
                }
                else if (elemEdge.isGrid())
                {
                    // The pointer is built from the prefix with the grid edge and the edges inside
                    // it already removed.
                    return RSContentElemPtr.create(caret.getPrefix().setPtr(prefix), edge.getPos() + 1);
                }
                else
                {
                    // Any edge other than a table or a grid between the caret and the grid is
                    // treated as an inconsistent schema.
                    throw ManipErrors.inconsistentSchema();
                }
            }
            // A null result means no grid encloses the caret.
            return null;
        }

        /// <summary>
        /// Creates group item expression.
        /// </summary>
        /// <param name="groupItem">Expression to change.</param>
        /// <param name="leading">How many leading digits of numbers</param>
        /// <returns>Group item of the leading digits.</returns>
        private static GroupItem getLeadingExpr(GroupItem groupItem, Leading leading)
        {
            ValueExpr leadingExpr = getLenght(leading);
            if (groupItem.isExpr())
            {
                // The absolute value lets negative numbers group by the same digits as positive
                // ones.
                ValueExpr innerFilter = ValueExpr.createUnary(UnaryValueExpr.create(groupItem.asExpr(), UnaryExprKind.createAbs()));
                // The expression computes int(|x| * 10^(k - floor(log10|x|))), where k is 0, 1 or
                // 2. Example: x = 4567 with two digits gives floor(log10) = 3, so 4567 * 10^(1-3)
                // = 45.67, which becomes 45.
                ValueExpr log = ValueExpr.mkUnary(ValueExpr.mkUnary(innerFilter, UnaryExprKind.createLog10()), UnaryExprKind.createFloor());
                ValueExpr sub = ValueExpr.mkBinaryExpr(leadingExpr, log, BinaryExprKind.createSub());
                ValueExpr pow = ValueExpr.mkBinaryExpr(AnalysisHelper.createIntegerValue("10"), sub, BinaryExprKind.createPow());
                ValueExpr mul = ValueExpr.mkBinaryExpr(innerFilter, pow, BinaryExprKind.createMul());
                mul = ValueExpr.createUnary(UnaryValueExpr.create(mul, UnaryExprKind.createToInteger()));
                return GroupItem.createExpr(mul);
            }
            else if (groupItem.isEntity())
            {
                return groupItem;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Gets the exponent offset for the number of leading digits.
        /// </summary>
        /// <param name="leading">How many leading digits.</param>
        /// <returns>Exponent offset.</returns>
        private static ValueExpr getLenght(Leading leading)
        {
            if (leading.isOne())
            {
                // The offset is the number of leading digits minus one, which puts the first digit
                // in the units place before the value is converted to integer.
                return AnalysisHelper.createIntegerValue("0");
            }
            else if (leading.isTwo())
            {
                return AnalysisHelper.createIntegerValue("1");
            }
            else if (leading.isThree())
            {
                return AnalysisHelper.createIntegerValue("2");
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Sets chart title.
        /// </summary>
        /// <param name="title">Title name.</param>
        /// <param name="chart">The benford analysis chart.</param>
        /// <returns>Created chart.</returns>
        private static RSChart setTitle(string title, RSChart chart)
        {
            RSChartTitle chartTitle = chart.getTitle();
            chartTitle = chartTitle.setTitle(chartTitle.getTitle().setText(title));
            return chart.setTitle(chartTitle.setVisible(true));
        }

        #region const
        private const string benfordReal = "real";
        private const string benfordEst = "estimated";
        private const string chartIdent = "benford_analysis";
        #endregion
    }
}
