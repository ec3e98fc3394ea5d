/*
 * Tracks which conditional content modifiers apply while a grid element is laid out row by row. An
 * immutable accessor holds the modifiers inherited from outside the grid, the modifiers whose
 * selections lie in the grid, the current row, the grid's element position and the expression
 * values. create starts at the header row, trimToRow advances it and drops selections that have
 * ended, and updateSelValues and removeUsedExpressions return adjusted copies. The query methods
 * all start from the parent modifiers and append, in selection order, the selection modifiers that
 * cover a cell, the whole grid, a whole row or a whole column. Table selections and unknown
 * selection kinds raise errors.
 */
namespace genrap.geom.data.formating {
using genrap.geom.common;
using genrap.geom.data.expr;
using genrap.geom.data.types;
using genrap.reportschema.document;
using ocean.common;
public class GridSelAccessor {
    /// <summary>
    /// Modifiers inherited from the enclosing content; every query result begins with these,
    /// whatever the row or column.
    /// </summary>
    private readonly genrap.reportschema.document.RSContentModifierArray parentModif;
    /// <summary>
    /// Modifiers whose selection is a grid, grid-cells or normal selection; each query filters
    /// them, and trimToRow shrinks the list as rows advance.
    /// </summary>
    private readonly genrap.reportschema.document.RSContentModifierArray selections;
    /// <summary>
    /// Current row, compared using GridRowHelper's row ordering; it starts as the header row.
    /// </summary>
    private readonly genrap.reportschema.document.RSIterRow row;
    /// <summary>
    /// Position of this grid element, compared with RSSelPtr.getPos to tell whether a normal
    /// selection's begin or end lies in this grid or in another element.
    /// </summary>
    private readonly int elemNr;
    /// <summary>
    /// Expression values handed to content accessors; removeUsedExpressions uses them to see which
    /// expressions already have a value.
    /// </summary>
    private readonly genrap.geom.data.types.ExprValues selValues;
    private GridSelAccessor(genrap.reportschema.document.RSContentModifierArray parent, genrap.reportschema.document.RSContentModifierArray sel, genrap.reportschema.document.RSIterRow row, int elem, genrap.geom.data.types.ExprValues selValues) {
        parentModif = parent;
        selections = sel;
        this.row = row;
        elemNr = elem;
        this.selValues = selValues;
    }
    /// <summary>
    /// Starts at the header row, so trimToRow can afterwards only move to rows at or after the
    /// header.
    /// </summary>
    public static GridSelAccessor create(genrap.reportschema.document.RSContentModifierArray parent, genrap.reportschema.document.RSContentModifierArray sel, int elem, genrap.geom.data.types.ExprValues selValues) {
        return new GridSelAccessor(parent, sel, genrap.reportschema.document.RSIterRow.createHeader(), elem, selValues);
    }
    /// <summary>
    /// Returns a copy positioned at rowNr that keeps only the selections ending at or after rowNr,
    /// so queries for later rows no longer see finished selections. Moving backwards is rejected:
    /// Err.err is called and this accessor is returned as is. Trimming to the current row is
    /// allowed.
    /// </summary>
    public virtual GridSelAccessor trimToRow(genrap.reportschema.document.RSIterRow rowNr) {
        GridSelAccessor d;
        if (!isLaterOrEqual(rowNr, row)) {
            ocean.common.Err.err("Cannot trim to ..., already further.");
            d = this;
        } else {
            genrap.reportschema.document.RSContentModifierArray a = genrap.reportschema.document.RSContentModifierArray.EMPTY;
            // Parent modifiers are not filtered; only the selection list is rebuilt, in its
            // original order.
            for (int b = 0; b < selections.size(); b++) {
                genrap.reportschema.document.RSContentModifier c = selections.@get(b);
                if (isLater(c.getSelection(), rowNr, elemNr)) {
                    a = a.@add(c);
                }
            }
            d = new GridSelAccessor(parentModif, a, rowNr, elemNr, selValues);
        }
        return d;
    }
    /// <summary>
    /// Decides whether a selection still reaches rowNr. Grid and grid-cells selections compare
    /// their end row, and normal selections defer to the element-aware overload below.
    /// </summary>
    private static bool isLater(genrap.reportschema.document.RSCondSel sel, genrap.reportschema.document.RSIterRow rowNr, int elemNr) {
        bool a;
        if (sel.isGrid()) {
            a = isLaterOrEqual(sel.asGrid().getEnd().getRow(), rowNr);
        } else if (sel.isGridCells()) {
            a = isLaterOrEqual(sel.asGridCells().getEnd().getRow(), rowNr);
        } else if (sel.isNormal()) {
            a = isLaterOrEqual(sel.asNormal(), rowNr, elemNr);
        } else {
            // Table selections are reported with their own message; any other unknown kind is
            // reported with the selection object.
            if (sel.isTable()) {
                throw ocean.common.Err.err("grid selecion expected");
            }
            throw ocean.common.Err.errM((object)sel);
        }
        return a;
    }
    /// <summary>
    /// The end pointer must not lie in an element before this grid, which is ensured. An end in a
    /// later element means the selection runs past the whole grid and so reaches every row. An end
    /// inside this grid must point at a grid row, which is then compared with rowNr.
    /// </summary>
    private static bool isLaterOrEqual(genrap.reportschema.document.RSNormalCondSel sel, genrap.reportschema.document.RSIterRow rowNr, int elemNr) {
        genrap.reportschema.document.RSSelPtr a = sel.getEnd();
        ocean.common.Err.ensure(a.getPos() >= elemNr);
        genrap.reportschema.document.RSIterRow r;
        if (a.getPos() > elemNr) {
            return true;
        }
        r = tryGetGridRow(a.getElemPtr());
        if (r != null) {
            return isLaterOrEqual(r, rowNr);
        }
        throw ocean.common.Err.err("expected grid row");
    }
    /// <summary>
    /// Maps an element pointer to its grid row. Paragraphs, table rows, page breaks and charts give
    /// null, so callers can raise "expected grid row", and any other pointer kind throws.
    /// </summary>
    private static genrap.reportschema.document.RSIterRow tryGetGridRow(genrap.reportschema.document.RSSelElemPtr ptr) {
        genrap.reportschema.document.RSIterRow r;
        if (ptr.isPar()) {
        } else {
            if (ptr.isTableRow()) {
            } else {
                if (ptr.isGridRow()) {
                    r = ptr.asGridRow();
                    return r;
                }
                if (ptr.isPageBr()) {
                } else {
                    if (ptr.isChart()) {
                    } else {
                        throw ocean.common.Err.errM((object)ptr);
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// True when a is at or after b in GridRowHelper's row order; the argument order matters at
    /// each call.
    /// </summary>
    private static bool isLaterOrEqual(genrap.reportschema.document.RSIterRow a, genrap.reportschema.document.RSIterRow b) {
        return genrap.geom.common.GridRowHelper.isAfterOrEqual(a, b);
    }
    /// <summary>
    /// True when a is at or before b in the same row order.
    /// </summary>
    private static bool isEarlierOrEqual(genrap.reportschema.document.RSIterRow a, genrap.reportschema.document.RSIterRow b) {
        return genrap.geom.common.GridRowHelper.isBeforeOrEqual(a, b);
    }
    /// <summary>
    /// Cell content is formatted with the modifiers current for that column in this row, passed on
    /// with the same expression values.
    /// </summary>
    public virtual ContentSelAccessor getCellContent(int col) {
        return ContentSelAccessor.create(getCurrentCellModifiers(col), selValues);
    }
    public virtual genrap.reportschema.document.RSContentModifierArray getParentModifiers() {
        return parentModif;
    }
    /// <summary>
    /// Returns a copy whose expression values are merged with newSelValues by ExprValuesHelper; the
    /// modifiers and the row stay the same.
    /// </summary>
    public virtual GridSelAccessor updateSelValues(genrap.geom.data.types.ExprValues newSelValues) {
        return new GridSelAccessor(parentModif, selections, row, elemNr, ExprValuesHelper.merge(selValues, newSelValues));
    }
    public virtual genrap.geom.data.types.ExprValues getSelValues() {
        return selValues;
    }
    public virtual genrap.reportschema.document.RSContentModifierArray getSelectionModifiers() {
        return selections;
    }
    /// <summary>
    /// Parent modifiers come first, then all selection modifiers, without filtering by row or
    /// column.
    /// </summary>
    public virtual genrap.reportschema.document.RSContentModifierArray getAllModifiers() {
        return parentModif.concat(selections);
    }
    /// <summary>
    /// Collects the parent modifiers plus the selection modifiers active at the current row and
    /// column col.
    /// </summary>
    public virtual genrap.reportschema.document.RSContentModifierArray getCurrentCellModifiers(int col) {
        GridSelAccessor d = this;
        genrap.reportschema.document.RSContentModifierArray a = parentModif;
        for (int b = 0; b < selections.size(); b++) {
            genrap.reportschema.document.RSCondSel c = selections.@get(b).getSelection();
            // A grid selection counts when it began at or before this row and spans col. The end
            // row is not checked here; selections that end before the row are dropped by
            // trimToRow.
            if (c.isGrid()) {
                if (isEarlierOrEqual(c.asGrid(), row, col)) {
                    a = a.@add(selections.@get(b));
                }
            } else if (c.isGridCells()) {
                if (d.isDetail(row) && isEarlierOrEqual(c.asGridCells(), row, col)) {
                    a = a.@add(selections.@get(b));
                }
            } else if (c.isNormal()) {
                if (isNormalSelCurrent(c.asNormal(), row, elemNr)) {
                    a = a.@add(selections.@get(b));
                }
            } else {
                if (c.isTable()) {
                    throw ocean.common.Err.err("grid selecion expected");
                }
                throw ocean.common.Err.errM((object)c);
            }
        }
        return a;
    }
    /// <summary>
    /// A normal selection that begins in another element counts as current for every row. One that
    /// begins in this grid must begin on a grid row, and it counts once row is at or after that
    /// begin row.
    /// </summary>
    private static bool isNormalSelCurrent(genrap.reportschema.document.RSNormalCondSel nsel, genrap.reportschema.document.RSIterRow row, int elemNr) {
        genrap.reportschema.document.RSSelPtr a = nsel.getBegin();
        if (a.getPos() == elemNr) {
            genrap.reportschema.document.RSIterRow r = tryGetGridRow(a.getElemPtr());
            if (r == null) {
                throw ocean.common.Err.err("expected grid row");
            }
            if (isEarlierOrEqual(r, row)) {
                return true;
            }
            return false;
        }
        return true;
    }
    /// <summary>
    /// Detail rows give true; page header, header, page footer and footer rows give false; any
    /// other row kind throws, so a new row kind must be handled here.
    /// </summary>
    private bool isDetail(genrap.reportschema.document.RSIterRow row) {
        bool a;
        if (row.isDetail()) {
            a = true;
        } else if (row.isPageHeader() || row.isHeader() || row.isPageFooter() || row.isFooter()) {
            a = false;
        } else {
            throw ocean.common.Err.errM((object)row);
        }
        return a;
    }
    private static bool isErlierOrEqual(genrap.reportschema.document.RSNormalCondSel sel, int elemNr, genrap.reportschema.document.RSIterRow row) {
        genrap.reportschema.document.RSSelPtr a = sel.getBegin();
        genrap.reportschema.document.RSSelPtr b = sel.getEnd();
        ocean.common.Err.ensure(a.getPos() == elemNr || b.getPos() == elemNr);
        genrap.reportschema.document.RSIterRow r;
        genrap.reportschema.document.RSIterRow s;
        if (a.getPos() == elemNr) {
            r = tryGetGridRow(a.getElemPtr());
            if (r != null) {
                if (isEarlierOrEqual(r, row)) {
                    return true;
                }
            } else {
                throw ocean.common.Err.err("expected grid row");
            }
        } else {
            s = tryGetGridRow(b.getElemPtr());
            if (s != null) {
                ocean.common.Err.ensure(isLaterOrEqual(s, row));
            } else {
                throw ocean.common.Err.err("expected grid row");
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// True when the selection begins at or before row and col lies between its begin and end
    /// columns, inclusive. Example: columns 1 to 3 match col 1, 2 and 3 but not 0 or 4.
    /// </summary>
    private static bool isEarlierOrEqual(genrap.reportschema.document.RSGridCondSel sel, genrap.reportschema.document.RSIterRow row, int col) {
        return isEarlierOrEqual(sel.getBegin().getRow(), row) && sel.getBegin().getCol() <= col && sel.getEnd().getCol() >= col;
    }
    /// <summary>
    /// Collects the parent modifiers plus the selection modifiers that cover the whole grid.
    /// </summary>
    public virtual genrap.reportschema.document.RSContentModifierArray getWholeElemModifiers(genrap.reportschema.document.RSGrid grid) {
        GridSelAccessor d = this;
        genrap.reportschema.document.RSContentModifierArray a = parentModif;
        for (int b = 0; b < selections.size(); b++) {
            genrap.reportschema.document.RSCondSel c = selections.@get(b).getSelection();
            if (c.isGrid()) {
                if (ContentSelHelper.isWholeSelected(grid, c.asGrid().getBegin(), c.asGrid().getEnd())) {
                    a = a.@add(selections.@get(b));
                }
            } else if (c.isGridCells()) {
                if (ContentSelHelper.isWholeSelected(grid, c.asGridCells().getBegin(), c.asGridCells().getEnd())) {
                    a = a.@add(selections.@get(b));
                }
            } else if (c.isNormal()) {
                // A normal selection covers the whole grid when it starts before this element or
                // at the grid's first selectable point, and ends after this element or at the
                // grid's last one.
                genrap.reportschema.document.RSSelPtr e = c.asNormal().getBegin();
                genrap.reportschema.document.RSSelPtr f = c.asNormal().getEnd();
                if (d.isWholeSelected(grid, e, f)) {
                    a = a.@add(selections.@get(b));
                }
            } else {
                if (c.isTable()) {
                    throw ocean.common.Err.err("grid selecion expected");
                }
                throw ocean.common.Err.errM((object)c);
            }
        }
        return a;
    }
    /// <summary>
    /// Example: a selection that begins in an earlier element, so its pos is below elemNr, and ends
    /// at a pointer that ContentSelHelper.isGridEndSel accepts for this grid covers the whole grid.
    /// </summary>
    private bool isWholeSelected(genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.RSSelPtr beg, genrap.reportschema.document.RSSelPtr end) {
        return (beg.getPos() < elemNr || ContentSelHelper.isGridBeginSel(grid, beg.getElemPtr())) && (end.getPos() > elemNr || ContentSelHelper.isGridEndSel(grid, end.getElemPtr()));
    }
    /// <summary>
    /// Collects the parent modifiers plus the selection modifiers that span every column of rowNr;
    /// this uses the rowNr argument, not the accessor's current row.
    /// </summary>
    public virtual genrap.reportschema.document.RSContentModifierArray getWholeRowModifiers(genrap.reportschema.document.RSGrid grid, genrap.reportschema.document.RSIterRow rowNr) {
        GridSelAccessor h = this;
        // Index of the last column; a grid with 4 columns gives 3.
        int a = grid.getColumns().size() - 1;
        genrap.reportschema.document.RSContentModifierArray b = parentModif;
        for (int c = 0; c < selections.size(); c++) {
            genrap.reportschema.document.RSCondSel d = selections.@get(c).getSelection();
            if (d.isGrid()) {
                genrap.reportschema.document.RSGridCondSel e = d.asGrid();
                if (h.isWholeRow(e, rowNr, a)) {
                    b = b.@add(selections.@get(c));
                }
            } else if (d.isGridCells()) {
                genrap.reportschema.document.RSGridCondSel f = d.asGridCells();
                if (h.isWholeRow(f, rowNr, a)) {
                    b = b.@add(selections.@get(c));
                }
            } else if (d.isNormal()) {
                if (h.isWholeRow(d.asNormal(), rowNr)) {
                    b = b.@add(selections.@get(c));
                }
            } else {
                if (d.isTable()) {
                    throw ocean.common.Err.err("grid selecion expected");
                }
                throw ocean.common.Err.errM((object)d);
            }
        }
        return b;
    }
    /// <summary>
    /// A normal selection beginning in another element covers every row. One beginning in this grid
    /// covers rowNr only when its begin row is at or before rowNr and its end still reaches rowNr.
    /// </summary>
    private bool isWholeRow(genrap.reportschema.document.RSNormalCondSel sel, genrap.reportschema.document.RSIterRow rowNr) {
        genrap.reportschema.document.RSSelPtr a = sel.getBegin();
        if (a.getPos() == elemNr) {
            genrap.reportschema.document.RSIterRow r = tryGetGridRow(a.getElemPtr());
            if (r != null) {
                if (isEarlierOrEqual(r, rowNr) && isLaterOrEqual(sel, rowNr, elemNr)) {
                    return true;
                }
                return false;
            }
            throw ocean.common.Err.err("expected grid row");
        }
        return true;
    }
    /// <summary>
    /// The rows from begin to end must contain rowNr, the begin column must be 0 and the end column
    /// at least last. Example with last 3: columns 0 to 3 cover the row, columns 1 to 3 do not.
    /// </summary>
    private bool isWholeRow(genrap.reportschema.document.RSGridCondSel condSel, genrap.reportschema.document.RSIterRow rowNr, int last) {
        bool a;
        if (isEarlierOrEqual(condSel.getBegin().getRow(), rowNr) && isLaterOrEqual(condSel.getEnd().getRow(), rowNr) && condSel.getBegin().getCol() == 0 && condSel.getEnd().getCol() >= last) {
            a = true;
        } else {
            a = false;
        }
        return a;
    }
    private bool isWholeRow(genrap.reportschema.document.RSCondSel sel, int last) {
        bool a;
        if (sel.isGrid()) {
            genrap.reportschema.document.RSGridCondSel b = sel.asGrid();
            a = b.getBegin().getCol() == 0 && b.getEnd().getCol() == last;
        } else if (sel.isGridCells()) {
            genrap.reportschema.document.RSGridCondSel c = sel.asGridCells();
            a = c.getBegin().getCol() == 0 && c.getEnd().getCol() == last;
        } else if (sel.isNormal()) {
            a = true;
        } else {
            if (sel.isTable()) {
                throw ocean.common.Err.err("grid selecion expected");
            }
            throw ocean.common.Err.errM((object)sel);
        }
        return a;
    }
    /// <summary>
    /// Collects the parent modifiers plus the selection modifiers that span column colNr over all
    /// rows. A grid or grid-cells selection must begin at a row ContentSelHelper treats as the
    /// grid's row begin, end at its row end, and include colNr; a normal selection must cover the
    /// whole grid.
    /// </summary>
    public virtual genrap.reportschema.document.RSContentModifierArray getWholeColModifiers(genrap.reportschema.document.RSGrid grid, int colNr) {
        GridSelAccessor h = this;
        genrap.reportschema.document.RSContentModifierArray a = parentModif;
        for (int b = 0; b < selections.size(); b++) {
            genrap.reportschema.document.RSCondSel c = selections.@get(b).getSelection();
            if (c.isGrid()) {
                if (ContentSelHelper.isRowBeginSel(grid, c.asGrid().getBegin().getRow()) && ContentSelHelper.isRowEndSel(grid, c.asGrid().getEnd().getRow()) && c.asGrid().getBegin().getCol() <= colNr && c.asGrid().getEnd().getCol() >= colNr) {
                    a = a.@add(selections.@get(b));
                }
            } else if (c.isGridCells()) {
                genrap.reportschema.document.RSGridCondSel d = c.asGridCells();
                if (ContentSelHelper.isRowBeginSel(grid, d.getBegin().getRow()) && ContentSelHelper.isRowEndSel(grid, d.getEnd().getRow()) && d.getBegin().getCol() <= colNr && d.getEnd().getCol() >= colNr) {
                    a = a.@add(selections.@get(b));
                }
            } else if (c.isNormal()) {
                genrap.reportschema.document.RSSelPtr e = c.asNormal().getBegin();
                genrap.reportschema.document.RSSelPtr f = c.asNormal().getEnd();
                if (h.isWholeSelected(grid, e, f)) {
                    a = a.@add(selections.@get(b));
                }
            } else {
                if (c.isTable()) {
                    throw ocean.common.Err.err("grid selecion expected");
                }
                throw ocean.common.Err.errM((object)c);
            }
        }
        return a;
    }
    /// <summary>
    /// Returns a copy without the parent modifiers whose expression already has a value in
    /// selValues and whose selection is grid, grid-cells or table; the values of those expressions
    /// are removed too. Parent modifiers with normal selections, or without a stored value, are
    /// kept in order, and the selection list is unchanged.
    /// </summary>
    public virtual GridSelAccessor removeUsedExpressions() {
        GridSelAccessor h = this;
        genrap.reportschema.document.RSContentModifierArray a = parentModif;
        genrap.reportschema.document.RSContentModifierArray b = genrap.reportschema.document.RSContentModifierArray.EMPTY;
        genrap.reportschema.document.RSContentModifierArray c = genrap.reportschema.document.RSContentModifierArray.EMPTY;
        for (int d = 0; d < a.size(); d++) {
            genrap.reportschema.document.RSContentModifier e = a.@get(d);
            if (selValues.hasKey(e.getExpr().getId())) {
                genrap.reportschema.document.RSCondSel f = e.getSelection();
                if (f.isNormal()) {
                    b = b.@add(e);
                } else if (f.isGrid() || f.isGridCells() || f.isTable()) {
                    c = c.@add(e);
                } else {
                    throw ocean.common.Err.errM((object)f);
                }
            } else {
                b = b.@add(e);
            }
        }
        return new GridSelAccessor(b, selections, row, elemNr, h.removeUsedSelValues(c));
    }
    /// <summary>
    /// Removes, from the current expression values, the entry for each removed modifier's
    /// expression id, and returns the result.
    /// </summary>
    private genrap.geom.data.types.ExprValues removeUsedSelValues(genrap.reportschema.document.RSContentModifierArray removed) {
        genrap.geom.data.types.ExprValues a = selValues;
        for (int b = 0; b < removed.size(); b++) {
            genrap.reportschema.document.RSContentModifier c = removed.@get(b);
            a = a.@remove(c.getExpr().getId());
        }
        return a;
    }
}
}
