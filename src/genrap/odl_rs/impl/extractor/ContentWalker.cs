/*
 * Walks a report schema's content tree and hands every embedded expression, and each grid and
 * chart base reference, to an ExpressionExtractorST together with the query environment it belongs
 * to. The static walk builds a walker around an environment helper made from the ER schema, then
 * visits the main content followed by the normal, first and last headers and footers. Content
 * recurses through elements, cells, paragraphs and tables; grids and charts try to extend the
 * environment with their base iterator so nested expressions are placed under it. Two environments
 * travel together, env for the expression and folioEnv for local expressions; they start equal and
 * diverge inside grid headers and footers. Node variants that no branch handles throw instead of
 * being skipped.
 */
using genrap.odl;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.odl.intf;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.odl_rs.impl.extractor
{
    public class ContentWalker
    {
        /// <summary>
        /// Built from the ER schema in the constructor and used only to try extending an
        /// environment with a grid's or chart's base iterator.
        /// </summary>
        private readonly EnvUtilsIntf eu;
        /// <summary>
        /// Receives every expression and base reference that is found; the walker itself keeps no
        /// result.
        /// </summary>
        private readonly ExpressionExtractorST visitor;

        /// <summary>
        /// Private, so callers go through the static walk, which creates a new walker for each
        /// report.
        /// </summary>
        private ContentWalker(ExpressionExtractorST visitor, ERSchema er)
        {
            this.eu = ODLFactory.createEnvUtils(er);
            this.visitor = visitor;
        }

        /// <summary>
        /// Entry point: env is the report's starting environment, and er is the schema the
        /// environment helper needs to extend it with base iterators.
        /// </summary>
        public static void walk(ReportSchema rs, QueryEnv env, ExpressionExtractorST visitor, ERSchema er)
        {
            new ContentWalker(visitor, er).walk(env, rs);
        }

        /// <summary>
        /// Main content is visited before the headers, so the visitor receives its expressions
        /// first.
        /// </summary>
        public virtual void walk(QueryEnv env, ReportSchema rs)
        {
            ContentWalker self = this;
            self.walk(env, rs.getContent());
            self.walk(env, rs.getHeaders());
        }

        /// <summary>
        /// At the top level both environments are the same env; they only differ once a grid passes
        /// its own environment as folioEnv.
        /// </summary>
        private void walk(QueryEnv env, RSContent content)
        {
            ContentWalker self = this;
            self.walkContent(env, env, content);
        }

        /// <summary>
        /// The normal header and footer are always walked; the first and last ones are walked only
        /// when tryGetFirst or tryGetLast returns non-null.
        /// </summary>
        private void walk(QueryEnv env, RSReportHeaders headers)
        {
            ContentWalker self = this;
            self.walk(env, headers.getNormal());
            HeaderFooter first = headers.tryGetFirst();
            if (first != null)
            {
                self.walk(env, first);
            }

            HeaderFooter last = headers.tryGetLast();
            if (last != null)
            {
                self.walk(env, last);
            }
        }

        private void walk(QueryEnv env, HeaderFooter hf)
        {
            ContentWalker self = this;
            self.walk(env, hf.getHeader());
            self.walk(env, hf.getFooter());
        }

        /// <summary>
        /// Elements are walked before modifiers and links. Modifiers also receive the element list
        /// because a grid-cell selection refers to an element by its position in that list.
        /// </summary>
        private void walkContent(QueryEnv env, QueryEnv folioEnv, RSContent content)
        {
            ContentWalker self = this;
            RSContentElems elems = content.getElems();
            for (int i = 0; (i < elems.size()); i++)
            {
                self.walkContentElem(env, folioEnv, elems.get(i));
            }

            self.walkContentModifiers(env, folioEnv, content.getContentModifiers(), elems);
            self.walkContentLinks(env, folioEnv, content.getLinks());
        }

        private void walkContentLinks(QueryEnv env, QueryEnv folioEnv, RSContentLinks links)
        {
            ContentWalker self = this;
            for (int i = 0; (i < links.size()); i++)
            {
                self.walkLinkDest(env, folioEnv, links.get(i).getLinkDest());
            }
        }

        /// <summary>
        /// A repository link contributes only its parameter expressions, while an external link is
        /// itself one expression; any other destination kind throws.
        /// </summary>
        private void walkLinkDest(QueryEnv env, QueryEnv folioEnv, RSContentLinkDest linkDest)
        {
            ContentWalker self = this;
            if (linkDest.isRepository())
            {
                RepositoryLink repositoryLink = linkDest.asRepository();
                self.walkLinkParams(env, folioEnv, repositoryLink.getParams());
            }
            else
            {
                if (linkDest.isExternal())
                {
                    Expr externalExpr = linkDest.asExternal();
                    visitor.walkExpr(env, folioEnv, externalExpr);
                }
                else
                {
                    throw Err.errM(linkDest);
                }
            }
        }

        private void walkLinkParams(QueryEnv env, QueryEnv folioEnv, RSLinkParams @params)
        {
            ContentWalker self = this;
            for (int i = 0; (i < @params.size()); i++)
            {
                self.walkLinkParam(env, folioEnv, @params.get(i));
            }
        }

        /// <summary>
        /// Identifier parameters go to the visitor overload keyed by the parameter id, which takes
        /// no folio environment. Value parameters are wrapped into an Expr named by the parameter
        /// id so they are recorded like any other expression.
        /// </summary>
        private void walkLinkParam(QueryEnv env, QueryEnv folioEnv, RSLinkParam param)
        {
            RSLinkParamExpr paramExpr = param.getExpr();
            if (paramExpr.isIdentExpr())
            {
                IdentExpr identExpr = paramExpr.asIdentExpr();
                visitor.walkExpr(env, param.getId(), identExpr);
            }
            else
            {
                if (paramExpr.isValueExpr())
                {
                    ExprKind valueKind = paramExpr.asValueExpr();
                    Expr valueExpr = Expr.create(param.getId(), valueKind);
                    visitor.walkExpr(env, folioEnv, valueExpr);
                }
                else
                {
                    throw Err.errM(paramExpr);
                }
            }
        }

        private void walkContentModifiers(QueryEnv env, QueryEnv folioEnv, RSContentModifierArray mods, RSContentElems elems)
        {
            ContentWalker self = this;
            for (int i = 0; (i < mods.size()); i++)
            {
                self.walkContentModifier(env, folioEnv, mods.get(i), elems);
            }
        }

        /// <summary>
        /// For a grid-cell selection at position 2, elems.get(2) must be a grid; the modifier
        /// expression is then walked with that grid's extended environment as both env and
        /// folioEnv, or with the outer env when extension returns null. Whole-grid, normal and
        /// table selections use the caller's environments unchanged.
        /// </summary>
        private void walkContentModifier(QueryEnv env, QueryEnv folioEnv, RSContentModifier modifier, RSContentElems elems)
        {
            ContentWalker self = this;
            RSCondSel selection = modifier.getSelection();
            if (selection.isGridCells())
            {
                // pos is not range-checked here; it indexes the same element list that walkContent
                // passed in.
                int pos = selection.asGridCells().getPos();
                RSContentElem elem = elems.get(pos);
                RSGrid grid = self.getElemAsGrid(elem);
                IterRef baseRef = grid.getBaseRef();
                QueryEnv gridEnv = eu.tryExtendEnv(env, baseRef.getQuery().getExpr().getIter(), EnvIdent.createIdent(baseRef.getIdent()));
                if (gridEnv == null)
                {
                    gridEnv = env;
                }

                visitor.walkExpr(gridEnv, gridEnv, modifier.getExpr());
            }
            else
            {
                if (selection.isGrid() || selection.isNormal() || selection.isTable())
                {
                    visitor.walkExpr(env, folioEnv, modifier.getExpr());
                }
                else
                {
                    throw Err.errM(selection);
                }
            }
        }

        /// <summary>
        /// Throws for every element that is not a grid: the known non-grid kinds through Err.err,
        /// any unrecognised kind through Err.errM with the element.
        /// </summary>
        private RSGrid getElemAsGrid(RSContentElem elem)
        {
            RSGrid grid;
            if (elem.isGrid())
            {
                grid = elem.asGrid();
            }
            else
            {
                if (elem.isChart() || elem.isPageBr() || elem.isPar() || elem.isTable())
                {
                    throw Err.err();
                }
                else
                {
                    throw Err.errM(elem);
                }
            }

            return grid;
        }

        /// <summary>
        /// Grids and charts take only env because they build their own environment for their
        /// contents; paragraphs and tables keep the caller's folioEnv. Page breaks have nothing to
        /// walk and are skipped.
        /// </summary>
        private void walkContentElem(QueryEnv env, QueryEnv folioEnv, RSContentElem elem)
        {
            ContentWalker self = this;
            if (elem.isGrid())
            {
                self.walkGrid(env, elem.asGrid());
            }
            else
            {
                if (elem.isChart())
                {
                    self.walkChart(env, elem.asChart());
                }
                else
                {
                    if (elem.isPar())
                    {
                        self.walkPar(env, folioEnv, elem.asPar());
                    }
                    else
                    {
                        if (elem.isTable())
                        {
                            self.walkTable(env, folioEnv, elem.asTable());
                        }
                        else
                        {
                            if (elem.isPageBr())
                            {
                            }
                            else
                            {
                                throw Err.err();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Series and x-label expressions use the chart environment for both arguments. The chart
        /// itself is reported last and under the outer env, so its entry carries the stack from
        /// outside the chart.
        /// </summary>
        private void walkChart(QueryEnv env, RSChart chart)
        {
            ContentWalker self = this;
            QueryEnv chartEnv = self.getEnv(env, chart.getBaseRef());
            RSChartSerieArray series = chart.getSeries();
            for (int i = 0; (i < series.size()); i++)
            {
                RSChartSerie serie = series.get(i);
                Expr serieExpr = serie.getExpr().getExpr();
                visitor.walkExpr(chartEnv, chartEnv, serieExpr);
            }

            RSChartLabels labels = chart.getXLabels();
            Expr labelsExpr = labels.getExpr();
            visitor.walkExpr(chartEnv, chartEnv, labelsExpr);
            visitor.walkChart(env, chart);
        }

        /// <summary>
        /// Header and footer cells keep the outer env but receive gridEnv as folioEnv, so only
        /// their local expressions use the grid's stack; column detail cells use gridEnv for both.
        /// The grid is reported after all of its cells, under the outer env.
        /// </summary>
        private void walkGrid(QueryEnv env, RSGrid grid)
        {
            ContentWalker self = this;
            QueryEnv gridEnv = self.getEnv(env, grid.getBaseRef());
            self.walkGridNormalHeader(env, grid, gridEnv);
            self.walkGridNormalFooter(env, grid, gridEnv);
            self.walkGridPgHeader(env, grid, gridEnv);
            self.walkGridPgFooter(env, grid, gridEnv);
            RSGridColumns columns = grid.getColumns();
            for (int i = 0; (i < columns.size()); i++)
            {
                self.walkGridColumn(gridEnv, gridEnv, columns.get(i));
            }

            visitor.walkGrid(env, grid);
        }

        /// <summary>
        /// Returns the unchanged env when tryExtendEnv gives null, so nested walks never receive a
        /// null environment.
        /// </summary>
        private QueryEnv getEnv(QueryEnv env, IterRef iterRef)
        {
            QueryEnv extended = eu.tryExtendEnv(env, iterRef.getQuery().getExpr().getIter(), EnvIdent.createIdent(iterRef.getIdent()));
            return (extended != null) ? extended : env;
        }

        /// <summary>
        /// The page footer has the same RSGridPageHeader type as the page header, and its inner
        /// header is walked the same way.
        /// </summary>
        private void walkGridPgFooter(QueryEnv env, RSGrid grid, QueryEnv modifiedEnv)
        {
            ContentWalker self = this;
            RSGridPageHeader footer = grid.tryGetPageFooter();
            if (footer != null)
            {
                self.walkGridHeader(env, modifiedEnv, footer.getHeader());
            }
        }

        private void walkGridPgHeader(QueryEnv env, RSGrid grid, QueryEnv modifiedEnv)
        {
            ContentWalker self = this;
            RSGridPageHeader header = grid.tryGetPageHeader();
            if (header != null)
            {
                self.walkGridHeader(env, modifiedEnv, header.getHeader());
            }
        }

        private void walkGridNormalFooter(QueryEnv env, RSGrid grid, QueryEnv modifiedEnv)
        {
            ContentWalker self = this;
            RSGridHeader footer = grid.tryGetNormalFooter();
            if (footer != null)
            {
                self.walkGridHeader(env, modifiedEnv, footer);
            }
        }

        private void walkGridNormalHeader(QueryEnv env, RSGrid grid, QueryEnv modifiedEnv)
        {
            ContentWalker self = this;
            RSGridHeader header = grid.tryGetNormalHeader();
            if (header != null)
            {
                self.walkGridHeader(env, modifiedEnv, header);
            }
        }

        private void walkGridColumn(QueryEnv env, QueryEnv folioEnv, RSGridColumn column)
        {
            ContentWalker self = this;
            self.walkCell(env, folioEnv, column.getDetail());
        }

        private void walkGridHeader(QueryEnv env, QueryEnv folioEnv, RSGridHeader header)
        {
            ContentWalker self = this;
            self.walkCells(env, folioEnv, header.getCells());
        }

        private void walkCells(QueryEnv env, QueryEnv folioEnv, RSCells cells)
        {
            ContentWalker self = this;
            for (int i = 0; (i < cells.size()); i++)
            {
                self.walkCell(env, folioEnv, cells.get(i));
            }
        }

        private void walkPar(QueryEnv env, QueryEnv folioEnv, RSPar par)
        {
            ContentWalker self = this;
            RSParElems elems = par.getElems();
            for (int i = 0; (i < elems.size()); i++)
            {
                self.walkParElem(env, folioEnv, elems.get(i));
            }
        }

        /// <summary>
        /// Expression and barcode elements each yield one expression; the kinds from isText through
        /// isAnchor are skipped, and any other kind throws.
        /// </summary>
        private void walkParElem(QueryEnv env, QueryEnv folioEnv, RSParElem elem)
        {
            RSParElemKind kind = elem.getKind();
            if (kind.isExpr())
            {
                visitor.walkExpr(env, folioEnv, kind.asExpr().getExpr());
            }
            else
            {
                if (kind.isBarcode())
                {
                    visitor.walkExpr(env, folioEnv, kind.asBarcode().getExpr());
                }
                else
                {
                    if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
                    {
                    }
                    else
                    {
                        throw Err.errM(kind);
                    }
                }
            }
        }

        private void walkTable(QueryEnv env, QueryEnv folioEnv, RSTable table)
        {
            ContentWalker self = this;
            RSTableRows rows = table.getRows();
            for (int i = 0; (i < rows.size()); i++)
            {
                self.walkTableRow(env, folioEnv, rows.get(i));
            }
        }

        private void walkTableRow(QueryEnv env, QueryEnv folioEnv, RSTableRow row)
        {
            ContentWalker self = this;
            RSTableCells cells = row.getCells();
            for (int i = 0; (i < cells.size()); i++)
            {
                self.walkTableCell(env, folioEnv, cells.get(i));
            }
        }

        /// <summary>
        /// Covered cells are skipped; any option that is neither a table cell nor covered throws.
        /// </summary>
        private void walkTableCell(QueryEnv env, QueryEnv folioEnv, RSTableCellOption cell)
        {
            ContentWalker self = this;
            if (cell.isTableCell())
            {
                self.walkCell(env, folioEnv, cell.asTableCell().getCell());
            }
            else
            {
                if (cell.isCovered())
                {
                }
                else
                {
                    throw Err.errM(cell);
                }
            }
        }

        /// <summary>
        /// Each cell holds a full RSContent, so this recurses into walkContent, and grids, tables
        /// and paragraphs nested in cells are reached too.
        /// </summary>
        private void walkCell(QueryEnv env, QueryEnv folioEnv, RSCell cell)
        {
            ContentWalker self = this;
            self.walkContent(env, folioEnv, cell.getContent());
        }
    }
}
