/*
 * Walks a report schema's content and builds a tree of query nodes, turning each expression
 * reference into a named query variable and each grid or chart into a nested iterator with its own
 * child node. extractQuery derives the initial environment and expression dictionary, then one
 * extractor visits the report content and then its headers, collecting variables, folio sums and
 * iterators into its own fields. Each grid's columns and each chart get a fresh child extractor
 * that receives the current identifier dictionary, so names already taken are rejected there too.
 * A context stack records whether the walk is inside a grid page header, a page footer or
 * elsewhere, and folio-sum checks read it. Folio variables are gathered apart from ordinary ones
 * and appended after them when a node is built.
 */
using System;
using ocean.common;

using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.misc;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.fixer;

using genrap.odl_rs.impl.extractor;
using genrap.odl_rs.impl.types;

namespace genrap.odl_rs.impl
{
    /// <summary>
    /// Holds the accumulation state for one level of the query tree; instances are made only by the
    /// static entry point or by a parent extractor for a nested grid's columns or a chart.
    /// </summary>
    public class RSQueryExtractorST
    {
        /// <summary>
        /// Used when a folio sum appears where the top context is Other, i.e. outside any grid page
        /// header or footer.
        /// </summary>
        private static readonly DataErrorInfo INCORRECT_FOLIO_USE = DataErrorInfo.createLocal(LocalErrorInfo.createFolioOnlyInsidePageHF());
        /// <summary>
        /// Used when a grid page header holds a folio sum of any kind other than before-page.
        /// </summary>
        private static readonly DataErrorInfo EXPECT_BEFORE_PAGE = DataErrorInfo.createLocal(LocalErrorInfo.createFolioBeforePageOnlyInsidePageH());

        /// <summary>
        /// Built from the schema; used to extend a query environment with a grid's or chart's base
        /// iterator.
        /// </summary>
        private readonly EnvUtilsIntf eu;
        private readonly ERSchema schema;
        /// <summary>
        /// Ordinary variables for this level, in visit order.
        /// </summary>
        private QueryVars vars = QueryVars.EMPTY;
        private QueryIters iters = QueryIters.EMPTY;
        /// <summary>
        /// Folio-sum variables, kept apart so getQT can append them after vars and a grid can
        /// detach the folios of its own page header and footer.
        /// </summary>
        private QueryVars folioVars = QueryVars.EMPTY;
        /// <summary>
        /// Starts with one Other entry, so a folio sum met outside any grid page header or footer
        /// gets INCORRECT_FOLIO_USE.
        /// </summary>
        private GridCtxStack ctx = GridCtxStack.EMPTY.add(GridCtx.createOther());
        /// <summary>
        /// Every put method checks this dictionary first, so each query identifier is registered at
        /// most once; a repeat is only logged and its expression is dropped.
        /// </summary>
        private UniqueIdentDict idents;

        private RSQueryExtractorST(ERSchema schema, UniqueIdentDict idents)
        {
            this.schema = schema;
            eu = ODLFactory.createEnvUtils(schema);
            this.idents = idents;
        }

        /// <summary>
        /// Query parameters come from the initial environment, value parameters come straight from
        /// the report, and the tree comes from a walk over the whole report.
        /// </summary>
        public static RSQuery extractQuery(ReportSchema rs, ERSchema schema)
        {
            QueryEnv initEnv = ExpressionHelperFunc.extractInitEnv(rs);
            ExprDict exprDict = ExpressionHelperFunc.extractExprDict(rs, schema);
            return RSQuery.create(initEnv.getParams(), rs.getValueParams(), getQueryTree(initEnv, schema, rs, exprDict));
        }

        /// <summary>
        /// The root walk starts with an empty identifier dictionary and uses the same environment
        /// as both the evaluation and the folio environment.
        /// </summary>
        private static RSQueryNode getQueryTree(QueryEnv env, ERSchema schema, ReportSchema rs, ExprDict exprs)
        {
            RSQueryExtractorST extractor = new RSQueryExtractorST(schema, UniqueIdentDict.EMPTY);
            return extractor.doGetQueryTree(env, env, rs, exprs);
        }

        /// <summary>
        /// The child extractor shares the schema and the current identifiers, and its node is
        /// returned with the vars it collected.
        /// </summary>
        private RSQueryNode getQueryTree(QueryEnv env, RSGridColumns rs, RSContentModifierArray modifiers, ExprDict exprs)
        {
            RSQueryExtractorST extractor = new RSQueryExtractorST(this.schema, this.idents);
            return extractor.doGetQueryTree(env, env, rs, modifiers, exprs);
        }

        private RSQueryNode getQueryTree(QueryEnv env, RSChart chart, ExprDict exprs)
        {
            RSQueryExtractorST extractor = new RSQueryExtractorST(schema, idents);
            return extractor.doGetQueryTree(env, env, chart, exprs);
        }

        /// <summary>
        /// Content is visited before headers, so when a name appears in both, the content's
        /// expression is the one kept.
        /// </summary>
        private RSQueryNode doGetQueryTree(QueryEnv env, QueryEnv folioEnv, ReportSchema rs, ExprDict exprs)
        {
            this.addQT(env, folioEnv, rs.getContent(), exprs);
            this.addQT(env, folioEnv, rs.getHeaders(), exprs);
            return this.getQT();
        }

        /// <summary>
        /// The normal header and footer are always visited; the first-page and last-page variants
        /// only when present.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSReportHeaders headers, ExprDict exprs)
        {
            this.addQT(env, folioEnv, headers.getNormal(), exprs);
            HeaderFooter first = headers.tryGetFirst();
            if (first != null)
            {
                this.addQT(env, folioEnv, first, exprs);
            }
            HeaderFooter last = headers.tryGetLast();
            if (last != null)
            {
                this.addQT(env, folioEnv, last, exprs);
            }
        }

        private void addQT(QueryEnv env, QueryEnv folioEnv, HeaderFooter hf, ExprDict exprs)
        {
            this.addQT(env, folioEnv, hf.getHeader(), exprs);
            this.addQT(env, folioEnv, hf.getFooter(), exprs);
        }

        /// <summary>
        /// Folio variables are placed after all ordinary variables of the node.
        /// </summary>
        private RSQueryNode getQT()
        {
            return RSQueryNode.create(this.vars.concat(this.folioVars), this.iters);
        }

        private RSQueryNode doGetQueryTree(QueryEnv env, QueryEnv folioEnv, RSGridColumns rs, RSContentModifierArray modifiers, ExprDict exprs)
        {
            this.addQT(env, folioEnv, rs, modifiers, exprs);
            return this.getQT();
        }

        /// <summary>
        /// Each element receives only the grid-cell modifiers whose position equals its index; for
        /// example, a grid-cells modifier with position 2 reaches element 2 alone. The remaining
        /// grid, normal and table modifiers are then visited once for the whole content, followed
        /// by the links.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSContent content, ExprDict exprs)
        {
            RSContentElems elems = content.getElems();
            for (int n = 0; n < elems.size(); n++)
            {
                RSContentModifierArray gridCellModifiers = this.getGridCellModifiers(content.getContentModifiers(), n);
                this.addQT(env, folioEnv, elems.get(n), exprs, gridCellModifiers);
            }
            this.addQT(env, folioEnv, this.removeGridCells(content.getContentModifiers()), exprs);

            this.addQT(env, folioEnv, content.getLinks(), exprs);
        }

        /// <summary>
        /// Keeps grid, normal and table selections, drops grid-cell selections, and throws on any
        /// other selection kind.
        /// </summary>
        private RSContentModifierArray removeGridCells(RSContentModifierArray contentModifiers)
        {
            RSContentModifierArray a = RSContentModifierArray.EMPTY;
            for (int n = 0; n < contentModifiers.size(); ++n)
            {
                RSContentModifier modifier = contentModifiers.get(n);

                RSCondSel sel = modifier.getSelection();
                if (sel.isGridCells())
                    continue;

                if (sel.isGrid() || sel.isNormal() || sel.isTable())
                    a = a.add(modifier);
                else
                    throw Err.errM(sel);
            }

            return a;
        }

        /// <summary>
        /// The opposite filter: keeps only grid-cell selections at the given position, skips grid,
        /// normal and table ones, and throws on any other kind.
        /// </summary>
        private RSContentModifierArray getGridCellModifiers(RSContentModifierArray contentModifiers, int pos)
        {
            RSContentModifierArray a = RSContentModifierArray.EMPTY;
            for (int n = 0; n < contentModifiers.size(); ++n)
            {
                RSContentModifier modifier = contentModifiers.get(n);

                RSCondSel sel = modifier.getSelection();
                if (sel.isGridCells())
                {
                    if (sel.asGridCells().getPos() == pos)
                        a = a.add(modifier);
                }
                else
                {
                    if (sel.isGrid() || sel.isNormal() || sel.isTable())
                        continue;
                    throw Err.errM(sel);
                }
            }
            return a;
        }

        /// <summary>
        /// Repository links contribute their parameters; external links go through their own addQT
        /// overload; any other destination throws.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSContentLinks links, ExprDict exprs)
        {
            for (int n = 0; n < links.size(); n++)
            {
                RSContentLinkDest linkDest = links.get(n).getLinkDest();
                if (linkDest.isRepository())
                    this.addQT(env, folioEnv, linkDest.asRepository(), exprs);
                else if (linkDest.isExternal())
                    this.addQT(env, folioEnv, linkDest.asExternal(), exprs);
                else
                    throw Err.errM(linkDest);
            }
        }

        /// <summary>
        /// Identifier parameters are registered directly as identifier expressions, without
        /// inlining. Value parameters are wrapped in an Expr under the parameter id, so they take
        /// the same path as ordinary report expressions.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RepositoryLink link, ExprDict exprs)
        {
            RSLinkParams linkParams = link.getParams();
            for (int n = 0; n < linkParams.size(); n++)
            {
                RSLinkParam param = linkParams.get(n);
                RSLinkParamExpr expr = param.getExpr();
                if (expr.isIdentExpr())
                    this.putVarRef(param.getId(), expr.asIdentExpr());
                else if (expr.isValueExpr())
                    this.addQT(env, folioEnv, Expr.create(param.getId(), expr.asValueExpr()), exprs);
                else
                    throw Err.errM(expr);
            }
        }

        /// <summary>
        /// Registers a link parameter that refers to another identifier, after the same duplicate
        /// check as the other put methods.
        /// </summary>
        private void putVarRef(String ident, IdentExpr identExpr)
        {
            if (this.idents.tryGet(ident) != null)
            {
                Err.info("Non-unique report query identifier " + ident);
            }
            else
            {
                this.idents = this.idents.put(ident, ident);
                this.vars = this.vars.add(QueryVar.create(ident, QueryVarExpr.createIdentExpr(identExpr)));
            }
        }

        private void addQT(QueryEnv env, QueryEnv folioEnv, RSContentModifierArray selections, ExprDict exprs)
        {
            for (int n = 0; n < selections.size(); n++)
            {
                this.addQT(env, folioEnv, selections.get(n), exprs);
            }
        }

        private void addQT(QueryEnv env, QueryEnv folioEnv, RSContentModifier modifier, ExprDict exprs)
        {
            this.addQT(env, folioEnv, modifier.getExpr(), exprs);
        }

        /// <summary>
        /// A grid ignores the incoming folio environment and derives its own from the evaluation
        /// environment. Page breaks add nothing; paragraphs, tables and charts are walked; any
        /// other element throws.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSContentElem elem, ExprDict exprs, RSContentModifierArray elemModifiers)
        {
            if (elem.isGrid())
            {
                this.addQT(env, elem.asGrid(), elemModifiers, exprs);
            }
            else if (!elem.isPageBr())
            {
                if (elem.isPar())
                    this.addQT(env, folioEnv, elem.asPar(), exprs);
                else if (elem.isTable())
                    this.addQT(env, folioEnv, elem.asTable(), exprs);
                else if (elem.isChart())
                    this.addQT(env, folioEnv, elem.asChart(), exprs);
                else
                    throw Err.err();
            }
        }

        /// <summary>
        /// When the environment cannot be extended with the chart's base iterator, the chart is
        /// walked in the unchanged environment. The child node is then registered as an iterator
        /// named by the base reference, with its query inlined in the outer environment.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSChart chart, ExprDict exprs)
        {
            IterRef baseRef = chart.getBaseRef();
            QueryEnv queryEnv = this.eu.tryExtendEnv(env, baseRef.getQuery().getExpr().getIter(), EnvIdent.createIdent(baseRef.getIdent()));
            if (queryEnv == null)
                queryEnv = env;
            RSQueryNode chartNode = this.getQueryTree(queryEnv, chart, exprs);
            this.putIter(env, baseRef, chartNode, exprs);
        }

        /// <summary>
        /// The x labels come first, then each series, then each modifier, all collected in this
        /// chart's own extractor.
        /// </summary>
        private RSQueryNode doGetQueryTree(QueryEnv env, QueryEnv folioEnv, RSChart chart, ExprDict exprs)
        {
            this.addQT(env, folioEnv, chart.getXLabels().getExpr(), exprs);
            for (int n = 0; n < chart.getSeries().size(); n++)
            {
                this.addQT(env, folioEnv, chart.getSeries().get(n).getExpr(), exprs);
            }
            for (int n = 0; n < chart.getModifiers().size(); n++)
            {
                this.addQT(env, folioEnv, chart.getModifiers().get(n).getExpr(), exprs);
            }
            return this.getQT();
        }

        /// <summary>
        /// Pushing Other means folio sums in the grid's normal header, footer and columns are
        /// rejected even when the grid itself sits inside a page header. The context is popped
        /// before putIter, whose query is inlined in the outer environment.
        /// </summary>
        private void addQT(QueryEnv env, RSGrid grid, RSContentModifierArray gridModifiers, ExprDict exprs)
        {
            QueryEnv gridEnv = this.updEnv(env, grid.getBaseRef());
            this.pushCtx(GridCtx.createOther());
            RSQueryNode gridNode = this.addQT(env, gridEnv, grid, gridModifiers, exprs);
            this.popCtx();
            this.putIter(env, grid.getBaseRef(), gridNode, exprs);
        }

        /// <summary>
        /// Normal header and footer expressions are registered in this (outer) extractor, evaluated
        /// in the outer environment with the grid environment as folio environment. Columns go to a
        /// child extractor in the grid environment. The page header and footer folios are then
        /// appended after the child node's own variables.
        /// </summary>
        private RSQueryNode addQT(QueryEnv env, QueryEnv gridEnv, RSGrid grid, RSContentModifierArray gridModifiers, ExprDict exprs)
        {
            RSGridHeader normalHeader = grid.tryGetNormalHeader();
            if (normalHeader != null)
                this.addQT(env, gridEnv, normalHeader, exprs);
            RSGridHeader normalFooter = grid.tryGetNormalFooter();
            if (normalFooter != null)
                this.addQT(env, gridEnv, normalFooter, exprs);
            var folio = this.addQT(grid.tryGetPageHeader(), grid.tryGetPageFooter(), env, gridEnv, exprs);
            var rsQueryNode = this.getQueryTree(gridEnv, grid.getColumns(), gridModifiers, exprs);
            return rsQueryNode.setVars(rsQueryNode.getVars().concat(folio));
        }

        /// <summary>
        /// Same fallback as for charts: if the iterator cannot be added, the environment is
        /// returned unchanged.
        /// </summary>
        private QueryEnv updEnv(QueryEnv env, IterRef baseRef)
        {
            QueryEnv queryEnv = this.eu.tryExtendEnv(env, baseRef.getQuery().getExpr().getIter(), EnvIdent.createIdent(baseRef.getIdent()));
            return (queryEnv != null) ? queryEnv : env;
        }

        /// <summary>
        /// folioVars is saved and cleared so that only folio sums from this grid's page header and
        /// footer are returned; it is restored afterwards, so the outer level's folios are
        /// unaffected. Header content is walked under a PageHeader context and footer content under
        /// a PageFooter context.
        /// </summary>
        private QueryVars addQT(RSGridPageHeader pheaderOrNull, RSGridPageHeader pfooterOrNull, QueryEnv env, QueryEnv folioEnv, ExprDict exprs)
        {
            QueryVars savedFolioVars = this.folioVars;
            this.folioVars = QueryVars.EMPTY;
            this.pushCtx(GridCtx.createPageHeader());
            if (pheaderOrNull != null)
                this.addQT(env, folioEnv, pheaderOrNull.getHeader(), exprs);
            this.popCtx();
            this.pushCtx(GridCtx.createPageFooter());
            if (pfooterOrNull != null)
                this.addQT(env, folioEnv, pfooterOrNull.getHeader(), exprs);
            this.popCtx();
            QueryVars pageFolioVars = this.folioVars;
            this.folioVars = savedFolioVars;
            return pageFolioVars;
        }

        /// <summary>
        /// Every cell of a grid header is walked as ordinary content.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSGridHeader header, ExprDict exprs)
        {
            RSCells cells = header.getCells();
            for (int n = 0; n < cells.size(); n++)
            {
                this.addQT(env, folioEnv, cells.get(n).getContent(), exprs);
            }
        }

        /// <summary>
        /// Every column's detail content is walked first, then the modifiers that apply to the
        /// whole grid.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSGridColumns rs, RSContentModifierArray modifiers, ExprDict exprs)
        {
            for (int n = 0; n < rs.size(); n++)
            {
                this.addQT(env, folioEnv, rs.get(n).getDetail().getContent(), exprs);
            }
            this.addQT(env, folioEnv, modifiers, exprs);
        }

        private void addQT(QueryEnv env, QueryEnv folioEnv, RSTable table, ExprDict exprs)
        {
            RSTableRows rows = table.getRows();
            for (int n = 0; n < rows.size(); n++)
            {
                this.addQT(env, folioEnv, rows.get(n).getCells(), exprs);
            }
        }

        /// <summary>
        /// Covered cells have no content and are skipped; any option that is neither a cell nor
        /// covered throws.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSTableCells cells, ExprDict exprs)
        {
            for (int n = 0; n < cells.size(); n++)
            {
                RSTableCellOption cell = cells.get(n);
                if (cell.isTableCell())
                    this.addQT(env, folioEnv, cell.asTableCell().getCell().getContent(), exprs);
                else if (!cell.isCovered())
                    throw Err.errM(cell);
            }
        }

        private void addQT(QueryEnv env, QueryEnv folioEnv, RSPar par, ExprDict exprs)
        {
            RSParElems elems = par.getElems();
            for (int n = 0; n < elems.size(); n++)
            {
                this.addQT(env, folioEnv, elems.get(n), exprs);
            }
        }

        /// <summary>
        /// Text, line breaks, tabs, non-breaking spaces, images and anchors add no query variables.
        /// Barcodes are handled like expressions, and any other kind throws.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, RSParElem elem, ExprDict exprs)
        {
            RSParElemKind kind = elem.getKind();
            if (kind.isText())
                return;
            if (kind.isExpr())
                this.addQT(env, folioEnv, kind.asExpr(), exprs);
            else if (!kind.isBr() && !kind.isHTab() && !kind.isNbsp() && !kind.isImage() && !kind.isAnchor())
            {
                if (kind.isBarcode())
                    this.addQT(env, folioEnv, kind.asBarcode().getExpr(), exprs);
                else
                    throw Err.errM(kind);
            }
        }

        private void addQT(QueryEnv env, QueryEnv folioEnv, FormatExpr expr, ExprDict exprs)
        {
            this.addQT(env, folioEnv, expr.getExpr(), exprs);
        }

        /// <summary>
        /// Global expressions become variables inlined in the current environment; local ones are
        /// dispatched by kind; parse errors are stored as an error variable under the expression
        /// id; anything else throws.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, Expr expr, ExprDict exprs)
        {
            ExprKind it = expr.getExpr();
            if (it.isGlobal())
                this.putVarRef(env, VarRef.create(expr.getId(), it.asGlobal()), exprs);
            else if (it.isLocal())
                this.addQT(env, folioEnv, it.asLocal(), expr.getId(), exprs);
            else if (it.isError())
                this.putError(expr.getId(), DataErrorInfo.createParser());
            else
                throw Err.errM(it);
        }

        /// <summary>
        /// Folio sums are evaluated in the folio environment, wordy values in the evaluation
        /// environment, and page numbers need no variable. Row-related values need an enclosing
        /// iterator: with an empty environment stack an error is registered under the id, and
        /// otherwise nothing is registered.
        /// </summary>
        private void addQT(QueryEnv env, QueryEnv folioEnv, NewLocalExpr kind, String id, ExprDict exprs)
        {
            if (kind.isFolioSum())
                this.addQT(folioEnv, id, kind.asFolioSum(), exprs);
            else if (kind.isWordy())
            {
                Wordy wordy = kind.asWordy();
                this.addWordy(wordy, env, exprs);
            }
            else if (kind.isPageNr() || kind.isPagesCount())
                return;
            else if (kind.isRowNr() || kind.isRowsCount() || kind.isEvenRow() || kind.isOddRow())
            {
                if (env.getStack().size() == 0)
                    this.putError(id, DataErrorInfo.createLocal(LocalErrorInfo.createRowOnlyInsideGrid()));
            }
            else
                throw Err.err();
        }

        /// <summary>
        /// The placement check runs first; if it fails, the error is stored and the expression is
        /// never inlined. Otherwise the expression is inlined in the folio environment and
        /// type-checked, and a non-numeric result is replaced by an error. A variable is registered
        /// in every case.
        /// </summary>
        private void addQT(QueryEnv env, String id, NewFolioSum sum, ExprDict exprs)
        {
            ValueExpr value;
            DataErrorInfo kindError = this.tryCheckFolioKind(sum.getKind());
            if (kindError == null)
            {
                ValueExpr valueExpr = sum.getExpr().getExpr();
                valueExpr = ExprInlinerST.inline(env, valueExpr, exprs, this.schema);
                DataErrorInfo typeError = this.tryCheckFolioType(valueExpr, env);
                value = ((typeError != null) ? ValueExpr.createError(typeError) : valueExpr);
            }
            else
            {
                value = ValueExpr.createError(kindError);
            }
            this.putFolioVarRef(id, value);
        }

        /// <summary>
        /// The type is resolved in the same environment the expression was inlined in.
        /// </summary>
        private DataErrorInfo tryCheckFolioType(ValueExpr expr, QueryEnv env)
        {
            DataType type = ODLFactory.create().tryResolveType(expr, env, this.schema);
            DataErrorInfo result;
            if (!RSQueryExtractorST.isNumberType(type))
                result = DataErrorInfo.createLocal(LocalErrorInfo.createFolioOnlyForNumberExpr());
            else
                result = null;
            return result;
        }

        /// <summary>
        /// Integer, decimal and error types count as numeric; boolean, string and datetime do not,
        /// and any other type throws. An unresolved type is logged and also counts as numeric, so
        /// it does not get a folio type error.
        /// </summary>
        private static bool isNumberType(DataType typeOrNull)
        {
            bool result;
            if (typeOrNull == null)
            {
                Err.info("such situation should not occure");
                result = true;
            }
            else if (typeOrNull.isInteger())
            {
                result = true;
            }
            else if (typeOrNull.isBoolean())
            {
                result = false;
            }
            else if (typeOrNull.isDecimal())
            {
                result = true;
            }
            else
            {
                if (!typeOrNull.isString() && !typeOrNull.isDatetime())
                {
                    if (typeOrNull.isError())
                    {
                        result = true;
                        return result;
                    }
                    throw Err.errM(typeOrNull);
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// In a page header only before-page sums are accepted; current-page and before-next-page
        /// sums get EXPECT_BEFORE_PAGE. In a page footer every kind is accepted. Elsewhere (Other)
        /// every kind gets INCORRECT_FOLIO_USE, and an unknown context or kind throws.
        /// </summary>
        private DataErrorInfo tryCheckFolioKind(FolioSumKind kind)
        {
            GridCtx green = this.peekCtx();
            DataErrorInfo result;
            if (green.isPageHeader())
            {
                if (kind.isCurPage())
                    result = RSQueryExtractorST.EXPECT_BEFORE_PAGE;
                else if (kind.isBeforePage())
                    result = null;
                else if (kind.isBeforeNextPage())
                    result = RSQueryExtractorST.EXPECT_BEFORE_PAGE;
                else
                    throw Err.errM(kind);
            }
            else
            {
                if (green.isPageFooter())
                {
                    result = null;
                }
                else
                {
                    if (green.isOther())
                        result = RSQueryExtractorST.INCORRECT_FOLIO_USE;
                    else
                        throw Err.errM(green);
                }
            }
            return result;
        }

        /// <summary>
        /// The value, major text and minor text are checked separately in an environment extended
        /// with the expression dictionary. A part that fails its numeric or string check is stored
        /// as a fixer type error under its own identifier; a part that passes is registered as an
        /// ordinary variable. One failing part does not stop the others.
        /// </summary>
        private void addWordy(Wordy wordy, QueryEnv env, ExprDict exprs)
        {
            ExtendedEnv extendedEnv = ExtendedEnv.create(env, exprs);
            if (!WordyHelper.checkNumericExpr(extendedEnv, wordy.getValue().getQuery().getExpr(), this.schema))
            {
                this.putError(wordy.getValue().getIdent());
            }
            else
            {
                this.putVarRef(env, VarRef.create(wordy.getValue().getIdent(), wordy.getValue().getQuery()), exprs);
            }
            if (!WordyHelper.checkStringExpr(extendedEnv, wordy.getMajorText().getQuery().getExpr(), this.schema))
            {
                this.putError(wordy.getMajorText().getIdent());
            }
            else
            {
                this.putVarRef(env, VarRef.create(wordy.getMajorText().getIdent(), wordy.getMajorText().getQuery()), exprs);
            }
            if (!WordyHelper.checkStringExpr(extendedEnv, wordy.getMinorText().getQuery().getExpr(), this.schema))
            {
                this.putError(wordy.getMinorText().getIdent());
            }
            else
            {
                this.putVarRef(env, VarRef.create(wordy.getMinorText().getIdent(), wordy.getMinorText().getQuery()), exprs);
            }
        }

        /// <summary>
        /// Same duplicate rule as the other put methods, but the result goes to folioVars, so a
        /// folio sum can take a name that an ordinary variable would otherwise claim later.
        /// </summary>
        private void putFolioVarRef(String ident, ValueExpr expr)
        {
            if (this.idents.tryGet(ident) != null)
            {
                Err.info("Non-unique report query identifier " + ident);
            }
            else
            {
                this.idents = this.idents.put(ident, ident);
                this.folioVars = this.folioVars.add(QueryVar.create(ident, RSQueryExtractorST.wrapValue(expr)));
            }
        }

        /// <summary>
        /// The referenced query is inlined against the expression dictionary before being stored as
        /// a value expression.
        /// </summary>
        private void putVarRef(QueryEnv env, VarRef @ref, ExprDict exprs)
        {
            String ident = @ref.getIdent();
            if (this.idents.tryGet(ident) != null)
            {
                Err.info("Non-unique report query identifier " + ident);
            }
            else
            {
                this.idents = this.idents.put(ident, ident);
                this.vars = this.vars.add(QueryVar.create(ident, RSQueryExtractorST.wrapValue(ExprInlinerST.inline(env, @ref.getQuery().getExpr(), exprs, this.schema))));
            }
        }

        /// <summary>
        /// The iterator's query is inlined with its own identifier passed as an extra argument, and
        /// the child node is attached as the iterator's body.
        /// </summary>
        private void putIter(QueryEnv env, IterRef @ref, RSQueryNode children, ExprDict exprs)
        {
            String ident = @ref.getIdent();
            if (this.idents.tryGet(ident) != null)
            {
                Err.info("Non-unique report query identifier " + ident);
            }
            else
            {
                this.idents = this.idents.put(ident, ident);
                this.iters = this.iters.add(QueryIter.create(ident, ExprInlinerST.inline(env, @ref.getQuery().getExpr(), exprs, this.schema, ident), children));
            }
        }

        /// <summary>
        /// Stores a given error as the variable's value, so the identifier is still taken by a
        /// placeholder.
        /// </summary>
        private void putError(String ident, DataErrorInfo err)
        {
            if (this.idents.tryGet(ident) != null)
            {
                Err.info("Non-unique report query identifier " + ident);
            }
            else
            {
                this.idents = this.idents.put(ident, ident);
                this.vars = this.vars.add(QueryVar.create(ident, RSQueryExtractorST.wrapValue(ValueExpr.createError(err))));
            }
        }

        /// <summary>
        /// Used for wordy parts that fail their type check; the stored error is always an
        /// incorrect-types fixer error located in an expression.
        /// </summary>
        private void putError(String ident)
        {
            if (this.idents.tryGet(ident) != null)
            {
                Err.info("Non-unique report query identifier " + ident);
            }
            else
            {
                this.idents = this.idents.put(ident, ident);
                this.vars = this.vars.add(QueryVar.create(ident, RSQueryExtractorST.wrapValue(ValueExpr.createError(DataErrorInfo.createFixer(FixerErrorInfo.create(QueryFixerMsg.createTypes(TypesFixerMsgType.createIncorrect()), FixerErrorLocation.createExpression()))))));
            }
        }

        private static QueryVarExpr wrapValue(ValueExpr expr)
        {
            return QueryVarExpr.createValueExpr(expr);
        }

        /// <summary>
        /// The top of the stack is index 0, so pushing inserts at the front.
        /// </summary>
        private void pushCtx(GridCtx nctx)
        {
            this.ctx = this.ctx.insert(0, nctx);
        }

        /// <summary>
        /// Popping an empty stack only logs and leaves the stack empty.
        /// </summary>
        private void popCtx()
        {
            if (this.ctx.size() == 0)
            {
                Err.info("internal error");
            }
            else
            {
                this.ctx = this.ctx.remove(0);
            }
        }

        /// <summary>
        /// On an empty stack the top is treated as Other, which makes any folio sum invalid.
        /// </summary>
        private GridCtx peekCtx()
        {
            GridCtx result;
            if (this.ctx.size() == 0)
            {
                Err.info("internal error");
                result = GridCtx.createOther();
            }
            else
            {
                result = this.ctx.get(0);
            }
            return result;
        }
    }
}
