/*
 * Builds the horizontal and vertical ruler models from a viewport model. createHRulerModel wraps
 * the viewport model in a FilterModel with an HRulerFilter and a CachedModel that compares rulers
 * by equality; createVRulerModel uses a plain FilterModel with a VRulerFilter. Each filter turns a
 * shown viewport into a Ruler through createRuler, turns a hidden one into the shared EMPTY ruler,
 * and throws for any other state. The horizontal filter also reads the current ER schema and logic
 * state on every call, so its tab stops can be shifted by the paragraph's offset from the left
 * margin.
 */
namespace genrap.ui.appLogic.helpers {
  using genrap.logic.intf.appliers;
  using genrap.logic.factory;
  using genrap.logic.intf;
  using genrap.logic.intf.types;
  using genrap.odl.intf.types.erschema;
  using genrap.ui.compLib.types;
  using genrap.reportschema;
  using genrap.reportschema.@base;
  using ocean.models;
  using ocean.common;
  using java.lang;
  
  
  public class RulerHelper {
    
    /// <summary>
    /// Keeps the font, schema and state models rather than their values, so each filter call reads
    /// whatever they hold at that moment; only the viewport doc arrives as the argument.
    /// </summary>
    public class HRulerFilter : ocean.models.Filter {
      public HRulerFilter(genrap.logic.intf.FontMS fms, ocean.models.Model erSchemaM, ocean.models.Model elStateM) {
        this.fms = fms;
        this.erSchemaM = erSchemaM;
        this.elStateM = elStateM;
      }
      
      public readonly ocean.models.Model elStateM;
      public readonly ocean.models.Model erSchemaM;
      public readonly genrap.logic.intf.FontMS fms;
      public virtual object filter(object o) {
        genrap.logic.intf.appliers.ViewportDoc vDoc = ((genrap.logic.intf.appliers.ViewportDoc)(o));
        object result = RulerHelper.EMPTY;
        if (vDoc.isShown()) {
          genrap.logic.intf.appliers.Viewport view_0 = vDoc.asShown();
          // The offset is computed once per call and then added to every tab position in convert.
          int offset_0 = RulerHelper.getParOffsetFromMarginInPx(fms, view_0, erSchemaM, elStateM);
          result = RulerHelper.doFilterHRuler(view_0, offset_0);
        }
        else if (vDoc.isHidden()) {
          result = RulerHelper.EMPTY;
        }
        else {
          // A viewport doc that is neither shown nor hidden is an error that carries the doc.
          throw ocean.common.Err.errM(vDoc);
        }
        return result;
      }
    }

    
    public class VRulerFilter : ocean.models.Filter {
      public virtual object filter(object o) {
        genrap.logic.intf.appliers.ViewportDoc vDoc = ((genrap.logic.intf.appliers.ViewportDoc)(o));
        object result = null;
        if (vDoc.isShown()) {
          result = RulerHelper.doFilterVRuler(vDoc.asShown());
        }
        else if (vDoc.isHidden()) {
          result = RulerHelper.EMPTY;
        }
        else {
          throw ocean.common.Err.err();
        }
        return result;
      }
    }

    /// <summary>
    /// Computed once when the class loads; createRuler multiplies it by the viewport zoom to get
    /// the ruler scale.
    /// </summary>
    private static readonly long PX_IN_CM = genrap.reportschema.@base.LengthHelper.calcPx(genrap.reportschema.@base.LengthHelper.createCm(1));
    
    /// <summary>
    /// An unzoomed scale with zero page size, position and margins and no tab positions; both
    /// filters return it for hidden viewports.
    /// </summary>
    private static readonly genrap.ui.compLib.types.Ruler EMPTY = genrap.ui.compLib.types.Ruler.create(PX_IN_CM, 0, 0, 0, 0, genrap.ui.compLib.types.HTabPosArrayOption.createNone());
    
    public static ocean.models.Model createHRulerModel(ocean.models.Model viewportM, ocean.models.Model erSchemaM, ocean.models.Model elStateM, genrap.logic.intf.FontMS fms) {
      ocean.models.Filter filter = new HRulerFilter(fms, erSchemaM, elStateM);
      return new ocean.models.CachedModel(new ocean.models.FilterModel(viewportM, filter), ocean.common.Comparators.getEqualsComparator());
    }
    
    /// <summary>
    /// Returns how many screen pixels the current paragraph starts to the right of the left margin.
    /// With no logic state it is 0; for a logic state, the absolute paragraph offset is converted
    /// to this viewport's pixels and the left margin is subtracted, e.g. 150 px − 100 px = 50. Any
    /// other state throws.
    /// </summary>
    private static int getParOffsetFromMarginInPx(genrap.logic.intf.FontMS fms, genrap.logic.intf.appliers.Viewport view, ocean.models.Model erSchemaM, ocean.models.Model elStateM) {
      genrap.logic.intf.appliers.DocumentLogicState elState = ((genrap.logic.intf.appliers.DocumentLogicState)(elStateM.get()));
      genrap.reportschema.@base.Length parOffsetLog;
      int parOffsetPx;
      int leftMarginPx;
      int leftMarginParOffSetPx;
      if (elState.isNone()) {
        leftMarginParOffSetPx = 0;
      }
      else if (elState.isLogic()) {
        parOffsetLog = getAbsoluteParOffsetFromLogic(fms, ((genrap.odl.intf.types.erschema.ERSchema)(erSchemaM.get())), elState.asLogic());
        parOffsetPx = calcPx(parOffsetLog, view);
        leftMarginPx = ViewportHelper.getLeftMarginPx(view);
        leftMarginParOffSetPx = parOffsetPx - leftMarginPx;
      }
      else {
        throw ocean.common.Err.errM(elState);
      }
      return leftMarginParOffSetPx;
    }
    
    /// <summary>
    /// Public entry that gives 0 for a hidden viewport and otherwise delegates to the private
    /// overload, which takes the same inputs in a different order.
    /// </summary>
    public static int getParOffsetFromMarginInPx(genrap.logic.intf.appliers.ViewportDoc viewportDoc, genrap.logic.intf.FontMS fms, ocean.models.Model erSchemaM, ocean.models.Model elStateM) {
      int result;
      if (viewportDoc.isHidden()) {
        result = 0;
      }
      else if (viewportDoc.isShown()) {
        result = RulerHelper.getParOffsetFromMarginInPx(fms, viewportDoc.asShown(), erSchemaM, elStateM);
      }
      else {
        throw Err.errM(viewportDoc);
      }
      return result;
    }

    
    /// <summary>
    /// Converts in two steps, first to logical pixels and then to screen pixels through this
    /// viewport, so the same length can give different results in different viewports.
    /// </summary>
    private static int calcPx(genrap.reportschema.@base.Length length, genrap.logic.intf.appliers.Viewport view) {
      long parOffsetLogPx = genrap.reportschema.@base.LengthHelper.calcLogPx(length);
      int offsetPx = ViewportHelper.logpx2Px(parOffsetLogPx, view);
      return offsetPx;
    }

    
    /// <summary>
    /// Unlike the horizontal model, this one is not cached and depends only on the viewport.
    /// </summary>
    public static ocean.models.Model createVRulerModel(ocean.models.Model viewportM) {
      ocean.models.Filter filter = new VRulerFilter();
      return new ocean.models.FilterModel(viewportM, filter);
    }
    
    /// <summary>
    /// With no tab style on the view, the ruler gets an empty tab array and the all-paragraphs flag
    /// stays true; otherwise only the first paragraph's tab positions are shown.
    /// </summary>
    private static object doFilterHRuler(genrap.logic.intf.appliers.Viewport view, int offset) {
      HTabPosArray hTabPosArr = HTabPosArray.EMPTY;
      bool equalsInAllPar = true;
      genrap.reportschema.RSHTabPosStyle hTabPosStyle = view.tryGetTabs();
      if (hTabPosStyle != null) {
        hTabPosArr = RulerHelper.convert(hTabPosStyle.getFirstParTabPos(), view, offset);
        equalsInAllPar = hTabPosStyle.getEqualInAllPar();
      }
      // The horizontal gap fills the margin slot, the page width the page slot, and the horizontal
      // scroll position the value slot.
      return RulerHelper.createRuler(view.getZoom(), ViewportHelper.getXGapPx(view), ViewportHelper.getPWPx(view), ViewportHelper.getXPx(view), ViewportHelper.getLeftMarginPx(view), ViewportHelper.getRightMarginPx(view), HTabPosArrayOption.createHTabPosStyle(HTabPosStyle.create(hTabPosArr, equalsInAllPar)));
    }
    
    /// <summary>
    /// Keeps the source order of the tabs. Each tab position becomes screen pixels plus the
    /// paragraph offset, e.g. 120 px + 30 px = 150; add returns the grown array, which is
    /// reassigned on each pass.
    /// </summary>
    private static HTabPosArray convert(genrap.reportschema.document.RSHTabPosArray array, genrap.logic.intf.appliers.Viewport view, int offset) {
      HTabPosArray result = HTabPosArray.EMPTY;
      for (int i = 0; i < array.size(); i++) {
        int pos = RulerHelper.calcPx(array.get(i).getPos(), view) + offset;
        result = result.add(HTabPos.create(RulerHelper.convert(array.get(i).getKind()), pos));
      }
      return result;
    }
    
    /// <summary>
    /// Only center, left and right kinds are mapped; any other kind throws.
    /// </summary>
    private static HPosType convert(genrap.reportschema.document.RSHPosType type) {
      genrap.ui.compLib.types.HPosType result;
      if (type.isCenter()) {
        result = HPosType.createCenter();
      }
      else if (type.isLeft()) {
        result = HPosType.createLeft();
      }
      else if (type.isRight()) {
        result = HPosType.createRight();
      }
      else {
        throw ocean.common.Err.err("RSHPosType match not exhaustive");
      }
      return result;
    }
    
    /// <summary>
    /// Same layout as the horizontal ruler, but along the vertical axis and never with tab
    /// positions.
    /// </summary>
    private static object doFilterVRuler(genrap.logic.intf.appliers.Viewport view) {
      return RulerHelper.createRuler(view.getZoom(), ViewportHelper.getCPOffsetPx(view), ViewportHelper.getPHPx(view), ViewportHelper.getYPx(view), ViewportHelper.getTopMarginPx(view), ViewportHelper.getBottomMarginPx(view), HTabPosArrayOption.createNone());
    }
    
    /// <summary>
    /// valueMove places the ruler origin, e.g. a 40 px gap scrolled to 100 gives −60. The scale is
    /// PX_IN_CM times the zoom, so a zoom of 2 doubles it; page size and margins pass through
    /// unchanged.
    /// </summary>
    private static genrap.ui.compLib.types.Ruler createRuler(double zoom, int marginTotal, int pageTotal, int value, int startMargin, int endMargin, HTabPosArrayOption hTabPos) {
      int valueMove = marginTotal - value;
      double pxInCmZoomed = PX_IN_CM * zoom;
      return genrap.ui.compLib.types.Ruler.create(pxInCmZoomed, pageTotal, valueMove, startMargin, endMargin, hTabPos);
    }
    
    /// <summary>
    /// Creates a new logic function from the fonts and schema on every call, then asks it for the
    /// absolute paragraph offset of the given state.
    /// </summary>
    public static genrap.reportschema.@base.Length getAbsoluteParOffsetFromLogic(genrap.logic.intf.FontMS fms, genrap.odl.intf.types.erschema.ERSchema er, genrap.logic.intf.types.ELState els) {
      genrap.logic.intf.LogicIntf func = genrap.logic.factory.LogicFactory.createFunc(fms, er);
      genrap.reportschema.@base.Length result = func.getAbsoluteParOffset(els);
      return result;
    }
  }
}
