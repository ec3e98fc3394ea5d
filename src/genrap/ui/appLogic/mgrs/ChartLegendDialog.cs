/*
 * Edits a chart's legend: whether and where it shows, its background, border and shade, the legend
 * font, and each series' name, font and key fill. The static show builds background and shade
 * models from the legend's area style, constructs the instance, builds the three tabs and runs an
 * OK/Cancel dialog; on OK it returns a new ChartDesc built from the edited models. Working state
 * is a single ChartInputs held in chartSM, which the nested filter and setter classes read and
 * replace, while chartM exposes it to the list, field and button models through a ChartInputs.eq
 * comparator. A nested OK/Cancel dialog per series writes its line, fill and font back into
 * chartSM and fontSM only when confirmed.
 */
using System;
using genrap.reportschema.document;
using genrap.logic.intf;
using static genrap.logic.intf.appliers.ConfigCmd;
using genrap.logic.intf.types;
using genrap.reportschema.@base;
using genrap.ui.appLogic.mgrs.charts;
using genrap.ui.compLib.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.appLogic.layouts;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using genrap.ui.compLib.@base;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.helpers;
using genrap.lang.helpers;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.mgrs.types;
using ChartSerieClass = genrap.ui.appLogic.mgrs.types.ChartSerie;
using Action = genrap.ui.compLib.@base.Action;
using ListItem = genrap.ui.compLib.types.ListItem;
namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// Dialog logic for the chart legend; one instance serves one run of the static show and holds
	/// the models that the nested classes share through their reference to it.
	/// </summary>
	public class ChartLegendDialog
	{
		private readonly ParentComp pc;
		private readonly Dictionary dictionary;
		private readonly CompsFactory cFactory;
		private readonly ImageReader iFactory;
		private readonly BrireRelmpsFactory gFactory;
		private readonly FontMS fms;
		private readonly ErrorDialog errorDialog;
		private MMIntf configMM;

		private readonly ChartDesc desc;

		private readonly Model fontNames;
		private Model userColorM;
		private readonly Model chartM;
		private readonly SimpleModel chartSM;
		private readonly Model enabled;

		/// <summary>
		/// Legend font taken from the original series at construction; getFontDialogInputs and
		/// getSeries measure legend-level font edits against this baseline.
		/// </summary>
		private readonly FontOption oldFont;
		private readonly SimpleModel legendPosSM;
		private readonly SimpleModel fontSM;
		/// <summary>
		/// Change handler that ignores its argument; passed to both tab controls.
		/// </summary>
		private readonly ArgProc EMPTY_ARG_PROC;
		private readonly Model configM;

		private ChartLegendDialog(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ImageReader iFactory, FontMS fms,
			Model fontNames, Dictionary dictionary, Model userColorM, MMIntf configMM, ErrorDialog errorDialog, ChartDesc desc,
			SimpleModel fontSM, Model configM)
		{
			EMPTY_ARG_PROC = new EmptyArgProc(this);
			this.pc = pc;
			this.cFactory = cFactory;
			this.iFactory = iFactory;
			this.gFactory = gFactory;
			this.dictionary = dictionary;
			this.desc = desc;
			this.fms = fms;
			this.fontNames = fontNames;
			// Read from desc before any edit, so it stays the starting font even after fontSM
			// changes.
			oldFont = FontOptionHelper.getFontOption(desc.getSeries());
			this.fontSM = fontSM;
			this.errorDialog = errorDialog;
			this.userColorM = userColorM;
			this.configMM = configMM;                        
			this.configM = configM;
			// chartSM must exist before getLegendPos below, which reads it; chartM wraps its model
			// with a comparator so the filter models built on chartM see ChartInputs values.
			chartSM = new SimpleModel(ChartDialogHelper.createChartInputsFromDesc(desc, dictionary));
			chartM = new CachedModelBeta(chartSM.getModel(), new ChartInputsComparator(this));
			ChartLegendPosInputs legendPos = getLegendPos();
			legendPosSM = new SimpleModel(legendPos);
			// Constant true model, used wherever a control is always enabled.
			enabled = new ConstModel(java.lang.Boolean.TRUE);
		}

		/// <summary>
		/// Maps the stored legend state to a combo entry: a hidden legend gives None whatever
		/// position is stored, otherwise the stored side is returned.
		/// </summary>
		private ChartLegendPosInputs getLegendPos()
		{
			ChartInputs ci = (ChartInputs) chartSM.get();
			if (!ci.getLegendVisible())
				return ChartLegendPosInputs.createNone();

			RSChartLegendPos pos = ci.getLegendPos();

			if (pos.isLeft())
				return ChartLegendPosInputs.createLeft();

			if (pos.isRight())
				return ChartLegendPosInputs.createRight();

			if (pos.isTop())
				return ChartLegendPosInputs.createTop();

			if (pos.isBottom())
				return ChartLegendPosInputs.createBottom();

			// A position that is none of the four sides is raised as an error through Err.errM.
			throw Err.errM(pos);
		}

		/// <summary>
		/// Builds the outer dialog content with three tabs in the order Font, Series, Properties;
		/// content is created first because the series panel's name field is bound to it.
		/// </summary>
		private DialogContent createTabs(SimpleModel bgdSM, SimpleModel lineSM, RSAreaFill areaFill, CompHandle fontPanel,
			CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel shadeSM)
		{
			Panel layoutPanel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 5));
			DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getChartLegend()), layoutPanel.getHandle());
			Tab fontT, serieT, propertiesT;
			fontT = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartFontTab()), ImageOption.createNone(), getFontPanel(fontPanel));
			serieT = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartSeriesTab()), ImageOption.createNone(), getSeriesPanel(content));
			propertiesT = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartPropertiesTab()), ImageOption.createNone(), getGeneralPanel(bgdSM, lineSM, areaFill, thicknessPanel, colorPanel, lineStylePanel, shadeSM));
			CompHandle tabC =
				cFactory.createTabControl(
					new Tab[]{fontT, serieT, propertiesT},
					EMPTY_ARG_PROC,
					TabAlignment.createTop());
			layoutPanel.add(tabC, ImmOption.createNone());
			// Initial focus goes to the tab control rather than to a control inside a tab.
			content.setInitialFocusTransfer(tabC.getFocusTransfer());
			return content;
		}

		private CompHandle getFontPanel(CompHandle fontPanel)
		{
			Panel mainPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS,
				new UniLayout(1, 0));
			CompsHelper.addToPanel(mainPanel, fontPanel);
			return mainPanel.getHandle();
		}

		private CompHandle getGeneralPanel(SimpleModel bgdSM, SimpleModel lineSM, RSAreaFill areaFill, CompHandle thicknessPanel,
			CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel shadeSM)
		{
			Panel mainPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS,
				new UniLayout(1, 2, 0, 5));
			// Position combo on top, then the fill panel from ChartFillDialog, which edits the
			// same bgdSM, lineSM and shadeSM that createDialogResult reads on OK.
			CompsHelper.addToPanel(mainPanel, getPositionPanel());
			Panel fillP = ChartFillDialog.createChartFillPanel(pc, cFactory, gFactory, iFactory, fms, areaFill, dictionary, bgdSM,
				lineSM, userColorM, configMM, thicknessPanel, colorPanel, lineStylePanel, configM, shadeSM);
			CompsHelper.addToPanel(mainPanel, fillP.getHandle());
			return mainPanel.getHandle();
		}

		private CompHandle getPositionPanel()
		{
			Panel mainPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 5, 0),
				new UniLayout(2, 1, 2, 0));

			// Combo offering None, Left, Right, Top, Bottom in that order; legendPosSM holds the
			// selection, LegendPosSetter applies a choice and LegendPosListFilter supplies the
			// labels.
			ListAction action = new ListAction(selectLegendPos(), enabled, legendPosSM.getModel(), new SimpleModel(new ChartLegendPosInputs[]{
				ChartLegendPosInputs.createNone(),
				ChartLegendPosInputs.createLeft(),
				ChartLegendPosInputs.createRight(),
				ChartLegendPosInputs.createTop(),
				ChartLegendPosInputs.createBottom()}).getModel(),
				changeLegendPos());
			CompsHelper.addToPanel(mainPanel, cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartLegendPosition())));
			CompsHelper.addToPanel(mainPanel, cFactory.createComboBox(action, CompsHelper.EMPTY_PROC));

			return mainPanel.getHandle();
		}

		private CompHandle createSeriesListPanel()
		{
			// Series list: SeriesConverter gives one item per series, CurrentSerieGetter the
			// selection, CurrentSerieSetter applies a new selection, and areSeriesOk controls
			// whether the list is enabled.
			ListFilter filter = new SerieListFilter(this);
			ListAction action = new ListAction(getCurrentSerieSetter(), getListEnabled(),
				new FilterModel(chartM, getCurrentSerieGetter()), convertChartSeries(), filter);

			Panel pnl = FrameworkCreator.createPanel(new UniLayout(1, 0)); 
			// List is 7 rows tall and 20 characters wide, with an empty context menu.
			CompHandle listC =
				cFactory.createList(RowGraphicUnit.create(7), CharGraphicUnit.create(20), action, new Menu(Menu.ItemArray.ZERO));
			CompsHelper.addToPanel(pnl, listC);
			return pnl.getHandle();
		}

		private Model getListEnabled()
		{
			return new FilterModel(chartM, new ListEnabledFilter(this));
		}

		/// <summary>
		/// True for an empty series list with a negative current index; otherwise false when the
		/// current series' name or expression is semantically or syntactically invalid, so the list
		/// is disabled until that entry is corrected.
		/// </summary>
		private static bool areSeriesOk(ChartInputs ci)
		{
			int idx = ci.getCurrentSerie();
			if (idx < 0 && ci.getSeries().size() == 0) return true;
			ChartSerieInputs si = ci.getSeries().get(idx);
			if (isInvalid(si.getName()))
				return false;
			if (isInvalid(si.getExpr()))
				return false;
			return true;
		}
		
		/// <summary>
		/// Valid gives false, semantic or syntactic invalidity gives true, and any other input
		/// state is raised as an error.
		/// </summary>
		private static bool isInvalid(StringInput input)
		{
			if (input.isValid()) return false;
			if (input.isSemInvalid()) return true;
			if (input.isSynInvalid()) return true;
			throw Err.errM(input);
		}

		private ArgProc getCurrentSerieSetter()
		{
			return new CurrentSerieSetter(this);
		}

		private Model convertChartSeries()
		{
			Filter filter = new SeriesConverter(this);
			return new FilterModel(chartM, filter);
		}

		private Filter getCurrentSerieGetter()
		{
			return new CurrentSerieGetter(this);
		}

		private CompHandle getSeriesPanel(DialogContent content)
		{
			Panel layoutPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, 
				new UniLayout(2, 1, 10, 0));
			CompsHelper.addToPanel(layoutPanel, createSeriesListPanel());
			CompsHelper.addToPanel(layoutPanel, createSerieProperties(content));
			return layoutPanel.getHandle();
		}

		private CompHandle createSerieProperties(DialogContent content)
		{
			Panel layoutPanel = FrameworkCreator.createPanel(new UniLayout(1, 2, 0, 5)); 

			StringValidator validator = ValidatorHelper.getStringOrNullValidator(ValidatorHelper.EMPTY,
				dictionary.get(OtherlabelDictLabelKeys.getChartSerieNameObject()), dictionary);

			// Name field reads the current series' name through SerieNameGetter and writes through
			// SerieNameSetter, 15 characters wide and always enabled.
			InputField inputField = InputField.createStr(getSerieNameGetter(), getSerieNameSetter(),
				dictionary.get(LabelDictLabelKeys.getChartSerieName()), validator, CharGraphicUnit.create(15),
				enabled, ToStringFilterHelper.getFromAny(), content);

			CompsHelper.addToPanel(layoutPanel, EditBox.create(cFactory, inputField));

			// Legend entry button runs OpenSeriePropertiesProc and is enabled only while there is
			// at least one series.
			CompHandle button = cFactory.createButton(new Action(getPropertiesSerieProc(), ImageOption.createNone(), Shortcut.createNone(),
				dictionary.get(ButtonDictLabelKeys.getChartLegendEntry()), getPropertiesButtonEnabled(), null), CompsHelper.EMPTY_PROC);
			CompsHelper.addToPanel(layoutPanel, button);
			return layoutPanel.getHandle();
		}

		private Model getSerieNameGetter()
		{
			Model getter = new FilterModel(chartM, new SerieNameGetter(this));

			return getter;
		}

		private ArgProc getSerieNameSetter()
		{
			return new SerieNameSetter(this);
		}

		private Proc getPropertiesSerieProc()
		{
			return new OpenSeriePropertiesProc(this);
		}

		/// <summary>
		/// Builds a BorderMgr over a line description made from line, with ChartMgr.MyBorderMM
		/// linking that description to lineSM; OpenSeriePropertiesProc uses it for the thickness,
		/// color and line-style controls of the nested dialog.
		/// </summary>
		public virtual BorderMgr createBorderMgr(SimpleModel lineSM, RSBorderLine line)
		{
			SimpleModel simpleLine = new SimpleModel(ChartDialogHelper.createLineDesc(line));
			ConstModel activeM = new ConstModel(java.lang.Boolean.TRUE);

			BorderMM lineMM = new ChartMgr.MyBorderMM(simpleLine, lineSM);
			BorderMgr borderMgr = new BorderMgr(pc, cFactory, gFactory, null, simpleLine.getModel(), lineMM, activeM, CompsHelper.EMPTY_PROC, errorDialog, dictionary,
				userColorM, configMM);
			return borderMgr;
		}

		private Model getPropertiesButtonEnabled()
		{
			return new FilterModel(chartM, new PropertiesButtonEnabledFilter(this));
		}

		/// <summary>
		/// Takes what the legend font dialog now differs by from oldFont, layers that change onto
		/// the series font with getChangedFont, and packs the result with its printDensity text as
		/// inputs for the per-series font dialog.
		/// </summary>
		private FontDialogInputs getFontDialogInputs(FontOption font)
		{
			FontDialogInputs oldFdi = (FontDialogInputs) fontSM.get();
			FontOption tmptest = FontOptionHelper.getDifference(oldFdi.getValues(), oldFont);
			font = FontOptionHelper.getChangedFont(tmptest, font);
			return FontDialogInputs.create(ChartMgr.printDensity(font, dictionary), font);
		}

		/// <summary>
		/// Content for the per-series dialog: a Font tab wrapping the FontDialog panel and a Legend
		/// key tab with the alpha fill panel; colorPanelOrNull is null for line charts.
		/// </summary>
		private DialogContent createPropertiesPanel(RSBorderLine lineStyle, SimpleModel fillSM, FontDialog fontDialog,
			CompHandle thicknessPanel, CompHandle colorPanelOrNull, CompHandle lineStylePanel)
		{
			Panel layoutPanel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 5));
			DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getChartLegendEntry()), layoutPanel.getHandle());
			Tab fontT, lineT;

			Panel fontPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS,
				new UniLayout(1, 0));
			CompsHelper.addToPanel(fontPanel, fontDialog.getMainPanel().getHandle());

			fontT = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartFontTab()), ImageOption.createNone(), fontPanel.getHandle());
			lineT = new Tab(dictionary.get(OtherlabelDictLabelKeys.getChartLegendKeyTab()), ImageOption.createNone(), getAlphaFillPanel(lineStyle,
				fillSM, thicknessPanel, colorPanelOrNull, lineStylePanel));

			CompHandle tabC =
				cFactory.createTabControl(new Tab[]{fontT, lineT}, EMPTY_ARG_PROC,
					TabAlignment.createTop());

			layoutPanel.add(tabC, ImmOption.createNone());
			content.setInitialFocusTransfer(tabC.getFocusTransfer());
			return content;
		}

		/// <summary>
		/// On OK the nested edits are copied into chartSM and fontSM; on Cancel lineSM, fillSM and
		/// the font dialog are simply dropped; any other result is raised as an error.
		/// </summary>
		private void tryShow(DialogContent content, SimpleModel lineSM, SimpleModel fillSM, FontDialog fontDialog)
		{
			DialogResult res = OkCancelDialog.show(pc, cFactory, dictionary.get(TitleDictLabelKeys.getEditChartLegendEntry()), content, dictionary);
			if (res.isOK())
				updateChartSM(lineSM, fillSM, fontDialog);
			else if (!res.isCANCEL())
				throw Err.errM(res);
		}

		/// <summary>
		/// Rebuilds the current series with the nested dialog's results and stores a new
		/// ChartInputs in chartSM; the setters return new values, so each result is reassigned
		/// before the next step.
		/// </summary>
		private void updateChartSM(SimpleModel lineSM, SimpleModel fillSM, FontDialog fontDialog)
		{
			FontOption newF = fontDialog.getResult();
			RSBorderLine line = (RSBorderLine) lineSM.get();
			ChartAlphaFillInput fill = (ChartAlphaFillInput) fillSM.get();
			ChartInputs ci = (ChartInputs) chartSM.get();
			int pos = ci.getCurrentSerie();
			ChartSerieInputsArray series = ci.getSeries();
			ChartSerieInputs old = series.get(pos);
			// The edited line is folded into the fill, because getSeries later takes the series
			// line style from the fill.
			old = old.setFill(fill.setLineStyle(line));
			old = old.setFont(newF);
			ci = ci.setSeries(series.put(pos, old));
			chartSM.set(ci);
			FontDialogInputs oldFdi = (FontDialogInputs) fontSM.get();
			// Also merges the series font into the shared legend font values through
			// FontOptionHelper.getFontSettings.
			fontSM.set(oldFdi.setValues(FontOptionHelper.getFontSettings(oldFdi.getValues(), newF)));
		}

		private CompHandle getAlphaFillPanel(RSBorderLine lineStyle, SimpleModel fillSM, CompHandle thicknessPanel, CompHandle colorPanelOrNull, 
			CompHandle lineStylePanel)
		{
			Panel mainPanel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS,
				new UniLayout(1, 0));
			// The fill panel is built for the chart type and 3D flag of the original desc.
			Panel mainFillPanel = ChartAlphaFillDialog.createChartAlphaFillPanel(pc, cFactory, lineStyle, dictionary, desc.getType(),
				desc.getIs3D(), userColorM, configMM, fillSM, thicknessPanel, colorPanelOrNull, lineStylePanel);
			CompsHelper.addToPanel(mainPanel, mainFillPanel.getHandle());
			return mainPanel.getHandle();
		}

		private ArgProc selectLegendPos()
		{
			return new LegendPosSetter(this);
		}

		private ListFilter changeLegendPos()
		{
			return new LegendPosListFilter(this);
		}

		/// <summary>
		/// OK yields a result carrying the rebuilt ChartDesc, Cancel yields a cancel result, and
		/// any other dialog result is raised as an error.
		/// </summary>
		private ChartDialogResult show(DialogContent content, SimpleModel bgdSM, SimpleModel lineSM, SimpleModel shadeSM)
		{
			DialogResult res = OkCancelDialog.show(pc, cFactory, dictionary.get(TitleDictLabelKeys.getEditChartLegend()),
				content, dictionary);
			if (res.isOK())
				return ChartDialogResult.createOk(createDialogResult(bgdSM, lineSM, shadeSM));
			if (res.isCANCEL())
				return ChartDialogResult.createCancel();
			throw Err.errM(res);
		}

		/// <summary>
		/// Starts from the original desc and replaces only the legend and the series.
		/// </summary>
		private ChartDesc createDialogResult(SimpleModel bgdSM, SimpleModel lineSM, SimpleModel shadeSM)
		{
			ChartDesc cd = desc;
			ChartInputs ci = (ChartInputs) chartSM.get();
			RSBorderLine line = (RSBorderLine) lineSM.get();
			// tryGetChartBackground is given the legend's current background alongside the edited
			// input; a null result triggers the fallback below.
			RSChartBackground newBg = ChartDialogHelper.tryGetChartBackground((InputChartBackground) bgdSM.get(), desc.getLegend().getAreaStyle().getBackground(), iFactory);
			ChartShadeInput csi = (ChartShadeInput) shadeSM.get();
			Shade sh;
			// A shade input that cannot have a shade gives no shade; one that can gives its own
			// value; any other state is raised as an error.
			if (csi.isCannotHaveShade())
				sh = Shade.createNone();
			else if (csi.isCanHaveShade())
				sh = csi.asCanHaveShade();
			else throw Err.errM(csi);
			RSAreaFill rsaf;
			if (newBg != null)
				rsaf = RSAreaFill.create(newBg, line, sh);
			else
				rsaf = RSAreaFill.create(desc.getBackground().getBackground(), line, sh);
			// The stored position is written even when the legend is hidden, since choosing None
			// keeps the previous position.
			cd = cd.setLegend(RSChartLegend.create(ci.getLegendVisible(), ci.getLegendPos(), rsaf));
			cd = cd.setSeries(getSeries(ci.getSeries()));
			return cd;
		}

		/// <summary>
		/// df is the legend-level font change relative to oldFont; for each series the base font is
		/// its original label font, df is applied to it, then the series' own change ef relative to
		/// that base is applied on top.
		/// </summary>
		private Series getSeries(ChartSerieInputsArray series)
		{
			FontOption df = FontOptionHelper.getDifference(FontOptionHelper.getFontResult(fontSM), oldFont);
			Series res = Series.EMPTY;
			for (int i = 0; i < series.size(); i++)
			{
				ChartSerieInputs si = series.get(i);
				ChartAlphaFillInput cafi = si.getFill();
				// Base font is looked up by the series' old name, so a renamed series still starts
				// from its original label font.
				RSFont tf = ChartDialogHelper.getRSFont(getBaseFont(si.getOldName()), df);
				FontOption ef = FontOptionHelper.getDifference(si.getFont(), ChartDialogHelper.createFontOption(getBaseFont(si.getOldName())));
				tf = ChartDialogHelper.getRSFont(tf, ef);
				// Each Serie is built from the expression text, formatting, the fill's line style,
				// a color style from getSerieColor, and a label pairing the name text with the
				// combined font.
				res = res.add(Serie.create(InputHelper.getString(si.getExpr()), si.getFormatting(), cafi.getLineStyle(),
					getSerieColor(cafi.getSpecial(), cafi.getColor(), cafi.getIsAlpha(), cafi.getHasDesc()),
					RSChartLabel.create(InputHelper.getString(si.getName()), tf), cafi.getHasDesc()));
			}
			return res;
		}

		/// <summary>
		/// Linear search of the original series by exact name text; the first match wins, so with
		/// duplicate names the earlier series supplies the font, and no match gives
		/// ChartConfig.DEFAULT_RSFONT.
		/// </summary>
		private RSFont getBaseFont(String oldName)
		{
			Series ss = desc.getSeries();
			for (int i = 0; i < ss.size(); i++)
				if (oldName.Equals(ss.get(i).getName().getText()))
					return ss.get(i).getName().getFont();
			return ChartConfig.DEFAULT_RSFONT;
		}

		/// <summary>
		/// When defaultColor is true the color string is ignored and the default series color is
		/// used; otherwise the string becomes a custom color.
		/// </summary>
		private RSSerieStyle getSerieColor(bool defaultColor, String color, bool isAlpha, bool hasDesc)
		{
			RSChartSerieColor sc;
			if (defaultColor)
				sc = RSChartSerieColor.createDefault();
			else
				sc = RSChartSerieColor.createCustom(color);
			return RSSerieStyle.create(sc, isAlpha, hasDesc);
		}

		/// <summary>
		/// Entry point. lineSM, fontSM and the font, thickness, color and line-style panels come
		/// from the caller, so edits made through them also land in the caller's models; bgdSM and
		/// shadeSM are built here from the legend's area style.
		/// </summary>
		public static ChartDialogResult show(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ImageReader iFactory, FontMS fms,
			Model fontNames, ErrorDialog errDialog, Dictionary dictionary, Model userColorM, MMIntf configMM, ChartDesc chartDesc, CompHandle fontPanel,
			SimpleModel fontSM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel,
			SimpleModel lineSM, Model configM)
		{
			RSAreaFill area = chartDesc.getLegend().getAreaStyle();
			// The background input is created with the dictionary's empty-image-path text as its
			// placeholder path.
			InputChartBackground which = ChartDialogHelper.getBackgroundInput(area.getBackground(),
				(String) DialogHelper.getEmpty(dictionary.get(OtherlabelDictLabelKeys.getChartImageEmptyPath()), dictionary).get());
			SimpleModel bgdSM = new SimpleModel(which);
			SimpleModel shadeSM = new SimpleModel(ChartShadeInput.createCanHaveShade(area.getShade()));

			ChartLegendDialog dialog = new ChartLegendDialog(pc, cFactory, gFactory, iFactory, fms, fontNames, dictionary, userColorM, configMM, 
				errDialog, chartDesc, fontSM, configM);

			// Construction must precede createTabs, and createTabs must precede show, which needs
			// the finished content.
			DialogContent content = dialog.createTabs(bgdSM, lineSM, area, fontPanel, thicknessPanel, colorPanel, lineStylePanel, shadeSM);
			return dialog.show(content, bgdSM, lineSM, shadeSM);
		}
		#region AnonymousClass
		/// <summary>
		/// Does nothing with its argument; serves as the tab-change handler.
		/// </summary>
		sealed class EmptyArgProc : ArgProc
		{
			private readonly ChartLegendDialog b;
			public void run(Object o)
			{
				;
			}

			public EmptyArgProc(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		/// <summary>
		/// Treats two values as equal when ChartInputs.eq says so; both arguments are cast to
		/// ChartInputs, so any other type throws.
		/// </summary>
		sealed class ChartInputsComparator : EqualsComparator
		{
			private readonly ChartLegendDialog b;
			public bool compare(Object o1, Object o2)
			{
				return ((ChartInputs) o1).eq((ChartInputs) o2);
			}

			public ChartInputsComparator(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		/// <summary>
		/// Opens the per-series dialog for the current series, working on separate lineSM, fillSM
		/// and font models so nothing reaches chartSM unless the user confirms.
		/// </summary>
		sealed class OpenSeriePropertiesProc : Proc
		{
			private readonly ChartLegendDialog b;
			public void run()
			{
				ChartInputs ci = (ChartInputs) b.chartSM.get();
				ChartSerieInputs cs = ci.getSeries().get(ci.getCurrentSerie());
				RSBorderLine line = cs.getFill().getLineStyle();
				SimpleModel lineSM = new SimpleModel(line);
				SimpleModel fillSM = new SimpleModel(cs.getFill());
				BorderMgr lineMgr = b.createBorderMgr(lineSM, line);

				// The font dialog starts from the series font with the legend-level changes made
				// so far layered on.
				SimpleModel fdiSM = new SimpleModel(b.getFontDialogInputs(cs.getFont()));
				FontDialog fontDialog = new FontDialog(b.pc, b.cFactory, b.gFactory, b.fontNames, b.dictionary, b.userColorM, b.configMM, fdiSM);

				CompHandle colorPanel;
				// Line charts get no color control, so null is passed on as colorPanelOrNull.
				if (ChartDialogHelper.isLineChart(ci.getType()))
					colorPanel = null;
				else
					colorPanel = lineMgr.createColorControl(ChartDialogHelper.COMBO_COLOR_WIDTH);

				DialogContent content = b.createPropertiesPanel(line, fillSM, fontDialog, lineMgr.createThicknessControl(), colorPanel, lineMgr.createLineStyleListControl(false));
				b.tryShow(content, lineSM, fillSM, fontDialog);
			}

			public OpenSeriePropertiesProc(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		/// <summary>
		/// Wraps areSeriesOk in a boxed boolean for the list's enabled model.
		/// </summary>
		sealed class ListEnabledFilter : Filter
		{
			private readonly ChartLegendDialog b;
			public Object filter(Object o)
			{
				ChartInputs ci = (ChartInputs) o;
				return new java.lang.Boolean(areSeriesOk(ci));
			}

			public ListEnabledFilter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		/// <summary>
		/// Returns the StringInput name of the current series from the ChartInputs handed in by
		/// chartM.
		/// </summary>
		sealed class SerieNameGetter : Filter
		{
			private readonly ChartLegendDialog b;
			public Object filter(Object o)
			{
				return ((ChartInputs) o).getSeries().get(((ChartInputs) o).getCurrentSerie()).getName();
			}

			public SerieNameGetter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		/// <summary>
		/// Ignores its argument and reads chartSM directly; the result is always a value option
		/// pairing the current index with the current name.
		/// </summary>
		sealed class CurrentSerieGetter : Filter
		{
			private readonly ChartLegendDialog b;
			public Object filter(Object o)
			{
				ChartInputs sChart = (ChartInputs) b.chartSM.get();
				int idx = sChart.getCurrentSerie();
				return ObjectOption.createValue(ChartSerieClass.create(idx, InputHelper.getAnything(sChart.getSeries().get(idx).getName())));
			}

			public CurrentSerieGetter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}
		/// <summary>
		/// Labels are numbered from 1: a series with id 0 and label Sales shows as "1. Sales".
		/// </summary>
		sealed class SerieListFilter : ListFilter
		{
			private readonly ChartLegendDialog b;
			public ListItem convert(Object o)
			{
				ChartSerieClass ccs = (ChartSerieClass) o;
				return ListItem.create("" + (ccs.getId() + 1) + ". " + ccs.getLabel(), null, null, null);
			}

			public SerieListFilter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}
		/// <summary>
		/// A value option moves the current index to the chosen series' id, a none option leaves it
		/// unchanged, and anything else is raised as an error.
		/// </summary>
		sealed class CurrentSerieSetter : ArgProc
		{
			private readonly ChartLegendDialog b;
			public void run(Object o)
			{
				ChartInputs sChart = (ChartInputs) b.chartSM.get();
				if (((ObjectOption) o).isValue())
				{
					int idx = ((ChartSerieClass)((ObjectOption) o).asValue()).getId();
					sChart = sChart.setCurrentSerie(idx);
					b.chartSM.set(sChart);
				}
				else if (((ObjectOption) o).isNone())
				{
				}
				else
					throw Err.errM(o);
			}

			public CurrentSerieSetter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		/// <summary>
		/// Produces one list entry per series, with id equal to its position and its name as label.
		/// </summary>
		sealed class SeriesConverter : Filter
		{
			private readonly ChartLegendDialog b;
			public Object filter(Object o)
			{
				ChartInputs ci = ((ChartInputs) o);
				ChartSerieInputsArray a = ci.getSeries();
				ChartSerieClass[] res = new ChartSerieClass[a.size()];
				for (int i = 0; i < a.size(); i++)
				{
					res[i] = ChartSerieClass.create(i, InputHelper.getAnything(a.get(i).getName()));
				}
				return res;
			}

			public SeriesConverter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}
		/// <summary>
		/// Each side makes the legend visible at that side; None hides it but keeps the previous
		/// position, which createDialogResult still writes out.
		/// </summary>
		sealed class LegendPosSetter : ArgProc
		{
			private readonly ChartLegendDialog b;
			public void run(Object param)
			{
				ChartInputs ci = (ChartInputs) b.chartSM.get();
				ChartLegendPosInputs legendPos = (ChartLegendPosInputs) param;
				RSChartLegendPos pos;
				if (legendPos.isLeft())
				{
					pos = RSChartLegendPos.createLeft();
					ci = ci.setLegendVisible(true);
				}
				else if (legendPos.isRight())
				{
					pos = RSChartLegendPos.createRight();
					ci = ci.setLegendVisible(true);
				}
				else if (legendPos.isTop())
				{
					pos = RSChartLegendPos.createTop();
					ci = ci.setLegendVisible(true);
				}
				else if (legendPos.isBottom())
				{
					pos = RSChartLegendPos.createBottom();
					ci = ci.setLegendVisible(true);
				}
				else if (legendPos.isNone())
				{
					pos = ci.getLegendPos();
					ci = ci.setLegendVisible(false);
				}
				else
					throw Err.errM(legendPos);

				ci = ci.setLegendPos(pos);
				b.chartSM.set(ci);
				// legendPosSM is updated as well, so the combo's selection matches the applied
				// choice.
				b.legendPosSM.set(legendPos);
			}

			public LegendPosSetter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		/// <summary>
		/// Maps each of the five position choices to its dictionary text; any other value is raised
		/// as an error.
		/// </summary>
		sealed class LegendPosListFilter : ListFilter
		{
			private readonly ChartLegendDialog b;
			public ListItem convert(Object param)
			{
				ChartLegendPosInputs legendPos = (ChartLegendPosInputs)param;
				if (legendPos.isRight())
				{
					return ListItem.create((String) b.dictionary.get(OtherlabelDictLabelKeys.getChartLegendPosRight()).get(), null, null, null);
				}
				if (legendPos.isLeft())
				{
					return ListItem.create((String) b.dictionary.get(OtherlabelDictLabelKeys.getChartLegendPosLeft()).get(), null, null, null);
				}
				if (legendPos.isTop())
				{
					return ListItem.create((String) b.dictionary.get(OtherlabelDictLabelKeys.getChartLegendPosTop()).get(), null, null, null);
				}
				if (legendPos.isBottom())
				{
					return ListItem.create((String) b.dictionary.get(OtherlabelDictLabelKeys.getChartLegendPosBottom()).get(), null, null, null);
				}
				if (legendPos.isNone())
				{
					return ListItem.create((String) b.dictionary.get(OtherlabelDictLabelKeys.getChartLegendPosNone()).get(), null, null, null);
				}
				throw Err.errM(legendPos);
			}

			public LegendPosListFilter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		/// <summary>
		/// Enabled with one or more series; for an empty list the button stays disabled, so
		/// OpenSeriePropertiesProc is not reached without a series.
		/// </summary>
		sealed class PropertiesButtonEnabledFilter : Filter
		{
			private readonly ChartLegendDialog b;
			public Object filter(Object o)
			{
				ChartInputs ci = (ChartInputs)o;
				return new java.lang.Boolean(ci.getSeries().size() >= 1);
			}

			public PropertiesButtonEnabledFilter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}
		/// <summary>
		/// Replaces the current series' name with whatever StringInput the field sends; areSeriesOk
		/// checks its validity afterwards.
		/// </summary>
		sealed class SerieNameSetter : ArgProc
		{
			private readonly ChartLegendDialog b;
			public void run(Object o)
			{
				ChartInputs ci = (ChartInputs) b.chartSM.get();
				ci = ci.setSeries(ci.getSeries().put(ci.getCurrentSerie(), ci.getSeries().get(ci.getCurrentSerie()).setName((StringInput) o)));
				b.chartSM.set(ci);
			}

			public SerieNameSetter(ChartLegendDialog b)
			{
				this.b = b;
			}
		}

		#endregion
	}
}
