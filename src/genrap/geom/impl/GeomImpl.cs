/*
 * Implements the Geom interface mostly as a thin facade. Most public methods forward to a static
 * helper for pagination, drawing, caret and place location, conversion, printing or search, and
 * hand it the shared TextMetrics where the helper takes one. Query methods that take a
 * ReportWithData and a GeomDoc first wrap them with mkLayt into a fresh LPageObj, so no layout
 * view is kept between calls. Carets and column, row or grid pointers from the caller are checked
 * with VALIDATE before forwarding, and values the helpers produce are checked with !VALIDATE.
 * Apart from the readonly metrics the class keeps no fields, so callers pass caches, page breaks
 * and printing documents in and get them back. getContentModifiers is the one method with its own
 * logic: it collects evaluated content modifiers from the selected node outward to the root.
 */
namespace genrap.geom.impl
{
	using PageBreaks = genrap.geom.intf.types.PageBreaks;
	using ReportWithData = genrap.geom.intf.types.ReportWithData;
	using LPageObjImpl = genrap.geom.ldom.impl.LPageObjImpl;
	using LPageObj = genrap.geom.ldom.intf.LDOM.LPageObj;
	using Report = genrap.geom.rdom.@base.Report;
	using ContentNode = genrap.geom.rdom.intf.RDOM.ContentNode;
	using Geom = genrap.geom.intf.Geom;
	using GeomDoc = genrap.geom.intf.types.GeomDoc;
	using Point = genrap.geom.intf.types.Point;
	using DataMode = genrap.geom.intf.types.DataMode;
	using DataModeKind = genrap.geom.intf.types.DataModeKind;
	using DataModeBody = genrap.geom.intf.types.DataModeBody;
	using GeomPrintProgressState = genrap.geom.intf.types.GeomPrintProgressState;
	using SearchResult = genrap.geom.intf.types.SearchResult;
	using GeomBoxCache = genrap.geom.intf.cache.types.GeomBoxCache;
	using GeomDocCache = genrap.geom.intf.cache.types.GeomDocCache;
	using GeomDocWithFirstDirty = genrap.geom.intf.types.GeomDocWithFirstDirty;
	using RSContentModifierArray = genrap.reportschema.document.RSContentModifierArray;
	using RSContentModifier = genrap.reportschema.document.RSContentModifier;
	using RSLinkParams = genrap.reportschema.document.RSLinkParams;
	using RSContentElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr;
	using RSGridPlace = genrap.reportschema.selAndPtrs.RSGridPlace;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using RSSel = genrap.reportschema.selAndPtrs.RSSel;
	using RSPlace = genrap.reportschema.selAndPtrs.RSPlace;
	using RSChartElemPtr = genrap.reportschema.selAndPtrs.RSChartElemPtr;
	using RSChartElemPlace = genrap.reportschema.selAndPtrs.RSChartElemPlace;
	using RSPar = genrap.reportschema.document.RSPar;
	using RSCondSel = genrap.reportschema.document.RSCondSel;
	using ContentModifierData = genrap.reportschema.document.ContentModifierData;
	using ContentModifierDataArray = genrap.reportschema.document.ContentModifierDataArray;
	using ContentModifierDataArrays = genrap.reportschema.document.ContentModifierDataArrays;
	using SimpleDataDict = genrap.reportschema.SimpleDataDict;
	using TableHDims = genrap.reportschema.TableHDims;
	using RSImage = genrap.reportschema.@base.RSImage;
	using Length = genrap.reportschema.@base.Length;
	using CaretPos = genrap.geom.intf.types.CaretPos;
	using ColumnXOpt = genrap.geom.intf.types.ColumnXOpt;
	using ColumnPtr = genrap.geom.intf.types.ColumnPtr;
	using DragVis = genrap.geom.intf.types.DragVis;
	using GeomPageablePrintDoc = genrap.geom.intf.types.GeomPageablePrintDoc;
	using GeomPageablePrintingResult = genrap.geom.intf.types.GeomPageablePrintingResult;
	using GeomPrintingScope = genrap.geom.intf.types.GeomPrintingScope;
	using MoveCmd = genrap.geom.intf.types.MoveCmd;
	using PositionOrSizeCmd = genrap.geom.intf.types.PositionOrSizeCmd;
	using PositionOrSizeOpt = genrap.geom.intf.types.PositionOrSizeOpt;
	using RowPtr = genrap.geom.intf.types.RowPtr;
	using RowYOpt = genrap.geom.intf.types.RowYOpt;
	using VisibleSelections = genrap.geom.intf.types.VisibleSelections;
	using ClickedAreaKind = genrap.geom.intf.types.ClickedAreaKind;
	using LinkGeneratorIntf = genrap.geom.intf.LinkGeneratorIntf;
	using ClipboardConverter = genrap.geom.clipboard.ClipboardConverter;
	using Converter = genrap.geom.converter.Converter;
	using XlsContentConverter = genrap.geom.converter.xls.XlsContentConverter;
	using CaretValidator = genrap.geom.valid.CaretValidator;
	using RSValidator = genrap.geom.valid.RSValidator;
	using Drawing = genrap.geom.draw.Drawing;
	using ChartUtils = genrap.geom.draw.ChartUtils;
	using CaretPtrLocator = genrap.geom.caret.locator.CaretPtrLocator;
	using CaretCoordLocator = genrap.geom.caret.locator.CaretCoordLocator;
	using ColumnLocator = genrap.geom.caret.column.ColumnLocator;
	using ColumnWidthUtils = genrap.geom.caret.column.ColumnWidthUtils;
	using ContentRegionLocator = genrap.geom.caret.locator.ContentRegionLocator;
	using PlaceLocator = genrap.geom.caret.place.PlaceLocator;
	using GridColTargetLocator = genrap.geom.caret.place.GridColTargetLocator;
	using ParWalk = genrap.geom.caret.walk.ParWalk;
	using WordWalk = genrap.geom.caret.walk.WordWalk;
	using LineSelector = genrap.geom.caret.walk.LineSelector;
	using RowHeightUtil = genrap.geom.caret.row.RowHeightUtil;
	using RowLocator = genrap.geom.caret.row.RowLocator;
	using PageablePrinting = genrap.geom.print.PageablePrinting;
	using DocumentSearcher = genrap.geom.search.DocumentSearcher;
	using PBreaksGeom = genrap.geom.pbreaks.PBreaksGeom;
	using PageCacheFunc = genrap.geom.layout.cache.PageCacheFunc;
	using ParamValuesRetriever = genrap.geom.@params.ParamValuesRetriever;
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;
	using LimitedTreeData = genrap.odl.intf.types.datatypes.LimitedTreeData;
	using TreeData = genrap.odl.intf.types.datatypes.TreeData;
	using TreeDataLimits = genrap.odl.intf.types.datatypes.TreeDataLimits;
	using Err = ocean.common.Err;
	using TextMetrics = genrap.geom.common.TextMetrics;
	using RtfDocument = genrap.convertschema.rtf.RtfDocument;
	using HtmlData = genrap.convertschema.HtmlData;
	using RtfExportOptions = genrap.geom.intf.types.RtfExportOptions;
	using HTMLPage = genrap.renderschema.HTMLPage;
	using RenderDoc = genrap.renderschema.RenderDoc;
	using RenderDocDim = genrap.renderschema.RenderDocDim;
	using RenderDocPage = genrap.renderschema.RenderDocPage;
	using RtfElems = genrap.renderschema.RtfElems;
	using ConvertCell = genrap.convertschema.ConvertCell;
	using GeomDocPage = genrap.reportschema.GeomDocPage;
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSClipboard = genrap.reportschema.clipboard.RSClipboard;
	

    /// <summary>
    /// <remarks>
    /// * Geom implementation.
    /// 
    /// </remarks>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/geom/intf/Geom;")]
	public class GeomImpl : Geom
	{
        /// <summary>
        /// Passed as the flag to every RSValidator and CaretValidator call. Arguments coming in are
        /// checked with VALIDATE (true) and helper results with !VALIDATE (false), so changing this
        /// constant swaps both groups at once.
        /// </summary>
        private const bool VALIDATE = true;
		
		/// <summary>
		/// Text measurement shared by layout, pagination, drawing, caret location, printing and
		/// conversion helpers. It is built once in the constructor and never replaced, so every
		/// result of one instance uses the same metrics.
		/// </summary>
		private readonly TextMetrics tm;
		
		/// <summary>
		/// The font measurer is wrapped once into TextMetrics; no other setup is needed before any
		/// method is called.
		/// </summary>
		public GeomImpl(genrap.geom.fontms.FontMS fm)
		{
			this.tm = new TextMetrics(fm);
		}

        /// <summary>
        /// Validates the report, then lets PBreaksGeom lay out the page that holds the caret. The
        /// given cache is passed through unchanged, and the result comes back as a GeomDocCache.
        /// </summary>
        public virtual GeomDocCache layoutPageWithCaret(ReportWithData rd, PageBreaks pbreaks,
                                                RSCaret caret, GeomBoxCache cache)
        {
            RSValidator.ensureValid(rd.getReport(), VALIDATE);
            return PBreaksGeom.layoutPageWithCaret(tm, rd, pbreaks, caret, cache);
        }

        /// <summary>
        /// <remarks>
        /// * *
        /// 	 * Layout (do pagination - modify PageBreaks) up to the first dirty page.
        /// 	 * Return this single page.
        /// 
        /// </remarks>
        /// </summary>
        public virtual GeomDocWithFirstDirty layoutFirstDirtyPage(ReportWithData rd, int firstDirty, PageBreaks pbreaks,
                                                  RSCaret caret, bool editHeaderFooter)
        {
            // Unlike layoutPage and layoutPageWithCaret, this takes no GeomBoxCache argument.
            // firstDirty is handed to PBreaksGeom unchanged.
            RSValidator.ensureValid(rd.getReport(), VALIDATE);
            return PBreaksGeom.layoutFirstDirtyPage(tm, firstDirty, rd, pbreaks, caret, editHeaderFooter);
        }

        public virtual GeomDocCache layoutPage(ReportWithData rd, PageBreaks pbreaks,
                                       GeomDocPage pageNr, RSCaret caret, bool editHeaderFooter, GeomBoxCache cache)
        {
            // The report is validated on every layout call, not only on the first one, so each
            // pagination step works on a report that passed RSValidator.
            RSValidator.ensureValid(rd.getReport(), VALIDATE);
            return PBreaksGeom.layoutPage(tm, rd, pbreaks, pageNr, caret, editHeaderFooter, cache);
        }

		/// <summary>
		/// Gives a PageBreaks that holds no computed pages. It can be passed to the layout and
		/// caret-moving methods before any page exists.
		/// </summary>
		public virtual PageBreaks mkEmptyPageBreaks()
		{
			return PBreaksGeom.mkEmptyPageBreaks();
		}
		
        /// <summary>
        /// <remarks>
        /// * *
        /// 	 * Resolve "last" to last page nr, etc.
        /// 
        /// </remarks>
        /// </summary>
        public virtual GeomDocPage tryGetPageNumberAsPage(int page, PageBreaks pbreaks)
        {
            // Only pbreaks is consulted, so the answer depends on how far pagination has
            // progressed in that object.
            return PBreaksGeom.tryGetPageNumberAsPage(page, pbreaks);
        }
		
        /// <summary>
        /// Validates the caret against the report and builds a fresh layout view from rd and geom.
        /// Everything then goes to Drawing.drawPage with the shared metrics; the display flags and
        /// chartElemPtr are forwarded untouched.
        /// </summary>
        public virtual RenderDocPage drawPage(ReportWithData rd, GeomDoc geom, CaretPos caret, VisibleSelections vSel, DragVis drag, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter, int pageNr, RSChartElemPtr chartElemPtr)
        {
            CaretValidator.ensureValid(rd, caret, VALIDATE);

            return Drawing.drawPage(mkLayt(rd, geom), caret, vSel, drag, tm, showSpecialSigns, showTableLines, showAllVariables, editHeaderFooter, pageNr, chartElemPtr);
        }

        /// <summary>
        /// Follows the same path as drawPage but renders through Drawing.drawDoc, which also
        /// receives pagesCount alongside pageNr.
        /// </summary>
        public virtual RenderDoc drawDoc(ReportWithData rd, GeomDoc geom, CaretPos caret, VisibleSelections vSel, DragVis drag, bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool editHeaderFooter, int pageNr, int pagesCount, RSChartElemPtr chartElemPtr)
        {

            CaretValidator.ensureValid(rd, caret, VALIDATE);

            return Drawing.drawDoc(mkLayt(rd, geom), caret, vSel, drag, tm, showSpecialSigns, showTableLines, showAllVariables, editHeaderFooter, pageNr, pagesCount, chartElemPtr);
        }

        public virtual bool isInsideSelection(ReportWithData rd, GeomDoc geom, CaretPos caret,
                                      long x, long y)
        {
            CaretValidator.ensureValid(rd, caret, VALIDATE);
            // Asks Drawing for the area covered by the caret's selection on a fresh layout view,
            // then hit-tests (x, y) against that area.
            return AreaUtils.isInsideArea(Drawing.getSelectionArea(mkLayt(rd, geom), caret, tm), x, y);
        }

        /// <summary>
        /// <remarks>
        /// * *
        /// 	 * Move cursor (or selection boundary) up/down/left/right/in text.
        /// 	 * (calculate pages not calculated yet)
        /// 
        /// 	 * In this version exactly the same pbreaks are used (modified pbreaks are discarded).
        /// 	 * Make pagination of document until caret position is found.
        /// 	 * Return new caret.
        /// 
        /// </remarks>
        /// </summary>
		public virtual RSCaret moveCaret(ReportWithData rd, PageBreaks pbreaks, RSCaret caret, MoveCmd move, GeomBoxCache cache)
		{
			// The incoming caret is checked with VALIDATE and the returned one with !VALIDATE, the
			// same split used for every helper-produced value here.
			CaretValidator.ensureValid(rd, caret, VALIDATE);
			RSCaret newCaret = PBreaksGeom.moveCaret(rd, pbreaks, tm, caret, move, cache);

			CaretValidator.ensureValid(rd, newCaret, !VALIDATE);
						
			return newCaret;
		}
		
        /// <summary>
        /// Wraps the report with data and its computed geometry into a new LPageObjImpl on every
        /// call. Nothing is cached, so each query builds its own view, and a changed rd or geom is
        /// seen on the next call.
        /// </summary>
        private static LPageObj mkLayt(ReportWithData rd, GeomDoc geom)
        {
            return new LPageObjImpl(rd, geom);
        }

        /// <summary>
        /// <remarks>
        /// * *(UPDATE caret using pagination)
        /// 	 * move caret/selection
        /// 
        /// 	 * In this version exactly the same pbreaks are used (modified pbreaks are discarded).
        /// 	 * Make pagination of document until caret position is found.
        /// 	 * Return new caret.
        /// 
        /// </remarks>
        /// </summary>
		public virtual RSCaret moveCaretForSelection(ReportWithData rd, PageBreaks pbreaks, CaretPos caret, MoveCmd move, GeomBoxCache cache)
		{
			// Differs from moveCaret only in taking a CaretPos and calling
			// PBreaksGeom.moveCaretForSelection. The result is still a plain RSCaret, checked with
			// !VALIDATE.
			CaretValidator.ensureValid(rd, caret, VALIDATE);			
			RSCaret newCaret = PBreaksGeom.moveCaretForSelection(rd, pbreaks, tm, caret, move, cache);
			
			CaretValidator.ensureValid(rd, newCaret, !VALIDATE);
						
			return newCaret;
		}

        /// <summary>
        /// <remarks>
        /// * *
        /// 	 * Tries to link (x, y) to a caret position.
        /// 	 * Returns null when no caret position is found.
        /// 
        /// </remarks>
        /// </summary>
        public virtual RSCaret tryLocateCaret(ReportWithData rd, GeomDoc geom, long x, long y, bool possAftElem,
                                      bool editHeaderFooter)
        {
            // No validation happens here: possAftElem and editHeaderFooter go to the locator with
            // the shared metrics, and a null result is returned as is.
            return CaretPtrLocator.tryFindCaret(mkLayt(rd, geom), x, y, possAftElem, editHeaderFooter, tm);
        }

        public virtual CaretPos tryLocateCaretPos(ReportWithData rd, GeomDoc geom, long x, long y,
                                          bool editHeaderFooter)
        {
            // Same lookup as tryLocateCaret, but it returns a CaretPos and takes no possAftElem
            // flag.
            return CaretPtrLocator.tryFindCaretPos(mkLayt(rd, geom), x, y, editHeaderFooter, tm);
        }

        public virtual long getCaretX(ReportWithData rd, GeomDoc geom, RSCaret caret, bool shift)
        {
            // shift is forwarded unchanged. Unlike in the drawing methods, the caret is not
            // validated first.
            long ret = CaretCoordLocator.findCaretX(mkLayt(rd, geom), caret, shift, tm);
            return ret;
        }

        public virtual long getAbsoluteParOffsetX(ReportWithData rd, GeomDoc geom, RSCaret caret, bool shift)
        {
            // Counterpart of getCaretX that asks CaretCoordLocator for getAbsoluteParOffsetX
            // instead. It takes the same arguments and likewise skips validation.
            long ret = CaretCoordLocator.getAbsoluteParOffsetX(mkLayt(rd, geom), caret, shift, tm);
            return ret;
        }

        /// <summary>
        /// <remarks>
        /// * *
        /// 	 * Find clicked area
        /// 	 * Returns the area kind
        /// 
        /// </remarks>
        /// </summary>
        public virtual ClickedAreaKind figureClickedArea(GeomDoc geomDoc, long x, long y)
        {
            // Works on the geometry alone, without ReportWithData, so no layout view is built and
            // no text metrics are passed.
            return ContentRegionLocator.figureClickedArea(geomDoc, x, y);
        }

        public virtual RSCaret convertAfterParElemToParEnd(ReportWithData rd, GeomDoc geom, RSCaret caret)
        {
            // Unlike the other CaretPtrLocator calls, this one is given no text metrics, and the
            // caret is not validated.
            return CaretPtrLocator.convertAfterParElemToParEnd(mkLayt(rd, geom), caret);
        }

        public virtual ColumnPtr tryFindColumnBorder(ReportWithData rd, GeomDoc geom, long x, long y, bool editHeaderFooter)
        {
            // A null result skips validation and is returned as is. Only a found column pointer is
            // checked, with !VALIDATE.
            ColumnPtr ret = ColumnLocator.tryFindColumnBorder(mkLayt(rd, geom), x, y, editHeaderFooter);
            if (ret != null)
            {
                CaretValidator.ensureValidColumnPtr(rd, ret, !VALIDATE);
            }
            return ret;
        }


        /// <summary>
        /// <remarks>
        /// * *
        /// 	 * Returns array of widths [option, [(refIx, [colIx], width). ...]]
        /// 		or None, when such adjustment is impossible.
        /// 
        /// </remarks>
        /// </summary>
		public virtual TableHDims tryCalcColumnNewWidths(ReportWithData rd, GeomDoc geom, ColumnPtr ptr, long mouseX)
		{
		    // The caller's pointer is checked with VALIDATE, like other inputs, before new widths
		    // are computed for mouseX.
		    CaretValidator.ensureValidColumnPtr(rd, ptr, VALIDATE);
			return ColumnWidthUtils.tryCalcColumnNewWidths(mkLayt(rd, geom), ptr, mouseX);
		}

        public virtual ColumnXOpt getColumnNewX(ReportWithData rd, GeomDoc geom, ColumnPtr ptr, long mouseX)
        {
            CaretValidator.ensureValidColumnPtr(rd, ptr, VALIDATE);
            // Uses the same validation as tryCalcColumnNewWidths, but returns the column's X for
            // mouseX through calcColumnNewX instead of widths.
            return ColumnWidthUtils.calcColumnNewX(mkLayt(rd, geom), ptr, mouseX);
        }
		
        public virtual RSPlace tryFindPlace(ReportWithData rd, GeomDoc geom, long x, long y, bool editHeaderFooter)
        {
            // This is the only place lookup here that also passes text metrics. A non-null place
            // is validated with !VALIDATE.
            RSPlace place = PlaceLocator.tryFindPlace(mkLayt(rd, geom), x, y, editHeaderFooter, tm);
            if (place != null)
            {
                CaretValidator.ensureValidPlace(rd, place, !VALIDATE);
            }
            return place;
        }

        public virtual int findGridColTarget(ReportWithData rd, GeomDoc geom, RSContentElemPtr gridPtr,
                                     long x, long y)
        {
            CaretValidator.ensureValidGridPtr(rd, gridPtr, VALIDATE);
            // The grid pointer is split into its content pointer and its position, which
            // GridColTargetLocator takes separately. The int result is returned unchecked.
            int ret = GridColTargetLocator.findGridColTarget(mkLayt(rd, geom), gridPtr.getContent(), gridPtr.getPos(), x, y);
            return ret;
        }

        public virtual RSGridPlace tryFindGridColPlace(ReportWithData rd, GeomDoc geom, long x, long y, bool editHeaderFooter)
        {
            // Unlike tryFindPlace, no text metrics are passed. A found place is checked as a grid
            // column.
            RSGridPlace place = PlaceLocator.tryFindGridColPlace(mkLayt(rd, geom), x, y, editHeaderFooter);
            if (place != null)
            {
                CaretValidator.ensureValidGridCol(rd, place, !VALIDATE);
            }
            return place;
        }      

        public virtual string convertRSClipboardToTxt(ReportSchema report, RSSel sel, RSClipboard rsClip, DataMode data)
        {
            // The three clipboard converters share one shape: the schema, the selection, the
            // clipboard content and the data mode go to Converter with the shared metrics. Only
            // the output format differs.
            return Converter.convertSelContentToTxt(report, sel, rsClip, data, tm);
        }

        public virtual string convertRSClipboardToHtml(ReportSchema report, RSSel sel, RSClipboard rsClip, DataMode data)
        {
            return Converter.convertSelContentToHtml(report, sel, rsClip, data, tm);
        }
        public virtual RtfElems convertRSClipboardToRtf(ReportSchema report, RSSel sel, RSClipboard rsClip, DataMode data)
        {
            return Converter.convertSelContentToRTF(report, sel, rsClip, data, tm);
        }

        public virtual HTMLPage convertReportToHtml(ReportSchema report, DataMode data, string imagesDir, bool xhtml)
        {
            
            // There are two overloads. This one takes an images directory and an XHTML switch; the
            // next one takes a link generator instead. Both use the shared metrics.
            return Converter.convertReportToHtml(report, data, tm, imagesDir, xhtml);
        }
        
        public virtual HTMLPage convertReportToHtml(ReportSchema report, DataMode data, LinkGeneratorIntf linkGen)
        {
            
            return Converter.convertReportToHtml(report, data, tm, linkGen);
        }

        public virtual RtfElems convertReportToRtf(ReportSchema report, DataMode data, RtfExportOptions options)
        {
            return Converter.convertReportToRtf(report, data, tm, options);
        }

        public virtual RSClipboard tryImportHtml(ReportSchema report, RSSel sel, HtmlData htmlData)
        {
            // Imports HTML relative to a selection as clipboard content. The overload below builds
            // a whole ReportSchema with no selection involved.
            return ClipboardConverter.tryImportHtml(report, sel, htmlData, tm);
        }

        public virtual ReportSchema tryImportHtml(HtmlData htmlData)
        {
            return ClipboardConverter.tryImportHtml(htmlData, tm);
        }

        public virtual RSClipboard importTxt(string txt, RSPar style)
        {
            // Text and image import take no text metrics; the given paragraph style is passed to
            // the converter.
            return ClipboardConverter.importTxt(txt, style);
        }

        public virtual RSClipboard importImage(RSImage img, RSPar style)
        {
            return ClipboardConverter.importImage(img, style);
        }

        public virtual CaretPos trySelectLine(ReportWithData rd, GeomDoc geomDoc, long y,
                                      bool editHeaderFooter)
        {
            // Only a y coordinate is taken, so no x is involved in picking the line.
            return LineSelector.trySelectLine(mkLayt(rd, geomDoc), y, editHeaderFooter, tm);
        }

        public virtual CaretPos selectWord(ReportWithData rd, GeomDoc geomDoc, RSCaret caret)
        {
            // Word and paragraph selection both start from the given caret and are computed over a
            // fresh layout view. The caret is not validated.
            return WordWalk.selectWord(mkLayt(rd, geomDoc), tm, caret);
        }
		
        public virtual CaretPos selectParagraph(ReportWithData rd, GeomDoc geomDoc, RSCaret caret)
        {
            return ParWalk.selectParagraph(mkLayt(rd, geomDoc), tm, caret);
        }

        public virtual bool isInLeftMargin(ReportWithData rd, GeomDoc geomDoc, long x)	
		{            
			// Only x is tested; no y coordinate plays a part.
			return CaretPtrLocator.isInLeftMargin(mkLayt(rd, geomDoc), x);
		}		

		public virtual GeomPageablePrintDoc createPageablePrinting(ReportWithData rd, GeomPrintingScope scope)
		{
			// Each printing call creates a new PageablePrinting from tm and drops it afterwards.
			// GeomImpl itself keeps nothing between these calls; each later call receives only doc
			// and the shared metrics.
			PageablePrinting pp = new PageablePrinting(tm);            
			GeomPageablePrintDoc doc = pp.createPrinting(rd, scope);
			
			return doc;
		}

		/// <summary>
		/// The finished check, page fetch, state extraction and dimension query all work from doc
		/// alone. As far as this class is concerned they can be called in any order.
		/// </summary>
		public virtual bool isPageablePrintingFinished(GeomPageablePrintDoc doc)
		{
			PageablePrinting pp = new PageablePrinting(tm);            
			bool res = pp.isPrintingFinished(doc);
			
			return res;
		}

		public virtual GeomPageablePrintingResult getNextPage(GeomPageablePrintDoc doc)
		{
			PageablePrinting pp = new PageablePrinting(tm);            
			GeomPageablePrintingResult res = pp.getNextPage(doc);
			
			return res;
		}

		public virtual GeomPrintProgressState extractPrintState(GeomPageablePrintDoc doc)
		{
			PageablePrinting pp = new PageablePrinting(tm);            
			GeomPrintProgressState res = pp.extractPrintState(doc);
			
			return res;
		}

		public virtual RenderDocDim getRenderDocDim(GeomPageablePrintDoc doc)
		{
			PageablePrinting pp = new PageablePrinting(tm);            
			RenderDocDim doc1 = pp.getPrintDim(doc);
			
			return doc1;
		}

        /// <summary>
        /// This overload measures a bare ReportSchema without a printing doc being created first.
        /// </summary>
        public virtual RenderDocDim getRenderDocDim(ReportSchema rs)
        {
            PageablePrinting pp = new PageablePrinting(tm);
            RenderDocDim doc1 = pp.getPrintDim(rs);

            return doc1;
        }

        public virtual ConvertCell convertReportToConvertCell(ReportSchema reportSchema, DataMode dataMode)
        {
            // Only the schema's content, from getContent, is handed to the XLS converter.
            return XlsContentConverter.convertRSContentToConvertCell(reportSchema.getContent(), dataMode, tm);
        }


        /// <summary>
        /// <remarks>
        /// * *
        /// 	 * Search within a given context (ie Report/HeaderFooter) for given text
        /// 	 * starting at caretPos and reaching up to the end of this context.
        /// 	 * Return (option caret, Found | NotFound | PartialEnd (Found), (Found | PartialStart (not found)), NotFound)
        /// 
        /// </remarks>
        /// </summary>
        public virtual SearchResult find(ReportWithData rd, CaretPos caretPos, string text, bool dirFwd,
                                 bool caseSens, bool searchInData)
        {
            // When data is not searched, the report is given an empty data tree first, so the
            // searcher receives no data values. DocumentSearcher.find takes dirFwd before
            // caretPos, unlike this method's parameter order.
            if (!searchInData)
            {
                rd = cropToEmptyData(rd);                
            }
            return DocumentSearcher.find(rd, dirFwd, caretPos, text, caseSens);

        }

        /// <summary>
        /// Builds a normal-kind DataMode whose body is an empty TreeData under empty limits, with a
        /// data dictionary created from three empty strings. setData installs it, and find uses the
        /// result in place of rd.
        /// </summary>
        private static ReportWithData cropToEmptyData(ReportWithData rd)
        {            
            return rd.setData(DataMode.create(DataModeKind.createNormal(), DataModeBody.createData(LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY)), SimpleDataDict.create("", "", "")));
        }


        public virtual RSQueryArgs tryGetValues(ReportSchema report, TreeData data, RSReportContPtr contentPtr, RSLinkParams @params)
        {
            // Pass-through: the report, data tree, content pointer and link parameters go to
            // ParamValuesRetriever unchanged.
            RSQueryArgs translated= ParamValuesRetriever.tryGetValues(report, data, contentPtr, @params);
            return translated;
        }

        /// <summary>
        /// Collects the evaluated content modifiers of the node the selection points into and of
        /// each enclosing node up to the root. The result has one array per level, innermost first;
        /// for example, a pointer path of length 2 yields three arrays, for path lengths 2, 1 and
        /// 0.
        /// </summary>
        public virtual ContentModifierDataArrays getContentModifiers(ReportWithData rd, RSSel sel)
        {
            // Wraps rd so content nodes can be looked up by pointer. It is created once and reused
            // for every level of the walk.
            Report rdom = new Report( rd );

			// Throws for any selection kind that getContentPtr does not handle.
			RSReportContPtr contentPtr = getContentPtr(sel);

			ContentModifierDataArrays modifiersArrays = ContentModifierDataArrays.EMPTY;

			ContentNode contentNode = rdom.getContentNode(contentPtr);

			bool finished = false;
			// oldContentNode starts as the selected node itself, so on the first level grid-cells
			// modifiers read from the same node as the others. On later passes it holds the node
			// from the previous, one step inner, level.
			ContentNode oldContentNode = contentNode;

			while(!(finished))
			{
				ContentModifierDataArray modifierDataArray = ContentModifierDataArray.EMPTY;
				// The node is looked up for the current pointer; on the first pass this repeats
				// the lookup made before the loop.
				contentNode = rdom.getContentNode(contentPtr);
				RSContentModifierArray modifiers = contentNode.getRS().getContentModifiers();
				// Modifiers keep the order they have in the node's schema. A node with no
				// modifiers still adds an empty array, keeping exactly one entry per level.
				for(int i = 0; i < modifiers.size(); i++)
				{
					ContentModifierData modifier = getContentModifierData(modifiers.@get(i), contentNode, oldContentNode);
					modifierDataArray = modifierDataArray.@add(modifier);
				}
				modifiersArrays = modifiersArrays.@add(modifierDataArray);
				// Remembers this level's node so the next, outer level can evaluate grid-cells
				// modifiers against it.
				oldContentNode = contentNode;

				// A path of length zero is the root content. It has just been processed, so the
				// loop ends after it.
				if ( contentPtr.getPtr().size() == 0 )
				{	
					finished = true;
				}
				else
				{
					// Dropping the last step of the path moves to the enclosing node; for example,
					// a path of length 3 becomes length 2 on the next pass.
					contentPtr = contentPtr.setPtr( contentPtr.getPtr().@remove(contentPtr.getPtr().size()-1) );
				}
			}

			return modifiersArrays;
		}

        /// <summary>
        /// Pairs a modifier with the value of its expression. Normal, grid and table conditions are
        /// evaluated on the current node, and grid-cells conditions on oldContentNode, the level
        /// the walk came from. Any other selection kind throws through Err.errM.
        /// </summary>
        private ContentModifierData getContentModifierData(RSContentModifier modifier, ContentNode contentNode, ContentNode oldContentNode)
        {
            RSCondSel selection = modifier.getSelection();
            ContentModifierData modifierData;

            if ( selection.isNormal() ||  selection.isGrid() || selection.isTable() )
            {
                modifierData = ContentModifierData.create(modifier, contentNode.getConditionValue(modifier.getExpr()));
            }
            else
            {
                if ( selection.isGridCells() )
                {
                    modifierData = ContentModifierData.create(modifier, oldContentNode.getConditionValue(modifier.getExpr()));
                }
                else
                {
                    throw Err.errM(selection);
                }
            }
            return modifierData;
        }

        /// <summary>
        /// Maps a selection to the content pointer the modifier walk starts from. A caret uses its
        /// prefix and a normal selection its context; grid and table selections use the content
        /// part of their grid or table pointer. Any other kind throws.
        /// </summary>
        private RSReportContPtr getContentPtr(RSSel rssel)
        {
            RSReportContPtr contentPtr;
            if (rssel.isCaret())
            {
                contentPtr = rssel.asCaret().getPrefix();
            }
            else
            {
                if (rssel.isNormal())
                {
                    contentPtr = rssel.asNormal().getContext();
                }
                else
                {
                    if (rssel.isGrid())
                    {
                        contentPtr = rssel.asGrid().getGridPtr().getContent();
                    }
                    else
                    {
                        if (rssel.isTable())
                        {
                            contentPtr = rssel.asTable().getTablePtr().getContent();
                        }
                        else
                        {
                            throw Err.errM(rssel);
                        }
                    }
                }
            }
            return contentPtr;
        }


        public virtual RSChartElemPlace tryFindChartElemPlace(ReportWithData rd, GeomDoc geom, long x, long y, bool editHeaderFooter)
        {
            // No validation and no text metrics are involved: the chart element place is found on
            // a fresh layout view and returned as is.
            return PlaceLocator.tryFindChartElemPlace(mkLayt(rd, geom), x, y, editHeaderFooter);
        }

        public virtual PositionOrSizeCmd tryGetNewChartPositionOrSize(ReportWithData reportWithData, GeomDoc geomDoc, RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize)
        {
            // Computes a PositionOrSizeCmd for the chart place and the requested position or size
            // on a fresh layout view. Nothing is validated first.
            return ChartUtils.tryCalcNewChartPositionOrSize(mkLayt(reportWithData, geomDoc), ptrChart, positionOrSize);
        }

        public virtual PositionOrSizeOpt getCurrentChartPositionOrSize(ReportWithData reportWithData, GeomDoc geomDoc,	RSChartElemPlace ptrChart, Point point)
        {
            // Unlike tryGetNewChartPositionOrSize, this takes a Point rather than a
            // PositionOrSizeOpt and returns a PositionOrSizeOpt.
            return ChartUtils.CalcCurrentChartPositionOrSize(mkLayt(reportWithData, geomDoc), ptrChart, point);
        }

        public virtual RowPtr tryFindRowBorder(ReportWithData rd, GeomDoc geom, long x, long y, bool editHeaderFooter)
        {
            // Mirrors tryFindColumnBorder for rows: a found row pointer is validated with
            // !VALIDATE, and null is returned without validation.
            RowPtr ret = RowLocator.tryFindRowBorder(mkLayt(rd, geom), x, y, editHeaderFooter);
            if (ret != null)
            {
                CaretValidator.ensureValidRowPtr(rd, ret, !VALIDATE);
            }
            return ret;
        }

        public virtual RowYOpt getRowNewY(ReportWithData rd, GeomDoc geom, RowPtr ptr, long mouseY, int pageIx)
        {
            CaretValidator.ensureValidRowPtr(rd, ptr, VALIDATE);
            // The caller's pointer is validated first. Unlike getColumnNewX, this also forwards
            // pageIx to the row helper.
            return RowHeightUtil.calcRowNewY(mkLayt(rd, geom), ptr, mouseY, pageIx);
        }

        public virtual Length tryCalcRowNewHeight(ReportWithData rd, GeomDoc geom, RowPtr ptr, long mouseY)
        {
            CaretValidator.ensureValidRowPtr(rd, ptr, VALIDATE);
            // Returns a Length for the new height, unlike the column counterpart, which returns a
            // TableHDims. No page index is taken here.
            return RowHeightUtil.tryCalcRowNewHeight(mkLayt(rd, geom), ptr, mouseY);
        }


        public virtual GeomBoxCache mkEmptyCache()
        {
            // Creates an empty page cache and boxes it into the GeomBoxCache form that the layout
            // and caret-moving methods accept.
            return PageCacheFunc.box(PageCacheFunc.mkEmptyCache());
        }

        public virtual RSClipboard tryImportRtfFromClipboard(RtfDocument rtf)
        {
            // RTF import takes no text metrics. This variant produces clipboard content; the one
            // below builds a whole ReportSchema.
            return Converter.importRtfToClipboard(rtf);
        }

        public virtual ReportSchema tryImportRtf(RtfDocument rtfData)
        {
            return Converter.importRtfToRS(rtfData);
        }
    }
}
