/*
 * Lays out single report pages and keeps the page-break list in step with each result. A page is
 * addressed as a GeomDocPage: either the first page, or the page after break i, whose integer
 * number is i+1. A document with n breaks therefore has n+1 pages. Each layout starts from the
 * break that opens the page and gets the page together with what follows it. If the page is the
 * last one, the later breaks are cut off; otherwise the next break is written and any later breaks
 * it passes are dropped.
 */
using GeomErr   = genrap.geom.common.GeomErr;

using TextMetrics   = genrap.geom.common.TextMetrics;
using PageBreaks    = genrap.geom.intf.types.PageBreaks;
using GeomDocCache  = genrap.geom.intf.cache.types.GeomDocCache;
using GeomBoxCache  = genrap.geom.intf.cache.types.GeomBoxCache;
using GeomPageCache = genrap.geom.intf.cache.layout.types.GeomPageCache;

using GeomDoc           = genrap.geom.intf.types.GeomDoc;
using PageWithNextBreak = genrap.geom.intf.types.PageWithNextBreak;
using LPage     = genrap.geom.intf.types.LPage;
using LBreak    = genrap.geom.intf.types.LBreak;

using GeomDocCacheFunc = genrap.geom.layout.cache.PageCacheFunc;
using Layouter  = genrap.geom.layout.Layouter;

using HeadersLimit      = genrap.geom.intf.types.HeadersLimit;
using HeadersLimits     = genrap.geom.intf.types.HeadersLimits;

using selAndPtrsRSCaret      = genrap.reportschema.selAndPtrs.RSCaret;
using selAndPtrsReportElemPtr= genrap.reportschema.selAndPtrs.ReportElemPtr;

using RSLinePtr     = genrap.reportschema.RSLinePtr;
using RSLinePtrs    = genrap.reportschema.RSLinePtrs;
using LineType      = genrap.reportschema.LineType;
using GeomDocPage   = genrap.reportschema.GeomDocPage;

using PageDim   = genrap.reportschema.document.PageDim;
using LengthHelper          = genrap.reportschema.@base.LengthHelper;

using GeomDocWithFirstDirty     = genrap.geom.intf.types.GeomDocWithFirstDirty;
using GeomDocWithBreaks         = genrap.geom.intf.types.GeomDocWithBreaks;
using ReportWithData            = genrap.geom.intf.types.ReportWithData;

using Err  = ocean.common.Err;

using FirstDirtyPageNr = genrap.reportschema.FirstDirtyPageNr;

namespace genrap.geom.pbreaks {

/// <summary>
/// All members are static, and no state is kept between calls. The updated PageBreaks is returned
/// from each step and passed into the next one.
/// </summary>
public class PBreaksLayouter {

    /// <summary>
    /// Lays out a page the caller has chosen. The caller supplies the header/footer flag instead of
    /// having it derived from the caret.
    /// </summary>
    public static GeomDocCache layoutPage(TextMetrics tm, ReportWithData rd, PageBreaks pbreaks, GeomDocPage pageNr, selAndPtrsRSCaret caret, bool editHeaderFooter, GeomBoxCache cache) {
        return doLayoutPage(tm, rd, pbreaks, pageNr, caret, editHeaderFooter, cache);
	}

	/// <summary>
	/// Picks the page that holds the caret, then lays it out with the edit flag taken from the
	/// caret's kind. For a header or footer caret, that is the page the header pointer names.
	/// </summary>
	public static GeomDocCache layoutPageWithCaret(TextMetrics tm, ReportWithData rd, PageBreaks pbreaks, selAndPtrsRSCaret caret, GeomBoxCache cache) {
	    GeomDocPage pageNo  = getPageWithCaret(caret, pbreaks.getPtrs());
	    bool editHeaderFooter = isCaretInHeaderFooter(caret);
        GeomDocCache lp = doLayoutPage(tm, rd, pbreaks, pageNo, caret, editHeaderFooter, cache);
        GeomDocCache result    = lp;
        return result;
    }

    /// <summary>
    /// Main-content carets give false and header or footer carets give true. Any other kind throws,
    /// so a new caret kind must also be handled here.
    /// </summary>
    private static bool isCaretInHeaderFooter(selAndPtrsRSCaret caret) {
        selAndPtrsReportElemPtr kind = caret.getPrefix().getKind();
        bool result;
        if (kind.isMainContent()) {
            result  = false;
        } else if (kind.isFooter() || kind.isHeader()) {
            result  = true;
        } else {
            throw GeomErr.err();
        }
        return result;
    }

    /// <summary>
    /// With 2 breaks only pages 0, 1 and 2 exist, so a firstDirty of 3 converts to null and throws
    /// here. The result also names the next page that needs layout.
    /// </summary>
    public static GeomDocWithFirstDirty layoutFirstDirtyPage(TextMetrics tm, int firstDirty, ReportWithData rd, PageBreaks pbreaks, selAndPtrsRSCaret caret, bool editHeaderFooter) {
		GeomDocPage pageNr = tryGetPageNumberAsPage(firstDirty, pbreaks);
		if (pageNr == null) {
		    throw GeomErr.err("Invalid first dirty page number");
		}
        return doLayoutFirstDirtyPage(tm, rd, pbreaks, pageNr, caret, editHeaderFooter);
	}


	/// <summary>
	/// The 1-based page number and the page count are computed from the breaks before this layout
	/// changes them. The cache is unboxed for the page function, and the cache it returns is boxed
	/// into the result.
	/// </summary>
	private static GeomDocCache doLayoutPage(TextMetrics tm, ReportWithData rd, PageBreaks pbreaks, GeomDocPage pageNr, selAndPtrsRSCaret caret, bool editHeaderFooter, GeomBoxCache cache) {

        RSLinePtr prevBreak = getBreakForPage(pageNr, pbreaks);
        int pno = getPageNumberAsInt(pageNr);

        // For AfterPBreak(1), pno is 2 and the value passed on is 3. With 4 breaks, the count
        // passed is 5.
        int  pageNumberForCalculacions  = pno+1;
        int  numberOfPagesForCalcultions= pbreaks.getPtrs().size()+1;

        GeomPageCache genPage = GeomDocCacheFunc.getPage(rd, prevBreak, pageNumberForCalculacions, numberOfPagesForCalcultions, pbreaks, editHeaderFooter, tm, GeomDocCacheFunc.unbox(cache));
        // The breaks must be updated before mkGeomDoc runs, so that the document's page count and
        // the caret test use the new break list.
        pbreaks = updatePBreaks(genPage.getPage(),  pageNr,  pbreaks);
        return GeomDocCache.create(mkGeomDoc(rd, genPage.getPage().getPage(), pbreaks, pageNr, caret), GeomDocCacheFunc.box(genPage.getCache()));
    }

    /// <summary>
    /// A page that ends the report cuts off the later breaks. A page that ends at a break writes
    /// that break into this page's slot. In both cases the page's header limit is stored under the
    /// page's integer number.
    /// </summary>
    private static PageBreaks updatePBreaks(PageWithNextBreak page, GeomDocPage pageNr, PageBreaks pbreaks) {
        LBreak next         = page.getLimit().getNext();
        HeadersLimit hfLimit= page.getLimit().getHeadersLimit();
        if (next.isEnd()) {
             pbreaks = removeBreaksAfterEnd(pageNr, hfLimit, pbreaks);
        } else if (next.isBreak()) {
             pbreaks = insertNewBreak(pageNr, hfLimit, next.asBreak(), pbreaks);
        } else {
            throw GeomErr.err();
        }
        return pbreaks;
    }

	/// <summary>
	/// Lays out directly through Layouter.calculatePBreak, with no page cache. It then reports
	/// whether a following page must be laid out again.
	/// </summary>
	private static GeomDocWithFirstDirty doLayoutFirstDirtyPage(TextMetrics tm, ReportWithData rd, PageBreaks pbreaks, GeomDocPage pageNr, selAndPtrsRSCaret caret, bool editHeaderFooter) {

        PageWithNextBreak  layoutPage = Layouter.calculatePBreak(tm, rd, getBreakForPage(pageNr, pbreaks), isFirst(pageNr), true, editHeaderFooter);

        pbreaks = updatePBreaks(layoutPage, pageNr, pbreaks);

        GeomDocWithBreaks geomDoc   = mkGeomDoc(rd, layoutPage.getPage(), pbreaks, pageNr, caret);

        FirstDirtyPageNr firstDirty;

        LBreak next = layoutPage.getLimit().getNext();

        // End means the break list is now complete. A break means the next page may now start
        // somewhere else, so that page becomes the first dirty page. For AfterPBreak(0), integer
        // page 1, the first dirty page becomes 2.
        if (next.isEnd()) {
            firstDirty  = FirstDirtyPageNr.createNone();
        } else if (next.isBreak()) {
             int pageNo = getPageNumberAsInt(pageNr) + 1 ;
             firstDirty = FirstDirtyPageNr.createNumber(pageNo);
        } else {
            throw GeomErr.err();
        }

        GeomDocWithFirstDirty result    = mkGeomDocWithFirstDirty(geomDoc, firstDirty);
        return result;
    }

	/// <summary>
	/// Maps the page variant to the flag calculatePBreak needs. Unknown variants throw.
	/// </summary>
	private static bool isFirst(GeomDocPage pageNr) {
        bool result;
        if (pageNr.isFirst()) {
            result  = true;
        } else if (pageNr.isAfterPBreak()) {
            result  = false;
        } else {
            throw GeomErr.err();
        }
        return result;
    }


    /// <summary>
    /// Header and footer carets carry their own page reference. Only main-content carets are placed
    /// by comparing them with the breaks.
    /// </summary>
    private static GeomDocPage getPageWithCaret(selAndPtrsRSCaret caret, RSLinePtrs breaks) {
        selAndPtrsReportElemPtr kind = caret.getPrefix().getKind();
        GeomDocPage result;
        if (kind.isMainContent()) {
            result  = getPageWithCaret(caret.getPrefix().getPtr(), breaks, caret.getSufix());
        } else if (kind.isFooter())    {
            result  = getPageNo(kind.asFooter(), breaks);
        } else if (kind.isHeader())    {
            result  = getPageNo(kind.asHeader(), breaks);
        } else {
            throw Err.errM(kind);
        }
        return result;
    }

    /// <summary>
    /// An index of -1 means the first page, and an index k gives AfterPBreak(k). A normal header
    /// value n maps to index n-1. With 3 breaks the highest index is 2, so a value of 5 gives 4,
    /// which is reported through GeomErr.inconsistentData and clamped to 2. The last-page pointer
    /// uses the highest index; with no breaks that is -1, the first page.
    /// </summary>
    private static GeomDocPage getPageNo(genrap.reportschema.selAndPtrs.HeadersPtr kind, RSLinePtrs breaks) {
        int maksPageIndex   = breaks.size()-1;
        int pageIndex;
        if (kind.isNormal()) {
            pageIndex   = kind.asNormal()-1;
            if (pageIndex>maksPageIndex) {
               GeomErr.inconsistentData("caret references wrong page no in normal header: "+ pageIndex);
               pageIndex= maksPageIndex;
            }
        } else if (kind.isFirstPage()) {
           pageIndex= -1;
        } else if (kind.isLastPage()) {
           pageIndex= maksPageIndex;
        } else {
            throw Err.errM(kind);
        }
        GeomDocPage result;
        if (pageIndex==-1) {
            result  = GeomDocPage.createFirst();
        } else {
            result  = GeomDocPage.createAfterPBreak(pageIndex);
        }
        return result;
    }

    /// <summary>
    /// Scans the breaks in order and stops at the first one that lies after the caret; the result
    /// is the page opened by the break before it. With breaks b0, b1, b2 and the caret between b1
    /// and b2, the scan stops at 2 and gives AfterPBreak(1). A caret before b0 gives the first
    /// page, and a caret past every break gives AfterPBreak(2).
    /// </summary>
    private static GeomDocPage getPageWithCaret(genrap.reportschema.selAndPtrs.RSContentPtr contPtr, RSLinePtrs breaks, genrap.reportschema.selAndPtrs.RSCaretPtr sufix) {
        int pageNr   = 0;
        bool stop    = false;

        while (pageNr <  breaks.size() && !stop) {
            bool isAfter =  PBreaksCaretComparator.isAfter(breaks.get(pageNr), contPtr, sufix);
            if (isAfter) {
                stop    = true;
            } else {
                pageNr ++;
            }
        }
        GeomDocPage result;
        if (pageNr==0) {
            result  = GeomDocPage.createFirst();
        } else {
            result  = GeomDocPage.createAfterPBreak(pageNr-1);
        }
        return result;
    }

    /// <summary>
    /// The caret is on the page when the break opening the page is not after it, and the break
    /// opening the next page is after it. The first page has no opening break and the last page has
    /// no closing one, so on those pages that side counts as true. The integer passed with each
    /// break is the number of the page that break opens.
    /// </summary>
    private static bool isCaretOnPage(PageBreaks pbreaks, GeomDocPage pageNr, selAndPtrsRSCaret caret) {
        bool TRUE   = true;
        bool fromPageIsBeforeCaret  = false;
        bool toPageIsAfterCaret     = false;
        int toPageNoStart;
        if(pageNr.isFirst()) {
            fromPageIsBeforeCaret   = true;
            toPageNoStart           = 0;
        } else if (pageNr.isAfterPBreak()) {
            RSLinePtr fromPageStart      = pbreaks.getPtrs().get(pageNr.asAfterPBreak());
            toPageNoStart                = pageNr.asAfterPBreak()+1;
            // The XOR with true negates isAfter.
            fromPageIsBeforeCaret        = PBreaksCaretComparator.isAfter(fromPageStart, toPageNoStart, caret) ^ TRUE;
        } else {
            throw GeomErr.err();
        }
        if (toPageNoStart == pbreaks.getPtrs().size()) {
            toPageIsAfterCaret  = true;
        } else {
            RSLinePtr toPageStart   = pbreaks.getPtrs().get(toPageNoStart);
            toPageIsAfterCaret  = PBreaksCaretComparator.isAfter(toPageStart, toPageNoStart+1, caret);
        }

        return fromPageIsBeforeCaret && toPageIsAfterCaret ? true : false;
    }

	private static RSLinePtr getBreakForPage(GeomDocPage pageNr, PageBreaks pbreaks) {
        RSLinePtr result;
        if (pageNr.isFirst()) {
            result  = beginingPageBreak();
        } else if (pageNr.isAfterPBreak()) {
            result  = pbreaks.getPtrs().get(pageNr.asAfterPBreak());
        } else {
            throw GeomErr.err();
        }
        return result;
    }

	/// <summary>
	/// Runs when the page ends the report, so every break after it is dropped. Header limits are
	/// indexed by integer page number and hold one more entry than the breaks. Each break removed
	/// at index j takes limit j+1 with it, and removal runs from the end so earlier indices stay
	/// valid. Example: with 4 breaks and page AfterPBreak(1), breaks 3 and 2 and limits 4 and 3 are
	/// removed, leaving 2 breaks and 3 limits.
	/// </summary>
	private static PageBreaks removeBreaksAfterEnd(GeomDocPage pageNr, HeadersLimit hfLimit, PageBreaks breaks) {

        RSLinePtrs breakPtrs;
        HeadersLimits hfLimits;
        // If the first page is also the last, there are no breaks and only its own limit remains.
        if (pageNr.isFirst()) {
            hfLimits    = HeadersLimits.EMPTY.add(hfLimit);
            breakPtrs   = RSLinePtrs.EMPTY;
        } else if (pageNr.isAfterPBreak()) {
            breakPtrs   = breaks.getPtrs();
            hfLimits    = breaks.getHeadersLimits();
            hfLimits    = hfLimits.put(pageNr.asAfterPBreak()+1, hfLimit);
            int size    = breakPtrs.size();
            if (size>pageNr.asAfterPBreak()) {
                for (int i=size-1; i>pageNr.asAfterPBreak(); i--) {
                    breakPtrs   = breakPtrs.remove(i);
                    hfLimits    = hfLimits.remove(i+1);
                }
            }

        } else {
            throw GeomErr.err();
        }
        return breaks.setPtrs(breakPtrs).setHeadersLimits(hfLimits);
    }

    /// <summary>
    /// at is the integer number of the following page: 1 for the first page and i+2 for
    /// AfterPBreak(i). The break that ends page p is stored at index p, so at-1 is both that
    /// break's index and this page's limit index.
    /// </summary>
    private static PageBreaks insertNewBreak(GeomDocPage pageNr, HeadersLimit hfLimit, RSLinePtr ptr, PageBreaks breaks) {
        int at;
        if (pageNr.isFirst()) {
            at  = 1;
        } else if (pageNr.isAfterPBreak()) {
            at  = pageNr.asAfterPBreak()+2;
        } else {
            throw GeomErr.err();
        }
        breaks  = updateAt(at-1, breaks, hfLimit, ptr);   // -1. -1 down as break start page0
        breaks  = preserveOrder(at, ptr, breaks);
        return breaks;
    }

    /// <summary>
    /// Overwrites the break and the limit at an existing index. Past the end, it appends the break,
    /// sets this page's limit, and appends a copy of that limit so the limits stay one longer than
    /// the breaks.
    /// </summary>
    private static PageBreaks updateAt(int index, PageBreaks breaks, HeadersLimit hfLimit, RSLinePtr ptr) {
        RSLinePtrs breakPtrs= breaks.getPtrs();
        HeadersLimits hfLimits = breaks.getHeadersLimits();
        if (index<breakPtrs.size()) {
            breakPtrs   = breakPtrs.put(index, ptr);
            hfLimits    = hfLimits.put(index, hfLimit);
        } else {
            breakPtrs   = breakPtrs.add(ptr);
            hfLimits    = hfLimits.put(index, hfLimit).add(hfLimit);
        }
        return breaks.setPtrs(breakPtrs).setHeadersLimits(hfLimits);
	}

    /// <summary>
    /// Starting at index start, removes each following break that is at or before the new one, or
    /// that cannot be compared with it. Each removal also takes the limit at start+1. The loop
    /// stops at the first break after the new one, which keeps the list ascending. Example: if the
    /// new break is followed by one before it and then one after it, the first is removed and the
    /// second stops the loop.
    /// </summary>
    private static PageBreaks preserveOrder(int start, RSLinePtr ptr, PageBreaks breaks) {

        bool FALSE = false;
        bool TRUE  = true;

        RSLinePtrs breakPtrs    = breaks.getPtrs();
        HeadersLimits hfLimits  = breaks.getHeadersLimits();

        bool stop   = FALSE;
        while (start < breakPtrs.size() && !stop) {
            java.lang.Boolean isBeforeOrEqual = PBreaksComparator.tryIsBeforeOrEqual(breakPtrs.get(start), ptr);
            if (isBeforeOrEqual == null || isBeforeOrEqual.booleanValue() == TRUE) {
                breakPtrs   = breakPtrs.remove(start);
                hfLimits    = hfLimits.remove(start+1);
            } else {
                stop        = TRUE;
            }
        }
        return breaks.setPtrs(breakPtrs).setHeadersLimits(hfLimits);
    }

    private static GeomDocWithFirstDirty mkGeomDocWithFirstDirty(GeomDocWithBreaks doc, FirstDirtyPageNr dirty) {
        GeomDocWithFirstDirty result   = GeomDocWithFirstDirty.create(doc, dirty);
        return result;
	}

    /// <summary>
    /// Page size is converted to logical pixels with LengthHelper. The page count is the break
    /// count plus one, and the page number is the zero-based integer. Caret placement is tested
    /// against the breaks passed in, which callers have already updated.
    /// </summary>
    private static GeomDocWithBreaks mkGeomDoc(ReportWithData rd, LPage page, PageBreaks pbreaks, GeomDocPage pageNo, selAndPtrsRSCaret caret) {
        PageDim pageSize= rd.getReport().getPageSize();
        int    pageno  = getPageNumberAsInt(pageNo);
        long width      = toLogPx(pageSize.getWidth());
        long height     = toLogPx(pageSize.getHeight());
        GeomDoc geomDocWithoutCaret = GeomDoc.create(width, height, page, pbreaks.getPtrs().size()+1, pageno);
        bool caretOnPage= isCaretOnPage(pbreaks, pageNo, caret);
        GeomDocWithBreaks    geom = GeomDocWithBreaks.create(geomDocWithoutCaret, pbreaks, caretOnPage);
        return geom;
    }


	private static RSLinePtr beginingPageBreak() {
        RSLinePtr result   = RSLinePtr.create(0, LineType.createBeforeElem());
        return result;
    }

	private static long toLogPx(genrap.reportschema.@base.Length length) {
        long result      = LengthHelper.calcLogPx(length);
        return result;
    }

    /// <summary>
    /// The first page is 0 and AfterPBreak(i) is i+1; tryGetPageNumberAsPage converts the other
    /// way.
    /// </summary>
    private static int getPageNumberAsInt(GeomDocPage pageNr) {
        int result;
        if (pageNr.isFirst()) {
            result  = 0;
        } else if (pageNr.isAfterPBreak()) {
            result  = pageNr.asAfterPBreak()+1;
        } else {
            throw GeomErr.err();
        }
        return result;
    }

    /// <summary>
    /// With 2 breaks, 2 gives AfterPBreak(1) and 3 gives null.
    /// </summary>
    public static GeomDocPage tryGetPageNumberAsPage(int page, PageBreaks pbreaks) {
        GeomDocPage result;
        if (page == 0) {
            result  = GeomDocPage.createFirst();
        } else if (page-1 < pbreaks.getPtrs().size()) {
             result = GeomDocPage.createAfterPBreak(page- 1);
        } else {
             result = null;
        }
        return result;
    }

}

}
