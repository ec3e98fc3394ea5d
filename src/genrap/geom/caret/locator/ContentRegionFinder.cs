/*
 * Resolves report-schema pointers into the laid-out content regions of a page. A top-level region
 * is chosen by the pointer's kind through LPageUtils. Each edge of the RSContentPtr then descends
 * one level, into the content of a table or grid cell found at the edge's content position.
 * Element lookups finish by scanning the resolved region for a given content position. A missing
 * region, element or cell returns null, while an unrecognised edge, element or row kind throws.
 */
using genrap.geom.common;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.geom.caret.locator {
public class ContentRegionFinder
{

	/// <summary>
	/// Returns null when the page has no top content of the pointer's kind, or when any step of the
	/// pointer's path finds nothing.
	/// </summary>
	public static ContentRegion tryFindContentRegion(LPageObj layt, RSReportContPtr repPtr)
	{
		ContentRegion result;

		ContentRegion cr = tryGetTopContent(layt, repPtr);
		if (cr == null) result = null;
		else result = tryFindContentRegion(cr, repPtr.getPtr());

		return result;
	}

	/// <summary>
	/// Splits the element pointer into its report content pointer and element position, then
	/// resolves both.
	/// </summary>
	public static ContentElemRegion tryFindContentElemRegion(LPageObj layt, RSContentElemPtr elemPtr)
	{
		ContentElemRegion result;

		result = tryFindContentElemRegion(layt
				, elemPtr.getContent() 
				, elemPtr.getPos());
		return result;
	}

	public static ContentElemRegion tryFindContentElemRegion(LPageObj layt, RSReportContPtr repPtr, int pos)
	{
		ContentElemRegion result;
		
		ContentRegion cr = tryGetTopContent(layt, repPtr);		
		if (cr == null) result = null;
		else result = tryFindContentElemRegion(cr
				, repPtr.getPtr() 
				, pos);

		return result;
	}

	/// <summary>
	/// Linear scan that returns the first element whose content position equals contentPos, or null
	/// for an empty region or no match.
	/// </summary>
	public static ContentElemRegion tryFindContentElemRegion(ContentRegion cr, int contentPos)
	{
		ContentElemRegion result;
			
		int i;
		for (i = 0; i < cr.size(); i++) {
			ContentElemRegion elem = cr.getRegion(i);
			if (elem.getContentPos() == contentPos) {
				return elem;
			}
		}
		result = null; 
		
		return result;
	}

	public static ContentRegion tryFindContentRegion(ContentRegion region, RSContentEdge edge)
	{
		ContentRegionFinder crf = new ContentRegionFinder();

		return crf.tryFindCREdge(region, edge);
	}

	
	private static ContentRegion tryGetTopContent(LPageObj layt, RSReportContPtr repPtr)
	{
		return LPageUtils.tryGetContent(layt ,repPtr.getKind());
	}

	/// <summary>
	/// Applies the path's edges in order, each narrowing the region to a nested cell's content and
	/// stopping at the first miss; an empty path returns the starting region unchanged.
	/// </summary>
	private static ContentRegion tryFindContentRegion(ContentRegion region, RSContentPtr ptr)
	{
		ContentRegion result;
	
		int i;
		for (i = 0; i < ptr.size(); i++) {
			region = tryFindContentRegion(region, ptr.get(i));
			if (region == null) 
			{
				return null;
			}
		}
		result = region;
		
		return result;
	}
	private static ContentElemRegion tryFindContentElemRegion(
			  ContentRegion region
			, RSContentPtr ptr
			, int contentPos)
	{
		ContentElemRegion result;
		
		ContentRegion subregin = tryFindContentRegion(region, ptr);
		if (subregin == null) result = null;
		else result = tryFindContentElemRegion(subregin, contentPos);
		
		return result;
	}

	/// <summary>
	/// p is the content position of the table or grid inside the current region; edges of any other
	/// kind throw.
	/// </summary>
	private ContentRegion tryFindCREdge(ContentRegion region, RSContentEdge edge)
	{
		ContentRegion result;
	
		int p = edge.getPos();
		RSContentElemEdge elemEdge = edge.getElemEdge();
		if (elemEdge.isTable()) result = tryFindCRInTable(region, p, elemEdge.asTable());
		else if (elemEdge.isGrid()) result = tryFindCRInGrid(region, p, elemEdge.asGrid());
		else throw GeomErr.err();

		return result;
	}

	private ContentRegion tryFindCRInTable(
			ContentRegion region
			,int contentPos
			,RSTableEdge edge)
	{
		ContentRegionFinder crf = this;

		return crf.tryFindCRInTable(region, contentPos, edge.getRow(), edge.getCol());
	}

	/// <summary>
	/// Checks every table element at contentPos and returns the first cell at (row, col) that has
	/// content; matching cells without content are skipped, not treated as a miss.
	/// </summary>
	private ContentRegion tryFindCRInTable(
			ContentRegion region
			,int contentPos
			,int row
			,int col)
	{
		ContentRegion result;
		
		int i;
		for (i = 0; i < region.size(); i++) {
			ContentElemRegion r = region.getRegion(i);
			TableRgn rgn = tryGetTable(r.getRgn());
			if (rgn != null && rgn.getContentPos() == contentPos 
			   ) {
				TableRegion zzz = r.asTable();
				int j;
				for (j = 0; j < zzz.size(); j++) {
					TCellRegion cr = zzz.getCell(j);
					TCellRgn cell = cr.getRgn();			
					if (cell.getRow() == row 
					    && cell.getCol() == col 
					    && cr.tryGetContent() != null) {
						return cr.tryGetContent();
					}
						
				}
			}
		}
		result = null;
		return result;
	}

	/// <summary>
	/// Works like the table search, except that cells are matched through matches, which also
	/// handles page header and footer rows of a grid split across pages.
	/// </summary>
	private ContentRegion tryFindCRInGrid(
			ContentRegion region
			,int contentPos
			,RSGridEdge edge)
	{
		ContentRegionFinder t = this;

		ContentRegion result;
		
		int i;
		for (i = 0; i < region.size(); i++) {
			ContentElemRegion r = region.getRegion(i);
			GridRgn rgn = tryGetGrid(r.getRgn());
			if (rgn != null && rgn.getContentPos() == contentPos) {
				GridRegion zzz = r.asGrid();
				int j;
				for (j = 0; j < zzz.size(); j++) {
					GCellRegion cr = zzz.getCell(j);
					if (t.matches(cr.getEdge(), edge, rgn, zzz.getNode().getNumRows()) 
					    && cr.tryGetContent() != null) {
						return cr.tryGetContent();
					}
						
				}
			}
		}
		result = null;
		return result;
	}

	/// <summary>
	/// A cell matches when its column equals the wanted one and its row edge is equal; otherwise
	/// only a wanted page header or page footer row can match, by its row number within this grid
	/// part.
	/// </summary>
	private bool matches(RSGridEdge edge, RSGridEdge wantedEdge, GridRgn rgn, int totalRows)
	{
		ContentRegionFinder t = this;

		bool result;
		
		if (edge.getCol() != wantedEdge.getCol()) result = false;
		else 
		{
			RSIterEdge we = wantedEdge.getRow();
			if (edge.getRow().eq(we)) result = true;
			else 
			{
				// first and last bound this part's rows; when the part's first row is marked as
				// broken, that row is excluded from the range.
				int last = rgn.getRowFirst() + rgn.getRowNum() - 1;
				int first = rgn.getRowFirst();
				if (rgn.getIsFirstBreaked()) first++;
				
				// Detail, header and footer edges match only by equality, which was already tested
				// above.
				if (we.isDetail() || we.isHeader() || we.isFooter()) result = false;
				else 
				{
					bool x;
					int rno;
					
					if (we.isPageHeader()) 
					{
						x = t.isPageHeader(edge.getRow()) ;
						rno = we.asPageHeader();
					}			   
					else if (we.isPageFooter()) 
					{
						x = t.isPageFooter(edge.getRow());
						rno = we.asPageFooter();
					}
					else throw Err.errM(we);


					// Example with rowFirst 3, rowNum 4 and totalRows 7: last is 6 and first is 3,
					// or 4 if the first row is broken. rno 7 matches only because this part ends
					// at the grid's last row without a break; otherwise rno must lie between first
					// and last.
					if (x) result = last == totalRows - 1 
					            && !rgn.getIsLastBreaked()
					            && rno == totalRows ? true
					                :( rno >= first && rno <= last);
					else result = false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// True for a page footer, false for the other known kinds; any unrecognised kind throws.
	/// </summary>
	private bool isPageFooter(RSIterEdge edge)
	{
		bool result;
	
		if (edge.isDetail() || edge.isHeader() ||edge.isFooter() || edge.isPageHeader()) result = false;
		else if (edge.isPageFooter()) result = true;
		else throw Err.errM(edge);

		return result;
	}

	private bool isPageHeader(RSIterEdge edge)
	{
		bool result;
	
		if (edge.isDetail() || edge.isHeader() || edge.isFooter() || edge.isPageFooter()) result = false;
		else if (edge.isPageHeader()) result = true;
		else throw Err.errM(edge);

		return result;
	}

	/// <summary>
	/// Element kinds other than chart, page break, paragraph, grid and table throw.
	/// </summary>
	private static TableRgn tryGetTable(RCElemRgn rgn)
	{
		TableRgn result;
		
		if (rgn.isChart() || rgn.isPageBr() ||rgn.isPar() || rgn.isGrid()) result = null;
		else if (rgn.isTable()) result = rgn.asTable();
		else throw Err.errM(rgn);
		
		return result;
	}
	
	private static GridRgn tryGetGrid(RCElemRgn rgn)
	{
		GridRgn result;
		
		if (rgn.isChart() || rgn.isPageBr() ||rgn.isPar() ||rgn.isTable()) result = null;
		else if (rgn.isGrid()) result = rgn.asGrid();
		else throw Err.errM(rgn);
		
		return result;
	}

}
}
