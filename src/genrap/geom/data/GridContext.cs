/*
 * Turns a position inside a report schema into the chain of data rows that encloses it. A
 * selection is first reduced to a report content pointer. That pointer is a list of edges, and
 * each edge names an element by its position in the current content plus the sub-part it enters: a
 * table cell or a grid row and column. The walk starts at the top-level content for the pointer's
 * kind and descends one level per edge. For each grid detail row it passes, it records a grid
 * identifier with the row number. Table levels and grid header or footer rows are crossed without
 * adding an edge, and any unexpected kind raises GeomErr.
 */
namespace genrap.geom.data {
    public class GridContext {
        /// <summary>
        /// Entry point for a selection. Only caret, grid, normal and table selections are accepted,
        /// and each is mapped to its content pointer before the walk.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.geom.data.types.DataRowPtr getGridContext(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel) {
            return getGridContext(report, getContext(sel));
        }
        
        private static genrap.reportschema.selAndPtrs.RSReportContPtr getContext(genrap.reportschema.selAndPtrs.RSSel sel) {
            genrap.reportschema.selAndPtrs.RSReportContPtr context;
            // A caret contributes its prefix, a grid or table selection the content part of its
            // grid or table pointer, and a normal selection its context; any other selection kind
            // raises GeomErr.
            if (sel.isCaret()) {
                context = sel.asCaret().getPrefix();
            }
            else if (sel.isGrid()) {
                context = sel.asGrid().getGridPtr().getContent();
            }
            else if (sel.isNormal()) {
                context = sel.asNormal().getContext();
            }
            else if (sel.isTable()) {
                context = sel.asTable().getTablePtr().getContent();
            }
            else {
                throw genrap.geom.common.GeomErr.err();
            }
            
            return context;
        }
        
        /// <summary>
        /// Walks the pointer edge by edge and keeps content in step with the level being entered,
        /// so each edge is resolved against the content reached through the edges before it.
        /// Example: a pointer that enters cell (0,1) of a table and then detail row 2 of a grid
        /// whose base reference ident is "g" yields a pointer with the single edge ("g", 2).
        /// </summary>
        public static genrap.geom.data.types.DataRowPtr getGridContext(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr repContPtr) {
            // An empty content pointer, or one that crosses only tables and header or footer rows,
            // returns EMPTY.
            genrap.geom.data.types.DataRowPtr rowPtr = genrap.geom.data.types.DataRowPtr.EMPTY;
            genrap.reportschema.document.RSContent content = genrap.geom.common.ContentHelper.getContent(report, repContPtr.getKind());
            genrap.reportschema.selAndPtrs.RSContentPtr contentPtr = repContPtr.getPtr();
            int index;
            genrap.reportschema.selAndPtrs.RSContentEdge edge;
            genrap.reportschema.document.RSContentElem elem;
            genrap.reportschema.selAndPtrs.RSContentElemEdge elemEdge;
            int row;
            string ident;
            for (index = 0; index < contentPtr.size(); index++) {
                edge = contentPtr.@get(index);
                // The edge's position indexes the element list of the content for the current
                // level.
                elem = content.getElems().@get(edge.getPos());
                elemEdge = edge.getElemEdge();
                // A table level adds no data edge; it only changes the content used for the next
                // step.
                if (elemEdge.isTable()) {
                }
                else if (elemEdge.isGrid()) {
                    // getDetailRow returns -1 for header, footer, page header and page footer
                    // rows. These belong to no single data row and are skipped.
                    row = getDetailRow(elemEdge.asGrid().getRow());
                    if (row != -1) {
                        // The data edge is keyed by the grid's base reference ident. getGrid
                        // raises GeomErr if the element is not a grid.
                        ident = getGrid(elem).getBaseRef().getIdent();
                        rowPtr = rowPtr.@add(genrap.geom.data.types.DataEdge.create(ident, row));
                    }
                }
                else {
                    throw genrap.geom.common.GeomErr.err();
                }
                // Must run after elem is read, because the next edge's position refers to the
                // content nested inside this element.
                content = getNextRSContent(edge.getElemEdge(), elem);
            }
            
            return rowPtr;
        }
        
        /// <summary>
        /// Maps an iteration edge to a detail row number, or to -1 for the four header and footer
        /// kinds; any other edge kind raises GeomErr.
        /// </summary>
        private static int getDetailRow(genrap.reportschema.selAndPtrs.RSIterEdge edge) {
            int row;
            if (edge.isDetail()) {
                row = edge.asDetail();
            }
            else if (edge.isHeader() || edge.isFooter() || edge.isPageHeader() || edge.isPageFooter()) {
                row = -1;
            }
            else {
                throw genrap.geom.common.GeomErr.err();
            }
            
            return row;
        }
        
        /// <summary>
        /// Finds the content nested in elem that the edge enters. For a grid, that is the row and
        /// column handled by getGridContent; for a table, it is the cell at the edge's row and
        /// column.
        /// </summary>
        private static genrap.reportschema.document.RSContent getNextRSContent(genrap.reportschema.selAndPtrs.RSContentElemEdge edge, genrap.reportschema.document.RSContentElem elem) {
            genrap.reportschema.document.RSGrid grid;
            genrap.reportschema.document.RSTable table;
            int row;
            int col;
            genrap.reportschema.document.RSCell cell;
            genrap.reportschema.document.RSContent content;
            if (edge.isGrid()) {
                grid = getGrid(elem);
                content = getGridContent(edge.asGrid(), grid);
            }
            else if (edge.isTable()) {
                table = getTable(elem);
                row = edge.asTable().getRow();
                col = edge.asTable().getCol();
                // asCell rejects covered cells and every other option, so a table edge must point
                // at the cell itself.
                cell = asCell(table.getRows().@get(row).getCells().@get(col)).getCell();
                content = cell.getContent();
            }
            else {
                throw genrap.geom.common.GeomErr.err();
            }
            
            return content;
        }
        
        /// <summary>
        /// Unwraps a table cell option. A covered cell raises ocean.common.Err.err(), and any other
        /// non-cell option raises errM with the option.
        /// </summary>
        private static genrap.reportschema.document.RSTableCell asCell(genrap.reportschema.document.RSTableCellOption tc) {
            genrap.reportschema.document.RSTableCell cell;
            if (tc.isTableCell()) {
                cell = tc.asTableCell();
            }
            else {
                if (tc.isCovered()) {
                    throw ocean.common.Err.err();
                }
                throw ocean.common.Err.errM((object)tc);
            }
            
            return cell;
        }
        
        /// <summary>
        /// Detail rows read the content of column col's detail. Header and footer rows read cell
        /// col of the matching normal header, normal footer, page header or page footer.
        /// </summary>
        private static genrap.reportschema.document.RSContent getGridContent(genrap.reportschema.selAndPtrs.RSGridEdge edge, genrap.reportschema.document.RSGrid grid) {
            genrap.reportschema.selAndPtrs.RSIterEdge row = edge.getRow();
            int col = edge.getCol();
            genrap.reportschema.document.RSGridHeader header;
            genrap.reportschema.document.RSGridPageHeader pageHeader;
            genrap.reportschema.document.RSGridPageHeader pageFooter;
            genrap.reportschema.document.RSContent content;
            if (row.isDetail()) {
                content = grid.getColumns().@get(col).getDetail().getContent();
            }
            else {
                if (row.isHeader()) {
                    header = grid.tryGetNormalHeader();
                }
                else if (row.isFooter()) {
                    header = grid.tryGetNormalFooter();
                }
                else if (row.isPageHeader()) {
                    pageHeader = grid.tryGetPageHeader();
                    // The page header, and the page footer below, is passed to GeomErr.errN before
                    // getHeader is called on it.
                    genrap.geom.common.GeomErr.errN(pageHeader);
                    header = pageHeader.getHeader();
                }
                else if (row.isPageFooter()) {
                    pageFooter = grid.tryGetPageFooter();
                    genrap.geom.common.GeomErr.errN(pageFooter);
                    header = pageFooter.getHeader();
                }
                else {
                    throw genrap.geom.common.GeomErr.err();
                }
                
                // A normal header or footer comes from a tryGet call and may be null. getHFContent
                // passes it to errN before reading cell colNumber.
                content = getHFContent(header, col);
            }
            
            return content;
        }
        
        private static genrap.reportschema.document.RSContent getHFContent(genrap.reportschema.document.RSGridHeader hOrNull, int colNumber) {
            genrap.geom.common.GeomErr.errN(hOrNull);
            return hOrNull.getCells().@get(colNumber).getContent();
        }
        
        /// <summary>
        /// The first check names the non-grid kinds explicitly; the second also raises GeomErr for
        /// any kind not listed.
        /// </summary>
        private static genrap.reportschema.document.RSGrid getGrid(genrap.reportschema.document.RSContentElem elem) {
            if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart()) {
                throw genrap.geom.common.GeomErr.err();
            }
            genrap.reportschema.document.RSGrid grid;
            if (elem.isGrid()) {
                grid = elem.asGrid();
            }
            else {
                throw genrap.geom.common.GeomErr.err();
            }
            
            return grid;
        }
        
        /// <summary>
        /// Same shape as getGrid, but for tables.
        /// </summary>
        private static genrap.reportschema.document.RSTable getTable(genrap.reportschema.document.RSContentElem elem) {
            if (elem.isPar() || elem.isGrid() || elem.isPageBr() || elem.isChart()) {
                throw genrap.geom.common.GeomErr.err();
            }
            genrap.reportschema.document.RSTable table;
            if (elem.isTable()) {
                table = elem.asTable();
            }
            else {
                throw genrap.geom.common.GeomErr.err();
            }
            
            return table;
        }
        
        public GridContext() {
        }
        
        /// <summary>
        /// Runs ObjectImpl.clone on this before the shallow copy from base.MemberwiseClone, whose
        /// result is returned.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Delegates the text form to ObjectImpl.jloToString.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
