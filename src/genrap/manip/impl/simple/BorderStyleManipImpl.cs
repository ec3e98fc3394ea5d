/*
 * Applies a border modifier to the part of a report schema that a selection covers, and returns
 * the rebuilt schema. applyBorderStyle is the only public entry. It sorts the selection into
 * caret, grid, normal or table cases, and a caret whose last path edge is a table cell first
 * becomes a one-cell table selection. Each case fetches the enclosing RSContent through
 * ReportManip, replaces one or more content elements with restyled values taken from the setters'
 * return values, and writes the content back with changeRSContent. A modifier either sets border
 * lines (which sides get which line) or sets the add-border-thickness flag. Table borders are
 * rewritten cell by cell in the horizontal and vertical border-line arrays, grid borders go to
 * ApplyBorderStyleHelper by section range, and paragraphs get four sides set.
 */
namespace genrap.manip.impl.simple {
public class BorderStyleManipImpl {
    /// <summary>
    /// Decides whether a caret sits in a table cell by looking only at the last edge of its prefix
    /// path: a table edge gives true, a grid edge gives false, and any other edge kind is reported
    /// as an inconsistent schema. An empty path means the caret is in top-level content, so the
    /// answer is false and applyBorderStyle uses the caret handler instead.
    /// </summary>
    private static bool selInTable(genrap.reportschema.selAndPtrs.RSCaret sel) {
        genrap.reportschema.selAndPtrs.RSReportContPtr prefix = sel.getPrefix();
        genrap.reportschema.selAndPtrs.RSContentPtr prefPtr = prefix.getPtr();
        bool ret;
        if(prefPtr.size() != 0) {
            // The innermost container is the last edge; for a path of three edges that is index 2.
            genrap.reportschema.selAndPtrs.RSContentEdge ce = prefPtr.get(prefPtr.size()-1);
            genrap.reportschema.selAndPtrs.RSContentElemEdge elemEdge = ce.getElemEdge();
            if(elemEdge.isTable()) {
                ret = true;
            } else if(elemEdge.isGrid()) {
                ret = false;
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        } else {
            ret = false;
        }
        return ret;
    }
    /// <summary>
    /// Turns a caret inside a table cell into a table selection whose begin and end are both that
    /// cell. Precondition: selInTable returned true for the same caret, because index size()-1 is
    /// read here without a check.
    /// </summary>
    private static genrap.reportschema.selAndPtrs.RSTableSel cellSel(genrap.reportschema.selAndPtrs.RSCaret car) {
        genrap.reportschema.selAndPtrs.RSReportContPtr prefix = car.getPrefix();
        genrap.reportschema.selAndPtrs.RSContentPtr prefPtr = prefix.getPtr();
        genrap.reportschema.selAndPtrs.RSContentEdge ce = prefPtr.get(prefPtr.size()-1);
        genrap.reportschema.selAndPtrs.RSContentElemEdge elemEdge = ce.getElemEdge();
        genrap.reportschema.selAndPtrs.RSTableSel retval;
        if(elemEdge.isTable()) {
            genrap.reportschema.selAndPtrs.RSTableEdge te = elemEdge.asTable();
            genrap.reportschema.selAndPtrs.ReportElemPtr kind = prefix.getKind();
            int row = te.getRow();
            int col = te.getCol();
            // Dropping the table edge leaves the path to the content that holds the table, and the
            // table is then addressed by that path plus ce.getPos(). Example: a path ending in a
            // table edge at position 4 with row 1 and col 2 becomes element 4 of the parent
            // content, with the selection running from cell (1,2) to cell (1,2).
            prefPtr = prefPtr.remove(prefPtr.size()-1);
            // The rebuilt container pointer keeps the caret's kind from prefix.getKind(), so only
            // the path changes.
            genrap.reportschema.selAndPtrs.RSContentElemPtr ceptr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(genrap.reportschema.selAndPtrs.RSReportContPtr.create(kind, prefPtr), ce.getPos());
            genrap.reportschema.selAndPtrs.RSTableSel tsel = genrap.reportschema.selAndPtrs.RSTableSel.create(ceptr, genrap.reportschema.document.RSTableSelPtr.create(row, col), genrap.reportschema.document.RSTableSelPtr.create(row, col));
            retval = tsel;
            return retval;
        }
        // Only table edges produce a selection; grid edges and every other kind end in
        // inconsistentSchema.
        if(elemEdge.isGrid()) {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
    }
    /// <summary>
    /// Dispatches on the selection kind, and each branch returns a new schema that replaces report.
    /// selInTable splits carets: inside a table cell they become a one-cell table selection.
    /// Otherwise, in top-level content or a grid cell, the caret handler restyles the element the
    /// caret points into. Unknown selection kinds throw.
    /// </summary>
    public static genrap.manip.impl.types.NewManipResult applyBorderStyle(genrap.manip.intf.types.ModifierForBorder modifier, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel) {
        if(sel.isCaret()) {
            if(selInTable(sel.asCaret())) {
                report = applyBorderStyleFromTable(modifier, report, cellSel(sel.asCaret()));
            } else {
                report = applyBorderStyleFromCaret(modifier, report, sel.asCaret());
            }
        } else if(sel.isGrid()) {
            report = applyBorderStyleFromGrid(modifier, report, sel.asGrid());
        } else if(sel.isNormal()) {
            report = applyBorderStyleFromNormal(modifier, report, sel.asNormal());
        } else if(sel.isTable()) {
            report = applyBorderStyleFromTable(modifier, report, sel.asTable());
        } else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        // Pairs the new schema with the incoming sel as given and ManipShape.EMPTY; elements are
        // only replaced at their own positions, so the positions the selection refers to still
        // hold the same elements.
        return genrap.manip.impl.helpers.ResultHelper.createWithSel(report, genrap.manip.impl.types.ManipShape.EMPTY, sel);
    }
    /// <summary>
    /// Restyles the table addressed by sel's table pointer. It fetches the content that holds the
    /// table, rewrites the table, stores it back at the same position and writes the content into
    /// the report. A border modifier restyles the cell rectangle between sel's begin and end. Any
    /// other modifier is taken as a thickness modifier, and a null thickness value leaves the flag
    /// as it was, though the table is still written back.
    /// </summary>
    private static genrap.reportschema.document.ReportSchema applyBorderStyleFromTable(genrap.manip.intf.types.ModifierForBorder modifier, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSTableSel sel) {
        genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, sel.getTablePtr().getContent());
        // checkData is given whether the pointer really reaches a table before asTable is called.
        genrap.manip.impl.err.ManipErrors.checkData(content.getElems().get(sel.getTablePtr().getPos()).isTable());
        genrap.reportschema.document.RSTable table = content.getElems().get(sel.getTablePtr().getPos()).asTable();
        if(modifier.isBorderModifier()) {
            table = applyBorderStyleFromPartOfTable(modifier.asBorderModifier(), table, sel.getBegin(), sel.getEnd());
        } else {
            java.lang.Boolean nval = modifier.asAddBorderThicknessModifier().tryGetAddBorderThickness();
            if(nval != null) {
                table = table.setAddBorderThickness(nval.booleanValue());
            }
        }
        // The values returned by put, setElems and changeRSContent are kept; dropping any of these
        // assignments would lose the edit from the returned report.
        content = content.setElems(content.getElems().put(sel.getTablePtr().getPos(), genrap.reportschema.document.RSContentElem.createTable(table)));
        return genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, sel.getTablePtr().getContent(), content);
    }
    /// <summary>
    /// SelectionHelper.getRect, which is also given the table, normalises the two cell pointers
    /// into a rectangle, and that rectangle is then restyled.
    /// </summary>
    private static genrap.reportschema.document.RSTable applyBorderStyleFromPartOfTable(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSTable table, genrap.reportschema.document.RSTableSelPtr begin, genrap.reportschema.document.RSTableSelPtr end) {
        genrap.reportschema.document.RSTableSelPtrs rect = genrap.reportschema.document.SelectionHelper.getRect(begin, end, table);
        return applyBorderStyleFromPartOfTable(modifier, table, rect);
    }
    /// <summary>
    /// Walks every row and column index and, for each position SelectionHelper.inSelection places
    /// in rect, updates the horizontal lines above and below the cell and the vertical lines left
    /// and right of it across its rowspan and colspan. Both arrays are accumulated in locals and
    /// set on the table together at the end. The work is rows × columns inSelection calls, and a
    /// table with no rows leaves both arrays as they were.
    /// </summary>
    private static genrap.reportschema.document.RSTable applyBorderStyleFromPartOfTable(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSTable table, genrap.reportschema.document.RSTableSelPtrs rect) {
        genrap.reportschema.document.RSBorderLinesArray vb = table.getVertBorders();
        genrap.reportschema.document.RSBorderLinesArray hb = table.getHorizBorders();
        {
            for(int i = 0 ; i < table.getRows().size() ; i++) {
                {
                    for(int j = 0 ; j < table.getCols().size() ; j++) {
                        if(genrap.reportschema.document.SelectionHelper.inSelection(rect, i, j, table)) {
                            // The cell's colspan and rowspan decide which border lines it reaches;
                            // for example, rowspan 2 at row 3 reaches the horizontal line at index
                            // 5.
                            genrap.reportschema.document.RSTableCell cell = genrap.manip.impl.helpers.TableCellHelper.asCell(table.getRows().get(i).getCells().get(j));
                            int nColspan = cell.getColspan();
                            int nRowspan = cell.getRowspan();
                            // The horizontal and vertical arrays are separate values, so updating
                            // one before the other does not change the result.
                            hb = modifyHorizBorderLinesArray(modifier, rect, hb, i, j, nRowspan, nColspan);
                            vb = modifyVertBorderLineArray(modifier, rect, vb, i, j, nRowspan, nColspan);
                        }
                    }
                }
            }
        }
        return table.setHorizBorders(hb).setVertBorders(vb);
    }
    private static genrap.reportschema.document.RSBorderLinesArray modifyVertBorderLineArray(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSTableSelPtrs rect, genrap.reportschema.document.RSBorderLinesArray vb, int row, int col, int rowspan, int colspan) {
        {
            for(int i = row ; i < row + rowspan ; i++) {
                if(col == rect.getBegin().getCol()) {
                    vb = modifyBorderLinesArray(modifier.getBorder().tryGetLeft(), modifier.getLine(), i, col, vb);
                }
                // col > begin col holds only for cells not on the rectangle's left edge, so a line
                // shared by two selected cells is written from both sides with the same vertical
                // value.
                if(col > rect.getBegin().getCol()) {
                    vb = modifyBorderLinesArray(modifier.getBorder().tryGetVertical(), modifier.getLine(), i, col, vb);
                }
                // The comparison is with end col + 1 because col+colspan indexes the line after
                // the cell's last column.
                if(col + colspan == rect.getEnd().getCol() + 1) {
                    vb = modifyBorderLinesArray(modifier.getBorder().tryGetRight(), modifier.getLine(), i, col + colspan, vb);
                }
                if(col + colspan < rect.getEnd().getCol() + 1) {
                    vb = modifyBorderLinesArray(modifier.getBorder().tryGetVertical(), modifier.getLine(), i, col + colspan, vb);
                }
            }
        }
        return vb;
    }
    private static genrap.reportschema.document.RSBorderLinesArray modifyHorizBorderLinesArray(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSTableSelPtrs rect, genrap.reportschema.document.RSBorderLinesArray hb, int row, int col, int rowspan, int colspan) {
        {
            for(int i = col ; i < col + colspan ; i++) {
                if(row == rect.getBegin().getRow()) {
                    hb = modifyBorderLinesArray(modifier.getBorder().tryGetTop(), modifier.getLine(), row, i, hb);
                }
                if(row > rect.getBegin().getRow()) {
                    hb = modifyBorderLinesArray(modifier.getBorder().tryGetHorizontal(), modifier.getLine(), row, i, hb);
                }
                if(row + rowspan == rect.getEnd().getRow() + 1) {
                    hb = modifyBorderLinesArray(modifier.getBorder().tryGetBottom(), modifier.getLine(), row + rowspan, i, hb);
                }
                if(row + rowspan < rect.getEnd().getRow() + 1) {
                    hb = modifyBorderLinesArray(modifier.getBorder().tryGetHorizontal(), modifier.getLine(), row + rowspan, i, hb);
                }
            }
        }
        return hb;
    }
    /// <summary>
    /// Serves both directions even though the parameter is named vb. It takes the line list stored
    /// at index row, lets ApplyBorderStyleHelper.modifyBorderLines set entry col from the side flag
    /// and line, and puts the list back. The side flag comes from a tryGet accessor and is passed
    /// on unchecked, so the helper decides what a null flag means.
    /// </summary>
    private static genrap.reportschema.document.RSBorderLinesArray modifyBorderLinesArray(java.lang.Boolean borderOrNull, genrap.reportschema.@base.RSBorderLine bLine, int row, int col, genrap.reportschema.document.RSBorderLinesArray vb) {
        genrap.reportschema.document.RSBorderLines borderLines = vb.get(row);
        borderLines = genrap.manip.impl.simple.ApplyBorderStyleHelper.modifyBorderLines(borderOrNull, bLine, col, borderLines);
        vb = vb.put(row, borderLines);
        return vb;
    }
    /// <summary>
    /// Restyles the content elements from sel's begin position to its end position inside the
    /// context content. With a border modifier, elements strictly between the two ends are restyled
    /// whole, the first element from the begin pointer onward, and the last element up to the end
    /// pointer; when both ends are the same element, the part between the pointers is restyled.
    /// With a thickness modifier, every element from start to end inclusive gets the flag. Example:
    /// begin 2 and end 5 restyle 3 and 4 whole, 2 from its pointer and 5 up to its pointer.
    /// </summary>
    private static genrap.reportschema.document.ReportSchema applyBorderStyleFromNormal(genrap.manip.intf.types.ModifierForBorder modifier, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSNormalSel sel) {
        genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, sel.getContext());
        int start = sel.getBegin().getPos();
        int end = sel.getEnd().getPos();
        genrap.reportschema.document.ReportSchema result;
        if(modifier.isBorderModifier()) {
            {
                // The loop runs from start + 1 to end - 1, so when end is start or start + 1 it
                // does nothing and only the end elements below are touched.
                for(int i = start + 1 ; i < end ; i++) {
                    content = content.setElems(content.getElems().put(i, applyBorderStyleFromAllContentElem(modifier, content.getElems().get(i))));
                }
            }
            if(start == end) {
                content = content.setElems(content.getElems().put(start, applyBorderStyleFromPartOfContentElem(modifier.asBorderModifier(), content.getElems().get(start), sel.getBegin(), sel.getEnd())));
            } else {
                content = content.setElems(content.getElems().put(start, applyBorderStyleToContentElemFromPtr(modifier.asBorderModifier(), content.getElems().get(start), sel.getBegin())));
                content = content.setElems(content.getElems().put(end, applyBorderStyleFromContentElemToPtr(modifier.asBorderModifier(), content.getElems().get(end), sel.getEnd())));
            }
            result = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, sel.getContext(), content);
        } else if(modifier.isAddBorderThicknessModifier()) {
            {
                // For thickness the end elements count as whole, so the range is inclusive.
                for(int i = start ; i <= end ; i++) {
                    content = content.setElems(content.getElems().put(i, applyBorderStyleFromAllContentElem(modifier, content.getElems().get(i))));
                }
            }
            result = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, sel.getContext(), content);
        } else {
            // A modifier of neither kind is reported as an inconsistent schema.
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        return result;
    }
    /// <summary>
    /// Restyles the last element of a multi-element selection from its beginning up to ptr. Grids
    /// run from their first section (createPtrToBeginOfGrid) to ptr's section across all columns,
    /// and tables run from row 0 to ptr's row. checkData is given whether ptr is of the element's
    /// own kind; charts come back unchanged and any other kind throws.
    /// </summary>
    private static genrap.reportschema.document.RSContentElem applyBorderStyleFromContentElemToPtr(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSContentElem elem, genrap.reportschema.document.RSSelPtr ptr) {
        genrap.reportschema.document.RSContentElem retval;
        if(elem.isGrid()) {
            genrap.manip.impl.err.ManipErrors.checkData(ptr.getElemPtr().isGridRow());
            genrap.reportschema.document.RSGrid grid = elem.asGrid();
            retval = genrap.reportschema.document.RSContentElem.createGrid(applyBorderStyleFromPartOfGrid(modifier, grid, createPtrToBeginOfGrid(grid), ptr.getElemPtr().asGridRow()));
        } else if(elem.isPar()) {
            genrap.manip.impl.err.ManipErrors.checkData(ptr.getElemPtr().isPar());
            retval = genrap.reportschema.document.RSContentElem.createPar(applyBorderStyleFromPartOfPar(modifier, elem.asPar(), createPtrToBeginOfPar(elem.asPar()), ptr.getElemPtr().asPar()));
        } else if(elem.isTable()) {
            genrap.manip.impl.err.ManipErrors.checkData(ptr.getElemPtr().isTableRow());
            retval = genrap.reportschema.document.RSContentElem.createTable(applyBorderStyleFromPartOfTable(modifier, elem.asTable(), 0, ptr.getElemPtr().asTableRow()));
        } else if(elem.isChart()) {
            retval = elem;
        } else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        return retval;
    }
    /// <summary>
    /// Builds the pointer to a paragraph's start: the paragraph end when there are no elements,
    /// offset (0, 0) in the first element when that element is text, and otherwise the non-text
    /// element at index 0.
    /// </summary>
    private static genrap.reportschema.document.RSSelParPtr createPtrToBeginOfPar(genrap.reportschema.document.RSPar par) {
        genrap.reportschema.document.RSSelParPtr parPtr;
        if(par.getElems().size() == 0) {
            parPtr = genrap.reportschema.document.RSSelParPtr.createParEnd();
        } else if(par.getElems().get(0).getKind().isText()) {
            parPtr = genrap.reportschema.document.RSSelParPtr.createTextElem(genrap.reportschema.document.RSSelTextPtr.create(0, 0));
        } else {
            parPtr = genrap.reportschema.document.RSSelParPtr.createOtherElem(0);
        }
        return parPtr;
    }
    /// <summary>
    /// Picks the first section present, in the order normal header, then page header; detail is
    /// used when neither header exists.
    /// </summary>
    private static genrap.reportschema.document.RSIterRow createPtrToBeginOfGrid(genrap.reportschema.document.RSGrid grid) {
        genrap.reportschema.document.RSIterRow row;
        if(grid.tryGetNormalHeader() != null) {
            row = genrap.reportschema.document.RSIterRow.createHeader();
        } else if(grid.tryGetPageHeader() != null) {
            row = genrap.reportschema.document.RSIterRow.createPageHeader();
        } else {
            row = genrap.reportschema.document.RSIterRow.createDetail();
        }
        return row;
    }
    /// <summary>
    /// Restyles the first element of a multi-element selection from ptr to its end. Grids run from
    /// ptr's section to the last section, and tables run from ptr's row to row rows.size() - 1.
    /// Paragraphs, charts and the checkData element-kind checks are handled as for the last
    /// element.
    /// </summary>
    private static genrap.reportschema.document.RSContentElem applyBorderStyleToContentElemFromPtr(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSContentElem elem, genrap.reportschema.document.RSSelPtr ptr) {
        genrap.reportschema.document.RSContentElem retval;
        if(elem.isGrid()) {
            genrap.manip.impl.err.ManipErrors.checkData(ptr.getElemPtr().isGridRow());
            genrap.reportschema.document.RSGrid grid = elem.asGrid();
            retval = genrap.reportschema.document.RSContentElem.createGrid(applyBorderStyleFromPartOfGrid(modifier, grid, ptr.getElemPtr().asGridRow(), createPtrToEndOfGrid(grid)));
        } else if(elem.isPar()) {
            genrap.manip.impl.err.ManipErrors.checkData(ptr.getElemPtr().isPar());
            retval = genrap.reportschema.document.RSContentElem.createPar(applyBorderStyleFromPartOfPar(modifier, elem.asPar(), ptr.getElemPtr().asPar(), createPtrToEndOfPar(elem.asPar())));
        } else if(elem.isTable()) {
            genrap.manip.impl.err.ManipErrors.checkData(ptr.getElemPtr().isTableRow());
            retval = genrap.reportschema.document.RSContentElem.createTable(applyBorderStyleFromPartOfTable(modifier, elem.asTable(), ptr.getElemPtr().asTableRow(), elem.asTable().getRows().size() - 1));
        } else if(elem.isChart()) {
            retval = elem;
        } else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        return retval;
    }
    /// <summary>
    /// Always the paragraph end, whatever the paragraph holds, so no element lookup is needed.
    /// </summary>
    private static genrap.reportschema.document.RSSelParPtr createPtrToEndOfPar(genrap.reportschema.document.RSPar par) {
        return genrap.reportschema.document.RSSelParPtr.createParEnd();
    }
    /// <summary>
    /// Picks the last section present, checking the normal footer first and then the page footer,
    /// with detail as the fallback; this mirrors createPtrToBeginOfGrid, so begin/end pairs keep
    /// the order applyBorderStyleToGridCells accepts.
    /// </summary>
    private static genrap.reportschema.document.RSIterRow createPtrToEndOfGrid(genrap.reportschema.document.RSGrid grid) {
        genrap.reportschema.document.RSIterRow row;
        if(grid.tryGetNormalFooter() != null) {
            row = genrap.reportschema.document.RSIterRow.createFooter();
        } else if(grid.tryGetPageFooter() != null) {
            row = genrap.reportschema.document.RSIterRow.createPageFooter();
        } else {
            row = genrap.reportschema.document.RSIterRow.createDetail();
        }
        return row;
    }
    /// <summary>
    /// Handles a selection whose begin and end lie in one element. checkData is given whether the
    /// two positions match and whether both pointers are of the element's kind, and then the
    /// element is restyled between them. Charts come back unchanged.
    /// </summary>
    private static genrap.reportschema.document.RSContentElem applyBorderStyleFromPartOfContentElem(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSContentElem elem, genrap.reportschema.document.RSSelPtr begin, genrap.reportschema.document.RSSelPtr end) {
        genrap.manip.impl.err.ManipErrors.checkData((begin.getPos() == end.getPos()));
        genrap.reportschema.document.RSContentElem retval;
        if(elem.isGrid()) {
            genrap.manip.impl.err.ManipErrors.checkData(begin.getElemPtr().isGridRow());
            genrap.manip.impl.err.ManipErrors.checkData(end.getElemPtr().isGridRow());
            retval = genrap.reportschema.document.RSContentElem.createGrid(applyBorderStyleFromPartOfGrid(modifier, elem.asGrid(), begin.getElemPtr().asGridRow(), end.getElemPtr().asGridRow()));
        } else if(elem.isPar()) {
            genrap.manip.impl.err.ManipErrors.checkData(begin.getElemPtr().isPar());
            genrap.manip.impl.err.ManipErrors.checkData(end.getElemPtr().isPar());
            retval = genrap.reportschema.document.RSContentElem.createPar(applyBorderStyleFromPartOfPar(modifier, elem.asPar(), begin.getElemPtr().asPar(), end.getElemPtr().asPar()));
        } else if(elem.isTable()) {
            genrap.manip.impl.err.ManipErrors.checkData(begin.getElemPtr().isTableRow());
            genrap.manip.impl.err.ManipErrors.checkData(end.getElemPtr().isTableRow());
            retval = genrap.reportschema.document.RSContentElem.createTable(applyBorderStyleFromPartOfTable(modifier, elem.asTable(), begin.getElemPtr().asTableRow(), end.getElemPtr().asTableRow()));
        } else if(elem.isChart()) {
            retval = elem;
        } else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        return retval;
    }
    /// <summary>
    /// NormalTableRowSelHelper.convertToTableSel turns an inclusive row range into a cell
    /// rectangle, which is then restyled as a table selection. The end elements of a normal
    /// selection call this with 0 or rows.size() - 1 as the open end.
    /// </summary>
    private static genrap.reportschema.document.RSTable applyBorderStyleFromPartOfTable(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSTable table, int begin, int end) {
        genrap.reportschema.document.RSTableSelPtrs rect = genrap.reportschema.document.NormalTableRowSelHelper.convertToTableSel(table, begin, end);
        return applyBorderStyleFromPartOfTable(modifier, table, rect.getBegin(), rect.getEnd());
    }
    /// <summary>
    /// begin and end are not consulted: the four sides of the whole paragraph border are set, the
    /// same as for a fully selected paragraph.
    /// </summary>
    private static genrap.reportschema.document.RSPar applyBorderStyleFromPartOfPar(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSPar par, genrap.reportschema.document.RSSelParPtr begin, genrap.reportschema.document.RSSelParPtr end) {
        return applyBorderStyleFromAllPar(modifier, par);
    }
    /// <summary>
    /// Every column, 0 to columns.size() - 1, is covered; only the section range comes from the
    /// pointers.
    /// </summary>
    private static genrap.reportschema.document.RSGrid applyBorderStyleFromPartOfGrid(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.RSIterRow begin, genrap.reportschema.document.RSIterRow end) {
        int ixCB = 0;
        int ixCE = grid.getColumns().size()-1;
        return applyBorderStyleToGridCells(modifier, grid, begin, end, ixCB, ixCE);
    }
    /// <summary>
    /// Restyles one element completely. For grids, paragraphs and tables, a border modifier sets
    /// the borders over the whole element, and a thickness modifier sets the add-border-thickness
    /// flag only when its value is non-null. Charts and page breaks pass through unchanged. Any
    /// other element kind, or a modifier of neither kind, is reported as an inconsistent schema.
    /// </summary>
    private static genrap.reportschema.document.RSContentElem applyBorderStyleFromAllContentElem(genrap.manip.intf.types.ModifierForBorder modifier, genrap.reportschema.document.RSContentElem elem) {
        genrap.reportschema.document.RSContentElem retval;
        if(elem.isGrid()) {
            if(modifier.isBorderModifier()) {
                retval = genrap.reportschema.document.RSContentElem.createGrid(applyBorderStyleFromAllGrid(modifier.asBorderModifier(), elem.asGrid()));
            } else if(modifier.isAddBorderThicknessModifier()) {
                genrap.reportschema.document.RSGrid result = elem.asGrid();
                java.lang.Boolean nval = modifier.asAddBorderThicknessModifier().tryGetAddBorderThickness();
                if(nval != null) {
                    result = result.setAddBorderThickness(nval.booleanValue());
                }
                retval = genrap.reportschema.document.RSContentElem.createGrid(result);
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        } else if(elem.isPar()) {
            if(modifier.isBorderModifier()) {
                retval = genrap.reportschema.document.RSContentElem.createPar(applyBorderStyleFromAllPar(modifier.asBorderModifier(), elem.asPar()));
            } else if(modifier.isAddBorderThicknessModifier()) {
                genrap.reportschema.document.RSPar result = elem.asPar();
                java.lang.Boolean nval = modifier.asAddBorderThicknessModifier().tryGetAddBorderThickness();
                if(nval != null) {
                    result = result.setAddBorderThickness(nval.booleanValue());
                }
                retval = genrap.reportschema.document.RSContentElem.createPar(result);
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        } else if(elem.isTable()) {
            if(modifier.isBorderModifier()) {
                retval = genrap.reportschema.document.RSContentElem.createTable(applyBorderStyleFromAllTable(modifier.asBorderModifier(), elem.asTable()));
            } else if(modifier.isAddBorderThicknessModifier()) {
                genrap.reportschema.document.RSTable result = elem.asTable();
                java.lang.Boolean nval = modifier.asAddBorderThicknessModifier().tryGetAddBorderThickness();
                if(nval != null) {
                    result = result.setAddBorderThickness(nval.booleanValue());
                }
                retval = genrap.reportschema.document.RSContentElem.createTable(result);
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        } else if(elem.isChart() || elem.isPageBr()) {
            retval = elem;
        } else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        return retval;
    }
    /// <summary>
    /// Builds the whole-table rectangle from cell (0, 0) to (last row, last column); with no rows
    /// the cell loop never runs.
    /// </summary>
    private static genrap.reportschema.document.RSTable applyBorderStyleFromAllTable(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSTable table) {
        return applyBorderStyleFromPartOfTable(modifier, table, genrap.reportschema.document.RSTableSelPtrs.create(genrap.reportschema.document.RSTableSelPtr.create(0, 0), genrap.reportschema.document.RSTableSelPtr.create(table.getRows().size()-1, table.getCols().size()-1)));
    }
    /// <summary>
    /// ApplyBorderStyleHelper.modifyBorderLine recomputes each side from the modifier's flag for
    /// that side, the current line and the modifier's line; the inner horizontal and vertical flags
    /// play no part for paragraphs.
    /// </summary>
    private static genrap.reportschema.document.RSPar applyBorderStyleFromAllPar(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSPar par) {
        genrap.reportschema.document.RSParBorder border = par.getBorder();
        border = border.setBottom(genrap.manip.impl.simple.ApplyBorderStyleHelper.modifyBorderLine(modifier.getBorder().tryGetBottom(), border.getBottom(), modifier.getLine()));
        border = border.setTop(genrap.manip.impl.simple.ApplyBorderStyleHelper.modifyBorderLine(modifier.getBorder().tryGetTop(), border.getTop(), modifier.getLine()));
        border = border.setLeft(genrap.manip.impl.simple.ApplyBorderStyleHelper.modifyBorderLine(modifier.getBorder().tryGetLeft(), border.getLeft(), modifier.getLine()));
        border = border.setRight(genrap.manip.impl.simple.ApplyBorderStyleHelper.modifyBorderLine(modifier.getBorder().tryGetRight(), border.getRight(), modifier.getLine()));
        return par.setBorder(border);
    }
    /// <summary>
    /// Header to footer over all columns is the widest section pair applyBorderStyleToGridCells
    /// handles, and here it stands for the whole grid.
    /// </summary>
    private static genrap.reportschema.document.RSGrid applyBorderStyleFromAllGrid(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid) {
        int ixCB = 0;
        int ixCE = grid.getColumns().size() - 1;
        return genrap.manip.impl.simple.ApplyBorderStyleHelper.applyHeaderFooter(modifier, grid, ixCB, ixCE);
    }
    /// <summary>
    /// Restyles a rectangular part of a grid: columns from begin col to end col, and sections from
    /// begin row to end row. A non-border modifier is taken as a thickness modifier; it sets the
    /// grid-wide flag and ignores both ranges. The rebuilt grid replaces the element at the grid
    /// pointer's position in its content.
    /// </summary>
    private static genrap.reportschema.document.ReportSchema applyBorderStyleFromGrid(genrap.manip.intf.types.ModifierForBorder modifier, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSGridSel sel) {
        genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, sel.getGridPtr().getContent());
        // checkData is given whether the pointer reaches a grid before asGrid is called.
        genrap.manip.impl.err.ManipErrors.checkData(content.getElems().get(sel.getGridPtr().getPos()).isGrid());
        genrap.reportschema.document.RSGrid grid = content.getElems().get(sel.getGridPtr().getPos()).asGrid();
        genrap.reportschema.document.RSGridSelPtr beginPtr = sel.getBegin();
        int ixCB = beginPtr.getCol();
        genrap.reportschema.document.RSGridSelPtr endPtr = sel.getEnd();
        int ixCE = endPtr.getCol();
        if(modifier.isBorderModifier()) {
            grid = applyBorderStyleToGridCells(modifier.asBorderModifier(), grid, beginPtr.getRow(), endPtr.getRow(), ixCB, ixCE);
        } else {
            genrap.manip.intf.types.AddBorderThicknessModifier addBorderThicknessModifier = modifier.asAddBorderThicknessModifier();
            java.lang.Boolean nval = addBorderThicknessModifier.tryGetAddBorderThickness();
            if(nval != null) {
                grid = grid.setAddBorderThickness(nval.booleanValue());
            }
        }
        content = content.setElems(content.getElems().put(sel.getGridPtr().getPos(), genrap.reportschema.document.RSContentElem.createGrid(grid)));
        return genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, sel.getGridPtr().getContent(), content);
    }
    /// <summary>
    /// A caret in empty content restyles the element that owns that content, and a caret inside
    /// content restyles the whole element at the caret's position. Other suffix kinds throw.
    /// content is fetched before the empty check but is used only on the inside path.
    /// </summary>
    private static genrap.reportschema.document.ReportSchema applyBorderStyleFromCaret(genrap.manip.intf.types.ModifierForBorder modifier, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSCaret caret) {
        genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
        genrap.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
        genrap.reportschema.document.RSContentElem elem;
        genrap.reportschema.document.ReportSchema result;
        if(sufix.isEmptyContent()) {
            result = applyBorderStyleFromContent(modifier, report, caret.getPrefix());
            return result;
        }
        if(sufix.isInside()) {
            elem = content.getElems().get(sufix.asInside().getPos());
            content = content.setElems(content.getElems().put(sufix.asInside().getPos(), applyBorderStyleFromAllContentElem(modifier, elem)));
            result = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content);
        } else {
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        return result;
    }
    /// <summary>
    /// Restyles the element whose content the pointer leads to. An empty path means top-level
    /// content with no owning element, so the report comes back as it was. Otherwise the last edge
    /// gives the owning element's position, and removing that edge with ContextHelper.rmEdge gives
    /// the content that holds it. Example: with a path of two edges, edge 0 is kept and the element
    /// at edge 1's position in that content is restyled whole.
    /// </summary>
    private static genrap.reportschema.document.ReportSchema applyBorderStyleFromContent(genrap.manip.intf.types.ModifierForBorder modifier, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr repPtr) {
        int ixContPtr = repPtr.getPtr().size();
        genrap.reportschema.document.ReportSchema result;
        if(ixContPtr == 0) {
            result = report;
            return result;
        }
        genrap.reportschema.selAndPtrs.RSContentEdge end = repPtr.getPtr().get(ixContPtr-1);
        genrap.reportschema.selAndPtrs.RSReportContPtr toContentOfPar = genrap.manip.impl.helpers.ContextHelper.rmEdge(repPtr, ixContPtr-1);
        genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, toContentOfPar);
        genrap.reportschema.document.RSContentElem elem = content.getElems().get(end.getPos());
        content = content.setElems(content.getElems().put(end.getPos(), applyBorderStyleFromAllContentElem(modifier, elem)));
        result = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, toContentOfPar, content);
        return result;
    }
    /// <summary>
    /// Picks an ApplyBorderStyleHelper routine from the pair of sections, taken in the order
    /// header, page header, detail, page footer, footer, where end must not come before begin. That
    /// gives 15 accepted pairs: five that start at the header, down to one for footer to footer.
    /// Columns ixCB to ixCE go unchanged to every routine. Example: begin at page header and end at
    /// detail calls applyPHeaderDetail.
    /// </summary>
    private static genrap.reportschema.document.RSGrid applyBorderStyleToGridCells(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.RSIterRow begin, genrap.reportschema.document.RSIterRow end, int ixCB, int ixCE) {
        genrap.reportschema.document.RSGrid retval;
        if(begin.isHeader()) {
            if(end.isHeader()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyHeader(modifier, grid, ixCB, ixCE);
            } else if(end.isPageHeader()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyHeaderPHeader(modifier, grid, ixCB, ixCE);
            } else if(end.isDetail()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyHeaderDetail(modifier, grid, ixCB, ixCE);
            } else if(end.isPageFooter()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyHeaderPFooter(modifier, grid, ixCB, ixCE);
            } else if(end.isFooter()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyHeaderFooter(modifier, grid, ixCB, ixCE);
            } else {
                genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                retval = grid;
            }
        } else if(begin.isPageHeader()) {
            if(end.isPageHeader()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyPHeader(modifier, grid, ixCB, ixCE);
            } else if(end.isDetail()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyPHeaderDetail(modifier, grid, ixCB, ixCE);
            } else if(end.isPageFooter()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyPHeaderPFooter(modifier, grid, ixCB, ixCE);
            } else if(end.isFooter()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyPHeaderFooter(modifier, grid, ixCB, ixCE);
            } else {
                genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                retval = grid;
            }
        } else if(begin.isDetail()) {
            if(end.isDetail()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyDetail(modifier, grid, ixCB, ixCE);
            } else if(end.isPageFooter()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyDetailPFooter(modifier, grid, ixCB, ixCE);
            } else if(end.isFooter()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyDetailFooter(modifier, grid, ixCB, ixCE);
            } else {
                genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                retval = grid;
            }
        } else if(begin.isPageFooter()) {
            if(end.isPageFooter()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyPFooter(modifier, grid, ixCB, ixCE);
            } else if(end.isFooter()) {
                retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyPFooterFooter(modifier, grid, ixCB, ixCE);
            } else {
                genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                retval = grid;
            }
        } else if(begin.isFooter()) {
            // A footer start allows only a footer end, and checkData is given that condition.
            genrap.manip.impl.err.ManipErrors.checkData(end.isFooter());
            retval = genrap.manip.impl.simple.ApplyBorderStyleHelper.applyFooter(modifier, grid, ixCB, ixCE);
        } else {
            genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            retval = grid;
        }
        return retval;
    }
    /// <summary>
    /// Instances carry no state; every member is static.
    /// </summary>
    public BorderStyleManipImpl() {
    }
}
}
