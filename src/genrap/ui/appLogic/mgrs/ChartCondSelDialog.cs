/*
 * Builds the dialog content for a chart's conditional formatting entries: a list of named
 * modifiers, a combo that picks the part of the chart the current entry applies to, and add, edit
 * and delete actions shown as both buttons and a list context menu. All edits read the ChartInputs
 * held by chartSM, derive a new value through its setters, and write it back with chartSM.set. The
 * list, the combo and the actions' enabled states are FilterModels over chartM that project the
 * current modifier index, names and selection out of the chart inputs. Add and edit open
 * CondSelModifierDialog and change nothing unless it returns a non-null result. getResult must run
 * before getInitialFocusTransfer can return the list's focus transfer.
 */
#pragma warning disable 108
namespace genrap.ui.appLogic.mgrs {

	using genrap.logic.intf;
	using static genrap.logic.intf.appliers.ConfigCmd;
	using genrap.odl.intf.types.query;
	using genrap.reportschema;
	using genrap.reportschema.document;
	using genrap.ui.appLogic.ctrls.exprcreator;
	using genrap.ui.appLogic.dialog;
	using genrap.ui.appLogic.dialog.types;
	using genrap.ui.appLogic.helpers;
	using genrap.ui.appLogic.intf;
	using genrap.ui.appLogic.layouts;
	using genrap.ui.appLogic.mgrs.types;
	using genrap.ui.compLib.@base;
	using genrap.ui.compLib.types;
	using genrap.ui.framework;
	using genrap.ui.framework.types;
	using genrap.ui.brireRelmpLib.@base;
	using genrap.ui.lang;
	using genrap.lang.helpers;
	using ocean.common;
	using ocean.models;
	using com.ms.vjsharp;
	using System;
	using Action = genrap.ui.compLib.@base.Action;
	using ListItem = genrap.ui.compLib.types.ListItem;
	
	public class ChartCondSelDialog {
	
		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly BrireRelmpsFactory gFactory;
		private readonly ExpressionCreatorFactory ecFactory;
		private readonly Dictionary dictionary;
		/// <summary>
		/// Starts as the value passed to the constructor and is replaced by the list's focus
		/// transfer each time getResult builds the list.
		/// </summary>
		private ocean.common.Proc initialFocusTransfer;
	
		private readonly SimpleModel chartSM;
	
		private readonly Model chartM;
		private readonly SelIntf logic;
		private readonly ExprTextIntf textExpr;
	
		private readonly Model fontNames;
		private readonly FontMS fms;
		private Model userColorM;
		private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		private readonly Model ufsConfM;
	
		/// <summary>
		/// Style modifier whose font part and other parts are all null. A new entry gets it when
		/// the modifier dialog returns no style.
		/// </summary>
		private readonly RSStyleModifier EMPTY_MODIFIER = RSStyleModifier.create(RSFontModifier.create(null, null, null, null, null, null, null, null, null, null, null), null, null, null);
		/// <summary>
		/// Selection shown by the combo while no entry is current: the first series, index 0.
		/// </summary>
		private readonly RSChartCondSel DEF_CONDSEL = RSChartCondSel.createSerieSel(0);
	
		/// <summary>
		/// Expression text given to a new entry. It is kept if the modifier dialog returns no
		/// expression.
		/// </summary>
		private readonly String EMPTY_EXPR = "";
	
		/// <summary>
		/// These three actions are shared by the list's context menu and the button panel, so both
		/// controls follow the same enabled state.
		/// </summary>
		public readonly Action addCondSelAction;
		public readonly Action delCondSelAction;
		public readonly Action editCondSelAction;
	
		public ChartCondSelDialog(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ExpressionCreatorFactory ecFactory, Dictionary dictionary, SimpleModel chartSM, Model chartM, SelIntf logic, ExprTextIntf textExpr, Model fontNames, FontMS fms, Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, Model ufsConfM, ocean.common.Proc initialFocusTransfer) {
			this.pc = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.ecFactory = ecFactory;
			this.dictionary = dictionary;
			this.chartSM = chartSM;
			this.chartM = chartM;
			this.initialFocusTransfer = initialFocusTransfer;
			this.logic = logic;
			this.textExpr = textExpr;
			this.fontNames = fontNames;
			this.fms = fms;
			this.userColorM = userColorM;
			this.configMM = configMM;
			this.ufsConfM = ufsConfM;
	
			// Add is enabled through getListEnabled, which always yields true. Delete and edit are
			// enabled only while a modifier index of 0 or more is current.
			addCondSelAction = createAction(getAddCondSelProc(), dictionary.get(TooltipDictLabelKeys.getNewCondSelActionName()), getListEnabled());
			delCondSelAction = createAction(getRemoveCondSelProc(), dictionary.get(TooltipDictLabelKeys.getDelCondSelActionName()), getIsCondSelSelected());
			editCondSelAction = createAction(getEditCondSelProc(), dictionary.get(TooltipDictLabelKeys.getModifierCondSelActionName()), getIsCondSelSelected());
		}
	
		/// <summary>
		/// Each call builds a new grid panel and wraps it with the localized header. Building the
		/// list also overwrites initialFocusTransfer.
		/// </summary>
		public virtual DialogContent getResult() {
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
	
			DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getChartCondFormatting()), panel.getHandle());
	
			addCondSelsPanel(content, panel);
	
			return content;
		}
	
		/// <summary>
		/// Before getResult has run this is the constructor's value; after that it is the list's
		/// focus transfer.
		/// </summary>
		public virtual ocean.common.Proc getInitialFocusTransfer() {
			return this.initialFocusTransfer;
		}
	
		private void addCondSelsPanel(DialogContent content, Panel panel) {
			addCondSelListPanel(panel);
			addSelectionField(panel);
		}
	
		/// <summary>
		/// The list's items come from CondSelsConverter. The highlighted item comes from
		/// CurrentCondSelGetter, and a user pick is passed to CurrentCondSelSetter, which moves the
		/// current modifier index.
		/// </summary>
		private void addCondSelListPanel(Panel panel) {
			Filter fSelection = getCurrentCondSelGetter();
			ArgProc sSelection = getCurrentCondSelSetter();
			Model items = convertCondSels();
	
			ListFilter filter = new CondSelListFilter(this);
	
			Model editable = getListEnabled();
	
			ListAction action = new ListAction(sSelection, editable, new FilterModel(chartM, fSelection), items, filter);
	
			// The list is 20 characters wide and 10 rows tall.
			int VISIBLE = 20;
			Menu.SimpleCreator menu = new Menu.SimpleCreator();
			menu.add(addCondSelAction);
			menu.addSeparator();
			menu.add(editCondSelAction);
			menu.add(delCondSelAction);
	
			panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartCondList())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_NORMAL_INSETS, 0, 0));
			CompHandle list = cFactory.createList(RowGraphicUnit.create(10), CharGraphicUnit.create(VISIBLE), action, menu.getMenu());
			panel.add(list, NewGridLayout.createConstrain(0, 1, 1, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS, 0, 0));
	
			// Focus goes to the list when the dialog opens.
			this.initialFocusTransfer = list.getFocusTransfer();
		}
	
		/// <summary>
		/// Combo choices are the X axis first, then one entry per series. With 3 series, count is 4
		/// and the array is [X axis, series 0, series 1, series 2]. The array is built once here,
		/// so the choices match the series count at the time getResult runs.
		/// </summary>
		private void addSelectionField(Panel panel) {
			ChartInputs ci = (ChartInputs) chartSM.get();
			int count = ci.getSeries().size() + 1;
			RSChartCondSel[] selections = new RSChartCondSel[count];
			selections[0] = RSChartCondSel.createXAxisSel();
			for (int i = 1; i < count; ++i) {
				selections[i] = RSChartCondSel.createSerieSel(i - 1);
			}
	
			ListFilter filter = new SelectionListFilter(this);
	
			ArgProc sInnerSelection = new SelectionSetter(this);
	
			FilterModel fInnerSelection = new FilterModel(chartM, new SelectionGetter(this));
	
			// The combo is enabled only while an entry is current. Its value comes from
			// SelectionGetter, and a change goes to SelectionSetter, which rewrites the current
			// entry's selection.
			ListAction innerListAction = new ListAction(sInnerSelection, getIsCondSelSelected(), fInnerSelection, new SimpleModel(selections).getModel(), filter);
	
			panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartCondCombo())), NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 0, 0));
			panel.add(cFactory.createComboBox(innerListAction, CompsHelper.EMPTY_PROC), NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS, 0, 0));
	
			Panel buttonsPanel = FrameworkCreator.createPanel(new NewGridLayout());
			buttonsPanel.add(cFactory.createButton(addCondSelAction, CompsHelper.EMPTY_PROC), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
			buttonsPanel.add(cFactory.createButton(editCondSelAction, CompsHelper.EMPTY_PROC), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
			buttonsPanel.add(cFactory.createButton(delCondSelAction, CompsHelper.EMPTY_PROC), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));
	
			GridCellAlignment alignment = GridCellAlignment.createConstSize(GridConstSizeAlignment.createEnd());
	
			panel.add(buttonsPanel.getHandle(), NewGridLayout.createConstrain(1, 2, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 0, 0, GridCellAlignment.createStretch(), alignment));
		}
	
		private Model getListEnabled() {
			return new FilterModel(chartM, new ListEnabledFilter(this));
		}
	
		private Model getIsCondSelSelected() {
			return new FilterModel(chartM, new CondSelSelectedFilter(this));
		}
	
		private ocean.common.Proc getRemoveCondSelProc() {
			return new RemoveCondSelProc(this);
		}
	
		/// <summary>
		/// Instance shortcut that passes this dialog's logic, textExpr and chartM to the static
		/// overload.
		/// </summary>
		private genrap.odl.intf.types.query.ExtendedEnv getEnv(bool @base) {
			return getEnv(logic, textExpr, chartM, @base);
		}
	
		private ocean.common.Proc getAddCondSelProc() {
			return new AddCondSelProc(this);
		}
	
		private ocean.common.Proc getEditCondSelProc() {
			return new EditCondSelProc(this);
		}
	
		/// <summary>
		/// Returns null when the index is outside the array. With 3 modifiers, indexes 0 to 2
		/// return an entry, while -1 (no current entry) and 3 return null.
		/// </summary>
		private ChartModifierInputs tryGetModifier(ChartModifierInputsArray modifiers, int cur_index) {
			ChartModifierInputs cur_cond_sel;
			if (cur_index < 0 || cur_index > modifiers.size() - 1) {
				cur_cond_sel = null;
			}
			else {
				cur_cond_sel = modifiers.get(cur_index);
			}
	
			return cur_cond_sel;
		}
	
		private ocean.models.Model convertCondSels() {
			Filter filter = new CondSelsConverter(this);
	
			return new FilterModel(chartM, filter);
		}
	
		private ocean.common.ArgProc getCurrentCondSelSetter() {
			return new CurrentCondSelSetter(this);
		}
		private ocean.models.Filter getCurrentCondSelGetter() {
			return new CurrentCondSelGetter(this);
		}
	
		/// <summary>
		/// Returns the title unchanged when no item has that label. Otherwise it tries suffixes "
		/// (2)", " (3)" and so on until one is free. For example, with items "New" and "New (2)",
		/// the result is "New (3)".
		/// </summary>
		private String getUniqueName(String title, CondSelListItem[] items) {
			String name;
			if (items.Length == 0) {
				name = title;
			}
			else {
				name = title;
				int index = 2;
				while (isNameContained(name, items)) {
					name = (new java.lang.StringBuffer()).append(title).append(" (").append(index).append(")").ToString();
					++index;
				}
			}
			return name;
		}
	
		/// <summary>
		/// Linear scan that compares each item's label to the title for exact string equality. It
		/// stops at the first match.
		/// </summary>
		private bool isNameContained(String title, CondSelListItem[] items) {
			int i = 0;
			while (i < items.Length) {
				CondSelListItem item = items[i];
				Err.errN(item);
				if (com.ms.vjsharp.lang.StringImpl.equals(item.getLabel(), title)) {
					return true;
				}
				++i;
			}
			bool notFound = false;
	
			return notFound;
		}
	
		/// <summary>
		/// When base is false, the environment for the chart's base reference is tried first. Next
		/// comes the text expression's current environment. If both are null, an environment is
		/// built from empty stack, parameters and dictionary. Every call in this class passes
		/// false.
		/// </summary>
		private static ExtendedEnv getEnv(SelIntf logic, ExprTextIntf textExpr, Model chartM, bool @base) {
			ExtendedEnv env = null;
			if (!@base) {
				env = logic.tryGetExprEnvForBaseRef(InputHelper.getAnything(((ChartInputs) chartM.get()).getBase()));
				if (env != null) {
					return env;
				}
			}
			env = textExpr.tryGetCurrentExprEnv();
			if (env != null) {
				return env;
			}
			else {
				return ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);
			}
		}
	
		/// <summary>
		/// Actions built here have no icon and no shortcut.
		/// </summary>
		private static Action createAction(ocean.common.Proc handler, Model labelM, Model enabled) {
			ImageOption icon = ImageHelper.EMPTY;
			return new Action(handler, icon, Shortcut.createNone(), labelM, enabled, null);
		}
	
		/// <summary>
		/// Copies every part of the given action except the icon, which is replaced by the given
		/// image, and makes a toolbar button from the copy.
		/// </summary>
		private CompHandle createToolButton(Action action, Image img) {
			Action actionWithIcon = new Action(action.handler, ImageHelper.getImage(img), action.shortcut, action.label, action.enabled, action.selectedOrNull);
			CompHandle button = cFactory.createToolbarButton(actionWithIcon, CompsHelper.EMPTY_PROC);
	
			return button;
		}
	
		/// <summary>
		/// An index of 0 or more means an entry is current. CurrentCondSelGetter treats a negative
		/// index as no entry.
		/// </summary>
		private static bool isCondSelSelected(ChartInputs ci) {
			return ci.getCurrentModifier() >= 0 ? true : false;
		}
	
		/// <summary>
		/// Shows each CondSelListItem by its label alone. The index the item carries is not
		/// displayed.
		/// </summary>
		public class CondSelListFilter : ListFilter {
	
			private ChartCondSelDialog dialog;
	
			public CondSelListFilter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual ListItem convert(Object o) {
				CondSelListItem item = (CondSelListItem) o;
				return ListItem.create(item.getLabel(), null, null, null);
			}
		}
	
		/// <summary>
		/// Turns a combo choice into display text. Axis choices use localized labels, and a series
		/// choice uses the name of that series in chartSM's current inputs. Any other kind of
		/// selection throws.
		/// </summary>
		public class SelectionListFilter : ListFilter {
	
			private ChartCondSelDialog dialog;
	
			public SelectionListFilter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual ListItem convert(Object param) {
				RSChartCondSel selection = (RSChartCondSel) param;
				ListItem item;
				if (selection.isXAxisSel()) {
					item = ListItem.create((String) dialog.dictionary.get(OtherlabelDictLabelKeys.getChartCondSelXAxis()).get(), null, null, null);
				}
				else if (selection.isYAxisSel()) {
					item = ListItem.create((String) dialog.dictionary.get(OtherlabelDictLabelKeys.getChartCondSelYAxis()).get(), null, null, null);
				}
				else if (selection.isSerieSel()) {
					ChartInputs ci = (ChartInputs) dialog.chartSM.get();
					item = ListItem.create(InputHelper.getAnything(ci.getSeries().get(selection.asSerieSel()).getName()), null, null, null);
				}
				else {
					throw Err.errM(selection);
				}
	
				return item;
			}
		}
	
		/// <summary>
		/// Replaces the current entry with a copy whose selection is the picked choice, then stores
		/// the new inputs. This relies on the combo being enabled only while the current index is 0
		/// or more.
		/// </summary>
		public class SelectionSetter : ArgProc {
	
			private ChartCondSelDialog dialog;
	
			public SelectionSetter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual void run(Object o) {
				ChartInputs ci = (ChartInputs) dialog.chartSM.get();
				ci = ci.setModifiers(ci.getModifiers().put(ci.getCurrentModifier(), ci.getModifiers().get(ci.getCurrentModifier()).setSelection((RSChartCondSel) o)));
				dialog.chartSM.set(ci);
			}
		}
	
		/// <summary>
		/// Supplies the combo's shown value: DEF_CONDSEL when no entry is current, otherwise the
		/// current entry's stored selection.
		/// </summary>
		public class SelectionGetter : Filter {
	
			private ChartCondSelDialog dialog;
	
			public SelectionGetter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual Object filter(Object o) {
				ChartInputs ci = (ChartInputs) o;
				int currentModifier = ci.getCurrentModifier();
				Object selection;
				if (currentModifier < 0) {
					selection = dialog.DEF_CONDSEL;
				}
				else {
					selection = ci.getModifiers().get(currentModifier).getSelection();
				}
	
				return selection;
			}
		}
	
		/// <summary>
		/// Ignores its input and always yields true, so the list and the add action stay enabled.
		/// </summary>
		public class ListEnabledFilter : Filter {
	
			private ChartCondSelDialog dialog;
	
			public ListEnabledFilter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual Object filter(Object o) {
				return new java.lang.Boolean(true);
			}
		}
	
		/// <summary>
		/// Yields true while a current entry exists. It drives the enabled state of edit, delete
		/// and the combo.
		/// </summary>
		public class CondSelSelectedFilter : Filter {
	
			private ChartCondSelDialog dialog;
	
			public CondSelSelectedFilter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual Object filter(Object o) {
				ChartInputs ci = (ChartInputs) o;
				bool isSelected = ChartCondSelDialog.isCondSelSelected(ci);
				return new java.lang.Boolean(isSelected);
			}
		}
	
		/// <summary>
		/// Removes the current entry. If the old index now lies past the end, the current index
		/// moves to the last entry. With 3 entries, removing index 2 leaves current 1. Removing the
		/// only entry leaves current -1. Removing index 0 of 3 keeps current 0, which now points to
		/// the former second entry.
		/// </summary>
		public class RemoveCondSelProc : Proc {
	
			private ChartCondSelDialog dialog;
	
			public RemoveCondSelProc(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual void run() {
				ChartInputs ci = (ChartInputs) dialog.chartSM.get();
				int modifierIndex = ci.getCurrentModifier();
				ci = ci.setModifiers(ci.getModifiers().remove(modifierIndex));
				if (modifierIndex >= ci.getModifiers().size()) {
					ci = ci.setCurrentModifier(ci.getModifiers().size() - 1);
				}
	
				dialog.chartSM.set(ci);
			}
		}
	
		/// <summary>
		/// Opens the modifier dialog for a new entry with a unique default title, empty expression
		/// and EMPTY_MODIFIER. If the dialog returns null, nothing changes. Otherwise, any null
		/// field falls back to its default, the entry is appended, and it becomes current.
		/// </summary>
		public class AddCondSelProc : Proc {
	
			private ChartCondSelDialog dialog;
	
			public AddCondSelProc(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual void run() {
				ChartInputs ci = (ChartInputs) dialog.chartSM.get();
				RSStyleModifier tmp = dialog.EMPTY_MODIFIER;
				// convertCondSels makes a fresh FilterModel, so get runs CondSelsConverter on
				// chartM's current inputs to collect the existing names for the uniqueness check.
				CondSelListItem[] currentCondSelItems = (CondSelListItem[]) dialog.convertCondSels().get();
				String newTitle = dialog.getUniqueName((String) dialog.dictionary.get(OtherlabelDictLabelKeys.getNewElement()).get(), currentCondSelItems);
				String @base = dialog.EMPTY_EXPR;
				CondSelModifierInfo initialInfo = CondSelModifierInfo.create(newTitle, @base, tmp, null);
				initialInfo = CondSelModifierDialog.tryShow(dialog.pc, dialog.cFactory, dialog.gFactory, (String[]) dialog.fontNames.get(), initialInfo, dialog.dictionary, dialog.ecFactory, dialog.getEnv(false), false, dialog.userColorM, dialog.configMM, dialog.ufsConfM);
				if (initialInfo != null) {
					String title = initialInfo.tryGetTitle();
					String expr = initialInfo.tryGetExpr();
					RSStyleModifier modifier = initialInfo.tryGetModifier();
					if (title == null) {
						title = newTitle;
					}
	
					if (expr == null) {
						expr = @base;
					}
	
					if (modifier == null) {
						modifier = tmp;
					}
	
					// A new entry always starts targeting series 0, whatever the combo showed
					// before. The user changes it afterward through the combo.
					ChartModifierInputs condSel = ChartModifierInputs.create(StringInput.createValid(title), StringInput.createValid(expr), RSChartCondSel.createSerieSel(0), modifier);
					ci = ci.setModifiers(ci.getModifiers().add(condSel));
					// The appended entry is last, so its index is size - 1.
					ci = ci.setCurrentModifier(ci.getModifiers().size() - 1);
					dialog.chartSM.set(ci);
				}
			}
		}
	
		/// <summary>
		/// Does nothing when no entry is current. Otherwise it opens the modifier dialog with the
		/// entry's name, expression and style. Any field the dialog returns as null keeps its old
		/// value. The entry's chart selection is always kept.
		/// </summary>
		public class EditCondSelProc : Proc {
	
			private ChartCondSelDialog dialog;
	
			public EditCondSelProc(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual void run() {
				ChartInputs ci = (ChartInputs) dialog.chartSM.get();
				ChartModifierInputs cond_sel = dialog.tryGetModifier(ci.getModifiers(), ci.getCurrentModifier());
				if (cond_sel == null) {
					return;
				}
	
				String name = InputHelper.getAnything(cond_sel.getName());
				String expr = InputHelper.getAnything(cond_sel.getExpr());
				RSStyleModifier style = cond_sel.getModifier();
				CondSelModifierInfo info = CondSelModifierInfo.create(name, expr, style, null);
				info = CondSelModifierDialog.tryShow(dialog.pc, dialog.cFactory, dialog.gFactory, (String[]) dialog.fontNames.get(), info, dialog.dictionary, dialog.ecFactory, dialog.getEnv(false), false, dialog.userColorM, dialog.configMM, dialog.ufsConfM);
				if (info != null) {
					String title = info.tryGetTitle();
					if (title != null) {
						name = title;
					}
	
					String exp = info.tryGetExpr();
					if (exp != null) {
						expr = exp;
					}
	
					RSStyleModifier mod = info.tryGetModifier();
					if (mod != null) {
						style = mod;
					}
	
					ChartModifierInputs cs = ChartModifierInputs.create(StringInput.createValid(name), StringInput.createValid(expr), cond_sel.getSelection(), style);
					// The edited entry replaces the old one at the same index, so the current
					// index stays valid.
					ci = ci.setModifiers(ci.getModifiers().put(ci.getCurrentModifier(), cs));
					dialog.chartSM.set(ci);
				}
			}
		}
	
		/// <summary>
		/// Makes one list item per modifier, pairing its index with its name. For example, names A
		/// and B give (0, "A") and (1, "B"). CurrentCondSelSetter uses that index to set the
		/// current modifier.
		/// </summary>
		public class CondSelsConverter : Filter {
	
			private ChartCondSelDialog dialog;
	
			public CondSelsConverter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual Object filter(Object o) {
				ChartModifierInputsArray modifiers = ((ChartInputs) o).getModifiers();
				CondSelListItem[] items = new CondSelListItem[modifiers.size()];
				for (int i = 0; i < modifiers.size(); ++i) {
					items[i] = CondSelListItem.create(i, InputHelper.getAnything(modifiers.get(i).getName()));
				}
	
				return items;
			}
		}
	
		/// <summary>
		/// A value option sets the current modifier to the picked item's index. A none option
		/// leaves the inputs untouched. Any other option kind throws.
		/// </summary>
		public class CurrentCondSelSetter : ArgProc {
	
			private ChartCondSelDialog dialog;
	
			public CurrentCondSelSetter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual void run(Object o) {
				ChartInputs ci = (ChartInputs) dialog.chartSM.get();
				ObjectOption option = (ObjectOption) o;
				if (option.isValue()) {
					int sel = ((CondSelListItem) option.asValue()).getI();
					ci = ci.setCurrentModifier(sel);
					dialog.chartSM.set(ci);
				}
				else if (!option.isNone()) {
					throw Err.errM(option);
				}
			}
		}
	
		/// <summary>
		/// Ignores its argument and reads chartSM directly. With no current entry, it yields an
		/// item with index -1 and an empty label. The result is always wrapped as a value, never as
		/// none.
		/// </summary>
		public class CurrentCondSelGetter : Filter {
	
			private ChartCondSelDialog dialog;
	
			public CurrentCondSelGetter(ChartCondSelDialog dialog) {
				this.dialog = dialog;
			}
	
			public virtual Object filter(Object o) {
				ChartInputs ci = (ChartInputs) dialog.chartSM.get();
				int currentModifier = ci.getCurrentModifier();
				CondSelListItem item;
				if (currentModifier < 0) {
					item = CondSelListItem.create(-1, "");
				}
				else {
					item = CondSelListItem.create(currentModifier, InputHelper.getAnything(ci.getModifiers().get(currentModifier).getName()));
				}
	
				return ObjectOption.createValue(item);
			}
		}
	} //End of class

} //End of namespace
#pragma warning restore 108
