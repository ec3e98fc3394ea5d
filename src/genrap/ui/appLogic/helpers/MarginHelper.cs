/*
 * Computes the offsets at which a print page is drawn inside the preview viewport, with
 * VIEWPORT_MARGIN as the fixed edge margin. Horizontally, Normal and AllPage zoom centre the page
 * when the viewport is wider, PageWidth zoom uses the margin, and any other zoom throws.
 * Vertically, the offset is always the margin.
 */
namespace genrap.ui.appLogic.helpers {
    using genrap.renderschema;
    using genrap.logic.intf.appliers;
    using ocean.common;
    
    
    public class MarginHelper {
        public static readonly long VIEWPORT_MARGIN = 6L;
        
        public MarginHelper() {
        }
        
        public static long getXGap(Previewport view, PrintDoc doc) {
            ZoomVariant zoom = view.getZoomVariant();
            long gap;
            if (zoom.isNormal() || zoom.isAllPage()) {
                gap = getCenterAlignXGap(view, doc);
            }
            else {
                if (!zoom.isPageWidth()) {
                    throw Err.errM(zoom);
                }
                gap = VIEWPORT_MARGIN;
            }
            return gap;
        }
        
        public static long getYGap(Previewport view) {
            long gap = VIEWPORT_MARGIN;
            return gap;
        }
        
        /// <summary>
        /// For example, a viewport 800 wide showing a page 600 wide gives a gap of 100. If the
        /// viewport is equal to or narrower than the page, the result falls back to the 6 margin.
        /// Integer division drops any odd remainder.
        /// </summary>
        private static long getCenterAlignXGap(Previewport view, PrintDoc doc) {
            long pageWidth = doc.getDim().getPageWidth();
            long viewWidth = view.getLogW();
            long gap;
            if (viewWidth > pageWidth) {
                gap = (viewWidth - pageWidth) / 2L;
            }
            else {
                gap = VIEWPORT_MARGIN;
            }
            return gap;
        }
    }
}
