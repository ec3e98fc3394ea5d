/*
 * Applies a background style modifier to whatever a report selection covers and returns the
 * rebuilt report schema together with the unchanged selection. applyBackgroundStyle dispatches on
 * the kind of selection. A caret inside a table cell becomes a one-cell table selection, any other
 * caret styles the element at or around it, a normal selection styles a run of content elements,
 * and grid and table selections style sections or cell rectangles. Every path follows the same
 * pattern: fetch the enclosing content with ReportManip.getContent, replace one element by
 * position, and write the content back with ReportManip.changeRSContent. The results of set and
 * put calls are always reassigned, so the code relies on them returning updated values.
 */
using ocean.common;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.manip.impl.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip;

namespace genrap.manip.impl.simple {
    public class BackgroundStyleManipImpl {
        /// <summary>
        /// Decides whether a caret's innermost container is a table cell by looking at the last
        /// edge of its prefix. A table edge gives true. A grid edge or an empty prefix (the caret
        /// is in top-level content) gives false. Any other edge kind is treated as an inconsistent
        /// schema.
        /// </summary>
        private static bool selInTable(RSCaret sel) {
            RSReportContPtr rPrefix = sel.getPrefix();
            RSContentPtr prefix = rPrefix.getPtr();

            bool isInTable;
            if (prefix.size() != 0) {
                RSContentEdge lastPrefix = prefix.get(prefix.size() - 1);
                RSContentElemEdge lastElem = lastPrefix.getElemEdge();
                if (lastElem.isTable()) {
                    isInTable = true;
                } else if (lastElem.isGrid()) {
                    isInTable = false;
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            } else {
                isInTable = false;
            }
            return isInTable;
        }

        /// <summary>
        /// Converts a caret sitting in a table cell into a table selection covering just that cell.
        /// It relies on selInTable having returned true, so the prefix is non-empty and ends in a
        /// table edge. For example, a last edge at position 3 with row 1, col 2 yields a selection
        /// of the element at position 3 in the parent content, from (1,2) to (1,2).
        /// </summary>
        private static RSTableSel cellSel(RSCaret car) {
            RSReportContPtr rPrefix = car.getPrefix();
            RSContentPtr prefix = rPrefix.getPtr();

            RSContentEdge lastPrefix = prefix.get(prefix.size() - 1);

            RSContentElemEdge lastElemP = lastPrefix.getElemEdge();

            RSTableSel sel;
            if (lastElemP.isTable()) {
                RSTableEdge table = lastElemP.asTable();
                ReportElemPtr repPtr = rPrefix.getKind();
                int row = table.getRow();
                int col = table.getCol();

                // Dropping the last edge turns the path to the cell's content into the path to the
                // content that holds the table element itself.
                prefix = prefix.remove(prefix.size() - 1);

                // The removed edge's position is the table's index within that parent content.
                RSContentElemPtr ptr = RSContentElemPtr.create(RSReportContPtr.create(repPtr, prefix), lastPrefix.getPos());

                RSTableSel sel1 = RSTableSel.create(ptr, RSTableSelPtr.create(row, col), RSTableSelPtr.create(row, col));


                sel = sel1;
            } else if (lastElemP.isGrid()) {
                throw ManipErrors.inconsistentSchema();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            return sel;
        }

        /// <summary>
        /// Metoda ustawia <c>BackgroundStyle</c> danej selekcji na dany raport,
        /// zwracając zmodyfikowany raport.
        /// </summary>
        /// <param name="modifier">modyfikator definiujący styl tła, którym zostanie
        /// zmodyfikowana selekcja.</param>
        /// <param name="report"></param>
        /// <param name="sel">selekcja do której zostanie zastosowany interesujący nas
        /// styl tła.</param>
        /// <returns>zwraca krotkę z zmodyfikowanym raportem oraz niepustą selekcją (patrz
        /// <see cref="genrap.manip.impl.types.NewManipResult"/>) </returns>
        public static NewManipResult applyBackgroundStyle(BackgroundStyleModifier modifier,
           ReportSchema report, RSSel sel) {
            BackgroundStyle backgroundStyle = modifier.getBackgroundStyle();

            // The caret test must come first, because a caret inside a table is redirected to the
            // table path with a single-cell selection rather than styled as an element.
            if (sel.isCaret()) {
                if (selInTable(sel.asCaret())) {
                    report = applyBackgroundStyleToTable(backgroundStyle, report, cellSel(sel.asCaret()));
                } else {
                    report = applyBackgroundStyleToCaret(backgroundStyle, report, sel.asCaret());
                }
            } else if (sel.isNormal()) {
                report = applyBackgroundStyleToNormal(backgroundStyle, report, sel.asNormal());
            } else if (sel.isGrid()) {
                report = applyBackgroundStyleToGrid(backgroundStyle, report, sel.asGrid());
            } else if (sel.isTable()) {
                report = applyBackgroundStyleToTable(backgroundStyle, report, sel.asTable());
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            // The report changes but the selection is returned as given, with an empty shape.
            return ResultHelper.createWithSel(report, ManipShape.EMPTY, sel);
        }

        /// <summary>
        /// Handles a caret outside a table. A caret in empty content styles the element that owns
        /// that content. A caret inside content styles the element at its position. Any other caret
        /// pointer kind is reported through Err.errM.
        /// </summary>
        private static ReportSchema applyBackgroundStyleToCaret(BackgroundStyle backgroundStyle, ReportSchema report, RSCaret caret) {
            RSContent content = ReportManip.getContent(report, caret.getPrefix());
            RSCaretPtr caretPtr = caret.getSufix();
            if (caretPtr.isEmptyContent()) {
                return applyBackgroundStyleToElemBeforeCaret(backgroundStyle, report, caret.getPrefix());
            } else if (caretPtr.isInside()) {
                RSContentElem elem = content.getElems().get(caretPtr.asInside().getPos());
                content = content.setElems(content.getElems().put(caretPtr.asInside().getPos(),
                    applyBackgroundStyleToContentElem(backgroundStyle, elem)));
                return ReportManip.changeRSContent(report, caret.getPrefix(), content);

            } else {
                throw Err.errM(caretPtr);
            }
        }

        /// <summary>
        /// Styles the content element that contains the caret's content, identified by the last
        /// edge of the path. With an empty path there is no enclosing element, so the report is
        /// returned unchanged.
        /// </summary>
        private static ReportSchema applyBackgroundStyleToElemBeforeCaret(BackgroundStyle backgroundStyle, ReportSchema report, RSReportContPtr repPtr) {
            int repPtrSize = repPtr.getPtr().size();
            if (repPtrSize == 0) {
                return report;
            }

            RSContentEdge contentEdge = repPtr.getPtr().get(repPtrSize - 1);
            // Removing the last edge gives the path to the content that holds the enclosing
            // element; that edge's position indexes the element there.
            RSReportContPtr contentPtr = ContextHelper.rmEdge(repPtr, repPtrSize - 1);

            RSContent content = ReportManip.getContent(report, contentPtr);
            RSContentElem elem = content.getElems().get(contentEdge.getPos());
            content = content.setElems(content.getElems().put(contentEdge.getPos(),
                   applyBackgroundStyleToContentElem(backgroundStyle, elem)));
            return ReportManip.changeRSContent(report, contentPtr, content);
        }
        /// <summary>
        /// Finds the grid addressed by the selection, styles the selected part, and writes it back
        /// at the same position. Non-grid elements of known kinds raise wrongData; unknown kinds go
        /// to Err.errM.
        /// </summary>
        private static ReportSchema applyBackgroundStyleToGrid(BackgroundStyle backgroundStyle, ReportSchema report, RSGridSel sel) {
            RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());
            RSContentElem elem = content.getElems().get(sel.getGridPtr().getPos());

            RSGrid grid = null;
            if (elem.isGrid()) {
                grid = elem.asGrid();
            } else if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw Err.errM(elem);
            }

            grid = applyBackgroundStyleToGrid(grid, sel, backgroundStyle);
            content = content.setElems(content.getElems().put(sel.getGridPtr().getPos(), RSContentElem.createGrid(grid)));

            return ReportManip.changeRSContent(report, sel.getGridPtr().getContent(), content);
        }

        /// <summary>
        /// Narrows an all-true section mask by the row where a grid selection starts. Sections are
        /// ordered header, page header, detail, page footer, footer, and every section before the
        /// start row is switched off. For example, a start in detail clears header and page header.
        /// </summary>
        private static GridBackgroundStyleApplyingMask checkGridRowBegin(RSIterRow begin, GridBackgroundStyleApplyingMask mask) {
            if (begin.isHeader()) {
                return mask;
            } else if (begin.isPageHeader()) {
                return mask.setHeader(false);
            } else if (begin.isDetail()) {
                return mask.setHeader(false).setPageHeader(false);
            } else if (begin.isPageFooter()) {
                return mask.setHeader(false).setPageHeader(false).setDetail(false);
            } else if (begin.isFooter()) {
                return mask.setHeader(false).setPageHeader(false).setDetail(false).setPageFooter(false);
            } else {
                throw Err.errM(begin);
            }
        }

        /// <summary>
        /// Mirror of checkGridRowBegin: it switches off every section after the row where the
        /// selection ends. For example, an end at page header leaves only header and page header
        /// on. Combined with a start at page header, only the page header remains.
        /// </summary>
        private static GridBackgroundStyleApplyingMask checkGridRowEnd(RSIterRow end, GridBackgroundStyleApplyingMask mask) {
            if (end.isHeader()) {
                return mask.setPageHeader(false).setDetail(false).setPageFooter(false).setFooter(false);
            } else if (end.isPageHeader()) {
                return mask.setDetail(false).setPageFooter(false).setFooter(false);
            } else if (end.isDetail()) {
                return mask.setPageFooter(false).setFooter(false);
            } else if (end.isPageFooter()) {
                return mask.setFooter(false);
            } else if (end.isFooter()) {
                return mask;
            } else {
                throw Err.errM(end);
            }
        }

        /// <summary>
        /// Styles cells of one header or footer row. With whole set, every cell is styled.
        /// Otherwise only the inclusive range ixCB..ixCE is styled, so ixCB=1, ixCE=2 styles cells
        /// 1 and 2. The indices must be within the cell list.
        /// </summary>
        private static RSGridHeader applyBackgroundStyleToRSGridHeader(RSGridHeader header, BackgroundStyle backgroundStyle, bool whole, int ixCB, int ixCE) {
            if (whole) {
                RSCells cells = header.getCells();
                // The loop has an empty body; the styling happens in the iterator part, which
                // replaces cell i before i is incremented.
                for (int i = 0; i < cells.size(); cells = cells.put(i, cells.get(i).setBackgroundStyle(backgroundStyle)), i++) ;
                return header.setCells(cells);
            } else {
                RSCells cells = header.getCells();
                for (int i = ixCB; i <= ixCE; i++) {
                    cells = cells.put(i, cells.get(i).setBackgroundStyle(backgroundStyle));
                }
                return header.setCells(cells);
            }
        }

        /// <summary>
        /// Styles the detail cell of each grid column: all columns when whole is set, otherwise the
        /// inclusive column range ixCB..ixCE.
        /// </summary>
        private static RSGrid applyBackgroundStyleToGridDetail(RSGrid grid, BackgroundStyle backgroundStyle, bool whole, int ixCB, int ixCE) {
            RSGrid newGrid = grid;
            if (whole) {
                RSGridColumns columns = grid.getColumns();
                for (int i = 0; i < columns.size(); i++) {
                    RSGridColumn col = columns.get(i);
                    col = col.setDetail(col.getDetail().setBackgroundStyle(backgroundStyle));
                    columns = columns.put(i, col);
                }
                return newGrid.setColumns(columns);
            } else {
                RSGridColumns columns = grid.getColumns();
                for (int i = ixCB; i <= ixCE; i++) {
                    RSGridColumn col = columns.get(i);
                    col = col.setDetail(col.getDetail().setBackgroundStyle(backgroundStyle));
                    columns = columns.put(i, col);
                }
                return newGrid.setColumns(columns);
            }
        }

        /// <summary>
        /// Styles a rectangular grid selection. Row kinds set which sections are in range through
        /// the mask, and columns come from the begin and end column indices. A fully selected grid
        /// gets the style on the grid itself. Otherwise the masked sections are styled cell by
        /// cell, across all columns when every column is selected, or just ixCB..ixCE.
        /// </summary>
        private static RSGrid applyBackgroundStyleToGrid(RSGrid grid, RSGridSel sel, BackgroundStyle backgroundStyle) {
            RSIterRow begin = sel.getBegin().getRow();
            RSIterRow end = sel.getEnd().getRow();
            int ixCB = sel.getBegin().getCol();
            int ixCE = sel.getEnd().getCol();
            RSGrid newGrid = grid;
            // The mask starts with all five sections on (header, page header, detail, page footer,
            // footer, matching the order of its setters) and is then narrowed from both ends.
            GridBackgroundStyleApplyingMask mask = GridBackgroundStyleApplyingMask.create(true, true, true, true, true);

            mask = checkGridRowBegin(begin, mask);
            mask = checkGridRowEnd(end, mask);
            if (SelHelper.isGridSelectedCompletly(grid, sel)) {
                newGrid = newGrid.setBackgroundStyle(backgroundStyle);
            } else {
                bool whole = SelHelper.isAllGridColumnsInSelection(grid, sel);
                newGrid = applyBackgroundStyleToGridSections(backgroundStyle, ixCB, ixCE, newGrid, mask, whole);
            }
            return newGrid;
        }

        /// <summary>
        /// Styles detail cells only when the mask keeps the detail section.
        /// </summary>
        private static RSGrid applyBackgroundStyleToGridsDetails(BackgroundStyle backgroundStyle,
            int ixCB, int ixCE, RSGrid modGrid, GridBackgroundStyleApplyingMask mask, bool whole) {
            modGrid = mask.getDetail() ? applyBackgroundStyleToGridDetail(modGrid, backgroundStyle, whole, ixCB, ixCE) : modGrid;

            return modGrid;
        }
        /// <summary>
        /// The page footer is optional; when it is absent or masked out, the grid is returned as
        /// is. Its inner header row is restyled and wrapped back into the page footer.
        /// </summary>
        private static RSGrid applyBackgroundStyleToGridsPageFooter(BackgroundStyle backgroundStyle, int ixCB, int ixCE, RSGrid modGrid, GridBackgroundStyleApplyingMask mask, bool whole) {
            RSGridPageHeader pageFooter = modGrid.tryGetPageFooter();

            if (pageFooter != null && mask.getPageFooter()) {
                modGrid = modGrid.setPageFooter(pageFooter.setHeader(applyBackgroundStyleToRSGridHeader(pageFooter.getHeader(), backgroundStyle, whole, ixCB, ixCE)));
            }
            return modGrid;
        }
        /// <summary>
        /// Same as the page footer case, for the optional page header.
        /// </summary>
        private static RSGrid applyBackgroundStyleToGridsPageHeader(BackgroundStyle backgroundStyle, int ixCB, int ixCE, RSGrid modGrid, GridBackgroundStyleApplyingMask mask, bool whole) {
            RSGridPageHeader pageHeader = modGrid.tryGetPageHeader();

            if (pageHeader != null && mask.getPageHeader()) {
                modGrid = modGrid.setPageHeader(pageHeader.setHeader(applyBackgroundStyleToRSGridHeader(pageHeader.getHeader(), backgroundStyle, whole, ixCB, ixCE)));
            }
            return modGrid;
        }
        /// <summary>
        /// Passes the grid through each section helper in turn, and each helper returns either a
        /// restyled grid or its input. The mask, column range and whole flag given here decide what
        /// each helper touches.
        /// </summary>
        private static RSGrid applyBackgroundStyleToGridSections(BackgroundStyle backgroundStyle, int ixCB, int ixCE, RSGrid modGrid, GridBackgroundStyleApplyingMask mask, bool whole) {
            modGrid = applyBackgroundStyleToGridsNormalHeader(backgroundStyle, ixCB, ixCE,
                modGrid, mask, whole);
            modGrid = applyBackgroundStyleToGridsNormalFooter(backgroundStyle, ixCB, ixCE, modGrid, mask, whole);
            modGrid = applyBackgroundStyleToGridsPageHeader(backgroundStyle, ixCB, ixCE, modGrid, mask, whole);
            modGrid = applyBackgroundStyleToGridsPageFooter(backgroundStyle, ixCB, ixCE, modGrid, mask, whole);
            modGrid = applyBackgroundStyleToGridsDetails(backgroundStyle, ixCB, ixCE, modGrid, mask, whole);
            modGrid = applyBackgroundStyleToGridsDetails(backgroundStyle, ixCB, ixCE, modGrid, mask, whole);

            return modGrid;
        }
        /// <summary>
        /// The normal footer is optional; it is styled like a header row when present and kept by
        /// the mask.
        /// </summary>
        private static RSGrid applyBackgroundStyleToGridsNormalFooter(BackgroundStyle backgroundStyle, int ixCB, int ixCE, RSGrid modGrid, GridBackgroundStyleApplyingMask mask, bool whole) {
            RSGridHeader normalFoot = modGrid.tryGetNormalFooter();
            if (normalFoot != null && mask.getFooter()) {
                modGrid = modGrid.setNormalFooter(applyBackgroundStyleToRSGridHeader(normalFoot, backgroundStyle, whole, ixCB, ixCE));
            }
            return modGrid;
        }
        /// <summary>
        /// The normal header is optional; it is styled when present and kept by the mask.
        /// </summary>
        private static RSGrid applyBackgroundStyleToGridsNormalHeader(BackgroundStyle backgroundStyle, int ixCB, int ixCE, RSGrid modGrid, GridBackgroundStyleApplyingMask mask, bool whole) {
            RSGridHeader normalHeader = modGrid.tryGetNormalHeader();
            if (normalHeader != null && mask.getHeader()) {
                modGrid = modGrid.setNormalHeader(applyBackgroundStyleToRSGridHeader(normalHeader, backgroundStyle, whole, ixCB, ixCE));
            }
            return modGrid;
        }

        /// <summary>
        /// Finds the table addressed by the selection, styles the rectangle from begin to end, and
        /// writes the table back at the same position in its content. Non-table elements raise
        /// wrongData or go to Err.errM.
        /// </summary>
        private static ReportSchema applyBackgroundStyleToTable(BackgroundStyle backgroundStyle, ReportSchema report, RSTableSel sel) {
            RSContent content = ReportManip.getContent(report, sel.getTablePtr().getContent());
            RSContentElem elem = content.getElems().get(sel.getTablePtr().getPos());

            RSTable table = null;
            if (elem.isTable()) {
                table = elem.asTable();
            } else if (elem.isPar() || elem.isGrid() || elem.isPageBr() || elem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw Err.errM(elem);
            }

            table = applyBackgroundStyleToTable(backgroundStyle, table, sel.getBegin(), sel.getEnd());
            content = content.setElems(content.getElems().put(sel.getTablePtr().getPos(), RSContentElem.createTable(table)));
            ReportSchema newReport = ReportManip.changeRSContent(report, sel.getTablePtr().getContent(), content);

            return newReport;
        }

        /// <summary>
        /// SelectionHelper.getRect turns the two selection corners into a rectangle for this table
        /// before styling.
        /// </summary>
        private static RSTable applyBackgroundStyleToTable(BackgroundStyle backgroundStyle,
            RSTable table, RSTableSelPtr begin, RSTableSelPtr end) {

            RSTableSelPtrs rect = SelectionHelper.getRect(begin, end, table);
            RSTable newTable = applyBackgroundStyleToPartOfTable(backgroundStyle, table, rect);

            return newTable;
        }

        /// <summary>
        /// Styling a whole table sets the style on the table object, not on each cell.
        /// </summary>
        private static RSTable applyBackgroundStyleToTable(BackgroundStyle backgroundStyle,
            RSTable table) {
            return table.setBackgroundStyle(backgroundStyle);
        }

        /// <summary>
        /// When the rectangle covers the whole table, the table-level style is set. Otherwise every
        /// cell position is tested against the rectangle and each matching cell gets the style.
        /// Every row is rebuilt from its possibly changed cells with its original optional height.
        /// For example, a rectangle of rows 0..1 and column 2 in a 3x3 table changes cells (0,2)
        /// and (1,2) only.
        /// </summary>
        private static RSTable applyBackgroundStyleToPartOfTable(BackgroundStyle backgroundStyle,
            RSTable table, RSTableSelPtrs rect) {

            RSTable newTable;
            if (SelHelper.isTableSelectedCompletly(table, rect)) {
                newTable = applyBackgroundStyleToTable(backgroundStyle, table);
            } else {
                RSTableRows rows = table.getRows();
                for (int rowIx = 0; rowIx < rows.size(); rowIx++) {
                    RSTableCells cells = rows.get(rowIx).getCells();
                    RSRowHeight height = rows.get(rowIx).tryGetHeight();

                    for (int colIx = 0; colIx < table.getCols().size(); colIx++) {
                        if (SelectionHelper.inSelection(rect, rowIx, colIx, table)) {

                            // TableCellHelper.asCell is applied to any cell inside the rectangle,
                            // and the result is stored back as a plain table cell option.
                            RSTableCell cell = TableCellHelper.asCell(cells.get(colIx));
                            cell = cell.setCell(cell.getCell().setBackgroundStyle(backgroundStyle));
                            cells = cells.put(colIx, RSTableCellOption.createTableCell(cell));
                        }
                    }
                    rows = rows.put(rowIx, RSTableRow.create(cells, height));
                }
                newTable = table.setRows(rows);
            }

            return newTable;
        }

        /// <summary>
        /// Styles the last element of a normal selection up to the end pointer. A paragraph is
        /// styled whole, a table from row 0 to the pointer's row, and a grid from its start to the
        /// pointer's grid row. Page breaks and charts are returned unchanged.
        /// </summary>
        private static RSContentElem applyBackgroundStyleToElemToSelPtr(BackgroundStyle backgroundStyle, RSContentElem elem, RSSelPtr ptr) {
            RSSelElemPtr eptr = ptr.getElemPtr();

            if (eptr.isPar()) {
                return RSContentElem.createPar(
                    applyBackgroundStyleToParAsRSContentElem(backgroundStyle, elem));
            } else if (eptr.isTableRow()) {
                return applyBackgroundStyleToTableToSelPtr(backgroundStyle, elem, eptr.asTableRow());

            } else if (eptr.isGridRow()) {
                RSIterRow row = eptr.asGridRow();
                return applyBackgroundStyleToGridToSelPtr(backgroundStyle, elem, row);

            } else if(eptr.isPageBr() || eptr.isChart()){
                return elem;
            } else {
                throw Err.errM(ptr);
            }
        }

        private static RSPar applyBackgroundStyleToPar(BackgroundStyle backgroundStyle, RSPar par) {
            return par.setBackgroundStyle(backgroundStyle);
        }

        /// <summary>
        /// Unwraps and styles a paragraph. Any other known element kind raises wrongData, and
        /// unknown kinds go to Err.errM.
        /// </summary>
        private static RSPar applyBackgroundStyleToParAsRSContentElem(BackgroundStyle backgroundStyle, RSContentElem elem) {
            RSPar newPar = null;

            if (elem.isPar()) {
                newPar = applyBackgroundStyleToPar(backgroundStyle, elem.asPar());
            } else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw Err.errM(elem);
            }

            return newPar;
        }

        /// <summary>
        /// Counterpart of applyBackgroundStyleToElemToSelPtr for the first element of a normal
        /// selection: the range runs from the begin pointer to the element's end. For example, a
        /// table row pointer of 2 styles rows 2 to the last row.
        /// </summary>
        private static RSContentElem applyBackgroundStyleToElemFromSelPtr(BackgroundStyle backgroundStyle, RSContentElem elem, RSSelPtr ptr) {
            RSSelElemPtr eptr = ptr.getElemPtr();
            if (eptr.isPar()) {
                return RSContentElem.createPar(applyBackgroundStyleToParAsRSContentElem(backgroundStyle, elem));
            } else if (eptr.isTableRow()) {
                return applyBackgroundStyleToTableFromSelPtr(backgroundStyle, elem, eptr.asTableRow());
            } else if (eptr.isGridRow()) {
                RSIterRow row = eptr.asGridRow();
                return applyBackgroundStyleToGridFromSelPtr(backgroundStyle, elem, row);
            } else if(eptr.isPageBr() || eptr.isChart()){
                return elem;
            } else {
                throw Err.errM(ptr);
            }
        }

        /// <summary>
        /// Styles table rows i through the last row, for example rows 2..4 in a five-row table.
        /// </summary>
        private static RSContentElem applyBackgroundStyleToTableFromSelPtr(BackgroundStyle backgroundStyle, RSContentElem elem, int i) {
            if (elem.isTable()) {
                RSTable table = elem.asTable();
                return RSContentElem.createTable(applyBackgroundStyleToTableRows(backgroundStyle, table, i, table.getRows().size() - 1));
            } else if (elem.isPar() || elem.isGrid() || elem.isPageBr() || elem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw Err.errM(elem);
            }
        }

        /// <summary>
        /// NormalTableRowSelHelper converts the inclusive row range into table selection corners,
        /// so the rectangle styling and whole-table detection of the rectangle path apply here too.
        /// </summary>
        private static RSTable applyBackgroundStyleToTableRows(BackgroundStyle backgroundStyle, RSTable table, int begin, int end) {
            RSTableSelPtrs rect = NormalTableRowSelHelper.convertToTableSel(table, begin, end);
            return applyBackgroundStyleToTable(backgroundStyle, table, rect.getBegin(), rect.getEnd());
        }

        /// <summary>
        /// Styles table rows 0 through i, the part of the table before a selection's end.
        /// </summary>
        private static RSContentElem applyBackgroundStyleToTableToSelPtr(BackgroundStyle backgroundStyle, RSContentElem elem, int i) {
            if (elem.isTable()) {
                RSTable table = elem.asTable();
                return RSContentElem.createTable(applyBackgroundStyleToTableRows(backgroundStyle, table, 0, i));
            } else if (elem.isPar() || elem.isGrid() || elem.isPageBr() || elem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw Err.errM(elem);
            }
        }

        /// <summary>
        /// Styles a grid from its first section up to the given end row. If the range reaches the
        /// grid's last existing section, the whole grid gets the style: the normal footer when
        /// present, else the page footer, else the detail. Otherwise the masked sections are styled
        /// across all columns.
        /// </summary>
        private static RSContentElem applyBackgroundStyleToGridToSelPtr(BackgroundStyle backgroundStyle, RSContentElem elem, RSIterRow row) {
            if (elem.isGrid()) {
                RSGrid grid = elem.asGrid();
                GridBackgroundStyleApplyingMask mask = GridBackgroundStyleApplyingMask.create(true, true, true, true, true);
                mask = checkGridRowEnd(row, mask);
                int ixCB = 0;
                int ixCE = grid.getColumns().size() - 1;
                bool applied = false;
                // For example, with no footers and an end row in detail, the mask keeps detail and
                // the grid-level style is set. With an end row in page header, the mask lacks
                // detail, so only the header sections are styled cell by cell.
                if (grid.tryGetNormalFooter() != null) {
                    if (mask.getFooter()) {
                        grid = grid.setBackgroundStyle(backgroundStyle);
                        applied = true;
                    }
                } else if (grid.tryGetPageFooter() != null) {
                    if (mask.getFooter() || mask.getPageFooter()) {
                        grid = grid.setBackgroundStyle(backgroundStyle);
                        applied = true;
                    }
                } else if (mask.getFooter() || mask.getPageFooter() || mask.getDetail()) {
                    grid = grid.setBackgroundStyle(backgroundStyle);
                    applied = true;
                }
                if (!applied) {
                    // whole is true here, so the column range 0..size-1 is passed along but is not
                    // used by the section helpers.
                    grid = applyBackgroundStyleToGridSections(backgroundStyle, ixCB, ixCE, grid, mask, true);
                }
                return RSContentElem.createGrid(grid);
            } else if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw Err.errM(elem);
            }
        }
        /// <summary>
        /// Mirror of applyBackgroundStyleToGridToSelPtr for a range that starts at the given row
        /// and runs to the grid's end. The whole grid is styled when the start reaches back to the
        /// first existing section: the normal header, else the page header, else the detail.
        /// Otherwise only the masked sections are styled.
        /// </summary>
        private static RSContentElem applyBackgroundStyleToGridFromSelPtr(BackgroundStyle backgroundStyle, RSContentElem elem, RSIterRow row) {
            if (elem.isGrid()) {
                RSGrid grid = elem.asGrid();
                GridBackgroundStyleApplyingMask mask = GridBackgroundStyleApplyingMask.create(true, true, true, true, true);
                mask = checkGridRowBegin(row, mask);
                int ixCB = 0;
                int ixCE = grid.getColumns().size() - 1;
                bool applied = false;
                if (grid.tryGetNormalHeader() != null) {
                    if (mask.getHeader()) {
                        grid = grid.setBackgroundStyle(backgroundStyle);
                        applied = true;
                    }
                } else if (grid.tryGetPageHeader() != null) {
                    if (mask.getHeader() || mask.getPageHeader()) {
                        grid = grid.setBackgroundStyle(backgroundStyle);
                        applied = true;
                    }
                } else if (mask.getHeader() || mask.getPageHeader() || mask.getDetail()) {
                    grid = grid.setBackgroundStyle(backgroundStyle);
                    applied = true;
                }
                if (!applied) {
                    grid = applyBackgroundStyleToGridSections(backgroundStyle, ixCB, ixCE, grid, mask, true);
                }
                return RSContentElem.createGrid(grid);
            } else if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart()) {
                throw ManipErrors.wrongData();
            } else {
                throw Err.errM(elem);
            }
        }

        /// <summary>
        /// Styles a normal selection within one content. The begin element is styled from the begin
        /// pointer onward, every element strictly between is styled whole, and the end element is
        /// styled up to the end pointer. For begin 2 and end 5, elements 3 and 4 are styled whole.
        /// </summary>
        private static ReportSchema applyBackgroundStyleToNormal(BackgroundStyle backgroundStyle, ReportSchema report, RSNormalSel sel) {
            RSContent content = ReportManip.getContent(report, sel.getContext());
            int begin = sel.getBegin().getPos();
            int end = sel.getEnd().getPos();

            // Element begin is processed before the loop and element end after it. When begin
            // equals end, the loop is skipped and both pointer-based calls run on that same
            // element in sequence.
            content = content.setElems(content.getElems().put(begin, applyBackgroundStyleToElemFromSelPtr(backgroundStyle, content.getElems().get(begin), sel.getBegin())));
            for (int i = begin + 1; i < end; i++) {
                content = content.setElems(content.getElems().put(i, applyBackgroundStyleToContentElem(backgroundStyle, content.getElems().get(i))));
            }
            content = content.setElems(content.getElems().put(end, applyBackgroundStyleToElemToSelPtr(backgroundStyle, content.getElems().get(end), sel.getEnd())));
            return ReportManip.changeRSContent(report, sel.getContext(), content);
        }
        /// <summary>
        /// Styles an entire content element. Paragraphs, tables and grids get the style at their
        /// top level, charts and page breaks are returned unchanged, and any other kind is treated
        /// as an inconsistent schema.
        /// </summary>
        private static RSContentElem applyBackgroundStyleToContentElem(BackgroundStyle backgroundStyle, RSContentElem elem) {
            if (elem.isPar()) {
                return RSContentElem.createPar(applyBackgroundStyleToParAsRSContentElem(backgroundStyle, elem));
            } else if (elem.isTable()) {
                RSTable table = elem.asTable();
                return RSContentElem.createTable(applyBackgroundStyleToTable(backgroundStyle, table));
            } else if (elem.isGrid()) {
                RSGrid grid = elem.asGrid();
                return RSContentElem.createGrid(grid.setBackgroundStyle(backgroundStyle));
            } else if(elem.isChart() || elem.isPageBr()) {
                return elem;
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
    }
}
