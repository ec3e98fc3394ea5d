/*
 * Decides whether a selection covers the place where a paste sits inside a table, the place being
 * a table pointer plus a row and column. isInsideTable dispatches on the selection kind. Normal
 * selections split into a single-element case and a multi-element case, which tests the begin
 * pointer, the end pointer and the span between them. When a pointer lands on the target table
 * itself, its row range goes through the span-aware isInsideNormalTable; pointers into elements
 * that only enclose the table go to InsideCommon.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;

using genrap.manip.impl.complex.cutandpaste.helpers;

namespace genrap.manip.impl.complex.cutandpaste.inside
{
	/**
	 * Sprawdza czy podany zakres zawiera obszar, w ktorym jest wstanie pasta.
	 * W tym przypakdu w tabeli, wiec niektore sprawdzenia nie zachodza 
	 * (te zwiazane z GridRow, lub "true przy GridSel").
	 * Doluacz co innego, bo w tabeli Np.Table(Sel) nie zawsze zawiera cala komorke.
	 */
	 public class InsideTableChecker
	 {
	 	/// <summary>
	 	/// Throws inconsistentSchema when the selection is none of caret, grid, table or normal.
	 	/// </summary>
	 	public static bool isInsideTable(ReportSchema report, 
	 	                                 RSTablePlace place, RSSel sel)
	 	{
			// A caret selects nothing, so it can contain no place.
			if ( sel.isCaret() ) {
				return false;
			} else if ( sel.isGrid() ) {
				// A grid selection can only contain the place by enclosing the table's pointer; no
				// row or column comparison is made here.
				return InsideCommon.isInsideGridSelPtr(place.getTablePtr().getContent(), 
				                                       sel.asGrid());
			} else if ( sel.isTable() ) {
				// The table selection is first resolved to its RSTable so that cell spans can be
				// read during the cell check.
				return isInsideTabSel(InsideHelper.getTable(report, sel.asTable()), 
				                      place, 
				                      sel.asTable());
			} else if ( sel.isNormal() ) {
				// Content comes from the selection's own context, so the begin and end positions
				// index its elements.
				return isInsideNormalSel(ReportManip.getContent(
					report, sel.asNormal().getContext()), place, sel.asNormal());
			} else {
				throw ManipErrors.inconsistentSchema();
			}
	 	}
	 	
		private static bool isInsideNormalSel(RSContent content, RSTablePlace place,
		                                      RSNormalSel sel)
		{
			RSReportContPtr selContext = sel.getContext();
			// Equal positions mean the selection stays within one element, for example rows of a
			// single table; otherwise it crosses elements.
			if ( sel.getBegin().getPos() == sel.getEnd().getPos() ) {
				return isInsideNormalSelPtr(content, place, 
				                            sel.getBegin(), sel.getEnd(), 
				                            selContext);
			} else {
				// A multi-element selection contains the place when the part after the begin
				// pointer reaches it (begin true), the part before the end pointer reaches it
				// (begin false), or the table lies between the two positions.
				return isInsideSelPtr(content, place, 
				                      sel.getBegin(), selContext, true)
					|| isInsideSelPtr(content, place, 
					                  sel.getEnd(), selContext, false)
					|| isBetween(place, 
					             sel.getBegin().getPos(), sel.getEnd().getPos(), 
					             selContext);
			}
		}
		
		private static bool isInsideNormalSelPtr(RSContent content, RSTablePlace place,
		                                         RSSelPtr begin, RSSelPtr end,
		                                         RSReportContPtr selContext)
		{
			// Callers must pass pointers into the same element; anything else is treated as bad
			// data.
			if ( begin.getPos() != end.getPos() ) {
				throw ManipErrors.wrongData();
			}
			
			RSContentElemPtr pos = RSContentElemPtr.create(
				selContext, begin.getPos());
			RSReportContPtr place_cont = place.getTablePtr().getContent();
			RSSelElemPtr begin_elem = begin.getElemPtr();
			RSSelElemPtr end_elem = end.getElemPtr();
			
			// These element kinds carry no table rows, so the place's row and column are not
			// compared and the generic check decides.
			if ( (begin_elem.isGridRow()) 
			    || (begin_elem.isPageBr()) 
			    || (begin_elem.isPar())
			    || (begin_elem.isChart()) ) {
			    // P_j nie modyfikuje Y
			    return InsideCommon.isInsideNormalSelPtr(
			        content, place_cont, begin, end, selContext);
			} else if ( begin_elem.isTableRow() ) {
			    // A table-row begin must be paired with a table-row end.
			    if ( !end_elem.isTableRow() ) {
			        throw ManipErrors.wrongData();
			    }
				// Three outcomes follow: the table lies outside the selected element, is that
				// element itself so rows are compared, or is nested inside one of its cells.
				if ( ! ContextHelper.isInsideOrEqal(place.getTablePtr(), pos) ) {
					// M nie jest w ptr'ze, wiec teze P_j nie modyfikuje Y
					return false;
				} else if ( ContextComparator.isSame(pos, place.getTablePtr()) ) {
				    // M jest w ptr, i P_j rownolegle do ptr.
				    return isInsideNormalTable(content, place.getRow(), place.getCol(),
				                               begin, begin_elem.asTableRow(), 
				                               end_elem.asTableRow());
				} else {
				    //M jest w ptr'ze, ale P_j nie jest rownolegle.
				    return InsideCommon.isInsideNormalSelPtr(
				        content, place_cont, begin, end, selContext);
				}
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		public static bool isInsideNormalTable(RSContent content, 
		                                       int row, int col,
		                                       RSSelPtr begin, int rowBeg, int rowEnd)
		{
			// The element at begin's position is read as the table; rowBeg and rowEnd become
			// beginRow and endRow, and the place's row and column come last.
			return isInsideNormalTable(InsideHelper.asTable(
				content.getElems().get(begin.getPos())), 
			                           rowBeg, rowEnd,
			                           row, col);
		}
		
		private static bool isInsideNormalTable(RSTable table,
		                                        int beginRow, int endRow,
		                                        int row, int col)
		{
			// The normal row range is turned into a table selection so cell spans can be taken
			// into account. The result is true when the span-aware cell check holds or the paste
			// row lies within beginRow..endRow.
			RSTableSelPtrs convert = NormalTableRowSelHelper.convertToTableSel(table, beginRow, endRow);
			return InsideCommon.isInsideCell(table, row, col, 
			                          convert.getBegin(), convert.getEnd())
				|| InsideHelper.isInsidePos(row, beginRow, endRow);
		}
		
		private static bool isInsideSelPtr(RSContent content, RSTablePlace place,
		                                   RSSelPtr ptr, RSReportContPtr selContext, 
		                                   bool begin)
		{
			RSContentElemPtr ptr_pos = RSContentElemPtr.create(selContext, ptr.getPos());
			// A pointer whose element does not contain the table cannot reach the place.
			if ( ! ContextHelper.isInsideOrEqal(place.getTablePtr(), ptr_pos) ) {
				return false;
			} else if ( ContextComparator.isSame(ptr_pos, place.getTablePtr()) ) {
			    RSSelElemPtr elem = ptr.getElemPtr();
			    // On the table itself only a table-row pointer is valid; other element kinds
			    // signal bad data.
			    if ((elem.isGridRow()) || (elem.isPageBr()) || (elem.isPar())
			        || (elem.isChart())) {
			        throw ManipErrors.wrongData();
			    } else if ( elem.isTableRow() ) {
				    // The pointer's row bounds a partial row range; begin decides whether that
				    // range runs toward the table's end or its start.
				    return isInsideTableSel(content, place.getRow(), place.getCol(),
				                            ptr.getPos(), begin, 
				                            elem.asTableRow());
			    } else {
			        throw ManipErrors.inconsistentSchema();
			    }
			} else {
				// The table is nested deeper than the pointer's element, so the generic check
				// handles it with the same direction flag.
				return InsideCommon.isInsideSelPtr(content, 
				                                   place.getTablePtr().getContent(), 
				                                   ptr, selContext, begin);
			}
		}
		
		public static bool isInsideTableSel(RSContent content, int cellRow, int cellCol,
		                                    int pos, bool begin, int row)
		{
			return isInsideTableSel(InsideHelper.asTable(
				content.getElems().get(pos)), 
			                        cellRow, cellCol, row, begin);
		}
		
		private static bool isInsideTableSel(RSTable table,
		                                     int cellRow, int cellCol, 
		                                     int row, bool begin) 
		{
			// Example: in a 5-row table, a begin pointer at row 2 covers rows 2..4 because the
			// selection continues after the table, while an end pointer at row 2 covers rows 0..2.
			if ( begin ) {
				return isInsideNormalTable(table, row, table.getRows().size() - 1, 
				                           cellRow, cellCol);
			} else {
				return isInsideNormalTable(table, 0, row, cellRow, cellCol);
			}
		}
		
		private static bool isBetween(RSTablePlace place, int begin, int end, 
		                              RSReportContPtr selContext)
		{
			RSContentElemPtr beginPos = RSContentElemPtr.create(selContext, begin);
			RSContentElemPtr endPos = RSContentElemPtr.create(selContext, end);
			// Covers the case where the table falls between the begin and end positions of the
			// selection's context.
			return ContextHelper.isBetween(place.getTablePtr(), 
			                               beginPos, endPos);
		}
		
		/* Inside Table Sel */
		private static bool isInsideTabSel(RSTable table, RSTablePlace place, RSTableSel sel)
		{
			// A table selection whose cells enclose the target's table covers the place outright.
			if ( InsideCommon.isInsideTableSelPtr(table, place.getTablePtr().getContent(), sel) ) {
				return true;
			} else if ( ContextComparator.isSame(place.getTablePtr(), sel.getTablePtr()) ) {
				RSTableSelPtr begin = sel.getBegin();
				RSTableSelPtr end = sel.getEnd();
				// In the same table, the place's cell is compared with the selection's corner
				// cells, taking spans into account.
				return InsideCommon.isInsideCell(table, place.getRow(), place.getCol(), 
				                                 begin, end);
			} else {
				// A different table that does not enclose the place cannot contain it.
				return false;
			}
		}
	 }
}
