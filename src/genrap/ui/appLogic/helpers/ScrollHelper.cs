/*
 * Derives the horizontal and vertical scrollbar models from a viewport model. Each factory wraps
 * the viewport model in a FilterModel whose filter turns a shown viewport into a Scroll built from
 * the view's logical dimensions, a hidden one into the shared EMPTY scroll, and throws for any
 * other state. Logical values become pixels through LengthHelper with the fixed factor 65536;
 * getScrollChange uses the same factor in the other direction to turn a pixel scroll delta back
 * into logical units.
 */
namespace genrap.ui.appLogic.helpers {
  using genrap.logic.intf.appliers;
  using genrap.ui.compLib.types;
  using genrap.renderschema;
  using genrap.reportschema.@base;
  using ocean.models;
  using ocean.common;
  using java.lang;
  
  
  public class ScrollHelper {
    
    public class HScrollFilter : ocean.models.Filter {
      public virtual object filter(object o) {
        genrap.logic.intf.appliers.ViewportDoc vDoc = ((genrap.logic.intf.appliers.ViewportDoc)(o));
        object result = null;
        if (vDoc.isShown()) {
          result = ScrollHelper.doFilterHScroll(vDoc.asShown());
        }
        else if (vDoc.isHidden()) {
          result = ScrollHelper.EMPTY;
        }
        else {
          throw ocean.common.Err.err();
        }
        return result;
      }
    }

    
    public class VScrollFilter : ocean.models.Filter {
      public virtual object filter(object o) {
        genrap.logic.intf.appliers.ViewportDoc vDoc = ((genrap.logic.intf.appliers.ViewportDoc)(o));
        object result = null;
        if (vDoc.isShown()) {
          result = ScrollHelper.doFilterVScroll(vDoc.asShown());
        }
        else if (vDoc.isHidden()) {
          result = ScrollHelper.EMPTY;
        }
        else {
          throw ocean.common.Err.err();
        }
        return result;
      }
    }

    /// <summary>
    /// Zero total, position, size and step, used for hidden viewports.
    /// </summary>
    private static genrap.ui.compLib.types.Scroll EMPTY = genrap.ui.compLib.types.Scroll.create(0, 0, 0, 0);
    
    public static ocean.models.Model createHScrollModel(ocean.models.Model viewportM) {
      ocean.models.Filter filter = new HScrollFilter();
      return new ocean.models.FilterModel(viewportM, filter);
    }
    
    public static ocean.models.Model createVScrollModel(ocean.models.Model viewportM) {
      ocean.models.Filter filter = new VScrollFilter();
      return new ocean.models.FilterModel(viewportM, filter);
    }
    
    /// <summary>
    /// Passes the horizontal gap, the width of a single page, the page count, the view width and
    /// the horizontal position.
    /// </summary>
    private static object doFilterHScroll(genrap.logic.intf.appliers.Viewport view) {
      RenderDocDim renderDim = view.getRenderView().getDim();
      return ScrollHelper.createHScroll(view.getLogXGap(), renderDim.getPageWidth(), ViewportHelper.getPagesCount(view), view.getLogW(), view.getLogX());
    }
    
    private static object doFilterVScroll(genrap.logic.intf.appliers.Viewport view) {
      RenderDocDim renderDim = view.getRenderView().getDim();
      return ScrollHelper.createVScroll(view.getLogYGap(), renderDim.getPageHeight(), ViewportHelper.getPagesCount(view), view.getLogH(), view.getLogY());
    }
    
    /// <summary>
    /// The total spans all pages stacked, plus the gap above and below, e.g. 3 pages of 1000 with a
    /// gap of 50 give 3100 logical units before conversion. The position is clamped to that total;
    /// the size is not. The step is a fixed 4.
    /// </summary>
    private static genrap.ui.compLib.types.Scroll createVScroll(long margin, long pageTotal, int pagesCount, long viewTotal, long y) {
      int vTotal = ScrollHelper.logpx2px(pageTotal * pagesCount + margin * 2);
      int vSize = ScrollHelper.logpx2px(viewTotal);
      int vPos = ScrollHelper.logpx2px(y);
      int vStep = 4;
      if (vPos > vTotal) {
        vPos = vTotal;
      }
      return genrap.ui.compLib.types.Scroll.create(vTotal, vPos, vSize, vStep);
    }
    
    private static int logpx2px(long v) {
      return genrap.reportschema.@base.LengthHelper.logpx2px(v, 65536d);
    }
    
    /// <summary>
    /// The total covers one page width plus the gap on both sides, whatever the page count. The
    /// parameter named y carries the horizontal position, which is clamped to the total.
    /// </summary>
    private static genrap.ui.compLib.types.Scroll createHScroll(long margin, long pageTotal, int pagesCount, long viewTotal, long y) {
      int hTotal = ScrollHelper.logpx2px(pageTotal + margin * 2);
      int hSize = ScrollHelper.logpx2px(viewTotal);
      int hPos = ScrollHelper.logpx2px(y);
      if (hPos > hTotal) {
        hPos = hTotal;
      }
      int hStep = 4;
      return genrap.ui.compLib.types.Scroll.create(hTotal, hPos, hSize, hStep);
    }
    
    /// <summary>
    /// Turns a pixel delta into logical units with the same 65536 factor used by logpx2px.
    /// </summary>
    public static long getScrollChange(int px) {
      return genrap.reportschema.@base.LengthHelper.px2logpx(px, 65536d);
    }
  }
}
