/*
 * Declares a view of laid-out geometry as a tree of regions. A page object holds content regions,
 * which hold paragraph, table, grid, page-break and chart regions. These lead down through cells,
 * text lines and tokens. Most region types expose their geom_doc record or rectangle, the RDOM
 * node they were built from, their parent, and indexed children counted by size. All of them can
 * also be reached through the generic Region interface, whose RegionVariant offers is/as pairs for
 * each kind.
 */
namespace genrap.geom.ldom.intf
{
    [com.ms.vjsharp.cor.JavaInterface]public interface LDOM
	{ 
		/// <summary>
		/// A chart region exposes text lines and a TextRegion like a paragraph region does. It adds
		/// before and after delimiting signs, a hidden flag and the chart's VChartRgn.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface ChartRegion
		{
			genrap.geom.geom_doc.DelimitingSign getBeforeElemSign();
			genrap.geom.geom_doc.DelimitingSign getAfterElemSign();
			int getContentPos();
			bool getIsHidden();
			genrap.geom.chart.intf.types.doc.VChartRgn getVChartRgn();
			genrap.geom.rdom.intf.RDOM.ChartNode getNode();

			Region getRegion();
			TextRegion getText();
			genrap.geom.geom_doc.Rect getRect();
			LDOM.TextLineRegion getLine(int ix);
		} 

		/// <summary>
		/// The is/as pairs over five element kinds let a caller test the kind before taking the
		/// typed view. mkCaret builds an RSCaret from an element pointer.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface ContentElemRegion
		{
			genrap.geom.geom_doc.RCElemRgn getRgn();
			genrap.geom.rdom.intf.RDOM.ContentElemNode getNode();
			
			LDOM.ParRegion asPar();
			LDOM.TableRegion asTable();
			LDOM.GridRegion asGrid();
			LDOM.PageBrRegion asPageBr();
			LDOM.ChartRegion asChart();
			
			bool isPar();
			bool isTable();
			bool isGrid();
			bool isPageBr();
			bool isChart();
			
			LDOM.ContentRegion getParent();
			
			int getContentPos();
			genrap.reportschema.selAndPtrs.RSCaret mkCaret(genrap.reportschema.selAndPtrs.RSCaretElemPtr ptr);
			Region getRegion();
		} 
		/// <summary>
		/// getRegion with an index returns a child element region. getRegion without arguments
		/// returns this region as a generic Region.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface ContentRegion
		{
			genrap.geom.geom_doc.ContentRgn getRgn();
			genrap.geom.rdom.intf.RDOM.ContentNode getNode();

			LDOM.ContentElemRegion getRegion(int ix);
			Region getRegion();
			genrap.geom.geom_doc.Rect getRect();
			int size();
		} 
		/// <summary>
		/// A grid cell's content is reached through tryGetContent, and its place in the grid
		/// through an RSGridEdge.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface GCellRegion
		{
			genrap.geom.geom_doc.GCellRgn getRgn();

			LDOM.ContentRegion tryGetContent();
			LDOM.GridRegion getParent();
			genrap.reportschema.selAndPtrs.RSGridEdge getEdge();
		
			Region getRegion();
			genrap.geom.geom_doc.Rect getRect();
			genrap.geom.geom_doc.GeomBackgroundStyle getBgStyle();
		} 
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface GridRegion
		{
			genrap.geom.geom_doc.GridRgn getRgn();
			genrap.geom.rdom.intf.RDOM.GridNode getNode();

			LDOM.GCellRegion getCell(int ix);

			LDOM.ContentElemRegion getParent();

			Region getRegion();
			genrap.geom.geom_doc.Rect getRect();
			int size();
			genrap.geom.geom_doc.GeomBackgroundStyle getBgStyle();
		} 

		/// <summary>
		/// One laid-out page. It holds body content, optional header and footer, width and height
		/// as long, page number and page count, margin, orientation, and the RDOM report it was
		/// built from.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface LPageObj
		{ 
			genrap.geom.intf.types.LPage getLPage();

			LDOM.ContentRegion getContent();
			LDOM.ContentRegion tryGetHeader();
			LDOM.ContentRegion tryGetFooter();
			genrap.geom.rdom.intf.RDOM.ContentNode getContentNode(genrap.reportschema.selAndPtrs.ReportElemPtr kind);
			long getPageHeight();
			long getPageWidth();
			int getNumPages();
			int getPageNumber();
			genrap.geom.rdom.@base.Report getRdom();
			genrap.reportschema.document.RSMargin getMargin();
			genrap.reportschema.document.RSPageOrient getPageOrient();
		} 
		
		/// <summary>
		/// getTextX and locateCaret map in opposite directions between a text offset and an x
		/// position, both using the given TextMetrics.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface LTokenObj
		{
			genrap.geom.geom_doc.LToken getToken();
			long getTextX(int textOffset, genrap.geom.common.TextMetrics tm);
			genrap.reportschema.selAndPtrs.RSCaretElemPtr locateCaret(long x, genrap.geom.common.TextMetrics tm);
		
			LDOM.TextLineRegion getParent();
			genrap.geom.rdom.intf.RDOM.ParElemNode tryGetParElemNode();
		
			Region getRegion();
			genrap.geom.geom_doc.Rect getRect();
		} 
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface PageBrRegion
		{
			genrap.geom.geom_doc.PageBrRgn getRgn();
			genrap.geom.rdom.intf.RDOM.PageBrNode getNode();

			LDOM.ContentElemRegion getParent();
			Region getRegion();
			genrap.geom.geom_doc.Rect getRect();
		} 
		
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface ParRegion
		{ 
			genrap.geom.geom_doc.ParRgn getRgn();
			genrap.geom.rdom.intf.RDOM.ParNode getNode();

			Region getRegion();
			TextRegion getText();
			genrap.geom.geom_doc.Rect getRect();
			int size();
			LDOM.TextLineRegion getLine(int ix);
			genrap.geom.geom_doc.GeomBackgroundStyle getBgStyle();
		} 
		/// <summary>
		/// Eleven is/as pairs, one for each region kind, including content, cell, text-line and
		/// token kinds that ContentElemRegion lacks.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface RegionVariant
		{ 
			bool isContent();
 			LDOM.ContentRegion asContent();
			bool isContentElem();	
			LDOM.ContentElemRegion asContentElem();
			bool isPar();
			LDOM.ParRegion asPar();
			bool isTable();	
			LDOM.TableRegion asTable();
			bool isTCell();	
			LDOM.TCellRegion asTCell();
			bool isGrid();	
			LDOM.GridRegion asGrid();
			bool isGCell();
			LDOM.GCellRegion asGCell();
			bool isTextLine();	
			LDOM.TextLineRegion asTextLine();
			bool isLToken();	
			LDOM.LTokenObj asLToken();
			bool isPageBr();	
			LDOM.PageBrRegion asPageBr();
			bool isChart();	
			LDOM.ChartRegion asChart();
		} 
		
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface TCellRegion
		{
			genrap.geom.geom_doc.TCellRgn getRgn();

			LDOM.ContentRegion tryGetContent();
			LDOM.TableRegion getParent();

			Region getRegion();
			genrap.geom.geom_doc.Rect getRect();
			genrap.geom.geom_doc.GeomBackgroundStyle getBgStyle();
		} 
		/// <summary>
		/// Table and grid regions both index their cells with a single int counted by size, not by
		/// column and row.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterface][com.ms.vjsharp.cor.JavaFlags(0x609)]public interface TableRegion
		{
			genrap.geom.geom_doc.TableRgn getRgn();
			genrap.geom.rdom.intf.RDOM.TableNode getNode();

			LDOM.TCellRegion getCell(int ix);

			LDOM.ContentElemRegion getParent();

			Region getRegion();
			genrap.geom.geom_doc.Rect getRect();
			int size();
			genrap.geom.geom_doc.GeomBackgroundStyle getBgStyle();
		} 
		
		
		
		/// <summary>
		/// A line's parent is a TextRegion, which may be a paragraph or a chart; its tokens are
		/// indexed by int.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x609)][com.ms.vjsharp.cor.JavaInterface]public interface TextLineRegion
		{ 
			genrap.geom.geom_doc.TextLine getRgn();
			LDOM.LTokenObj getToken(int ix);
			TextRegion getParent();

			Region getRegion();
			int size();
		} 
	}
}
