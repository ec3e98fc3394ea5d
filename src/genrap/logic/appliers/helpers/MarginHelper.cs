/*
 * Computes the gaps between the viewport edge and the rendered page. Under normal and all-page
 * zoom the page is centred when the viewport is wider than the page. Page-width zoom, and the
 * vertical gap in every case, use the fixed VIEWPORT_MARGIN.
 */
using System.Runtime.CompilerServices;

using genrap.logic.intf.appliers;

namespace genrap.logic.appliers.helpers
{
    public class MarginHelper
    {
        public static long getXGap(Viewport view)
        {
            ZoomVariant m = view.getZoomVariant();
            if (m.isNormal() || m.isAllPage())
            {
                return getCenterAlignXGap(view);
            }
            else if (m.isPageWidth())
            {
                return Config.VIEWPORT_MARGIN;
            }
            else
            {
                throw ocean.common.Err.errM(m);
            }
        }

        public static long getYGap(Viewport view)
        {
            long y = Config.VIEWPORT_MARGIN;
            return y;
        }

        private static long getCenterAlignXGap(Viewport view)
        {
            long pageW = view.getRenderView().getDim().getPageWidth();
            long logW = view.getLogW();
            if (logW > pageW)
            {
                // Example: a viewport 100000 wide and a page 60000 wide give 20000 on each side.
                // When the page is as wide as the viewport or wider, the fixed margin applies.
                return (logW - pageW) / 2;
            }
            else
            {
                return Config.VIEWPORT_MARGIN;
            }
        }
    }
}
