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
	 * W tym przypadku w grid'zie (tzn. w liscie, zawierajacej rowniez GridRow).
	 * 
	 * Niech PTR to GridPtr - paste to robi, M to miejsce umieszczenia pasty, 
	 * Y to wszystkie miejsca gdzie jest wstanie ewentualnie pasta.
	 * 
	 * Wowczas rozne mozilwoscie to (SEL to secekcja do ktorej sprawdzamy czy 
	 * jest zawarta):
	 * 1. SEL = GridSel [S_j], oraz sel wymarza z ptr [PTR_j]
	 * 2.1 SEL = Normal sel w ptr [P_j] rownolegly do ptr'a, oraz M nie jest
	 *   w zadnym z jego elementow:
	 *   - implicite zawiera tak postawiony Y.
	 * 2.2 SEL = Normal sel w ptr [P_j] rownolegly do sel'a, oraz M jest
	 *   w ptr[P_j].
	 *   - trzeba sprawdzic [P_j] wzgledem Y, oraz Y wzgledem [P_j] 
	 * 2.3 SEL = Normal sel w ptr [P_j] nie rownolegly.
	 *   - trzeba sprawdzic P_j wzgledem YH, YS, YK, oraz Y wzgledem P_j
	 * 3.1 SEL = Table sel w ptr [PTR_j] rownolegly do ptr'a.
	 *   - zachodzi, bo M jest w GridPtr.
	 * 3.2 SEL = Table sel w ptr [PTR_j] nie rownolegly.
	 *   - co implicite oznacza, ze M jest w jakiejs komorce z tego cella
	 * 
	 * Reasumujac oprocz 3.2 wszystko jest od razu obkute.
	 * 
	 * podzial na przypadki:
	 * - SEL nietabelkowy
	 *   - SEL Normal
	 *   - SEL GridSel
	 * - SEL tabelkowy.
	 */
	public class InsideGridChecker
	{
		/// <summary>
		/// Returns whether removing the selection would also remove the grid column the paste will
		/// be dropped into.
		/// </summary>
		public static bool isInsideGrid(ReportSchema report, RSGridPlace place, 
		                                RSSel sel)
		{
			// A caret selects nothing, so it never covers a paste spot.
			if ( sel.isCaret() ) {
				return false;
			} else if ( sel.isGrid() ) {
				return isInsideGridSel(place, sel.asGrid());
			} else if ( sel.isTable() ) {
				return InsideCommon.isInsideTableSelPtr(
					InsideHelper.getTable(report, sel.asTable()), 
					place.getGridPtr().getContent(), sel.asTable());
			} else if ( sel.isNormal() ) {
				return isInsideNormalSel(ReportManip.getContent(
					report, sel.asNormal().getContext()), place, sel.asNormal());
			} else {
				// Any other selection kind breaks the schema.
				throw ManipErrors.inconsistentSchema();
			}
			
		}
		
		private static bool isInsideNormalSel(RSContent content, RSGridPlace place,
		                                      RSNormalSel sel)
		{
			RSReportContPtr selContext = sel.getContext();
			// When begin and end share one position in the context, the selection lies inside a
			// single element, such as some rows of one grid or table, so that element is checked
			// as a whole.
			if ( sel.getBegin().getPos() == sel.getEnd().getPos() ) {
				return isInsideNormalSelPtr(content, place, 
				                            sel.getBegin(), sel.getEnd(), 
				                            selContext);
			} else {
				// With distinct begin and end positions, the paste spot is covered if it lies
				// under the begin element, under the end element, or in an element strictly
				// between them.
				return isInsideSelPtr(content, place, 
				                      sel.getBegin(), selContext, true)
					|| isInsideSelPtr(content, place, 
					                  sel.getEnd(), selContext, false)
					|| isBetween(place, 
					             sel.getBegin().getPos(), sel.getEnd().getPos(), 
					             selContext);
			}
		}
		
		private static bool isInsideNormalSelPtr(RSContent content, RSGridPlace place,
		                                         RSSelPtr begin, RSSelPtr end,
		                                         RSReportContPtr selContext)
		{
			if ( begin.getPos() != end.getPos() ) {
				throw ManipErrors.wrongData();
			}
			
			RSContentElemPtr pos = RSContentElemPtr.create(
				selContext, begin.getPos());
			RSReportContPtr place_cont = place.getGridPtr().getContent();
			RSSelElemPtr begin_elem = begin.getElemPtr();
			RSSelElemPtr end_elem = end.getElemPtr();
			
			if ( (begin_elem.isTableRow()) 
			    || (begin_elem.isPageBr()) 
			    || (begin_elem.isPar())
			    || (begin_elem.isChart()) ) {
			    // P_j nie modyfikuje Y
			    return InsideCommon.isInsideNormalSelPtr(
			        content, place_cont, begin, end, selContext);
			} else if ( begin_elem.isGridRow() ) {
                // A selection that starts on grid rows must also end on grid rows inside the same
                // element; any mix is rejected as bad data.
                if ( !end_elem.isGridRow() ) {
                    throw ManipErrors.wrongData();
                }
				// If the grid pointer is not at or under this element, the selected grid rows
				// cannot contain the paste spot.
				if ( ! ContextHelper.isInsideOrEqal(place.getGridPtr(), pos) ) {
					// M nie jest w ptr'ze, wiec teze P_j nie modyfikuje Y
					return false;
				} else if ( ContextComparator.isSame(pos, place.getGridPtr()) ) {
				    // M jest w ptr, i P_j rownolegle do ptr.
				    return true;
				} else {
				    //M jest w ptr'ze, ale P_j nie jest rownolegle.
				    return InsideCommon.isInsideNormalSelPtr(
				        content, place_cont, begin, end, selContext);
				}
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}
		
		private static bool isInsideSelPtr(RSContent content, RSGridPlace place,
		                                   RSSelPtr ptr, RSReportContPtr selContext, 
		                                   bool begin)
		{
			RSContentElemPtr ptr_pos = RSContentElemPtr.create(selContext, ptr.getPos());
			if ( ! ContextHelper.isInsideOrEqal(place.getGridPtr(), ptr_pos) ) {
				return false;
			} else if ( ContextComparator.isSame(ptr_pos, place.getGridPtr()) ) {
			    RSSelElemPtr elem = ptr.getElemPtr();
			    if ((elem.isTableRow()) || (elem.isPageBr()) || (elem.isPar())
			        || (elem.isChart())) {
			        throw ManipErrors.wrongData();
			    } else if ( elem.isGridRow() ) {
				    return true;
			    } else {
			        throw ManipErrors.inconsistentSchema();
			    }
			} else {
				// The grid lies deeper than this element, so the shared nested check decides,
				// using the begin flag to tell which side of the edge is selected.
				return InsideCommon.isInsideSelPtr(content, place.getGridPtr().getContent(), 
				                                   ptr, selContext, begin);
			}
		}
		
		private static bool isBetween(RSGridPlace place, int begin, int end,
		                              RSReportContPtr selContext)
		{
			RSContentElemPtr beginPos = RSContentElemPtr.create(selContext, begin);
			RSContentElemPtr endPos = RSContentElemPtr.create(selContext, end);
			return ContextHelper.isBetween(place.getGridPtr(), beginPos, endPos);
		}
		
		private static bool isInsideGridSel(RSGridPlace place, RSGridSel sel)
		{
			// Checked first because a grid selection that encloses the whole grid pointer covers
			// every column of it.
			if ( InsideCommon.isInsideGridSelPtr(place.getGridPtr().getContent(), sel) ) {
				return true;
			}
			
			// Only when the grid selection is on the very grid that receives the paste do its
			// column bounds matter; the paste column must fall within them.
			if ( ContextComparator.isSame(place.getGridPtr(), sel.getGridPtr()) ) {
				RSGridSelPtr begin = sel.getBegin();
				RSGridSelPtr end = sel.getEnd();
				return InsideHelper.isInsidePos(place.getCol(), begin.getCol(), end.getCol());
			} else {
				return false;
			}
		}
	}
}
