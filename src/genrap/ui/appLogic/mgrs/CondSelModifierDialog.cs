/*
 * Shows a modal OK/Cancel dialog for editing a conditional-selection modifier (a title, an
 * expression, an optional grid-cells flag and a font style modifier) and returns only the parts
 * the user changed. The static tryShow builds the dialog. Its constructor wraps the incoming info
 * as CondSelModifierInputs in the SimpleModel modifierSM and lays out the fields. The nested
 * filters, setters and toggle procs read or replace that one value, so the whole form shares a
 * single state. Most filters read through the cached view modifierM, while writes go to
 * modifierSM. On OK, getResult reads the final value, and getDifference and isEmpty trim it
 * against the starting info.
 */
using java.lang;
using System;
using com.ms.vjsharp.cor;
using genrap.lang.helpers;
using static genrap.logic.intf.appliers.ConfigCmd;
using genrap.logic.intf.types;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using ocean.reflect;
using Action = genrap.ui.compLib.@base.Action;
namespace genrap.ui.appLogic.mgrs
{
	public class CondSelModifierDialog
	{
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly BrireRelmpsFactory gFactory;
		/// <summary>
		/// Holds the current CondSelModifierInputs. Each setter and toggle proc in this class
		/// replaces its value with the result of one of the inputs' set methods.
		/// </summary>
		private readonly ocean.models.SimpleModel modifierSM;
		/// <summary>
		/// Cached view of modifierSM whose equality test is InputsComparator. The title,
		/// expression, visibility and font filters and getResult read through it.
		/// </summary>
		private readonly ocean.models.Model modifierM;
		private readonly FontModifyMM fontMM;
		private readonly Dictionary dictionary;
		private readonly ExpressionCreatorIntf ecIntf;
		private readonly bool gridSel;
		/// <summary>
		/// Created before addExprPanel runs, because the input fields are built against it.
		/// </summary>
		private readonly DialogContent content;
		/// <summary>
		/// Width shared by the title and expression fields.
		/// </summary>
		private readonly CharGraphicUnit FIELD_SIZE = CharGraphicUnit.create(50);
		/// <summary>
		/// Kept unchanged so setEnv always derives from the original environment; repeated calls
		/// never remove more than one stack entry.
		/// </summary>
		private readonly ExtendedEnv baseEnv;
		/// <summary>
		/// Holds the environment the expression creator was built on; setEnv swaps its value before
		/// the creator opens.
		/// </summary>
		private readonly ocean.models.SimpleModel envSM;
		/// <summary>
		/// Starts as the empty proc and is replaced in addExprPanel by the focus transfer of the
		/// title and expression group.
		/// </summary>
		private ocean.common.Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
		private static readonly ocean.common.Proc EMPTY_PROC;
		/// <summary>
		/// Shared by all instances; the filter class has no fields.
		/// </summary>
		private static readonly ocean.models.Filter INPUT_TO_STRING_FILTER = new InputToStringFilter();

		/// <summary>
		/// Builds the models before the components, and the order matters. envSM must exist before
		/// ecFact.create receives its model, modifierSM before modifierM caches it, and content
		/// before addExprPanel builds fields against it.
		/// </summary>
		private CondSelModifierDialog(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, string[] 
			fontNames, CondSelModifierInfo mod, Dictionary dictionary, ExpressionCreatorFactory ecFact, ExtendedEnv 
			env, bool gridSel, ocean.models.Model userColorM, MMIntf configMM, ocean.models.Model ufsConfM) : base()
		{
			parentComp = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.dictionary = dictionary;
			baseEnv = env;
			envSM = new ocean.models.SimpleModel(env);
			// The creator is handed envSM's model rather than env itself, so setEnv can later swap
			// the value that model holds.
			ecIntf = ecFact.create(envSM.getModel(), ufsConfM);
			this.gridSel = gridSel;
			modifierSM = new ocean.models.SimpleModel(createCondSelMod(mod));
			// Two inputs values count as equal when CondSelModifierInputs.eq says so, through
			// InputsComparator.
			modifierM = new CachedModelBeta(modifierSM.getModel(), new InputsComparator(this));
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getCondSel()), panel.getHandle());
			// fontM's value comes from FontOptionFilter, which ignores the value passed in and
			// converts the modifier read from modifierSM.
			ocean.models.Filter fontFilter = new FontOptionFilter(this);
			ocean.models.Model fontM = new FilterModel(modifierM, fontFilter);
			// Font edits from FontMgr's controls and from the remove-selection menus go through
			// this MyFontMM, which writes into modifierSM.
			fontMM = new MyFontMM(this, modifierSM);
			ocean.models.Model fontNamesM = new ConstModel(fontNames);
			ocean.models.Model enabledM = new ConstModel(java.lang.Boolean.TRUE);
			FontMgr fontMgr = new FontMgr(pc, cFactory, gFactory, fontM, fontMM, fontNamesM, enabledM, 
				CompsHelper.EMPTY_PROC, dictionary, userColorM, configMM);
			addExprPanel(panel);
			// Must run after addExprPanel; before that call, initialFocusTransfer is still the
			// empty proc.
			content.setInitialFocusTransfer(initialFocusTransfer);
			addFormatPanel(fontMgr, fontM, panel);
		}

		/// <summary>
		/// Chooses the environment the expression creator sees. Only a dialog opened with gridSel
		/// and with grid cells switched off gets the cut environment, whose first stack entry is
		/// removed. Otherwise the original baseEnv is restored, so toggling the checkbox between
		/// creator runs undoes the cut.
		/// </summary>
		private void setEnv()
		{
			if (gridSel)
			{
				if (isGridCells())
				{
					envSM.set(baseEnv);
				}
				else
				{
					envSM.set(cut(baseEnv));
				}
			}
			else
			{
				envSM.set(baseEnv);
			}
		}

		/// <summary>
		/// A null grid-cells value counts as on here. GridCellsFilter shows a null value as
		/// checked, so the two readings agree for null.
		/// </summary>
		private bool isGridCells()
		{
			java.lang.Boolean b = ((CondSelModifierInputs) modifierM.get()).tryGetGridCells();
			return b == null || b.booleanValue();
		}

		/// <summary>
		/// Returns env with the entry at index 0 of its query environment's stack removed,
		/// rebuilding QueryEnv and ExtendedEnv through their set methods. A stack of three entries
		/// comes back with two; an empty stack returns env unchanged.
		/// </summary>
		private ExtendedEnv cut(ExtendedEnv env)
		{
			QueryEnv queryEnv = env.getEnv();
			EnvStack envStack = queryEnv.getStack();
			if (envStack.size() > 0)
			{
				envStack = envStack.remove(0);
				queryEnv = queryEnv.setStack(envStack);
				env = env.setEnv(queryEnv);
			}
			return env;
		}

		/// <summary>
		/// Turns the stored info into editable inputs. Title and expression become StringInputs,
		/// while the modifier and the grid-cells flag pass through as they are, nulls included.
		/// </summary>
		private CondSelModifierInputs createCondSelMod(CondSelModifierInfo mod)
		{
			return CondSelModifierInputs.create(createInput(mod.tryGetTitle()), createInput(mod.tryGetExpr()), 
				mod.tryGetModifier(), mod.tryGetGridCells());
		}

		/// <summary>
		/// A null or empty string yields a syntactically invalid input carrying an "empty" error
		/// message and raw text "", so the field starts flagged as needing a value. Any other
		/// string is valid as it stands. The message is built from the condition-selection
		/// expression label.
		/// </summary>
		private StringInput createInput(string valueOrNull)
		{
			StringInput input = null;
			if (valueOrNull == null || valueOrNull.Length == 0)
			{
				input = StringInput.mkSynInvalid((string) dictionary.get(ErrorDictLabelKeys.getEmpty(), 
					dictionary.get(ControlconstDictLabelKeys.getCondSelExprObject())).get(), "");
			}
			else
			{
				input = StringInput.createValid(valueOrNull);
			}
			return input;
		}

		private DialogContent getContent()
		{
			return content;
		}

		/// <summary>
		/// Reads the final inputs through modifierM and turns title and expression back into plain
		/// strings with InputHelper.getString. The modifier and grid-cells flag are copied
		/// unchanged; tryShow trims the result afterwards.
		/// </summary>
		private CondSelModifierInfo getResult()
		{
			CondSelModifierInputs condSelMod = (CondSelModifierInputs) modifierM.get();
			string title = InputHelper.getString(condSelMod.getTitle());
			string expr = InputHelper.getString(condSelMod.getExpr());
			CondSelModifierInfo info = CondSelModifierInfo.create(title, expr, condSelMod.tryGetModifier
				(), condSelMod.tryGetGridCells());
			return info;
		}

		/// <summary>
		/// Selected state of the hide-selection checkbox, derived from modifierM by
		/// VisibilityFilter.
		/// </summary>
		private ocean.models.Model getVisibilityModel()
		{
			ocean.models.Filter filter = new VisibilityFilter(this);
			return new FilterModel(modifierM, filter);
		}

		/// <summary>
		/// Checkbox action that toggles isHidden on the style modifier through ToggleHiddenProc. It
		/// is always enabled, and its selected state comes from getVisibilityModel.
		/// </summary>
		private Action getVisibilityControlAction()
		{
			ocean.models.Model label = dictionary.get(OtherlabelDictLabelKeys.getHideSelection());
			ocean.common.Proc proc = new ToggleHiddenProc(this);
			Action action = new Action(proc, ImageHelper.EMPTY, Shortcut.createNone(), label, 
				new ConstModel(java.lang.Boolean.TRUE), getVisibilityModel());
			return action;
		}

		/// <summary>
		/// Adds the title and expression fields as one edit-box group and, only when gridSel is
		/// set, the grid-cells checkbox. The group's focus transfer is stored in
		/// initialFocusTransfer here, for the constructor to pass to content.
		/// </summary>
		private void addExprPanel(Panel panel)
		{
			InputField.Array fields = InputField.Array.EMPTY;
			InputField titleField = createTitleField(content);
			fields = fields.add(titleField);
			InputField exprField = createExprField(content);
			fields = fields.add(exprField);
			CompHandle group = EditBox.createGroup(cFactory, fields);
			initialFocusTransfer = group.getFocusTransfer();
			panel.add(group, NewGridLayout.createConstrain(0, 5, 0, 1, 
				LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS));
			if (gridSel)
			{
				panel.add(createGridCellsCheckbox(), NewGridLayout.createConstrain(0, 5, 1, 2, 
					LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS));
			}
		}

		/// <summary>
		/// The checkbox's selected state comes from GridCellsFilter over modifierSM. Its enabled
		/// state is a constant of gridSel, which is true whenever addExprPanel reaches this method.
		/// </summary>
		private CompHandle createGridCellsCheckbox()
		{
			ocean.models.Filter filter = new GridCellsFilter(this);
			ocean.models.Model m1 = new FilterModel(modifierSM.getModel(), filter);
			ocean.models.Model m2 = new ConstModel(new java.lang.Boolean(gridSel));
			CompHandle handle = CompsHelper.createCheckBox(cFactory, createAction(doGridCellsProc(), 
				dictionary.get(OtherlabelDictLabelKeys.getCondSelGridCells()), m1, m2));
			return handle;
		}

		private ocean.common.Proc doGridCellsProc()
		{
			return new ToggleGridCellsProc(this);
		}

		/// <summary>
		/// Takes selected before enabled but passes them to Action in the opposite order, enabled
		/// then selected. Callers must follow this method's parameter order, not Action's. The
		/// action has no image and no shortcut.
		/// </summary>
		public static Action createAction(ocean.common.Proc proc, ocean.models.Model labelM, ocean.models.Model selected, ocean.models.Model enabled)
		{
			ImageOption image = ImageHelper.EMPTY;
			return new Action(proc, image, Shortcut.createNone(), labelM, enabled, selected);
		}

		/// <summary>
		/// The title field reads its StringInput through TitleFilter on modifierM and writes edits
		/// back through TitleSetter; the validator is built from the title object label.
		/// </summary>
		private InputField createTitleField(DialogContent content)
		{
			CharGraphicUnit columns = FIELD_SIZE;
			ocean.models.Filter filter = new TitleFilter(this);
			ocean.models.Model m = new FilterModel(modifierM, filter);
			ocean.common.ArgProc setter = new TitleSetter(this);
			ocean.models.Model editableM = new ConstModel(java.lang.Boolean.TRUE);
			StringValidator validator = ValidatorHelper.getStringValidator(dictionary.get(ControlconstDictLabelKeys
				.getCondSelTitleObject()), dictionary);
			InputField field = InputField.createStr(m, setter, dictionary.get(LabelDictLabelKeys.getCondSelTitle())
				, validator, columns, editableM, ToStringFilterHelper.getFromAny(), content);
			return field;
		}

		/// <summary>
		/// Works like the title field but adds a neighbouring button that opens the expression
		/// creator. The field and the button share the same filtered model and setter, so typed
		/// text and created text land in the same inputs slot.
		/// </summary>
		private InputField createExprField(DialogContent content)
		{
			CharGraphicUnit columns = FIELD_SIZE;
			ocean.models.Filter filter = new ExprFilter(this);
			ocean.models.Model m1 = new FilterModel(modifierM, filter);
			ocean.common.ArgProc m2 = new ExprSetter(this);
			CompHandle neighbour = mkExprCreatorButton(DataType.createDecimal(), m1, m2);
			ocean.models.Model editableM = new ConstModel(java.lang.Boolean.TRUE);
			StringValidator validator = ValidatorHelper.getStringValidator(dictionary.get(ControlconstDictLabelKeys
				.getCondSelExprObject()), dictionary);
			InputField field = InputField.createStrWithNeighbour(m1, m2, dictionary.get(LabelDictLabelKeys.getCondSelExpr
				()), validator, columns, editableM, ToStringFilterHelper.getFromAny(), content, 
				neighbour);
			return field;
		}

		/// <summary>
		/// Feeds the creator the current expression text through INPUT_TO_STRING_FILTER, so even
		/// invalid text is passed on, and asks it for a boolean result. Created expressions come
		/// back through ExprCreatedMM. The creator's own action is rebuilt with ExprCreatorProc as
		/// its handler so that setEnv runs before the creator opens; image, shortcut, label,
		/// enabled and selected are copied unchanged.
		/// </summary>
		private CompHandle mkExprCreatorButton(DataType paramType, ocean.models.Model exprModel, ocean.common.ArgProc
			 exprSetter)
		{
			ExpressionCreatorMM mm = new ExprCreatedMM(this, exprSetter);
			ocean.models.Model exprM = new FilterModel(exprModel, INPUT_TO_STRING_FILTER);
			ExpressionCreatorReturnType type = ExpressionCreatorReturnType.createBoolean();
			ExpressionCreatorMgr mgr = new ExpressionCreatorMgr(exprM, mm, parentComp, cFactory
				, CompsHelper.MODEL_TRUE, dictionary, ecIntf, type);
			Action creatorAction = mgr.creatorAction;
			ocean.common.Proc proc = new ExprCreatorProc(this, creatorAction);
			Action action = new Action(proc, creatorAction.image, creatorAction.shortcut, creatorAction.label, creatorAction.enabled, creatorAction.selectedOrNull);
			return cFactory.createToolbarButton(action, CompsHelper.EMPTY_PROC);
		}

		/// <summary>
		/// Lays out the font controls that FontMgr builds over fontM and fontMM: the name and size
		/// lists, and the foreground colour, background colour and underline controls, each with a
		/// remove-selection menu. It also adds a bordered effects panel of checkboxes, which
		/// includes the hide-selection checkbox, and a style preview bound to fontM. The size list
		/// receives the bounds 0 and 2000.
		/// </summary>
		private void addFormatPanel(FontMgr fontMgr, ocean.models.Model fontM, Panel panel)
		{
			panel.add(ListField.createListField(cFactory, dictionary.get(LabelDictLabelKeys.getFontName()), 
				CharGraphicUnit.create(17), fontMgr.createFontNameListAction(), getFontNameMenu(), true), 
				NewGridLayout.createConstrain(0, 1, 3, 7, LayoutConstsFunc.DIVIDER_INDENT_VERT_NORMAL_HORIZ_NORMAL_INSETS));
			panel.add(ListField.createNumericListFiled(cFactory, dictionary.get(LabelDictLabelKeys.getSizeName()), 
				fontMgr.createFontSizeListAction(), 0, 2000, getFontSizeMenu()), 
				NewGridLayout.createConstrain(1, 2, 3, 7, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS));
			panel.add(CompsHelper.createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getFontFgName())), 
				NewGridLayout.createConstrain(2, 3, 3, 4, LayoutConstsFunc.VERT_CONN_HORIZ_NORMAL_INSETS));
			panel.add(CompsHelper.createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getFontBgName())), 
				NewGridLayout.createConstrain(3, 4, 3, 4, LayoutConstsFunc.VERT_CONN_HORIZ_NORMAL_INSETS));
			panel.add(CompsHelper.createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getUnderlineName())), 
				NewGridLayout.createConstrain(4, 5, 3, 4, LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS));
			panel.add(fontMgr.createFontFgColorControlWithMenu(getFgColorMenu()), 
				NewGridLayout.createConstrain(2, 3, 4, 5, LayoutConstsFunc.VERT_NORMAL_HORIZ_NORMAL_INSETS));
			panel.add(fontMgr.createFontBgColorControlWithMenu(getBgColorMenu()), 
				NewGridLayout.createConstrain(3, 4, 4, 5, LayoutConstsFunc.VERT_NORMAL_HORIZ_NORMAL_INSETS));
			panel.add(fontMgr.createUnderlineControlWithMenu(getUnderlineMenu()), 
				NewGridLayout.createConstrain(4, 5, 4, 5, LayoutConstsFunc.VERT_NORMAL_HORIZ_GROUP_INSETS));
			CompHandle divider = cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getCondSelFormat()));
			panel.add(divider, NewGridLayout.createConstrain(0, 5, 2, 3, LayoutConstsFunc.DIVIDER_INSETS));
			PanelBorder border = PanelBorder.createValue(BorderValue.create(BorderType.createLoweredEtched(), 
				Insets.create(5, 2, 5, 2), Insets.create(0, 0, 0, 0)));
			Panel effectsPanel = FrameworkCreator.createPanelWithBorder(border, new UniLayout(1, 0, 0, 5));
			addToPanel(effectsPanel, CompsHelper.createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getEffects())));
			Panel checkBoxPanel = FrameworkCreator.createPanel(new UniLayout(3, 0, 10, 0));
			addToPanel(checkBoxPanel, CompsHelper.createCheckBox(cFactory, fontMgr.boldAction));
			addToPanel(checkBoxPanel, CompsHelper.createCheckBox(cFactory, fontMgr.supAction));
			addToPanel(checkBoxPanel, CompsHelper.createCheckBox(cFactory, fontMgr.singleStrikeAction));
			addToPanel(checkBoxPanel, CompsHelper.createCheckBox(cFactory, fontMgr.italicAction));
			addToPanel(checkBoxPanel, CompsHelper.createCheckBox(cFactory, fontMgr.subAction));
			addToPanel(checkBoxPanel, CompsHelper.createCheckBox(cFactory, fontMgr.doubleStrikeAction));
			addToPanel(checkBoxPanel, CompsHelper.createCheckBox(cFactory, fontMgr.shadeAction));
			addToPanel(checkBoxPanel, CompsHelper.createCheckBox(cFactory, getVisibilityControlAction()));
			addToPanel(effectsPanel, checkBoxPanel.getHandle());
			// The preview is bound to fontM, the same model that FontMgr's controls were given.
			CompHandle styleView = gFactory.createFontStyleView(fontM, null, Config.FONT_STYLE_VIEW_SIZE, 
				FontHelper.getDefaultFontOption(), dictionary);
			panel.add(effectsPanel.getHandle(), NewGridLayout.createConstrain(2, 5, 5, 6, 
				LayoutConstsFunc.VERT_NORMAL_HORIZ_GROUP_INSETS));
			panel.add(styleView, NewGridLayout.createConstrain(2, 5, 6, 7, 
				LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
		}

		/// <summary>
		/// Builds a one-item context menu whose entry runs proc. Each remove-selection proc below
		/// sends a None command to fontMM, which clears that attribute to null in the modifier.
		/// </summary>
		private Menu mkRemoveSelectionMenu(ocean.common.Proc proc)
		{
			Menu.SimpleCreator simpleMenu = new Menu.SimpleCreator();
			simpleMenu.addSimple(dictionary.get(ContextmenuDictLabelKeys.getRemoveSelection
				()), proc);
			return simpleMenu.getMenu();
		}

		private Menu getFontSizeMenu()
		{
			return mkRemoveSelectionMenu(new RemoveFontSizeProc(this));
		}

		private Menu getFontNameMenu()
		{
			return mkRemoveSelectionMenu(new RemoveFontNameProc(this));
		}

		private Menu getBgColorMenu()
		{
			return mkRemoveSelectionMenu(new RemoveBgColorProc(this));
		}

		private Menu getFgColorMenu()
		{
			return mkRemoveSelectionMenu(new RemoveFgColorProc(this));
		}

		private Menu getUnderlineMenu()
		{
			return mkRemoveSelectionMenu(new RemoveUnderlineProc(this));
		}

		private static void addToPanel(Panel panel, CompHandle handle)
		{
			panel.add(handle, ImmOption.createNone());
		}

		/// <summary>
		/// Copies each FontOption attribute into the font style of a new RSStyleModifier and leaves
		/// the other three modifier parts null. rsToFontOption goes the other way, for the font
		/// style only.
		/// </summary>
		private static RSStyleModifier fontOptiontoRS(FontOption fo)
		{
			RSStyleModifier mod = RSStyleModifier.create(RSFontModifier.create(fo.tryGetFontName
				(), fo.tryGetFontSize(), fo.tryGetDensity(), fo.tryGetColor(), fo.tryGetBgColor(
				), fo.tryGetBold(), fo.tryGetItalic(), fo.tryGetStrike(), fo.tryGetSubSup(), fo.
				tryGetUnderline(), fo.tryGetShade()), null, null, null);
			return mod;
		}

		/// <summary>
		/// Expects a non-null rs. Each attribute is read from rs.getFontStyle(), nulls included.
		/// </summary>
		private static FontOption rsToFontOption(RSStyleModifier rs)
		{
			FontOption fo = FontOption.create(rs.getFontStyle().tryGetFontName(), rs.getFontStyle().
				tryGetFontSize(), rs.getFontStyle().tryGetDensity(), rs.getFontStyle().tryGetColor
				(), rs.getFontStyle().tryGetBgColor(), rs.getFontStyle().tryGetBold(), rs.getFontStyle
				().tryGetItalic(), rs.getFontStyle().tryGetStrike(), rs.getFontStyle().tryGetSubSup
				(), rs.getFontStyle().tryGetUnderline(), rs.getFontStyle().tryGetShade());
			return fo;
		}

		/// <summary>
		/// Shows the dialog and returns null on Cancel. On OK the result is reduced to the fields
		/// that differ from mod; if nothing is left and gridSel is false, null is returned, the
		/// same as Cancel. Any other dialog result is handed to Err.errM and thrown.
		/// </summary>
		public static CondSelModifierInfo tryShow(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory
			 gFactory, string[] fontsName, CondSelModifierInfo mod, Dictionary dictionary, 
			ExpressionCreatorFactory ecFact, ExtendedEnv env, bool gridSel, ocean.models.Model
			 userColorM, MMIntf configMM, ocean.models.Model ufsConfM)
		{
			CondSelModifierDialog condDialog = new CondSelModifierDialog(pc, cFactory, gFactory
				, fontsName, mod, dictionary, ecFact, env, gridSel, userColorM, configMM, ufsConfM
				);
			DialogResult dr = OkCancelDialog.show(pc, cFactory, dictionary.get(TitleDictLabelKeys
				.getCondSelDialog()), condDialog.getContent(), dictionary);
			if (dr.isOK())
			{
				CondSelModifierInfo result = condDialog.getResult();
				result = getDifference(result, mod);
				if (isEmpty(result, gridSel))
				{
					result = null;
				}
				return result;
			}
			else
			{
				if (dr.isCANCEL())
				{
					return null;
				}
				else
				{
					throw Err.errM(dr);
				}
			}
		}

		/// <summary>
		/// Shows the given handle in a custom message box with an OK button. On OK it builds the
		/// info straight from modifierSM, without getDifference. Cancel, yes, no, apply and closing
		/// the box return null, and any other result is thrown through Err.errM.
		/// </summary>
		private CondSelModifierInfo tryShow(ParentComp pc, CompHandle handle)
		{
			MsgBoxResult msgResult = CustomMsgBox.show(pc, cFactory, dictionary.get(OtherlabelDictLabelKeys
				.getExpressionFormatName()), handle, MsgBoxButton.createOK(), ButtonsConsts.OK_CANCEL
				, dictionary);
			if (msgResult.isOK())
			{
				CondSelModifierInputs mod = (CondSelModifierInputs) modifierSM.get();
				CondSelModifierInfo info = CondSelModifierInfo.create(InputHelper.getString(mod.getTitle
					()), InputHelper.getString(mod.getExpr()), mod.tryGetModifier(), mod.tryGetGridCells
					());
				return info;
			}
			else
			{
				if (msgResult.isCANCEL() || msgResult.isYES() || msgResult.isNO() || msgResult.isAPPLY
					() || msgResult.isDialogCancel())
				{
					return null;
				}
				else
				{
					throw Err.errM(msgResult);
				}
			}
		}

		/// <summary>
		/// A result is empty when title, expression and modifier are all null after getDifference
		/// and the dialog was not opened with gridSel. With gridSel true the result is never empty,
		/// so the grid-cells choice is always returned.
		/// </summary>
		private static bool isEmpty(CondSelModifierInfo modify, bool gridSel)
		{
			bool b = (modify.tryGetTitle() != null) || (modify.tryGetExpr() != null) || (modify
				.tryGetModifier() != null) || gridSel;
			return !b;
		}

		/// <summary>
		/// Nulls each field of last that equals the one in first, using isEquals. The expression
		/// and the grid-cells flag are tested together: the expression is cleared only when both
		/// are unchanged, so a changed flag keeps the expression in the result. The flag itself is
		/// never cleared. Example: first has title "A", expr "x" and flag true; last has title "A",
		/// expr "x" and flag false; the result has title null, expr "x" and flag false.
		/// </summary>
		private static CondSelModifierInfo getDifference(CondSelModifierInfo last, CondSelModifierInfo
			 first)
		{
			if (isEquals(last.tryGetTitle(), first.tryGetTitle()))
			{
				last = last.setTitle(null);
			}
			if (isEquals(last.tryGetExpr(), first.tryGetExpr()) && isEquals(last.tryGetGridCells(), first.tryGetGridCells()))
			{
				last = last.setExpr(null);
			}
			if (isEquals(last.tryGetModifier(), first.tryGetModifier()))
			{
				last = last.setModifier(null);
			}
			return last;
		}

		/// <summary>
		/// Null-safe equality: two nulls are equal, a null and a non-null are not, and otherwise
		/// o1.Equals(o2) decides.
		/// </summary>
		private static bool isEquals(object o1, object o2)
		{
			return o1 == null ? o2 == null : o1.Equals(o2);
		}

		private static ocean.common.ArgProc mkEmptyArgProc()
		{
			return new EmptyArgProc();
		}

		/// <summary>
		/// Cycles a three-state flag: null becomes TRUE, TRUE becomes FALSE and FALSE becomes null.
		/// Three clicks of bold or italic therefore return it to unset.
		/// </summary>
		private java.lang.Boolean nextBool(java.lang.Boolean @bool)
		{
			if (@bool == null)
			{
				return java.lang.Boolean.TRUE;
			}
			return @bool.booleanValue() ? java.lang.Boolean.FALSE : null;
		}

		/// <summary>
		/// Applies FontModifyCmd commands to the font style of the style modifier held in
		/// modifierSM. Each command reads the current font modifier, derives a new one and writes
		/// it back with one set on modifierSM.
		/// </summary>
		private class MyFontMM : FontModifyMM
		{
			private readonly ocean.models.SimpleModel modifierSM;
			private readonly CondSelModifierDialog owner;

			public MyFontMM(CondSelModifierDialog owner, ocean.models.SimpleModel modifierSM)
			{
				this.owner = owner;
				this.modifierSM = modifierSM;
			}

			/// <summary>
			/// Requires the inputs to carry a style modifier; the value goes through Err.errN
			/// before it is dereferenced.
			/// </summary>
			private RSFontModifier getFontModifier()
			{
				CondSelModifierInputs inputs = (CondSelModifierInputs) modifierSM.get();
				Err.errN(inputs.tryGetModifier());
				return inputs.tryGetModifier().getFontStyle();
			}

			/// <summary>
			/// Replaces only the font style and keeps the rest of the style modifier, then stores
			/// the updated inputs in modifierSM.
			/// </summary>
			private void setFontModifier(RSFontModifier mod)
			{
				CondSelModifierInputs inputs = (CondSelModifierInputs) modifierSM.get();
				RSStyleModifier styleModifier = inputs.tryGetModifier();
				Err.errN(styleModifier);
				styleModifier = styleModifier.setFontStyle(mod);
				inputs = inputs.setModifier(styleModifier);
				modifierSM.set(inputs);
			}

			/// <summary>
			/// Exactly one branch runs per command. A command kind not listed here goes to Err.err
			/// and is thrown before anything is written. Toggle commands (bold, italic, strikes,
			/// subscript, superscript, shade) cycle the current value; value commands (colours,
			/// name, size, density, underline) set or clear it.
			/// </summary>
			public virtual void modify(FontModifyCmd cmd)
			{
				RSFontModifier mod = getFontModifier();
				if (cmd.isBgColor())
				{
					mod = modifyBgColor(cmd, mod);
				}
				else if (cmd.isBold())
				{
					mod = mod.setBold(owner.nextBool(mod.tryGetBold()));
				}
				else if (cmd.isColor())
				{
					mod = modifyFgColor(cmd, mod);
				}
				else if (cmd.isDoubleStrike())
				{
					mod = modifyDoubleStrike(mod);
				}
				else if (cmd.isFontName())
				{
					mod = modifyFontName(cmd, mod);
				}
				else if (cmd.isFontSize())
				{
					mod = modifyFontSize(cmd, mod);
				}
				else if (cmd.isDensity())
				{
					mod = modifyDensity(cmd.asDensity().getValue(), mod);
				}
				else if (cmd.isItalic())
				{
					mod = mod.setItalic(owner.nextBool(mod.tryGetItalic()));
				}
				else if (cmd.isSingleStrike())
				{
					mod = modifySingleStrike(mod);
				}
				else if (cmd.isSubscript())
				{
					mod = modifySubscript(mod);
				}
				else if (cmd.isSupscript())
				{
					mod = modifySupscript(mod);
				}
				else if (cmd.isUnderline())
				{
					mod = modifyUnderline(cmd, mod);
				}
				else if (cmd.isShade())
				{
					mod = modifyShade(cmd, mod);
				}
				else
				{
					throw Err.err();
				}
				setFontModifier(mod);
			}

			/// <summary>
			/// None clears the underline to null and a value sets it. A command that is neither
			/// leaves mod unchanged.
			/// </summary>
			private RSFontModifier modifyUnderline(FontModifyCmd cmd, RSFontModifier mod)
			{
				if (cmd.asUnderline().isNone())
				{
					mod = mod.setUnderline(null);
				}
				else if (cmd.asUnderline().isValue())
				{
					mod = mod.setUnderline(cmd.asUnderline().asValue());
				}
				return mod;
			}

			/// <summary>
			/// Cycles from null to Some to None and back to null, so an explicit "no shade" is a
			/// separate state from unset. Any other state is thrown through Err.err.
			/// </summary>
			private RSFontModifier modifyShade(FontModifyCmd cmd, RSFontModifier mod)
			{
				Shade shade = mod.tryGetShade();
				if (shade == null)
				{
					mod = mod.setShade(Shade.createSome());
				}
				else if (shade.isSome())
				{
					mod = mod.setShade(Shade.createNone());
				}
				else if (shade.isNone())
				{
					mod = mod.setShade(null);
				}
				else
				{
					throw Err.err();
				}
				return mod;
			}

			/// <summary>
			/// Cycles from null to Sup to None and back to null. A current Sub switches straight to
			/// Sup, because subscript and superscript share the single SubSup slot.
			/// </summary>
			private RSFontModifier modifySupscript(RSFontModifier mod)
			{
				SubSup subSup = mod.tryGetSubSup();
				if (subSup == null)
				{
					mod = mod.setSubSup(SubSup.createSup());
				}
				else if (subSup.isSup())
				{
					mod = mod.setSubSup(SubSup.createNone());
				}
				else if (subSup.isNone())
				{
					mod = mod.setSubSup(null);
				}
				else if (subSup.isSub())
				{
					mod = mod.setSubSup(SubSup.createSup());
				}
				else
				{
					throw Err.err();
				}
				return mod;
			}

			/// <summary>
			/// Mirrors modifySupscript: the cycle runs from null to Sub to None and back to null,
			/// and a current Sup switches straight to Sub.
			/// </summary>
			private RSFontModifier modifySubscript(RSFontModifier mod)
			{
				SubSup subSup = mod.tryGetSubSup();
				if (subSup == null)
				{
					mod = mod.setSubSup(SubSup.createSub());
				}
				else if (subSup.isSub())
				{
					mod = mod.setSubSup(SubSup.createNone());
				}
				else if (subSup.isNone())
				{
					mod = mod.setSubSup(null);
				}
				else if (subSup.isSup())
				{
					mod = mod.setSubSup(SubSup.createSub());
				}
				else
				{
					throw Err.err();
				}
				return mod;
			}

			/// <summary>
			/// Single and double strike share one Strike slot. The cycle runs from null to Single
			/// to None and back to null, and a current Double switches to Single.
			/// </summary>
			private RSFontModifier modifySingleStrike(RSFontModifier mod)
			{
				Strike strike = mod.tryGetStrike();
				if (strike == null)
				{
					mod = mod.setStrike(Strike.createSingle());
				}
				else if (strike.isSingle())
				{
					mod = mod.setStrike(Strike.createNone());
				}
				else if (strike.isNone())
				{
					mod = mod.setStrike(null);
				}
				else if (strike.isDouble())
				{
					mod = mod.setStrike(Strike.createSingle());
				}
				else
				{
					throw Err.err();
				}
				return mod;
			}

			/// <summary>
			/// None clears the size to null, which is what RemoveFontSizeProc sends; a value sets
			/// it. Any other option leaves mod unchanged.
			/// </summary>
			private RSFontModifier modifyFontSize(FontModifyCmd cmd, RSFontModifier mod)
			{
				if (cmd.asFontSize().isNone())
				{
					mod = mod.setFontSize(null);
				}
				else if (cmd.asFontSize().isValue())
				{
					mod = mod.setFontSize(cmd.asFontSize().asValue());
				}
				return mod;
			}

			/// <summary>
			/// Unlike the other value commands, a density option that is neither None nor a value
			/// is thrown through Err.err instead of being ignored.
			/// </summary>
			private RSFontModifier modifyDensity(DensityOption cmdAsDensity, RSFontModifier mod)
			{
				if (cmdAsDensity.isNone())
				{
					mod = mod.setDensity(null);
				}
				else if (cmdAsDensity.isValue())
				{
					mod = mod.setDensity(cmdAsDensity.asValue());
				}
				else
				{
					throw Err.err();
				}
				return mod;
			}

			/// <summary>
			/// None clears the font name to null, as RemoveFontNameProc requests; a value replaces
			/// it.
			/// </summary>
			private RSFontModifier modifyFontName(FontModifyCmd cmd, RSFontModifier mod)
			{
				if (cmd.asFontName().isNone())
				{
					mod = mod.setFontName(null);
				}
				else if (cmd.asFontName().isValue())
				{
					mod = mod.setFontName(cmd.asFontName().asValue());
				}
				return mod;
			}

			/// <summary>
			/// Counterpart of modifySingleStrike: the cycle runs from null to Double to None and
			/// back to null, and a current Single switches to Double.
			/// </summary>
			private RSFontModifier modifyDoubleStrike(RSFontModifier mod)
			{
				Strike strike = mod.tryGetStrike();
				if (strike == null)
				{
					mod = mod.setStrike(Strike.createDouble());
				}
				else if (strike.isDouble())
				{
					mod = mod.setStrike(Strike.createNone());
				}
				else if (strike.isNone())
				{
					mod = mod.setStrike(null);
				}
				else if (strike.isSingle())
				{
					mod = mod.setStrike(Strike.createDouble());
				}
				else
				{
					throw Err.err();
				}
				return mod;
			}

			/// <summary>
			/// None clears the foreground colour to null, which is what RemoveFgColorProc sends; a
			/// value sets it.
			/// </summary>
			private RSFontModifier modifyFgColor(FontModifyCmd cmd, RSFontModifier mod)
			{
				if (cmd.asColor().isNone())
				{
					mod = mod.setColor(null);
				}
				else if (cmd.asColor().isValue())
				{
					mod = mod.setColor(cmd.asColor().asValue());
				}
				return mod;
			}

			/// <summary>
			/// None clears the background colour to null, as RemoveBgColorProc requests; a value
			/// sets it.
			/// </summary>
			private RSFontModifier modifyBgColor(FontModifyCmd cmd, RSFontModifier mod)
			{
				if (cmd.asBgColor().isNone())
				{
					mod = mod.setBgColor(null);
				}
				else if (cmd.asBgColor().isValue())
				{
					mod = mod.setBgColor(cmd.asBgColor().asValue());
				}
				return mod;
			}
		}

		public class EmptyProc : ocean.common.Proc
		{
			public virtual void run()
			{
			}
		}

		/// <summary>
		/// Extracts the raw text from a StringInput in any of its three states, so the expression
		/// creator gets what the user typed even when it failed validation. An input in none of
		/// those states goes to Err.errM and is thrown.
		/// </summary>
		public class InputToStringFilter : ocean.models.Filter
		{
			public virtual object filter(object o)
			{
				StringInput input = (StringInput) o;
				if (input.isValid())
				{
					return input.asValid();
				}
				else if (input.isSemInvalid())
				{
					return input.asSemInvalid().getValue();
				}
				else if (input.isSynInvalid())
				{
					return input.asSynInvalid().getValue();
				}
				else
				{
					throw Err.errM(input);
				}
			}
		}

		/// <summary>
		/// Both arguments must be CondSelModifierInputs; the comparison is delegated to eq.
		/// </summary>
		public class InputsComparator : ocean.common.EqualsComparator
		{
			private readonly CondSelModifierDialog owner;

			public InputsComparator(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool compare(object o1, object o2)
			{
				return ((CondSelModifierInputs) o1).eq((CondSelModifierInputs) o2);
			}
		}

		/// <summary>
		/// Ignores its argument and converts the style modifier read from modifierSM, so that
		/// modifier must be non-null whenever fontM is read.
		/// </summary>
		public class FontOptionFilter : ocean.models.Filter
		{
			private readonly CondSelModifierDialog owner;

			public FontOptionFilter(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			public virtual object filter(object o)
			{
				CondSelModifierInputs inputs = (CondSelModifierInputs) owner.modifierSM.get();
				return rsToFontOption(inputs.tryGetModifier());
			}
		}

		/// <summary>
		/// Maps the isHidden flag to a BoolOption. Only an explicit TRUE gives True; a missing
		/// modifier, a null flag and FALSE all give None.
		/// </summary>
		public class VisibilityFilter : ocean.models.Filter
		{
			private readonly CondSelModifierDialog owner;

			public VisibilityFilter(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			public virtual object filter(object o)
			{
				CondSelModifierInputs inputs = (CondSelModifierInputs) o;
				if (inputs.tryGetModifier() == null || inputs.tryGetModifier().tryGetIsHidden() == null)
				{
					return BoolOption.createNone();
				}
				else if (inputs.tryGetModifier().tryGetIsHidden().booleanValue())
				{
					return BoolOption.createTrue();
				}
				else
				{
					return BoolOption.createNone();
				}
			}
		}

		/// <summary>
		/// Switches isHidden between null and TRUE; an explicit FALSE also counts as set and
		/// becomes null. Err.ensure requires a style modifier to be present.
		/// </summary>
		public class ToggleHiddenProc : ocean.common.Proc
		{
			private readonly CondSelModifierDialog owner;

			public ToggleHiddenProc(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				CondSelModifierInputs inputs = (CondSelModifierInputs) owner.modifierSM.get();
				RSStyleModifier styleModifier = inputs.tryGetModifier();
				Err.ensure(styleModifier != null);
				if (styleModifier.tryGetIsHidden() == null)
				{
					styleModifier = styleModifier.setIsHidden(java.lang.Boolean.TRUE);
				}
				else
				{
					styleModifier = styleModifier.setIsHidden(null);
				}
				inputs = inputs.setModifier(styleModifier);
				owner.modifierSM.set(inputs);
			}
		}

		/// <summary>
		/// Reads modifierSM directly rather than its argument. Null and TRUE both show as True, and
		/// only FALSE shows as False.
		/// </summary>
		public class GridCellsFilter : ocean.models.Filter
		{
			private readonly CondSelModifierDialog owner;

			public GridCellsFilter(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			public virtual object filter(object o)
			{
				CondSelModifierInputs inputs = (CondSelModifierInputs) owner.modifierSM.get();
				java.lang.Boolean gridCells = inputs.tryGetGridCells();
				if (gridCells == null || gridCells.booleanValue())
				{
					return BoolOption.createTrue();
				}
				return BoolOption.createFalse();
			}
		}

		/// <summary>
		/// Flips the flag as GridCellsFilter shows it: null or TRUE becomes FALSE and FALSE becomes
		/// TRUE. After the first click the flag is never null again.
		/// </summary>
		public class ToggleGridCellsProc : ocean.common.Proc
		{
			private readonly CondSelModifierDialog owner;

			public ToggleGridCellsProc(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				CondSelModifierInputs inputs = (CondSelModifierInputs) owner.modifierSM.get();
				java.lang.Boolean gridCells = inputs.tryGetGridCells();
				if (gridCells == null || gridCells.booleanValue())
				{
					inputs = inputs.setGridCells(java.lang.Boolean.FALSE);
				}
				else
				{
					inputs = inputs.setGridCells(java.lang.Boolean.TRUE);
				}
				owner.modifierSM.set(inputs);
			}
		}

		public class TitleFilter : ocean.models.Filter
		{
			private readonly CondSelModifierDialog owner;

			public TitleFilter(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Selects the title StringInput, valid or not, for the title field.
			/// </summary>
			public virtual object filter(object o)
			{
				return ((CondSelModifierInputs) o).getTitle();
			}
		}

		public class TitleSetter : ocean.common.ArgProc
		{
			private readonly CondSelModifierDialog owner;

			public TitleSetter(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Replaces the title in the current inputs; the argument must be a StringInput.
			/// </summary>
			public virtual void run(object o)
			{
				CondSelModifierInputs inputs = (CondSelModifierInputs) owner.modifierSM.get();
				inputs = inputs.setTitle((StringInput) o);
				owner.modifierSM.set(inputs);
			}
		}

		public class ExprFilter : ocean.models.Filter
		{
			private readonly CondSelModifierDialog owner;

			public ExprFilter(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Selects the expression StringInput for the expression field and the creator button.
			/// </summary>
			public virtual object filter(object o)
			{
				return ((CondSelModifierInputs) o).getExpr();
			}
		}

		public class ExprSetter : ocean.common.ArgProc
		{
			private readonly CondSelModifierDialog owner;

			public ExprSetter(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Replaces the expression in the current inputs. The field's edits and created
			/// expressions both arrive here.
			/// </summary>
			public virtual void run(object o)
			{
				StringInput expr = (StringInput) o;
				CondSelModifierInputs inputs = (CondSelModifierInputs) owner.modifierSM.get();
				inputs = inputs.setExpr(expr);
				owner.modifierSM.set(inputs);
			}
		}

		/// <summary>
		/// Receives each expression the creator builds and stores it through exprSetter as a valid
		/// input.
		/// </summary>
		public class ExprCreatedMM : ExpressionCreatorMM
		{
			private readonly CondSelModifierDialog owner;
			public readonly ocean.common.ArgProc exprSetter;

			public ExprCreatedMM(CondSelModifierDialog owner, ocean.common.ArgProc exprSetter)
			{
				this.owner = owner;
				this.exprSetter = exprSetter;
			}

			public virtual void created(string expression)
			{
				exprSetter.run(StringInput.createValid(expression));
			}
		}

		/// <summary>
		/// Runs setEnv before the creator's own handler, so the environment matches the grid-cells
		/// checkbox at the moment the creator opens.
		/// </summary>
		public class ExprCreatorProc : ocean.common.Proc
		{
			private readonly CondSelModifierDialog owner;
			public readonly Action creatorAction;

			public ExprCreatorProc(CondSelModifierDialog owner, Action creatorAction)
			{
				this.owner = owner;
				this.creatorAction = creatorAction;
			}

			public virtual void run()
			{
				owner.setEnv();
				creatorAction.handler.run();
			}
		}

		public class RemoveFontSizeProc : ocean.common.Proc
		{
			private readonly CondSelModifierDialog owner;

			public RemoveFontSizeProc(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Sends a None font-size command, which modifyFontSize turns into a null size.
			/// </summary>
			public virtual void run()
			{
				FontSizeOption option = FontSizeOption.createNone();
				owner.fontMM.modify(FontModifyCmd.createFontSize(option));
			}
		}

		public class RemoveFontNameProc : ocean.common.Proc
		{
			private readonly CondSelModifierDialog owner;

			public RemoveFontNameProc(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Sends a None font-name command, which modifyFontName turns into a null name.
			/// </summary>
			public virtual void run()
			{
				FontNameOption option = FontNameOption.createNone();
				owner.fontMM.modify(FontModifyCmd.createFontName(option));
			}
		}

		public class RemoveBgColorProc : ocean.common.Proc
		{
			private readonly CondSelModifierDialog owner;

			public RemoveBgColorProc(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Sends a None background-colour command, which modifyBgColor turns into a null
			/// colour.
			/// </summary>
			public virtual void run()
			{
				ColorOption option = ColorOption.createNone();
				owner.fontMM.modify(FontModifyCmd.createBgColor(option));
			}
		}

		public class RemoveFgColorProc : ocean.common.Proc
		{
			private readonly CondSelModifierDialog owner;

			public RemoveFgColorProc(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Sends a None foreground-colour command, which modifyFgColor turns into a null
			/// colour.
			/// </summary>
			public virtual void run()
			{
				ColorOption option = ColorOption.createNone();
				owner.fontMM.modify(FontModifyCmd.createColor(option));
			}
		}

		public class RemoveUnderlineProc : ocean.common.Proc
		{
			private readonly CondSelModifierDialog owner;

			public RemoveUnderlineProc(CondSelModifierDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Sends a None underline command, which modifyUnderline turns into a null underline.
			/// </summary>
			public virtual void run()
			{
				UnderlineOption option = UnderlineOption.createNone();
				owner.fontMM.modify(FontModifyCmd.createUnderline(option));
			}
		}

		public class EmptyArgProc : ocean.common.ArgProc
		{
			public virtual void run(object o)
			{
			}
		}
	}
}
