/*
 * Steps forward and backward one page at a time from the page of a laid-out document, laying out
 * each neighbouring page when it is asked for. The document and the box cache are replaced after
 * every layout. Each step therefore moves from the page produced last and sees any break changes
 * that layout made. Only main-content carets produce pages; header and footer carets stop the
 * iteration with null.
 */
using TextMetrics = genrap.geom.common.TextMetrics;

using ReportWithData = genrap.geom.intf.types.ReportWithData;

using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;

using GeomDocWithBreaks = genrap.geom.intf.types.GeomDocWithBreaks;
using GeomDocCache = genrap.geom.intf.cache.types.GeomDocCache;
using GeomBoxCache = genrap.geom.intf.cache.types.GeomBoxCache;
using LPageObj = genrap.geom.ldom.intf.LDOM.LPageObj;


using GeomDocPage = genrap.reportschema.GeomDocPage;
using LPageObjImpl = genrap.geom.ldom.impl.LPageObjImpl;
using ReportElemPtr = genrap.reportschema.selAndPtrs.ReportElemPtr;



using Err = ocean.common.Err;

namespace genrap.geom.pbreaks {

public class PBreaksPagesIterator {

    private readonly TextMetrics tm;
    private readonly ReportWithData rd;
    private readonly RSCaret caret;

    /// <summary>
    /// The current document with its break list, and the cache handed to the next layout. Both are
    /// replaced together after each page.
    /// </summary>
    private GeomDocWithBreaks   gc;
    private GeomBoxCache        cache;

	public PBreaksPagesIterator(TextMetrics tm, ReportWithData rd, RSCaret caret, GeomDocWithBreaks gc, GeomBoxCache cache) {
	    this.tm     = tm;
	    this.cache  = cache;
        this.rd    = rd;
	    this.caret = caret;
	    this.gc    = gc;
    }


    /// <summary>
    /// The current integer page p equals the index of the break that opens page p+1. On page 0 with
    /// 2 breaks, the next page is AfterPBreak(0). On the last page, p equals the break count and
    /// null is returned.
    /// </summary>
    private GeomDocPage tryGetNextGeomDocPage() {
        int  gp = gc.getGeomDoc().getPageNumber();
        int  g = gp;
        GeomDocPage result;
        if (g < gc.getPbreaks().getPtrs().size()) {
             result = GeomDocPage.createAfterPBreak(g);
        } else {
            result  = null;
        }
        return result;
    }

    /// <summary>
    /// Page p is opened by break p-1, so the previous page is opened by break p-2. From page 3 that
    /// gives AfterPBreak(1). From page 1 the index is -1, which gives the first page, and page 0
    /// has no previous page.
    /// </summary>
    private GeomDocPage tryGetPrevGeomDocPage() {
        int  gp = gc.getGeomDoc().getPageNumber();
        GeomDocPage result;
        if (gp == 0) {
             result = null;
        } else {
            int  g = gp - 2;
            if (g >= 0) {
                 result =GeomDocPage.createAfterPBreak(g);
            } else {
                 result =GeomDocPage.createFirst();
            }
        }
        return result;
    }

	public virtual LPageObj tryGetNextPage() {
	    PBreaksPagesIterator _ip_ =  this;
	    GeomDocPage nextPage = _ip_.tryGetNextGeomDocPage();
	    LPageObj result;
        if (nextPage == null) {
            result  = null;
        } else {
            result  = _ip_.tryGetLPageObj(nextPage);
        }
        return result;
    }
	public virtual LPageObj tryGetPrevPage() {
	    PBreaksPagesIterator _ip_ =  this;
	    GeomDocPage prevPage = _ip_.tryGetPrevGeomDocPage();
	    LPageObj result;
        if (prevPage == null) {
            result  = null;
        } else {
            result  = _ip_.tryGetLPageObj(prevPage);
        }
        return result;
    }

	/// <summary>
	/// Lays the page out with header and footer editing turned off, and moves the iterator's state
	/// onto that page. Caret kinds other than main content, header or footer throw.
	/// </summary>
	private LPageObj tryGetLPageObj(GeomDocPage pageNo) {
	    ReportElemPtr kind    = this.caret.getPrefix().getKind();
	    LPageObj result;

        if (kind.isMainContent()) {
            GeomDocCache pageCache= PBreaksLayouter.layoutPage(tm, rd, gc.getPbreaks(), pageNo, this.caret, false, cache);
            gc         = pageCache.getDoc();
            cache       = pageCache.getCache();
            result      = new LPageObjImpl(rd, gc.getGeomDoc());
        } else if (kind.isFooter())    {
            result      = null;
        } else if (kind.isHeader())    {
            result      = null;
        } else {
            throw Err.errM(kind);
        }
        return result;
    }
}

}
