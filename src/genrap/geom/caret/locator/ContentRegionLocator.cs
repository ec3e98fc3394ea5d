/*
 * Maps a point on a laid-out page to the header, footer or main content region. A point is in the
 * header area when the page has a header and y lies above the content's top. It is in the footer
 * area when the page has a footer and y lies below the footer's top.
 */
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.ldom.intf;
using static genrap.geom.ldom.intf.LDOM;

namespace genrap.geom.caret.locator {

public class ContentRegionLocator
{

	/// <summary>
	/// In header/footer editing only header or footer hits return a region, and otherwise only body
	/// hits do, so a point in the other mode's area gives null.
	/// </summary>
	public static ContentRegion tryFindTopContentRegion(LPageObj obj, long x, long y, bool editHeaderFooter)
	{
		ContentRegion result;
		
		bool header = isHeaderArea(obj.getLPage(), x, y);
		bool footer = isFooterArea(obj.getLPage(), x, y);
		if (editHeaderFooter) 
		{
			if (header) result = obj.tryGetHeader(); else
			if (footer) result = obj.tryGetFooter(); else
			result = null;
		} else 
		if (!header && !footer) result = obj.getContent();
		else result = null;
		
		return result;
	}

	private static bool isHeaderArea(LPage obj, long x, long y)
	{
		ContentRgn r = obj.tryGetHeader();		
		return r != null ? y < obj.getContent().getY(): false;
	}

	private static bool isFooterArea(LPage obj, long x, long y)
	{
		ContentRgn r = obj.tryGetFooter();
		return r != null ? y > r.getY() : false;
	}

	/// <summary>
	/// In editing mode, points in the header or the upper half of the body go to the header and all
	/// other points go to the footer.
	/// </summary>
	public static ContentRegion tryFindGridPlaceRegion(LPageObj obj, long x, long y, bool editHeaderFooter)
	{
		bool header = isHeaderArea(obj.getLPage(), x, y);
		bool upperContent = isUpperContent(obj.getLPage(), x, y); 
		ContentRegion result;
		if (editHeaderFooter) 
		{
			if (header || upperContent) result = obj.tryGetHeader();
			else result = obj.tryGetFooter();
		} else result = obj.getContent();
		
		return result;
	}

	private static  bool isUpperContent(LPage obj, long x, long y)
	{
		ContentRgn r = obj.getContent();
		// The midpoint is computed from the height.
		bool result = y < r.getY() + r.getH() / 2;
		
		return result;
	}
	
	/// <summary>
	/// The header is tested first, so a point in both areas counts as header.
	/// </summary>
	public static ClickedAreaKind figureClickedArea(GeomDoc geomDoc, long x, long y)
	{
		ClickedAreaKind result;
		
		if (isHeaderArea(geomDoc.getPage(), x, y)) result = ClickedAreaKind.createHeader();
		else if (isFooterArea(geomDoc.getPage(), x, y)) result = ClickedAreaKind.createFooter();
		else result = ClickedAreaKind.createMainContent();
		
		return result;
	}
	
  
}
}
