using System;
using Dalnerix.Common.Collections.XmlCollections;
using genrap.geom.common;
using Dalnerix.Genrap.Kernel.Geom.GeomDoc;
using Dalnerix.Genrap.Kernel.Geom.Halfway.RDom;
using genrap.geom.intf.types;
using genrap.geom.layout.typeset;



namespace genrap.geom.layout
{
    public class Layouter : Object
    {
        private const int DEF_PAGES_COUNTER = 22;

        private const int DEF_PAGE_NUM = 22;

        private const double MAX_HEADER_FRACT = 0.8;

        private readonly TextMetrics _tm;

        private readonly Dalnerix.Genrap.Kernel.Geom.Halfway.RDom.Intf.RDOM.ReportRoot _root;

        private readonly bool _editHeaderFooter;

        private readonly RSLinePtr _start;

        private readonly bool _showHidden;

        private readonly PageLimit _limitOrNull;

        private readonly Dalnerix.Genrap.Kernel.Geom.Layout.Base.ElemLayouter _elemLayouter;

        private readonly int _pageNo;

        public static PageWithNextBreak CalculatePBreak(TextMetrics tm, ReportWithData rd, RSLinePtr start, bool isFirstPage,
            bool showHidden, bool editHeaderFooter)
        {
            // Page number and count are fixed placeholders here because this call only measures
            // where the break falls, using a size-only element layouter; any page-number field is
            // sized with these values rather than the real ones.
            Layouter layouter = new Layouter(tm, rd, start, showHidden, DEF_PAGE_NUM, DEF_PAGES_COUNTER, null,
                Base.ElemLayouterFactory.CreateSizeOnly(), editHeaderFooter);
            PageWithNextBreak result = layouter.LayoutPage(isFirstPage);

            return result;
        }

        public static PageWithNextBreak LayoutPageForPrinting(TextMetrics tm, ReportWithData rd, RSLinePtr start, int pageNo,
            int pagesCount, PageLimit limitOrNull)
        {
            bool isFirstPage = pageNo == 1;

            Layouter layouter = new Layouter(tm, rd, start, false, pageNo, pagesCount, limitOrNull,
                Base.ElemLayouterFactory.CreateSimple(), false);
            PageWithNextBreak result = layouter.LayoutPage(isFirstPage);

            return result;
        }

        public static PageWithNextBreak LayoutPageWithCache(TextMetrics tm, ReportWithData rd, RSLinePtr start, int pageNo,
            int pagesCount, PageLimit limitOrNull, Base.ElemLayouter elem, bool editHeaderFooter)
        {
            bool isFirstPage = pageNo == 1;

            Layouter layouter = new Layouter(tm, rd, start, true, pageNo, pagesCount, limitOrNull, elem, editHeaderFooter);
            PageWithNextBreak result = layouter.LayoutPage(isFirstPage);

            return result;
        }

        private Layouter(TextMetrics tm, ReportWithData rd, RSLinePtr start, bool showHidden, int pageNo,
            int pagesCount,
            PageLimit limitOrNull,
            Base.ElemLayouter elemLayouter,
            bool editHeaderFooter)
        {
            _tm = tm;
            _editHeaderFooter = editHeaderFooter;
            _start = start;
            _showHidden = showHidden;
            _limitOrNull = limitOrNull;
            _elemLayouter = elemLayouter;
            _pageNo = pageNo;

            ExprEnv env = ExprEnv.CreatePage(pageNo, pagesCount);

            _root = new Halfway.RDom.Base.Report(rd, env).Root;
        }

        private PageWithNextBreak LayoutPage(bool isFirstPage)
        {
            HeadersSimpleKind hfKind = FigureHFKind(isFirstPage);
            PageAndBreak pageAndBreak = LayoutPage(hfKind);

            // When the normal layout reaches the end of the report, the page is laid out again
            // with the last-page header and footer, keeping the already laid out content and its
            // height.
            if (IncludeLastPageHF(pageAndBreak.NextBreak, _root, isFirstPage))
            {
                pageAndBreak = RelayoutLastPage(pageAndBreak.Page.Content);
            }

            LPage page = pageAndBreak.Page;

            // Positions are computed only after the final header and footer are chosen, so a
            // last-page relayout shifts the content by the heights actually used.
            HeadersLimit hfLimit = CreateHFLimit(page.TryGetHeader(), page.TryGetFooter(), _limitOrNull);
            page = UpdatePositions(page, _root.RS, hfLimit);
            PageLimit pageLimit = PageLimit.Create(pageAndBreak.NextBreak, hfLimit);

            PageWithNextBreak result = PageWithNextBreak.Create(page, pageLimit);

            return result;
        }

        private PageAndBreak LayoutPage(HeadersSimpleKind hfKind)
        {
            ReportSchema rpt = _root.RS;

            // The header is laid out first because the space left for the footer depends on the
            // header's height.
            ContentRgn headerOrNull = TryLayoutHeader(hfKind, CalcInitialHeaderSpace(rpt, _limitOrNull, 0L));
            ContentRgn footerOrNull = TryLayoutFooter(hfKind, CalcInitialFooterSpace(rpt, headerOrNull, _limitOrNull, 0L));
            HeadersLimit hfLimit = CreateHFLimit(headerOrNull, footerOrNull, _limitOrNull);

            LayDim dim = new LayDim(_tm, CalcInitialPageSpace(rpt, hfLimit), rpt.GetDefHTabSize());

            // With a limit from an earlier pass, the content must stop at the same break it
            // stopped at before; EnsureBreakMatches throws if it does not.
            LBreak breakOrNull = (_limitOrNull == null) ? null : _limitOrNull.GetNext();
            SingleContentRgn resultNoHF = LayoutContent(_root.Content, dim, _start, breakOrNull, _elemLayouter, _showHidden);

            EnsureBreakMatches(breakOrNull, resultNoHF.NextBreak);
            LPage page = LPage.Create(resultNoHF.Content, headerOrNull, footerOrNull);

            PageAndBreak result = PageAndBreak.Create(page, resultNoHF.NextBreak);
            return result;
        }

        private void EnsureBreakMatches(LBreak expectedBreakOrNull, LBreak resultBreak)
        {
            // A null expected break means no earlier pass exists, so any resulting break is
            // accepted.
            if ((expectedBreakOrNull != null) && (!expectedBreakOrNull.Eq(resultBreak)))
            {
                throw GeomErr.Err("Incorrect page break.");
            }
        }

        /// <summary>
        /// Reserves the existing content height when sizing the header and footer, so the last-page
        /// variants fit around content that does not move; the break is always the end of the
        /// report.
        /// </summary>
        private PageAndBreak RelayoutLastPage(ContentRgn mainContent)
        {
            ReportSchema rpt = _root.RS;

            HeadersSimpleKind hfKind = HeadersSimpleKind.CreateLast();
            long contentH = mainContent.H;
            ContentRgn headerOrNull = TryLayoutHeader(hfKind, CalcInitialHeaderSpace(rpt, _limitOrNull, contentH));
            ContentRgn footerOrNull = TryLayoutFooter(hfKind, CalcInitialFooterSpace(rpt, headerOrNull, _limitOrNull, contentH));

            LPage page = LPage.Create(mainContent, headerOrNull, footerOrNull);
            PageAndBreak result = PageAndBreak.Create(page, LBreak.CreateEnd());
            return result;
        }

        private static bool IncludeLastPageHF(LBreak lbr, Halfway.RDom.Intf.RDOM.ReportRoot root, bool isFirstPage)
        {
            // Always true, so a page that is not the first needs only the last-page condition and
            // a last-page header or footer.
            bool dummy = true;

            bool hasLastHF = root.HasHeaders(HeadersPtr.CreateLastPage());
            bool hasFirstHF = root.HasHeaders(HeadersPtr.CreateFirstPage());

            // On the first page the last-page variant is used only when no first-page variant
            // exists, so a single-page report with both keeps its first-page header and footer.
            return IsLastPage(lbr) && hasLastHF && (isFirstPage ? (!hasFirstHF) : dummy);
        }

        private static bool IsLastPage(LBreak lbr)
        {
            // Any break that is neither a page break nor the end of the report is treated as an
            // internal error.
            if (lbr.IsBreak()) return false;
            if (lbr.IsEnd()) return true;
            throw GeomErr.ErrM((object) lbr);
        }

        private static HeadersSimpleKind FigureHFKind(bool isFirstPage)
        {
            return isFirstPage ? HeadersSimpleKind.CreateFirst() : HeadersSimpleKind.CreateNormal();
        }

        private ContentRgn TryLayoutHeader(HeadersSimpleKind hfKind, LaySpace space)
        {
            Layouter.HeadersGetter getter = new HeaderGetter(this);
            ContentRgn result = TryLayoutHF(_root, getter, hfKind, space);
            return result;
        }

        private ContentRgn TryLayoutFooter(HeadersSimpleKind hfKind, LaySpace space)
        {
            Layouter.HeadersGetter getter = new FooterGetter(this);
            ContentRgn result = TryLayoutHF(_root, getter, hfKind, space);
            return result;
        }

        private ContentRgn TryLayoutHF(Halfway.RDom.Intf.RDOM.ReportRoot root, Layouter.HeadersGetter getter, HeadersSimpleKind hfKind, LaySpace space)
        {
            // Page numbers are passed zero-based to the header and footer lookup.
            ContentNode node = TryGetHF(getter, hfKind, _editHeaderFooter, _pageNo - 1);

            ContentRgn result;

            if (node != null)
            {
                LayDim dim = new LayDim(_tm, space, root.RS.GetDefHTabSize());

                // Headers and footers always start from their first line and have no forced break,
                // since they never continue across pages.
                result = LayoutContent(node, dim, RSLinePtr.Create(0, LineType.CreateBeforeElem()), null, _elemLayouter, _showHidden).Content;
            }
            else
            {
                result = null;
            }

            return result;
        }

        private static SingleContentRgn LayoutContent(ContentNode node, LayDim dim, RSLinePtr start, LBreak nextBreakOrNull,
            Base.ElemLayouter elemLayouter, bool showHidden)
        {
            GeomErr.Ensure(dim.IsEmptyPage());

            SingleContentRgn result = Layout.Base.ContentLayouter.TryLayoutContent(node, dim, ContentSelAccessor.CreateEmpty(), start, nextBreakOrNull,
                elemLayouter, showHidden);

            GeomErr.ErrN(result);

            return result;
        }

        private static ContentNode TryGetHF(Layouter.HeadersGetter getter, HeadersSimpleKind hfKind, bool editHeaderFooter,
            int pageNo)
        {
            // A missing first-page variant falls back to the normal header or footer for this
            // page; a missing last-page or normal variant simply leaves no header or footer.
            ContentNode node = getter.TryGetHF(Convert(hfKind, pageNo));

            if (node == null)
            {
                if (hfKind.IsFirst())
                {
                    node = getter.TryGetHF(HeadersPtr.CreateNormal(pageNo));
                }
                else if (!hfKind.IsLast() && !hfKind.IsNormal())
                {
                    throw GeomErr.ErrM((object) hfKind);
                }
            }

            ContentNode result = IsHFVisible(node, editHeaderFooter) ? node : null;
            return result;
        }

        private static HeadersPtr Convert(HeadersSimpleKind hfKind, int pageNo)
        {
            if (hfKind.IsFirst())
            {
                return HeadersPtr.CreateFirstPage();
            }
            else if (hfKind.IsLast())
            {
                return HeadersPtr.CreateLastPage();
            }
            else if (hfKind.IsNormal())
            {
                return HeadersPtr.CreateNormal(pageNo);
            }
            else
            {
                throw GeomErr.ErrM((object) hfKind);
            }
        }

        private static bool IsHFVisible(ContentNode nodeOrNull, bool editHeaderFooter)
        {
            // An empty header or footer is dropped unless header and footer editing is on, so it
            // takes no space on the page and can still be edited when it does.
            bool result = (nodeOrNull != null && (editHeaderFooter || nodeOrNull.RS.GetElems().Size() > 0));
            return result;
        }

        private static HeadersLimit CreateHFLimit(ContentRgn headerOrNull, ContentRgn footerOrNull, PageLimit limitOrNull)
        {
            long headerH = 0, footerH = 0;

            // A given limit overrides the measured heights, so every layout pass for this page
            // uses the same header and footer heights.
            if (limitOrNull == null)
            {
                headerH = (headerOrNull == null) ? 0L : headerOrNull.H;
                footerH = (footerOrNull == null) ? 0L : footerOrNull.H;
            }
            else
            {
                headerH = limitOrNull.HeadersLimit.HeaderH;
                footerH = limitOrNull.HeadersLimit.FooterH;
            }

            HeadersLimit result = HeadersLimit.Create(headerH, footerH);

            return result;
        }

        private static LPage UpdatePositions(LPage page, ReportSchema rpt, HeadersLimit hfLimit)
        {
            RSMargin margin = rpt.GetMargin();

            long pdX = ToLogPx(margin.GetLeft());

            long headerTopSpace = ToLogPx(rpt.GetHeaders().GetTopSpace());

            ContentRgn footerOrNull = page.TryGetFooter();

            if (footerOrNull != null)
            {
                long pageHeight = ToLogPx(rpt.GetPageSize().GetHeight());
                long footerBottomSpace = ToLogPx(rpt.GetHeaders().GetBottomSpace());
                // The footer is anchored to the bottom of the page: for a page height of 1000,
                // bottom space 20 and footer height 60, the footer starts at 920.
                long y = pageHeight - footerBottomSpace - hfLimit.FooterH;
                page = page.SetFooter(UpdateXY(footerOrNull, pdX, y));
            }

            ContentRgn headerOrNull = page.TryGetHeader();

            if (headerOrNull != null)
            {
                page = page.SetHeader(UpdateXY(headerOrNull, pdX, headerTopSpace));
            }

            long marginTop = ToLogPx(rpt.GetMargin().GetTop());
            // Content starts below the header when the header reaches further down than the top
            // margin.
            long y2 = CalcMargin(marginTop, hfLimit.HeaderH, headerTopSpace);
            page = page.SetContent(UpdateXY(page.GetContent(), pdX, y2));

            return page;
        }

        private static ContentRgn UpdateXY(ContentRgn rgn, long x, long y)
        {
            ContentRgn result = rgn.SetX(x).SetY(y);
            return result;
        }

        private static LaySpace CalcInitialFooterSpace(ReportSchema rpt, ContentRgn headerOrNull, PageLimit limitOrNull,
            long reservedPlace)
        {
            long footerH;

            if (limitOrNull == null)
            {
                long headerTopSpace = ToLogPx(rpt.GetHeaders().GetTopSpace());
                long headerH = (headerOrNull == null) ? 0L : headerOrNull.H;
                long marginTop = ToLogPx(rpt.GetMargin().GetTop());
                headerH = CalcMargin(marginTop, headerH, headerTopSpace);
                long footerBottomSpace = ToLogPx(rpt.GetHeaders().GetBottomSpace());
                long pageHeight = ToLogPx(rpt.GetPageSize().GetHeight());
                // The footer gets whatever height is left below the header region, above the
                // bottom edge space and apart from the reserved content height.
                footerH = pageHeight - (footerBottomSpace + headerH + reservedPlace);
            }
            else
            {
                footerH = limitOrNull.HeadersLimit.FooterH;
            }

            LaySpace result = LaySpace.Create(GetPageWidthLogPx(rpt), footerH, true);
            return result;
        }

        private static LaySpace CalcInitialHeaderSpace(ReportSchema rpt, PageLimit limitOrNull, long reservedPlace)
        {
            long headerH;

            if (limitOrNull == null)
            {
                long headerTopSpace = ToLogPx(rpt.GetHeaders().GetTopSpace());
                long pageHeight = ToLogPx(rpt.GetPageSize().GetHeight());
                long marginBottom = ToLogPx(rpt.GetMargin().GetBottom());
                // Limits the header to 80% of the free height, so the header can never take the
                // whole page. For example, 1000 high, 100 reserved, top space 20 and bottom margin
                // 80 give 640.
                headerH = MathHelper.DoubleToLong(MAX_HEADER_FRACT * (pageHeight - reservedPlace - headerTopSpace - marginBottom));
            }
            else
            {
                headerH = limitOrNull.HeadersLimit.HeaderH;
            }

            LaySpace result = LaySpace.Create(GetPageWidthLogPx(rpt), headerH, true);
            return result;
        }

        private static LaySpace CalcInitialPageSpace(ReportSchema rpt, HeadersLimit hfLimit)
        {
            long marginTop = ToLogPx(rpt.GetMargin().GetTop());
            long headerTopSpace = ToLogPx(rpt.GetHeaders().GetTopSpace());
            long topMargin = CalcMargin(marginTop, hfLimit.HeaderH, headerTopSpace);

            long marginBottom = ToLogPx(rpt.GetMargin().GetBottom());
            long footerBottomSpace = ToLogPx(rpt.GetHeaders().GetBottomSpace());
            long bottomMargin = CalcMargin(marginBottom, hfLimit.FooterH, footerBottomSpace);

            long pageHeight = ToLogPx(rpt.GetPageSize().GetHeight());
            long pageH = pageHeight - topMargin - bottomMargin;

            // A header and footer taller than the page leave zero content height instead of a
            // negative one.
            if (pageH < 0) pageH = 0;

            LaySpace result = LaySpace.Create(GetPageWidthLogPx(rpt), pageH, true);

            return result;
        }

        private static long GetPageWidthLogPx(ReportSchema rpt)
        {
            long pdW = ToLogPx(rpt.GetPageSize().GetWidth());
            long marginLeft = ToLogPx(rpt.GetMargin().GetLeft());
            long marginRight = ToLogPx(rpt.GetMargin().GetRight());
            long pgW = pdW - marginLeft - marginRight;

            return pgW;
        }

        private static long CalcMargin(long margin, long hf, long edgeSpace)
        {
            // A zero-height header or footer leaves the plain margin. Otherwise the larger value
            // wins: margin 50, edge space 20 and header height 40 give 60.
            long result = (hf == 0L) ? margin : MathHelper.Max(margin, (edgeSpace + hf));
            return result;
        }

        private static long ToLogPx(Length length)
        {
            long result = LengthHelper.CalcLogPx(length);
            return result;
        }

        private class HeaderGetter : HeadersGetter
        {
            private readonly Layouter _owner;

            public HeaderGetter(Layouter owner)
            {
                _owner = owner;
            }

            public ContentNode TryGetHF(HeadersPtr kind)
            {
                ContentNode result = _owner._root.TryGetHeader(kind);
                return result;
            }
        }

        private class FooterGetter : HeadersGetter
        {
            private readonly Layouter _owner;

            public FooterGetter(Layouter owner)
            {
                _owner = owner;
            }

            public ContentNode TryGetHF(HeadersPtr kind)
            {
                ContentNode result = _owner._root.TryGetFooter(kind);
                return result;
            }
        }

        private interface HeadersGetter
        {
            ContentNode TryGetHF(HeadersPtr kind);
        }
    }
}
