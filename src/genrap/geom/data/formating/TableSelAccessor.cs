/*
 * Collects the content modifiers that apply to a table element: its whole extent, one row, one
 * column or a single cell. Two kinds of selection reach a table: table selections given by begin
 * and end cells, and normal selections across content elements, whose pointers inside this table
 * are table rows. Each query starts from the parent modifiers and appends the selection modifiers
 * that cover the requested part, and grid selections throw. getContentAccessor passes the result
 * for one cell, with the shared selValues, to a ContentSelAccessor.
 */
using genrap.reportschema.document;
using genrap.geom.common;
using genrap.geom.data.types;
using NormalTableRowSelHelper = genrap.geom.common.NormalTableRowSelHelper;

namespace genrap.geom.data.formating {
public class TableSelAccessor {
    private readonly RSContentModifierArray parentModif;
    private readonly RSContentModifierArray selections;
    /// <summary>
    /// Index of this table among the content elements; a normal-selection pointer with a different
    /// getPos lies outside the table.
    /// </summary>
    private readonly int elemNr;
    private readonly ExprValues selValues;
    /// <summary>
    /// Used for span lookups in the cell and row checks. The whole-element, row and column queries
    /// take their own table argument instead.
    /// </summary>
    private readonly RSTable table;
    private TableSelAccessor(RSTable table, RSContentModifierArray parent, RSContentModifierArray sel, int elemNr, ExprValues selValues) {
        this.table = table;
        this.parentModif = parent;
	    this.selections = sel;
	    this.elemNr = elemNr;
	    this.selValues = selValues;
	}

	public static TableSelAccessor create(RSTable table, RSContentModifierArray parent, RSContentModifierArray sel, int elemNr, ExprValues selValues) {
	    return new TableSelAccessor(table, parent, sel, elemNr, selValues);
	}
	
	/// <summary>
	/// Inside a table a normal-selection pointer must be a table row; any other kind throws.
	/// </summary>
	private static int getTableRow(RSSelElemPtr elemPtr) {
        if (elemPtr.isPar() || elemPtr.isGridRow() || elemPtr.isPageBr() || elemPtr.isChart()) {
            throw ocean.common.Err.err();
        } else if (elemPtr.isTableRow()) {
            return elemPtr.asTableRow();
        } else {
            throw ocean.common.Err.errM(elemPtr);
        }
    }
    
	/// <summary>
	/// A table selection counts for the cell when its rectangle contains the cell. A normal
	/// selection counts when overlapBeg and overlapEnd show that it covers every row the cell
	/// occupies.
	/// </summary>
	public virtual ContentSelAccessor getContentAccessor(int row, int col) {
	    var @this = this;
		RSContentModifierArray res =  @this.parentModif;
		for (int i = 0; i < selections.size(); i++) {
	        RSCondSel cs = selections.get(i).getSelection();
	        if (cs.isTable()) {
	            RSTableSelPtrs rec = getRect(cs.asTable(), table);
	            
	            if (SelectionHelper.inSelection(rec, row, col, table)) {
	                res = res.add(selections.get(i));
	            }
	        } else if (cs.isNormal()) {
	            RSNormalCondSel ncs = cs.asNormal();
	           
	            if (@this.overlapEnd(row, col, ncs.getEnd()) && @this.overlapBeg(row, col, ncs.getBegin())) {
		            res = res.add(selections.get(i));
		        }
	        } else if (cs.isGrid() || cs.isGridCells()) {
	            throw ocean.common.Err.err("table selecion expected");
	        } else {
	            throw ocean.common.Err.errM(cs);
	        }
		}
		return ContentSelAccessor.create(res, selValues);
	}
	/// <summary>
	/// Rebuilds both pointers from their row and column, and SelectionHelper turns them into the
	/// rectangle for this table.
	/// </summary>
	private static RSTableSelPtrs getRect(RSTableCondSel sel, RSTable rsTable) {
	    RSTableSelPtr begin = sel.getBegin();
		RSTableSelPtr end = sel.getEnd();
		RSTableSelPtrs res = SelectionHelper.getRect(RSTableSelPtr.create(begin.getRow(), begin.getCol()), RSTableSelPtr.create(end.getRow(), end.getCol()), rsTable);
		RSTableSelPtrs result = res;
	    return result;
	}
	/// <summary>
	/// A begin in another element always passes. Otherwise the begin row must be at or above the
	/// row that getRowStart returns for the cell; for example, if that row is 2, begins at rows 1
	/// and 2 pass but a begin at row 3 does not.
	/// </summary>
	private bool overlapBeg(int row, int col, RSSelPtr begin) {
	    if (begin.getPos() != elemNr) {
	        return true;
	    } else {
    	    int rowStart = NormalTableRowSelHelper.getRowStart(table, row, col);
	        return getTableRow(begin.getElemPtr()) <= rowStart;
	    }
	}
	/// <summary>
	/// The end must not lie in an earlier element, which Err.ensure checks. An end in a later
	/// element passes, and an end in this table must reach at least the row that getRowEnd returns
	/// for the cell.
	/// </summary>
	private bool overlapEnd(int row, int col, RSSelPtr end) {
	    ocean.common.Err.ensure(end.getPos() >= elemNr);
        if (end.getPos() != elemNr) {
	        return true;
	    } else {
    	    int rowEnd = NormalTableRowSelHelper.getRowEnd(table, row, col);
	        return getTableRow(end.getElemPtr()) >= rowEnd;
	    }
	}
	public virtual RSContentModifierArray getParentModifiers() {
	    return  parentModif;
	}
	public virtual RSContentModifierArray getSelectionModifiers() {
	    return  selections;
	}
	public virtual ExprValues getSelValues() {
	    return  selValues;
	}
	/// <summary>
	/// Table selections are judged by ContentSelHelper.isWholeSelected, and normal selections by
	/// the private isWholeSelected below.
	/// </summary>
	public virtual RSContentModifierArray getWholeElemModifiers(RSTable table) {
	    var @this = this;
		RSContentModifierArray res =  @this.parentModif;
		for (int i = 0; i < selections.size(); i++) {
	        RSCondSel cs = selections.get(i).getSelection();
	        if (cs.isTable()) {
	            if (ContentSelHelper.isWholeSelected(table, cs.asTable().getBegin(), cs.asTable().getEnd())) {
	                res = res.add(selections.get(i));
	            }
	        } else if (cs.isNormal()) {
	            RSSelPtr beg = cs.asNormal().getBegin();
	            RSSelPtr end = cs.asNormal().getEnd();
	            if (@this.isWholeSelected(table, beg, end)) {
	                res = res.add(selections.get(i));
	            }
	            
	        } else if (cs.isGrid() || cs.isGridCells()) {
	            throw ocean.common.Err.err("table selecion expected");
	        } else {
	            throw ocean.common.Err.errM(cs);
	        }
		}
		return  res;
	}
	/// <summary>
	/// The begin must lie in an element numbered below elemNr or on the table's begin, and the end
	/// in one numbered above it or on the table's end.
	/// </summary>
	private bool isWholeSelected(RSTable table, RSSelPtr beg, RSSelPtr end) {
	    bool result = (beg.getPos() < elemNr || ContentSelHelper.isBeginSel(table, beg.getElemPtr()))
	        && (end.getPos() > elemNr || ContentSelHelper.isEndSel(table, end.getElemPtr()));
		return result;
	}
	
	/// <summary>
	/// A table selection qualifies when its rows include rowNr and it reaches from column 0 to the
	/// last column. A normal selection qualifies when its row range includes rowNr.
	/// </summary>
	public virtual RSContentModifierArray getWholeRowModifiers(RSTable table, int rowNr) {
	    RSContentModifierArray res =  parentModif;
		for (int i = 0; i < selections.size(); i++) {
	        RSCondSel cs = selections.get(i).getSelection();
	        if (cs.isTable()) {
	            RSTableSelPtr begin = cs.asTable().getBegin();
	            RSTableSelPtr end = cs.asTable().getEnd();
	            if ((begin.getRow() <= rowNr) &&  (end.getRow() >= rowNr) &&
	                isLeftRight(table, begin, end)) {
	                res = res.add(selections.get(i));
	            }
                
	        } else if (cs.isNormal()) {
	            RSSelPtr begin = cs.asNormal().getBegin();
	            RSSelPtr end = cs.asNormal().getEnd();
	            if (isWholeRowSelected(begin, end, elemNr, rowNr)) {
	                res = res.add(selections.get(i));
	            }
	            
	        } else if (cs.isGrid() || cs.isGridCells()) {
	            throw ocean.common.Err.err("table selecion expected");
	        } else {
	            throw ocean.common.Err.errM(cs);
	        }
		}
	    return res;
	}

	/// <summary>
	/// A side outside this table counts as unbounded; example: a selection that begins in an
	/// earlier element and ends at table row 2 covers rows 0 to 2.
	/// </summary>
	private static bool isWholeRowSelected(RSSelPtr begin, RSSelPtr end, int elemNr,
        int rowNr) {
	    bool result = 
	           (begin.getPos() < elemNr || getTableRow(begin.getElemPtr()) <= rowNr)
	        && (end.getPos() > elemNr || getTableRow(end.getElemPtr()) >= rowNr);
		return result;
	}
	
	/// <summary>
	/// A table selection qualifies when it reaches from the first row to the last and its columns
	/// include col. Normal selections cover whole rows, so they count only when they cover the
	/// whole table.
	/// </summary>
	public virtual RSContentModifierArray getWholeColModifiers(RSTable rs, int col) {
	    var @this = this;
		RSContentModifierArray res =  @this.parentModif;
		for (int i = 0; i < selections.size(); i++) {
	        RSCondSel cs = selections.get(i).getSelection();
	        if (cs.isTable()) {
	            RSTableSelPtr begin = cs.asTable().getBegin();
	            RSTableSelPtr end = cs.asTable().getEnd();
	            if (isUpDown(rs, begin, end)
	                    && begin.getCol() <= col && end.getCol() >= col) {
	                res = res.add(selections.get(i));
	            }
	        } else if (cs.isNormal()) {
	            RSSelPtr begin = cs.asNormal().getBegin();
	            RSSelPtr end = cs.asNormal().getEnd();
	            if (@this.isWholeSelected(rs, begin, end)) {
	                res = res.add(selections.get(i));
	            }
	        } else if (cs.isGrid() || cs.isGridCells()) {
	            throw ocean.common.Err.err("table selecion expected");
	        } else {
	            throw ocean.common.Err.errM(cs);
	        }
		}
		return  res;
	}
	
	/// <summary>
	/// The two corners may come in either order, so both pairings are tried.
	/// </summary>
	private static bool isLeftRight(RSTable table, RSTableSelPtr begin, RSTableSelPtr end) {
	    return (isLeft(table, begin) && isRight(table, end))
	        || (isLeft(table, end) && isRight(table, begin));
	}
	private static bool isLeft(RSTable table, RSTableSelPtr a) {
	    return a.getCol() == 0;
	}
	/// <summary>
	/// The cell's colspan is added to its column; example: a pointer at column 2 with colspan 2 in
	/// a 4-column table lies on the right edge.
	/// </summary>
	private static bool isRight(RSTable table, RSTableSelPtr a) {
	    int colspan = asCell(table.getRows().get(a.getRow()).getCells().get(a.getCol())).
	        getColspan();
	    return a.getCol() + colspan == table.getCols().size();
	}
	
	private static bool isUpDown(RSTable table, RSTableSelPtr begin, RSTableSelPtr end) {
	    return (isUp(table, begin) && isDown(table, end))
	        || (isUp(table, end) && isDown(table, begin));
	}
	private static bool isUp(RSTable table, RSTableSelPtr a) {
	    return a.getRow() == 0;
	}
	/// <summary>
	/// Same test for rows: row plus rowspan must equal the row count.
	/// </summary>
	private static bool isDown(RSTable table, RSTableSelPtr a) {
	    int rowspan = asCell(table.getRows().get(a.getRow()).
	        getCells().get(a.getCol())).getRowspan();
	    return a.getRow() + rowspan == table.getRows().size();
	}
	/// <summary>
	/// Spans are read only from real cells; a covered cell throws through GeomErr.
	/// </summary>
	private static RSTableCell asCell(RSTableCellOption tc) {
	    if (tc.isTableCell()) {
	        return tc.asTableCell();
	    } else if (tc.isCovered()) {
	        throw GeomErr.err();
	    } else {
	        throw GeomErr.errM(tc);
	    }
	}
}
}
