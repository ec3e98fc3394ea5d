/*
 * Builds and shows the edit dialog for a chart's X axis: a visibility checkbox with line style
 * controls, and optionally value-format and label-font tabs. Each of the three static entry points
 * creates a private instance around a SimpleModel holding a java.lang.Boolean visibility. The
 * checkbox reads that flag through a cached, filtered model and flips it with ToggleVisibleProc,
 * which writes back into the same SimpleModel. Panels must be built before the instance tryShow
 * runs, because building them sets initialFocusTransfer. On OK the chosen values are packed into a
 * ChartStyleModify, Cancel gives null, and any other dialog result throws.
 */
using genrap.lang.helpers;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.lang;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.fd;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.layouts;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.charts
{
	public class ChartAxisXDialog
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly Model visibleM;
		/// <summary>
		/// Shared visibility state: the checkbox toggle writes here, and createDialogResult reads
		/// the final value from here.
		/// </summary>
		private readonly SimpleModel visibleSM;

		// local constants
		private readonly Model enabled;

		// local variables
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

		/// <summary>
		/// initialFocusTransfer starts as CompsHelper.EMPTY_PROC and is replaced only by
		/// createMainPanel, or by createVisibleField when its focus argument is true.
		/// </summary>
		private ChartAxisXDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, SimpleModel visibleSM): base()
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.visibleSM = visibleSM;
			// The checkbox observes this wrapper rather than visibleSM directly, and
			// VisibleComparator decides whether two visibility values are equal.
			this.visibleM = new CachedModelBeta(visibleSM.getModel(), new VisibleComparator(this));
			// A constant TRUE enabled model, so the visibility checkbox is never disabled.
			this.enabled = new ConstModel(java.lang.Boolean.TRUE);
		}

		private CompHandle createMainPanel(CompHandle fontPanel, CompHandle formatPanel, Model titleM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			ChartAxisXDialog p = this;
			Panel result = FrameworkCreator.createPanel(new UniLayout(1, 0));
			CompHandle generalPanel = p.createGenralPanel(titleM, false, thicknessPanel, colorPanel, lineStylePanel);
			Panel fontPanelRight = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
			CompsHelper.addToPanel(fontPanelRight, fontPanel);
			Panel generalPanelRight = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
			CompsHelper.addToPanel(generalPanelRight, generalPanel);
			Panel formatPanelRight = FrameworkCreator.createPanel(new UniLayout(1, 0));
			CompsHelper.addToPanel(formatPanelRight, formatPanel);
			// Tab order is value format first, then axis label (font), then the general axis
			// panel.
			Tab[] tabs = new Tab[]{new Tab(p.dictionary.get(OtherlabelDictLabelKeys.getChartFormatValueLabelTab()), ImageOption.createNone(), formatPanelRight.getHandle()), new Tab(p.dictionary.get(OtherlabelDictLabelKeys.getChartAxisLabelTab()), ImageOption.createNone(), fontPanelRight.getHandle()), new Tab(p.dictionary.get(OtherlabelDictLabelKeys.getChartAxisTab()), ImageOption.createNone(), generalPanelRight.getHandle())};
			ArgProc tabCheckProc = new TabCheckProc(this);
			CompHandle tabControl = cFactory.createTabControl(tabs, tabCheckProc, TabAlignment.createTop());
			CompsHelper.addToPanel(result, tabControl);
			this.initialFocusTransfer = tabControl.getFocusTransfer();
			return result.getHandle();
		}

		/// <summary>
		/// Stacks the visibility checkbox above a line style panel that LineStyleDialog assembles
		/// from the three panels passed in.
		/// </summary>
		private CompHandle createGenralPanel(Model titleM, bool focus, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			ChartAxisXDialog e = this;
			Panel result = FrameworkCreator.createPanel(new UniLayout(1, 0, 5, 5));
			CompsHelper.addToPanel(result, e.createVisibleField(titleM, focus));
			Panel lineStylePanelView = FrameworkCreator.createPanel(new UniLayout(1, 0));
			CompHandle f = LineStyleDialog.createLineStylePanel(cFactory, dictionary, thicknessPanel, colorPanel, lineStylePanel);
			CompsHelper.addToPanel(lineStylePanelView, f);
			CompsHelper.addToPanel(result, lineStylePanelView.getHandle());
			return result.getHandle();
		}

		private CompHandle createVisibleField(Model titleM, bool focus)
		{
			ChartAxisXDialog e = this;
			Panel result = FrameworkCreator.createPanel(new UniLayout(1, 0));
			Action action = new Action(e.getAxisXVisibleProc(), ImageOption.createNone(), Shortcut.createNone(), titleM, e.enabled, e.getAxisXVisibleModel());
			CompHandle checkBoxAxisXVisible = CompsHelper.createCheckBox(e.cFactory, action);
			CompsHelper.addToPanel(result, checkBoxAxisXVisible);
			// When focus is false, the previous initialFocusTransfer is kept unchanged.
			if (focus)
				e.initialFocusTransfer = checkBoxAxisXVisible.getFocusTransfer();
			return result.getHandle();
		}

		private Model getAxisXVisibleModel()
		{
			// The checkbox reads the visibility as an Option built from the bool rather than the
			// raw value, and VisibleFilter casts to java.lang.Boolean, so visibleSM must always hold one.
			return new FilterModel(this.visibleM, new VisibleFilter(this));
		}

		private Proc getAxisXVisibleProc()
		{
			// Each call returns a new toggle bound to this instance, so it flips this instance's
			// visibleSM.
			return new ToggleVisibleProc(this);
		}

		private ChartStyleModify tryShow(DialogContent content, SimpleModel lineSM, SimpleModel fontSM, ExprFormatDialog formatDialog)
		{
			ChartAxisXDialog c = this;
			content.setInitialFocusTransfer(initialFocusTransfer);
			DialogResult devResult = OkCancelDialog.show(this.pc, this.cFactory, this.dictionary.get(TitleDictLabelKeys.getEditChartAxeX()), content, this.dictionary);
			ChartStyleModify a;
			if (devResult.isOK())
			{
				a = c.createDialogResult(lineSM, fontSM, formatDialog);
			}
			else if (devResult.isCANCEL())
			{
				a = null;
			}
			else
			{
				// A result that is neither OK nor Cancel is turned into an error by Err.errM and
				// thrown.
				throw Err.errM(devResult);
			}
			return a;
		}

		/// <summary>
		/// Called only after OK. It reads the edited line (cast to RSBorderLine), the visibility
		/// flag, the font and the format kind, and passes null in every other ChartStyleModify
		/// position.
		/// </summary>
		private ChartStyleModify createDialogResult(SimpleModel lineSM, SimpleModel fontSM, ExprFormatDialog formatDialog)
		{
			RSBorderLine lineResult = (RSBorderLine)lineSM.get();
			java.lang.Boolean visibleResult = (java.lang.Boolean)this.visibleSM.get();
			ExprFormatKind kind = ExprFormatUFNToRSMapper.convert(formatDialog.getResult().getKind());
			return ChartStyleModify.create(null, FontOptionHelper.convert(FontOptionHelper.getFontResult(fontSM)), null, visibleResult, RSStyleBorderLine.create(lineResult.getLineStyle(), lineResult.getThickness(), lineResult.getColor()), null, null, null, null, null, kind);
		}

		// startup method
		public static ChartStyleModify tryShowMain(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, bool visible, CompHandle fontPanel, SimpleModel fontSM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel lineSM, SystemSettingsRetrieverIntf sysRetr, ExprFormatKind format)
		{
			// Seeding with a non-null Boolean keeps the casts in the filter, comparator and toggle
			// valid.
			SimpleModel visibleSM = new SimpleModel(java.lang.Boolean.valueOf(visible));
			ChartAxisXDialog obj = new ChartAxisXDialog(pc, cFactory, dictionary, visibleSM);
			// The incoming kind is wrapped with no break symbol before it is converted for the
			// format dialog.
			ExprFormat exprFormat = ExprFormat.create(format, BreakSymbolFormat.createNone());
			ExprFormatDialog formatDialog = new ExprFormatDialog(pc, cFactory, ExprFormatRSToUFNMapper.convert(exprFormat), dictionary, sysRetr);
			CompHandle mainPanel = obj.createMainPanel(fontPanel, formatDialog.getFormatPanel(), dictionary.get(OtherlabelDictLabelKeys.getChartAxisXVisible()), thicknessPanel, colorPanel, lineStylePanel);
			DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getChartXAxis()), mainPanel);
			return obj.tryShow(content, lineSM, fontSM, formatDialog);
		}

		// startup method
		public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, bool visible, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel lineSM)
		{
			SimpleModel visibleSM = new SimpleModel(java.lang.Boolean.valueOf(visible));
			ChartAxisXDialog obj = new ChartAxisXDialog(pc, cFactory, dictionary, visibleSM);
			// Focus is true because this variant has no tab control, so the checkbox receives
			// initial focus.
			CompHandle generalPanel = obj.createGenralPanel(dictionary.get(OtherlabelDictLabelKeys.getChartAxisXVisible()), true, thicknessPanel, colorPanel, lineStylePanel);
			DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getChartXAxis()), generalPanel);
			// Calls the two-argument overload, which produces a result without font or format.
			return obj.tryShow(content, lineSM);
		}

		private ChartStyleModify tryShow(DialogContent content, SimpleModel lineSM)
		{
			ChartAxisXDialog c = this;
			content.setInitialFocusTransfer(initialFocusTransfer);
			DialogResult devResult = OkCancelDialog.show(this.pc, this.cFactory, this.dictionary.get(TitleDictLabelKeys.getEditChartAxeX()), content, this.dictionary);
			ChartStyleModify a;
			if (devResult.isOK())
			{
				a = c.createDialogResult(lineSM);
			}
			else if (devResult.isCANCEL())
			{
				a = null;
			}
			else
			{
				throw Err.errM(devResult);
			}
			return a;
		}

		private ChartStyleModify createDialogResult(SimpleModel lineSM)
		{
			RSBorderLine lineResult = (RSBorderLine)lineSM.get();
			java.lang.Boolean visibleResult = (java.lang.Boolean)this.visibleSM.get();
			// Only the visibility and line style are filled in; the font and format positions are
			// null, unlike the three-argument overload.
			return ChartStyleModify.create(null, null, null, visibleResult, RSStyleBorderLine.create(lineResult.getLineStyle(), lineResult.getThickness(), lineResult.getColor()), null, null, null, null, null, null);
		}

		//startup method
		public static CompHandle getGeneralPanel(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, SimpleModel visibleSM, bool focus, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			// visibleSM belongs to the caller, so checkbox toggles write straight into the
			// caller's model, and no dialog is shown.
			ChartAxisXDialog handler = new ChartAxisXDialog(pc, cFactory, dictionary, visibleSM);
			// The returned handle carries the checkbox's focus transfer when focus is true;
			// otherwise it carries EMPTY_PROC.
			return CompHandleHelper.createHandleWithFocusTransfer(handler.createGenralPanel(dictionary.get(OtherlabelDictLabelKeys.getChartAxisYVisible()), focus, thicknessPanel, colorPanel, lineStylePanel), handler.initialFocusTransfer);
		}

		
		/// <summary>
		/// Passed to the tab control as its argument procedure; run ignores its argument and has an
		/// empty body.
		/// </summary>
		public class TabCheckProc : ArgProc
		{
			public virtual void run(object o)
			{
			}
			
			public TabCheckProc(ChartAxisXDialog a)
			{
			}
		}

		/// <summary>
		/// Casts the first argument to java.lang.Boolean, so a null first value would throw when
		/// Equals is called on it.
		/// </summary>
		public class VisibleComparator : EqualsComparator
		{
			public virtual bool compare(object o1, object o2)
			{
				return ((java.lang.Boolean)o1).Equals(o2);
			}
			
			public VisibleComparator(ChartAxisXDialog a)
			{
			}
		}

		public class VisibleFilter : Filter
		{
			public virtual object filter(object o)
			{
				java.lang.Boolean a = (java.lang.Boolean)o;
				return BoolOptionHelper.getOption(a);
			}
			
			public VisibleFilter(ChartAxisXDialog a)
			{
			}
		}

		/// <summary>
		/// Flips the stored flag, so TRUE becomes FALSE and FALSE becomes TRUE, then stores the new
		/// value back into visibleSM. The checkbox reads visibleSM through visibleM.
		/// </summary>
		public class ToggleVisibleProc : Proc
		{
			private readonly ChartAxisXDialog handler;

			public virtual void run()
			{
				java.lang.Boolean visibleNewValue = (java.lang.Boolean)handler.visibleSM.get();
				// The model is seeded from a non-null Boolean; a null stored in visibleSM would throw.
				if (visibleNewValue.booleanValue())
				{
					visibleNewValue = java.lang.Boolean.FALSE;
				}
				else
				{
					visibleNewValue = java.lang.Boolean.TRUE;
				}
				handler.visibleSM.set(visibleNewValue);
			}
			
			public ToggleVisibleProc(ChartAxisXDialog a)
			{
				this.handler = a;
			}
		}
	}
}
