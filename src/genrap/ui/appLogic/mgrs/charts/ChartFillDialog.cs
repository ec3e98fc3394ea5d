/*
 * Builds a chart fill editor with a border line style section, a background choice between a plain
 * color and a "more" effect set in a secondary dialog, an optional shadow checkbox and a live
 * preview. It is offered either as a modal OK/Cancel dialog that returns a ChartStyleModify, or as
 * a panel the caller embeds. All editing state lives in observable models. bgdSM holds the
 * InputChartBackground, lineSM the border line, shadeSM the shade choice and drawBgSM the preview
 * draw commands, with CachedModel wrappers using eq-based comparators in front of them for the
 * views. Nested handler classes reach that state through their dialog reference, and each handler
 * that changes the background also regenerates the preview. An instance must be constructed and
 * then given createMainPanel before the private tryShow runs, because createMainPanel sets the
 * initial focus transfer.
 */
using ocean;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.charts
{
	/// <summary>
	/// The constructor is private, so instances come only from the static tryShow and
	/// createChartFillPanel, and each instance backs exactly one main panel.
	/// </summary>
	public class ChartFillDialog
	{
		/// <summary>
		/// The background being edited. Handlers read it, derive a new value through its set...
		/// methods and store that result back with set, so every view over bgdM follows the change.
		/// </summary>
		private readonly ocean.models.SimpleModel bgdSM;

		/// <summary>
		/// Cached view over bgdSM that the radio group and color selector filter models read.
		/// tryShow builds it with InputBackgroundComparator and createChartFillPanel with
		/// PanelInputBackgroundComparator, and both compare with eq.
		/// </summary>
		private readonly ocean.models.Model bgdM;

		/// <summary>
		/// Starts TRUE and is used as the enabled model of the color selector. ColorEnabledSetter,
		/// handed to the Color radio button's subcomponent, writes it.
		/// </summary>
		private readonly ocean.models.SimpleModel colorEnabled;

		/// <summary>
		/// Starts TRUE and is used as the enabled model of the effect button's action.
		/// EffectEnabledSetter, handed to the More radio button's subcomponent, writes it.
		/// </summary>
		private readonly ocean.models.SimpleModel effectEnabled;

		/// <summary>
		/// Constant TRUE model, shared as the enabled state of the shadow checkbox and of both
		/// radio buttons.
		/// </summary>
		private readonly ocean.models.Model enabled;

		/// <summary>
		/// The fill the editor started from. It supplies the fallback background when conversion
		/// fails, the image used for every preview, and the baseline for the border line
		/// difference.
		/// </summary>
		private readonly genrap.reportschema.document.RSAreaFill oldAreaFill;

		/// <summary>
		/// Preview draw commands. If the first generation returns null it starts as DrawCmds.EMPTY,
		/// and later failed generations leave the last value in place.
		/// </summary>
		private readonly ocean.models.SimpleModel drawBgSM;

		/// <summary>
		/// Border line supplied by the caller and edited by the line style panels passed to
		/// createMainPanel. A listener added there refreshes the preview whenever it changes.
		/// </summary>
		private readonly ocean.models.SimpleModel lineSM;

		/// <summary>
		/// ChartShadeInput chosen by the caller. CannotHaveShade hides the shadow checkbox, and
		/// CanHaveShade carries a Shade that is None or Some.
		/// </summary>
		private readonly ocean.models.SimpleModel shadeSM;

		/// <summary>
		/// Cached view over shadeSM compared with ChartShadeInput.eq. The shadow checkbox's checked
		/// state is filtered from it.
		/// </summary>
		private readonly ocean.models.Model shadeM;

		/// <summary>
		/// Cached view over drawBgSM compared with DrawCmds.eq, bound to the preview view.
		/// </summary>
		private readonly ocean.models.Model drawBgM;

		private readonly genrap.logic.intf.FontMS fms;

		private readonly genrap.ui.framework.ParentComp pc;

		private readonly genrap.ui.compLib.@base.CompsFactory cFactory;

		private readonly genrap.ui.lang.Dictionary dictionary;

		private readonly genrap.ui.appLogic.images.ImageReader iFactory;

		private readonly genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory;

		/// <summary>
		/// Preview size, used both to size the preview component and to generate its draw commands.
		/// </summary>
		private readonly genrap.renderschema.Dim dim = ChartDialogHelper.VIEW_SIZE;

		/// <summary>
		/// GRADIENT and IMAGE are the only values fill takes. A plain color background counts as
		/// GRADIENT.
		/// </summary>
		private readonly int GRADIENT = 0;

		private readonly int IMAGE = 1;

		/// <summary>
		/// Remembers what the More choice should become when the background kind is currently
		/// Color. It is set in the constructor from the old background and by
		/// BackgroundEffectSetter, and KindFillSetter reads it.
		/// </summary>
		private int fill;

		/// <summary>
		/// Replaced in createBorderPanel by the line style panel's focus transfer. The modal
		/// tryShow hands it to the dialog content, so createMainPanel has to run before that.
		/// </summary>
		private ocean.common.Proc initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;

		/// <summary>
		/// Receives the updated user color list each time a color is picked in the color selector.
		/// </summary>
		private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;

		private ocean.models.Model userColorM;

		private readonly ocean.models.Model configM;

		/// <summary>
		/// Stores the shared collaborators and models, builds the initial preview from the old
		/// background and derives fill from that background's kind. Any background that is not
		/// color, gradient or image makes it throw.
		/// </summary>
		private ChartFillDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.logic.intf.FontMS fms, genrap.reportschema.document.RSAreaFill areaFill, ocean.models.SimpleModel bgdSM, ocean.models.Model bgdM, ocean.models.SimpleModel lineSM, genrap.ui.lang.Dictionary dictionary, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model configM, ocean.models.SimpleModel shadeSM)
		{
			this.cFactory = cFactory;
			this.iFactory = iFactory;
			this.gFactory = gFactory;
			this.dictionary = dictionary;
			this.fms = fms;
			this.pc = pc;
			oldAreaFill = areaFill;
			enabled = new ocean.models.ConstModel((object)java.lang.Boolean.TRUE);
			colorEnabled = new ocean.models.SimpleModel((object)java.lang.Boolean.TRUE);
			effectEnabled = new ocean.models.SimpleModel((object)java.lang.Boolean.TRUE);
			this.bgdSM = bgdSM;
			this.bgdM = bgdM;
			this.lineSM = lineSM;
			this.userColorM = userColorM;
			this.configMM = configMM;
			this.configM = configM;
			// The image is taken from the old background once here and again for every later
			// preview, so previews always render against the original image.
			genrap.reportschema.document.RSChartImage image = ChartDialogHelper.tryGetImage(oldAreaFill.getBackground());
			// The localized empty-path label fills in the image path when the background has none.
			// The preview uses the caller's current border line from lineSM.
			genrap.renderschema.DrawCmds drawCmds1 = ChartDialogHelper.tryGenerateDrawCmds(ChartDialogHelper.getBackgroundInput(oldAreaFill.getBackground(), (string)genrap.ui.appLogic.dialog.DialogHelper.getEmpty(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getChartImageEmptyPath()), dictionary).get()), (genrap.reportschema.@base.RSBorderLine)lineSM.get(), dim, iFactory, image);
			if (drawCmds1 != null) {
				drawBgSM = new ocean.models.SimpleModel((object)drawCmds1);
			} else {
				drawBgSM = new ocean.models.SimpleModel((object)genrap.renderschema.DrawCmds.EMPTY);
			}
			// The preview view reads drawBgM, so a new DrawCmds that is eq to the previous one is
			// compared as unchanged.
			drawBgM = new ocean.models.CachedModel(drawBgSM.getModel(), (ocean.common.EqualsComparator)new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.DrawCmdsComparator(this));
			genrap.reportschema.document.RSChartBackground background = oldAreaFill.getBackground();
			// Color and gradient both map to GRADIENT. For example, a color background followed by
			// a switch to More in KindFillSetter yields a gradient kind rather than an image.
			if (background.isColor() || background.isGradient())
			{
				fill = GRADIENT;
			}
			else if (background.isImage())
			{
				fill = IMAGE;
			}
			else
			{
				throw ocean.common.Err.errM((object)background);
			}
			this.shadeSM = shadeSM;
			// Uses CachedModelBeta rather than CachedModel, with ShadeInputComparator doing an
			// eq-based comparison.
			shadeM = new genrap.ui.appLogic.dialog.CachedModelBeta(shadeSM.getModel(), new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.ShadeInputComparator(this));
		}

		/// <summary>
		/// Lays out the whole editor on a grid and wires the preview. When the shadow checkbox is
		/// present, every row below it moves down by one.
		/// </summary>
		private genrap.ui.framework.Panel createMainPanel(genrap.ui.framework.CompHandle thicknessPanel, genrap.ui.framework.CompHandle colorPanel, genrap.ui.framework.CompHandle lineStylePanel)
		{
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog this_1 = this;
			genrap.ui.framework.Panel panel1 = genrap.ui.framework.FrameworkCreator.createPanel((genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.NewGridLayout());
			// With shift 1, the checkbox takes the first row, and the border divider,
			// border/background row, preview divider and preview take the next four. With shift 0
			// the checkbox is left out and those four start at the first row.
			int shift = this_1.getShift();
			if (shift == 1)
			{
				panel1.add(this_1.createShadowCheckBox(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
			}
			panel1.add(this_1.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getChartBgBorderDivider())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 0 + shift, 1 + shift, genrap.ui.appLogic.layouts.LayoutConstsFunc.TOP_DIVIDER_INSETS));
			// The border panel and the background panel share one row, in the first and second
			// column ranges respectively.
			panel1.add(this_1.createBorderPanel(thicknessPanel, colorPanel, lineStylePanel), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1 + shift, 2 + shift, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS));
			panel1.add(this_1.createBackgroundPanel(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 1 + shift, 2 + shift, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
			panel1.add(this_1.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPreviewName())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 2 + shift, 3 + shift, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INSETS));
			// The preview view is bound to drawBgM and created at dim's width and height, cast to
			// int.
			genrap.ui.framework.CompHandle compHandle1 = gFactory.createFillStyleView(drawBgM, genrap.ui.framework.types.Dim.create((int)dim.getW(), (int)dim.getH()), fms);
			ocean.common.MultiDisposer multiDisposer = new ocean.common.MultiDisposer();
			// Only border line changes are listened to here. Background handlers update drawBgSM
			// themselves, so they need no listener.
			multiDisposer.add(lineSM.getModel().addListener(this_1.updatePreviewProc()));
			// The listener registration goes into a MultiDisposer tied to the preview handle, so
			// it is disposed together with that component.
			compHandle1 = genrap.ui.appLogic.helpers.CompHandleHelper.createHandleWithDisposer(compHandle1, multiDisposer);
			panel1.add(compHandle1, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 2, 3 + shift, 4 + shift, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS, genrap.ui.appLogic.layouts.NewGridLayout.CENTER, genrap.ui.appLogic.layouts.NewGridLayout.CENTER));
			return panel1;
		}

		/// <summary>
		/// Returns 1 when the shade can be set and 0 when it cannot. createMainPanel uses it to
		/// decide on the checkbox and as a row offset. Any other shade input throws.
		/// </summary>
		private int getShift()
		{
			genrap.ui.appLogic.mgrs.types.ChartShadeInput shadeInput = (genrap.ui.appLogic.mgrs.types.ChartShadeInput)shadeSM.get();
			int result1;
			if (shadeInput.isCannotHaveShade())
			{
				result1 = 0;
			}
			else if (shadeInput.isCanHaveShade())
			{
				result1 = 1;
			}
			else
			{
				throw ocean.common.Err.errM((object)shadeInput);
			}
			return result1;
		}

		/// <summary>
		/// The checkbox's checked value comes from ShadeVisibleFilter over shadeM, and toggling it
		/// runs ShadeSetter, which writes a CanHaveShade value back into shadeSM.
		/// </summary>
		private genrap.ui.framework.CompHandle createShadowCheckBox()
		{
			ocean.models.Model filterModel1 = new ocean.models.FilterModel(shadeM, (ocean.models.Filter)new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.ShadeVisibleFilter(this));
			ocean.common.ArgProc valueSetter0 = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.ShadeSetter(this);
			return genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, genrap.ui.appLogic.comps.CheckBoxHelper.getCheckBoxAction(filterModel1, valueSetter0, dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getChartShade()), enabled));
		}

		private ocean.common.Proc updatePreviewProc()
		{
			return new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.UpdatePreview(this);
		}

		private genrap.ui.framework.CompHandle createDivider(ocean.models.Model title)
		{
			return cFactory.createDivider(title);
		}

		/// <summary>
		/// Builds a two-row panel with a title label above the line style panel. As a side effect
		/// it stores that panel's focus transfer as the dialog's initial focus.
		/// </summary>
		private genrap.ui.framework.CompHandle createBorderPanel(genrap.ui.framework.CompHandle thicknessPanel, genrap.ui.framework.CompHandle colorPanel, genrap.ui.framework.CompHandle lineStylePanel)
		{
			genrap.ui.framework.Panel gridPanel1 = genrap.ui.framework.FrameworkCreator.createPanel((genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.UniLayout(1, 2, 0, 5));
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(gridPanel1, cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartBorderLineStyle())));
			genrap.ui.framework.CompHandle handle1 = LineStyleDialog.createLineStylePanel(cFactory, dictionary, thicknessPanel, colorPanel, lineStylePanel);
			initialFocusTransfer = handle1.getFocusTransfer();
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(gridPanel1, handle1);
			return gridPanel1.getHandle();
		}

		/// <summary>
		/// Builds the background radio group. The selection shows the kind fill of bgdM through
		/// KindFillFilter, and a new choice goes through KindFillSetter.
		/// </summary>
		private genrap.ui.framework.CompHandle createBackgroundPanel()
		{
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog this_1 = this;
			ocean.models.Model filterModel1 = new ocean.models.FilterModel(bgdM, (ocean.models.Filter)new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.KindFillFilter(this));
			ocean.common.ArgProc valueSetter0 = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.KindFillSetter(this);
			genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] radioButtons = this_1.getBGEntries();
			genrap.ui.framework.Panel panel1 = genrap.ui.framework.FrameworkCreator.createPanel((genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.UniLayout(1, 0));
			genrap.ui.framework.CompHandle compHandle1 = genrap.ui.appLogic.comps.NewRadioButtonGroup.create(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartBackground()), filterModel1, valueSetter0, radioButtons);
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel1, compHandle1);
			return panel1.getHandle();
		}

		/// <summary>
		/// The Color button comes first and the More button second, which sets their order in the
		/// group.
		/// </summary>
		private genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] getBGEntries()
		{
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog this_1 = this;
			genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton buttonCOLOR = this_1.getColorRadioButton();
			genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton buttonMORE = this_1.getEfectRadioButton();
			int len = 2;
			genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] result1 = new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[len];
			result1[0] = buttonCOLOR;
			result1[1] = buttonMORE;
			return result1;
		}

		/// <summary>
		/// The Color button carries InputChartFillKind Color and has the color selector panel as
		/// its subcomponent. ColorEnabledSetter is handed along with that subcomponent and controls
		/// whether the selector is enabled.
		/// </summary>
		private genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton getColorRadioButton()
		{
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog this_1 = this;
			ocean.common.ArgProc colorEnabledSetter = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.ColorEnabledSetter(this);
			return new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(genrap.ui.appLogic.mgrs.types.InputChartFillKind.createColor(), dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartBackgroundColor()), enabled, new genrap.ui.appLogic.comps.SubComponent(this_1.createColorPanel().getHandle(), colorEnabledSetter, genrap.ui.appLogic.comps.types.Align.createLEFT()));
		}

		/// <summary>
		/// The More button carries InputChartFillKind More and has the effect button as its
		/// subcomponent. EffectEnabledSetter is handed along with it and controls the button
		/// action's enabled state.
		/// </summary>
		private genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton getEfectRadioButton()
		{
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog this_1 = this;
			ocean.common.ArgProc effectEnabledSetter = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.EffectEnabledSetter(this);
			return new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(genrap.ui.appLogic.mgrs.types.InputChartFillKind.createMore(), dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getChartEffectFill()), enabled, new genrap.ui.appLogic.comps.SubComponent(this_1.createEffectButton(), effectEnabledSetter, genrap.ui.appLogic.comps.types.Align.createLEFT()));
		}

		/// <summary>
		/// The selector shows the background's color converted through ChooserColorFilter and the
		/// user colors through UserColorsFilter. A choice is handled by ColorChoosedSetter, and
		/// colorEnabled controls whether the selector is enabled.
		/// </summary>
		private genrap.ui.framework.Panel createColorPanel()
		{
			genrap.ui.framework.Panel panel1 = genrap.ui.framework.FrameworkCreator.createPanel((genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.UniLayout(1, 0));
			ocean.models.Model chooserM = new ocean.models.FilterModel(bgdM, (ocean.models.Filter)new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.ChooserColorFilter(this));
			ocean.models.Model userColorsModel = new ocean.models.FilterModel(userColorM, (ocean.models.Filter)new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.UserColorsFilter(this));
			ocean.common.ArgProc colorChoosedSetter = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.ColorChoosedSetter(this);
			genrap.ui.framework.CompHandle colorSelNoinput = cFactory.createColorSel(pc, chooserM, userColorsModel, colorChoosedSetter, colorEnabled.getModel(), genrap.ui.compLib.types.RGBColorOption.createNone(), genrap.ui.appLogic.helpers.ColorHelper.getBaseRGBColors(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getTransparent()), dictionary, 90);
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel1, colorSelNoinput);
			return panel1;
		}

		/// <summary>
		/// The button's action opens the effect dialog. The EmptyProc passed as the second argument
		/// does nothing when run.
		/// </summary>
		private genrap.ui.framework.CompHandle createEffectButton()
		{
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog this_1 = this;
			ocean.common.ArgProc backgroundEffectSetter = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.BackgroundEffectSetter(this);
			return cFactory.createButton(this_1.getBackgroundAction(backgroundEffectSetter), new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.EmptyProc(this));
		}

		/// <summary>
		/// The action runs ShowEffectDialogProc, which forwards a non-null result to
		/// BackgroundEffectSetter. It has no image or shortcut and is enabled through
		/// effectEnabled.
		/// </summary>
		private genrap.ui.compLib.@base.Action getBackgroundAction(ocean.common.ArgProc backgroundEffectSetter)
		{
			ocean.common.Proc setter = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.ShowEffectDialogProc(this, backgroundEffectSetter);
			genrap.ui.compLib.@base.Action result = new genrap.ui.compLib.@base.Action(setter, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getChartBackground()), effectEnabled.getModel(), null);
			return result;
		}

		/// <summary>
		/// Modal entry point. It creates its own bgdSM from the area fill's background, so the
		/// edited background is reached only through the returned ChartStyleModify, which is null
		/// on Cancel. The lineSM and shadeSM passed in are edited in place.
		/// </summary>
		public static genrap.reportschema.document.ChartStyleModify tryShow(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.logic.intf.FontMS fms, genrap.reportschema.document.RSAreaFill areaFill, genrap.ui.lang.Dictionary dictionary, ocean.models.Model titleM, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model headerM, genrap.ui.framework.CompHandle thicknessPanel, genrap.ui.framework.CompHandle colorPanel, genrap.ui.framework.CompHandle lineStylePanel, ocean.models.SimpleModel lineSM, ocean.models.Model configM, ocean.models.SimpleModel shadeSM)
		{
			genrap.ui.appLogic.mgrs.types.InputChartBackground input = ChartDialogHelper.getBackgroundInput(areaFill.getBackground(), (string)genrap.ui.appLogic.dialog.DialogHelper.getEmpty(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getChartImageEmptyPath()), dictionary).get());
			ocean.models.SimpleModel bgdSM = new ocean.models.SimpleModel((object)input);
			ocean.models.Model bgdM = new ocean.models.CachedModel(bgdSM.getModel(), (ocean.common.EqualsComparator)new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.InputBackgroundComparator());
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog(pc, cFactory, gFactory, iFactory, fms, areaFill, bgdSM, bgdM, lineSM, dictionary, userColorM, configMM, configM, shadeSM);
			genrap.ui.framework.Panel panel1 = dialog.createMainPanel(thicknessPanel, colorPanel, lineStylePanel);
			genrap.ui.appLogic.dialog.DialogContent content = new genrap.ui.appLogic.dialog.DialogContent(headerM, panel1.getHandle());
			return dialog.tryShow(content, titleM);
		}

		/// <summary>
		/// Embedded entry point with no dialog. The caller supplies bgdSM, lineSM and shadeSM and
		/// reads the edits from them directly. The initial focus transfer set while building the
		/// panel is not used here.
		/// </summary>
		public static genrap.ui.framework.Panel createChartFillPanel(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.logic.intf.FontMS fms, genrap.reportschema.document.RSAreaFill areaFill, genrap.ui.lang.Dictionary dictionary, ocean.models.SimpleModel bgdSM, ocean.models.SimpleModel lineSM, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, genrap.ui.framework.CompHandle thicknessPanel, genrap.ui.framework.CompHandle colorPanel, genrap.ui.framework.CompHandle lineStylePanel, ocean.models.Model configM, ocean.models.SimpleModel shadeSM)
		{
			ocean.models.Model bgdM = new ocean.models.CachedModel(bgdSM.getModel(), (ocean.common.EqualsComparator)new genrap.ui.appLogic.mgrs.charts.ChartFillDialog.PanelInputBackgroundComparator());
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog = new genrap.ui.appLogic.mgrs.charts.ChartFillDialog(pc, cFactory, gFactory, iFactory, fms, areaFill, bgdSM, bgdM, lineSM, dictionary, userColorM, configMM, configM, shadeSM);
			return dialog.createMainPanel(thicknessPanel, colorPanel, lineStylePanel);
		}

		/// <summary>
		/// Shows the OK/Cancel dialog and maps OK to the built modification and CANCEL to null. Any
		/// other dialog result throws.
		/// </summary>
		private genrap.reportschema.document.ChartStyleModify tryShow(genrap.ui.appLogic.dialog.DialogContent content, ocean.models.Model titleM)
		{
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog this_2 = this;
			content.setInitialFocusTransfer(initialFocusTransfer);
			genrap.ui.appLogic.dialog.types.DialogResult result = genrap.ui.appLogic.dialog.OkCancelDialog.show(pc, cFactory, titleM, content, dictionary);
			genrap.reportschema.document.ChartStyleModify result1;
			if (result.isOK())
			{
				result1 = this_2.getChartStyleModify();
			}
			else if (result.isCANCEL())
			{
				result1 = null;
			}
			else
			{
				throw ocean.common.Err.errM((object)result);
			}
			return result1;
		}

		/// <summary>
		/// Converts the edited input into a chart background against the old one. When
		/// tryGetChartBackground returns null, the old background is kept unchanged.
		/// </summary>
		private genrap.reportschema.document.RSChartBackground getBackgroundFromInput()
		{
			genrap.reportschema.document.RSChartBackground gradient1 = ChartDialogHelper.tryGetChartBackground((genrap.ui.appLogic.mgrs.types.InputChartBackground)bgdSM.get(), oldAreaFill.getBackground(), iFactory);
			genrap.reportschema.document.RSChartBackground result;
			if (gradient1 != null)
			{
				result = gradient1;
			}
			else
			{
				result = oldAreaFill.getBackground();
			}
			return result;
		}

		/// <summary>
		/// Fills only the shade visibility, the border line difference against the old border line,
		/// and the background. Every other argument of ChartStyleModify.create is null.
		/// </summary>
		private genrap.reportschema.document.ChartStyleModify getChartStyleModify()
		{
			genrap.ui.appLogic.mgrs.charts.ChartFillDialog this_1 = this;
			genrap.reportschema.document.RSChartBackground background = this_1.getBackgroundFromInput();
			genrap.reportschema.@base.RSBorderLine outBorder = (genrap.reportschema.@base.RSBorderLine)lineSM.get();
			java.lang.Boolean visible = this_1.getShadeVisible();
			return genrap.reportschema.document.ChartStyleModify.create(null, null, null, visible, ChartDialogHelper.getStyleLineDifference(oldAreaFill.getBorderLine(), outBorder), background, null, null, null, null, null);
		}

		/// <summary>
		/// CannotHaveShade and CanHaveShade(None) both give false, and CanHaveShade(Some) gives
		/// true. Any other variant throws.
		/// </summary>
		private java.lang.Boolean getShadeVisible()
		{
			genrap.ui.appLogic.mgrs.types.ChartShadeInput shade = (genrap.ui.appLogic.mgrs.types.ChartShadeInput)shadeSM.get();
			genrap.reportschema.@base.Shade inShade;
			java.lang.Boolean result1;
			if (shade.isCannotHaveShade())
			{
				result1 = new java.lang.Boolean(false);
			}
			else if (shade.isCanHaveShade())
			{
				inShade = shade.asCanHaveShade();
				if (inShade.isNone())
				{
					result1 = new java.lang.Boolean(false);
				}
				else if (inShade.isSome())
				{
					result1 = new java.lang.Boolean(true);
				}
				else
				{
					throw ocean.common.Err.errM((object)inShade);
				}
			}
			else
			{
				throw ocean.common.Err.errM((object)shade);
			}
			return result1;
		}

		/// <summary>
		/// Compares preview draw commands by DrawCmds.eq for drawBgM.
		/// </summary>
		public class DrawCmdsComparator : ocean.common.EqualsComparator
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual bool compare(object o1, object o2)
			{
				return ((genrap.renderschema.DrawCmds)o1).eq((genrap.renderschema.DrawCmds)o2);
			}

			public DrawCmdsComparator(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Compares shade inputs by ChartShadeInput.eq for shadeM.
		/// </summary>
		public class ShadeInputComparator : ocean.common.EqualsComparator
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual bool compare(object o1, object o2)
			{
				return ((genrap.ui.appLogic.mgrs.types.ChartShadeInput)o1).eq((genrap.ui.appLogic.mgrs.types.ChartShadeInput)o2);
			}

			public ShadeInputComparator(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Ignores its argument and reads shadeSM directly, mapping it the same way getShadeVisible
		/// does. Because shadeM is built over shadeSM, both give the same value.
		/// </summary>
		public class ShadeVisibleFilter : ocean.models.Filter
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.ChartShadeInput shade = (genrap.ui.appLogic.mgrs.types.ChartShadeInput)dialog.shadeSM.get();
				genrap.reportschema.@base.Shade inShade;
				object result1;
				if (shade.isCannotHaveShade())
				{
					result1 = new java.lang.Boolean(false);
				}
				else if (shade.isCanHaveShade())
				{
					inShade = shade.asCanHaveShade();
					if (inShade.isNone())
					{
						result1 = new java.lang.Boolean(false);
					}
					else if (inShade.isSome())
					{
						result1 = new java.lang.Boolean(true);
					}
					else
					{
						throw ocean.common.Err.errM((object)inShade);
					}
				}
				else
				{
					throw ocean.common.Err.errM((object)shade);
				}
				return result1;
			}

			public ShadeVisibleFilter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Always stores a CanHaveShade value, with Some when checked and None when unchecked. The
		/// value read first from shadeSM is overwritten in both branches.
		/// </summary>
		public class ShadeSetter : ocean.common.ArgProc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual void run(object o)
			{
				genrap.ui.appLogic.mgrs.types.ChartShadeInput v = (genrap.ui.appLogic.mgrs.types.ChartShadeInput)dialog.shadeSM.get();
				bool isChecked = ((java.lang.Boolean)o).booleanValue();
				if (isChecked)
				{
					v = genrap.ui.appLogic.mgrs.types.ChartShadeInput.createCanHaveShade(genrap.reportschema.@base.Shade.createSome());
				}
				else
				{
					v = genrap.ui.appLogic.mgrs.types.ChartShadeInput.createCanHaveShade(genrap.reportschema.@base.Shade.createNone());
				}
				dialog.shadeSM.set((object)v);
			}

			public ShadeSetter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Regenerates the preview from the current background and border line. If generation
		/// returns null, the previous preview stays.
		/// </summary>
		public class UpdatePreview : ocean.common.Proc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual void run()
			{
				genrap.ui.appLogic.mgrs.types.InputChartBackground v = (genrap.ui.appLogic.mgrs.types.InputChartBackground)dialog.bgdSM.get();
				genrap.renderschema.DrawCmds drawCmds1 = ChartDialogHelper.tryGenerateDrawCmds(v, (genrap.reportschema.@base.RSBorderLine)dialog.lineSM.get(), dialog.dim, dialog.iFactory, ChartDialogHelper.tryGetImage(dialog.oldAreaFill.getBackground()));
				if (drawCmds1 != null)
				{
					dialog.drawBgSM.set((object)drawCmds1);
				}
			}

			public UpdatePreview(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Reduces a background to its kind fill, Color or More, which matches the value carried by
		/// the radio buttons.
		/// </summary>
		public class KindFillFilter : ocean.models.Filter
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.InputChartBackground inputChartBackground1 = (genrap.ui.appLogic.mgrs.types.InputChartBackground)o;
				return inputChartBackground1.getKindFill();
			}

			public KindFillFilter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Applies the radio choice to the background kind. Color always sets kind Color. More
		/// keeps an existing gradient or image kind, but turns a Color kind into gradient or image
		/// according to fill. The new background is stored and the preview is refreshed.
		/// </summary>
		public class KindFillSetter : ocean.common.ArgProc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual void run(object param)
			{
				genrap.ui.appLogic.mgrs.types.InputChartFillKind buttonChoosen = (genrap.ui.appLogic.mgrs.types.InputChartFillKind)param;
				genrap.ui.appLogic.mgrs.types.InputChartBackground v = (genrap.ui.appLogic.mgrs.types.InputChartBackground)dialog.bgdSM.get();
				v = v.setKindFill(buttonChoosen);
				genrap.ui.appLogic.mgrs.types.InputChartBackgroundKind currentInputKind = v.getKind();
				genrap.ui.appLogic.mgrs.types.InputChartBackgroundKind colorNominalKind;
				if (buttonChoosen.isColor())
				{
					v = v.setKind(genrap.ui.appLogic.mgrs.types.InputChartBackgroundKind.createColor());
				}
				else if (buttonChoosen.isMore())
				{
					// Example: the old background was an image, so fill is IMAGE. Picking Color
					// sets kind Color, and picking More afterwards restores kind Image.
					if (currentInputKind.isColor())
					{
						if (dialog.fill == dialog.GRADIENT)
						{
							colorNominalKind = genrap.ui.appLogic.mgrs.types.InputChartBackgroundKind.createGradient();
						}
						else
						{
							colorNominalKind = genrap.ui.appLogic.mgrs.types.InputChartBackgroundKind.createImage();
						}
						v = v.setKind(colorNominalKind);
					}
					else if (!(currentInputKind.isGradient() || currentInputKind.isImage()))
					{
						throw ocean.common.Err.errM((object)currentInputKind);
					}
				}
				else
				{
					throw ocean.common.Err.errM((object)buttonChoosen);
				}
				dialog.bgdSM.set((object)v);
				// The preview is regenerated after bgdSM is set. If generation returns null, the
				// previous preview stays.
				genrap.renderschema.DrawCmds drawCmds1 = ChartDialogHelper.tryGenerateDrawCmds(v, (genrap.reportschema.@base.RSBorderLine)dialog.lineSM.get(), dialog.dim, dialog.iFactory, ChartDialogHelper.tryGetImage(dialog.oldAreaFill.getBackground()));
				if (drawCmds1 != null)
				{
					dialog.drawBgSM.set((object)drawCmds1);
				}
			}

			public KindFillSetter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Writes the enabled state given for the Color subcomponent into colorEnabled.
		/// </summary>
		public class ColorEnabledSetter : ocean.common.ArgProc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual void run(object o)
			{
				dialog.colorEnabled.set(o);
			}

			public ColorEnabledSetter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Writes the enabled state given for the More subcomponent into effectEnabled.
		/// </summary>
		public class EffectEnabledSetter : ocean.common.ArgProc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual void run(object o)
			{
				dialog.effectEnabled.set(o);
			}

			public EffectEnabledSetter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Turns the background's stored color string into the color selector's chosen-color value,
		/// through ChartDialogHelper.convertColor and then ColorHelper.
		/// </summary>
		public class ChooserColorFilter : ocean.models.Filter
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.InputChartBackground inputChartBackground1 = (genrap.ui.appLogic.mgrs.types.InputChartBackground)o;
				string colorInput = inputChartBackground1.getColor();
				genrap.ui.compLib.types.Color color1 = ChartDialogHelper.convertColor(colorInput);
				return genrap.ui.appLogic.helpers.ColorHelper.convertColorToChoosedColor(color1);
			}

			public ChooserColorFilter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Converts the RGBColors stored in userColorM into the form the color selector takes.
		/// </summary>
		public class UserColorsFilter : ocean.models.Filter
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual object filter(object o)
			{
				genrap.logic.intf.types.RGBColors u = (genrap.logic.intf.types.RGBColors)o;
				return genrap.ui.appLogic.helpers.ColorHelper.convertUserColor(u);
			}

			public UserColorsFilter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// A None choice changes nothing. A picked color first saves the selector's user colors
		/// through configMM. It then sets both the background color and the gradient's first color
		/// to the pick, stores the background and refreshes the preview. Any other option throws.
		/// </summary>
		public class ColorChoosedSetter : ocean.common.ArgProc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual void run(object o)
			{
				genrap.ui.compLib.types.ColorChooserContent outputContent = (genrap.ui.compLib.types.ColorChooserContent)o;
				genrap.ui.compLib.types.ChoosedColorOption colorOption = outputContent.getColor();
				if (colorOption.isNone())
				{
				}
				else if (colorOption.isColor())
				{
					genrap.ui.compLib.types.RGBColors newUserColors = outputContent.getUserColors();
					dialog.configMM.setUserColors(genrap.ui.appLogic.helpers.ColorHelper.convertUserColor(newUserColors));
					string colorOutput = genrap.ui.appLogic.helpers.ColorHelper.convertColor(colorOption.asColor());
					genrap.ui.appLogic.mgrs.types.InputChartBackground v1 = (genrap.ui.appLogic.mgrs.types.InputChartBackground)dialog.bgdSM.get();
					v1 = v1.setColor(colorOutput);
					genrap.ui.appLogic.mgrs.types.InputChartGradient gv = v1.getGradient();
					// The gradient's first color follows the picked color, so a gradient chosen
					// later through More starts from it.
					gv = gv.setColor1(ChartDialogHelper.convertColorToGradient(colorOutput));
					v1 = v1.setGradient(gv);
					dialog.bgdSM.set((object)v1);
					genrap.renderschema.DrawCmds drawCmds1 = ChartDialogHelper.tryGenerateDrawCmds(v1, (genrap.reportschema.@base.RSBorderLine)dialog.lineSM.get(), dialog.dim, dialog.iFactory, ChartDialogHelper.tryGetImage(dialog.oldAreaFill.getBackground()));
					if (drawCmds1 != null)
					{
						dialog.drawBgSM.set((object)drawCmds1);
					}
				}
				else
				{
					throw ocean.common.Err.errM((object)colorOption);
				}
			}

			public ColorChoosedSetter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Stores the background returned by the effect dialog and refreshes the preview. It then
		/// updates fill so that a later switch from Color back to More returns to this kind. Any
		/// kind other than color, gradient or image throws.
		/// </summary>
		public class BackgroundEffectSetter : ocean.common.ArgProc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual void run(object o)
			{
				genrap.ui.appLogic.mgrs.types.InputChartBackground v = (genrap.ui.appLogic.mgrs.types.InputChartBackground)o;
				dialog.bgdSM.set((object)v);
				genrap.renderschema.DrawCmds drawCmds1 = ChartDialogHelper.tryGenerateDrawCmds(v, (genrap.reportschema.@base.RSBorderLine)dialog.lineSM.get(), dialog.dim, dialog.iFactory, ChartDialogHelper.tryGetImage(dialog.oldAreaFill.getBackground()));
				if (drawCmds1 != null)
				{
					dialog.drawBgSM.set((object)drawCmds1);
				}
				genrap.ui.appLogic.mgrs.types.InputChartBackgroundKind kind = v.getKind();
				if (kind.isColor() || kind.isGradient())
				{
					dialog.fill = dialog.GRADIENT;
				}
				else if (kind.isImage())
				{
					dialog.fill = dialog.IMAGE;
				}
				else
				{
					throw ocean.common.Err.errM((object)kind);
				}
			}

			public BackgroundEffectSetter(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// A Proc whose run does nothing, passed as the effect button's second argument.
		/// </summary>
		public class EmptyProc : ocean.common.Proc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public virtual void run()
			{
			}

			public EmptyProc(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Opens the effect dialog on the current background. A non-null result is passed to
		/// backgroundEffectSetter, and a null result leaves all state unchanged.
		/// </summary>
		public class ShowEffectDialogProc : ocean.common.Proc
		{
			private genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog;

			public readonly ocean.common.ArgProc backgroundEffectSetter;

			public virtual void run()
			{
				genrap.ui.appLogic.mgrs.types.InputChartBackground v = ChartFillEffectDialog.tryShow(dialog.pc, dialog.cFactory, dialog.iFactory, dialog.gFactory, (genrap.ui.appLogic.mgrs.types.InputChartBackground)dialog.bgdSM.get(), dialog.dictionary, dialog.fms, dialog.userColorM, dialog.configMM, dialog.configM);
				if (v != null)
				{
					backgroundEffectSetter.run((object)v);
				}
			}

			public ShowEffectDialogProc(genrap.ui.appLogic.mgrs.charts.ChartFillDialog dialog, ocean.common.ArgProc backgroundEffectSetter)
			{
				this.dialog = dialog;
				this.backgroundEffectSetter = backgroundEffectSetter;
			}
		}

		/// <summary>
		/// Compares backgrounds by InputChartBackground.eq for the bgdM built in the modal tryShow.
		/// </summary>
		public class InputBackgroundComparator : ocean.common.EqualsComparator
		{
			public virtual bool compare(object o1, object o2)
			{
				return ((genrap.ui.appLogic.mgrs.types.InputChartBackground)o1).eq((genrap.ui.appLogic.mgrs.types.InputChartBackground)o2);
			}

			public InputBackgroundComparator()
			{
			}
		}

		/// <summary>
		/// Same eq comparison as InputBackgroundComparator, used for the bgdM built in
		/// createChartFillPanel.
		/// </summary>
		public class PanelInputBackgroundComparator : ocean.common.EqualsComparator
		{
			public virtual bool compare(object o1, object o2)
			{
				return ((genrap.ui.appLogic.mgrs.types.InputChartBackground)o1).eq((genrap.ui.appLogic.mgrs.types.InputChartBackground)o2);
			}

			public PanelInputBackgroundComparator()
			{
			}
		}
	}
}
