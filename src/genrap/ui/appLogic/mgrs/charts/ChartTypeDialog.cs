/*
 * Builds the content of a chart type dialog and binds its controls to one shared chart model.
 * getResult builds a panel that holds a radio group of four chart types, a 3D check box and a
 * style panel. It wraps that panel in a DialogContent under a localized title. The controls read
 * the current ChartInputs from chartM through filter models. Each change reads the latest inputs,
 * alters one field and passes the whole result to chartSetter. Building the panel also replaces
 * the stored focus transfer with the type group's one.
 */
using System;
using java.lang;
namespace genrap.ui.appLogic.mgrs.charts
{
	/// <para>Content of dialog with chart type options.</para>
	public class ChartTypeDialog
	{
		private readonly genrap.ui.framework.ParentComp pc;
		private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
		private readonly genrap.ui.lang.Dictionary dictionary;
		/// <summary>
		/// Holds the chart's ChartInputs. The filters and handlers cast its value to ChartInputs,
		/// so any other value type fails at the cast.
		/// </summary>
		private readonly ocean.models.Model chartM;
		/// <summary>
		/// Receives a complete updated ChartInputs on every change, not a single field.
		/// </summary>
		private readonly ocean.common.ArgProc chartSetter;
		private readonly genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles;
		private readonly ocean.models.SimpleModel styleSM;
		private readonly ocean.models.Model enabled;
		/// <summary>
		/// Not readonly, because createPanel overwrites it with the type group's focus transfer.
		/// </summary>
		private ocean.common.Proc initialFocusTransfer;
		public ChartTypeDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary, ocean.models.Model chartM, ocean.common.ArgProc chartSetter, genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles, ocean.models.SimpleModel styleSM, ocean.common.Proc initialFocusTransfer)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.chartM = chartM;
			this.chartSetter = chartSetter;
			this.chartStyles = chartStyles;
			this.styleSM = styleSM;
			// A constant true model shared by every radio button and the 3D check box, so none of
			// them can be disabled.
			this.enabled = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			this.initialFocusTransfer = initialFocusTransfer;
		}
		public virtual genrap.ui.appLogic.dialog.DialogContent getResult()
		{
			ChartTypeDialog self = this;
			// Must run before the focus transfer is set below, so the content gets the type
			// group's transfer and not the one passed to the constructor.
			genrap.ui.framework.CompHandle panel = self.createPanel();
			genrap.ui.appLogic.dialog.DialogContent content = new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getChartMain()), panel);
			content.setInitialFocusTransfer(initialFocusTransfer);
			return content;
		}
		/// <para>The transfer is copied, but also stored and changed to the created
		/// component, that is in this panel.</para>
		public virtual ocean.common.Proc getInitialFocusTransfer()
		{
			return initialFocusTransfer;
		}
		private genrap.ui.framework.CompHandle createPanel()
		{
			ChartTypeDialog self = this;
			genrap.ui.framework.Panel mainPanel = genrap.ui.framework.FrameworkCreator.createPanel((genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.UniLayout(1, 0, 0, 10));
			genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] buttons;
			genrap.ui.framework.CompHandle typeGroup;
			genrap.ui.framework.Panel is3DPanel;
			genrap.ui.framework.CompHandle is3DCheckBox;
			genrap.ui.framework.Panel stylePanel;
			genrap.ui.framework.Panel styleWrapper;
			// The array order sets the button order: bar, stacked bar, pie, line. None of the
			// buttons has a sub-component.
			genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] types = new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[4];
			types[0] = new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(genrap.reportschema.document.RSChartType.createBar(), dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getChartBar()), enabled, default(genrap.ui.appLogic.comps.SubComponent));
			types[1] = new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(genrap.reportschema.document.RSChartType.createStackedBar(), dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getChartStackedBar()), enabled, default(genrap.ui.appLogic.comps.SubComponent));
			types[2] = new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(genrap.reportschema.document.RSChartType.createPie(), dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getChartPie()), enabled, default(genrap.ui.appLogic.comps.SubComponent));
			types[3] = new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(genrap.reportschema.document.RSChartType.createLine(), dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getChartLine()), enabled, default(genrap.ui.appLogic.comps.SubComponent));
			buttons = types;
			// The group reads the selected type through a filter on chartM and writes a choice
			// through TypeSetter.
			typeGroup = genrap.ui.appLogic.comps.NewRadioButtonGroup.create(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartType()), self.getTypeGetter(), self.getTypeSetter(), buttons);
			// Replaces the stored transfer, so the dialog's initial focus lands on the chart type
			// group.
			initialFocusTransfer = typeGroup.getFocusTransfer();
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, typeGroup);
			is3DPanel = genrap.ui.framework.FrameworkCreator.createPanel((genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.UniLayout(1, 0));
			// The check box's label, enabled state and checked state all come from the action. It
			// gets a no-op as its second procedure.
			is3DCheckBox = cFactory.createCheckBox(self.getIs3DAction(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(is3DPanel, is3DCheckBox);
			// The style panel gets the same chartM and chartSetter, so its edits and this dialog's
			// edits update the same inputs.
			stylePanel = ChartStylePanel.createPanel(pc, cFactory, dictionary, styleSM, chartM, chartSetter, chartStyles);
			styleWrapper = genrap.ui.framework.FrameworkCreator.createPanel((genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.UniLayout(1, 0));
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(styleWrapper, stylePanel.getHandle());
			// The order of these calls sets the order of the parts in mainPanel: type group, 3D
			// box, then styles.
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, is3DPanel.getHandle());
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, styleWrapper.getHandle());
			return mainPanel.getHandle();
		}
		private genrap.ui.compLib.@base.Action getIs3DAction()
		{
			ChartTypeDialog self = this;
			genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(self.is3DProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getChartIs3d()), enabled, self.getIs3DModel());
			return action;
		}
		/// <summary>
		/// Each call wraps chartM in a new filter model, so the check box always reflects the
		/// current 3D flag.
		/// </summary>
		private ocean.models.Model getIs3DModel()
		{
			return new ocean.models.FilterModel(chartM, new ChartTypeDialog.Is3DFilter(this));
		}
		private ocean.common.Proc is3DProc()
		{
			return new ChartTypeDialog.Is3DToggle(this);
		}
		private ocean.common.ArgProc getTypeSetter()
		{
			return new ChartTypeDialog.TypeSetter(this);
		}
		private ocean.models.Model getTypeGetter()
		{
			return new ocean.models.FilterModel(chartM, new ChartTypeDialog.TypeFilter(this));
		}
		public class Is3DFilter : ocean.models.Filter
		{
			private ChartTypeDialog owner;
			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.ChartInputs inputs = (genrap.ui.appLogic.mgrs.types.ChartInputs)o;
				return genrap.ui.appLogic.helpers.BoolOptionHelper.getOption(inputs.getIs3D());
			}
			public Is3DFilter(ChartTypeDialog owner) : base()
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new java.lang.NullPointerException();
				}
			}
		}
		
		public class Is3DToggle : ocean.common.Proc
		{
			private ChartTypeDialog owner;
			public virtual void run()
			{
				// Reads chartM at each run rather than caching the inputs. For example, if getIs3D
				// is true, setIs3D(false) is sent on, and the next run sends true again.
				genrap.ui.appLogic.mgrs.types.ChartInputs inputs = (genrap.ui.appLogic.mgrs.types.ChartInputs)owner.chartM.get();
				if (inputs.getIs3D())
				{
					inputs = inputs.setIs3D(false);
				}
				else
				{
					inputs = inputs.setIs3D(true);
				}
				// The returned inputs are assigned above and passed on, so the change reaches the
				// model only through chartSetter.
				owner.chartSetter.run(inputs);
			}
			public Is3DToggle(ChartTypeDialog owner) : base()
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new java.lang.NullPointerException();
				}
			}
		}
		
		public class TypeSetter : ocean.common.ArgProc
		{
			private ChartTypeDialog owner;
			public virtual void run(object o)
			{
				genrap.ui.appLogic.mgrs.types.ChartInputs inputs = (genrap.ui.appLogic.mgrs.types.ChartInputs)owner.chartM.get();
				// The argument must be an RSChartType. Here it is one of the four values given to
				// the radio buttons in createPanel.
				inputs = inputs.setType((genrap.reportschema.document.RSChartType)o);
				owner.chartSetter.run(inputs);
			}
			public TypeSetter(ChartTypeDialog owner) : base()
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new java.lang.NullPointerException();
				}
			}
		}
		
		public class TypeFilter : ocean.models.Filter
		{
			private ChartTypeDialog owner;
			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.ChartInputs inputs = (genrap.ui.appLogic.mgrs.types.ChartInputs)o;
				return inputs.getType();
			}
			public TypeFilter(ChartTypeDialog owner) : base()
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new java.lang.NullPointerException();
				}
			}
		}
	}
}
