/*
 * Finds the column boundary of a laid-out grid nearest to a click's x position. It locates the
 * grid element with ContentRegionFinder and recomputes column widths from the schema and the
 * grid's width. Those widths become boundary offsets, and the index of the nearest one is
 * returned, or -1 when the element is not found.
 */
using genrap.geom.arrays.types;
using genrap.geom.caret.locator;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.geom_doc;
using genrap.geom.layout.@base;
using genrap.geom.ldom.intf;
using static genrap.geom.rdom.intf.RDOM;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.geom.caret.place {

public class GridColTargetLocator
{
	
	public static int findGridColTarget(LPageObj layt, RSReportContPtr repPtr, int pos, long x, long y)
	{
		int result;
		
		ContentElemRegion cer = ContentRegionFinder.tryFindContentElemRegion(layt, repPtr, pos);

		if (cer == null) result = -1;
		else
		{
			GridRegion gr = cer.asGrid();
			Rect rect = gr.getRect();
			GridNode gn = gr.getNode(); 
			LengthArray cwa = ColumnWidths.calcColWidths(gn.getRS(), rect.getW()); 
			LongList lx = ColumnWidths.calcX(cwa);
			// x is made relative to the grid's left edge so that it matches the offsets in lx.
			result = findTargetIx(x - rect.getX(), lx);
			
		}
		return result;
	}
	
	/// <summary>
	/// On a tie the earlier boundary is kept, because only a strictly smaller distance replaces it.
	/// </summary>
	private static  int findTargetIx(long x0, LongList x) 
	{
		int tix = 0;
		long d = x0 - x.get(0);
		int i;
		for (i = 0; i < x.size(); i++) 
		{
			long _d = MathHelper.abs(x0 - x.get(i));
			if (_d < d) 
			{
				d = _d;
				tix = i;
			}
		}
		
		return tix;
	}
}

}
