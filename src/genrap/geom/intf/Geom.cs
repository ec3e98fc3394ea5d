/*
 * Declares the geometry layer's operations on a report schema and its data. These cover paged
 * printing, page layout, drawing into render documents, conversion of clipboard content and whole
 * reports to text, RTF and HTML, and import from HTML, RTF, images and plain text. The remaining
 * operations are hit testing, caret movement, selection, table resizing and chart positioning
 * against laid-out geometry. Printing runs through an opaque GeomPageablePrintDoc that the caller
 * creates once and passes to every later printing call. Layout and caret-movement methods take
 * PageBreaks and a GeomBoxCache, whose starting values come from mkEmptyPageBreaks and
 * mkEmptyCache. Coordinate-based methods take positions as long values and read a GeomDoc that the
 * caller supplies.
 */
namespace genrap.geom.intf
{
    [com.ms.vjsharp.cor.JavaInterface]public interface Geom
	{
		
		/// <summary>
		/// Starts a paged print run for a report with its data over the given scope. The returned
		/// document is the handle that isPageablePrintingFinished, getNextPage, extractPrintState
		/// and one getRenderDocDim overload take.
		/// </summary>
		genrap.geom.intf.types.GeomPageablePrintDoc createPageablePrinting(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomPrintingScope scope);
		/// <summary>
		/// Reads whether the print run held by the handle from createPageablePrinting has finished.
		/// A caller pairs it with getNextPage on that same handle.
		/// </summary>
		bool isPageablePrintingFinished(genrap.geom.intf.types.GeomPageablePrintDoc doc);
		genrap.geom.intf.types.GeomPageablePrintingResult getNextPage(genrap.geom.intf.types.GeomPageablePrintDoc doc);
		/// <summary>
		/// Returns a GeomPrintProgressState for the run held by the given print document.
		/// </summary>
		genrap.geom.intf.types.GeomPrintProgressState extractPrintState(genrap.geom.intf.types.GeomPageablePrintDoc doc);
		
		/// <summary>
		/// Lays out the page that holds the given caret, using the current page breaks and box
		/// cache, and returns the result as a GeomDocCache.
		/// </summary>
		genrap.geom.intf.cache.types.GeomDocCache layoutPageWithCaret(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.PageBreaks pbreaks, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.geom.intf.cache.types.GeomBoxCache cache);
		/// <summary>
		/// Unlike layoutPage and layoutPageWithCaret, this takes an int first-dirty index and no
		/// GeomBoxCache. It returns a GeomDocWithFirstDirty rather than a GeomDocCache.
		/// </summary>
		genrap.geom.intf.types.GeomDocWithFirstDirty layoutFirstDirtyPage(genrap.geom.intf.types.ReportWithData rd, int firstDirty, genrap.geom.intf.types.PageBreaks pbreaks, genrap.reportschema.selAndPtrs.RSCaret caret, bool editHeaderFooter);
		/// <summary>
		/// Lays out an explicit GeomDocPage instead of finding the page from the caret. The caret
		/// and the header/footer editing flag are still passed in.
		/// </summary>
		genrap.geom.intf.cache.types.GeomDocCache layoutPage(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.PageBreaks pbreaks, genrap.reportschema.GeomDocPage pageNr, genrap.reportschema.selAndPtrs.RSCaret caret, bool editHeaderFooter, genrap.geom.intf.cache.types.GeomBoxCache cache);
		/// <summary>
		/// Gives the starting PageBreaks value for the layout and caret methods before any breaks
		/// have been computed.
		/// </summary>
		genrap.geom.intf.types.PageBreaks mkEmptyPageBreaks();
		/// <summary>
		/// Turns an int page number into the GeomDocPage form that layoutPage takes, judged against
		/// the given page breaks.
		/// </summary>
		genrap.reportschema.GeomDocPage tryGetPageNumberAsPage(int page, genrap.geom.intf.types.PageBreaks pbreaks);
		
		/// <summary>
		/// drawDoc takes a page number and a page count and returns a whole RenderDoc. drawPage
		/// takes a single page number and returns one RenderDocPage. Both take the same display
		/// flags and chart element pointer.
		/// </summary>
		genrap.renderschema.RenderDoc drawDoc(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.geom.intf.types.CaretPos caret, genrap.geom.intf.types.VisibleSelections vSel, genrap.geom.intf.types.DragVis drag, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter, int pageNr, int pagesCount, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr);
		genrap.renderschema.RenderDocPage drawPage(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.geom.intf.types.CaretPos caret, genrap.geom.intf.types.VisibleSelections vis, genrap.geom.intf.types.DragVis drag, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter, int pageNo, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr);
		/// <summary>
		/// The two overloads give render dimensions either from a print document or directly from a
		/// ReportSchema.
		/// </summary>
		genrap.renderschema.RenderDocDim getRenderDocDim(genrap.geom.intf.types.GeomPageablePrintDoc doc);
		genrap.renderschema.RenderDocDim getRenderDocDim(genrap.reportschema.document.ReportSchema rs);
		
		/// <summary>
		/// The three clipboard converters take the same inputs: report, selection, clipboard
		/// content and DataMode. They differ only in output: a plain string, RtfElems, or an HTML
		/// string.
		/// </summary>
		string convertRSClipboardToTxt(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.clipboard.RSClipboard rsClip, genrap.geom.intf.types.DataMode mode);
		genrap.renderschema.RtfElems convertRSClipboardToRtf(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.clipboard.RSClipboard rsClip, genrap.geom.intf.types.DataMode mode);
		string convertRSClipboardToHtml(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.clipboard.RSClipboard rsClip, genrap.geom.intf.types.DataMode mode);
		
		/// <summary>
		/// This overload writes images under a directory and can emit XHTML. The next overload
		/// instead hands link and image naming to a LinkGeneratorIntf.
		/// </summary>
		genrap.renderschema.HTMLPage convertReportToHtml(genrap.reportschema.document.ReportSchema report, genrap.geom.intf.types.DataMode data, string imagesDir, bool xhtml);
		genrap.renderschema.HTMLPage convertReportToHtml(genrap.reportschema.document.ReportSchema rs, genrap.geom.intf.types.DataMode mode, LinkGeneratorIntf linkGen);
		
		genrap.renderschema.RtfElems convertReportToRtf(genrap.reportschema.document.ReportSchema rs, genrap.geom.intf.types.DataMode mode, genrap.geom.intf.types.RtfExportOptions options);
		
		
		/// <summary>
		/// Imports HTML as clipboard content placed relative to a report and selection. The
		/// overload below it builds a whole ReportSchema from the HTML instead.
		/// </summary>
		genrap.reportschema.clipboard.RSClipboard tryImportHtml(genrap.reportschema.document.ReportSchema rpt, genrap.reportschema.selAndPtrs.RSSel sel, genrap.convertschema.HtmlData htmlData);
		genrap.reportschema.document.ReportSchema tryImportHtml(genrap.convertschema.HtmlData htmlData);
		/// <summary>
		/// Image and plain-text import both produce clipboard content for the given paragraph.
		/// </summary>
		genrap.reportschema.clipboard.RSClipboard importImage(genrap.reportschema.@base.RSImage img, genrap.reportschema.document.RSPar par);
		/// <summary>
		/// Builds a whole ReportSchema from an RTF document. tryImportRtfFromClipboard returns
		/// clipboard content instead.
		/// </summary>
		genrap.reportschema.document.ReportSchema tryImportRtf(genrap.convertschema.rtf.RtfDocument rtfData);
		genrap.reportschema.clipboard.RSClipboard importTxt(string @string, genrap.reportschema.document.RSPar par);
		genrap.reportschema.clipboard.RSClipboard tryImportRtfFromClipboard(genrap.convertschema.rtf.RtfDocument rtf);
				
		/// <summary>
		/// Builds RSQueryArgs from a report, tree data, a content pointer and link parameters.
		/// </summary>
		genrap.odl.intf.types.query.RSQueryArgs tryGetValues(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.datatypes.TreeData data, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr, genrap.reportschema.document.RSLinkParams @params);
		
		/// <summary>
		/// moveCaret starts from an RSCaret, while moveCaretForSelection starts from a CaretPos.
		/// Both return an RSCaret and work from page breaks and the box cache rather than a
		/// GeomDoc.
		/// </summary>
		genrap.reportschema.selAndPtrs.RSCaret moveCaret(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.PageBreaks pbreaks, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.geom.intf.types.MoveCmd move, genrap.geom.intf.cache.types.GeomBoxCache cache);
		genrap.reportschema.selAndPtrs.RSCaret moveCaretForSelection(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.PageBreaks pbreaks, genrap.geom.intf.types.CaretPos caret, genrap.geom.intf.types.MoveCmd move, genrap.geom.intf.cache.types.GeomBoxCache cache);
		/// <summary>
		/// Maps a point to an RSCaret, with a flag for selection. tryLocateCaretPos maps the same
		/// inputs, minus that flag, to a CaretPos.
		/// </summary>
		genrap.reportschema.selAndPtrs.RSCaret tryLocateCaret(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, long x, long y, bool selection, bool editHeaderFooter);
		genrap.geom.intf.types.CaretPos tryLocateCaretPos(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, long x, long y, bool editHeaderFooter);
		genrap.reportschema.selAndPtrs.RSCaret convertAfterParElemToParEnd(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.reportschema.selAndPtrs.RSCaret caret);
		/// <summary>
		/// getCaretX and getAbsoluteParOffsetX take identical inputs, including a shift flag, and
		/// both return a long x value.
		/// </summary>
		long getCaretX(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.reportschema.selAndPtrs.RSCaret caret, bool shift);
		long getAbsoluteParOffsetX(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.reportschema.selAndPtrs.RSCaret caret, bool shift);
		/// <summary>
		/// Classifies a point using only the GeomDoc; no report data is passed.
		/// </summary>
		genrap.geom.intf.types.ClickedAreaKind figureClickedArea(genrap.geom.intf.types.GeomDoc geomDoc, long x, long y);
		/// <summary>
		/// Column resizing: the ColumnPtr found here is passed, with a mouse x, to
		/// tryCalcColumnNewWidths for new widths and to getColumnNewX for the border's new x.
		/// </summary>
		genrap.geom.intf.types.ColumnPtr tryFindColumnBorder(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, long x, long y, bool editHeaderFooter);
		genrap.reportschema.TableHDims tryCalcColumnNewWidths(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.geom.intf.types.ColumnPtr ptr, long mouseX);
		genrap.geom.intf.types.ColumnXOpt getColumnNewX(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.geom.intf.types.ColumnPtr ptr, long mouseX);
		/// <summary>
		/// Row resizing: the RowPtr found here goes to getRowNewY, which also needs a page index,
		/// and to tryCalcRowNewHeight, which returns a Length.
		/// </summary>
		genrap.geom.intf.types.RowPtr tryFindRowBorder(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, long x, long y, bool editHeaderFooter);
		genrap.geom.intf.types.RowYOpt getRowNewY(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.geom.intf.types.RowPtr ptr, long mouseY, int pageIx);
		genrap.reportschema.@base.Length tryCalcRowNewHeight(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.geom.intf.types.RowPtr ptr, long mouseY);
		/// <summary>
		/// tryFindPlace, tryFindChartElemPlace and tryFindGridColPlace map a point to a report
		/// place, a chart element place and a grid column place respectively.
		/// </summary>
		genrap.reportschema.selAndPtrs.RSPlace tryFindPlace(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, long x, long y, bool editHeaderFooter);
		genrap.reportschema.selAndPtrs.RSChartElemPlace tryFindChartElemPlace(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, long x, long y, bool editHeaderFooter);
		genrap.reportschema.selAndPtrs.RSGridPlace tryFindGridColPlace(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, long x, long y, bool editHeaderFooter);
		
		/// <summary>
		/// Returns an int target for a grid pointer and a point.
		/// </summary>
		int findGridColTarget(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geom, genrap.reportschema.selAndPtrs.RSContentElemPtr gridPtr, long x, long y);
		bool isInsideSelection(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.geom.intf.types.CaretPos caretPos, long x, long y);
		
		/// <summary>
		/// trySelectLine needs only a y position. selectWord and selectParagraph instead start from
		/// a caret.
		/// </summary>
		genrap.geom.intf.types.CaretPos trySelectLine(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, long y, bool editHeaderFooter);
		genrap.geom.intf.types.CaretPos selectWord(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.reportschema.selAndPtrs.RSCaret caret);
		genrap.geom.intf.types.CaretPos selectParagraph(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, genrap.reportschema.selAndPtrs.RSCaret caret);
		bool isInLeftMargin(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.GeomDoc geomDoc, long x);
		genrap.convertschema.ConvertCell convertReportToConvertCell(genrap.reportschema.document.ReportSchema reportSchema, genrap.geom.intf.types.DataMode dataMode);
		
		/// <summary>
		/// Searches for text from a caret position. Flags set the direction, case sensitivity, and
		/// whether data values are searched.
		/// </summary>
		genrap.geom.intf.types.SearchResult find(genrap.geom.intf.types.ReportWithData rd, genrap.geom.intf.types.CaretPos caretPos, string text, bool dirFwd, bool caseSens, bool searchInData);
		genrap.reportschema.document.ContentModifierDataArrays getContentModifiers(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSSel sel);
		
		/// <summary>
		/// Chart move or resize: getCurrentChartPositionOrSize turns a Point into a
		/// PositionOrSizeOpt, which this method takes and turns into a PositionOrSizeCmd.
		/// </summary>
		genrap.geom.intf.types.PositionOrSizeCmd tryGetNewChartPositionOrSize(genrap.geom.intf.types.ReportWithData reportWithData, genrap.geom.intf.types.GeomDoc geomDoc, genrap.reportschema.selAndPtrs.RSChartElemPlace ptrChart, genrap.geom.intf.types.PositionOrSizeOpt positionOrSize);
		genrap.geom.intf.types.PositionOrSizeOpt getCurrentChartPositionOrSize(genrap.geom.intf.types.ReportWithData reportWithData, genrap.geom.intf.types.GeomDoc geomDoc, genrap.reportschema.selAndPtrs.RSChartElemPlace ptrChart, genrap.geom.intf.types.Point point);
		
		/// <summary>
		/// Gives the starting GeomBoxCache for the layout and caret methods.
		/// </summary>
		genrap.geom.intf.cache.types.GeomBoxCache mkEmptyCache();		
	}
}
