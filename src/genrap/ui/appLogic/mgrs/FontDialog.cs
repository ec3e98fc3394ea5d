/*
 * Shows a modal font dialog that edits a font option and reports only the attributes the user
 * changed. The static tryShow wraps the starting font and its printed density in a
 * FontDialogInputs value held in a SimpleModel. The constructor builds every control over filtered
 * views of that one model, and the nested MyFontMM writes each edit back into it as a new inputs
 * value. The style list, density box, FontMgr controls and preview all read that same model. When
 * the user presses OK, the final font option is compared with the initial one, and the differing
 * fields become a StyleModify, or null if nothing changed.
 */
namespace genrap.ui.appLogic.mgrs
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using common = ocean.common;
	using compLib = genrap.ui.compLib;
	using framework = genrap.ui.framework;
	using layouts = genrap.ui.appLogic.layouts;
	using lang = genrap.ui.lang;
	using models = ocean.models;
	using reportschema = genrap.reportschema;
	
	public class FontDialog
	{
		/// <summary>
		/// Unit used both to print the starting density into the text box and to parse what the
		/// user types, so the two sides use the same unit.
		/// </summary>
		private static readonly genrap.ui.appLogic.helpers.types.LengthUnit DEF_DENSITY_UNIT = genrap.ui.appLogic.helpers.types.LengthUnit.createInch();
		
		/// <summary>
		/// Upper bound for an accepted density, which is 3600 pt. checkDensityRange rejects
		/// anything above it, so 60 inches (4320 pt) is refused while exactly 50 inches passes.
		/// </summary>
		private static readonly reportschema.@base.Length MAX_DENSITY_SIZE = reportschema.@base.LengthHelper.createPt(50 * 72.0); // 50 inches
		
		/// <summary>
		/// Lays out the whole dialog body into mainPanel. fontSM must already hold a
		/// FontDialogInputs value, because every filter and MyFontMM casts the model content to
		/// that type. fontInputsM, fontMM and cFactory are assigned before getFontOptModel,
		/// createFontStyleAction and createDensityControl run, because those methods read them.
		/// </summary>
		public FontDialog(framework.ParentComp pc, compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, models.Model fontNamesM, lang.Dictionary dictionary, models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, models.SimpleModel fontSM)
		{
			FontDialog o = this;
			fontInputsM = fontSM.getModel();
			fontMM = new FontDialog.MyFontMM(fontSM);
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.decimalPoint = DictHelper.decimalPoint(dictionary);
			// fontOptionM exposes only the FontOption part of the inputs. FontMgr receives this
			// view together with fontMM, and the preview below is given the same view.
			models.Model fontOptionM = o.getFontOptModel(fontInputsM);
			models.ConstModel visibleM = new models.ConstModel((object) java.lang.Boolean.TRUE);
			genrap.ui.appLogic.mgrs.FontMgr fontMgr = new genrap.ui.appLogic.mgrs.FontMgr(pc, cFactory, gFactory, fontOptionM, fontMM, fontNamesM, visibleM, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, dictionary, userColorM, configMM);
			framework.Panel panel0 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
			// The font name list's focus transfer is kept and later handed to the message box as
			// its initial focus.
			framework.CompHandle fontNameList = genrap.ui.appLogic.comps.ListField.createListField(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getFontName()), genrap.ui.framework.types.CharGraphicUnit.create(20), fontMgr.createFontNameListAction(), null, true, genrap.ui.appLogic.helpers.UnitConfigHelper.FONT_DIALOG_LIST_FIELD_VISIBLE_ROWS);
			initialFocusTransfer = fontNameList.getFocusTransfer();
			// Row 0 of this grid holds three lists side by side: font name in column 0, style in
			// column 1 and size in column 2.
			panel0.add(fontNameList, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS));
			panel0.add(genrap.ui.appLogic.comps.ListField.createListField(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getFontStyleName()), genrap.ui.framework.types.CharGraphicUnit.create(15), o.createFontStyleAction(), null, false, genrap.ui.appLogic.helpers.UnitConfigHelper.FONT_DIALOG_LIST_FIELD_VISIBLE_ROWS), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS));
			// The numeric size list is created with the bounds 1 and 2000.
			panel0.add(genrap.ui.appLogic.comps.ListField.createNumericListFiled(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSizeName()), fontMgr.createFontSizeListAction(), 1, 2000, null, genrap.ui.appLogic.helpers.UnitConfigHelper.FONT_DIALOG_LIST_FIELD_VISIBLE_ROWS), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 0, 1));
			framework.Panel panel1 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
			framework.Panel panel2 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 0, 0, 2));
			framework.Panel panel3 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 0, 0, 2));
			framework.Panel panel4 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 0, 0, 2));
			// Each of panel2, panel3 and panel4 pairs a label with the matching FontMgr control
			// added just below: foreground color, background color and underline.
			FontDialog.addToPanel(panel2, genrap.ui.appLogic.helpers.CompsHelper.createTextLabel(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getFontFgName())));
			FontDialog.addToPanel(panel3, genrap.ui.appLogic.helpers.CompsHelper.createTextLabel(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getFontBgName())));
			FontDialog.addToPanel(panel4, genrap.ui.appLogic.helpers.CompsHelper.createTextLabel(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getUnderlineName())));
			FontDialog.addToPanel(panel2, fontMgr.createFontFgColorControl());
			FontDialog.addToPanel(panel3, fontMgr.createFontBgColorControl());
			FontDialog.addToPanel(panel4, fontMgr.createUnderlineControl());
			// The three label and control pairs go in one grid row, aligned to the beginning,
			// center and end of their cells and stretched.
			panel1.add(((framework.Panel) panel2).getHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.NewGridLayout.BEGIN, genrap.ui.appLogic.layouts.NewGridLayout.STRETCH));
			panel1.add(((framework.Panel) panel3).getHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, genrap.ui.appLogic.layouts.NewGridLayout.CENTER, genrap.ui.appLogic.layouts.NewGridLayout.STRETCH));
			panel1.add(((framework.Panel) panel4).getHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 0, 1, genrap.ui.appLogic.layouts.NewGridLayout.END, genrap.ui.appLogic.layouts.NewGridLayout.STRETCH));
			// Density label followed by its text box, one row high and seven characters wide.
			framework.Panel panel5 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1, 5, 0));
			FontDialog.addToPanel(panel5, genrap.ui.appLogic.helpers.CompsHelper.createTextLabel(cFactory, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getDensityName())));
			FontDialog.addToPanel(panel5, this.createDensityControl(genrap.ui.appLogic.helpers.UnitHelper.ROW_1, genrap.ui.framework.types.CharGraphicUnit.create(7)));
			framework.Panel panel6 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
			// Effects section: a divider spans all three columns, then two rows of check boxes
			// follow. The first row has superscript, single strike and shade, and the second has
			// subscript and double strike.
			panel6.add(cFactory.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getEffectsName())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 3, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.TOP_DIVIDER_INSETS));
			panel6.add(genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, fontMgr.supAction), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
			panel6.add(genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, fontMgr.singleStrikeAction), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
			panel6.add(genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, fontMgr.shadeAction), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(2, 3, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
			panel6.add(genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, fontMgr.subAction), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
			panel6.add(genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, fontMgr.doubleStrikeAction), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 2, 3, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
			// The preview receives fontOptionM, so it is drawn from the same font values the
			// controls edit, with the default font option passed alongside.
			framework.CompHandle prevWindow = gFactory.createFontStyleView(fontOptionM, null, genrap.ui.appLogic.resources.Config.FONT_DIALOG_FONT_STYLE_VIEW_SIZE, genrap.ui.appLogic.helpers.FontHelper.getDefaultFontOption(), dictionary);
			framework.Panel panel7 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
			panel7.add(cFactory.createDivider(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPreviewName())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INSETS));
			panel7.add(prevWindow, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
			// The five section panels are stacked top to bottom in mainPanel in the order they are
			// added.
			mainPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 0, 0, 10));
			FontDialog.addToPanel(mainPanel, panel0.getHandle());
			FontDialog.addToPanel(mainPanel, panel1.getHandle());
			FontDialog.addToPanel(mainPanel, panel5.getHandle());
			FontDialog.addToPanel(mainPanel, panel6.getHandle());
			FontDialog.addToPanel(mainPanel, panel7.getHandle());
		}
		
		public virtual framework.Panel getMainPanel()
		{
			return mainPanel;
		}
		
		public virtual common.Proc getInitialFocusTransfer()
		{
			return initialFocusTransfer;
		}
		
		/// <summary>
		/// Reads the current inputs from the shared model and returns their FontOption part; the
		/// density text is left out. The density in the result is either the initial one or the
		/// last typed value that parsed and passed checkDensityRange.
		/// </summary>
		public virtual genrap.logic.intf.types.FontOption getResult()
		{
			return FontDialog.asInputs(fontInputsM.get()).getValues();
		}
		
		/// <summary>
		/// Builds the density text box over a view that shows the density string stored in the
		/// inputs, not a parsed length. Every edit of the box goes to DensityChangedProc.
		/// </summary>
		public virtual framework.CompHandle createDensityControl(framework.types.RowGraphicUnit rows, framework.types.CharGraphicUnit cols)
		{
			FontDialog o = this;
			models.Filter getFilter = new DensityFilter(this);
			models.Model textBoxM = new models.FilterModel(fontInputsM, getFilter);
			return cFactory.createTextBox(rows, cols, textBoxM, o.doDensityChangedProc(), new models.ConstModel(new java.lang.Boolean(true)));
		}
		
		private common.ArgProc doDensityChangedProc()
		{
			return new DensityChangedProc(this);
		}
		
		/// <summary>
		/// Accepts lengths from zero up to MAX_DENSITY_SIZE. The code treats a cmp result of 1 as
		/// above the maximum and -1 as below zero, so a value equal to either bound passes.
		/// Example: -1 pt is rejected, while 0 pt and 3600 pt are accepted.
		/// </summary>
		private bool checkDensityRange(reportschema.@base.Length length)
		{
			bool result;
			if (reportschema.@base.LengthHelper.cmp(length, MAX_DENSITY_SIZE) == 1)
			{
				result = false;
			}
			else if (reportschema.@base.LengthHelper.cmp(length, reportschema.@base.LengthHelper.createZero()) == - 1)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		
		/// <summary>
		/// Wraps the inputs model through FontOptionFilter so that readers see only the FontOption.
		/// </summary>
		private models.Model getFontOptModel(models.Model fontM)
		{
			models.Filter fontOptF = new FontOptionFilter(this);
			return new models.FilterModel(fontM, fontOptF);
		}
		
		/// <summary>
		/// Builds the style list from four fixed entries. The selected entry is derived from the
		/// bold and italic flags by FontStyleFilter and wrapped in a CachedModel that compares with
		/// equals. FontStyleChangedProc applies a pick, and FontStyleListFilter gives each entry
		/// its label.
		/// </summary>
		private genrap.ui.compLib.@base.ListAction createFontStyleAction()
		{
			FontDialog o = this;
			models.Filter styleF = new FontStyleFilter(this);
			System.Object[] styles = new System.Object[4];
			styles[0] = genrap.logic.intf.types.FontStyle.createNormal();
			styles[1] = genrap.logic.intf.types.FontStyle.createBold();
			styles[2] = genrap.logic.intf.types.FontStyle.createItalic();
			styles[3] = genrap.logic.intf.types.FontStyle.createBoldItalic();
			models.Model items = new models.ConstModel((object) styles);
			models.ConstModel enabledM = new models.ConstModel((object) java.lang.Boolean.TRUE);
			genrap.ui.compLib.@base.ListAction result = new genrap.ui.compLib.@base.ListAction(o.doFontStyleChangedProc(), enabledM, new models.CachedModel(new models.FilterModel(fontInputsM, styleF), ocean.common.Comparators.getEqualsComparator()), items, o.createFontStyleFilter());
			return result;
		}
		
		private common.ArgProc doFontStyleChangedProc()
		{
			return new FontStyleChangedProc(this);
		}
		
		private genrap.ui.compLib.@base.ListFilter createFontStyleFilter()
		{
			genrap.ui.compLib.@base.ListFilter result = new FontStyleListFilter(this);
			return result;
		}
		
		/// <summary>
		/// Treats a missing flag as false, so an option with no bold value counts as not bold.
		/// </summary>
		private static bool isTrue(java.lang.Boolean bold)
		{
			return (object) bold != null?bold.booleanValue():false;
		}
		
		/// <summary>
		/// Adds a handle with an empty ImmOption placement; used for the panels that take no grid
		/// constraint.
		/// </summary>
		private static void  addToPanel(framework.Panel panel, framework.CompHandle handle)
		{
			framework.types.ImmOption def = framework.types.ImmOption.createNone();
			panel.add(handle, def);
		}
		
		/// <summary>
		/// Entry point. Prints the font's density as text, stores it with the font as the starting
		/// inputs, builds a dialog over them and shows it. Returns the changed attributes, or null
		/// when the dialog was cancelled or nothing changed.
		/// </summary>
		public static genrap.logic.intf.types.StyleModify tryShow(framework.ParentComp pc, compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, models.Model fontNamesM, genrap.logic.intf.types.FontOption font, lang.Dictionary dictionary, models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM)
		{
			genrap.ui.appLogic.mgrs.types.FontDialogInputs inputs = genrap.ui.appLogic.mgrs.types.FontDialogInputs.create(FontDialog.printDensity(font, dictionary), font);
			models.SimpleModel fontSM = new models.SimpleModel(inputs);
			genrap.ui.appLogic.mgrs.FontDialog fd = new genrap.ui.appLogic.mgrs.FontDialog(pc, cFactory, gFactory, fontNamesM, dictionary, userColorM, configMM, fontSM);
			return fd.tryShow(pc, font);
		}
		
		/// <summary>
		/// Returns empty text when the font has no density; otherwise prints the length in inches
		/// with the dictionary's decimal point.
		/// </summary>
		private static System.String printDensity(genrap.logic.intf.types.FontOption font, lang.Dictionary dict)
		{
			reportschema.@base.Length density = font.tryGetDensity();
			return null == (object) density?"":genrap.ui.appLogic.helpers.LengthInterpreter.print(density, DEF_DENSITY_UNIT, DictHelper.decimalPoint(dict));
		}
		
		/// <summary>
		/// Shows the modal OK/Cancel box with mainPanel as its content and acts on the button
		/// result. OK yields the difference between the final and the initial font. Cancel, yes,
		/// no, apply and dialog-cancel all yield null, and any other result throws with the result
		/// attached.
		/// </summary>
		private genrap.logic.intf.types.StyleModify tryShow(framework.ParentComp pc, genrap.logic.intf.types.FontOption initFont)
		{
			FontDialog o = this;
			genrap.ui.appLogic.dialogs.MsgBoxResult res = genrap.ui.appLogic.dialogs.CustomMsgBox.show(pc, cFactory, dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getFontDialogName()), mainPanel.getHandle(), initialFocusTransfer, genrap.ui.appLogic.dialogs.ButtonsConsts.OK_CANCEL, dictionary, false);
			genrap.logic.intf.types.StyleModify result;
			if (res.isOK())
			{
				genrap.logic.intf.types.FontOption fontOption = o.getResult();
				genrap.logic.intf.types.StyleModify mod = o.getDifference(fontOption, initFont);
				// An empty difference is returned as null rather than as a StyleModify with no
				// fields set.
				result = o.isEmpty(mod)?null:mod;
			}
			else if (res.isCANCEL() || res.isYES() || res.isNO() || res.isAPPLY() || res.isDialogCancel())
			{
				result = null;
			}
			else
			{
				System.Object temp_object;
				temp_object = res;
				throw ocean.common.Err.errM(temp_object);
			}
			return result;
		}
		
		/// <summary>
		/// True when every attribute of mod is null, meaning getDifference found no change.
		/// </summary>
		private bool isEmpty(genrap.logic.intf.types.StyleModify mod)
		{
			FontDialog o = this;
			return o.isNull(mod.tryGetBgColor()) && o.isNull(mod.tryGetBold()) && o.isNull(mod.tryGetColor()) && o.isNull(mod.tryGetFontName()) && o.isNull(mod.tryGetFontSize()) && o.isNull(mod.tryGetItalic()) && o.isNull(mod.tryGetStrike()) && o.isNull(mod.tryGetSubSub()) && o.isNull(mod.tryGetUnderline()) && o.isNull(mod.tryGetShade()) && o.isNull(mod.tryGetDensity());
		}
		
		private bool isNull(System.Object o)
		{
			return o == null;
		}
		
		/// <summary>
		/// Starts from a StyleModify with all eleven attributes null. For each attribute whose
		/// values in f1 and f2 differ under isEquals, it fills in f1's value. Example: if only bold
		/// went from false to true, the result carries bold = true and every other attribute stays
		/// null.
		/// </summary>
		private genrap.logic.intf.types.StyleModify getDifference(genrap.logic.intf.types.FontOption f1, genrap.logic.intf.types.FontOption f2)
		{
			genrap.logic.intf.types.StyleModify result = genrap.logic.intf.types.StyleModify.create(null, null, null, null, null, null, null, null, null, null, null);
			if (!FontDialog.isEquals(f1.tryGetBgColor(), f2.tryGetBgColor()))
			{
				result = result.setBgColor(f1.tryGetBgColor());
			}
			if (!FontDialog.isEquals(f1.tryGetBold(), f2.tryGetBold()))
			{
				result = result.setBold(f1.tryGetBold());
			}
			if (!FontDialog.isEquals(f1.tryGetColor(), f2.tryGetColor()))
			{
				result = result.setColor(f1.tryGetColor());
			}
			if (!FontDialog.isEquals(f1.tryGetFontName(), f2.tryGetFontName()))
			{
				result = result.setFontName(f1.tryGetFontName());
			}
			if (!FontDialog.isEquals(f1.tryGetDensity(), f2.tryGetDensity()))
			{
				result = result.setDensity(f1.tryGetDensity());
			}
			if (!FontDialog.isEquals(f1.tryGetFontSize(), f2.tryGetFontSize()))
			{
				result = result.setFontSize(f1.tryGetFontSize());
			}
			if (!FontDialog.isEquals(f1.tryGetItalic(), f2.tryGetItalic()))
			{
				result = result.setItalic(f1.tryGetItalic());
			}
			if (!FontDialog.isEquals(f1.tryGetStrike(), f2.tryGetStrike()))
			{
				result = result.setStrike(f1.tryGetStrike());
			}
			if (!FontDialog.isEquals(f1.tryGetSubSup(), f2.tryGetSubSup()))
			{
				result = result.setSubSub(f1.tryGetSubSup());
			}
			if (!FontDialog.isEquals(f1.tryGetUnderline(), f2.tryGetUnderline()))
			{
				result = result.setUnderline(f1.tryGetUnderline());
			}
			if (!FontDialog.isEquals(f1.tryGetShade(), f2.tryGetShade()))
			{
				result = result.setShade(f1.tryGetShade());
			}
			return result;
		}
		
		/// <summary>
		/// Equality that tolerates null. The same reference, including both being null, counts as
		/// equal, and exactly one null counts as unequal. Otherwise Equals decides.
		/// </summary>
		private static bool isEquals(System.Object style1, System.Object style2)
		{
			bool result;
			if (style1 == style2)
			{
				result = true;
			}
			else if (style1 == null || style2 == null)
			{
				result = false;
			}
			else
			{
				result = style1.Equals(style2);
			}
			return result;
		}
		
		/// <summary>
		/// Plain cast: if the model content is not a FontDialogInputs, the cast raises
		/// InvalidCastException.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.FontDialogInputs asInputs(System.Object inputs)
		{
			return (genrap.ui.appLogic.mgrs.types.FontDialogInputs) inputs;
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.@lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.@lang.ObjectImpl.jloToString((System.Object) this);
		}
		
		/// <summary>
		/// Decimal separator taken from the dictionary; DensityChangedProc reads it when parsing
		/// typed density text.
		/// </summary>
		private readonly char decimalPoint;
		
		/// <summary>
		/// Root panel filled by the constructor and shown as the message box content.
		/// </summary>
		private readonly framework.Panel mainPanel;
		
		private readonly compLib.@base.CompsFactory cFactory;
		
		/// <summary>
		/// Model obtained from fontSM in the constructor. The filters read through it, while
		/// MyFontMM writes to fontSM.
		/// </summary>
		private readonly models.Model fontInputsM;
		
		/// <summary>
		/// Applies edits to fontSM; shared by FontMgr, the style proc and the density proc.
		/// </summary>
		private readonly FontDialog.MyFontMM fontMM;
		
		private readonly lang.Dictionary dictionary;
		
		/// <summary>
		/// Focus proc taken from the font name list and passed to the message box.
		/// </summary>
		private readonly common.Proc initialFocusTransfer;
		
		/// <summary>
		/// Edits the font option held in fontSM. Each change reads the current inputs, derives a
		/// new font option from them through the setter calls, and writes a new inputs value back
		/// with set.
		/// </summary>
		[JavaFlags(42), JavaInterfaces("1;genrap/ui/appLogic/mgrs/FontModifyMM;")]
		private class MyFontMM:FontModifyMM
		{
			public MyFontMM(models.SimpleModel fontSM)
			{
				this.fontSM = fontSM;
			}
			
			private genrap.ui.appLogic.mgrs.types.FontDialogInputs getInputs()
			{
				return FontDialog.asInputs(fontSM.get());
			}
			
			private genrap.logic.intf.types.FontOption getFontOption()
			{
				FontDialog.MyFontMM o = this;
				return o.getInputs().getValues();
			}
			
			/// <summary>
			/// Puts fo into the current inputs through setValues and stores the result in fontSM.
			/// </summary>
			private void  setFontOption(genrap.logic.intf.types.FontOption fo)
			{
				FontDialog.MyFontMM o = this;
				genrap.ui.appLogic.mgrs.types.FontDialogInputs inputs = o.getInputs().setValues(fo);
				fontSM.set(inputs);
			}
			
			/// <summary>
			/// Sets bold to b whatever its current value is, unlike the bold command in modify,
			/// which toggles.
			/// </summary>
			public virtual void  changeBold(bool b)
			{
				FontDialog.MyFontMM o = this;
				genrap.logic.intf.types.FontOption data = o.getFontOption();
				data = data.setBold(new java.lang.Boolean(b));
				o.setFontOption(data);
			}
			
			public virtual void  changeItalic(bool b)
			{
				FontDialog.MyFontMM o = this;
				genrap.logic.intf.types.FontOption data = o.getFontOption();
				data = data.setItalic(new java.lang.Boolean(b));
				o.setFontOption(data);
			}
			
			/// <summary>
			/// Applies one command to the font option read on entry and stores the result once, at
			/// the end. Value commands (colors, name, size, underline) require a value and fail
			/// through Err.ensure otherwise. Bold and italic toggle through
			/// BoolOptionHelper.negate. Strike, subscript, superscript and shade switch to their
			/// effect, or back to none when that effect is already set. Any unrecognized command
			/// throws.
			/// </summary>
			public virtual void  modify(genrap.ui.appLogic.mgrs.types.FontModifyCmd cmd)
			{
				FontDialog.MyFontMM o = this;
				genrap.logic.intf.types.FontOption data = o.getFontOption();
				if (cmd.isBgColor())
				{
					ocean.common.Err.ensure(cmd.asBgColor().isValue());
					data = data.setBgColor(cmd.asBgColor().asValue());
				}
				else if (cmd.isBold())
				{
					// Reads the option again instead of using data; both hold the same value here,
					// since no other branch has run.
					java.lang.Boolean boldNewValue = genrap.ui.appLogic.helpers.BoolOptionHelper.negate(o.getFontOption().tryGetBold());
					data = data.setBold(boldNewValue);
				}
				else if (cmd.isColor())
				{
					ocean.common.Err.ensure(cmd.asColor().isValue());
					data = data.setColor(cmd.asColor().asValue());
				}
				else if (cmd.isDoubleStrike())
				{
					// A double-strike request switches straight to double when strike is absent or
					// single; only a request made while double is already set clears it. Example:
					// single then double gives double, and double then double gives none.
					genrap.reportschema.@base.Strike strike = o.getFontOption().tryGetStrike();
					if (null == strike || !strike.isDouble())
					{
						data = data.setStrike(genrap.reportschema.@base.Strike.createDouble());
					}
					else
					{
						data = data.setStrike(genrap.reportschema.@base.Strike.createNone());
					}
				}
				else if (cmd.isFontName())
				{
					ocean.common.Err.ensure(cmd.asFontName().isValue());
					data = data.setFontName(cmd.asFontName().asValue());
				}
				else if (cmd.isFontSize())
				{
					ocean.common.Err.ensure(cmd.asFontSize().isValue());
					data = data.setFontSize(cmd.asFontSize().asValue());
				}
				else if (cmd.isDensity())
				{
					// The density branch writes twice. setDensityString first stores the typed
					// text in fontSM, and the final setFontOption then reads those updated inputs,
					// so both the text and any new length are kept.
					genrap.ui.appLogic.mgrs.types.DensityInput density = cmd.asDensity();
					data = o.setDensity(data, density);
					o.setDensityString(density.getText());
				}
				else if (cmd.isItalic())
				{
					java.lang.Boolean italicNewValue = genrap.ui.appLogic.helpers.BoolOptionHelper.negate(o.getFontOption().tryGetItalic());
					data = data.setItalic(italicNewValue);
				}
				else if (cmd.isSingleStrike())
				{
					genrap.reportschema.@base.Strike strike = o.getFontOption().tryGetStrike();
					if (null == strike || !strike.isSingle())
					{
						data = data.setStrike(genrap.reportschema.@base.Strike.createSingle());
					}
					else
					{
						data = data.setStrike(genrap.reportschema.@base.Strike.createNone());
					}
				}
				else if (cmd.isSubscript())
				{
					// Subscript and superscript share one SubSup slot, so turning one on replaces
					// the other. Example: with superscript set, a subscript request gives
					// subscript.
					genrap.reportschema.@base.SubSup sub = o.getFontOption().tryGetSubSup();
					if (null == sub || !sub.isSub())
					{
						data = data.setSubSup(genrap.reportschema.@base.SubSup.createSub());
					}
					else
					{
						data = data.setSubSup(genrap.reportschema.@base.SubSup.createNone());
					}
				}
				else if (cmd.isSupscript())
				{
					genrap.reportschema.@base.SubSup supNewValue = o.getFontOption().tryGetSubSup();
					if (null == supNewValue || !supNewValue.isSup())
					{
						data = data.setSubSup(genrap.reportschema.@base.SubSup.createSup());
					}
					else
					{
						data = data.setSubSup(genrap.reportschema.@base.SubSup.createNone());
					}
				}
				else if (cmd.isUnderline())
				{
					ocean.common.Err.ensure(cmd.asUnderline().isValue());
					data = data.setUnderline(cmd.asUnderline().asValue());
				}
				else if (cmd.isShade())
				{
					// A missing shade counts as off; the toggle goes to some shade, or back to
					// none if shade is already set.
					genrap.reportschema.@base.Shade shade = o.getFontOption().tryGetShade();
					if (null == shade || shade.isNone())
					{
						data = data.setShade(genrap.reportschema.@base.Shade.createSome());
					}
					else
					{
						data = data.setShade(genrap.reportschema.@base.Shade.createNone());
					}
				}
				else
				{
					throw ocean.common.Err.err();
				}
				o.setFontOption(data);
			}
			
			/// <summary>
			/// A none option returns fo unchanged, so text that failed to parse or was out of range
			/// keeps the previous density length. A value option sets the parsed length, and any
			/// other option throws.
			/// </summary>
			private genrap.logic.intf.types.FontOption setDensity(genrap.logic.intf.types.FontOption fo, genrap.ui.appLogic.mgrs.types.DensityInput input)
			{
				genrap.ui.appLogic.mgrs.types.DensityOption option = input.getValue();
				genrap.logic.intf.types.FontOption result;
				if (option.isNone())
				{
					result = fo;
				}
				else if (option.isValue())
				{
					result = fo.setDensity(option.asValue());
				}
				else
				{
					System.Object temp_object;
					temp_object = option;
					throw ocean.common.Err.errM(temp_object);
				}
				return result;
			}
			
			/// <summary>
			/// Stores the typed text as the density string of the current inputs.
			/// </summary>
			private void  setDensityString(System.String text)
			{
				FontDialog.MyFontMM o = this;
				genrap.ui.appLogic.mgrs.types.FontDialogInputs inputs = o.getInputs().setDensity(text);
				fontSM.set(inputs);
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.@lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.@lang.ObjectImpl.jloToString((System.Object) this);
			}
			
			private readonly ocean.common.Monitor lock_Renamed_Field = new ocean.common.Monitor();
			
			/// <summary>
			/// The same SimpleModel the enclosing dialog reads through fontInputsM.
			/// </summary>
			private readonly models.SimpleModel fontSM;
		}
		/// <summary>
		/// Projects the inputs onto their density string for the text box.
		/// </summary>
		[JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute]
		public class DensityFilter : models.Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private FontDialog outer;
			
			public virtual System.Object filter(System.Object o)
			{
				return FontDialog.asInputs(o).getDensity();
			}
			
			public DensityFilter(FontDialog enclosingInstance)
			{
				outer = enclosingInstance;
				InitBlock();
			}
			
			private void  InitBlock()
			{
				if (outer == null)
				{
					com.ms.vjsharp.@lang.ObjectImpl.getClass((System.Object) outer);
				}
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.@lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.@lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		/// <summary>
		/// Handles each edit of the density text box.
		/// </summary>
		[JavaInterfaces("1;ocean/common/ArgProc;"), JavaFlags(32), InnerAttribute]
		public class DensityChangedProc : common.ArgProc
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private FontDialog outer;
			
			/// <summary>
			/// Parses the text in inches with the dialog's decimal point. A length that parses and
			/// lies within checkDensityRange becomes a value option, and anything else becomes
			/// none. Example: text that parses to 60 inches exceeds the 50-inch limit and yields
			/// none. The raw text travels with the option, so MyFontMM keeps what was typed even
			/// when it is rejected.
			/// </summary>
			public virtual void run(System.Object o)
			{
				System.String text = ((System.String) o);
				reportschema.@base.Length length = genrap.ui.appLogic.helpers.LengthInterpreter.tryParse(text, FontDialog.DEF_DENSITY_UNIT, outer.decimalPoint);
				genrap.ui.appLogic.mgrs.types.DensityOption option;
				if (null != (object) length && outer.checkDensityRange(length))
				{
					option = genrap.ui.appLogic.mgrs.types.DensityOption.createValue(length);
				}
				else
				{
					option = genrap.ui.appLogic.mgrs.types.DensityOption.createNone();
				}
				genrap.ui.appLogic.mgrs.types.DensityInput input = genrap.ui.appLogic.mgrs.types.DensityInput.create(text, option);
				outer.fontMM.modify(genrap.ui.appLogic.mgrs.types.FontModifyCmd.createDensity(input));
			}
			
			public DensityChangedProc(FontDialog enclosingInstance)
			{
				outer = enclosingInstance;
				InitBlock();
			}
			
			private void  InitBlock()
			{
				if (outer == null)
				{
					com.ms.vjsharp.@lang.ObjectImpl.getClass((System.Object) outer);
				}
			}
			
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.@lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.@lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		/// <summary>
		/// Projects the inputs onto their FontOption part.
		/// </summary>
		[JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute]
		public class FontOptionFilter : models.Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private FontDialog outer;
			
			public virtual System.Object filter(System.Object o)
			{
				genrap.ui.appLogic.mgrs.types.FontDialogInputs inputs = FontDialog.asInputs(o);
				return inputs.getValues();
			}
			
			public FontOptionFilter(FontDialog enclosingInstance)
			{
				outer = enclosingInstance;
				InitBlock();
			}
			
			private void  InitBlock()
			{
				if (outer == null)
				{
					com.ms.vjsharp.@lang.ObjectImpl.getClass((System.Object) outer);
				}
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.@lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.@lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		/// <summary>
		/// Derives the selected style entry from the font option.
		/// </summary>
		[JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute]
		public class FontStyleFilter : models.Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private FontDialog outer;
			
			/// <summary>
			/// Maps the two flags to one of four styles, checking bold and italic together first; a
			/// null flag counts as false. Example: bold true with italic null gives Bold. The style
			/// is always returned wrapped as an ObjectOption value.
			/// </summary>
			public virtual System.Object filter(System.Object o)
			{
				genrap.logic.intf.types.FontOption values = FontDialog.asInputs(o).getValues();
				genrap.logic.intf.types.FontStyle val;
				if (FontDialog.isTrue(values.tryGetBold()) && FontDialog.isTrue(values.tryGetItalic()))
				{
					val = genrap.logic.intf.types.FontStyle.createBoldItalic();
				}
				else if (FontDialog.isTrue(values.tryGetBold()))
				{
					val = genrap.logic.intf.types.FontStyle.createBold();
				}
				else if (FontDialog.isTrue(values.tryGetItalic()))
				{
					val = genrap.logic.intf.types.FontStyle.createItalic();
				}
				else
				{
					val = genrap.logic.intf.types.FontStyle.createNormal();
				}
				return genrap.ui.compLib.@base.ObjectOption.createValue(val);
			}
			
			public FontStyleFilter(FontDialog enclosingInstance)
			{
				outer = enclosingInstance;
				InitBlock();
			}
			
			private void  InitBlock()
			{
				if (outer == null)
				{
					com.ms.vjsharp.@lang.ObjectImpl.getClass((System.Object) outer);
				}
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.@lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.@lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		/// <summary>
		/// Applies a style chosen in the list.
		/// </summary>
		[JavaInterfaces("1;ocean/common/ArgProc;"), JavaFlags(32), InnerAttribute]
		public class FontStyleChangedProc : common.ArgProc
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private FontDialog outer;
			
			/// <summary>
			/// Splits the chosen style back into two flags and sets each with its own write to
			/// fontSM, bold first. Example: Italic sets bold false and italic true, and BoldItalic
			/// sets both true. A none option changes nothing, and any other option throws.
			/// </summary>
			public virtual void  run(System.Object o)
			{
				genrap.ui.compLib.@base.ObjectOption option = ((genrap.ui.compLib.@base.ObjectOption) o);
				if (option.isValue())
				{
					genrap.logic.intf.types.FontStyle style = ((genrap.logic.intf.types.FontStyle) ((System.Object) option.asValue()));
					outer.fontMM.changeBold(style.isBold() || style.isBoldItalic());
					outer.fontMM.changeItalic(style.isItalic() || style.isBoldItalic());
				}
				else if (option.isNone())
				{
				}
				else
				{
					System.Object temp_object;
					temp_object = option;
					throw ocean.common.Err.errM(temp_object);
				}
			}
			
			public FontStyleChangedProc(FontDialog enclosingInstance)
			{
				outer = enclosingInstance;
				InitBlock();
			}
			
			private void  InitBlock()
			{
				if (outer == null)
				{
					com.ms.vjsharp.@lang.ObjectImpl.getClass((System.Object) outer);
				}
			}
			
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.@lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.@lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		/// <summary>
		/// Gives each style entry its label for the list.
		/// </summary>
		[JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;"), InnerAttribute, JavaFlags(32)]
		public class FontStyleListFilter : genrap.ui.compLib.@base.ListFilter
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private FontDialog outer;
			
			/// <summary>
			/// Looks up the localized label for each of the four styles. A style that matches none
			/// of them throws with the style in the message.
			/// </summary>
			public virtual genrap.ui.compLib.types.ListItem convert(System.Object o)
			{
				genrap.logic.intf.types.FontStyle val = ((genrap.logic.intf.types.FontStyle) o);
				genrap.ui.compLib.types.ListItem result;
				if (val.isNormal())
				{
					result = genrap.ui.compLib.types.ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(outer.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getNormalName()).get()), null, null, null);
				}
				else if (val.isItalic())
				{
					result = genrap.ui.compLib.types.ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(outer.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getItalicName()).get()), null, null, null);
				}
				else if (val.isBold())
				{
					result = genrap.ui.compLib.types.ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(outer.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getBoldName()).get()), null, null, null);
				}
				else if (val.isBoldItalic())
				{
					result = genrap.ui.compLib.types.ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(outer.dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getBoldItalicName()).get()), null, null, null);
				}
				else
				{
					throw ocean.common.Err.err("Can\'t recognize style = " + val);
				}
				return result;
			}
			
			public FontStyleListFilter(FontDialog enclosingInstance)
			{
				outer = enclosingInstance;
				InitBlock();
			}
			
			private void  InitBlock()
			{
				if (outer == null)
				{
					com.ms.vjsharp.@lang.ObjectImpl.getClass((System.Object) outer);
				}
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.@lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.@lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
	}
}
