// Walks a file-format report and rebuilds it with what a DataWalkerVisitor returns, as genrap.manip.impl.common.DataWalker does for the model.
namespace genrap.fileformat.mapper.helpers.convert {
    using genrap.fileformat.types.document;
    using genrap.fileformat.types.query;

    /// <summary>
    /// Visits every expression, iteration reference, identified link expression, content element
    /// and paragraph element of the report body and its page headers and footers, and puts back
    /// what the visitor returns. Content elements and paragraph elements are handed to the visitor
    /// after their own children were walked.
    /// </summary>
    public class DataWalker {
        /// <summary>
        /// Walks the body content first, then the normal header and footer, then the first and last
        /// page variants. The optional variants are walked only when tryGetFirst or tryGetLast
        /// returns non-null, so a missing variant stays missing. Each setter's return value is
        /// reassigned and passed on, and the report is rebuilt from those returned values.
        /// </summary>
        public static ReportSchema walk(ReportSchema report, DataWalkerVisitor visitor) {
            report = report.setContent(walk(report.getContent(), visitor));
            RSReportHeaders headers = report.getHeaders();
            headers = headers.setNormal(walk(headers.getNormal(), visitor));
            if (headers.tryGetFirst() != null) {
                headers = headers.setFirst(walk(headers.tryGetFirst(), visitor));
            }
            if (headers.tryGetLast() != null) {
                headers = headers.setLast(walk(headers.tryGetLast(), visitor));
            }
            return report.setHeaders(headers);
        }

        private static HeaderFooter walk(HeaderFooter hf, DataWalkerVisitor visitor) {
            // The header is walked before the footer. Neither part is null-checked, so both are
            // expected to be present here, unlike the optional pieces of grids and iterations.
            return hf.setHeader(walk(hf.getHeader(), visitor)).setFooter(walk(hf.getFooter(), visitor));
        }

        private static RSContent walk(RSContent content, DataWalkerVisitor visitor) {
            // Content is handled in a fixed order: modifiers, then links, then elements. Each loop
            // writes back by index with put, so the size and positions stay the same. For example,
            // three modifiers give puts at 0, 1 and 2.
            RSContentModifierArray mods = content.getContentModifiers();
            for (int i = 0; i < mods.size(); i++) {
                RSContentModifier mod = mods.get(i);
                mods = mods.put(i, mod.setExpr(visitor.walkExpr(mod.getExpr())));
            }
            // Links are walked on their own and are never passed to updateContentElem or to any
            // other per-element hook.
            RSContentLinks links = content.getLinks();
            for (int i = 0; i < links.size(); i++) {
                links = links.put(i, walk(links.get(i), visitor));
            }
            RSContentElems elems = content.getElems();
            for (int i = 0; i < elems.size(); i++) {
                // The element's children are walked before updateContentElem sees it. The visitor
                // therefore gets an element whose nested expressions already hold the visitor's
                // own results.
                elems = elems.put(i, visitor.updateContentElem(walk(elems.get(i), visitor)));
            }
            return content.setContentModifiers(mods).setLinks(links).setElems(elems);
        }

        private static RSContentLink walk(RSContentLink link, DataWalkerVisitor visitor) {
            RSLinkParams ps = link.getParams();
            for (int i = 0; i < ps.size(); i++) {
                RSLinkParam p = ps.get(i);
                // Only parameters whose expression is an IdentExpr reach the visitor, and the
                // parameter id is passed along with it. Any other parameter expression is kept
                // unchanged.
                if (p.getExpr().isIdentExpr()) {
                    IdentExpr w = visitor.walkExpr(p.getId(), p.getExpr().asIdentExpr());
                    ps = ps.put(i, p.setExpr(RSLinkParamExpr.createIdentExpr(w)));
                }
            }
            return link.setParams(ps);
        }

        private static RSContentElem walk(RSContentElem elem, DataWalkerVisitor visitor) {
            // Each branch rebuilds the same variant around its walked payload, so an element's
            // kind never changes during the walk.
            if (elem.isPar()) {
                return RSContentElem.createPar(walk(elem.asPar(), visitor));
            } else if (elem.isTable()) {
                return RSContentElem.createTable(walk(elem.asTable(), visitor));
            } else if (elem.isGrid()) {
                return RSContentElem.createGrid(walk(elem.asGrid(), visitor));
            } else if (elem.isIter()) {
                return RSContentElem.createIter(walk(elem.asIter(), visitor));
            } else if (elem.isChart()) {
                return RSContentElem.createChart(walk(elem.asChart(), visitor));
            } else if (elem.isVchart()) {
                return RSContentElem.createVchart(walk(elem.asVchart(), visitor));
            }
            // Page breaks and unknown elements hold no data.
            return elem;
        }

        private static RSPar walk(RSPar par, DataWalkerVisitor visitor) {
            RSParElems elems = par.getElems();
            for (int i = 0; i < elems.size(); i++) {
                // This is the same bottom-up order as for content elements. Each paragraph element
                // is walked first, and only then handed to updateParElem.
                elems = elems.put(i, visitor.updateParElem(walk(elems.get(i), visitor)));
            }
            return par.setElems(elems);
        }

        private static RSParElem walk(RSParElem elem, DataWalkerVisitor visitor) {
            RSParElemKind kind = elem.getKind();
            // Only the expression and barcode kinds hold an expression. For both, the wrapper
            // (format or barcode) is kept and only its inner expression is replaced.
            if (kind.isExpr()) {
                FormatExpr fe = kind.asExpr();
                return elem.setKind(RSParElemKind.createExpr(fe.setExpr(visitor.walkExpr(fe.getExpr()))));
            } else if (kind.isBarcode()) {
                RSBarcode bc = kind.asBarcode();
                return elem.setKind(RSParElemKind.createBarcode(bc.setExpr(visitor.walkExpr(bc.getExpr()))));
            }
            return elem;
        }

        /// <summary>
        /// The cells variable is read again from each row. After its cells are rewritten, the row
        /// is put back at index r, so row and cell order are preserved.
        /// </summary>
        private static RSTable walk(RSTable table, DataWalkerVisitor visitor) {
            RSTableRows rows = table.getRows();
            for (int r = 0; r < rows.size(); r++) {
                RSTableRow row = rows.get(r);
                RSTableCells cells = row.getCells();
                for (int c = 0; c < cells.size(); c++) {
                    RSTableCell cell = cells.get(c);
                    cells = cells.put(c, cell.setCell(walk(cell.getCell(), visitor)));
                }
                rows = rows.put(r, row.setCells(cells));
            }
            return table.setRows(rows);
        }

        /// <summary>
        /// A table cell and a grid cell both reach walk(RSContent) through their content.
        /// </summary>
        private static RSCell walk(RSCell cell, DataWalkerVisitor visitor) {
            return cell.setContent(walk(cell.getContent(), visitor));
        }

        /// <summary>
        /// The passed RSCells value is rebuilt by index and the result is returned; the caller
        /// stores it with setCells.
        /// </summary>
        private static RSCells walk(RSCells cells, DataWalkerVisitor visitor) {
            for (int i = 0; i < cells.size(); i++) {
                cells = cells.put(i, walk(cells.get(i), visitor));
            }
            return cells;
        }

        /// <summary>
        /// Like every tryWalk overload, this one returns null for a null input. An absent header
        /// therefore stays absent and is never created.
        /// </summary>
        private static RSGridHeader tryWalk(RSGridHeader headerOrNull, DataWalkerVisitor visitor) {
            return headerOrNull == null ? null : headerOrNull.setCells(walk(headerOrNull.getCells(), visitor));
        }

        private static RSGridPageHeader tryWalk(RSGridPageHeader headerOrNull, DataWalkerVisitor visitor) {
            return headerOrNull == null ? null : headerOrNull.setHeader(tryWalk(headerOrNull.getHeader(), visitor));
        }

        /// <summary>
        /// The base iteration reference is visited first, then each column's detail cell, then the
        /// optional normal and page headers and footers. Each of those goes through tryWalk, so
        /// missing ones stay null.
        /// </summary>
        private static RSGrid walk(RSGrid grid, DataWalkerVisitor visitor) {
            grid = grid.setBaseRef(visitor.walkIterRef(grid.getBaseRef()));
            RSGridColumns columns = grid.getColumns();
            for (int i = 0; i < columns.size(); i++) {
                RSGridColumn column = columns.get(i);
                columns = columns.put(i, column.setDetail(walk(column.getDetail(), visitor)));
            }
            grid = grid.setColumns(columns);
            grid = grid.setNormalHeader(tryWalk(grid.tryGetNormalHeader(), visitor));
            grid = grid.setNormalFooter(tryWalk(grid.tryGetNormalFooter(), visitor));
            grid = grid.setPageHeader(tryWalk(grid.tryGetPageHeader(), visitor));
            return grid.setPageFooter(tryWalk(grid.tryGetPageFooter(), visitor));
        }

        /// <summary>
        /// Iteration headers and footers are optional content, unlike the report's header and
        /// footer, which are walked without a null check.
        /// </summary>
        private static RSContent tryWalk(RSContent contentOrNull, DataWalkerVisitor visitor) {
            return contentOrNull == null ? null : walk(contentOrNull, visitor);
        }

        private static RSPageHeader tryWalk(RSPageHeader headerOrNull, DataWalkerVisitor visitor) {
            return headerOrNull == null ? null : headerOrNull.setHeader(walk(headerOrNull.getHeader(), visitor));
        }

        /// <summary>
        /// The order is base reference, body content, then the headers. The normal and page
        /// header/footer pairs each have an optional header and footer, and the rebuilt pairs are
        /// set back through a rebuilt RSIterHeaders.
        /// </summary>
        private static RSIter walk(RSIter iter, DataWalkerVisitor visitor) {
            iter = iter.setBaseRef(visitor.walkIterRef(iter.getBaseRef()));
            iter = iter.setContent(walk(iter.getContent(), visitor));
            RSIterHeaders headers = iter.getHeaders();
            RSHeaderFooter normal = headers.getNormal();
            normal = normal.setHeader(tryWalk(normal.tryGetHeader(), visitor)).setFooter(tryWalk(normal.tryGetFooter(), visitor));
            RSPageHeaderFooter page = headers.getPage();
            page = page.setHeader(tryWalk(page.tryGetHeader(), visitor)).setFooter(tryWalk(page.tryGetFooter(), visitor));
            return iter.setHeaders(headers.setNormal(normal).setPage(page));
        }

        /// <summary>
        /// After the base reference, every series expression is visited in index order, and then
        /// the x-label expression.
        /// </summary>
        private static RSChart walk(RSChart chart, DataWalkerVisitor visitor) {
            chart = chart.setBaseRef(visitor.walkIterRef(chart.getBaseRef()));
            RSChartSerieArray series = chart.getSeries();
            for (int i = 0; i < series.size(); i++) {
                RSChartSerie serie = series.get(i);
                series = series.put(i, serie.setExpr(visitor.walkExpr(serie.getExpr())));
            }
            RSChartLabels labels = chart.getXLabels();
            return chart.setSeries(series).setXLabels(labels.setExpr(visitor.walkExpr(labels.getExpr())));
        }

        private static RSVChart walk(RSVChart chart, DataWalkerVisitor visitor) {
            chart = chart.setBaseRef(visitor.walkIterRef(chart.getBaseRef()));
            RSVChartSerieArray series = chart.getSeries();
            for (int i = 0; i < series.size(); i++) {
                RSVChartSerie serie = series.get(i);
                series = series.put(i, serie.setExpr(visitor.walkExpr(serie.getExpr())));
            }
            // Here the labels hold a FormatExpr. The updated format expression is wrapped in a new
            // RSVChartLabels built with create, rather than set on the existing labels value.
            FormatExpr labels = chart.getXLabels().getExpr();
            return chart.setSeries(series).setXLabels(RSVChartLabels.create(labels.setExpr(visitor.walkExpr(labels.getExpr()))));
        }
    }
}
