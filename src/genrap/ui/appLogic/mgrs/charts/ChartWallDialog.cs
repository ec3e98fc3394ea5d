/*
 * Builds and runs a modal OK/Cancel dialog that edits the fill of a chart's grid wall and, for 3D
 * line charts, its border line. The static tryShow wraps the current wall colour and line in a
 * ChartAlphaFillInput held in fillSM. The colour selector and alpha checkbox read that model
 * through filters and write back through ColorSetterProc and AlphaToggleProc, while the border
 * panel from LineStyleDialog works on the caller's lineSM. On OK both models become a
 * ChartStyleModify; on Cancel null is returned. createMainPanel must run before the private
 * tryShow, because building the panels chooses the initial focus.
 */
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using Color = genrap.reportschema.@base.Color;
using MMIntf = genrap.logic.intf.appliers.ConfigCmd.MMIntf;
using LineStyle = genrap.reportschema.@base.LineStyle;

namespace genrap.ui.appLogic.mgrs.charts
{
	/// <summary>
	/// Sterownik do okienka z ramką i wypelnieniem obszaru wykresu
	/// </summary>
	public class ChartWallDialog
	{
		/// <summary>
		/// fillM is the Model view of fillSM, so the filters built on it see every value written
		/// through fillSM. enabled is a constant TRUE model, so the selector and checkbox that use
		/// it stay enabled. initialFocusTransfer starts as an empty proc and is replaced while the
		/// panels are built.
		/// </summary>
		private ChartWallDialog(ParentComp pc, CompsFactory cFactory, SimpleModel fillSM, SimpleModel lineSM, RSBorderLine oldLine, Dictionary dictionary, System.Boolean isLineChart, System.Boolean isPieChart, System.Boolean is3D, Model userColorM, MMIntf configMM)
		{
			this.fillM = fillSM.getModel();
			this.enabled = new ConstModel(java.lang.Boolean.TRUE);
			this.initialFocusTransfer = CompsHelper.EMPTY_PROC;

			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.fillSM = fillSM;
			this.lineSM = lineSM;
			this.oldLine = oldLine;
			this.isLineChart = isLineChart;
			this.isPieChart = isPieChart;
			this.is3D = is3D;
			this.userColorM = userColorM;
			this.configMM = configMM;
		}

		/// <summary>
		/// Stacks the optional border section above the colour section. focus records whether the
		/// initial focus is still free. The border panel takes it first when shown, so the colour
		/// panel is told not to. Example: a 3D line chart gets both sections with focus on the line
		/// panel; a 2D bar chart gets only the colour section.
		/// </summary>
		private DialogContent createMainPanel(Model headerM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 1, 5, 5));
			DialogContent content = new DialogContent(headerM, panel.getHandle());

			System.Boolean focus = true;
			if (this.isLineChart && this.is3D)
			{
				CompsHelper.addToPanel(panel, this.createBorderPanel(thicknessPanel, colorPanel, lineStylePanel));
				focus = false;
			}

			CompsHelper.addToPanel(panel, this.createColorPanel(focus));

			// Read only after both sections are built, because building them is what sets
			// initialFocusTransfer.
			content.setInitialFocusTransfer(this.initialFocusTransfer);
			return content;
		}

		/// <summary>
		/// Puts a label above the line-style panel that LineStyleDialog assembles from the caller's
		/// three handles. It always takes the initial focus for that panel.
		/// </summary>
		private CompHandle createBorderPanel(CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 2, 5, 5));
			CompsHelper.addToPanel(panel, this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getChartGridLineStyle())));

			CompHandle linePanel = LineStyleDialog.createLineStylePanel(this.cFactory, this.dictionary, thicknessPanel, colorPanel, lineStylePanel);
			this.initialFocusTransfer = linePanel.getFocusTransfer();
			CompsHelper.addToPanel(panel, linePanel);

			return panel.getHandle();
		}

		/// <summary>
		/// Gives the selector its current colour, derived from the fill input each time fillSM
		/// changes.
		/// </summary>
		private Model colorGetter()
		{
			return new FilterModel(this.fillM, new ChartWallDialog.ColorGetterFilter(this));
		}

		private Model userColors()
		{
			return new FilterModel(this.userColorM, new ChartWallDialog.UserColorsFilter(this));
		}

		private ArgProc colorSetter()
		{
			return new ChartWallDialog.ColorSetterProc(this);
		}

		/// <summary>
		/// The colour selector is left out for pie charts, and the alpha checkbox is left out for
		/// 2D line charts. Whichever control comes first takes the focus, but only if focus is
		/// still true. Example: a pie chart shows only the checkbox, which gets the focus; a 2D
		/// line chart shows only the selector.
		/// </summary>
		private CompHandle createColorPanel(System.Boolean focus)
		{
			Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 3, 0, 5));
			CompsHelper.addToPanel(panel, this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getChartSerieFillColor())));

			if (!this.isPieChart)
			{
				CompHandle colorSel = this.cFactory.createColorSel(this.pc, this.colorGetter(), this.userColors(), this.colorSetter(), this.enabled, RGBColorOption.createNone(), ColorHelper.getBaseRGBColors(), CompsHelper.EMPTY_PROC, this.dictionary.get(OtherlabelDictLabelKeys.getTransparent()), this.dictionary, 100);

				Panel colorPanel = FrameworkCreator.createPanel(new UniLayout(2, 1, 5, 0));
				CompsHelper.addToPanel(colorPanel, this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getColorName())));
				CompsHelper.addToPanel(colorPanel, colorSel);

				CompsHelper.addToPanel(panel, colorPanel.getHandle());
				if (focus)
				{
					this.initialFocusTransfer = colorSel.getFocusTransfer();
					focus = false;
				}
			}

			// True for every chart except a line chart that is not 3D.
			if (!this.isLineChart || this.is3D)
			{
				CompHandle alphaHandle = this.cFactory.createCheckBox(this.getAlphaAction(), CompsHelper.EMPTY_PROC);
				CompsHelper.addToPanel(panel, alphaHandle);

				if (focus)
				{
					this.initialFocusTransfer = alphaHandle.getFocusTransfer();
				}
			}

			return panel.getHandle();
		}

		/// <summary>
		/// Clicking the checkbox runs AlphaToggleProc, and its checked state comes from
		/// getAlphaModel, so it follows the isAlpha flag in fillSM.
		/// </summary>
		private Action getAlphaAction()
		{
			return new Action(this.alphaProc(), ImageOption.createNone(), Shortcut.createNone(), this.dictionary.get(OtherlabelDictLabelKeys.getChartSerieAlpha()), this.enabled, this.getAlphaModel());
		}

		private Proc alphaProc()
		{
			return new ChartWallDialog.AlphaToggleProc(this);
		}

		private Model getAlphaModel()
		{
			return new FilterModel(this.fillM, new ChartWallDialog.AlphaFilter(this));
		}

		/// <summary>
		/// Pokazuje okienko z ramką i wypelnieniem obszaru wykresu
		/// </summary>
		/// <returns>nowy styl obszaru wykresu lub null jeżeli użytkownik zrezygnował</returns>
		public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, RSChartWallColor wallColor, RSBorderLine lineStyle, Model borderM, Dictionary dictionary, RSChartType type, System.Boolean is3D, Model userColorM, MMIntf userColorMM, Model headerM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel lineSM)
		{
			// The wall colour and line are turned into the fill input that the colour controls
			// edit.
			RSChartGridWall wall = RSChartGridWall.create(wallColor, lineStyle);
			ChartAlphaFillInput input = ChartDialogHelper.createGridWallInput(wall);
			SimpleModel fillSM = new SimpleModel(input);

			System.Boolean isLineChart = ChartDialogHelper.isLineChart(type);
			System.Boolean isPie = ChartWallDialog.isPie(type);
			// lineStyle is kept as oldLine, the baseline that getStyleLineDifference compares the
			// edited line against.
			ChartWallDialog result = new ChartWallDialog(pc, cFactory, fillSM, lineSM, lineStyle, dictionary, isLineChart, isPie, is3D, userColorM, userColorMM);

			DialogContent content = result.createMainPanel(headerM, thicknessPanel, colorPanel, lineStylePanel);

			return result.tryShow(content);
		}

		/// <summary>
		/// Line, bar and stacked bar charts give false and pie charts give true. Any other chart
		/// type throws.
		/// </summary>
		private static System.Boolean isPie(RSChartType type)
		{
			if (type.isLine() || type.isBar() || type.isStackedBar())
			{
				return false;
			}
			else if (type.isPie())
			{
				return true;
			}
			else
			{
				throw Err.errM(type);
			}
		}

		/// <summary>
		/// OK builds the modification, Cancel gives null, and any other dialog result throws.
		/// </summary>
		private ChartStyleModify tryShow(DialogContent content)
		{
			DialogResult result = OkCancelDialog.show(this.pc, this.cFactory, this.dictionary.get(TitleDictLabelKeys.getEditChartGridWall()), content, this.dictionary);

			if (result.isOK())
			{
				return this.getChartStyleModify();
			}
			else if (result.isCANCEL())
			{
				return null;
			}
			else
			{
				throw Err.errM(result);
			}
		}

		/// <summary>
		/// The colour starts as transparent, carrying the alpha flag, and takes the chosen RGB only
		/// when special is false. Choosing the default colour therefore yields a transparent wall.
		/// Only the border line and wall colour arguments are set; all other arguments are null.
		/// </summary>
		private ChartStyleModify getChartStyleModify()
		{
			RSStyleBorderLine lineStyle = this.getStyleLineDifference();
			ChartAlphaFillInput input = (ChartAlphaFillInput) fillSM.get();
			RSChartWallColor color = RSChartWallColor.create(Color.createTransparent(), input.getIsAlpha());
			if (!input.getSpecial())
			{
				color = color.setColor(Color.createColor(input.getColor()));
			}

			return ChartStyleModify.create(null, null, null, null, lineStyle, null, color, null, null, null, null);
		}

		/// <summary>
		/// Line style and thickness become null when they equal the original line. Thickness is
		/// compared with LengthHelper.cmp. The colour is always passed on. Example: if only the
		/// thickness was changed, the result has a null style, the new thickness and the edited
		/// colour.
		/// </summary>
		private RSStyleBorderLine getStyleLineDifference()
		{
			RSBorderLine input = (RSBorderLine) this.lineSM.get();
			LineStyle lineStyle = input.getLineStyle();
			if (lineStyle.eq(this.oldLine.getLineStyle()))
			{
				lineStyle = null;
			}
			Length thickness = input.getThickness();
			if (LengthHelper.cmp(thickness, this.oldLine.getThickness()) == 0)
			{
				thickness = null;
			}
			Color color = input.getColor();

			return RSStyleBorderLine.create(lineStyle, thickness, color);
		}

		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly SimpleModel fillSM;
		private readonly Model fillM;
		private readonly Model enabled;
		private readonly SimpleModel lineSM;
		private readonly RSBorderLine oldLine;
		private readonly System.Boolean isLineChart;
		private readonly System.Boolean isPieChart;
		private readonly System.Boolean is3D;

		/// <summary>
		/// Set while the panels are built and read once by createMainPanel.
		/// </summary>
		private Proc initialFocusTransfer;
		private Model userColorM;
		private MMIntf configMM;

		/// <summary>
		/// Maps the fill input to the selector's choice. An empty colour string, compared
		/// case-insensitively, or the special flag gives the default choice; any other string is
		/// converted to an RGB choice.
		/// </summary>
		public class ColorGetterFilter : Filter
		{
			public virtual System.Object filter(System.Object o)
			{
				ChartAlphaFillInput afi = (ChartAlphaFillInput) o;
				System.String color = afi.getColor();
				if (StringImpl.equalsIgnoreCase(color, "") || afi.getSpecial())
				{
					return ChoosedColorOption.createColor(ChoosedColor.createDefault());
				}
				return ColorHelper.convertColorToChoosedColor(ColorHelper.toColor(color));
			}

			public ColorGetterFilter(ChartWallDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			private ChartWallDialog enclosing;
		}

		/// <summary>
		/// Converts the stored user colours into the form the colour selector uses.
		/// </summary>
		public class UserColorsFilter : Filter
		{
			public virtual System.Object filter(System.Object o)
			{
				genrap.logic.intf.types.RGBColors color = (genrap.logic.intf.types.RGBColors) o;
				return ColorHelper.convertUserColor(color);
			}

			public UserColorsFilter(ChartWallDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			private ChartWallDialog enclosing;
		}

		/// <summary>
		/// A "none" choice changes nothing. A colour choice first saves the selector's user palette
		/// through configMM, then updates fillSM. An RGB choice stores the colour string and clears
		/// special; the default choice clears the colour and sets special. Any other choice throws.
		/// Example: choosing the default stores an empty colour with special true, which
		/// getChartStyleModify turns into a transparent wall.
		/// </summary>
		public class ColorSetterProc : ArgProc
		{
			public virtual void run(System.Object o)
			{
				ChoosedColorOption color = ((ColorChooserContent) o).getColor();
				if (color.isNone())
				{
				}
				else if (color.isColor())
				{
					ColorChooserContent content = (ColorChooserContent) o;
					genrap.ui.compLib.types.RGBColors userColors = content.getUserColors();
					this.enclosing.configMM.setUserColors(ColorHelper.convertUserColor(userColors));

					ChartAlphaFillInput afi = (ChartAlphaFillInput) enclosing.fillSM.get();
					System.String c = "";
					ChoosedColor choosed = color.asColor();
					if (choosed.isRgb())
					{
						c = ColorHelper.toString(choosed.asRgb());
						afi = afi.setColor(c);
						afi = afi.setSpecial(false);
					}
					else if (choosed.isDefault())
					{
						afi = afi.setColor("");
						afi = afi.setSpecial(true);
					}
					else
					{
						throw ocean.common.Err.errM(choosed);
					}
					enclosing.fillSM.set(afi);
				}
				else
				{
					throw ocean.common.Err.errM(color);
				}
			}

			public ColorSetterProc(ChartWallDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			private ChartWallDialog enclosing;
		}

		/// <summary>
		/// Flips isAlpha and writes the result back to fillSM. The setters return a new input, so
		/// the value must be reassigned and then set.
		/// </summary>
		public class AlphaToggleProc : Proc
		{
			public virtual void run()
			{
				ChartAlphaFillInput afi = (ChartAlphaFillInput) enclosing.fillSM.get();
				if (afi.getIsAlpha())
				{
					afi = afi.setIsAlpha(false);
				}
				else
				{
					afi = afi.setIsAlpha(true);
				}
				enclosing.fillSM.set(afi);
			}

			public AlphaToggleProc(ChartWallDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			private ChartWallDialog enclosing;
		}

		/// <summary>
		/// Turns the isAlpha flag into the boolean option that drives the checkbox's checked state.
		/// </summary>
		public class AlphaFilter : Filter
		{
			public virtual System.Object filter(System.Object o)
			{
				ChartAlphaFillInput afi = (ChartAlphaFillInput) o;
				return BoolOptionHelper.getOption(afi.getIsAlpha());
			}

			public AlphaFilter(ChartWallDialog enclosing)
			{
				this.enclosing = enclosing;
			}

			private ChartWallDialog enclosing;
		}
	}
}
