/*
 * Supplies the chart actions of the UI as ready-made Proc objects, plus a style combo and the
 * choice of delete action for the current chart selection. The constructor builds every proc once.
 * Each proc is a small nested class that keeps a back reference to this manager and reads the
 * current chart each time it runs. An element editor opens a dialog and, on a non-null result,
 * tags the returned ChartStyleModify with its element pointer before calling changeChartElemStyle.
 * Whole-chart dialogs and the type, 3D and style changes produce a ChartDialogResult, which
 * processResult forwards to editChart. Border controls inside the dialogs come from
 * createBorderMgr, whose MyBorderMM keeps the dialog's border model in step with what the user
 * picks.
 */
namespace genrap.ui.appLogic.mgrs {

  using System;

  using genrap.logic.intf;
  using genrap.logic.intf.appliers;
  using genrap.logic.intf.types;

  using genrap.reportschema.document;
  using genrap.reportschema.selAndPtrs;
  using genrap.reportschema.@base;

  using genrap.lang.helpers;

  using genrap.ui.appLogic.ctrls.exprcreator;
  using genrap.ui.appLogic.dialogs;
  using genrap.ui.appLogic.helpers;
  using genrap.ui.appLogic.helpers.types;
  using LengthUnit = genrap.ui.appLogic.helpers.types.LengthUnit;
  using genrap.ui.appLogic.images;
  using genrap.ui.appLogic.intf;
  using genrap.ui.appLogic.mgrs.charts;
  using genrap.ui.appLogic.mgrs.types;

  using genrap.ui.lang;
  using genrap.ui.framework;
  using genrap.ui.compLib.@base;
  using genrap.ui.brireRelmpLib.@base;

  using ocean.common;
  using ocean.models;

  /// <summary>
  /// Holds no chart state of its own. Every action asks func for the current chart description when
  /// it runs, so procs built once in the constructor keep working as the current chart changes.
  /// </summary>
  public class ChartMgr {
    /// <summary>
    /// Receives every change these actions make: element style changes, whole-chart edits, chart
    /// creation, deletion and conversion between grid and chart.
    /// </summary>
    private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;

    private readonly ParentComp parentComp;
    private readonly CompsFactory cFactory;
    private readonly Dictionary dictionary;

    /// <summary>
    /// Source of the current chart description. When tryGetCurrentChartDesc returns null, the
    /// callers here fall back to the default description built from the dictionary.
    /// </summary>
    private readonly SelIntf func;

    /// <summary>
    /// Passed to the axis and value-label dialogs together with the axis value label format.
    /// </summary>
    private readonly SystemSettingsRetrieverIntf sysRetr;

    /// <summary>
    /// Only forwarded to the ChartDialog calls.
    /// </summary>
    private readonly Model ufsConfM;

    /// <summary>
    /// Public procs for callers to run. Each is created once in the constructor and reused on every
    /// run.
    /// </summary>
    public readonly Proc createChartActionProc;
    public readonly Proc editChartTypeActionProc;
    public readonly Proc editChartDataActionProc;
    public readonly Proc editChartFormattingActionProc;
    public readonly Proc editChartCondSelActionProc;
    
    /// <summary>
    /// Conversions between a grid and a chart. Only the grid-to-chart direction opens a dialog
    /// first.
    /// </summary>
    public readonly Proc changeGridIntoChartActionProc;
    public readonly Proc changeChartIntoGridActionProc;
    
    /// <summary>
    /// Element editors. The axis "Context" variants open a reduced dialog with visibility and line
    /// style only, while the plain axis procs also edit the value label font and format.
    /// </summary>
    public readonly Proc editChartTitleActionProc;
    public readonly Proc editChartLegendActionProc;
    public readonly Proc editChartBackgroundActionProc;
    public readonly Proc editChartAxisXActionProc;
    public readonly Proc editChartAxisYActionProc;
    public readonly Proc editChartAxisXContextActionProc;
    public readonly Proc editChartAxisYContextActionProc;
    public readonly Proc editChartXLabelActionProc;
    public readonly Proc editChartYLabelActionProc;
    public readonly Proc editChartXLabelValuesActionProc;
    public readonly Proc editChartYLabelValuesActionProc;
    public readonly Proc editChartDataAreaActionProc;
    public readonly Proc editChartVGridActionProc;
    public readonly Proc editChartHGridActionProc;
    public readonly Proc editChartVGridWallActionProc;
    public readonly Proc editChartHGridWallActionProc;    
    public readonly Proc editChartSerieActionProc;

    /// <summary>
    /// Each of these deletes one fixed element. deleteChartElemProc instead calls processDelete
    /// with no element argument and is what tryCreateDeleteActionProc hands out for a selected
    /// element.
    /// </summary>
    public readonly Proc deleteChartTitleActionProc;
    public readonly Proc deleteChartLegendActionProc;
    public readonly Proc deleteChartBackgroundActionProc;
    public readonly Proc deleteChartAxeXActionProc;
    public readonly Proc deleteChartAxeYActionProc;
    public readonly Proc deleteChartXLabelActionProc;
    public readonly Proc deleteChartYLabelActionProc;
    public readonly Proc deleteChartDataAreaActionProc;
    public readonly Proc deleteChartHGridActionProc;
    public readonly Proc deleteChartVGridActionProc;
    public readonly Proc deleteChartVGridWallActionProc;
    public readonly Proc deleteChartHGridWallActionProc;
    public readonly Proc deleteChartElemProc;

    /// <summary>
    /// All four are ChangeChartTypeProc instances that differ only in the RSChartType they capture.
    /// </summary>
    public readonly Proc setChartTypeToBarProc;
    public readonly Proc setChartTypeToStackedBarProc;
    public readonly Proc setChartTypeToPieProc;
    public readonly Proc setChartTypeToLineProc;

    public readonly Proc toggle3DProc;

    private readonly ImageReader iFactory;
    private readonly ExpressionCreatorFactory ecFactory;

    private readonly BrireRelmpsFactory gFactory;

    /// <summary>
    /// Built from the constructor's string array and shared by every font dialog opened here.
    /// </summary>
    private readonly Model fontNamesM;
    private readonly Model borderM;
    private readonly Model langM;

    /// <summary>
    /// Wrapped by isChartModel so the style combo's enabled state follows the chart flag of the
    /// current actions.
    /// </summary>
    private readonly Model actionsEnabled;

    /// <summary>
    /// Passed to the legend dialog, the ChartDialog calls and every BorderMgr created here.
    /// </summary>
    private readonly ErrorDialog dialog;

    /// <summary>
    /// Holds an ExtLogic value. getLogicOption reads it to find the current chart selection.
    /// </summary>
    private readonly Model extLogicModel;
    private readonly FontMS fms;

    /// <summary>
    /// Stores every dependency and then builds the procs. deleteChartElemProc is assigned last.
    /// tryCreateDeleteActionProc returns that field, so it yields null for deletable elements if
    /// called before construction finishes.
    /// </summary>
    public ChartMgr(ParentComp pc,
                    CompsFactory cFactory,
                    ImageReader iFactory, ExpressionCreatorFactory ecFactory,
                    BrireRelmpsFactory gFactory,
                    string[] fontNames,
                    Model borderM,
                    SelIntf func,
                    ExprTextIntf textExpr,
                    Model extLogicModel,
                    genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM,
                    Model userColorM,
                    genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM,
                    Model ufsConfM,
                    Model actionsEnabled,
                    ErrorDialog dialog,
                    FontMS fms,
                    genrap.ui.lang.Dictionary dictionary,
                    Model langM,
                    Model configM,
                    SystemSettingsRetrieverIntf sysRetr)
      {
        this.iFactory = iFactory;
        this.textExpr = textExpr;
        this.logicMM = logicMM;
        this.cFactory = cFactory;
        this.parentComp = pc;

        this.dictionary = dictionary;

        this.func = func;
        
        this.sysRetr = sysRetr;

        this.ecFactory = ecFactory;
        this.gFactory = gFactory;
        this.actionsEnabled = actionsEnabled;
        this.fms = fms;

        // The font name array is wrapped once here rather than in each dialog.
        this.fontNamesM = new ConstModel(fontNames);
        this.borderM = borderM;
        this.langM = langM;
        this.dialog = dialog;
        this.extLogicModel = extLogicModel;
        this.configMM = configMM;
        this.configM = configM;
        this.userColorM = userColorM;
        this.ufsConfM = ufsConfM;
        // akcje specyficzne dla gridu i chartu
        this.createChartActionProc = doCreateChartProc();
        this.editChartTypeActionProc = doEditChartTypeProc();
        this.editChartDataActionProc = doEditChartDataProc();
        this.editChartFormattingActionProc = doEditChartFormattingProc();
        this.changeGridIntoChartActionProc = doChangeGridIntoChartProc();
        this.changeChartIntoGridActionProc = doChangeChartIntoGridProc();
        
        // akcje specyficzne dla chartu
        this.editChartTitleActionProc = doEditChartTitleProc();
        this.editChartLegendActionProc = doEditChartLegendProc();
        this.editChartBackgroundActionProc = doEditChartBackgroundProc();
        this.editChartAxisXActionProc = doEditChartAxisXMainProc();
        this.editChartAxisYActionProc = doEditChartAxisYMainProc();
        this.editChartAxisXContextActionProc = doEditChartAxisXProc();
        this.editChartAxisYContextActionProc = doEditChartAxisYProc();
        this.editChartXLabelActionProc = doEditChartXLabelProc();
        this.editChartYLabelActionProc = doEditChartYLabelProc();
        this.editChartXLabelValuesActionProc = doEditChartXValueLabelsProc();
        this.editChartYLabelValuesActionProc = doEditChartYValueLabelsProc();
        this.editChartDataAreaActionProc = doEditChartDataAreaProc();
        this.editChartVGridActionProc = doEditChartVGridProc();     
        this.editChartHGridActionProc = doEditChartHGridProc();       
        this.editChartVGridWallActionProc = doEditChartVGridWallProc();  
        this.editChartHGridWallActionProc = doEditChartHGridWallProc();       
        this.editChartSerieActionProc = doEditChartSerieProc();      
        this.deleteChartTitleActionProc = doDeleteChartTitleProc();
        this.deleteChartLegendActionProc = doDeleteChartLegendProc();
        this.deleteChartBackgroundActionProc = doDeleteChartBackgroundProc();    
        this.deleteChartAxeXActionProc = doDeleteChartAxeXProc();
        this.deleteChartAxeYActionProc = doDeleteChartAxeYProc();
        this.deleteChartXLabelActionProc = doDeleteChartXLabelProc();
        this.deleteChartYLabelActionProc = doDeleteChartYLabelProc();               
        this.deleteChartDataAreaActionProc = doDeleteChartDataAreaProc();  
        this.deleteChartHGridActionProc = doDeleteChartHGridProc();
        this.deleteChartVGridActionProc = doDeleteChartVGridProc();
        this.deleteChartVGridWallActionProc = doDeleteChartVGridWallProc();
        this.deleteChartHGridWallActionProc = doDeleteChartHGridWallProc();      
        this.editChartCondSelActionProc = doEditChartCondSelProc();

        // Each type proc keeps the RSChartType instance created here and applies that same object
        // on every run.
        this.setChartTypeToBarProc = doChangeChartType(RSChartType.createBar()); 
        this.setChartTypeToStackedBarProc = doChangeChartType(RSChartType.createStackedBar());
        this.setChartTypeToPieProc = doChangeChartType(RSChartType.createPie());
        this.setChartTypeToLineProc = doChangeChartType(RSChartType.createLine());
        this.toggle3DProc = doToggle3D();
        // Shared by every deletable selection in tryCreateDeleteActionProcToSelection.
        this.deleteChartElemProc = doDelete();

      }

    private Proc doToggle3D() {
      return new Toggle3DProc(this);
    }

    /// <summary>
    /// Flips the 3D flag of the current chart and submits the whole description as an OK result, so
    /// it goes through processResult and editChart like a dialog edit.
    /// </summary>
    sealed class Toggle3DProc : Proc {
      private ChartMgr thisC;
      internal Toggle3DProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      public void run() {
        // XOR with true negates the flag: false ^ true gives true, and true ^ true gives false.
        bool is3DXORtrue = true;
        // With no current chart this starts from the default description, so the edit is made on a
        // default-based chart.
        ChartDesc chartDesc = thisC.getCurrentDesc();
        chartDesc = chartDesc.setIs3D(chartDesc.getIs3D() ^ is3DXORtrue);
        ChartDialogResult result = ChartDialogResult.createOk(chartDesc);
        thisC.processResult(result);
      }
    }

    private Proc doChangeChartType(RSChartType type) {
      return new ChangeChartTypeProc(this, type);
    }

    /// <summary>
    /// Replaces only the chart type. All other settings of the current description are kept and
    /// sent through processResult.
    /// </summary>
    sealed class ChangeChartTypeProc : Proc {
      internal ChangeChartTypeProc(ChartMgr thisC, RSChartType type) {
        this.thisC = thisC;
        this.type = type;
      }
      private readonly RSChartType type;
      private ChartMgr thisC;
      public void run() {
        ChartDesc chartDesc = thisC.getCurrentDesc();
        chartDesc = chartDesc.setType(type);
        ChartDialogResult result = ChartDialogResult.createOk(chartDesc);
        thisC.processResult(result);
      }
    }


    /// <summary>
    /// Derives a boolean model from the actions-enabled model. It is true while the current Enabled
    /// value reports the IsChart option as true, and it enables the style combo.
    /// </summary>
    private static Model isChartModel(Model actionsEnabledM) {
      Filter filter = new IsChartFilter();
      return new ocean.models.FilterModel(actionsEnabledM, filter);
    }
    sealed class IsChartFilter : Filter {
      /// <summary>
      /// Casts the source value to Enabled, so the wrapped model must hold Enabled values.
      /// </summary>
      public Object filter(Object o) {
        Enabled enabled = (Enabled) o;
        return BoolOptionHelper.asBoolean(enabled.getActions().getIsChart());
      }
    }

    /// <summary>
    /// Maps the selected chart element to the shared delete proc, or to null when it cannot be
    /// deleted. A border is never deletable here, and a serie is not deletable when it is the last
    /// one. An element kind not listed raises Err.errM.
    /// </summary>
    private Proc tryCreateDeleteActionProcToSelection(RSChartElemPlace chartplace) {
      ChartElemPtr elemPtr = chartplace.getChartElemPtr();
      Proc resultProc;
      if (elemPtr.isTitle()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isSerie()) {
        // isLastSerie is true when the current chart has at most one serie. With exactly 1 serie
        // no delete proc is offered. With no current chart it is false, so deletion is offered.
        if (isLastSerie()) {
          resultProc = null;
        } else {
          resultProc = deleteChartElemProc;
        }
      } else if (elemPtr.isXValueLabels()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isYValueLabels()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isBackground()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isDataArea()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isHGridStyle()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isVGridStyle()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isLegend()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isAxeX()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isAxeY()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isAxeXLabel()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isAxeYLabel()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isVGridWall()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isHGridWall()) {
        resultProc = deleteChartElemProc;
      } else if (elemPtr.isBorder()) {
        // Borders are not offered for deletion through this path.
        resultProc = null;
      } else {
        throw Err.errM(elemPtr);
      }
      return resultProc;
    }

    /// <summary>
    /// Returns a delete proc only when logic is present and a chart element place is selected. It
    /// returns null when there is no logic or no chart selection. Any other logic option or
    /// selection variant throws.
    /// </summary>
    public virtual Proc tryCreateDeleteActionProc() {
      LogicOption logicOption = getLogicOption();
      Proc actionProc = null;
      if (logicOption.isLogic()) {
        Logic logic = logicOption.asLogic();
        RSChartElemPtr selection = logic.getChartSelection();
        if (selection.isChartElemPlace()) {
          actionProc = tryCreateDeleteActionProcToSelection(selection.asChartElemPlace());
        } else if (!selection.isNone()) {
          throw Err.errM(selection);
        }
      } else if (!logicOption.isNone()) {
        throw Err.errM(logicOption);
      }
      return actionProc;
    }

    /// <summary>
    /// Edits the chart title. It builds a border manager from the title's area border and a font
    /// dialog from the title font, embeds the font dialog panel in ChartTitleDialog, and applies
    /// the result only when the dialog does not return null.
    /// </summary>
    sealed class EditChartTitleProc : Proc {
      internal EditChartTitleProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          // Falls back to the default description so the dialog still opens with no current chart.
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSChartTitle title = chartDesc.getTitle();
        RSBorderLine border = title.getAreaStyle().getBorderLine();
        // The same model goes to createBorderMgr and to the dialog. MyBorderMM writes each border
        // control change into it, and the dialog reads it back.
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        RSFont titleFont = chartDesc.getTitle().getTitle().getFont();
        FontOption fontOption = ChartDialogHelper.createFontOption(titleFont);
        // The density text is empty when the font option has no density; see printDensity.
        FontDialogInputs fontInput = FontDialogInputs.create(printDensity(fontOption, thisC.dictionary), fontOption);
        ocean.models.SimpleModel fontM = new ocean.models.SimpleModel(fontInput);
        // Created to host its main panel inside the title dialog. fontM is the model both share,
        // so font edits reach the title dialog through it.
        FontDialog fontDialog = new FontDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.dictionary, thisC.userColorM, thisC.configMM, fontM);
        ChartStyleModify chartStyleModify = ChartTitleDialog.tryShow(
          thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.iFactory, thisC.fms,
          title,
          thisC.borderM, thisC.dictionary, thisC.userColorM, thisC.configMM,
          fontDialog.getMainPanel().getHandle(), fontM,
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM, thisC.configM
          );
        if (chartStyleModify != null) {
          // The dialog's modification carries no target element, so it is pointed at the title
          // here before it is applied.
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createTitle());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartTitleProc() {
      return new EditChartTitleProc(this);
    }

    sealed class EditChartBackgroundProc : Proc {
      internal EditChartBackgroundProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        // The chart background fill supplies both the fill settings and the border line.
        RSAreaFill background = chartDesc.getBackground();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(background.getBorderLine());
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, background.getBorderLine());
        // The background is allowed a shade and starts with its current one. The data area editor
        // instead passes a no-shade input.
        ocean.models.SimpleModel shadeInputSM = new ocean.models.SimpleModel(ChartShadeInput.createCanHaveShade(background.getShade()));
        ChartStyleModify chartStyleModify = ChartFillDialog.tryShow(
          thisC.parentComp,
          thisC.cFactory, thisC.gFactory, thisC.iFactory, thisC.fms,
          background, thisC.dictionary, thisC.dictionary.@get(TitleDictLabelKeys.getEditChartBackground()),
          thisC.userColorM, thisC.configMM,
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartBg()),
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM, thisC.configM,
          shadeInputSM
          );
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createBackground());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartBackgroundProc() {
      return new EditChartBackgroundProc(this);
    }
        

    /// <summary>
    /// Edits the legend. Unlike the other element editors, ChartLegendDialog returns a whole
    /// ChartDialogResult, so the outcome goes through processResult and editChart rather than
    /// changeChartElemStyle.
    /// </summary>
    sealed class EditChartLegendProc : Proc {
      internal EditChartLegendProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSBorderLine border = chartDesc.getLegend().getAreaStyle().getBorderLine();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        // The legend font comes from the series, not from the legend's own area style.
        FontOption fontOption = FontOptionHelper.getFontOption(chartDesc.getSeries());
        FontDialogInputs fontInput = FontDialogInputs.create(printDensity(fontOption, thisC.dictionary), fontOption);
        ocean.models.SimpleModel fontM = new ocean.models.SimpleModel(fontInput);
        FontDialog fontDialog = new FontDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.dictionary, thisC.userColorM, thisC.configMM, fontM);
        ChartDialogResult result = ChartLegendDialog.show(
          thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.iFactory, thisC.fms, thisC.fontNamesM, thisC.dialog, thisC.dictionary, thisC.userColorM, thisC.configMM, chartDesc,
          fontDialog.getMainPanel().getHandle(), fontM,
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM, thisC.configM);
        thisC.processResult(result);
      }
    }

    private Proc doEditChartLegendProc() {
      return new EditChartLegendProc(this);
    }

    /// <summary>
    /// Full X axis editor: visibility, line style, value label font and value label format in one
    /// dialog. The result is targeted at the X axis.
    /// </summary>
    sealed class EditChartAxisXMainProc : Proc {
      internal EditChartAxisXMainProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSChartAxe axeX = chartDesc.getAxes().getX();
        RSBorderLine border = axeX.getLineStyle();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        RSFont fontStyle = axeX.getValueLabelStyle();
        FontOption fontOption = ChartDialogHelper.createFontOption(fontStyle);
        FontDialogInputs fontDialogInputs = FontDialogInputs.create(printDensity(fontOption, thisC.dictionary), fontOption);
        ocean.models.SimpleModel fontM = new ocean.models.SimpleModel(fontDialogInputs);
        FontDialog fontDialog = new FontDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.dictionary, thisC.userColorM, thisC.configMM, fontM);
        ChartStyleModify chartStyleModify = ChartAxisXDialog.tryShowMain(thisC.parentComp, thisC.cFactory, thisC.dictionary,
          axeX.getVisible(),
          fontDialog.getMainPanel().getHandle(), fontM,
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM, thisC.sysRetr, axeX.getValueLabelFormat()
          );
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createAxeX());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartAxisXMainProc() {
      return new EditChartAxisXMainProc(this);
    }

    /// <summary>
    /// Reduced X axis editor with visibility and line style only. It needs no font dialog, and its
    /// result is also targeted at the X axis.
    /// </summary>
    sealed class EditChartAxisXProc : Proc {
      internal EditChartAxisXProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {        
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSBorderLine border = chartDesc.getAxes().getX().getLineStyle();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        ChartStyleModify chartStyleModify = ChartAxisXDialog.tryShow(thisC.parentComp, thisC.cFactory, thisC.dictionary,
          chartDesc.getAxes().getX().getVisible(),
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM
          );
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createAxeX());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartAxisXProc() {
      return new EditChartAxisXProc(this);
    }

    /// <summary>
    /// Full Y axis editor. Unlike the X variant it also hands the chart's value range to the
    /// dialog.
    /// </summary>
    sealed class EditChartAxisYMainProc : Proc {
      internal EditChartAxisYMainProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;      
      public void run() {        
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSChartAxe axeY = chartDesc.getAxes().getY();
        RSBorderLine border = axeY.getLineStyle();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);

        // The value range comes from the description, not from the axis object.
        RSChartRange range = chartDesc.getValueRange();

        RSFont fontStyle = axeY.getValueLabelStyle();
        FontOption fontOption = ChartDialogHelper.createFontOption(fontStyle);
        FontDialogInputs fontDialogInputs = FontDialogInputs.create(printDensity(fontOption, thisC.dictionary), fontOption);
        ocean.models.SimpleModel fontM = new ocean.models.SimpleModel(fontDialogInputs);
        FontDialog fontDialog = new FontDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.dictionary, thisC.userColorM, thisC.configMM, fontM);
        ChartStyleModify chartStyleModify = ChartAxisYDialog.tryShowMain(thisC.parentComp, thisC.cFactory, range, 
          thisC.dictionary, axeY.getVisible(),
          fontDialog.getMainPanel().getHandle(), fontM,
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),      
          borderSM, thisC.sysRetr, axeY.getValueLabelFormat()
          );
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createAxeY());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartAxisYMainProc() {
      return new EditChartAxisYMainProc(this);
    }

    /// <summary>
    /// Reduced Y axis editor: range, visibility and line style, with no font or format.
    /// </summary>
    sealed class EditChartAxisYProc : Proc {
      internal EditChartAxisYProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSBorderLine border = chartDesc.getAxes().getY().getLineStyle();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        RSChartRange range = chartDesc.getValueRange();
        ChartStyleModify chartStyleModify = ChartAxisYDialog.tryShow(thisC.parentComp, thisC.cFactory,
          range,
          thisC.dictionary, chartDesc.getAxes().getY().getVisible(),
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),      
          borderSM
          );
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createAxeY());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }      
    }

    private Proc doEditChartAxisYProc() {
      return new EditChartAxisYProc(this);
    }

    /// <summary>
    /// Vertical grid line editor. It shares ChartGridLineDialog with the horizontal one and differs
    /// only in the dictionary labels, the visibility flag and the target pointer.
    /// </summary>
    sealed class EditChartVGridProc : Proc {
      internal EditChartVGridProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSBorderLine border = chartDesc.getDataArea().getVGridStyle();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        ChartStyleModify chartStyleModify = ChartGridLineDialog.tryShow(thisC.parentComp, thisC.cFactory, thisC.dictionary,
          thisC.dictionary.@get(TitleDictLabelKeys.getEditChartVgrid()),
          chartDesc.getDataArea().getVGridVisible(),
          thisC.dictionary.@get(OtherlabelDictLabelKeys.getChartVgridLineVisible()),
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartVGridLine()),
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM);
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createVGridStyle());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartVGridProc() {
      return new EditChartVGridProc(this);
    }

    /// <summary>
    /// Horizontal counterpart of the vertical grid editor, reading the horizontal grid style and
    /// visibility.
    /// </summary>
    sealed class EditChartHGridProc : Proc {
      internal EditChartHGridProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSBorderLine border = chartDesc.getDataArea().getHGridStyle();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        ChartStyleModify chartStyleModify = ChartGridLineDialog.tryShow(thisC.parentComp, thisC.cFactory, thisC.dictionary,
          thisC.dictionary.@get(TitleDictLabelKeys.getEditChartHgrid()),
          chartDesc.getDataArea().getHGridVisible(),
          thisC.dictionary.@get(OtherlabelDictLabelKeys.getChartHgridLineVisible()),
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartHGridLine()),
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM);
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createHGridStyle());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
      
    }

    private Proc doEditChartHGridProc() {
      return new EditChartHGridProc(this);
    }

    /// <summary>
    /// Edits the data area fill with the same ChartFillDialog as the background, but the input
    /// forbids a shade.
    /// </summary>
    sealed class EditChartDataAreaProc : Proc {
      internal EditChartDataAreaProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSAreaFill dataAreaFill = chartDesc.getDataArea().getBackground();
        RSBorderLine border = dataAreaFill.getBorderLine();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        // The data area is given a no-shade input regardless of its current fill.
        ocean.models.SimpleModel shadeInputSM = new ocean.models.SimpleModel(ChartShadeInput.createCannotHaveShade());
        ChartStyleModify chartStyleModify = ChartFillDialog.tryShow(
          thisC.parentComp,
          thisC.cFactory, thisC.gFactory, thisC.iFactory, thisC.fms,
          dataAreaFill, thisC.dictionary, thisC.dictionary.@get(TitleDictLabelKeys.getEditChartDataArea()),
          thisC.userColorM, thisC.configMM,
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartDataAreaBg()),
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM, thisC.configM,
          shadeInputSM
          );
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createDataArea());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartDataAreaProc() {
      return new EditChartDataAreaProc(this);
    }

    /// <summary>
    /// Edits only the font and number format of the X axis value labels. There is no border part,
    /// so no border manager is built.
    /// </summary>
    sealed class EditChartXValueLabelsProc : Proc {
      internal EditChartXValueLabelsProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSChartAxe axeX = chartDesc.getAxes().getX();
        RSFont fontStyle = axeX.getValueLabelStyle();
        FontOption fontOption = ChartDialogHelper.createFontOption(fontStyle);
        FontDialogInputs fontDialogInputs = FontDialogInputs.create(printDensity(fontOption, thisC.dictionary), fontOption);
        ocean.models.SimpleModel fontM = new ocean.models.SimpleModel(fontDialogInputs);
        FontDialog fontDialog = new FontDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.dictionary, thisC.userColorM, thisC.configMM, fontM);
        ChartStyleModify chartStyleModify = ChartAxisValueLabelDialog.tryShow(thisC.parentComp, thisC.cFactory, thisC.dictionary,
          thisC.dictionary.@get(TitleDictLabelKeys.getEditChartAxisXValueLabel()),
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartAxisXValueLabel()),
          fontDialog.getMainPanel().getHandle(), fontM,
          thisC.sysRetr, axeX.getValueLabelFormat());
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createXValueLabels());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartXValueLabelsProc() {
      return new EditChartXValueLabelsProc(this);
    }

    /// <summary>
    /// Y counterpart of the X value label editor, using Y labels and the Y axis value label style
    /// and format.
    /// </summary>
    sealed class EditChartYValueLabelsProc : Proc {
      internal EditChartYValueLabelsProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSChartAxe axeY = chartDesc.getAxes().getY();
        RSFont fontStyle = axeY.getValueLabelStyle();
        FontOption fontOption = ChartDialogHelper.createFontOption(fontStyle);
        FontDialogInputs fontDialogInputs = FontDialogInputs.create(printDensity(fontOption, thisC.dictionary), fontOption);
        ocean.models.SimpleModel fontM = new ocean.models.SimpleModel(fontDialogInputs);
        FontDialog fontDialog = new FontDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.dictionary, thisC.userColorM, thisC.configMM, fontM);
        ChartStyleModify chartStyleModify = ChartAxisValueLabelDialog.tryShow(thisC.parentComp, thisC.cFactory, thisC.dictionary,
          thisC.dictionary.@get(TitleDictLabelKeys.getEditChartAxisYValueLabel()),
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartAxisYValueLabel()),
          fontDialog.getMainPanel().getHandle(), fontM,
          thisC.sysRetr, axeY.getValueLabelFormat());
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createYValueLabels());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartYValueLabelsProc() {
      return new EditChartYValueLabelsProc(this);
    }

    /// <summary>
    /// Edits the X axis title text, its visibility and its font. The result is targeted at the X
    /// axis label element.
    /// </summary>
    sealed class EditChartXLabelProc : Proc {
      internal EditChartXLabelProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSChartAxe axeX = chartDesc.getAxes().getX();
        FontOption fontOption = ChartDialogHelper.createFontOption(axeX.getLabel().getFont());
        FontDialogInputs fontDialogInputs = FontDialogInputs.create(printDensity(fontOption, thisC.dictionary), fontOption);
        ocean.models.SimpleModel fontM = new ocean.models.SimpleModel(fontDialogInputs);
        FontDialog fontDialog = new FontDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.dictionary, thisC.userColorM, thisC.configMM, fontM);
        ChartStyleModify chartStyleModify = ChartAxisLabelDialog.tryShow(thisC.parentComp, thisC.cFactory, thisC.dictionary,
          thisC.dictionary.@get(TitleDictLabelKeys.getEditChartXLabel()),
          axeX.getLabel().getText(), axeX.getLabelVisible(),
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartXLabel()),
          thisC.dictionary.@get(LabelDictLabelKeys.getChartX()),
          fontDialog.getMainPanel().getHandle(), fontM);
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createAxeXLabel());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }      
    }

    private Proc doEditChartXLabelProc() {
      return new EditChartXLabelProc(this);
    }

    /// <summary>
    /// Y counterpart of the X axis label editor.
    /// </summary>
    sealed class EditChartYLabelProc : Proc {
      internal EditChartYLabelProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSChartAxe axeY = chartDesc.getAxes().getY();
        FontOption fontOption = ChartDialogHelper.createFontOption(axeY.getLabel().getFont());
        FontDialogInputs fontDialogInputs = FontDialogInputs.create(printDensity(fontOption, thisC.dictionary), fontOption);
        ocean.models.SimpleModel fontM = new ocean.models.SimpleModel(fontDialogInputs);
        FontDialog fontDialog = new FontDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.dictionary, thisC.userColorM, thisC.configMM, fontM);
        ChartStyleModify chartStyleModify = ChartAxisLabelDialog.tryShow(thisC.parentComp, thisC.cFactory, thisC.dictionary,
          thisC.dictionary.@get(TitleDictLabelKeys.getEditChartYLabel()),
          axeY.getLabel().getText(), axeY.getLabelVisible(),
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartYLabel()),
          thisC.dictionary.@get(LabelDictLabelKeys.getChartY()),
          fontDialog.getMainPanel().getHandle(), fontM);
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createAxeYLabel());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartYLabelProc() {
      return new EditChartYLabelProc(this);
    }

    /// <summary>
    /// Edits the vertical wall. The chart type and 3D flag go to the dialog along with the wall's
    /// fill color and line style.
    /// </summary>
    sealed class EditChartVGridWallProc : Proc {
      internal EditChartVGridWallProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSBorderLine border = chartDesc.getVGridWall().getLineStyle();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        ChartStyleModify chartStyleModify = ChartWallDialog.tryShow(thisC.parentComp, thisC.cFactory,
          chartDesc.getVGridWall().getFillColor(), chartDesc.getVGridWall().getLineStyle(),
          thisC.borderM, thisC.dictionary, chartDesc.getType(), chartDesc.getIs3D(),
          thisC.userColorM, thisC.configMM,
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartVWall()),
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM);
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createVGridWall());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartVGridWallProc() {
      return new EditChartVGridWallProc(this);
    }

    /// <summary>
    /// Horizontal counterpart of the vertical wall editor.
    /// </summary>
    sealed class EditChartHGridWallProc : Proc {
      internal EditChartHGridWallProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        RSBorderLine border = chartDesc.getHGridWall().getLineStyle();
        ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
        BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
        ChartStyleModify chartStyleModify = ChartWallDialog.tryShow(thisC.parentComp, thisC.cFactory,
          chartDesc.getHGridWall().getFillColor(), chartDesc.getHGridWall().getLineStyle(),
          thisC.borderM, thisC.dictionary, chartDesc.getType(), chartDesc.getIs3D(),
          thisC.userColorM, thisC.configMM,
          thisC.dictionary.@get(HeaderDictLabelKeys.getChartHWall()),
          bMgmgr.createThicknessControl(), bMgmgr.createColorControl(COMBO_COLOR_WIDTH), bMgmgr.createLineStyleListControl(false),
          borderSM);
        if (chartStyleModify != null) {
          chartStyleModify = chartStyleModify.setElemToModify(ChartElemPtr.createHGridWall());
          thisC.logicMM.changeChartElemStyle(chartStyleModify);
        }
      }
    }

    private Proc doEditChartHGridWallProc() {
      return new EditChartHGridWallProc(this);
    }

    /// <summary>
    /// Casts the external logic model's value to ExtLogic, so that model must hold an ExtLogic.
    /// </summary>
    private LogicOption getLogicOption() {
      return ((ExtLogic)extLogicModel.@get()).getLogicOption();
    }


    /// <summary>
    /// Deletes whatever the logic layer has selected. tryCreateDeleteActionProc decides beforehand
    /// whether this proc is offered.
    /// </summary>
    sealed class DeleteChartElemProc : Proc {
      internal DeleteChartElemProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.processDelete();
      }
    }

    private Proc doDelete() {
      return new DeleteChartElemProc(this);
    }

    /// <summary>
    /// Opens the type page of the full chart dialog on the current chart. A style list generated
    /// from that chart is passed in, and the result goes through processResult.
    /// </summary>
    sealed class EditChartTypeProc : Proc {
      private ChartMgr thisC;
      internal EditChartTypeProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      public void run()        {
        ChartDesc chartDesc = thisC.getCurrentDesc();
        // The style list is always rebuilt from an empty list and the current description, so it
        // follows the chart being edited.
        ChartStyles styles = ChartStyles.EMPTY;
        styles = ChartStylesHelper.generateChartStyles(styles, chartDesc, thisC.dictionary);
        ChartDialogResult result = ChartDialog.showTypeDialog(thisC.parentComp, thisC.cFactory, thisC.iFactory, thisC.ecFactory, thisC.func, thisC.dialog, chartDesc,
          thisC.dictionary, styles, 
          0, thisC.textExpr, thisC.userColorM, thisC.configMM, thisC.ufsConfM, thisC.gFactory, thisC.fontNamesM, thisC.fms);
        thisC.processResult(result);
      }
    }

    private Proc doEditChartTypeProc()      {
      return new EditChartTypeProc(this);
    }

    /// <summary>
    /// Same flow as the type editor, but opens the data page of the chart dialog.
    /// </summary>
    sealed class EditChartDataProc : Proc {
      internal EditChartDataProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.getCurrentDesc();
        ChartStyles styles = ChartStyles.EMPTY;
        styles = ChartStylesHelper.generateChartStyles(styles, chartDesc, thisC.dictionary);
        ChartDialogResult result = ChartDialog.showDataDialog(thisC.parentComp, thisC.cFactory, thisC.iFactory, thisC.ecFactory, thisC.func, thisC.dialog, chartDesc,
          thisC.dictionary, styles, 
          0, thisC.textExpr, thisC.userColorM, thisC.configMM, thisC.ufsConfM, thisC.gFactory, thisC.fontNamesM, thisC.fms);
        thisC.processResult(result);
      }
    }

    private Proc doEditChartDataProc()      {
      return new EditChartDataProc(this);
    }

    /// <summary>
    /// Same flow as the type editor, but opens the formatting page.
    /// </summary>
    sealed class EditChartFormattingProc : Proc {
      internal EditChartFormattingProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.getCurrentDesc();
        ChartStyles styles = ChartStyles.EMPTY;
        styles = ChartStylesHelper.generateChartStyles(styles, chartDesc, thisC.dictionary);
        ChartDialogResult result = ChartDialog.showFormattingDialog(thisC.parentComp, thisC.cFactory, thisC.iFactory, thisC.ecFactory, thisC.func, thisC.dialog, chartDesc,
          thisC.dictionary, styles, 
          0, thisC.textExpr, thisC.userColorM, thisC.configMM, thisC.ufsConfM, thisC.gFactory, thisC.fontNamesM, thisC.fms);
        thisC.processResult(result);
      }
    }

    private Proc doEditChartFormattingProc()      {
      return new EditChartFormattingProc(this);
    }

    /// <summary>
    /// Deletes the title directly by pointer, whatever is selected.
    /// </summary>
    sealed class DeleteChartTitleProc : Proc {
      internal DeleteChartTitleProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createTitle());
      }
    }

    private Proc doDeleteChartTitleProc() {
      return new DeleteChartTitleProc(this);
    }

    sealed class DeleteChartLegendProc : Proc {
      internal DeleteChartLegendProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createLegend());
      }
    }

    private Proc doDeleteChartLegendProc() {
      return new DeleteChartLegendProc(this);
    }

    sealed class DeleteChartBackgroundProc : Proc {
      internal DeleteChartBackgroundProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createBackground());
      }
    }

    private Proc doDeleteChartBackgroundProc() {
      return new DeleteChartBackgroundProc(this);
    }

    sealed class DeleteChartAxeXProc : Proc {
      internal DeleteChartAxeXProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createAxeX());
      }
    }

    private Proc doDeleteChartAxeXProc() {
      return new DeleteChartAxeXProc(this);
    }

    sealed class DeleteChartAxeYProc : Proc {
      internal DeleteChartAxeYProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createAxeY());
      }
    }

    private Proc doDeleteChartAxeYProc() {
      return new DeleteChartAxeYProc(this);
    }

    sealed class DeleteChartXLabelProc : Proc {
      internal DeleteChartXLabelProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createAxeXLabel());
      }
    }

    private Proc doDeleteChartXLabelProc() {
      return new DeleteChartXLabelProc(this);
    }

    sealed class DeleteChartYLabelProc : Proc {
      internal DeleteChartYLabelProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createAxeYLabel());
      }
    }

    private Proc doDeleteChartYLabelProc() {
      return new DeleteChartYLabelProc(this);
    }

    sealed class DeleteChartDataAreaProc : Proc {
      internal DeleteChartDataAreaProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createDataArea());
      }
    }

    private Proc doDeleteChartDataAreaProc() {
      return new DeleteChartDataAreaProc(this);
    }

    sealed class DeleteChartHGridProc : Proc {
      internal DeleteChartHGridProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createHGridStyle());
      }
    }

    private Proc doDeleteChartHGridProc() {
      return new DeleteChartHGridProc(this);
    }

    sealed class DeleteChartVGridProc : Proc {
      internal DeleteChartVGridProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createVGridStyle());
      }
    }

    private Proc doDeleteChartVGridProc() {
      return new DeleteChartVGridProc(this);
    }

    sealed class DeleteChartVGridWallProc : Proc {
      internal DeleteChartVGridWallProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createVGridWall());
      }
    }

    private Proc doDeleteChartVGridWallProc() {
      return new DeleteChartVGridWallProc(this);
    }

    sealed class DeleteChartHGridWallProc : Proc {
      internal DeleteChartHGridWallProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        thisC.logicMM.deleteChartElem(ChartElemPtr.createHGridWall());
      }
    }

    private Proc doDeleteChartHGridWallProc() {
      return new DeleteChartHGridWallProc(this);
    }
    
    /// <summary>
    /// Same flow as the type editor, but opens the conditional selection page. Its dialog call
    /// takes the widget factory and font names earlier in its argument list.
    /// </summary>
    sealed class EditChartCondSelProc : Proc {
      internal EditChartCondSelProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.getCurrentDesc();
        ChartStyles styles = ChartStyles.EMPTY;
        styles = ChartStylesHelper.generateChartStyles(styles, chartDesc, thisC.dictionary);
        ChartDialogResult result = ChartDialog.showCondSelDialog(thisC.parentComp, thisC.cFactory, thisC.gFactory, thisC.fontNamesM, thisC.iFactory, thisC.ecFactory, thisC.func, thisC.dialog, chartDesc,
          thisC.dictionary, styles, 
          0, thisC.textExpr, thisC.userColorM, thisC.configMM, thisC.ufsConfM, thisC.fms);
        thisC.processResult(result);
      }
    }

    private Proc doEditChartCondSelProc()      {
      return new EditChartCondSelProc(this);
    }

    /// <summary>
    /// Shared fallback used by the whole-chart actions and the style combo: the current chart
    /// description, or the dictionary's default when there is none.
    /// </summary>
    private ChartDesc getCurrentDesc() {
      ChartDesc chartDesc = func.tryGetCurrentChartDesc();
      if (chartDesc == null) {
        chartDesc = ChartStylesHelper.getDefaultDesc(dictionary);
      }
      return chartDesc;
    }

    /// <summary>
    /// Routes an OK result to editChart and ignores a cancel. Any other result kind raises Err.err.
    /// </summary>
    private void processResult(ChartDialogResult result) {
      if (result.isOk()) {
        logicMM.editChart(result.asOk());
      } else if (result.isCancel()) {
        // NOP
      } else {
        throw Err.err();
      }
    }

    /// <summary>
    /// Formats a font's density as a length in points, using the dictionary's decimal point. It
    /// returns an empty string when the font has no density.
    /// </summary>
    public static string printDensity(FontOption font, Dictionary dict) {
      Length density = font.tryGetDensity();
      string result;
      if (density == null) {
        result = "";
      } else {
        result = LengthInterpreter.print(density, LengthUnit.createPoint(), DictHelper.decimalPoint(dict));
      }
      return result;
    }

    /// <summary>
    /// Adapts the border controls to two simple models. borderSM holds the BdStyle being edited,
    /// and modifySM receives the matching RSBorderLine after each change for the dialog to read.
    /// Each method runs under a private monitor.
    /// </summary>
    public class MyBorderMM : BorderMM {
      private readonly ocean.common.Monitor @lock;
      private readonly ocean.models.SimpleModel borderSM;

      private readonly ocean.models.SimpleModel modifySM;

      public MyBorderMM(ocean.models.SimpleModel borderSM, ocean.models.SimpleModel modifySM) {
        this.@lock = new ocean.common.Monitor();
        this.borderSM = borderSM;

        this.modifySM = modifySM;
      }

      /// <summary>
      /// Calls Err.err rather than applying the change, so only line-level changes are handled
      /// here.
      /// </summary>
      public virtual void modifyBorder(BorderModify mod) {
        lock (@lock) {
          Err.err("Recursive invoke, this dialog make modification on border");
        }
      }

      /// <summary>
      /// Applies only the parts the modify object carries. For example, a color with null thickness
      /// and style changes just the color and keeps the old thickness and style.
      /// </summary>
      public virtual void changeBorderLine(BorderLineModify modify) {
        lock (@lock) {
          Object bdStyleO = borderSM.@get();
          BdStyle bdStyle = (BdStyle)bdStyleO;
          BorderLine oldLine = bdStyle.getBdLine();
          Color newColor = modify.tryGetColor();
          if (newColor != null) {
            oldLine = oldLine.setColor(newColor);
          }
          Length newThickness = modify.tryGetThickness();
          if (newThickness != null) {
            oldLine = oldLine.setThickness(newThickness);
          }
          LineStyle newLineStyle = modify.tryGetLineStyle();
          if (newLineStyle != null) {
            oldLine = oldLine.setLineStyle(newLineStyle);
          }
          // The edited line is written back into the style first, and then the same line is
          // converted for modifySM, so both models describe the same border.
          bdStyle = bdStyle.setBdLine(oldLine);
          borderSM.@set(bdStyle);
          RSBorderLine rsBdLine = convert(bdStyle.getBdLine());
          modifySM.@set(rsBdLine);
        }
      }

      /// <summary>
      /// Ignores the qualifier and republishes the current line to modifySM.
      /// </summary>
      public virtual void toggleBorder(BorderQualifier qualifier) {
        lock (@lock) {
          Object bdStyleO = borderSM.@get();
          BdStyle bdStyle = (BdStyle) bdStyleO;
          RSBorderLine rsBdLine = convert(bdStyle.getBdLine());
          modifySM.@set(rsBdLine);
        }
      }

      private static RSBorderLine convert(BorderLine bline) {
        return RSBorderLine.create(bline.getLineStyle(), bline.getThickness(), bline.getColor());
      }

      public virtual void toggleAddBorderThickness()        {
      }
    }

    /// <summary>
    /// Builds a border manager whose controls are always enabled. Its internal model starts from
    /// the line description of the given RSBorderLine, and every change flows through MyBorderMM
    /// into lineSM. It is passed null for its fourth argument and the shared empty proc.
    /// </summary>
    public virtual BorderMgr createBorderMgr(ocean.models.SimpleModel lineSM,
                                         RSBorderLine line) {
      ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(ChartDialogHelper.createLineDesc(line));
      ocean.models.ConstModel alwaysEnabledM = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
      BorderMM bmm = new MyBorderMM(borderSM, lineSM);
      BorderMgr bMgmgr = new BorderMgr(parentComp,
                                      cFactory, gFactory, null,
                                      borderSM.getModel(),
                                      bmm, alwaysEnabledM,
                                      genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, dialog,
                                      dictionary, userColorM, configMM);
      return bMgmgr;
    }

    /// <summary>
    /// Creates the chart style combo. It shows the generated styles and preselects the entry
    /// matching the current chart. It rebuilds its list whenever the language model changes, and
    /// the returned handle also disposes that listener.
    /// </summary>
    public virtual CompHandle createStyleCombo(Proc ft) {
      ChartStyles chartStyles = getChartStyles();
      ChartStyleComboElem[] styleTypes = createStyleTypes(chartStyles);
      ocean.models.SimpleModel selectedChartStyleSM = new ocean.models.SimpleModel(createSelectedStyleElem(chartStyles));
      ocean.models.SimpleModel typesSM = new ocean.models.SimpleModel(styleTypes);
      // The listener refreshes both the list and the selection. Its registration is disposed
      // together with the combo handle.
      Disposable disposable = langM.addListener(this.getChangeTypesProc(typesSM, selectedChartStyleSM));
      ArgProc procSet = getStyleComboSetter(chartStyles, selectedChartStyleSM);
      ListFilter filter = getStyleComboFilter();
      CompHandle baseCombo = cFactory.createComboBox(new ListAction(procSet, isChartModel(actionsEnabled), selectedChartStyleSM.getModel(), typesSM.getModel(), filter),
                                                         ft);
      return CompHandleHelper.createHandleWithDisposer(baseCombo, disposable);
    }

    /// <summary>
    /// Returns the entry for the first style whose description equals the current chart, or index 0
    /// when none matches. For example, with styles [user, A, B] and a current chart equal to B, it
    /// returns index 2 with B's name.
    /// </summary>
    private ChartStyleComboElem createSelectedStyleElem(ChartStyles chartStyles) {
      int styleNr = 0;
      for (int i=0; i<chartStyles.size(); i++) {
        if (getCurrentDesc().eq(chartStyles.@get(i).getDesc())) {
          styleNr = i;
          break;
        }
      }
      return ChartStyleComboElem.create(ChartStylePtr.create(styleNr), chartStyles.@get(styleNr).getName());
    }

    /// <summary>
    /// Returns the generated styles with an extra style at position 0. That style is built from the
    /// current chart and named by the dictionary's user-style label, so the list has one more entry
    /// than the generated styles.
    /// </summary>
    private ChartStyles getChartStyles() {
      ChartStyles chartStyles = ChartStylesHelper.generateChartStyles(ChartStyles.EMPTY, getCurrentDesc(), dictionary);
      ChartStyle chartStyle = ChartStylesHelper.generateChartStyle(getCurrentDesc(), (string)dictionary.@get(ControlconstDictLabelKeys.getChartStyleUser()).@get());
      chartStyles = chartStyles.insert(0, chartStyle);
      return chartStyles;
    }

    /// <summary>
    /// Run on each language model change. It regenerates the styles so their names follow the
    /// dictionary, then resets the list and the selected entry.
    /// </summary>
    sealed class RefreshStyleTypesProc : Proc {
      internal RefreshStyleTypesProc(ChartMgr thisC, ocean.models.SimpleModel typesSM, ocean.models.SimpleModel selectedChartStyleSM) {
        this.thisC = thisC;
        this.typesSM = typesSM;
        this.selectedChartStyleSM = selectedChartStyleSM;
      }
      private readonly ocean.models.SimpleModel typesSM;
      private readonly ocean.models.SimpleModel selectedChartStyleSM;
      private ChartMgr thisC;
      public void run() {
        ChartStyles chartStyles = thisC.getChartStyles();
        typesSM.@set(thisC.createStyleTypes(chartStyles));
        selectedChartStyleSM.@set(thisC.createSelectedStyleElem(chartStyles));
      }
    }

    private Proc getChangeTypesProc(ocean.models.SimpleModel typesSM, ocean.models.SimpleModel selectedChartStyleSM) {
      return new RefreshStyleTypesProc(this, typesSM, selectedChartStyleSM);
    }

    /// <summary>
    /// One combo entry per style, each pointing at its own index, so entry i always refers to
    /// chartStyles element i.
    /// </summary>
    private ChartStyleComboElem[] createStyleTypes(ChartStyles chartStyles) {
      ChartStyleComboElem[] result;
      int bufferSize = chartStyles.size(); // dla elementu user defined
      result = new ChartStyleComboElem[bufferSize];
      for (int i = 0; i < chartStyles.size(); i++) {
        result[i] = ChartStyleComboElem.create(ChartStylePtr.create(i), chartStyles.@get(i).getName());
      }
     return result;
    }

    /// <summary>
    /// Shows only the entry's display text. The other list item fields are null.
    /// </summary>
    sealed class StyleComboListFilter : ListFilter {
      public genrap.ui.compLib.types.ListItem convert(Object o) {
        ChartStyleComboElem comboElem = (ChartStyleComboElem)o;        
        return genrap.ui.compLib.types.ListItem.create(comboElem.getDisplay(), (string)null, (string)null, (java.lang.Integer)null);
      }
    }

    private ListFilter getStyleComboFilter() {
      return new StyleComboListFilter();
    }

    /// <summary>
    /// Stores the picked entry and applies its style to the current chart. It indexes the style
    /// list passed in when the combo was created.
    /// </summary>
    sealed class StyleComboSetter : ArgProc {
      internal StyleComboSetter(ChartMgr thisC, ocean.models.SimpleModel selectedChartStyleSM, ChartStyles chartStyles) {
        this.thisC = thisC;
        this.selectedChartStyleSM = selectedChartStyleSM;
        this.chartStyles = chartStyles;
      }
      private readonly ocean.models.SimpleModel selectedChartStyleSM;
      private readonly ChartStyles chartStyles;
      private ChartMgr thisC;
      public void run(Object param) {
        ChartStylePtr ptr = ((ChartStyleComboElem)param).getPtr();
        selectedChartStyleSM.@set((ChartStyleComboElem)param);
        int newStyleNr = ptr.getStyleNr();
        if (newStyleNr < chartStyles.size()) {
          // Index 0 is the user entry built from the current chart, so picking it changes nothing.
          if (newStyleNr != 0) {          
            ChartDesc newDesc = chartStyles.@get(newStyleNr).getDesc();
            ChartDesc oldDesc = thisC.getCurrentDesc();
            // Merges the picked style's look into the current chart rather than replacing it, so
            // data and structure survive a style change.
            ChartDialogResult result = ChartDialogResult.createOk(thisC.changeStyleInput(oldDesc, newDesc));
            thisC.processResult(result);
          }
        }
      }
    }

    private ArgProc getStyleComboSetter(ChartStyles chartStyles, ocean.models.SimpleModel selectedChartStyleSM) {
      return new StyleComboSetter(this, selectedChartStyleSM, chartStyles);
    }

    /// <summary>
    /// Copies only the visual parts from newDesc into oldDesc. These are title visibility, title
    /// font and title area, background, label color, legend, autoscale, data area grids and
    /// background, rotation, serie alpha and both walls. Everything else, such as the type, 3D
    /// flag, axes and title text, stays from oldDesc.
    /// </summary>
    private ChartDesc changeStyleInput(ChartDesc oldDesc, ChartDesc newDesc)  {
      ChartDesc retDesc = oldDesc;
      retDesc = retDesc.setTitle(retDesc.getTitle().setVisible(newDesc.getTitle().getVisible()));
      // Only the title font is taken, so the user's title text is kept.
      retDesc = retDesc.setTitle(retDesc.getTitle().setTitle(retDesc.getTitle().getTitle().setFont(newDesc.getTitle().getTitle().getFont())));
      retDesc = retDesc.setTitle(retDesc.getTitle().setAreaStyle(newDesc.getTitle().getAreaStyle()));
      retDesc = retDesc.setBackground(newDesc.getBackground());      
      retDesc = retDesc.setLabels(retDesc.getLabels().setLabelsColor(newDesc.getLabels().getLabelsColor()));
      retDesc = retDesc.setLegend(newDesc.getLegend());
      retDesc = retDesc.setAutoscale(newDesc.getAutoscale());
      
      retDesc = retDesc.setDataArea(retDesc.getDataArea().setHGridVisible(newDesc.getDataArea().getHGridVisible()));
      retDesc = retDesc.setDataArea(retDesc.getDataArea().setHGridStyle(newDesc.getDataArea().getHGridStyle()));
      retDesc = retDesc.setDataArea(retDesc.getDataArea().setVGridStyle(newDesc.getDataArea().getVGridStyle()));
      retDesc = retDesc.setDataArea(retDesc.getDataArea().setVGridVisible(newDesc.getDataArea().getVGridVisible()));
      retDesc = retDesc.setDataArea(retDesc.getDataArea().setBackground(newDesc.getDataArea().getBackground()));
      retDesc = retDesc.setRotation(newDesc.getRotation());
      retDesc = retDesc.setSeries(changeSeriesStyle(retDesc.getSeries(), newDesc.getSeries()));
      retDesc = retDesc.setVGridWall(newDesc.getVGridWall());
      retDesc = retDesc.setHGridWall(newDesc.getHGridWall());
      return retDesc;
    }

    /// <summary>
    /// Takes the alpha flag of the first new serie and sets it on every old serie, keeping all
    /// other serie settings. For example, a first new serie with alpha true and 3 old series gives
    /// all 3 alpha true. An empty newSeries leaves oldSeries unchanged.
    /// </summary>
    private Series changeSeriesStyle(Series oldSeries, Series newSeries) {
      if (newSeries.size() > 0) {
        bool alpha = newSeries.@get(0).getFillColor().getIsAlpha();
        for (int i=0; i<oldSeries.size(); i++) {
          Serie serie = oldSeries.@get(i);
          RSSerieStyle basicSerieStyle = serie.getFillColor();
          basicSerieStyle = basicSerieStyle.setIsAlpha(alpha);
          serie = serie.setFillColor(basicSerieStyle);
          // put returns the updated collection, so the result is reassigned at each step.
          oldSeries = oldSeries.put(i, serie);
        }
      }
      return oldSeries;
    }

    private Proc doCreateChartProc() {
      return new CreateChartProc(this);
    }

    /// <summary>
    /// Always starts from the default description, not the current chart. The full chart dialog's
    /// result goes to createChart instead of editChart.
    /// </summary>
    sealed class CreateChartProc : Proc {
      internal CreateChartProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc desc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        ChartStyles styles = ChartStyles.EMPTY;
        styles = ChartStylesHelper.generateChartStyles(styles, desc, thisC.dictionary);
        ChartDialogResult res = ChartDialog.show(thisC.parentComp, thisC.cFactory, thisC.iFactory, thisC.ecFactory, thisC.func, thisC.dialog, desc,
          thisC.dictionary.@get(TitleDictLabelKeys.getChartDialogNameCreate()), thisC.dictionary, styles, 
          0, thisC.textExpr, thisC.userColorM, thisC.configMM, thisC.ufsConfM, thisC.gFactory, thisC.fontNamesM, thisC.fms);
        if (res.isOk()) {
          thisC.logicMM.createChart(res.asOk());
        } else if (res.isCancel()) {
          // NOP
        } else {
          throw Err.err();
        }
      }
    }

    private Proc doChangeChartIntoGridProc() {
      return new ChangeChartIntoGridProc(this);
    }

    /// <summary>
    /// Converts without a dialog. The logic layer decides what the current chart becomes.
    /// </summary>
    sealed class ChangeChartIntoGridProc : Proc {
      internal ChangeChartIntoGridProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        thisC.logicMM.changeChartIntoGrid();
      }
    }

    private Proc doChangeGridIntoChartProc() {
      return new ChangeGridIntoChartProc(this);
    }

    /// <summary>
    /// Builds a description from the current grid and does nothing when that returns null.
    /// Otherwise it opens the type page and passes an OK result to changeGridIntoChart.
    /// </summary>
    sealed class ChangeGridIntoChartProc : Proc {
      internal ChangeGridIntoChartProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run() {
        ChartDesc desc = thisC.func.tryCreateChartDescFromGrid();
        if (desc == null) {
          return;
        }
        ChartStyles styles = ChartStyles.EMPTY;
        styles = ChartStylesHelper.generateChartStyles(styles, desc, thisC.dictionary);
        ChartDialogResult res = ChartDialog.showTypeDialog(thisC.parentComp, thisC.cFactory, thisC.iFactory, thisC.ecFactory, thisC.func, thisC.dialog, desc,
          thisC.dictionary, styles, 
          0, thisC.textExpr, thisC.userColorM, thisC.configMM, thisC.ufsConfM, thisC.gFactory, thisC.fontNamesM, thisC.fms);
        if (res.isOk()) {
          thisC.logicMM.changeGridIntoChart(res.asOk());
        } else if (res.isCancel()) {
          // NOP
        } else {
          throw Err.err();
        }
      }
    }

    /// <summary>
    /// Returns the index of the selected serie. Any other chart element, no selection, or no logic
    /// gives -1, and an unexpected variant throws.
    /// </summary>
    private int getSerieNumber() {
      LogicOption logicOption = getLogicOption();
      int serieNumber;
      if (logicOption.isLogic()) {
        Logic logic = logicOption.asLogic();

        RSChartElemPtr selection = logic.getChartSelection();
        if (selection.isChartElemPlace()) {
          ChartElemPtr place = selection.asChartElemPlace().getChartElemPtr();
          if (place.isAxeX() ||
            place.isAxeY() ||
            place.isAxeXLabel() ||
            place.isAxeYLabel() ||
            place.isBackground() ||
            place.isDataArea() ||
            place.isLegend() ||
            place.isTitle() ||
            place.isXValueLabels() ||
            place.isYValueLabels() ||
            place.isHGridStyle() ||
            place.isVGridStyle() ||
            place.isVGridWall() ||
            place.isHGridWall() ||
            place.isBorder()) {
            serieNumber = -1;
          } else if (place.isSerie()) {
            serieNumber = place.asSerie();
          } else {
            throw Err.errM(place);
          }
        } else if (selection.isNone()) {
          serieNumber = -1;
        } else {
          throw Err.errM(selection);
        }
      } else if (logicOption.isNone()) {
        serieNumber = -1;
      } else {
        throw Err.errM(logicOption);
      }
      return serieNumber;
    }
    /// <summary>
    /// With no current chart this gives false, which keeps serie deletion available in
    /// tryCreateDeleteActionProcToSelection.
    /// </summary>
    private bool isLastSerie() {
      ChartDesc chartDesc = func.tryGetCurrentChartDesc();
      bool  result;
      if (chartDesc != null) {
        result = (chartDesc.getSeries().size() <= 1);
      } else {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Edits one serie's fill and line. It runs only when the chart has series and a serie is
    /// selected, and it applies the dialog's modification as returned, without setElemToModify.
    /// </summary>
    sealed class EditChartSerieProc : Proc {
      internal EditChartSerieProc(ChartMgr thisC) {
        this.thisC = thisC;
      }
      private ChartMgr thisC;
      public void run()        {
        ChartDesc chartDesc = thisC.func.tryGetCurrentChartDesc();
        Serie serie;
        // The serie index comes from the logic selection and is read before the description
        // fallback.
        int serieNumber = thisC.getSerieNumber();
        if (chartDesc == null) {
          chartDesc = ChartStylesHelper.getDefaultDesc(thisC.dictionary);
        }
        // With no series or with serieNumber -1 (no serie selected) nothing is shown. For example,
        // selecting the legend gives -1 and the proc returns quietly.
        if (!((chartDesc.getSeries().size() <= 0) || (serieNumber < 0))) {
          serie = chartDesc.getSeries().@get(serieNumber);
          RSBorderLine border = serie.getLineStyle();
          ocean.models.SimpleModel borderSM = new ocean.models.SimpleModel(border);
          BorderMgr bMgmgr = thisC.createBorderMgr(borderSM, border);
          CompHandle colorControl;
          // Line charts get no color control: null is passed in its place, while the thickness and
          // line style controls are still built.
          if (!(ChartDialogHelper.isLineChart(chartDesc.getType()))) {
            colorControl = bMgmgr.createColorControl(COMBO_COLOR_WIDTH);
          } else {
            colorControl = null;
          }
          ChartStyleModify chartStyleModify = ChartAlphaFillDialog.tryShow(
            thisC.parentComp,
            thisC.cFactory,
            serie.getFillColor(),
            serie.getLineStyle(), thisC.dictionary, chartDesc.getType(), chartDesc.getIs3D(),
            thisC.userColorM, thisC.configMM,
            serie.getHasDesc(),
            bMgmgr.createThicknessControl(), colorControl, bMgmgr.createLineStyleListControl(false),
            borderSM);
          if (chartStyleModify != null) {
            thisC.logicMM.changeChartElemStyle(chartStyleModify);
          }
        }
      }
    }

    private Proc doEditChartSerieProc() {
      return new EditChartSerieProc(this);
    }

    /// <summary>
    /// Passed to every ChartDialog call.
    /// </summary>
    private readonly ExprTextIntf textExpr;

    private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
    private readonly Model configM;

    /// <summary>
    /// User color model shared with the font, border and element dialogs.
    /// </summary>
    private ocean.models.Model userColorM;
    
    private readonly int USER_STYLE_POS = 0;
    
    /// <summary>
    /// Width passed to every color control the border managers create.
    /// </summary>
    private const int COMBO_COLOR_WIDTH = 105;
  }
}
