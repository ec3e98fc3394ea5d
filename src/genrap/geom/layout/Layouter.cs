/*
 * Lays out one report page and reports where the next page starts. Three static entry points build
 * a Layouter with a page-number expression environment and an element layouter. layoutPage then
 * picks the header/footer kind and lays out header, footer and body. Header height is capped from
 * the free page height, the footer gets what remains below the header, and the body gets what
 * remains after both, unless a PageLimit from an earlier pass fixes those heights and the expected
 * break. When the body reaches the report end and last-page headers apply, header and footer are
 * laid out again around the same body, and finally every region is moved to absolute page
 * coordinates.
 */
using System;
using genrap.geom.layout.@base;
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.rdom.intf;
using genrap.geom.intf.types;
using genrap.geom.layout.typeset;
using genrap.geom.layout.types;
using genrap.geom.intf.cache.layout.types;
using genrap.geom.data.expr;
using genrap.geom.data.formating;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using static genrap.geom.rdom.intf.RDOM;



namespace genrap.geom.layout
{
    /// <summary>
    /// Holds the settings for one page; instances are created only by the static entry points and
    /// each lays out a single page.
    /// </summary>
    public class Layouter : Object
    {
        /// <summary>
        /// Page number and page count given to the expression environment when only the break is
        /// sought, so page-number fields still evaluate.
        /// </summary>
        private const int DEF_PAGES_COUNTER = 22;

        private const int DEF_PAGE_NUM = 22;

        /// <summary>
        /// Largest share of the free page height a header may take; used by calcInitialHeaderSpace.
        /// </summary>
        private const double MAX_HEADER_FRACT = 0.8;

        private readonly TextMetrics _tm;

        private readonly RDOM.ReportRoot _root;

        /// <summary>
        /// When true, headers and footers with no elements still count as present (see
        /// isHFVisible).
        /// </summary>
        private readonly bool _editHeaderFooter;

        /// <summary>
        /// Position in the report content where this page's body starts.
        /// </summary>
        private readonly RSLinePtr _start;

        private readonly bool _showHidden;

        /// <summary>
        /// Limits from an earlier layout of this page; when set, header and footer heights come
        /// from it and the body must end at its stored break.
        /// </summary>
        private readonly PageLimit _limitOrNull;

        private readonly ElemLayouter _elemLayouter;

        /// <summary>
        /// One-based page number; normal header/footer selection uses pageNo - 1.
        /// </summary>
        private readonly int _pageNo;

        /// <summary>
        /// Finds where a page ends, measuring sizes only, with hidden content shown and no earlier
        /// limit; the returned PageLimit carries the break and the header and footer heights.
        /// </summary>
        public static PageWithNextBreak calculatePBreak(TextMetrics tm, ReportWithData rd, RSLinePtr start, bool isFirstPage,
            bool showHidden, bool editHeaderFooter)
        {
            Layouter layouter = new Layouter(tm, rd, start, showHidden, DEF_PAGE_NUM, DEF_PAGES_COUNTER, null,
                ElemLayouterFactory.createSizeOnly(), editHeaderFooter);
            PageWithNextBreak result = layouter.layoutPage(isFirstPage);

            return result;
        }

        /// <summary>
        /// Printing layout: hidden content is left out, header/footer editing is off, and only page
        /// 1 uses first-page headers.
        /// </summary>
        public static PageWithNextBreak layoutPageForPrinting(TextMetrics tm, ReportWithData rd, RSLinePtr start, int pageNo,
            int pagesCount, PageLimit limitOrNull)
        {
            bool isFirstPage = pageNo == 1;

            Layouter layouter = new Layouter(tm, rd, start, false, pageNo, pagesCount, limitOrNull,
                ElemLayouterFactory.createSimple(), false);
            PageWithNextBreak result = layouter.layoutPage(isFirstPage);

            return result;
        }

        /// <summary>
        /// Same as layoutPageForPrinting, but with the caller's element layouter and with hidden
        /// content shown.
        /// </summary>
        public static PageWithNextBreak layoutPageWithCache(TextMetrics tm, ReportWithData rd, RSLinePtr start, int pageNo,
            int pagesCount, PageLimit limitOrNull, ElemLayouter elem, bool editHeaderFooter)
        {
            bool isFirstPage = pageNo == 1;

            Layouter layouter = new Layouter(tm, rd, start, true, pageNo, pagesCount, limitOrNull, elem, editHeaderFooter);
            PageWithNextBreak result = layouter.layoutPage(isFirstPage);

            return result;
        }

        private Layouter(TextMetrics tm, ReportWithData rd, RSLinePtr start, bool showHidden, int pageNo,
            int pagesCount,
            PageLimit limitOrNull,
            ElemLayouter elemLayouter,
            bool editHeaderFooter)
        {
            _tm = tm;
            _editHeaderFooter = editHeaderFooter;
            _start = start;
            _showHidden = showHidden;
            _limitOrNull = limitOrNull;
            _elemLayouter = elemLayouter;
            _pageNo = pageNo;

            // The report tree is built over the data with this page's number and count, so fields
            // showing them evaluate for this page.
            ExprEnv env = ExprEnv.createPage(pageNo, pagesCount);

            _root = new genrap.geom.rdom.@base.Report(rd, env).getRoot();
        }

        /// <summary>
        /// The first pass uses first or normal headers. If the body ends the report and last-page
        /// headers apply, header and footer are rebuilt around the unchanged body. The
        /// header/footer limit is taken afterwards, so the returned PageLimit reflects the headers
        /// actually placed.
        /// </summary>
        private PageWithNextBreak layoutPage(bool isFirstPage)
        {
            HeadersSimpleKind hfKind = figureHFKind(isFirstPage);
            PageAndBreak pageAndBreak = layoutPage(hfKind);

            if (includeLastPageHF(pageAndBreak.getNextBreak(), _root, isFirstPage))
            {
                pageAndBreak = relayoutLastPage(pageAndBreak.getPage().getContent());
            }

            LPage page = pageAndBreak.getPage();

            HeadersLimit hfLimit = createHFLimit(page.tryGetHeader(), page.tryGetFooter(), _limitOrNull);
            page = updatePositions(page, _root.getRS(), hfLimit);
            PageLimit pageLimit = PageLimit.create(pageAndBreak.getNextBreak(), hfLimit);

            PageWithNextBreak result = PageWithNextBreak.create(page, pageLimit);

            return result;
        }

        /// <summary>
        /// The header gets space first, the footer gets what lies below the header, and the body
        /// gets the page minus margins widened to cover both. With a limit set, the stored heights
        /// size each part and the body is given the stored break as its end.
        /// </summary>
        private PageAndBreak layoutPage(HeadersSimpleKind hfKind)
        {
            ReportSchema rpt = _root.getRS();

            ContentRgn headerOrNull = tryLayoutHeader(hfKind, calcInitialHeaderSpace(rpt, _limitOrNull, 0L));
            ContentRgn footerOrNull = tryLayoutFooter(hfKind, calcInitialFooterSpace(rpt, headerOrNull, _limitOrNull, 0L));
            HeadersLimit hfLimit = createHFLimit(headerOrNull, footerOrNull, _limitOrNull);

            LayDim dim = new LayDim(_tm, calcInitialPageSpace(rpt, hfLimit), rpt.getDefHTabSize());

            LBreak breakOrNull = (_limitOrNull == null) ? null : _limitOrNull.getNext();
            SingleContentRgn resultNoHF = layoutContent(_root.getContent(), dim, _start, breakOrNull, _elemLayouter, _showHidden);

            // A body that ends anywhere other than the stored break makes the stored limit
            // invalid, so layout fails here instead of returning a different page.
            ensureBreakMatches(breakOrNull, resultNoHF.getNextBreak());
            LPage page = LPage.create(resultNoHF.getContent(), headerOrNull, footerOrNull);

            return PageAndBreak.create(page, resultNoHF.getNextBreak());
        }

        private void ensureBreakMatches(LBreak expectedBreakOrNull, LBreak resultBreak)
        {
            if ((expectedBreakOrNull != null) && (!expectedBreakOrNull.eq(resultBreak)))
            {
                throw GeomErr.err("Incorrect page break.");
            }
        }

        /// <summary>
        /// The body height is passed as reserved place, so last-page headers and footers get only
        /// the room the body leaves; the break here is always the report end.
        /// </summary>
        private PageAndBreak relayoutLastPage(ContentRgn mainContent)
        {
            ReportSchema rpt = _root.getRS();

            HeadersSimpleKind hfKind = HeadersSimpleKind.createLast();
            long contentH = mainContent.getH();
            ContentRgn headerOrNull = tryLayoutHeader(hfKind, calcInitialHeaderSpace(rpt, _limitOrNull, contentH));
            ContentRgn footerOrNull = tryLayoutFooter(hfKind, calcInitialFooterSpace(rpt, headerOrNull, _limitOrNull, contentH));

            LPage page = LPage.create(mainContent, headerOrNull, footerOrNull);
            return PageAndBreak.create(page, LBreak.createEnd());
        }

        /// <summary>
        /// True only when this page ends the report and last-page headers exist; on the first page
        /// no first-page headers may exist as well, so a single-page report with first-page headers
        /// keeps them.
        /// </summary>
        private static bool includeLastPageHF(LBreak lbr, RDOM.ReportRoot root, bool isFirstPage)
        {
            bool dummy = true;

            bool hasLastHF = root.hasHeaders(HeadersPtr.createLastPage());
            bool hasFirstHF = root.hasHeaders(HeadersPtr.createFirstPage());

            return isLastPage(lbr) && hasLastHF && (isFirstPage ? (!hasFirstHF) : dummy);
        }

        /// <summary>
        /// A break means more pages follow, and an end means this page is the last; any other break
        /// kind is an error.
        /// </summary>
        private static bool isLastPage(LBreak lbr)
        {
            if (lbr.isBreak()) return false;
            if (lbr.isEnd()) return true;
            throw GeomErr.errM(lbr);
        }

        private static HeadersSimpleKind figureHFKind(bool isFirstPage)
        {
            return isFirstPage ? HeadersSimpleKind.createFirst() : HeadersSimpleKind.createNormal();
        }

        private ContentRgn tryLayoutHeader(HeadersSimpleKind hfKind, LaySpace space)
        {
            Layouter.HeadersGetter getter = new HeaderGetter(this);
            return tryLayoutHF(_root, getter, hfKind, space);
        }

        private ContentRgn tryLayoutFooter(HeadersSimpleKind hfKind, LaySpace space)
        {
            Layouter.HeadersGetter getter = new FooterGetter(this);
            return tryLayoutHF(_root, getter, hfKind, space);
        }

        private ContentRgn tryLayoutHF(RDOM.ReportRoot root, Layouter.HeadersGetter getter, HeadersSimpleKind hfKind, LaySpace space)
        {
            // Normal headers are selected by zero-based page index.
            ContentNode node = tryGetHF(getter, hfKind, _editHeaderFooter, _pageNo - 1);

            ContentRgn result;

            if (node != null)
            {
                LayDim dim = new LayDim(_tm, space, root.getRS().getDefHTabSize());

                // Header and footer content always starts at its first line and has no forced
                // break.
                result = layoutContent(node, dim, RSLinePtr.create(0, LineType.createBeforeElem()), null, _elemLayouter, _showHidden).getContent();
            }
            else
            {
                result = null;
            }

            return result;
        }

        private static SingleContentRgn layoutContent(ContentNode node, LayDim dim, RSLinePtr start, LBreak nextBreakOrNull,
            ElemLayouter elemLayouter, bool showHidden)
        {
            // Each region must start on an empty page space.
            GeomErr.ensure(dim.getSpace().getIsEmptyPage());

            SingleContentRgn result = ContentLayouter.tryLayoutContent(node, dim, ContentSelAccessor.createEmpty(), start, nextBreakOrNull,
                elemLayouter, showHidden);

            GeomErr.errN(result);

            return result;
        }

        /// <summary>
        /// Looks up the exact kind first. A missing first-page header falls back to the normal one
        /// for this page, while a missing last or normal one stays null. Example: page 1 with no
        /// first-page header uses normal index 0.
        /// </summary>
        private static ContentNode tryGetHF(Layouter.HeadersGetter getter, HeadersSimpleKind hfKind, bool editHeaderFooter,
            int pageNo)
        {
            ContentNode node = getter.tryGetHF(convert(hfKind, pageNo));

            if (node == null)
            {
                if (hfKind.isFirst())
                {
                    node = getter.tryGetHF(HeadersPtr.createNormal(pageNo));
                }
                else if (!hfKind.isLast() && !hfKind.isNormal())
                {
                    throw GeomErr.errM(hfKind);
                }
            }

            return isHFVisible(node, editHeaderFooter) ? node : null;
        }

        private static HeadersPtr convert(HeadersSimpleKind hfKind, int pageNo)
        {
            if (hfKind.isFirst())
            {
                return HeadersPtr.createFirstPage();
            }
            else if (hfKind.isLast())
            {
                return HeadersPtr.createLastPage();
            }
            else if (hfKind.isNormal())
            {
                return HeadersPtr.createNormal(pageNo);
            }
            else
            {
                throw GeomErr.errM(hfKind);
            }
        }

        /// <summary>
        /// A header or footer without elements is dropped unless editing, so it takes no height.
        /// </summary>
        private static bool isHFVisible(ContentNode nodeOrNull, bool editHeaderFooter)
        {
            return (nodeOrNull != null && (editHeaderFooter || nodeOrNull.getRS().getElems().size() > 0));
        }

        /// <summary>
        /// Without a limit the heights are those of the laid-out regions, or zero if absent; with a
        /// limit the stored heights are used even when the regions differ.
        /// </summary>
        private static HeadersLimit createHFLimit(ContentRgn headerOrNull, ContentRgn footerOrNull, PageLimit limitOrNull)
        {
            long headerH = 0, footerH = 0;

            if (limitOrNull == null)
            {
                headerH = (headerOrNull == null) ? 0L : headerOrNull.getH();
                footerH = (footerOrNull == null) ? 0L : footerOrNull.getH();
            }
            else
            {
                headerH = limitOrNull.getHeadersLimit().getHeaderH();
                footerH = limitOrNull.getHeadersLimit().getFooterH();
            }

            HeadersLimit result = HeadersLimit.create(headerH, footerH);

            return result;
        }

        /// <summary>
        /// The header sits at the top edge space. The footer bottom sits at the page height minus
        /// the bottom edge space. The body starts at the top margin or below the header, whichever
        /// is lower. Example: page 1100, bottom space 40 and footer height 60 put the footer at y
        /// 1000.
        /// </summary>
        private static LPage updatePositions(LPage page, ReportSchema rpt, HeadersLimit hfLimit)
        {
            RSMargin margin = rpt.getMargin();

            long pdX = toLogPx(margin.getLeft());

            long headerTopSpace = toLogPx(rpt.getHeaders().getTopSpace());

            ContentRgn footerOrNull = page.tryGetFooter();

            if (footerOrNull != null)
            {
                long pageHeight = toLogPx(rpt.getPageSize().getHeight());
                long footerBottomSpace = toLogPx(rpt.getHeaders().getBottomSpace());
                long y = pageHeight - footerBottomSpace - hfLimit.getFooterH();
                page = page.setFooter(updateXY(footerOrNull, pdX, y));
            }

            ContentRgn headerOrNull = page.tryGetHeader();

            if (headerOrNull != null)
            {
                page = page.setHeader(updateXY(headerOrNull, pdX, headerTopSpace));
            }

            long marginTop = toLogPx(rpt.getMargin().getTop());
            long y2 = calcMargin(marginTop, hfLimit.getHeaderH(), headerTopSpace);
            page = page.setContent(updateXY(page.getContent(), pdX, y2));

            return page;
        }

        private static ContentRgn updateXY(ContentRgn rgn, long x, long y)
        {
            return rgn.setX(x).setY(y);
        }

        /// <summary>
        /// The footer gets the page height minus the bottom edge space, the top taken by the header
        /// (at least the top margin) and the reserved place. Example: page 1000, bottom space 30,
        /// top margin 50, header 80 at top space 20 (giving 100), nothing reserved gives 870.
        /// </summary>
        private static LaySpace calcInitialFooterSpace(ReportSchema rpt, ContentRgn headerOrNull, PageLimit limitOrNull,
            long reservedPlace)
        {
            long footerH;

            if (limitOrNull == null)
            {
                long headerTopSpace = toLogPx(rpt.getHeaders().getTopSpace());
                long headerH = (headerOrNull == null) ? 0L : headerOrNull.getH();
                long marginTop = toLogPx(rpt.getMargin().getTop());
                headerH = calcMargin(marginTop, headerH, headerTopSpace);
                long footerBottomSpace = toLogPx(rpt.getHeaders().getBottomSpace());
                long pageHeight = toLogPx(rpt.getPageSize().getHeight());
                footerH = pageHeight - (footerBottomSpace + headerH + reservedPlace);
            }
            else
            {
                footerH = limitOrNull.getHeadersLimit().getFooterH();
            }

            return LaySpace.create(getPageWidthLogPx(rpt), footerH, true);
        }

        /// <summary>
        /// The header may use at most MAX_HEADER_FRACT of the page height minus reserved place, top
        /// edge space and bottom margin. Example: 1000 - 0 - 20 - 50 = 930, times 0.8 gives 744.
        /// </summary>
        private static LaySpace calcInitialHeaderSpace(ReportSchema rpt, PageLimit limitOrNull, long reservedPlace)
        {
            long headerH;

            if (limitOrNull == null)
            {
                long headerTopSpace = toLogPx(rpt.getHeaders().getTopSpace());
                long pageHeight = toLogPx(rpt.getPageSize().getHeight());
                long marginBottom = toLogPx(rpt.getMargin().getBottom());
                headerH = com.ms.vjsharp.util.Utilities.doubleToLong(MAX_HEADER_FRACT * (pageHeight - reservedPlace - headerTopSpace - marginBottom));
            }
            else
            {
                headerH = limitOrNull.getHeadersLimit().getHeaderH();
            }

            return LaySpace.create(getPageWidthLogPx(rpt), headerH, true);
        }

        /// <summary>
        /// Body height is the page height minus the top and bottom margins, each widened to cover
        /// its header or footer; it is clamped to zero when they overlap.
        /// </summary>
        private static LaySpace calcInitialPageSpace(ReportSchema rpt, HeadersLimit hfLimit)
        {
            long marginTop = toLogPx(rpt.getMargin().getTop());
            long headerTopSpace = toLogPx(rpt.getHeaders().getTopSpace());
            long topMargin = calcMargin(marginTop, hfLimit.getHeaderH(), headerTopSpace);

            long marginBottom = toLogPx(rpt.getMargin().getBottom());
            long footerBottomSpace = toLogPx(rpt.getHeaders().getBottomSpace());
            long bottomMargin = calcMargin(marginBottom, hfLimit.getFooterH(), footerBottomSpace);

            long pageHeight = toLogPx(rpt.getPageSize().getHeight());
            long pageH = pageHeight - topMargin - bottomMargin;

            if (pageH < 0) pageH = 0;

            LaySpace result = LaySpace.create(getPageWidthLogPx(rpt), pageH, true);

            return result;
        }

        /// <summary>
        /// Usable width between the left and right margins, shared by header, footer and body.
        /// </summary>
        private static long getPageWidthLogPx(ReportSchema rpt)
        {
            long pdW = toLogPx(rpt.getPageSize().getWidth());
            long marginLeft = toLogPx(rpt.getMargin().getLeft());
            long marginRight = toLogPx(rpt.getMargin().getRight());
            long pgW = pdW - marginLeft - marginRight;

            return pgW;
        }

        /// <summary>
        /// With no header or footer the plain margin applies; otherwise the larger of the margin
        /// and edge space plus height. Example: margin 50, edge 20, height 80 gives 100.
        /// </summary>
        private static long calcMargin(long margin, long hf, long edgeSpace)
        {
            long result = (hf == 0L) ? margin : MathHelper.max(margin, (edgeSpace + hf));
            return result;
        }

        private static long toLogPx(Length length)
        {
            long result = LengthHelper.calcLogPx(length);
            return result;
        }

        /// <summary>
        /// HeaderGetter and FooterGetter let tryLayoutHF run the same lookup for either headers or
        /// footers of the owner's report root.
        /// </summary>
        private class HeaderGetter : HeadersGetter
        {
            private readonly Layouter _owner;

            public HeaderGetter(Layouter owner)
            {
                _owner = owner;
            }

            public ContentNode tryGetHF(HeadersPtr kind)
            {
                return _owner._root.tryGetHeader(kind);
            }
        }

        private class FooterGetter : HeadersGetter
        {
            private readonly Layouter _owner;

            public FooterGetter(Layouter owner)
            {
                _owner = owner;
            }

            public ContentNode tryGetHF(HeadersPtr kind)
            {
                return _owner._root.tryGetFooter(kind);
            }
        }

        private interface HeadersGetter
        {
            ContentNode tryGetHF(HeadersPtr kind);
        }
    }
}
