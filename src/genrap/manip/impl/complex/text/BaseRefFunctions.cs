/*
 * Reads and rewrites the sort order and filter of the base reference (an IterRef and its query)
 * behind the grid or chart that a selection points into, and builds the query environments in
 * which expressions at a selection, grid, filter or drop place are parsed and printed. A selection
 * is first resolved to a content element pointer; the element is fetched from its RSContent by
 * position. Its query is rebuilt from the inside out: ForExpr or sort order, then OrderedForExpr,
 * query, IterRef and element. The element is then put back into the content, the content into the
 * report, and the new report is returned in an empty NewManipResult. Environments come from a
 * DataContextUtil data context turned into a QueryEnv, sometimes pushed or extended with the
 * grid's iteration, and paired with an ExprDict extracted from the whole report.
 */
using genrap.manip.impl.structmanip;
using genrap.manip.impl.err;

using genrap.manip.impl.data;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using genrap.manip.impl.common;
using genrap.ufn.intf.types;
using genrap.manip.intf.types;
using genrap.manip.impl.expr;
using genrap.manip.impl.common.helpers;
using genrap.odl;
using genrap.manip.impl.types;
using genrap.reportschema.clipboard;

namespace genrap.manip.impl.complex.text
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state and can come in any order.
    /// </summary>
    public class BaseRefFunctions
    {
        /// <summary>
        /// Resolves the selection to the grid-level content element that owns a base reference.
        /// Callers treat a null result as "no base reference": the change methods throw wrongData,
        /// and the getters return a None option or null.
        /// </summary>
        static RSContentElemPtr tryGetBaseRefElem(ReportSchema report, RSSel sel)
        {
            RSContentElemPtr ptr = helpers.SelHelper.tryGetGridSuperElemPtr(sel);
            #line 577 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return ptr;
        }

        /// <summary>
        /// Public entry to the same lookup, returning the same pointer or null.
        /// </summary>
        public static RSContentElemPtr tryGetBaseRefElemPtr
            (ReportSchema report, RSSel sel)
        {
            RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
            #line 583 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return ptr;
        }

        /// <summary>
        /// Replaces the grid's sort order with keys parsed from text, each entry keeping its
        /// ascending flag. Throws wrongData when the selection is not inside a base-ref element.
        /// </summary>
        public static NewManipResult changeBaseRefSortOrder(ERSchema schema,
            ReportSchema report, RSSel sel, SortOrderText order, UFNames ufn)
        {
            RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
            #line 589 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            if(ptr == null)
                throw ManipErrors.wrongData();
            NewManipResult res = changeSortOrder(schema, report, ptr, order, ufn);
            #line 591 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return res;
        }

        /// <summary>
        /// Replaces the grid's sort order with one ascending key built from an already parsed
        /// expression. Throws wrongData when no base-ref element is found.
        /// </summary>
        public static NewManipResult changeBaseRefSortOrder(ReportSchema report,
            RSSel sel, ValueExpr sortExpr)
        {
            RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
            #line 602 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            if(ptr == null)
                throw ManipErrors.wrongData();
            NewManipResult res = changeSortOrder(report, ptr, sortExpr);
            #line 604 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return res;
        }

        /// <summary>
        /// Only grids are handled here; any other element kind at the pointer throws internalError.
        /// ptr.getContent() locates the container and ptr.getPos() is the element's index inside
        /// it.
        /// </summary>
        public static NewManipResult changeSortOrder(ReportSchema report,
            RSContentElemPtr ptr, ValueExpr sortExpr)
        {
            // The content is fetched again from the report rather than taken from the pointer, so
            // the edit is applied to the report passed in.
            RSContent content = ReportManip.getContent(report, ptr.getContent());
            RSContentElem elem = content.getElems().get(ptr.getPos());
            if(elem.isGrid())
            {
                content = ReportManip.putContentElem(content, ptr.getPos(),
                    RSContentElem.createGrid(
                        setOrderExprToGrid(elem.asGrid(), sortExpr)));
            }
            else
            {
                throw ManipErrors.internalError();
            }
            // The changed content replaces the old one in the report, and that new report is
            // wrapped with createEmpty as the result.
            NewManipResult newRes = helpers.ResultHelper.createEmpty(
                ReportManip.changeRSContent(report, ptr.getContent(),
                content));
            #line 629 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return newRes;
        }

        /// <summary>
        /// Swaps the grid's base reference for one whose query carries the new single-key sort
        /// order.
        /// </summary>
        static RSGrid setOrderExprToGrid
            (RSGrid grid, ValueExpr sortExpr)
        {
            IterRef iter = grid.getBaseRef();
            iter = setSortOrderToIterRef(sortExpr, iter);
            grid = grid.setBaseRef(iter);
            return grid;
        }

        /// <summary>
        /// Starts from SortOrder.EMPTY, so every existing sort key is dropped. The second argument
        /// to OrderExpr.create is the ascending flag (compare the text variant below), so the one
        /// key sorts ascending.
        /// </summary>
        static IterRef setSortOrderToIterRef(ValueExpr sortExpr, IterRef @ref)
        {
            RSQueryBaseRef query = @ref.getQuery();
            OrderedForExpr expr = query.getExpr();
            SortOrder sortOrder = SortOrder.EMPTY.add(OrderExpr.create(sortExpr,
                true));
            // Rebuild order matters: the sort order goes into the expression, the expression into
            // the query, and the query into the IterRef. Each result is reassigned so the change
            // reaches the returned value.
            expr = expr.setSortOrder(sortOrder);
            query = query.setExpr(expr);
            @ref = @ref.setQuery(query);
            return @ref;
        }

        /// <summary>
        /// Builds a parser over the element's data context and the report's expression dictionary,
        /// then rewrites the grid's sort order from text. Non-grid elements throw internalError.
        /// </summary>
        static NewManipResult changeSortOrder(ERSchema schema, ReportSchema report,
            RSContentElemPtr ptr, SortOrderText order, UFNames ufn)
        {
            RSContent content = ReportManip.getContent(report, ptr.getContent());
            RSContentElem elem = content.getElems().get(ptr.getPos());
            // The same QueryEnv is passed to the parser in both environment slots below.
            QueryEnv env = DataContextUtil.createInitialEnv(schema,
                DataContextUtil.getElemDataContext(report, elem,
                    ptr.getContent()));
            // The dictionary is extracted from the whole report and handed to the parser along
            // with the schema and user function names.
            ExprDict exprDict = ExpressionExtractor.extract(report, schema);
            ExprParser parser =
                new ExprParser(schema, env, env, ufn, exprDict);
            if(elem.isGrid())
            {
                content = ReportManip.putContentElem(content, ptr.getPos(),
                    RSContentElem.createGrid(setOrderExprToGrid(elem.asGrid(), order,
                        parser, exprDict)));
            }
            else
            {
                throw ManipErrors.internalError();
            }
            NewManipResult newRes = helpers.ResultHelper.createEmpty(
                ReportManip.changeRSContent(report, ptr.getContent(),
                content));
            #line 681 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return newRes;
        }

        static RSGrid setOrderExprToGrid(RSGrid grid, SortOrderText order,
            ExprParser parser, ExprDict exprs)
        {
            IterRef iter = grid.getBaseRef();
            iter = setSortOrderToIterRef(order, iter, parser, exprs);
            grid = grid.setBaseRef(iter);
            return grid;
        }

        /// <summary>
        /// Parses each text entry in order and keeps only those that parse. tryParseValueExpr
        /// returning null drops that key without error. For example, entries "a asc", "??", "b
        /// desc" yield two keys, a ascending then b descending. If no entry parses, the sort order
        /// becomes empty.
        /// </summary>
        static IterRef setSortOrderToIterRef(SortOrderText order, IterRef @ref,
            ExprParser parser, ExprDict exprs)
        {
            RSQueryBaseRef query = @ref.getQuery();
            OrderedForExpr expr = query.getExpr();
            SortOrder sortOrder = SortOrder.EMPTY;
            for(int i = 0; i < order.size(); ++i)
            {
                OrderText oText = order.get(i);
                string exprText = oText.getText();
                ValueExpr valueExpr = parser.tryParseValueExpr(exprText);
                if(valueExpr != null)
                {
                    sortOrder = sortOrder.add(OrderExpr.create(valueExpr,
                        oText.getAscending()));
                }
            }
            expr = expr.setSortOrder(sortOrder);
            query = query.setExpr(expr);
            @ref = @ref.setQuery(query);
            return @ref;
        }

        /// <summary>
        /// Sets a filter on the base reference's iteration. Uses the context pointer, which is null
        /// both when no element is found and when the iteration is the error kind; either case
        /// throws wrongData.
        /// </summary>
        public static NewManipResult changeBaseRefFilterExpr(ReportSchema report,
            RSSel sel, ValueExpr filter)
        {
            RSContentElemPtr ptr = tryGetBaseRefContextPtr(report, sel);
            #line 728 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            if(ptr == null)
                throw ManipErrors.wrongData();
            NewManipResult res = changeFilter(report, ptr, filter);
            #line 730 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return res;
        }

        /// <summary>
        /// Unlike the sort-order path, this goes through getElemIterRef and setIterRefToElem, so
        /// both grids and charts are accepted.
        /// </summary>
        static NewManipResult changeFilter(ReportSchema report,
            RSContentElemPtr ptr, ValueExpr filter)
        {
            RSContent content = ReportManip.getContent(report, ptr.getContent());
            RSContentElem elem = content.getElems().get(ptr.getPos());
            IterRef @ref = getElemIterRef(elem);
            @ref = setFilterToIterRef(filter, @ref);
            elem = setIterRefToElem(elem, @ref);
            content = ReportManip.putContentElem(content, ptr.getPos(), elem);
            NewManipResult newRes = helpers.ResultHelper.createEmpty(
                ReportManip.changeRSContent(report, ptr.getContent(), content));
            #line 739 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return newRes;
        }

        /// <summary>
        /// A null filter returns the reference unchanged. It leaves any existing filter in place
        /// rather than clearing it.
        /// </summary>
        static IterRef setFilterToIterRef(ValueExpr filter, IterRef @ref)
        {
            if(filter == null)
            {
                return @ref;
            }
            else
            {
                return setFilter(@ref, filter);
            }
        }

        /// <summary>
        /// Walks IterRef, query, OrderedForExpr and ForExpr, sets the filter on the ForExpr, then
        /// rebuilds outward. The sort order in the OrderedForExpr is kept.
        /// </summary>
        static IterRef setFilter(IterRef @ref, ValueExpr filter)
        {
            RSQueryBaseRef query = @ref.getQuery();
            OrderedForExpr expr = query.getExpr();
            ForExpr forExpr = expr.getIter();
            forExpr = setFilter(forExpr, filter);
            expr = expr.setIter(forExpr);
            query = query.setExpr(expr);
            return @ref.setQuery(query);
        }

        /// <summary>
        /// Entity, group-by and iter-group iterations take the filter and are rewrapped in their
        /// own kind. Joins throw notYetImplemented. Any other kind, including the error kind,
        /// throws inconsistentSchema.
        /// </summary>
        static ForExpr setFilter(ForExpr forExpr, ValueExpr filter)
        {
            ForExpr newForExpr;
            if(forExpr.isForEntity())
            {
                newForExpr = ForExpr.createForEntity(
                    forExpr.asForEntity().setFilter(filter));
            }
            else if(forExpr.isForJoin())
            {
                throw ManipErrors.notYetImplemented();
            }
            else if(forExpr.isGroupBy())
            {
                GroupByExpr forGb = forExpr.asGroupBy();
                forGb = forGb.setFilter(filter);
                newForExpr = ForExpr.createGroupBy(forGb);
            }
            else if(forExpr.isIterGroup())
            {
                IterGroupExpr forIg = forExpr.asIterGroup();
                forIg = forIg.setFilter(filter);
                newForExpr = ForExpr.createIterGroup(forIg);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return newForExpr;
        }

        /// <summary>
        /// Paragraphs, tables and page breaks carry no base reference and throw internalError.
        /// Grids and charts are rebuilt with the new IterRef, and any other kind throws
        /// inconsistentSchema.
        /// </summary>
        static RSContentElem setIterRefToElem(RSContentElem elem, IterRef @ref)
        {
            if(elem.isPar() || elem.isTable() || elem.isPageBr())
            {
                throw ManipErrors.internalError();
            }
            RSContentElem newElem;
            if(elem.isGrid())
            {
                newElem = RSContentElem.createGrid(elem.asGrid().setBaseRef(@ref));
            }
            else if(elem.isChart())
            {
                newElem = setIterRefToElem(elem.asChart(), @ref);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return newElem;
        }

        static RSContentElem setIterRefToElem(RSChart chart, IterRef @ref)
        {
            RSContentElem newElem = RSContentElem.createChart(
                chart.setBaseRef(@ref));
            return newElem;
        }

        /// <summary>
        /// Same element-kind rules as setIterRefToElem: grids and charts yield their base
        /// reference, and the other kinds throw.
        /// </summary>
        static IterRef getElemIterRef(RSContentElem elem)
        {
            if(elem.isPar() || elem.isTable() || elem.isPageBr())
            {
                throw ManipErrors.internalError();
            }
            if(elem.isGrid())
            {
                return elem.asGrid().getBaseRef();
            }
            else if(elem.isChart())
            {
                return elem.asChart().getBaseRef();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Returns None when the selection has no base-ref element. Otherwise it returns the grid's
        /// sort order printed as text, and a non-grid element throws internalError.
        /// </summary>
        public static SortOrderOption getBaseRefOrderExpr(ReportSchema report,
            RSSel sel, UFNames ufn, ERSchema er)
        {
            RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
            SortOrderOption so = ptr == null ? SortOrderOption.createNone() :
                getOrderExpr(report, ptr, ufn, er);
            #line 826 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return so;
        }

        /// <summary>
        /// Variant for callers that already hold the container pointer and the IterRef, so no
        /// element is looked up and no element kind is checked.
        /// </summary>
        public static SortOrderOption getBaseRefOrderExpr(ReportSchema report,
            RSReportContPtr ptr, IterRef iterRef, UFNames ufn, ERSchema er)
        {
            SortOrderOption so = getOrderExpr(report, ptr, iterRef, ufn, er);
            #line 836 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return so;
        }

        static SortOrderOption getOrderExpr(ReportSchema report,
            RSReportContPtr ptr, IterRef iterRef, UFNames ufn, ERSchema er)
        {
            // The printing environment is built from the detail data context for this container
            // and IterRef.
            DataContext ctx = DataContextUtil.getDetailDataContext(report,
                ptr, iterRef);
            QueryEnv env = DataContextUtil.createInitialEnv(er, ctx);
            return createSortOrder(iterRef.getQuery().getExpr().getSortOrder(),
                ufn, er, env, report);
        }

        /// <summary>
        /// The element is fetched only to check that it is a grid. getOrderExprFromGrid then reads
        /// the grid again through ReportManip.getGrid.
        /// </summary>
        static SortOrderOption getOrderExpr(ReportSchema report,
            RSContentElemPtr ptr, UFNames ufn, ERSchema er)
        {
            RSContent content = ReportManip.getContent(report, ptr.getContent());
            RSContentElem elem = content.getElems().get(ptr.getPos());
            DataContext ctx = DataContextUtil.getDetailDataContext(report, ptr);
            QueryEnv env = DataContextUtil.createInitialEnv(er, ctx);
            
            SortOrderOption resultOrder;
            if(elem.isGrid())
            {
                resultOrder = getOrderExprFromGrid(report, ptr, ufn, er, env);
            }
            else
            {
                throw ManipErrors.internalError();
            }
            
            return resultOrder;
        }

        /// <summary>
        /// Always returns a Sort option, even for an empty sort order, in which case the text is
        /// SortOrderText.EMPTY.
        /// </summary>
        static SortOrderOption createSortOrder(SortOrder sortOrder, UFNames ufn,
            ERSchema er, QueryEnv env, ReportSchema report)
        {
            SortOrderOption so = SortOrderOption.createSort(prettyPrint(
                sortOrder, ufn, er, env, report));
            return so;
        }

        static SortOrderOption getOrderExprFromGrid(ReportSchema report,
            RSContentElemPtr ptr, UFNames ufn, ERSchema er, QueryEnv env)
        {
            RSGrid grid = ReportManip.getGrid(report, ptr);
            SortOrderOption so = createSortOrder(
                grid.getBaseRef().getQuery().getExpr().getSortOrder(), ufn, er,
                env, report);
            return so;
        }

        /// <summary>
        /// True when the selection resolves to an element whose iteration is entity, join, group-by
        /// or iter-group. An unknown iteration kind throws instead of returning false.
        /// </summary>
        public static bool canFilter(ReportSchema rs, RSSel sel)
        {
            return (tryGetBaseRefContextPtr(rs, sel) != null);
        }

        /// <summary>
        /// None when there is no usable base reference; otherwise it returns the iteration's
        /// current filter. A join iteration throws notYetImplemented here even though canFilter
        /// returned true for it.
        /// </summary>
        public static FilterExprOption getBaseRefFilterExpr
            (ReportSchema report, RSSel sel, ERSchema er)
        {
            RSContentElemPtr ptr = tryGetBaseRefContextPtr(report, sel);
            FilterExprOption fo;
            if(ptr == null)
            {
                fo = FilterExprOption.createNone();
            }
            else
            {
                ForExpr forExpr = getForExpr(report, ptr);
                fo = getBaseRefFilterExpr(report, forExpr, er);
            }
            #line 943 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return fo;
        }

        /// <summary>
        /// Two-step lookup: first the base-ref element, then a check of its iteration kind. Null
        /// from either step yields null.
        /// </summary>
        static RSContentElemPtr tryGetBaseRefContextPtr
            (ReportSchema report, RSSel sel)
        {
            RSContentElemPtr ptr = tryGetBaseRefElem(report, sel);
            RSContentElemPtr context = ptr == null ? null :
                tryGetBaseRefContextPtr(report, ptr);
            #line 953 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return context;
        }

        /// <summary>
        /// Returns the pointer unchanged for the four supported iteration kinds and null for the
        /// error kind. Any other kind throws, so callers see an error-kind base reference as no
        /// base reference.
        /// </summary>
        static RSContentElemPtr tryGetBaseRefContextPtr(ReportSchema report,
            RSContentElemPtr ptr)
        {
            ForExpr fe = getForExpr(report, ptr);
            #line 965 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            if(fe.isForEntity() || fe.isForJoin() || fe.isGroupBy()
                || fe.isIterGroup())
            {
                return ptr;
            }
            else if(fe.isError())
            {
                return null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Returns the variable reference under the selection only when the selection is in a grid,
        /// the base reference is usable, and the expression info is a plain expression. None and
        /// base-ref holders give null, as does an expression that tryGetVarRef cannot reduce to a
        /// variable.
        /// </summary>
        public static VarRef tryGetCurrentExpr(ReportSchema report, RSSel sel,
            ERSchema er)
        {
            if(helpers.SelHelper.tryGetGridSuperElemPtr(sel) == null)
            {
                return null;
            }
            
            RSContentElemPtr ptr = tryGetBaseRefContextPtr(report, sel);
            if(ptr == null)
            {
                return null;
            }
            
            ExprOption expr = ExprInfoManip.getExprInfo(er, report, sel);
            if(expr.isNone())
            {
                return null;
            }
            else if(expr.isExpr())
            {
                ExprWithEnvs exprWithEnvs = expr.asExpr();
                ExprHolder holder = exprWithEnvs.getExpr();
                if(holder.isExpr())
                {
                    return ExprHelper.tryGetVarRef(holder.asExpr().getExpr());
                }
                else if(holder.isBaseRef())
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
        /// Grid selections are compared with the detail selection; no selection counts as not
        /// detail, and any other kind throws.
        /// </summary>
        static bool isDetailSelected(Selected selected)
        {
            if(selected.isGrid())
            {
                return isDetailSelected(selected.asGrid());
            }
            else if(selected.isNone())
            {
                return false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Equality is tested with eq against a freshly created detail selection.
        /// </summary>
        static bool isDetailSelected(RSIterSelection selection)
        {
            bool res = selection.eq(RSIterSelection.createDetail());
            #line 1045 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return res;
        }

        /// <summary>
        /// Null when there is no usable base reference; otherwise BaseRefContentExprsGetter reads
        /// the expressions from that element.
        /// </summary>
        public static BaseRefContentExprs tryGetBaseRefContextExprs
            (ReportSchema report, RSSel sel, ERSchema er)
        {
            RSContentElemPtr ptr = tryGetBaseRefContextPtr(report, sel);
            return ptr == null ? null : getBaseRefContentExprs(report, ptr, er);
        }

        static BaseRefContentExprs getBaseRefContentExprs(ReportSchema report,
            RSContentElemPtr baseRefPtr, ERSchema er)
        {
            RSContent content =
                ReportManip.getContent(report, baseRefPtr.getContent());
            RSContentElem elem = content.getElems().get(baseRefPtr.getPos());

            return BaseRefContentExprsGetter.getBaseRefContentExprs(elem,
                er);
        }

        /// <summary>
        /// Mirrors setFilter: entity, group-by and iter-group return their filter and join throws
        /// notYetImplemented. The error kind throws internalError, since callers only reach it
        /// through a context pointer.
        /// </summary>
        static FilterExprOption getBaseRefFilterExpr(ReportSchema report,
            ForExpr expr, ERSchema er)
        {
            if(expr.isForEntity())
            {
                return FilterExprOption.createFilter(expr.asForEntity().getFilter());
            }
            else if(expr.isForJoin())
            {
                throw ManipErrors.notYetImplemented();
            }
            else if(expr.isGroupBy())
            {
                return FilterExprOption.createFilter(expr.asGroupBy().getFilter());
            }
            else if(expr.isIterGroup())
            {
                return FilterExprOption.createFilter(expr.asIterGroup().getFilter());
            }
            else if(expr.isError())
            {
                throw ManipErrors.internalError();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Path from the element to its iteration: IterRef, query, OrderedForExpr, then ForExpr.
        /// </summary>
        static ForExpr getForExpr(ReportSchema report, RSContentElemPtr ptr)
        {
            return getIterRef(report, ptr).getQuery().getExpr().getIter();
        }

        static IterRef getIterRef(ReportSchema report, RSContentElemPtr ptr)
        {
            RSContent content =
                ReportManip.getContent(report, ptr.getContent());
            RSContentElem elem = content.getElems().get(ptr.getPos());
            return getElemIterRef(elem);
        }

        /// <summary>
        /// Shorthand for getEnv with detailInsert set to true.
        /// </summary>
        public static QueryEnv getCurrentExprEnv(ERSchema er,
            ReportSchema report, RSSel sel, bool isFolio)
        {
            return getEnv(er, report, sel, isFolio, true);
        }

        /// <summary>
        /// Same environment as getEnv, paired with the report's expression dictionary for parsing.
        /// </summary>
        public static ExtendedEnv getCurrentExprEnv(ERSchema er,
            ReportSchema report, RSSel sel, bool isFolio, bool detailInsert)
        {
            QueryEnv env = getEnv(er, report, sel, isFolio, detailInsert);
            ExprDict dict = ExpressionExtractor.extract(report, er);
            return ExtendedEnv.create(env, dict);
        }

        /// <summary>
        /// Builds the environment straight from a container pointer, with no selection to resolve.
        /// </summary>
        public static ExtendedEnv getCurrentExprEnv(ERSchema schema,
            ReportSchema report, RSReportContPtr ptr)
        {
            QueryEnv dataEnv = DataContextUtil.createInitialEnv(schema,
                DataContextUtil.getDataContext(report, ptr));
            ExprDict dict = ExpressionExtractor.extract(report, schema);
            return ExtendedEnv.create(dataEnv, dict);
        }

        /// <summary>
        /// Null when the selection is not inside a grid. Otherwise it returns the grid's
        /// environment from inside or outside, as set by the inside flag.
        /// </summary>
        public static ExtendedEnv tryGetCurrentGridEnv(ERSchema schema,
            ReportSchema report, RSSel sel, bool inside)
        {
            RSContentElemPtr ptr = helpers.SelHelper.tryGetGridSuperElemPtr(sel);
            return ptr == null ? null :
                getCurrentGridExprEnv(schema, report, ptr, inside);
        }

        /// <summary>
        /// The base environment is the data context of the grid's container. With inside set, it is
        /// extended with the grid's own iteration under the base reference's identifier. asGrid
        /// runs only on that path, so a non-grid element throws only when inside is true.
        /// </summary>
        public static ExtendedEnv getCurrentGridExprEnv(ERSchema schema,
            ReportSchema report, RSContentElemPtr elemPtr, bool inside)
        {
            DataContext ctx = DataContextUtil.getDataContext(report,
                elemPtr.getContent());
            QueryEnv dataEnv = DataContextUtil.createInitialEnv(schema, ctx);
            RSContentElem elem = ReportManip.getContent(report,
                elemPtr.getContent()).getElems().get(elemPtr.getPos());
            ExprDict dict = ExpressionExtractor.extract(report, schema);
            return inside ? ExtendedEnv.create(extendGridEnv(schema, dataEnv,
                asGrid(elem)), dict) : ExtendedEnv.create(dataEnv, dict);
        }

        /// <summary>
        /// Uses the schema's ODL env utilities to add the grid's ForExpr to the environment, named
        /// by the IterRef identifier.
        /// </summary>
        static QueryEnv extendGridEnv(ERSchema schema, QueryEnv dataEnv,
            RSGrid grid)
        {
            ForExpr expr = grid.getBaseRef().getQuery().getExpr().getIter();
            return ODLFactory.createEnvUtils(schema).extendEnv(dataEnv, expr,
                EnvIdent.createIdent(grid.getBaseRef().getIdent()));
        }

        /// <summary>
        /// Unlike getElemIterRef, charts are rejected here with internalError along with tables,
        /// paragraphs and page breaks.
        /// </summary>
        static RSGrid asGrid(RSContentElem elem)
        {
            if(elem.isGrid())
            {
                return elem.asGrid();
            }
            else if(elem.isTable() || elem.isPar() || elem.isPageBr()
                || elem.isChart())
            {
                throw ManipErrors.internalError();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Environment for writing a filter: the container's environment with the base reference's
        /// iteration pushed on top, under its identifier. Null when the base reference is absent or
        /// the error kind.
        /// </summary>
        public static ExtendedEnv tryGetCurrentFilterExprEnv(ERSchema er,
            ReportSchema report, RSSel sel)
        {
            RSContentElemPtr ptr = tryGetBaseRefContextPtr(report, sel);
            if(ptr == null)
            {
                return null;
            }
            IterRef iterRef = getIterRef(report, ptr);
            ForExpr forExpr = iterRef.getQuery().getExpr().getIter();
            DataContext ctx = DataContextUtil.getDataContext(report,
                ptr.getContent());
            QueryEnv env = DataContextUtil.createInitialEnv(er, ctx);
            env = DataEnvManip.push(er, env, forExpr,
                EnvIdent.createIdent(iterRef.getIdent()));
            return ExtendedEnv.create(env, ExpressionExtractor.extract(report, er));
        }

        /// <summary>
        /// Fixed flags for the entity stack: isFolio false and detailInsert true.
        /// </summary>
        static QueryEnv getDataEnv(ERSchema er, ReportSchema report,
            RSSel sel)
        {
            return getEnv(er, report, sel, false, true);
        }

        /// <summary>
        /// Maps the selection to a data context using the two flags, then builds the initial
        /// environment from it.
        /// </summary>
        static QueryEnv getEnv(ERSchema er, ReportSchema report,
            RSSel sel, bool isFolio, bool detailInsert)
        {
            DataContext context = getDataContext(report, sel, isFolio, detailInsert);
            return DataContextUtil.createInitialEnv(er, context);
        }

        public static QueryEnv getEnv(ERSchema er, ReportSchema report,
            RSReportContPtr ptr, bool isFolio, bool detailInsert)
        {
            DataContext context = DataContextUtil.getDataContext(report,
                ptr, isFolio, detailInsert);
            return DataContextUtil.createInitialEnv(er, context);
        }

        public static QueryEnv getEnv(ERSchema er, ReportSchema report,
            RSReportContPtr ptr, IterRef iterRef, bool isFolio)
        {
            DataContext context = DataContextUtil.getDataContext(report,
                ptr, iterRef, isFolio);
            return DataContextUtil.createInitialEnv(er, context);
        }

        /// <summary>
        /// Wraps the environment stack at the selection as an EntityStack; extractStackNames passes
        /// the stack through unchanged.
        /// </summary>
        public static EntityStack getCurrentEntityStack(ERSchema er,
            ReportSchema report, RSSel sel)
        {
            return EntityStack.create(extractStackNames(er, getDataEnv(er,
                report, sel)));
        }

        /// <summary>
        /// None when no base-ref element exists, when the detail environment's stack is empty, or
        /// when its item at index 0 is not a resolvable entity.
        /// </summary>
        public static SortAvailableFields getSortAvailableFields(
            ReportSchema report, RSSel sel, ERSchema er)
        {
            RSContentElemPtr baseRefPtr = tryGetBaseRefElem(report, sel);
            if(baseRefPtr == null)
            {
                return SortAvailableFields.createNone();
            }
            DataContext detailDataContext =
                DataContextUtil.getDetailDataContext(report, baseRefPtr);
            QueryEnv env = DataContextUtil.createInitialEnv(er, detailDataContext);
            EntityRef ent = tryGetTopEntity(env);
            return ent == null ? SortAvailableFields.createNone() : 
                SortAvailableFields.createEntityRef(ent);
        }

        /// <summary>
        /// Reads only stack index 0. An entity item is resolved with tryGetEntity, which may give
        /// null; a value item gives null; any other item kind throws inconsistentSchema.
        /// </summary>
        static EntityRef tryGetTopEntity(QueryEnv env)
        {
            if(env.getStack().size() == 0)
            {
                return null;
            }
            EnvItem item = env.getStack().get(0).getItem();
            if(item.isEntity())
            {
                return genrap.odl.helpers.EntityRefHelpers.tryGetEntity(item.asEntity());
            }
            else if(item.isValue())
            {
                return null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Chooses the container by selection kind. A grid selection gets a pointer that goes into
        /// one of the grid's bands; a caret uses its prefix; a normal selection uses its context; a
        /// table uses the content that holds the table. Other kinds throw.
        /// </summary>
        static DataContext getDataContext(ReportSchema report, RSSel sel,
            bool isFolio, bool detailInsert)
        {
            DataContext context;
            if(sel.isGrid())
            {
                context = DataContextUtil.getDataContext(report,
                    createGridContentPtr(sel.asGrid()), isFolio, detailInsert);
            }
            else if(sel.isCaret())
            {
                context = DataContextUtil.getDataContext(report,
                    sel.asCaret().getPrefix(), isFolio, detailInsert);
            }
            else if(sel.isNormal())
            {
                context = DataContextUtil.getDataContext(report,
                    sel.asNormal().getContext(), isFolio, detailInsert);
            }
            else if(sel.isTable())
            {
                context = DataContextUtil.getDataContext(report,
                    sel.asTable().getTablePtr().getContent(), isFolio, detailInsert);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return context;
        }

        /// <summary>
        /// Extends the grid's container pointer with an edge to the grid's position and the band
        /// chosen by getEdge.
        /// </summary>
        static RSReportContPtr createGridContentPtr(RSGridSel sel)
        {
            RSReportContPtr ptr = helpers.ContextHelper.addEdge(sel.getGridPtr().getContent(),
                RSContentEdge.create(sel.getGridPtr().getPos(), getEdge(sel)));
            return ptr;
        }

        /// <summary>
        /// Picks the band from the selection's first and last rows; the grid and band indexes are
        /// always 0. For example, a selection from a header row to a detail row maps to the header
        /// band, because the start row is checked first.
        /// </summary>
        static RSContentElemEdge getEdge(RSGridSel sel)
        {
            RSIterRow iterSel = getSel(sel.getBegin().getRow(),
                sel.getEnd().getRow());
            if(iterSel.isHeader())
            {
                return RSContentElemEdge.createGrid(
                    RSGridEdge.create(0, RSIterEdge.createHeader(0)));
            }
            else if(iterSel.isPageHeader())
            {
                return RSContentElemEdge.createGrid(
                    RSGridEdge.create(0, RSIterEdge.createPageHeader(0)));
            }
            else if(iterSel.isDetail())
            {
                return RSContentElemEdge.createGrid(
                    RSGridEdge.create(0, RSIterEdge.createDetail(0)));
            }
            else if(iterSel.isPageFooter())
            {
                return RSContentElemEdge.createGrid(
                    RSGridEdge.create(0, RSIterEdge.createPageFooter(0)));
            }
            else if(iterSel.isFooter())
            {
                return RSContentElemEdge.createGrid(
                    RSGridEdge.create(0, RSIterEdge.createFooter(0)));
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// The start row is checked for header or page header first, then the end row for page
        /// footer or footer, and any other case is detail. For example, begin detail and end footer
        /// gives footer, while begin header and end footer gives header.
        /// </summary>
        static RSIterRow getSel(RSIterRow beg, RSIterRow end)
        {
            if(beg.isHeader())
            {
                return RSIterRow.createHeader();
            }
            else if(beg.isPageHeader())
            {
                return RSIterRow.createPageHeader();
            }
            else if(end.isPageFooter())
            {
                return RSIterRow.createPageFooter();
            }
            else if(end.isFooter())
            {
                return RSIterRow.createFooter();
            }
            else
            {
                return RSIterRow.createDetail();
            }
        }

        static EnvStack extractStackNames(ERSchema schema, QueryEnv env)
        {
            EnvStack res = env.getStack();
            #line 1323 "Manip/Impl/Complex/Text/BaseRefFunctions.jpp"
            return res;
        }

        /// <summary>
        /// An entity item is valid only if it resolves and its entity name is a key in the schema's
        /// entities. Value items are always valid, and other kinds throw.
        /// </summary>
        static bool isValid(EnvItem item, ERSchema schema)
        {
            if(item.isEntity())
            {
                EntityRef entRef = genrap.odl.helpers.EntityRefHelpers.tryGetEntity(item.asEntity());
                return entRef == null ? false : schema.getEntities().hasKey(
                    entRef.getEntityName());
            }
            else if(item.isValue())
            {
                return true;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Prints one key's expression as text and keeps its ascending flag, so the text can be
        /// parsed back by the text sort-order path.
        /// </summary>
        static OrderText prettyPrint(OrderExpr expr, UFNames ufn, ERSchema er,
            QueryEnv env, ExprDict exprDict)
        {
            string txt = PrettyExprWriter.print(expr.getExpr(), ufn, er, env, exprDict);
            return OrderText.create(txt, expr.getAscending());
        }

        /// <summary>
        /// Extracts the expression dictionary once and reuses it for every key; keys are printed in
        /// order.
        /// </summary>
        static SortOrderText prettyPrint(SortOrder so, UFNames ufn, ERSchema er,
            QueryEnv env, ReportSchema report)
        {
            
            SortOrderText res = SortOrderText.EMPTY;
            
            ExprDict exprDict = ExpressionExtractor.extract(report, er);
            for(int i = 0; i < so.size(); i++)
            {
                res = res.add(prettyPrint(so.get(i), ufn, er, env, exprDict));
            }
            
            return res;
        }

        
        /// <summary>
        /// Order matters: first decide whether the clipboard can be inserted as grid columns, then
        /// map the drop place using that decision, and only then take the data context at the
        /// mapped place.
        /// </summary>
        public static ExtendedEnv getDropExprEnv(ERSchema schema, ReportSchema
            report, RSPlace place, RSClipboard clipboard)
        {
            bool gridIns = GridPasteChecker.canInsertContentAsGridCols(schema,
                report, place, clipboard);
            place = GridPasteMapper.mapPlace(schema, place, report, gridIns);
            
            DataContext context = DataContextUtil.getDataContextAtPlace(report,
                place);
            QueryEnv env = DataContextUtil.createInitialEnv(schema, context);
            ExprDict dict = ExpressionExtractor.extract(report, schema);
            
            return ExtendedEnv.create(env, dict);
        }

    }
}
