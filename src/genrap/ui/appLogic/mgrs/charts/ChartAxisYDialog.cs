/*
 * Shows a modal OK/Cancel dialog for editing a chart's Y axis and turns the edited values into a
 * ChartStyleModify, or null on Cancel. Each public static entry point creates a fresh instance and
 * wraps the initial visibility and range in SimpleModel objects. It then builds panels that edit
 * those models in place, shows the dialog, and after OK reads the same models back. tryShow builds
 * a single page from the X-axis general panel plus a range panel. tryShowMain builds three tabs
 * (value format, label font, axis) and also returns the chosen font and number format. The line,
 * thickness, colour and style panels come from the caller and are embedded as given, while the
 * line value itself is read from lineSM.
 */
using System;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.lang.helpers;
using ocean.models;

using Layout = genrap.ui.framework.Layout;
using OceanArgProc = ocean.common.ArgProc;
using genrap.ui.lang;
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.fd;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.helpers;

namespace genrap.ui.appLogic.mgrs.charts {

/// <summary> 
/// Okno dialogowe do edycji osi Y wykresu
/// </summary>
public class ChartAxisYDialog {
	/// <summary>
	/// Private: instances come only from tryShow and tryShowMain, which create one per dialog, so
	/// initialFocusTransfer is never shared between two dialogs.
	/// </summary>
	private ChartAxisYDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary) {
		this.pc = pc;
		this.cFactory = cFactory;
		this.dictionary = dictionary;
	}

	/// <summary> tworzy panel glowny dla osi Y</summary>
	private CompHandle createMainPanel(SimpleModel/*genrap.ui.appLogic.mgrs.types.InputChartRange*/ rangeSM, SimpleModel/*java.lang.Boolean*/ visibleSM, DialogContent content, bool focus, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel) {		
		Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(2, 1, 5, 0));	
		
		// Reuses the X-axis dialog's general panel bound to visibleSM, so visibility edits land in
		// the same model that createDialogResult later reads.
		CompHandle generalPanel = ChartAxisXDialog.getGeneralPanel(pc, cFactory, dictionary, visibleSM, focus, thicknessPanel, colorPanel, lineStylePanel);
		CompsHelper.addToPanel(mainPanel, generalPanel);
		
		// Only the single-page path passes focus=true; getGeneralPanel passes false, so on the
		// tabbed path initialFocusTransfer keeps EMPTY_PROC and focus is set on the tab control
		// instead.
		if (focus) {
			initialFocusTransfer = generalPanel.getFocusTransfer();
		} // if		
		
		// The range panel edits rangeSM, which holds the InputChartRange built by
		// ChartDialogHelper.createInput, and receives the same DialogContent that will be shown.
		Panel rangePanel = ChartRangeDialog.createChartRangePanel(cFactory, dictionary, rangeSM, content);
		
		CompsHelper.addToPanel(mainPanel, rangePanel.getHandle());		

		return mainPanel.getHandle();		
	}
	
	/// <summary> pokazuje okno dialogowe dla osi Y i zwraca modyfikacje stylu wykresu</summary>
	public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, RSChartRange range, Dictionary dictionary, bool visible, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel/*RSBorderLine*/ lineSM) {
		ChartAxisYDialog self = new ChartAxisYDialog(pc, cFactory, dictionary);
		
		// The panels edit these SimpleModel instances in place and createDialogResult reads them
		// after OK, so the same instances must reach both the panels and tryShow.
		SimpleModel visibleSM = new SimpleModel(new java.lang.Boolean(visible));		
		SimpleModel rangeSM = new SimpleModel(ChartDialogHelper.createInput(range, dictionary));		

		Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0));					    			
		// This header text belongs to the content; the dialog window title is set separately in
		// tryShow from TitleDictLabelKeys.
		DialogContent content = new DialogContent(dictionary.@get(HeaderDictLabelKeys.getChartYAxis()), panel.getHandle());

		// createMainPanel must run before the instance tryShow below, because it sets
		// initialFocusTransfer, which tryShow copies into content; in the other order the dialog
		// opens with the empty focus procedure.
		CompsHelper.addToPanel(panel, self.createMainPanel(rangeSM, visibleSM, content, true, thicknessPanel, colorPanel, lineStylePanel));			    				
					
		return self.tryShow(lineSM, rangeSM, visibleSM, content);
	}	

    // przesuwanie focus'a do pierwszego komponentu podczas otwierania dialogu
    private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
	
	private ChartStyleModify tryShow(SimpleModel/*RSBorderLine*/ lineSM, SimpleModel/*genrap.ui.appLogic.mgrs.types.InputChartRange*/ rangeSM, SimpleModel/*java.lang.Boolean*/ visibleSM, DialogContent content) {		
		content.setInitialFocusTransfer(initialFocusTransfer);
		
		DialogResult r = OkCancelDialog.show(pc, cFactory, dictionary.@get(TitleDictLabelKeys.getEditChartAxeY()), content, dictionary);
		
		ChartStyleModify res;
		
		// OK builds the result from the edited models, Cancel returns null, and any other
		// DialogResult is raised through Err.errM, so the caller gets either a style change or
		// null.
		if (r.isOK()) {
			res = createDialogResult(lineSM, rangeSM, visibleSM);
		} else if (r.isCANCEL()) {			
			res = null;
		} else {
			throw Err.errM(r);
		} // if
				
		return res;
	}

	private ChartStyleModify createDialogResult(SimpleModel/*RSBorderLine*/ lineSM, SimpleModel/*genrap.ui.appLogic.mgrs.types.InputChartRange*/ rangeSM, SimpleModel/*java.lang.Boolean*/ visibleSM) {
		// The casts assume each model still holds the type noted beside its parameter; any other
		// type throws InvalidCastException.
		RSBorderLine line = (RSBorderLine)lineSM.@get();	
		java.lang.Boolean visible = (java.lang.Boolean)visibleSM.@get();
		InputChartRange range = (InputChartRange)rangeSM.@get();
		
		// Only visibility, axis line and range are filled; every other ChartStyleModify field,
		// including the format, is null. The line is rebuilt as an RSStyleBorderLine from its
		// style, thickness and colour, and the range is converted back with
		// ChartDialogHelper.createRSRange.
		ChartStyleModify style = ChartStyleModify.create((ChartElemPtr)null, (RSStyleModifier)null, (string)null, visible, RSStyleBorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor()), (RSChartBackground)null, (RSChartWallColor)null, ChartDialogHelper.createRSRange(range), (RSSerieStyle)null, (ChartStyleModifyLegend)null, (ExprFormatKind)null);
	
		return style;
	}
	
	// STARY KOD: WYGLAD WYKRESU
	/// <summary> tworzy zawartosc okna dialogowego z zakladkami osi, etykiet i formatowania</summary>
	private DialogContent createMainPanel(SimpleModel/*genrap.ui.appLogic.mgrs.types.InputChartRange*/ rangeSM, SimpleModel/*java.lang.Boolean*/ visibleSM, CompHandle fontPanel, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, CompHandle formatPanel) {
		Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
		// Unlike the single-page overload, this one creates and returns the DialogContent, so the
		// tabbed path gets its content here rather than in tryShowMain.
		DialogContent content = new DialogContent(dictionary.@get(HeaderDictLabelKeys.getChartYAxis()), mainPanel.getHandle());
		
		// The general panel is built with this same content, so the range panel inside the axis
		// tab works with the tabbed dialog's content.
		CompHandle generalPanel = getGeneralPanel(rangeSM, visibleSM, content, thicknessPanel, colorPanel, lineStylePanel);
		
		Panel labelPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
		CompsHelper.addToPanel(labelPanel, fontPanel);
		
		Panel formatHolderPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
		CompsHelper.addToPanel(formatHolderPanel, formatPanel);
		
		Tab axisTab = new Tab(dictionary.@get(OtherlabelDictLabelKeys.getChartAxisTab()), ImageOption.createNone(), generalPanel);
		Tab labelTab = new Tab(dictionary.@get(OtherlabelDictLabelKeys.getChartAxisLabelTab()), ImageOption.createNone(), labelPanel.getHandle());
		Tab formatTab = new Tab(dictionary.@get(OtherlabelDictLabelKeys.getChartFormatValueLabelTab()), ImageOption.createNone(), formatHolderPanel.getHandle());
		
		// Tab order is format, label, axis; the axis page holding visibility, line and range comes
		// last.
		Tab[] tabs = new Tab[] { formatTab, labelTab, axisTab };
		// EMPTY_ARG_PROC makes switching tabs do nothing.
		CompHandle tabControl = cFactory.createTabControl(tabs, EMPTY_ARG_PROC, TabAlignment.createTop());
		CompsHelper.addToPanel(mainPanel, tabControl);
		// Focus goes to the tab control here, which is why the tabbed tryShow does not call
		// setInitialFocusTransfer.
		content.setInitialFocusTransfer(tabControl.getFocusTransfer());
		
		return content;
	}
	
	// STARY KOD: WYGLAD WYKRESU
	/// <summary> tworzy panel ogolny osi Y z marginesami</summary>
	private CompHandle getGeneralPanel(SimpleModel/*genrap.ui.appLogic.mgrs.types.InputChartRange*/ rangeSM, SimpleModel/*java.lang.Boolean*/ visibleSM, DialogContent content, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel) {
		Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
		// Passes focus=false, so initialFocusTransfer is left as EMPTY_PROC; the margins come from
		// MAIN_PANEL_MARGINS.
		CompsHelper.addToPanel(panel, createMainPanel(rangeSM, visibleSM, content, false, thicknessPanel, colorPanel, lineStylePanel));
		return panel.getHandle();
	}
	
	// STARY KOD: WYGLAD WYKRESU
	/// <summary> okno dialogowe dla osi Y z formatowaniem etykiet (nowe okno dialogowe)</summary>	
	public static ChartStyleModify tryShowMain(ParentComp pc, CompsFactory cFactory, RSChartRange range, Dictionary dictionary, bool visible, CompHandle fontPanel, SimpleModel/*java.lang.Integer*/ fontSM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel/*RSBorderLine*/ lineSM, SystemSettingsRetrieverIntf sysRetr, ExprFormatKind format) {
		ChartAxisYDialog self = new ChartAxisYDialog(pc, cFactory, dictionary);
		SimpleModel visibleSM = new SimpleModel(new java.lang.Boolean(visible));
		SimpleModel rangeSM = new SimpleModel(ChartDialogHelper.createInput(range, dictionary));
		
		//Teraz budowane jest okno dialogowe wraz z panelem obejmującym formatowanie
		ExprFormat ef = ExprFormat.create(format, BreakSymbolFormat.createNone());
		// The incoming format kind is paired with no break symbol and converted to the UFN form
		// that ExprFormatDialog uses. That dialog is never shown on its own: only its format panel
		// is embedded as the format tab, and its result is read after OK.
		ExprFormatDialog formatDialog = new ExprFormatDialog(pc, cFactory, ExprFormatRSToUFNMapper.convert(ef), dictionary, sysRetr);
		DialogContent content = self.createMainPanel(rangeSM, visibleSM, fontPanel, thicknessPanel, colorPanel, lineStylePanel, formatDialog.getFormatPanel());
		
		// fontSM and formatDialog are passed on because this result also carries the chosen font
		// and number format.
		return self.tryShow(lineSM, rangeSM, visibleSM, fontSM, content, formatDialog);
	}		
	
	// STARY KOD: WYGLAD WYKRESU
	private ChartStyleModify tryShow(SimpleModel/*RSBorderLine*/ lineSM, SimpleModel/*genrap.ui.appLogic.mgrs.types.InputChartRange*/ rangeSM, SimpleModel/*java.lang.Boolean*/ visibleSM, SimpleModel/*java.lang.Integer*/ fontSM, DialogContent content, ExprFormatDialog formatDialog) {		
		DialogResult r = OkCancelDialog.show(pc, cFactory, dictionary.@get(TitleDictLabelKeys.getEditChartAxeY()), content, dictionary);
		
		ChartStyleModify res;
		
		if (r.isOK()) {
			res = createDialogResult(lineSM, rangeSM, visibleSM, fontSM, formatDialog);
		} else if (r.isCANCEL()) {			
			res = null;
		} else {
			throw Err.errM(r);
		} // if
				
		return res;
	}	
	
	// STARY KOD: WYGLAD WYKRESU
	private ChartStyleModify createDialogResult(SimpleModel/*RSBorderLine*/ lineSM, SimpleModel/*genrap.ui.appLogic.mgrs.types.InputChartRange*/ rangeSM, SimpleModel/*java.lang.Boolean*/ visibleSM, SimpleModel/*java.lang.Integer*/ fontSM, ExprFormatDialog formatDialog) {
		RSBorderLine line = (RSBorderLine)lineSM.@get();	
		java.lang.Boolean visible = (java.lang.Boolean)visibleSM.@get();
		
		InputChartRange range = (InputChartRange)rangeSM.@get();
		//wzięto nowe formatowanie wprowadzone przez użytkownika
		ExprFormatKind format = ExprFormatUFNToRSMapper.convert(formatDialog.getResult().getKind());
		
		// Same as the single-page result, plus the font modifier derived from fontSM through
		// FontOptionHelper and the chosen format in the last argument.
		ChartStyleModify style = ChartStyleModify.create((ChartElemPtr)null, FontOptionHelper.convert(FontOptionHelper.getFontResult(fontSM)), (string)null, visible, RSStyleBorderLine.create(line.getLineStyle(), line.getThickness(), line.getColor()), (RSChartBackground)null, (RSChartWallColor)null, ChartDialogHelper.createRSRange(range), (RSSerieStyle)null, (ChartStyleModifyLegend)null, format);
	
		return style;
	}	
	
	// --- srodowisko ---------------

	private readonly ParentComp pc;	
	private readonly CompsFactory cFactory;
	private readonly Dictionary dictionary;	
	
	//pusta przepisana na stałą klasa anonimowa
	private readonly OceanArgProc EMPTY_ARG_PROC = new EmptyArgProc();
	
	/// <summary>
	/// A no-op ArgProc used as the tab control's change callback.
	/// </summary>
	private sealed class EmptyArgProc : OceanArgProc {
		public void run(object o) {
		} // run
	} // EmptyArgProc
} // ChartAxisYDialog

}
