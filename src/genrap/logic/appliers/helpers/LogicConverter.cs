/*
 * Copies the editor logic state onto the viewport: mouse cursor, render view, tab positions, caret
 * and auto-scroll, reassigning each setter's result. When the caret state asks for a jump, the
 * viewport's logical X and Y are moved so the caret lands in the visible area, keeping a margin
 * taken from Config. The jump code reads the pages and page dimensions back from the viewport, so
 * the render view has to be set before the caret is handled.
 */
using System.Runtime.CompilerServices;

using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.renderschema;
using reschema = genrap.reportschema.document;

namespace genrap.logic.appliers.helpers
{
    public class LogicConverter
    {
        public static Viewport convert(genrap.logic.intf.types.ELState logic, Viewport v)
        {
            v = v.setMouseCursor(logic.getMouseCursor());
            RenderDoc renderDoc = logic.getView();
            // Must come before updateCaret, because jumpToCaret takes the render view from the
            // viewport rather than from this argument.
            v = update(renderDoc, v);
            v = v.setTabs(logic.getStyle().tryGetHTabPos());
            v = updateCaret(v, renderDoc, logic.getCaretState());
            v = AutoScrollHelper.updateAutoScroll(logic.getAutoscroll(), v);
            return v;
        }

        private static Viewport update(RenderDoc renderDoc, Viewport v)
        {
            return v.setRenderView(renderDoc);
        }

        private static Viewport updateCaret(Viewport v, RenderDoc renderDoc, CaretState state)
        {
            // The caret page is recorded whenever a jump is requested, but scrolling happens only
            // when the caret is valid and no search is running.
            RenderCaretState rcs = state.getRcs();
            if (rcs.getGoToCaret())
            {
                v = v.setCaretPage(rcs.getPage());
                if (state.getIsValid() && !rcs.getSearching())
                {
                    v = jumpToCaret(v);
                }
            }
            // The caret option is rebuilt from scratch each time. It is reset to none, then set
            // from every page that reports a caret, so the last such page wins; if no page reports
            // one, the option stays none.
            v = setCaret(null, v);
            for (int i = 0; i < renderDoc.getPages().size(); i++)
            {
                RenderCaret rc = renderDoc.getPages().get(i).tryGetCaret();
                if (rc != null)
                {
                    v = setCaret(rc.getPos(), v);
                }
            }
            return v;
        }

        private static Viewport setCaret(CaretCoord caretOrNull, Viewport v)
        {
            if (caretOrNull == null)
            {
                v = v.setCaret(CaretOption.createNone());
            }
            else
            {
                v = v.setCaret(CaretOption.createCaret(caretOrNull));
            }
            return v;
        }

        private static Viewport jumpToCaret(Viewport v)
        {
            RenderDoc renderDoc = v.getRenderView();
            int caretPage = v.getCaretPage();
            // Scrolls only when the caret page is among the rendered pages, which run from
            // firstPage to firstPage + size - 1. For example, first page 3 with 4 pages covers
            // pages 3 to 6, and page 5 maps to list index 2.
            if (renderDoc.getFirstPage() <= caretPage && renderDoc.getFirstPage() + renderDoc.getPages().size() > caretPage)
            {
                RenderCaret rc = renderDoc.getPages().get(caretPage - renderDoc.getFirstPage()).tryGetCaret();
                CaretCoord coord = rc == null ? null : rc.getPos();
                v = scrollToCaretCoord(v, coord, caretPage);
            }
            return v;
        }

        private static Viewport scrollToCaretCoord(Viewport view, CaretCoord coordOrNull, int pageNo)
        {
            long pageHeight = view.getRenderView().getDim().getPageHeight();
            // Page top is pageNo × pageHeight, so pages are treated as stacked without gaps in
            // logical Y.
            long pageStartY = pageNo * pageHeight;
            if (coordOrNull != null)
            {
                long caretH = coordOrNull.getHeight();
                long caretX = coordOrNull.getX() + view.getLogXGap();
                // Caret Y plus the viewport's Y gap, minus the caret height, is the value passed
                // to scrollYToCaret as the caret's position on the page.
                long pageRelativeCaretY = coordOrNull.getY() + view.getLogYGap() - caretH;
                view = view.setLogX(scrollXToCaret(view, caretX));
                view = view.setLogY(scrollYToCaret(view, pageStartY + pageRelativeCaretY, caretH));
            }
            else
            {
                // With no caret coordinate, jump to the page top only when the page lies wholly
                // above or below the visible band.
                if (pageStartY + pageHeight < view.getLogY() || pageStartY > view.getLogY() + view.getLogH())
                {
                    view = view.setLogY(pageStartY);
                }
            }
            return view;
        }

        private static long scrollXToCaret(Viewport view, long cx)
        {
            long scrollSpace = Config.SCROLL_HORIZONTAL_SPACE;
            long width = view.getLogW();
            // If the caret is left of the view, scroll so that it sits SCROLL_HORIZONTAL_SPACE in
            // from the left edge, but never below 0.
            if (cx < view.getLogX())
            {
                long scrollTo = cx - scrollSpace;
                if (scrollTo < 0)
                {
                    scrollTo = 0;
                }
                return scrollTo;
            }
            else if (cx > view.getLogX() + width)
            {
                // Shift by the overshoot plus the margin, then clamp to page width minus view
                // width, and then to 0. For example, logX 0, width 100000 and cx 120000 give 0 +
                // 20000 + 32768 = 52768. That value stays unless the page is narrower than 152768.
                long scrollTo2 = view.getLogX() + (cx - (view.getLogX() + width)) + scrollSpace;
                long pageWidth = view.getRenderView().getDim().getPageWidth();
                if (scrollTo2 + width > pageWidth)
                {
                    scrollTo2 = pageWidth - width;
                }
                if (scrollTo2 < 0)
                {
                    scrollTo2 = 0;
                }
                return scrollTo2;
            }
            else
            {
                return view.getLogX();
            }
        }

        private static long scrollYToCaret(Viewport view, long absCaretY, long caretH)
        {
            long scrollSpace = Config.SCROLL_VERTICAL_SPACE;
            long height = view.getLogH();
            long absY = view.getLogY();
            // A caret taller than the view height minus the margin is centred instead. For
            // example, a view 50000 high gives a threshold of 17232, so a caret 20000 high at Y
            // 100000 scrolls to 100000 + 10000 - 25000 = 85000.
            if (caretH > height - scrollSpace)
            {
                long scrollTo = (absCaretY + (caretH / 2)) - (height / 2);
                if (scrollTo < 0)
                {
                    scrollTo = 0;
                }
                return scrollTo;
            }
            else if (absCaretY < absY)
            {
                long scrollTo2 = absCaretY - scrollSpace;
                if (scrollTo2 < 0)
                {
                    scrollTo2 = 0;
                }
                return scrollTo2;
            }
            else if (absCaretY + caretH > absY + height)
            {
                // If the caret is below the view, the caret bottom plus the margin is aligned with
                // the view's bottom edge.
                long scrollTo3 = ((absCaretY + scrollSpace) - height) + caretH;
                if (scrollTo3 < 0)
                {
                    scrollTo3 = 0;
                }
                return scrollTo3;
            }
            else
            {
                return absY;
            }
        }
    }
}
