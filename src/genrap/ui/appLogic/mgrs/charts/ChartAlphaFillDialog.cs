/*
 * Builds the chart serie editing UI and, through the static tryShow, shows it as an OK/Cancel
 * dialog. The panel has three parts: a line-style section assembled from subpanels the caller
 * supplies, a fill colour selector, and checkboxes for alpha and description. All fill state lives
 * in one SimpleModel holding a ChartAlphaFillInput. The filter classes turn that state into view
 * models, and the proc classes replace it when the user acts. createMainPanel must run before the
 * private tryShow, because building the border panel is what sets the initial focus transfer. On
 * OK, the dialog returns a ChartStyleModify carrying only the changed line properties plus the new
 * serie style; on Cancel it returns null.
 */
namespace genrap.ui.appLogic.mgrs.charts {
public class ChartAlphaFillDialog {
    private readonly genrap.ui.framework.ParentComp pc;
    private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
    private readonly genrap.ui.lang.Dictionary dictionary;
    /// <summary>
    /// Holds the ChartAlphaFillInput that all filters read and all procs replace, so it is the
    /// single state for colour, default-colour flag, alpha and description.
    /// </summary>
    private readonly ocean.models.SimpleModel fillSM;
    private readonly ocean.models.Model fillM;
    /// <summary>
    /// A constant TRUE model, so the colour selector and both checkboxes are always enabled.
    /// </summary>
    private readonly ocean.models.Model enabled;
    private readonly bool isLineChart;
    private readonly bool isPieChart;
    private readonly bool is3D;
    /// <summary>
    /// Line description built from the incoming line; for line charts ColorSetterProc rewrites its
    /// colour so the line follows the chosen fill colour.
    /// </summary>
    private readonly ocean.models.SimpleModel borderSM;
    /// <summary>
    /// Starts as an empty proc and is replaced in createBorderPanel; tryShow hands it to the dialog
    /// content, so it is only meaningful once the main panel has been built.
    /// </summary>
    private ocean.common.Proc initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
    private ocean.models.Model userColorM;
    private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
    
    private ChartAlphaFillDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.SimpleModel fillSM, genrap.reportschema.@base.RSBorderLine oldLine, genrap.ui.lang.Dictionary dictionary, bool isLineChart, bool isPieChart, bool is3D, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
        this.pc = pc;
        this.cFactory = cFactory;
        this.dictionary = dictionary;
        this.isLineChart = isLineChart;
        this.isPieChart = isPieChart;
        this.is3D = is3D;
        this.userColorM = userColorM;
        this.configMM = configMM;
        // For line charts the line colour is first replaced by the serie fill colour, so borderSM
        // starts with that colour; only the local oldLine changes, and the caller's line passed
        // later to getStyleLineDifference is untouched.
        if (isLineChart) {
            genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput fillIn = (genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput)fillSM.get();
            oldLine = this.modifyLine(oldLine, fillIn.getColor(), fillIn.getSpecial());
        }
        this.borderSM = new ocean.models.SimpleModel(genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.createLineDesc(oldLine));
        this.enabled = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
        this.fillSM = fillSM;
        this.fillM = fillSM.getModel();
    }
    
    /// <summary>
    /// Returns the line with only its colour changed: transparent when isDefault is true, otherwise
    /// the colour parsed from serieColor.
    /// </summary>
    private genrap.reportschema.@base.RSBorderLine modifyLine(genrap.reportschema.@base.RSBorderLine ls, string serieColor, bool isDefault) {
        genrap.reportschema.@base.RSBorderLine newLine;
        if (isDefault) {
            newLine = ls.setColor(genrap.reportschema.@base.Color.createTransparent());
        }
        else {
            newLine = ls.setColor(genrap.reportschema.@base.Color.createColor(serieColor));
        }
        return newLine;
    }
    
    /// <summary>
    /// Lays out two rows: the border section, then a row with the colour panel and the optional
    /// checkboxes. For example, a 2D line chart gets only the colour panel, a 3D line chart adds
    /// the alpha checkbox, and a bar or pie chart gets both checkboxes.
    /// </summary>
    private genrap.ui.framework.Panel createMainPanel(genrap.ui.framework.CompHandle thicknessPanel, genrap.ui.framework.CompHandle colorPanelOrNull, genrap.ui.framework.CompHandle lineStylePanel) {
        genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1, 5, 0));
        genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, createBorderPanel(thicknessPanel, colorPanelOrNull, lineStylePanel));
        genrap.ui.framework.Panel tmpPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 3));
        genrap.ui.appLogic.helpers.CompsHelper.addToPanel(tmpPanel, createColorPanel());
        if (!isLineChart || is3D) {
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(tmpPanel, cFactory.createCheckBox(getAlphaAction(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
        }
        if (!isLineChart) {
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(tmpPanel, cFactory.createCheckBox(getDescAction(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
        }
        genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, tmpPanel.getHandle());
        return panel;
    }
    
    private genrap.ui.framework.CompHandle createBorderPanel(genrap.ui.framework.CompHandle thicknessPanel, genrap.ui.framework.CompHandle colorPanelOrNull, genrap.ui.framework.CompHandle lineStylePanel) {
        genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 2, 0, 5));
        genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, createLineStyleText());
        genrap.ui.framework.CompHandle panel1;
        // A null colour panel selects the line-style variant that has no colour subpanel.
        if (colorPanelOrNull != null) {
            panel1 = LineStyleDialog.createSerieLineStylePanel(cFactory, dictionary, thicknessPanel, colorPanelOrNull, lineStylePanel);
        }
        else {
            panel1 = LineStyleDialog.createSerieLineStylePanelWithoutColor(cFactory, dictionary, thicknessPanel, lineStylePanel);
        }
        // Taken from the inner line-style panel so the dialog opens with focus there.
        this.initialFocusTransfer = panel1.getFocusTransfer();
        genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, panel1);
        return panel.getHandle();
    }
    
    private genrap.ui.framework.CompHandle createLineStyleText() {
        genrap.ui.framework.CompHandle lineStyleText;
        // Line charts label this section as the serie line style; all other charts label it as the
        // border line style.
        if (isLineChart) {
            lineStyleText = cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartSerieLineStyle()));
        }
        else {
            lineStyleText = cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartBorderLineStyle()));
        }
        return lineStyleText;
    }
    
    /// <summary>
    /// The selector reads its current colour through SelectedColorFilter applied to fillM, so it
    /// updates whenever fillSM is set.
    /// </summary>
    private ocean.models.Model getSelectedColorModel() {
        return new ocean.models.FilterModel(this.fillM, new SelectedColorFilter());
    }
    
    private ocean.models.Model getUserColorsModel() {
        return new ocean.models.FilterModel(this.userColorM, new UserColorsFilter());
    }
    
    /// <summary>
    /// Called by the colour selector with the chooser's result; it writes the choice back into
    /// fillSM and user colours into configMM.
    /// </summary>
    private ocean.common.ArgProc colorSetter() {
        return new ColorSetterProc(this);
    }
    
    private genrap.ui.framework.CompHandle createColorPanel() {
        genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 2, 0, 5));
        genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartSerieFillColor())));
        genrap.ui.framework.CompHandle selectedColorHandle;
        // Pie charts get only the caption label and no colour selector, so their fill colour
        // cannot be changed here.
        if (!isPieChart) {
            selectedColorHandle = cFactory.createColorSel(pc, this.getSelectedColorModel(), this.getUserColorsModel(), colorSetter(), enabled, genrap.ui.compLib.types.RGBColorOption.createNone(), genrap.ui.appLogic.helpers.ColorHelper.getBaseRGBColors(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDefaultColours()), dictionary, 100);
            genrap.ui.framework.Panel tmpPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1, 5, 0));
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(tmpPanel, cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getColorName())));
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(tmpPanel, selectedColorHandle);
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, tmpPanel.getHandle());
        }
        return panel.getHandle();
    }
    
    private genrap.ui.compLib.@base.Action getAlphaAction() {
        // The checkbox runs alphaProc when clicked and takes its checked state from getAlphaModel,
        // so the state always mirrors fillSM rather than the widget.
        genrap.ui.compLib.@base.Action a = new genrap.ui.compLib.@base.Action(alphaProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getChartSerieAlpha()), enabled, getAlphaModel());
        return a;
    }
    
    private genrap.ui.compLib.@base.Action getDescAction() {
        genrap.ui.compLib.@base.Action a = new genrap.ui.compLib.@base.Action(descProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getChartSerieDescVisible()), enabled, getDescModel());
        return a;
    }
    
    private ocean.common.Proc alphaProc() {
        return new AlphaToggleProc(this);
    }
    
    private ocean.common.Proc descProc() {
        return new DescToggleProc(this);
    }
    
    private ocean.models.Model getAlphaModel() {
        return new ocean.models.FilterModel(this.fillM, new AlphaFilter());
    }
    
    private ocean.models.Model getDescModel() {
        return new ocean.models.FilterModel(this.fillM, new DescFilter());
    }
    
    /// <summary>
    /// Builds the initial fill state from serieStyle, lineStyle and hasDesc, builds the main panel,
    /// and then shows the dialog. It returns null on Cancel. The original lineStyle is passed on so
    /// that the result holds only the line properties that differ from it.
    /// </summary>
    public static genrap.reportschema.document.ChartStyleModify tryShow(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.reportschema.document.RSSerieStyle serieStyle, genrap.reportschema.@base.RSBorderLine lineStyle, genrap.ui.lang.Dictionary dictionary, genrap.reportschema.document.RSChartType type, bool is3D, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, bool hasDesc, genrap.ui.framework.CompHandle thicknessPanel, genrap.ui.framework.CompHandle colorPanelOrNull, genrap.ui.framework.CompHandle lineStylePanel, ocean.models.SimpleModel lineSM) {
        ocean.models.SimpleModel fillSM = new ocean.models.SimpleModel(genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.getSerieInput(serieStyle, lineStyle, hasDesc));
        genrap.ui.appLogic.mgrs.charts.ChartAlphaFillDialog d = new genrap.ui.appLogic.mgrs.charts.ChartAlphaFillDialog(pc, cFactory, fillSM, lineStyle, dictionary, genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.isLineChart(type), ChartAlphaFillDialog.isPie(type), is3D, userColorM, configMM);
        genrap.ui.framework.Panel mainPanel = d.createMainPanel(thicknessPanel, colorPanelOrNull, lineStylePanel);
        genrap.ui.appLogic.dialog.DialogContent content = new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getChartSeries()), mainPanel.getHandle());
        return d.tryShow(content, lineSM, lineStyle);
    }
    
    /// <summary>
    /// Returns only the panel, with no dialog. The caller supplies fillSM and keeps it, so the
    /// caller reads the user's choices from that model directly.
    /// </summary>
    public static genrap.ui.framework.Panel createChartAlphaFillPanel(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.reportschema.@base.RSBorderLine lineStyle, genrap.ui.lang.Dictionary dictionary, genrap.reportschema.document.RSChartType type, bool is3D, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.SimpleModel fillSM, genrap.ui.framework.CompHandle thicknessPanel, genrap.ui.framework.CompHandle colorPanelOrNull, genrap.ui.framework.CompHandle lineStylePanel) {
        genrap.ui.appLogic.mgrs.charts.ChartAlphaFillDialog d = new genrap.ui.appLogic.mgrs.charts.ChartAlphaFillDialog(pc, cFactory, fillSM, lineStyle, dictionary, genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.isLineChart(type), ChartAlphaFillDialog.isPie(type), is3D, userColorM, configMM);
        return d.createMainPanel(thicknessPanel, colorPanelOrNull, lineStylePanel);
    }
    
    /// <summary>
    /// Line, bar and stacked bar charts give false and pie charts give true. Any other chart type
    /// throws through Err.errM, so both factory methods fail for unsupported chart types.
    /// </summary>
    private static bool isPie(genrap.reportschema.document.RSChartType type) {
        bool pie;
        if (type.isLine() || type.isBar() || type.isStackedBar()) {
            pie = false;
        }
        else if (type.isPie()) {
            pie = true;
        }
        else {
            throw ocean.common.Err.errM(type);
        }
        return pie;
    }
    
    /// <summary>
    /// Sets the focus transfer before showing the dialog; that transfer is only non-empty if
    /// createMainPanel has already run.
    /// </summary>
    private genrap.reportschema.document.ChartStyleModify tryShow(genrap.ui.appLogic.dialog.DialogContent content, ocean.models.SimpleModel lineSM, genrap.reportschema.@base.RSBorderLine oldLine) {
        content.setInitialFocusTransfer(initialFocusTransfer);
        genrap.ui.appLogic.dialog.types.DialogResult result = genrap.ui.appLogic.dialog.OkCancelDialog.show(this.pc, this.cFactory, dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getEditChartSerie()), content, dictionary);
        genrap.reportschema.document.ChartStyleModify model;
        // Only OK builds a result and Cancel yields null; any other dialog result throws.
        if (result.isOK()) {
            model = this.getChartStyleModify(lineSM, oldLine);
        }
        else if (result.isCANCEL()) {
            model = null;
        }
        else {
            throw ocean.common.Err.errM(result);
        }
        return model;
    }
    
    /// <summary>
    /// Reads fillSM as it stands when OK is pressed. A set default-colour flag gives the default
    /// serie colour; otherwise the stored colour string becomes a custom colour. Of all the
    /// arguments to create, only the line difference and the serie style are non-null.
    /// </summary>
    private genrap.reportschema.document.ChartStyleModify getChartStyleModify(ocean.models.SimpleModel lineSM, genrap.reportschema.@base.RSBorderLine oldLine) {
        genrap.reportschema.document.RSStyleBorderLine styleLine = this.getStyleLineDifference(lineSM, oldLine);
        genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput input = (genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput)fillSM.get();
        genrap.reportschema.document.RSChartSerieColor color;
        if (input.getSpecial()) {
            color = genrap.reportschema.document.RSChartSerieColor.createDefault();
        }
        else {
            color = genrap.reportschema.document.RSChartSerieColor.createCustom(input.getColor());
        }
        genrap.reportschema.document.RSSerieStyle serieStyle = genrap.reportschema.document.RSSerieStyle.create(color, input.getIsAlpha(), input.getHasDesc());
        return genrap.reportschema.document.ChartStyleModify.create(null, null, null, null, styleLine, null, null, null, serieStyle, null, null);
    }
    
    /// <summary>
    /// Compares the line in lineSM with oldLine and nulls each property that is unchanged. For
    /// example, if only the style changed from solid to dashed, the result is (dashed, null, null).
    /// For line charts the colour is always null, whether it changed or not.
    /// </summary>
    private genrap.reportschema.document.RSStyleBorderLine getStyleLineDifference(ocean.models.SimpleModel lineSM, genrap.reportschema.@base.RSBorderLine oldLine) {
        genrap.reportschema.@base.RSBorderLine borderLine = (genrap.reportschema.@base.RSBorderLine)lineSM.get();
        genrap.reportschema.@base.LineStyle style = borderLine.getLineStyle();
        if (style.eq(oldLine.getLineStyle())) {
            style = null;
        }
        genrap.reportschema.@base.Length length = borderLine.getThickness();
        // cmp returning 0 means the two thicknesses are equal, so no thickness change is reported.
        if (genrap.reportschema.@base.LengthHelper.cmp(length, oldLine.getThickness()) == 0) {
            length = null;
        }
        genrap.reportschema.@base.Color color = borderLine.getColor();
        if (color.eq(oldLine.getColor()) || isLineChart) {
            color = null;
        }
        return genrap.reportschema.document.RSStyleBorderLine.create(style, length, color);
    }
    
    /// <summary>
    /// Maps the fill state to the colour shown as selected in the selector.
    /// </summary>
    public class SelectedColorFilter : ocean.models.Filter {
        
        public object filter(object o) {
            genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput s = (genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput)o;
            string c = s.getColor();
            object selectedchoosedColorOption;
            // An empty colour string or a set default-colour flag shows the default entry.
            // getColor must not return null, since Equals is called on it.
            if (c.Equals("", System.StringComparison.OrdinalIgnoreCase) || s.getSpecial()) {
                selectedchoosedColorOption = genrap.ui.compLib.types.ChoosedColorOption.createColor(genrap.ui.compLib.types.ChoosedColor.createDefault());
            }
            else {
                // Otherwise the stored colour string is parsed and converted into a chooser colour
                // option.
                genrap.ui.compLib.types.Color col = genrap.ui.appLogic.helpers.ColorHelper.toColor(c);
                selectedchoosedColorOption = genrap.ui.appLogic.helpers.ColorHelper.convertColorToChoosedColor(col);
            }
            return selectedchoosedColorOption;
        }
        
    }
    
    /// <summary>
    /// Converts the RGBColors held in userColorM into the form the colour selector expects for its
    /// user colour list.
    /// </summary>
    public class UserColorsFilter : ocean.models.Filter {
        
        public object filter(object o) {
            genrap.logic.intf.types.RGBColors uc = (genrap.logic.intf.types.RGBColors)o;
            return genrap.ui.appLogic.helpers.ColorHelper.convertUserColor(uc);
        }
        
    }
    
    /// <summary>
    /// Applies a result from the colour chooser. A none result is ignored. A colour result saves
    /// the chooser's user colours through configMM, updates fillSM, and for line charts also
    /// recolours borderSM. Any other option kind throws.
    /// </summary>
    public class ColorSetterProc : ocean.common.ArgProc {
        private readonly ChartAlphaFillDialog dialog;
        
        public ColorSetterProc(ChartAlphaFillDialog dialog) {
            this.dialog = dialog;
        }
        
        public void run(object o) {
            genrap.ui.compLib.types.ColorChooserContent c = (genrap.ui.compLib.types.ColorChooserContent)o;
            genrap.ui.compLib.types.ChoosedColorOption co = c.getColor();
            if (co.isNone()) {
                return;
            }
            if (co.isColor()) {
                genrap.ui.compLib.types.ChoosedColor color = co.asColor();
                genrap.ui.compLib.types.RGBColors userColors = c.getUserColors();
                // User colours are saved before the fill state is touched, and this also happens
                // when the default colour is picked.
                dialog.configMM.setUserColors(genrap.ui.appLogic.helpers.ColorHelper.convertUserColor(userColors));
                genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput oldFillIn = (genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput)dialog.fillSM.get();
                string colorAsString = "";
                genrap.reportschema.@base.Color col;
                // An RGB pick stores its string form and clears the default flag. A default pick
                // stores an empty string, sets the flag, and uses transparent as the line colour,
                // the same mapping modifyLine uses. Any other colour kind throws.
                if (color.isRgb()) {
                    colorAsString = genrap.ui.appLogic.helpers.ColorHelper.toString(color.asRgb());
                    oldFillIn = oldFillIn.setColor(colorAsString);
                    oldFillIn = oldFillIn.setSpecial(false);
                    col = genrap.reportschema.@base.Color.createColor(colorAsString);
                }
                else if (color.isDefault()) {
                    oldFillIn = oldFillIn.setColor("");
                    oldFillIn = oldFillIn.setSpecial(true);
                    col = genrap.reportschema.@base.Color.createTransparent();
                }
                else {
                    throw ocean.common.Err.errM(color);
                }
                // Only line charts keep their line colour tied to the fill colour.
                if (dialog.isLineChart) {
                    genrap.logic.intf.types.BdStyle borderDesc = (genrap.logic.intf.types.BdStyle)dialog.borderSM.get();
                    genrap.logic.intf.types.BorderLine bl = borderDesc.getBdLine();
                    bl = bl.setColor(col);
                    borderDesc = borderDesc.setBdLine(bl);
                    dialog.borderSM.set(borderDesc);
                }
                // fillSM is set last, after borderSM, so listeners on fillM see the new fill state
                // only after the line has been updated.
                dialog.fillSM.set(oldFillIn);
            }
            else {
                throw ocean.common.Err.errM(co);
            }
        }
        
    }
    
    /// <summary>
    /// Flips isAlpha in fillSM, for example from false to true. Because the alpha checkbox reads
    /// its state back through AlphaFilter, the checkbox follows.
    /// </summary>
    public class AlphaToggleProc : ocean.common.Proc {
        private readonly ChartAlphaFillDialog dialog;
        
        public AlphaToggleProc(ChartAlphaFillDialog dialog) {
            this.dialog = dialog;
        }
        
        public void run() {
            genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput s = (genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput)dialog.fillSM.get();
            if (s.getIsAlpha()) {
                s = s.setIsAlpha(false);
            }
            else {
                s = s.setIsAlpha(true);
            }
            dialog.fillSM.set(s);
        }
        
    }
    
    /// <summary>
    /// Flips hasDesc in fillSM in the same way. The description checkbox reflects the new value
    /// through DescFilter.
    /// </summary>
    public class DescToggleProc : ocean.common.Proc {
        private readonly ChartAlphaFillDialog dialog;
        
        public DescToggleProc(ChartAlphaFillDialog dialog) {
            this.dialog = dialog;
        }
        
        public void run() {
            genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput s = (genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput)dialog.fillSM.get();
            if (s.getHasDesc()) {
                s = s.setHasDesc(false);
            }
            else {
                s = s.setHasDesc(true);
            }
            dialog.fillSM.set(s);
        }
        
    }
    
    /// <summary>
    /// Turns isAlpha into the boolean option that the alpha checkbox Action uses as its checked
    /// state.
    /// </summary>
    public class AlphaFilter : ocean.models.Filter {
        
        public object filter(object o) {
            genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput input = (genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput)o;
            return genrap.ui.appLogic.helpers.BoolOptionHelper.getOption(input.getIsAlpha());
        }
        
    }
    
    /// <summary>
    /// Turns hasDesc into the boolean option that the description checkbox Action uses as its
    /// checked state.
    /// </summary>
    public class DescFilter : ocean.models.Filter {
        
        public object filter(object o) {
            genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput input = (genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput)o;
            return genrap.ui.appLogic.helpers.BoolOptionHelper.getOption(input.getHasDesc());
        }
        
    }
} //end of class ChartAlphaFillDialog
} //end of namespace genrap.ui.appLogic.mgrs.charts
