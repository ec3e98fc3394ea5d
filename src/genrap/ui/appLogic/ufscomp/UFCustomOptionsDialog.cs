/*
 * Lets the user edit a CustomOptions value in a modal OK/Cancel box with two tabs of check boxes
 * and combo boxes, and returns either the edited value or the original one. The static show builds
 * an instance, whose constructor stores the input in a SimpleModel (opM) and then builds the whole
 * component tree once. Each check box pairs an OptionsFilter, which reads its checked state from
 * opM's current value, with an OptionsFlipper, which returns options with that flag inverted;
 * FlipProc writes the result back into opM. Each combo box instead uses a Selection filter, a
 * Converter for its item labels and a Selector that writes the chosen enum value into opM. A
 * second SimpleModel mirrors the can-edit-names flag so that it can enable the dependent
 * tree-editable box.
 */
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.melvoro.types;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.ufscomp
{
    #pragma warning disable CS0108, CS0114, CS8625, CS8604, CS8629

    /// <summary>
    /// Modal dialog that edits a CustomOptions value through bound check boxes and combo boxes on
    /// two tabs.
    /// </summary>
    public class UFCustomOptionsDialog
    {
        /// <summary>
        /// Shared display width for the SeparateUFN and ShowParams combos; createAddUFNames passes
        /// its own width instead.
        /// </summary>
        private static readonly CharGraphicUnit UF_NAMES_COMBO_WIDHT = CharGraphicUnit.create(20);

		/// <summary>
		/// Constant enabled model given to every plain check box and every combo, so those controls
		/// are never disabled; only the tree-editable box takes a different enabled model.
		/// </summary>
		private static readonly Model TRUE_MODEL = new ConstModel(java.lang.Boolean.TRUE);

		/// <summary>
		/// Supplies every label model and the strings the combo converters read; the nested
		/// converters reach it through their owner field.
		/// </summary>
		private readonly Dictionary dictionary;

		/// <summary>
		/// No-op passed as the second procedure to each check box and combo the factory creates
		/// here.
		/// </summary>
		private static readonly Proc EMPTY = new EmptyProc();

		/// <summary>
		/// Assigned only in the constructor; the enabled state of the tree-editable box is read
		/// from canEditUFNamesSM, never from this field.
		/// </summary>
		private java.lang.Boolean canEditUFNames;

		/// <summary>
		/// Enabled model for the tree-editable box. It is written in the constructor from the
		/// incoming options and by CanEditUFNamesFlipper on each click of the can-edit box.
		/// </summary>
		private SimpleModel canEditUFNamesSM;

		/// <summary>
		/// Factory for the tab control, check boxes, combos and text labels; it is also handed to
		/// CustomMsgBox when the dialog is shown.
		/// </summary>
		private readonly CompsFactory cFact;

		/// <summary>
		/// Options as passed in; show returns them unchanged when the dialog is cancelled or
		/// closed.
		/// </summary>
		private readonly CustomOptions baseOptions;

		/// <summary>
		/// The reference is readonly, but the value it holds is replaced on each edit; show returns
		/// that value when the user presses OK.
		/// </summary>
		private readonly SimpleModel opM;

		/// <summary>
		/// Root tab control, built once in the constructor and used as the message box content by
		/// show.
		/// </summary>
		private readonly CompHandle myHandle;

		/// <summary>
		/// Combo entries in display order; SeparateUFNConverter must return a label for each of
		/// these values or it throws.
		/// </summary>
		private static readonly Model SHOW_UFELEM_VALS = new ConstModel(new SeparateUFN[] { SeparateUFN.createYes(), SeparateUFN.createNo(), SeparateUFN.createBoth() });

		/// <summary>
		/// Combo entries in display order; each one must be matched by a branch in
		/// AddUFNamesConverter.
		/// </summary>
		private static readonly Model ADD_UF_NAMES_VALS = new ConstModel(new AddUFNames[] { AddUFNames.createAsk(), AddUFNames.createAuto(), AddUFNames.createNever() });

		/// <summary>
		/// Only two entries, matching the two branches in ShowParamsConverter.
		/// </summary>
		private static readonly Model SHOW_PARAM_VALS = new ConstModel(new ShowParams[] { ShowParams.createNone(), ShowParams.createFolder() });

		/// <summary>
		/// Field order matters: opM, canEditUFNamesSM, dictionary and cFact must all be assigned
		/// before createHandle runs, because the check box, combo and dependent models and labels
		/// are built from them there.
		/// </summary>
		private UFCustomOptionsDialog(CompsFactory factory, CustomOptions lorveNorions, Dictionary dictionary, bool userMode)
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			// This first value is overwritten on the line after next; it only gives the simple
			// model an initial object.
			this.canEditUFNames = new java.lang.Boolean(false);
			this.canEditUFNamesSM = new SimpleModel(this.canEditUFNames);
			cFact = factory;
			this.dictionary = dictionary;
			baseOptions = lorveNorions;
			// Holds the working copy of the options. Every check box and combo reads it through a
			// filter model and writes a new CustomOptions back through its setter, so baseOptions
			// stays the value at entry.
			opM = new SimpleModel(lorveNorions);
			// Seeds the mirror of the can-edit flag from the incoming options. It only drives
			// whether the tree-editable box is enabled, and CanEditUFNamesFlipper must keep it in
			// sync.
			canEditUFNamesSM.getSetter().run(new java.lang.Boolean(lorveNorions.getCanEditUFNames()));
			// Builds the full component tree now, so the controls exist before show is called and
			// are not rebuilt when it runs.
			myHandle = uFCustomOptionsDialog.createHandle(userMode);
		}

		/// <summary>
		/// Builds two tab pages and wraps them in a top-aligned tab control. The first page stacks
		/// a global section, which is left out in user mode, and a local section of name options;
		/// the second page holds one local section of display options. Controls appear in the order
		/// they are added.
		/// </summary>
		private CompHandle createHandle(bool userMode)
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			// Outer panel of the first tab; it receives the global section when that is shown, and
			// then the local section.
			Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
			Panel panel2 = FrameworkCreator.createPanelWithBorder(BorderHelper.createDivider(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getGlobalUfsOptions())), new UniLayout(0, 0));
			// The global section holds only the not-show-other check box.
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createNotShowOther(), panel2);
			// In user mode the global section is built but not added, so users only see the local
			// options; the not-show-other check box still exists but is unreachable.
			if (!userMode)
			{
				uFCustomOptionsDialog.addToPanel(panel2.getHandle(), panel);
			}
			Panel panel3 = FrameworkCreator.createPanelWithBorder(BorderHelper.createDivider(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getLocalUfsOptions())), new UniLayout(0, 0));
			// The tree-editable row is added right after can-edit-names, the box that enables it.
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowUFNames(), panel3);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createCanEditUFNames(), panel3);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createIsTreeEditable(), panel3);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createAddUFNames(), panel3);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createUFFirst(), panel3);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createSeparateUFN(), panel3);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createSeparateOther(), panel3);
			uFCustomOptionsDialog.addToPanel(panel3.getHandle(), panel);
			// Second tab. Its border reuses the local-options label, so both tabs show the same
			// section heading.
			Panel panel4 = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0, 5, 0));
			Panel panel5 = FrameworkCreator.createPanelWithBorder(BorderHelper.createDivider(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getLocalUfsOptions())), new UniLayout(0, 0));
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowParams(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowValidOnly(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowFun(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowStack(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowSeparateUserDefRel(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowUserDefRelInEntity(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowUFExpr(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowTypes(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createUseDefaultFormat(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createShowFuncHierarchy(), panel5);
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createConfirmRemove(), panel5);
			uFCustomOptionsDialog.addToPanel(panel5.getHandle(), panel4);
			// Tab order follows this array: names options first, other options second.
			Tab tab = uFCustomOptionsDialog.createTab(panel.getHandle(), this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getUfnamesOptions()));
			Tab tab2 = uFCustomOptionsDialog.createTab(panel4.getHandle(), this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getUfscompOtherOptions()));
			Tab[] array = new Tab[2] { tab, tab2 };
			// The selected-tab callback does nothing, so switching tabs never changes the options.
			return cFact.createTabControl(array, uFCustomOptionsDialog.getSelectedTabProc(), TabAlignment.createTop());
		}

		/// <summary>
		/// The returned procedure ignores its argument; see SelectedTabProc.
		/// </summary>
		private ArgProc getSelectedTabProc()
		{
			return new SelectedTabProc(this);
		}

		/// <summary>
		/// Tabs carry no image; the tab title comes from the label model.
		/// </summary>
		private Tab createTab(CompHandle handle, Model nameM)
		{
			return new Tab(nameM, ImageOption.createNone(), handle);
		}

		/// <summary>
		/// Every child is added with the none placement option, so placement is left to the panel's
		/// UniLayout.
		/// </summary>
		private void addToPanel(CompHandle handle, Panel p)
		{
			p.add(handle, ImmOption.createNone());
		}

		/// <summary>
		/// Every plain check box method follows this pattern: pick the filter and flipper for one
		/// flag and pass them, with a dictionary label, to createCheckBox.
		/// </summary>
		private CompHandle createShowTypes()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowTypesFilter(this);
			OptionsFlipper flipper = new ShowTypesFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowTypes()), filter, flipper);
		}

		private CompHandle createShowFuncHierarchy()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowFuncHierarchyFilter(this);
			OptionsFlipper flipper = new ShowFuncHierarchyFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowFuncHierarchy()), filter, flipper);
		}

		private CompHandle createShowUFExpr()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowUFExprFilter(this);
			OptionsFlipper flipper = new ShowUFExprFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowUfexpr()), filter, flipper);
		}

		/// <summary>
		/// The box is labelled use-default-format, but its filter and flipper act on the
		/// default-expression-format flag.
		/// </summary>
		private CompHandle createUseDefaultFormat()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new UseDefaultFormatFilter(this);
			OptionsFlipper flipper = new UseDefaultFormatFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getUseDefaultFormat()), filter, flipper);
		}

		/// <summary>
		/// Touches the show-in-entity part of the nested ShowUserDefRel value.
		/// </summary>
		private CompHandle createShowUserDefRelInEntity()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowUserDefRelInEntityFilter(this);
			OptionsFlipper flipper = new ShowUserDefRelInEntityFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowUserDefRelInEntity()), filter, flipper);
		}

		private CompHandle createConfirmRemove()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ConfirmRemoveFilter(this);
			OptionsFlipper flipper = new ConfirmRemoveFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getConfirmRemove()), filter, flipper);
		}

		/// <summary>
		/// Touches the separate-folder part of the same ShowUserDefRel value as
		/// createShowUserDefRelInEntity; the two flags are edited independently.
		/// </summary>
		private CompHandle createShowSeparateUserDefRel()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowSeparateUserDefRelFilter(this);
			OptionsFlipper flipper = new ShowSeparateUserDefRelFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowSeparateUserDefRel()), filter, flipper);
		}

		/// <summary>
		/// The ShowStack flag is labelled with the show-context dictionary key.
		/// </summary>
		private CompHandle createShowStack()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowStackFilter(this);
			OptionsFlipper flipper = new ShowStackFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowContext()), filter, flipper);
		}

		private CompHandle createShowFun()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowFunFilter(this);
			OptionsFlipper flipper = new ShowFunFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowFunctions()), filter, flipper);
		}

		/// <summary>
		/// Edits the ufn-first flag inside the nested ShowUFNames value.
		/// </summary>
		private CompHandle createUFFirst()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new UFFirstFilter(this);
			OptionsFlipper flipper = new UFFirstFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getUfFirst()), filter, flipper);
		}

		/// <summary>
		/// Combo wiring: SeparateUFNSelection picks the current value out of opM,
		/// SeparateUFNConverter labels each entry of SHOW_UFELEM_VALS, and SeparateUFNSelector
		/// stores the chosen value. The label key comes from LabelDictLabelKeys, unlike the check
		/// box labels.
		/// </summary>
		private CompHandle createSeparateUFN()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			Filter filter = new SeparateUFNSelection(this);
			Model myModel = new FilterModel(opM.getModel(), filter);
			ListFilter convertValue = new SeparateUFNConverter(this);
			ArgProc selectValue = new SeparateUFNSelector(this);
			return uFCustomOptionsDialog.createComboBox(this.dictionary.@get(genrap.lang.helpers.LabelDictLabelKeys.getShowUfElem()), selectValue, myModel, SHOW_UFELEM_VALS, convertValue, UF_NAMES_COMBO_WIDHT);
		}

		/// <summary>
		/// Same wiring as createSeparateUFN, but for the top-level AddUFNames value.
		/// </summary>
		private CompHandle createAddUFNames()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			Filter filter = new AddUFNamesSelection(this);
			Model myModel = new FilterModel(opM.getModel(), filter);
			ListFilter convertValue = new AddUFNamesConverter(this);
			ArgProc selectValue = new AddUFNamesSelector(this);
			// Uses a fixed width of 13 character units instead of the shared combo width used by
			// the other two combos.
			return uFCustomOptionsDialog.createComboBox(this.dictionary.@get(genrap.lang.helpers.LabelDictLabelKeys.getAddUfNames()), selectValue, myModel, ADD_UF_NAMES_VALS, convertValue, CharGraphicUnit.create(13));
		}

		/// <summary>
		/// Same wiring for ShowParams; this is the only combo on the second tab.
		/// </summary>
		private CompHandle createShowParams()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			Filter filter = new ShowParamsSelection(this);
			Model myModel = new FilterModel(opM.getModel(), filter);
			ListFilter convertValue = new ShowParamsConverter(this);
			ArgProc selectValue = new ShowParamsSelector(this);
			return uFCustomOptionsDialog.createComboBox(this.dictionary.@get(genrap.lang.helpers.LabelDictLabelKeys.getShowParams()), selectValue, myModel, SHOW_PARAM_VALS, convertValue, UF_NAMES_COMBO_WIDHT);
		}

		/// <summary>
		/// Edits the separate-other flag inside ShowUFNames.
		/// </summary>
		private CompHandle createSeparateOther()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new SeparateOtherFilter(this);
			OptionsFlipper flipper = new SeparateOtherFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSeparateOther()), filter, flipper);
		}

		/// <summary>
		/// Edits the show-name flag inside ShowUFNames.
		/// </summary>
		private CompHandle createShowUFNames()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowUFNamesFilter(this);
			OptionsFlipper flipper = new ShowUFNamesFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowUfnames()), filter, flipper);
		}

		/// <summary>
		/// Its flipper also updates canEditUFNamesSM, which is what enables the tree-editable box
		/// built right after it.
		/// </summary>
		private CompHandle createCanEditUFNames()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new CanEditUFNamesFilter(this);
			OptionsFlipper flipper = new CanEditUFNamesFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getCanEditUfnames()), filter, flipper);
		}

		/// <summary>
		/// Returns a small panel rather than a bare check box, so that a spacer label can sit in
		/// front of the dependent box.
		/// </summary>
		private CompHandle createIsTreeEditable()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 0, 5, 0));
			OptionsFilter filter = new IsTreeEditableFilter(this);
			OptionsFlipper flipper = new IsTreeEditableFlipper(this);
			// A blank text label indents the dependent check box under can-edit-names in the
			// two-column layout.
			uFCustomOptionsDialog.addToPanel(cFact.createTextLabel(new ConstModel("   ")), panel);
			// Enabled state comes from canEditUFNamesSM rather than TRUE_MODEL, which ties this
			// box to the can-edit check box.
			uFCustomOptionsDialog.addToPanel(uFCustomOptionsDialog.createDependentCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getIsTreeEditable()), canEditUFNamesSM.getModel(), filter, flipper), panel);
			return panel.getHandle();
		}

		/// <summary>
		/// Edits the valid-only flag inside ShowUFNames, although the box is placed on the second
		/// tab.
		/// </summary>
		private CompHandle createShowValidOnly()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new ShowValidOnlyFilter(this);
			OptionsFlipper flipper = new ShowValidOnlyFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowValidOnly()), filter, flipper);
		}

		/// <summary>
		/// Only added to the dialog when userMode is false.
		/// </summary>
		private CompHandle createNotShowOther()
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			OptionsFilter filter = new NotShowOtherFilter(this);
			OptionsFlipper flipper = new NotShowOtherFlipper(this);
			return uFCustomOptionsDialog.createCheckBox(this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNotShowOther()), filter, flipper);
		}

		/// <summary>
		/// Builds a check box whose click runs FlipProc on the current opM value and whose checked
		/// state is read through createSelModel. No image or shortcut is set.
		/// </summary>
		private CompHandle createCheckBox(Model labelM, OptionsFilter filter, OptionsFlipper flipper)
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			Proc fwdProc = new FlipProc(this, flipper);
			// TRUE_MODEL keeps every plain check box enabled. The checked state is recomputed from
			// opM through the filter, so the box always shows the current options.
			Action action = new Action(fwdProc, ImageOption.createNone(), Shortcut.createNone(), labelM, TRUE_MODEL, uFCustomOptionsDialog.createSelModel(filter));
			return cFact.createCheckBox(action, EMPTY);
		}

		/// <summary>
		/// Same as createCheckBox, except that the caller supplies the enabled model; only
		/// createIsTreeEditable uses it.
		/// </summary>
		private CompHandle createDependentCheckBox(Model labelM, Model enabled, OptionsFilter filter, OptionsFlipper flipper)
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			Proc fwdProc = new DependentFlipProc(this, flipper);
			Action action = new Action(fwdProc, ImageOption.createNone(), Shortcut.createNone(), labelM, enabled, uFCustomOptionsDialog.createSelModel(filter));
			return cFact.createCheckBox(action, EMPTY);
		}

		/// <summary>
		/// Returns a panel holding the text label followed by the combo; the width argument applies
		/// only to the combo.
		/// </summary>
		private CompHandle createComboBox(Model labelM, ArgProc selectValue, Model selectedM, Model valuesM, ListFilter convertValue, CharGraphicUnit widht)
		{
			UFCustomOptionsDialog uFCustomOptionsDialog = this;
			// The selection model maps opM to one enum value, and the converter turns each entry
			// of valuesM into a localized item. The selector writes the chosen value back into
			// opM.
			ListAction myAction = new ListAction(selectValue, TRUE_MODEL, selectedM, valuesM, convertValue);
			Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 1, 5, 0));
			uFCustomOptionsDialog.addToPanel(cFact.createTextLabel(labelM), panel);
			uFCustomOptionsDialog.addToPanel(cFact.createComboBox(myAction, EMPTY, widht), panel);
			return panel.getHandle();
		}

		/// <summary>
		/// Returns the checked-state model for a check box. Example: with ShowTypesFilter, an opM
		/// value whose show-types flag is true reads as BoolOption true.
		/// </summary>
		private Model createSelModel(OptionsFilter myFilter)
		{
			Filter filter = new SelectionFilter(this, myFilter);
			// Each read of the check state runs the options filter on the current opM value and
			// wraps the bool as a BoolOption.
			return new FilterModel(opM.getModel(), filter);
		}

		/// <summary>
		/// Converts the plain bool from an OptionsFilter into the BoolOption that the check box
		/// action reads.
		/// </summary>
		private static BoolOption asBoolOption(bool b)
		{
			// Maps false to BoolOption false and true to BoolOption true.
			return !b ? BoolOption.createFalse() : BoolOption.createTrue();
		}

		/// <summary>
		/// Entry point. It builds the dialog and blocks in a modal message box until the user
		/// closes it.
		/// </summary>
		public static CustomOptions show(CompsFactory factory, CustomOptions lorveNorions, ParentComp parentComp, Dictionary dictionary, bool userMode)
		{
			// Each call builds a fresh instance, so no edits carry over from one opening of the
			// dialog to the next.
			UFCustomOptionsDialog uFCustomOptionsDialog = new UFCustomOptionsDialog(factory, lorveNorions, dictionary, userMode);
			return uFCustomOptionsDialog.show(parentComp);
		}

		/// <summary>
		/// Blocks until the message box returns, then maps its result. Example: the user ticks
		/// show-types and presses OK, and the edited opM value is returned; the same edit followed
		/// by Cancel returns baseOptions.
		/// </summary>
		private CustomOptions show(ParentComp parentComp)
		{
			// OK and Cancel are the only buttons in the list; the title comes from the options
			// label key and the content is myHandle.
			MsgBoxResult msgBoxResult = CustomMsgBox.showAlignedButtons(parentComp, cFact, this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getUfstOptions()), myHandle, MsgBoxButton.createOK(), MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK()).add(MsgBoxButton.createCANCEL()), this.dictionary);
			if (!msgBoxResult.isOK())
			{
				// Cancel and closing the window are handled the same way.
				if (!msgBoxResult.isCANCEL() && !msgBoxResult.isDialogCancel())
				{
					if (msgBoxResult.isYES() || msgBoxResult.isNO() || msgBoxResult.isAPPLY())
					{
						// Only OK and CANCEL buttons are offered, so any other result is treated
						// as an error rather than mapped to a return value.
						throw Err.err();
					}
					// Any other result is raised with the result attached.
					throw Err.errM(msgBoxResult);
				}
				// Cancel or closing the dialog returns the options exactly as passed in,
				// discarding all edits made in opM.
				return baseOptions;
			}
			// OK returns the last options written by any control; unchanged controls leave the
			// entry values in place.
			return (CustomOptions)opM.get();
		}

		/// <summary>
		/// Shared no-op; see EMPTY.
		/// </summary>
		public class EmptyProc : Proc
		{
			public virtual void run()
			{
			}
		}

		/// <summary>
		/// Tab-selection callback that stores its owner but never reads it.
		/// </summary>
		public class SelectedTabProc : ArgProc
		{
			private UFCustomOptionsDialog owner;

			public SelectedTabProc(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
			}
		}

		/// <summary>
		/// The filter and flipper pairs below each read and invert one flag. A filter must read the
		/// same flag that its flipper negates, or the box would show one flag while toggling
		/// another.
		/// </summary>
		public class ShowTypesFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowTypesFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getShowTypes();
			}
		}

		public class ShowTypesFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowTypesFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Example: show-types false becomes true; the options returned by the setter are what
			/// FlipProc stores.
			/// </summary>
			public virtual CustomOptions flip(CustomOptions op)
			{
				return op.setShowTypes(!op.getShowTypes());
			}
		}

		public class ShowFuncHierarchyFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowFuncHierarchyFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getShowFuncHierarchy();
			}
		}

		public class ShowFuncHierarchyFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowFuncHierarchyFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				// The value returned by the setter is the result; op itself is not what FlipProc
				// stores.
				return op.setShowFuncHierarchy(!op.getShowFuncHierarchy());
			}
		}

		public class ShowUFExprFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowUFExprFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getShowUFExpr();
			}
		}

		public class ShowUFExprFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowUFExprFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				return op.setShowUFExpr(!op.getShowUFExpr());
			}
		}

		public class UseDefaultFormatFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public UseDefaultFormatFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Reads the default-expression-format flag.
			/// </summary>
			public virtual bool filter(CustomOptions op)
			{
				return op.getUseDefaultExprFormat();
			}
		}

		public class UseDefaultFormatFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public UseDefaultFormatFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				return op.setUseDefaultExprFormat(!op.getUseDefaultExprFormat());
			}
		}

		public class ShowUserDefRelInEntityFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowUserDefRelInEntityFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Reads through the nested ShowUserDefRel value; the flipper below writes it back the
			/// same way.
			/// </summary>
			public virtual bool filter(CustomOptions op)
			{
				return op.getShowUserDefRel().getShowInEntity();
			}
		}

		public class ShowUserDefRelInEntityFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowUserDefRelInEntityFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				// ShowUserDefRel is updated through its setter result and stored back, so the
				// other relation flag is carried over unchanged.
				ShowUserDefRel rel = op.getShowUserDefRel();
				// Uses the returned ShowUserDefRel; the value first read from op is not stored
				// after this line.
				rel = rel.setShowInEntity(!rel.getShowInEntity());
				return op.setShowUserDefRel(rel);
			}
		}

		public class ConfirmRemoveFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ConfirmRemoveFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getConfirmRemove();
			}
		}

		public class ConfirmRemoveFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ConfirmRemoveFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				return op.setConfirmRemove(!op.getConfirmRemove());
			}
		}

		public class ShowSeparateUserDefRelFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowSeparateUserDefRelFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getShowUserDefRel().getShowSeparateFolder();
			}
		}

		public class ShowSeparateUserDefRelFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowSeparateUserDefRelFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Same nested update as ShowUserDefRelInEntityFlipper, for the separate-folder flag.
			/// </summary>
			public virtual CustomOptions flip(CustomOptions op)
			{
				ShowUserDefRel rel = op.getShowUserDefRel();
				rel = rel.setShowSeparateFolder(!rel.getShowSeparateFolder());
				return op.setShowUserDefRel(rel);
			}
		}

		public class ShowStackFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowStackFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getShowStack();
			}
		}

		public class ShowStackFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowStackFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				return op.setShowStack(!op.getShowStack());
			}
		}

		public class ShowFunFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowFunFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getShowFun();
			}
		}

		public class ShowFunFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowFunFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				return op.setShowFun(!op.getShowFun());
			}
		}

		public class UFFirstFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public UFFirstFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Reads the ufn-first flag from the nested ShowUFNames value.
			/// </summary>
			public virtual bool filter(CustomOptions op)
			{
				return op.getShowUFNames().getUfnFirst();
			}
		}

		public class UFFirstFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public UFFirstFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Builds a new ShowUFNames with the flag inverted and stores it in the options in one
			/// expression; the other ShowUFNames fields come from the same value.
			/// </summary>
			public virtual CustomOptions flip(CustomOptions op)
			{
				ShowUFNames names = op.getShowUFNames();
				return op.setShowUFNames(names.setUfnFirst(!names.getUfnFirst()));
			}
		}

		public class SeparateUFNSelection : Filter
		{
			private UFCustomOptionsDialog owner;

			public SeparateUFNSelection(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Returns the SeparateUFN value the combo shows as selected.
			/// </summary>
			public virtual object filter(object o)
			{
				return ((CustomOptions)o).getShowUFNames().getSeparateUFN();
			}
		}

		public class SeparateUFNConverter : ListFilter
		{
			private UFCustomOptionsDialog owner;

			public SeparateUFNConverter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Called for each entry of SHOW_UFELEM_VALS to build its display item. Only the text
			/// is filled in; the other three ListItem arguments are null.
			/// </summary>
			public virtual ListItem convert(object o)
			{
				SeparateUFN value = (SeparateUFN)o;
				if (value.isYes())
				{
					// The "yes" value reuses the separate-folder label, which is shared with
					// ShowParamsConverter.
					return ListItem.create((string)owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowSeparateFolder()).@get(), null, null, null);
				}
				if (value.isNo())
				{
					return ListItem.create((string)owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSeparateUfnNo()).@get(), null, null, null);
				}
				if (value.isBoth())
				{
					return ListItem.create((string)owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSeparateUfnBoth()).@get(), null, null, null);
				}
				// Any SeparateUFN value other than yes, no or both raises an error, so a new enum
				// value must get a label here.
				throw Err.errM(value);
			}
		}

		public class SeparateUFNSelector : ArgProc
		{
			private UFCustomOptionsDialog owner;

			public SeparateUFNSelector(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Reads opM when the selection changes instead of using a captured value, so earlier
			/// check box flips are kept.
			/// </summary>
			public virtual void run(object param)
			{
				SeparateUFN value = (SeparateUFN)param;
				CustomOptions options = (CustomOptions)owner.opM.get();
				// Nested update: the new SeparateUFN goes into a copy of ShowUFNames, which is
				// then stored in a copy of the options.
				ShowUFNames names = options.getShowUFNames().setSeparateUFN(value);
				owner.opM.getSetter().run(options.setShowUFNames(names));
			}
		}

		public class AddUFNamesSelection : Filter
		{
			private UFCustomOptionsDialog owner;

			public AddUFNamesSelection(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Returns the top-level AddUFNames value as the selected item.
			/// </summary>
			public virtual object filter(object o)
			{
				return ((CustomOptions)o).getAddUFNames();
			}
		}

		public class AddUFNamesConverter : ListFilter
		{
			private UFCustomOptionsDialog owner;

			public AddUFNamesConverter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Maps ask, auto and never to dictionary labels, testing them in that order.
			/// </summary>
			public virtual ListItem convert(object o)
			{
				AddUFNames value = (AddUFNames)o;
				if (value.isAsk())
				{
					return ListItem.create((string)owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAlwaysAsk()).@get(), null, null, null);
				}
				if (value.isAuto())
				{
					return ListItem.create((string)owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAutoAdd()).@get(), null, null, null);
				}
				if (value.isNever())
				{
					return ListItem.create((string)owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNeverAdd()).@get(), null, null, null);
				}
				// Any AddUFNames value other than ask, auto or never raises an error.
				throw Err.errM(value);
			}
		}

		public class AddUFNamesSelector : ArgProc
		{
			private UFCustomOptionsDialog owner;

			public AddUFNamesSelector(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Single-level update: the chosen value replaces AddUFNames directly in the options.
			/// </summary>
			public virtual void run(object param)
			{
				AddUFNames value = (AddUFNames)param;
				CustomOptions options = (CustomOptions)owner.opM.get();
				owner.opM.getSetter().run(options.setAddUFNames(value));
			}
		}

		public class ShowParamsSelection : Filter
		{
			private UFCustomOptionsDialog owner;

			public ShowParamsSelection(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Returns the top-level ShowParams value as the selected item.
			/// </summary>
			public virtual object filter(object o)
			{
				return ((CustomOptions)o).getShowParams();
			}
		}

		public class ShowParamsConverter : ListFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowParamsConverter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Example: ShowParams none yields the dont-show label, and folder yields the
			/// separate-folder label that SeparateUFNConverter also uses.
			/// </summary>
			public virtual ListItem convert(object o)
			{
				ShowParams value = (ShowParams)o;
				if (value.isNone())
				{
					return ListItem.create((string)owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getDontShow()).@get(), null, null, null);
				}
				if (value.isFolder())
				{
					return ListItem.create((string)owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getShowSeparateFolder()).@get(), null, null, null);
				}
				// Only none and folder have labels; any other ShowParams value raises an error.
				throw Err.errM(value);
			}
		}

		public class ShowParamsSelector : ArgProc
		{
			private UFCustomOptionsDialog owner;

			public ShowParamsSelector(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Same single-level update as AddUFNamesSelector.
			/// </summary>
			public virtual void run(object param)
			{
				ShowParams value = (ShowParams)param;
				CustomOptions options = (CustomOptions)owner.opM.get();
				owner.opM.getSetter().run(options.setShowParams(value));
			}
		}

		public class SeparateOtherFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public SeparateOtherFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getShowUFNames().getSeparateOther();
			}
		}

		public class SeparateOtherFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public SeparateOtherFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				ShowUFNames names = op.getShowUFNames();
				return op.setShowUFNames(names.setSeparateOther(!names.getSeparateOther()));
			}
		}

		public class ShowUFNamesFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowUFNamesFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				return op.getShowUFNames().getShowUFName();
			}
		}

		public class ShowUFNamesFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowUFNamesFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				ShowUFNames names = op.getShowUFNames();
				return op.setShowUFNames(names.setShowUFName(!names.getShowUFName()));
			}
		}

		public class CanEditUFNamesFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public CanEditUFNamesFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Reads the stored flag; canEditUFNamesSM is separate and is only updated by the
			/// flipper.
			/// </summary>
			public virtual bool filter(CustomOptions op)
			{
				return op.getCanEditUFNames();
			}
		}

		public class CanEditUFNamesFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public CanEditUFNamesFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Example: op has can-edit false, so the mirror model is set to true, which enables
			/// the tree-editable box, and options with can-edit true are returned.
			/// </summary>
			public virtual CustomOptions flip(CustomOptions op)
			{
				// The mirror model is updated before the options are rebuilt so the dependent
				// tree-editable check box is enabled or disabled in step with this box. Removing
				// this leaves that box stuck in its initial enabled state.
				owner.canEditUFNamesSM.getSetter().run(new java.lang.Boolean(!op.getCanEditUFNames()));
				return op.setCanEditUFNames(!op.getCanEditUFNames());
			}
		}

		public class IsTreeEditableFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public IsTreeEditableFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				// Shown as unchecked whenever name editing is off, even if the stored
				// tree-editable flag is true. The stored flag is kept, so re-enabling editing
				// shows it checked again.
				return op.getIsTreeEditable() && op.getCanEditUFNames();
			}
		}

		public class IsTreeEditableFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public IsTreeEditableFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Inverts the stored flag, not the displayed value. Example: with can-edit on and a
			/// stored value of true the box shows checked, and a click stores false.
			/// </summary>
			public virtual CustomOptions flip(CustomOptions op)
			{
				return op.setIsTreeEditable(!op.getIsTreeEditable());
			}
		}

		public class ShowValidOnlyFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public ShowValidOnlyFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Reads the valid-only flag from ShowUFNames.
			/// </summary>
			public virtual bool filter(CustomOptions op)
			{
				return op.getShowUFNames().getValidOnly();
			}
		}

		public class ShowValidOnlyFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public ShowValidOnlyFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual CustomOptions flip(CustomOptions op)
			{
				ShowUFNames names = op.getShowUFNames();
				return op.setShowUFNames(names.setValidOnly(!names.getValidOnly()));
			}
		}

		public class NotShowOtherFilter : OptionsFilter
		{
			private UFCustomOptionsDialog owner;

			public NotShowOtherFilter(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			public virtual bool filter(CustomOptions op)
			{
				// The check box is labelled as "not show", so its checked state is the inverse of
				// the stored show-other flag. The flipper still just negates that flag.
				return !op.getShowUFNames().getShowOther();
			}
		}

		public class NotShowOtherFlipper : OptionsFlipper
		{
			private UFCustomOptionsDialog owner;

			public NotShowOtherFlipper(UFCustomOptionsDialog owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Example: show-other true shows the box unchecked; a click stores false, so the
			/// filter then returns true and the box reads checked.
			/// </summary>
			public virtual CustomOptions flip(CustomOptions op)
			{
				ShowUFNames names = op.getShowUFNames();
				return op.setShowUFNames(names.setShowOther(!names.getShowOther()));
			}
		}

		/// <summary>
		/// Click handler for every plain check box; it pairs one flipper with the shared opM.
		/// </summary>
		public class FlipProc : Proc
		{
			private UFCustomOptionsDialog owner;

			private OptionsFlipper flipper;

			public FlipProc(UFCustomOptionsDialog owner, OptionsFlipper flipper)
			{
				this.owner = owner;
				this.flipper = flipper;
			}

			public virtual void run()
			{
				// Reads the latest options at click time rather than capturing them, so flips from
				// other boxes are not lost.
				CustomOptions options = (CustomOptions)owner.opM.get();
				// Writing through the setter replaces the whole options value, which the filter
				// models then read.
				owner.opM.getSetter().run(flipper.flip(options));
			}
		}

		/// <summary>
		/// Click handler used only by the tree-editable box.
		/// </summary>
		public class DependentFlipProc : Proc
		{
			private UFCustomOptionsDialog owner;

			/// <summary>
			/// Identical to FlipProc; it is a separate type only so the dependent check box gets
			/// its own action, whose enabled state comes from the can-edit model instead of
			/// TRUE_MODEL.
			/// </summary>
			private OptionsFlipper flipper;

			public DependentFlipProc(UFCustomOptionsDialog owner, OptionsFlipper flipper)
			{
				this.owner = owner;
				this.flipper = flipper;
			}

			/// <summary>
			/// Same read, flip and write steps as FlipProc.run.
			/// </summary>
			public virtual void run()
			{
				CustomOptions options = (CustomOptions)owner.opM.get();
				owner.opM.getSetter().run(flipper.flip(options));
			}
		}

		/// <summary>
		/// Bridges one OptionsFilter to the untyped Filter used by FilterModel; createSelModel
		/// makes one instance per check box.
		/// </summary>
		public class SelectionFilter : Filter
		{
			private UFCustomOptionsDialog owner;

			private OptionsFilter optionsFilter;

			public SelectionFilter(UFCustomOptionsDialog owner, OptionsFilter optionsFilter)
			{
				this.owner = owner;
				this.optionsFilter = optionsFilter;
			}

			public virtual object filter(object o)
			{
				// Adapts a bool options predicate to the untyped Filter the framework model
				// expects.
				return UFCustomOptionsDialog.asBoolOption(optionsFilter.filter((CustomOptions)o));
			}
		}

		/// <summary>
		/// Implemented by each check box's filter class, one per boolean flag.
		/// </summary>
		public interface OptionsFilter
		{
			/// <summary>
			/// Returns the check state for one boolean option in the given options.
			/// </summary>
			bool filter(CustomOptions op);
		}

		/// <summary>
		/// Implementations return the result of a CustomOptions setter; FlipProc and
		/// DependentFlipProc store it in opM.
		/// </summary>
		public interface OptionsFlipper
		{
			/// <summary>
			/// Returns options with one flag inverted. Callers store the result through opM, so the
			/// input must not be assumed to change.
			/// </summary>
			CustomOptions flip(CustomOptions op);
		}
	}
}
