/*
 * Builds the label, input and extension widgets for one prompted parameter and keeps them in step
 * with a UI model of that parameter's state. Every user edit goes back out as a command through a
 * handler. The constructor derives cached filter models from the UI model and listens for changes.
 * Each change reruns updateVis, which fills three long-lived panels when the parameter is visible
 * and disposes their contents when it is not. The parameter kind, fixed at construction, picks the
 * widgets: a true/false combo, a text box, a list combo, an editable value list with add and
 * remove buttons, or an entity input that switches between text field and combo. Nested filter
 * classes turn model state into widget values, nested setter and proc classes turn widget events
 * into posted commands, and focus requests reach a widget only while it is built.
 */
namespace genrap.ui.appLogic.mgrs.prompting.dialogs.inputs {
    [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Disposable;")]
    public class GeneralParameterInput : ocean.common.Disposable {
        /// <summary>
        /// Icon for the action that switches an entity parameter to combobox entry;
        /// createActionForKind picks it when the kind is combobox.
        /// </summary>
        private static readonly genrap.ui.framework.types.Image VALUE_LIST_IMAGE = genrap.ui.appLogic.resources.IconsFunc.LIST;
        /// <summary>
        /// Icon for the action that switches an entity parameter to manual entry in a text field;
        /// createActionForKind picks it when the kind is input field.
        /// </summary>
        private static readonly genrap.ui.framework.types.Image VALUE_IMAGE = genrap.ui.appLogic.resources.IconsFunc.VALUE;
        /// <summary>
        /// Factory behind every text box, combo, list, button, check box and label built here, so
        /// all widgets come from the same component library.
        /// </summary>
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        /// <summary>
        /// The three panels live for the object's whole life and are what getLabelComp,
        /// getInputComp and getExtComp return. Callers can place them once while show and hide swap
        /// their contents underneath.
        /// </summary>
        private readonly genrap.ui.framework.Panel inputPanel;
        private readonly genrap.ui.framework.Panel labelPanel;
        private readonly genrap.ui.framework.Panel extPanel;
        /// <summary>
        /// Collects the handles returned by each panel.add in show, so hide can take every added
        /// widget out of the three panels with a single dispose call.
        /// </summary>
        private readonly ocean.common.MultiDisposer panelDisposer;
        /// <summary>
        /// Set only after show has added all widgets and cleared by hide. It keeps repeated
        /// updateVis calls during visibility from adding a second copy of the widgets.
        /// </summary>
        private bool isShown;
        /// <summary>
        /// Receives every command this input produces, including value changes, the check box
        /// toggle and entity kind switches. Only the constructor assigns it.
        /// </summary>
        private GeneralParameterInput.GeneralParameterInputHandler intf;
        /// <summary>
        /// Each of these models, except labelColorM, is a cached filter over the parameter's UI
        /// model. Widgets bind to them, so a change in the UI model reaches every widget without
        /// this class pushing values itself.
        /// </summary>
        private readonly ocean.models.Model labelM;
        private readonly ocean.models.Model detailEnabledM;
        private readonly ocean.models.Model checkBoxEnabledM;
        private readonly ocean.models.Model checkBoxValM;
        /// <summary>
        /// Holds Boolean.TRUE or FALSE from ValueValidFilter and is the source of labelColorM,
        /// which colours the label black or red.
        /// </summary>
        private readonly ocean.models.Model validSM;
        private readonly ocean.models.Model labelColorM;
        /// <summary>
        /// Yields the kind-specific part of the UI state: the boolean value, single value, list
        /// choice, static list state or entity input state. Filters built on it cast that part to
        /// the type that matches kind, so they only work for the kind they were built for.
        /// </summary>
        private readonly ocean.models.Model inputM;
        /// <summary>
        /// Boolean from VisibleFilter; updateVis reads it to decide between show and hide.
        /// </summary>
        private readonly ocean.models.Model visM;
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Registration returned by uiM.addListener; dispose() disposes it and nothing else.
        /// </summary>
        private readonly ocean.common.Disposable disp;
        /// <summary>
        /// Fixed for the object's lifetime and checked in the same order (boolean, single,
        /// single-from-list, editable list, entity) by every method that switches on it; an unknown
        /// kind throws through Err.errM.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.types.ParameterInputKind kind;
        /// <summary>
        /// Width in characters shared by all text boxes, combos and the value list, so the input
        /// column lines up across kinds.
        /// </summary>
        private const int INPUT_WIDTH = 20;
        /// <summary>
        /// Width in characters of the parameter label next to the check box.
        /// </summary>
        private const int LABEL_WIDTH = 10;
        /// <summary>
        /// Visible rows of the editable value list.
        /// </summary>
        private const int LIST_HEIGHT = 5;
        /// <summary>
        /// Setter given to the read-only text box that shows a disabled combo's value; edits there
        /// have nowhere to go.
        /// </summary>
        private static readonly ocean.common.ArgProc EMPTY_ARG_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_ARG_PROC;
        /// <summary>
        /// Focus procedures taken from widgets when show builds them and reset to null by hide. A
        /// null entry means there is nothing to focus, and transferFocus then does nothing. Only
        /// the ones matching kind are ever set.
        /// </summary>
        private ocean.common.Proc entityComboFocusOrNull;
        private ocean.common.Proc entityInputFocusOrNull;
        private ocean.common.Proc listInputFocusOrNull;
        private ocean.common.Proc listListFocusOrNull;
        private ocean.common.Proc singleFocusOrNull;
        private ocean.common.Proc booleanFocusOrNull;
        private ocean.common.Proc singleFromListFocusOrNull;
        /// <summary>
        /// The order of steps matters: the models must exist before the panels are filled, and the
        /// panels before updateVis. The listener is registered before the first updateVis call, so
        /// later changes to the UI model also show or hide the widgets.
        /// </summary>
        private GeneralParameterInput(GeneralParameterInput.GeneralParameterInputHandler intf, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary, ocean.models.Model uiM, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputKind kind) {
            this.panelDisposer = new ocean.common.MultiDisposer();
            this.isShown = false;
            this.intf = intf;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.kind = kind;
            // The input filter comes first because several later pieces (entity kind, list state,
            // combo state) are built on inputM rather than on uiM.
            this.inputM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(uiM, new GeneralParameterInput.InputFilter(this));
            this.labelM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(uiM, new GeneralParameterInput.LabelFilter(this));
            this.detailEnabledM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(uiM, new GeneralParameterInput.DetailEnabledFilter(this));
            this.checkBoxEnabledM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(uiM, new GeneralParameterInput.CheckBoxEnabledFilter(this));
            this.checkBoxValM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(uiM, new GeneralParameterInput.CheckBoxValFilter(this));
            this.validSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(uiM, new GeneralParameterInput.ValueValidFilter(this));
            // Filters validSM rather than uiM, so the colour follows only the validity flag: a
            // valid value gives a black label, an invalid one a red label.
            this.labelColorM = new ocean.models.FilterModel(validSM, createLabelColorF());
            this.visM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(uiM, new GeneralParameterInput.VisibleFilter(this));
            // Label and extension panels hold one component each. The input panel uses a grid so
            // the input can be placed at its centre location.
            this.labelPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 1));
            this.inputPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout());
            this.extPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 1));
            this.disp = uiM.addListener(new GeneralParameterInput.UpdateVisProc(this));
            // Initial sync: if the UI model already says visible, the widgets are built now
            // instead of waiting for the first change.
            updateVis();
        }
        /// <summary>
        /// Listener body run on every UI model change. A true visibility flag calls show, which
        /// returns at once if already shown. A false flag calls hide, which always disposes and
        /// clears the focus procedures.
        /// </summary>
        private void updateVis() {
            GeneralParameterInput self = this;
            // VisibleFilter only returns Boolean.TRUE or FALSE, so the cast and unboxing see a
            // non-null Boolean as long as the filter's cast of the UI state succeeds.
            java.lang.Boolean @bool = ((java.lang.Boolean)(visM.@get()));
            if (@bool.booleanValue()) {
                self.show();
            } else {
                self.hide();
            }
        }
        /// <summary>
        /// LabelColorFilter expects a Boolean and maps true to black and false to red.
        /// </summary>
        private ocean.models.Filter createLabelColorF() {
            return new GeneralParameterInput.LabelColorFilter(this);
        }
        /// <summary>
        /// The only way to construct an instance. The new object is already listening to uiM and,
        /// if visible, has its widgets built.
        /// </summary>
        public static GeneralParameterInput create(GeneralParameterInput.GeneralParameterInputHandler intf, genrap.ui.compLib.@base.CompsFactory factory, genrap.ui.lang.Dictionary dictionary, ocean.models.Model uiM, genrap.ui.appLogic.mgrs.prompting.types.ParameterInputKind kind) {
            return new GeneralParameterInput(intf, factory, dictionary, uiM, kind);
        }
        /// <summary>
        /// Tears down the widgets without touching the three panels. Clearing every focus procedure
        /// ensures a later focus command cannot reach a disposed widget; transferFocus simply skips
        /// the null.
        /// </summary>
        private void hide() {
            isShown = false;
            panelDisposer.dispose();
            entityComboFocusOrNull = null;
            entityInputFocusOrNull = null;
            listInputFocusOrNull = null;
            listListFocusOrNull = null;
            singleFocusOrNull = null;
            booleanFocusOrNull = null;
            singleFromListFocusOrNull = null;
        }
        /// <summary>
        /// Fills the three panels from scratch. The widget factories also store focus procedures as
        /// a side effect, so focus commands only work after this has run.
        /// </summary>
        private void show() {
            GeneralParameterInput self = this;
            if (isShown) {
                return;
            }
            // The label component goes into the one-cell label panel and the input component into
            // the centre of the input grid. Both handles are kept in panelDisposer for hide.
            panelDisposer.add(labelPanel.add(self.createLabelComp(), genrap.ui.framework.types.ImmOption.createNone()));
            panelDisposer.add(inputPanel.add(self.createInputComp(), genrap.ui.appLogic.layouts.GridLayout.createLocation(genrap.ui.appLogic.layouts.GridLocation.createCenter())));
            // Only editable value lists and entities have an extension component. For the other
            // kinds ext is null and the extension panel stays empty.
            genrap.ui.framework.CompHandle ext = self.tryCreateExtComp();
            if ((ext != null)) {
                panelDisposer.add(extPanel.add(ext, genrap.ui.framework.types.ImmOption.createNone()));
            }
            // Set last, so a throw from an unknown kind while building leaves the object marked as
            // not shown.
            isShown = true;
        }
        /// <summary>
        /// Returns null for boolean, single and single-from-list kinds, the add/remove button pair
        /// for editable value lists, and the input-kind switcher for entities. Any other kind
        /// throws.
        /// </summary>
        private genrap.ui.framework.CompHandle tryCreateExtComp() {
            GeneralParameterInput self = this;
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputKind selector = kind;
            if (selector.isBooleanValue()) {
                return null;
            }
            if (selector.isSingleValue()) {
                return null;
            }
            if (selector.isSingleFromList()) {
                return null;
            }
            if (selector.isEditableValueList()) {
                return self.createEVLExtComp();
            }
            if (selector.isEntity()) {
                return self.createEntExtComp();
            }
            throw ocean.common.Err.errM(selector);
        }
        /// <summary>
        /// Builds a toolbar combo for entities. Its main action always toggles between manual and
        /// combobox entry, and its menu offers both modes explicitly.
        /// </summary>
        private genrap.ui.framework.CompHandle createEntExtComp() {
            GeneralParameterInput self = this;
            ocean.models.Filter f = new GeneralParameterInput.EntityKindActionFilter(this);
            // Each time the entity input kind changes, EntityKindActionFilter builds a new toggle
            // action for that kind. The button's label and icon therefore show the mode currently
            // in use, e.g. the manual label and value icon while in input field mode.
            ocean.models.Model model = new ocean.models.FilterModel(self.createEntInputKindM(), f);
            genrap.ui.compLib.@base.Menu.ItemArray items = genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
            // The menu entries are built with toggle false, so each posts a switch to its own
            // fixed kind (combobox first, then input field) whatever the current mode.
            items = items.add(new genrap.ui.compLib.@base.Menu.Item(self.createActionForKind(genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind.createCombobox(), false)));
            items = items.add(new genrap.ui.compLib.@base.Menu.Item(self.createActionForKind(genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind.createInputField(), false)));
            // The selection callback ignores its argument; actions fire through their own procs,
            // not through this setter.
            return cFactory.createToolbarCombo(model, new GeneralParameterInput.NoOpArgProc(this), new genrap.ui.compLib.@base.Menu(items), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, false);
        }
        /// <summary>
        /// Builds one entry-mode action. With toggle set, the proc asks the handler to flip the
        /// mode; otherwise it asks for the given kind. The label text and icon come from kind, and
        /// any kind other than combobox or input field throws.
        /// </summary>
        private genrap.ui.compLib.@base.Action createActionForKind(genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind kind, bool toogle) {
            ocean.common.Proc proc;
            if (toogle) {
                proc = new GeneralParameterInput.ToggleInputKindProc(this);
            } else {
                proc = new GeneralParameterInput.ToggleInputKindToProc(this, kind);
            }
            ocean.models.Model name;
            genrap.ui.framework.types.ImageOption image;
            if (kind.isCombobox()) {
                name = dictionary.@get(genrap.lang.helpers.ControlconstDictLabelKeys.getPromptInputkindStatic());
                image = genrap.ui.appLogic.helpers.ImageHelper.getImage(VALUE_LIST_IMAGE);
            } else if (kind.isInputField()) {
                name = dictionary.@get(genrap.lang.helpers.ControlconstDictLabelKeys.getPromptInputkindManual());
                image = genrap.ui.appLogic.helpers.ImageHelper.getImage(VALUE_IMAGE);
            } else {
                throw ocean.common.Err.errM(kind);
            }
            // Enabled while the entity UI state reports the kind changer as enabled. This filter
            // casts inputM's value to EntityInputUI, which holds only because this method is
            // reached only for entity parameters.
            genrap.ui.compLib.@base.Action result = new genrap.ui.compLib.@base.Action(proc, image, genrap.ui.compLib.types.Shortcut.createNone(), name, genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.InputKindChangerEnabledFilter(this)), null);
            return result;
        }
        /// <summary>
        /// Current entity entry mode, read from the entity UI state. Both the switcher button and
        /// the card panel in createEntity follow it.
        /// </summary>
        private ocean.models.Model createEntInputKindM() {
            return genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.EntityInputKindFilter(this));
        }
        /// <summary>
        /// Add and Remove buttons for an editable value list. Each is enabled by its own flag in
        /// the static list UI state and posts a value-added or value-removed command through post.
        /// </summary>
        private genrap.ui.framework.CompHandle createEVLExtComp() {
            GeneralParameterInput self = this;
            genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 2, 0, 5));
            genrap.ui.compLib.@base.Action addButtonAction = new genrap.ui.compLib.@base.Action(self.getAddProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.@get(genrap.lang.helpers.ButtonDictLabelKeys.getPromptListAdd()), genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.AddEnabledFilter(this)), null);
            genrap.ui.compLib.@base.Action removeButtonAction = new genrap.ui.compLib.@base.Action(self.getRemoveProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.@get(genrap.lang.helpers.ButtonDictLabelKeys.getPromptListRemove()), genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.RemoveEnabledFilter(this)), null);
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, cFactory.createButton(addButtonAction, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, cFactory.createButton(removeButtonAction, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC));
            return panel.getHandle();
        }
        private ocean.common.Proc getRemoveProc() {
            return new GeneralParameterInput.RemoveValueProc(this);
        }
        private ocean.common.Proc getAddProc() {
            return new GeneralParameterInput.AddValueProc(this);
        }
        /// <summary>
        /// Only editable value lists report a resizable input; all other known kinds return false
        /// and an unknown kind throws.
        /// </summary>
        public virtual bool isResizableInput() {
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputKind selector = kind;
            if (selector.isBooleanValue()) {
                return false;
            }
            if (selector.isSingleValue()) {
                return false;
            }
            if (selector.isSingleFromList()) {
                return false;
            }
            if (selector.isEditableValueList()) {
                return true;
            }
            if (selector.isEntity()) {
                return false;
            }
            throw ocean.common.Err.errM(selector);
        }
        /// <summary>
        /// Builds the input widget for kind. For the three simple kinds the focus procedure is
        /// stored here. For editable lists and entities the builders store their own, since those
        /// widgets have two focusable parts each.
        /// </summary>
        private genrap.ui.framework.CompHandle createInputComp() {
            GeneralParameterInput self = this;
            genrap.ui.appLogic.mgrs.prompting.types.ParameterInputKind selector = kind;
            if (selector.isBooleanValue()) {
                genrap.ui.framework.CompHandle @bool = self.createBooleanCombo();
                booleanFocusOrNull = @bool.getFocusTransfer();
                return @bool;
            }
            if (selector.isSingleValue()) {
                genrap.ui.framework.CompHandle singleVal = self.createSingleValue();
                singleFocusOrNull = singleVal.getFocusTransfer();
                return singleVal;
            }
            if (selector.isSingleFromList()) {
                genrap.ui.framework.CompHandle singleFromL = self.createSingleFromList();
                singleFromListFocusOrNull = singleFromL.getFocusTransfer();
                return singleFromL;
            }
            if (selector.isEditableValueList()) {
                return self.createEditableValueList();
            }
            if (selector.isEntity()) {
                return self.createEntity();
            }
            throw ocean.common.Err.errM(selector);
        }
        /// <summary>
        /// Card panel holding the entity text field as card 0 and the entity combo as card 1.
        /// EntityCardFilter picks the card from the current entry mode: input field gives card 0,
        /// combobox gives card 1.
        /// </summary>
        private genrap.ui.framework.CompHandle createEntity() {
            GeneralParameterInput self = this;
            genrap.ui.framework.CardPanel panel = genrap.ui.framework.FrameworkCreator.createCardPanel(((ocean.models.Model)(new ocean.models.FilterModel(self.createEntInputKindM(), new GeneralParameterInput.EntityCardFilter(this)))));
            panel.addCard(self.createEntInputField(), genrap.ui.framework.CardPanel.createConstrain(0));
            panel.addCard(self.createEntComboBox(), genrap.ui.framework.CardPanel.createConstrain(1));
            return panel.getHandle();
        }
        /// <summary>
        /// Combo for picking an entity. It is fed from the combo part of the entity UI state and
        /// posts the chosen item's id through EntityComboSetter.
        /// </summary>
        private genrap.ui.framework.CompHandle createEntComboBox() {
            GeneralParameterInput self = this;
            ocean.common.ArgProc setter = new GeneralParameterInput.EntityComboSetter(this);
            // The entity combo state is handed to the generic createComboBox, which reads its
            // values and selection with the same filters used for single-from-list parameters.
            ocean.models.Model uiM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.EntityComboUIFilter(this));
            genrap.ui.framework.CompHandle handle = self.createComboBox(uiM, setter, detailEnabledM);
            entityComboFocusOrNull = handle.getFocusTransfer();
            return handle;
        }
        /// <summary>
        /// One-row text field for typing an entity by hand. It shows the state's input field value,
        /// posts each text through EntityInputSetter and is enabled by detailEnabledM.
        /// </summary>
        private genrap.ui.framework.CompHandle createEntInputField() {
            ocean.common.ArgProc setter = new GeneralParameterInput.EntityInputSetter(this);
            genrap.ui.framework.CompHandle handle = cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(INPUT_WIDTH), genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.EntityInputValueFilter(this)), setter, detailEnabledM);
            entityInputFocusOrNull = handle.getFocusTransfer();
            return handle;
        }
        /// <summary>
        /// Text box above a list. The text box edits the pending value and the list shows the
        /// current entries and their selection. Both focus procedures are stored so commands can
        /// target either part.
        /// </summary>
        private genrap.ui.framework.CompHandle createEditableValueList() {
            GeneralParameterInput self = this;
            genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            genrap.ui.framework.CompHandle inputHandle = cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(INPUT_WIDTH), self.createEVLInputGetter(), self.createEVLInputSetter(), genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.ListInputEnabledFilter(this)));
            listInputFocusOrNull = inputHandle.getFocusTransfer();
            // The last two arguments are 1 and 0 for the input here and 1 and 1 for the list
            // below; the list sits in the rows after the input.
            panel.add(inputHandle, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, ((double)(1)), ((double)(0))));
            // ListAction arguments: setter, enabled model, selected-value model, entries model and
            // item converter. Entries become ListItems whose ids are list indexes, so a selection
            // is posted as an index.
            genrap.ui.compLib.@base.ListAction list = new genrap.ui.compLib.@base.ListAction(self.createListSetter(), genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.ListEnabledFilter(this)), self.createEVLListGetter(), self.createEVLValuesM(), self.createEVLListFilter());
            genrap.ui.framework.CompHandle listHandle = cFactory.createList(genrap.ui.framework.types.RowGraphicUnit.create(LIST_HEIGHT), genrap.ui.framework.types.CharGraphicUnit.create(INPUT_WIDTH), list, null);
            listListFocusOrNull = listHandle.getFocusTransfer();
            panel.add(listHandle, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2, ((double)(1)), ((double)(1))));
            return panel.getHandle();
        }
        /// <summary>
        /// Wraps a static-list command in an editable-value-list change and a dialog value change
        /// before passing it to the handler. Add, Remove, text edits and list selection all use
        /// this path.
        /// </summary>
        private void post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd cmd) {
            intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createValueChange(genrap.ui.appLogic.mgrs.prompting.types.ParameterValueChange.createEditableValueListChanged(cmd)));
        }
        private ocean.common.ArgProc createEVLInputSetter() {
            return new GeneralParameterInput.ListInputSetter(this);
        }
        /// <summary>
        /// The text box shows the static list state's input value, i.e. the text being typed rather
        /// than a list entry.
        /// </summary>
        private ocean.models.Model createEVLInputGetter() {
            ocean.models.Filter f = new GeneralParameterInput.ListInputValueFilter(this);
            return new ocean.models.FilterModel(inputM, f);
        }
        private genrap.ui.compLib.@base.ListFilter createEVLListFilter() {
            genrap.ui.compLib.@base.ListFilter result = new GeneralParameterInput.StaticListItemFilter(this);
            return result;
        }
        /// <summary>
        /// Selected entry wrapped as an ObjectOption value, in the form the list widget expects for
        /// its selection.
        /// </summary>
        private ocean.models.Model createEVLListGetter() {
            return genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.ListSelectedFilter(this));
        }
        /// <summary>
        /// Entries of the static list turned into index-numbered ListItems by ListEntriesFilter.
        /// </summary>
        private ocean.models.Model createEVLValuesM() {
            return genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(inputM, new GeneralParameterInput.ListEntriesFilter(this));
        }
        private ocean.common.ArgProc createListSetter() {
            return new GeneralParameterInput.ListSelectionSetter(this);
        }
        /// <summary>
        /// A single-from-list parameter feeds inputM directly to the generic combo builder, since
        /// its input state is the SingleValueFromListUI the combo filters expect.
        /// </summary>
        private genrap.ui.framework.CompHandle createSingleFromList() {
            GeneralParameterInput self = this;
            return self.createComboBox(inputM, self.createSFLComboBoxSetter(), detailEnabledM);
        }
        /// <summary>
        /// Splits a SingleValueFromListUI model into an entries model and a selected-item model for
        /// the ListAction. shownModel carries the entries and goes in the entries position; valuesM
        /// carries the selected item and goes in the selected position. The label filter then shows
        /// the selected item's label when the combo is disabled.
        /// </summary>
        private genrap.ui.framework.CompHandle createComboBox(ocean.models.Model uiM, ocean.common.ArgProc setter, ocean.models.Model enabledM) {
            GeneralParameterInput self = this;
            ocean.models.Model shownModel = new ocean.models.FilterModel(uiM, new GeneralParameterInput.ComboValuesFilter(this));
            ocean.models.Model valuesM = new ocean.models.FilterModel(uiM, new GeneralParameterInput.ComboSelectedFilter(this));
            genrap.ui.compLib.@base.ListFilter listF = new GeneralParameterInput.ComboItemFilter(this);
            ocean.models.Filter f = new GeneralParameterInput.ComboLabelFilter(this);
            genrap.ui.compLib.@base.ListAction list = new genrap.ui.compLib.@base.ListAction(setter, enabledM, valuesM, shownModel, listF);
            return self.createComboBox(list, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, genrap.ui.framework.types.CharGraphicUnit.create(INPUT_WIDTH), f);
        }
        private ocean.common.ArgProc createSFLComboBoxSetter() {
            return new GeneralParameterInput.SingleFromListSetter(this);
        }
        /// <summary>
        /// One-row text box bound directly to inputM, since the single value state is shown as is.
        /// Each edit is posted as a single value change.
        /// </summary>
        private genrap.ui.framework.CompHandle createSingleValue() {
            GeneralParameterInput self = this;
            return cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(INPUT_WIDTH), inputM, self.createSingleTextBoxSetter(), detailEnabledM);
        }
        private ocean.common.ArgProc createSingleTextBoxSetter() {
            return new GeneralParameterInput.SingleValueSetter(this);
        }
        /// <summary>
        /// Combo offering exactly two values, true then false. Its selection is bound straight to
        /// inputM, whose boolean state is a BooleanValue, and both list items and the read-only
        /// display take their text from the dictionary.
        /// </summary>
        private genrap.ui.framework.CompHandle createBooleanCombo() {
            GeneralParameterInput self = this;
            genrap.ui.appLogic.mgrs.prompting.types.BooleanValue[] values = new genrap.ui.appLogic.mgrs.prompting.types.BooleanValue[] {
                    genrap.ui.appLogic.mgrs.prompting.types.BooleanValue.createTrue(),
                    genrap.ui.appLogic.mgrs.prompting.types.BooleanValue.createFalse()};
            genrap.ui.compLib.@base.ListFilter listF = new GeneralParameterInput.BooleanItemFilter(this);
            ocean.models.Filter displayFilter = new GeneralParameterInput.BooleanLabelFilter(this);
            // The constant model keeps the same two-element array, so the choices never depend on
            // the UI state; only enablement and selection do.
            genrap.ui.compLib.@base.ListAction list = new genrap.ui.compLib.@base.ListAction(self.createBooleanComboBoxSetter(), detailEnabledM, inputM, new ocean.models.ConstModel(values), listF);
            return self.createComboBox(list, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, genrap.ui.framework.types.CharGraphicUnit.create(INPUT_WIDTH), displayFilter);
        }
        /// <summary>
        /// Wraps a combo in a two-card panel: card 0 is the live combo and card 1 a disabled
        /// one-row text box that shows the selected value through filter. The returned handle
        /// carries the combo's focus procedure, so focus requests reach the combo rather than the
        /// panel.
        /// </summary>
        private genrap.ui.framework.CompHandle createComboBox(genrap.ui.compLib.@base.ListAction action, ocean.common.Proc focusTransfer, genrap.ui.framework.types.CharGraphicUnit width, ocean.models.Filter filter) {
            // Card choice follows the action's enabled model. For example, detail disabled gives
            // Boolean.FALSE, ComboCardFilter returns constraint 1, and the read-only text is shown
            // instead of the combo.
            genrap.ui.framework.CardPanel panel = genrap.ui.framework.FrameworkCreator.createCardPanel(((ocean.models.Model)(new ocean.models.FilterModel(action.enabled, new GeneralParameterInput.ComboCardFilter(this)))));
            genrap.ui.framework.CompHandle comboH = cFactory.createComboBox(action, focusTransfer, width);
            ocean.common.Proc focusTrans = comboH.getFocusTransfer();
            ocean.models.Model valueToShowM = new ocean.models.FilterModel(action.selectedValue, filter);
            // Always disabled through a constant FALSE model, with a setter that ignores input, so
            // this card only displays.
            genrap.ui.framework.CompHandle valueToShowH = cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), width, valueToShowM, EMPTY_ARG_PROC, new ocean.models.ConstModel(java.lang.Boolean.FALSE));
            panel.addCard(valueToShowH, genrap.ui.framework.types.CardPanelConstrain.create(1));
            panel.addCard(comboH, genrap.ui.framework.types.CardPanelConstrain.create(0));
            return genrap.ui.appLogic.helpers.CompHandleHelper.createHandleWithFocusTransfer(panel.getHandle(), focusTrans);
        }
        private ocean.common.ArgProc createBooleanComboBoxSetter() {
            return new GeneralParameterInput.BooleanValueSetter(this);
        }
        /// <summary>
        /// These handles stay the same whether the parameter is visible or not; only their contents
        /// change.
        /// </summary>
        public virtual genrap.ui.framework.CompHandle getLabelComp() {
            return labelPanel.getHandle();
        }
        public virtual genrap.ui.framework.CompHandle getInputComp() {
            return inputPanel.getHandle();
        }
        public virtual genrap.ui.framework.CompHandle getExtComp() {
            return extPanel.getHandle();
        }
        /// <summary>
        /// Two-cell row with a check box and a rich text label. The label's text comes from labelM
        /// and its colour from labelColorM, so an invalid value turns the label red.
        /// </summary>
        private genrap.ui.framework.CompHandle createLabelComp() {
            GeneralParameterInput self = this;
            genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1));
            genrap.ui.compLib.@base.Action action = self.getSetToNoneAction();
            genrap.ui.framework.CompHandle boxH = cFactory.createCheckBox(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
            // The background is a constant transparent colour, so only the text colour reacts to
            // validity.
            genrap.ui.framework.CompHandle labelH = cFactory.createRichTextLabel(-1, labelColorM, new ocean.models.ConstModel(genrap.ui.compLib.types.Color.createTransparent()), false, labelM, genrap.ui.framework.types.CharGraphicUnit.create(LABEL_WIDTH), false);
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, boxH);
            genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, labelH);
            return panel.getHandle();
        }
        /// <summary>
        /// Check box action with an empty caption. Clicking it posts a toggle-set command.
        /// Enablement comes from checkBoxEnabledM and the checked state from checkBoxValM, turned
        /// into the option form by DialogHelper.getBoolOptionModel.
        /// </summary>
        private genrap.ui.compLib.@base.Action getSetToNoneAction() {
            GeneralParameterInput self = this;
            genrap.ui.compLib.@base.Action result = new genrap.ui.compLib.@base.Action(self.createNoneSetter(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), new ocean.models.ConstModel(""), checkBoxEnabledM, genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.getBoolOptionModel(checkBoxValM));
            return result;
        }
        private ocean.common.Proc createNoneSetter() {
            return new GeneralParameterInput.ToggleSetProc(this);
        }
        /// <summary>
        /// Disposes only the UI model registration, so later model changes no longer run updateVis.
        /// </summary>
        public virtual void dispose() {
            disp.dispose();
        }
        /// <summary>
        /// Entry point for commands from outside. The command is routed to one of three private
        /// invoke overloads by its variant: entity commands, editable list commands, or a plain
        /// focus request naming a control. An unrecognised variant throws.
        /// </summary>
        public virtual void post(genrap.ui.appLogic.mgrs.prompting.types.PromptingInputCmd cmd) {
            GeneralParameterInput self = this;
            if (cmd.isEntity()) {
                self.invoke(cmd.asEntity());
            } else if (cmd.isEditableList()) {
                self.invoke(cmd.asEditableList());
            } else if (cmd.isRequestFocus()) {
                self.invoke(cmd.asRequestFocus());
            } else {
                throw ocean.common.Err.errM(cmd);
            }
        }
        /// <summary>
        /// Focus request for the simple kinds. The id picks which stored procedure to run. If the
        /// widget for that id was not built, because of another kind or a hidden parameter, the
        /// request does nothing; ids outside the three simple kinds throw.
        /// </summary>
        private void invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptingInputCtrlId id) {
            GeneralParameterInput self = this;
            if (id.isSingle()) {
                self.transferFocus(singleFocusOrNull);
            } else if (id.isBoolean()) {
                self.transferFocus(booleanFocusOrNull);
            } else if (id.isSingleFromList()) {
                self.transferFocus(singleFromListFocusOrNull);
            } else {
                throw ocean.common.Err.errM(id);
            }
        }
        /// <summary>
        /// Only the transfer-focus command is handled. Its id picks the text input or the list of
        /// an editable value list; anything else throws.
        /// </summary>
        private void invoke(genrap.ui.appLogic.mgrs.prompting.types.ValueFromStaticListInputCmd cmd) {
            GeneralParameterInput self = this;
            if (cmd.isTransferFocus()) {
                genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCtrlId id = cmd.asTransferFocus();
                if (id.isInput()) {
                    self.transferFocus(listInputFocusOrNull);
                } else if (id.isList()) {
                    self.transferFocus(listListFocusOrNull);
                } else {
                    throw ocean.common.Err.errM(id);
                }
            } else {
                throw ocean.common.Err.errM(cmd);
            }
        }
        /// <summary>
        /// Only the transfer-focus command is handled. Its id picks the entity combo or the entity
        /// text field. Both are built together inside the card panel, so either may be focused even
        /// while its card is hidden.
        /// </summary>
        private void invoke(genrap.ui.appLogic.mgrs.prompting.types.EntityInputExtCmd cmd) {
            GeneralParameterInput self = this;
            if (cmd.isTransferFocus()) {
                genrap.ui.appLogic.mgrs.prompting.types.EntityInputCtrlId id = cmd.asTransferFocus();
                if (id.isCombo()) {
                    self.transferFocus(entityComboFocusOrNull);
                } else if (id.isInput()) {
                    self.transferFocus(entityInputFocusOrNull);
                } else {
                    throw ocean.common.Err.errM(id);
                }
            } else {
                throw ocean.common.Err.errM(cmd);
            }
        }
        /// <summary>
        /// Null means the target widget is not built, so the request is dropped instead of failing.
        /// </summary>
        private void transferFocus(ocean.common.Proc focusTransferOrNull) {
            if ((focusTransferOrNull != null)) {
                focusTransferOrNull.run();
            }
        }
        /// <summary>
        /// Argument-taking procedure whose run ignores its argument.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EmptyArgProc : ocean.common.ArgProc {
            public virtual void run(object param) {
            }
            public EmptyArgProc() {
            }
        }
        
        
        /// <summary>
        /// Maps the parameter UI state to its kind-specific input part by checking the variants in
        /// order and returning the first that matches. A variant not listed throws. Every widget
        /// filter built on inputM depends on the part returned here.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class InputFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI input = ((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)(o)).getInput();
                if (input.isBooleanValue()) {
                    return input.asBooleanValue();
                }
                if (input.isSingleValue()) {
                    return input.asSingleValue();
                }
                if (input.isSingleValueFromList()) {
                    return input.asSingleValueFromList();
                }
                if (input.isEditableValueList()) {
                    return input.asEditableValueList();
                }
                if (input.isEntityValue()) {
                    return input.asEntityValue();
                }
                throw ocean.common.Err.errM(input);
            }
            public InputFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Extracts the label text model shown next to the check box.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class LabelFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)(o)).getLabel();
            }
            public LabelFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Turns the detail-enabled flag into Boolean.TRUE or FALSE. Text boxes and combos for the
        /// value use it as their enabled model, and combos switch between live and read-only cards
        /// on it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class DetailEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)(o)).getDetailEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public DetailEnabledFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Turns the check box enabled flag into a Boolean for the check box action.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class CheckBoxEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)(o)).getCheckBoxEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public CheckBoxEnabledFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Turns the check box value into a Boolean; getSetToNoneAction converts it into the option
        /// form for the checked state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class CheckBoxValFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)(o)).getCheckBoxVal() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public CheckBoxValFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Turns the value-valid flag into a Boolean, which labelColorFilter then maps to black or
        /// red.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ValueValidFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)(o)).getValueValid() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public ValueValidFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Turns the visibility flag into a Boolean; updateVis unboxes it on every UI model change.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class VisibleFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputUI)(o)).getVisible() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public VisibleFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Listener registered on the UI model; each notification reruns updateVis on its owner.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class UpdateVisProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run() {
                owner.updateVis();
            }
            public UpdateVisProc(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Input must be the Boolean from validSM: true gives black and false gives red.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class LabelColorFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((java.lang.Boolean)(o)).booleanValue() ? ((object)(genrap.ui.appLogic.helpers.ColorHelper.BLACK)) : ((object)(genrap.ui.appLogic.helpers.ColorHelper.RED)));
            }
            public LabelColorFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Builds a fresh toggle action for the entity entry mode it receives. The toolbar button
        /// therefore always shows the current mode and, when clicked, asks for the other one.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EntityKindActionFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind kind = ((genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind)(o));
                return owner.createActionForKind(kind, true);
            }
            public EntityKindActionFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Selection callback for the entity mode toolbar combo; it ignores the selection because
        /// the menu items carry their own procs.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class NoOpArgProc : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run(object param) {
            }
            public NoOpArgProc(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts a request to flip the entity entry mode, wrapped as an entity value change. Which
        /// mode results is up to the handler.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ToggleInputKindProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run() {
                owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createValueChange(genrap.ui.appLogic.mgrs.prompting.types.ParameterValueChange.createEntityValueChanged(genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createToggleInputKind())));
            }
            public ToggleInputKindProc(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts a request to switch the entity entry mode to targetKind, e.g. combobox from the
        /// first menu item.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ToggleInputKindToProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind targetKind;
            public virtual void run() {
                owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createValueChange(genrap.ui.appLogic.mgrs.prompting.types.ParameterValueChange.createEntityValueChanged(genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createToggleInputKindTo(targetKind))));
            }
            public ToggleInputKindToProc(GeneralParameterInput owner, genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind targetKind) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
                this.targetKind = targetKind;
            }
        }
        
        
        /// <summary>
        /// Reads the kind changer enabled flag from entity input state; it assumes inputM holds an
        /// EntityInputUI.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class InputKindChangerEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI)(o)).getInputKindChangerEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public InputKindChangerEnabledFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Reads the current entry mode from entity input state; createEntExtComp and createEntity
        /// both build on its model.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EntityInputKindFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI)(o)).getInputKind();
            }
            public EntityInputKindFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Add button enablement, read from the static list UI state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class AddEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)(o)).getAddEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public AddEnabledFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Remove button enablement, read from the static list UI state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class RemoveEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)(o)).getRemoveEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public RemoveEnabledFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts a value-removed command for the editable list; which entry is removed is left to
        /// the receiver.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class RemoveValueProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run() {
                owner.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd.createValueRemoved());
            }
            public RemoveValueProc(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts a value-added command for the editable list; what is added is left to the
        /// receiver.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class AddValueProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run() {
                owner.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd.createValueAdded());
            }
            public AddValueProc(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Maps the entity entry mode to a card: input field gives 0 and combobox gives 1, matching
        /// the order createEntity adds the cards. Any other mode throws.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EntityCardFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind selector = ((genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind)(o));
                if (selector.isInputField()) {
                    return genrap.ui.framework.CardPanel.createConstrain(0);
                }
                if (selector.isCombobox()) {
                    return genrap.ui.framework.CardPanel.createConstrain(1);
                }
                throw ocean.common.Err.errM(selector);
            }
            public EntityCardFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Receives the chosen ListItem from the entity combo and posts only its id as the new
        /// combobox value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EntityComboSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run(object param) {
                genrap.ui.appLogic.mgrs.types.ListItem item = ((genrap.ui.appLogic.mgrs.types.ListItem)(param));
                owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createValueChange(genrap.ui.appLogic.mgrs.prompting.types.ParameterValueChange.createEntityValueChanged(genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createComboboxValue(item.getId()))));
            }
            public EntityComboSetter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Picks the combo part of the entity input state, which the generic combo filters then
        /// read as a SingleValueFromListUI.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EntityComboUIFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI)(o)).getComboUI();
            }
            public EntityComboUIFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts the typed text as the entity's input value; the parameter is cast to string.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EntityInputSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run(object param) {
                owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createValueChange(genrap.ui.appLogic.mgrs.prompting.types.ParameterValueChange.createEntityValueChanged(genrap.ui.appLogic.mgrs.prompting.types.EntityValueChanged.createInputValue(((string)(param))))));
            }
            public EntityInputSetter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Reads the current text of the entity input field from the entity input state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EntityInputValueFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI)(o)).getInputFieldValue();
            }
            public EntityInputValueFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Enablement of the editable list's text input, read from the static list UI state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ListInputEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)(o)).getInputEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public ListInputEnabledFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Enablement of the editable list's entry list, read from the static list UI state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ListEnabledFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return (((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)(o)).getListEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }
            public ListEnabledFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts each text change of the editable list's input as a value-changed command through
        /// the owner's post.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ListInputSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run(object param) {
                owner.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd.createValueChanged(((string)(param))));
            }
            public ListInputSetter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Reads the pending input text from the static list UI state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ListInputValueFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)(o)).getInputValue();
            }
            public ListInputValueFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Converts a list entry into a widget list item that has a label only; the other three
        /// fields are null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class StaticListItemFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                genrap.ui.appLogic.mgrs.types.ListItem item = ((genrap.ui.appLogic.mgrs.types.ListItem)(o));
                return genrap.ui.compLib.types.ListItem.create(item.getLabel(), ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
            }
            public StaticListItemFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Wraps the selected entry in ObjectOption.createValue, so the list widget always receives
        /// an option and never a bare value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ListSelectedFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return genrap.ui.compLib.@base.ObjectOption.createValue(((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)(o)).getSelected());
            }
            public ListSelectedFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Numbers the static list's entries by position, e.g. two entries give ListItems with ids
        /// 0 and 1 holding entries 0 and 1. An empty list gives an empty array.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ListEntriesFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                genrap.reportschema.document.StaticValueList vl = ((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)(o)).getEntries();
                genrap.ui.appLogic.mgrs.types.ListItem[] result = new genrap.ui.appLogic.mgrs.types.ListItem[vl.size()];
                for (int i = 0; (i < vl.size()); i++) {
                    result[i] = genrap.ui.appLogic.mgrs.types.ListItem.create(i, vl.@get(i));
                }
                return result;
            }
            public ListEntriesFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Handles a selection from the editable list. A value option posts a selection change with
        /// the item's id, which is its index from ListEntriesFilter. A none option posts nothing,
        /// and any other option throws.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ListSelectionSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run(object param) {
                genrap.ui.compLib.@base.ObjectOption opt = ((genrap.ui.compLib.@base.ObjectOption)(param));
                if (opt.isValue()) {
                    genrap.ui.appLogic.mgrs.types.ListItem item = ((genrap.ui.appLogic.mgrs.types.ListItem)(((object)(opt.asValue()))));
                    owner.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd.createSelectionChange(item.getId()));
                    return ;
                }
                if (opt.isNone()) {
                    return ;
                }
                throw ocean.common.Err.errM(opt);
            }
            public ListSelectionSetter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Copies the entries of a SingleValueFromListUI into a plain object array for the combo,
        /// keeping their order.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ComboValuesFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI value = ((genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI)(o));
                genrap.ui.appLogic.mgrs.types.ListItems entries = value.getValues();
                object[] result = new object[entries.size()];
                for (int i = 0; (i < entries.size()); i++) {
                    result[i] = entries.@get(i);
                }
                return result;
            }
            public ComboValuesFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Returns the selected item of a SingleValueFromListUI as stored; the combo uses it as its
        /// selection and the read-only card shows its label.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ComboSelectedFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI value = ((genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI)(o));
                return value.getSelected();
            }
            public ComboSelectedFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Shows a combo entry by its label only; the other list item fields are null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ComboItemFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                string label = ((genrap.ui.appLogic.mgrs.types.ListItem)(o)).getLabel();
                return genrap.ui.compLib.types.ListItem.create(label, ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
            }
            public ComboItemFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Gives the label of the selected ListItem, shown in the read-only card when the combo is
        /// disabled.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ComboLabelFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.types.ListItem)(o)).getLabel();
            }
            public ComboLabelFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts the id of the ListItem chosen in a single-from-list combo as a single value from
        /// list change.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class SingleFromListSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run(object param) {
                owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createValueChange(genrap.ui.appLogic.mgrs.prompting.types.ParameterValueChange.createSingleValueFromListChanged(((genrap.ui.appLogic.mgrs.types.ListItem)(param)).getId())));
            }
            public SingleFromListSetter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts the text box content, cast to string, as a single value change.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class SingleValueSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run(object param) {
                owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createValueChange(genrap.ui.appLogic.mgrs.prompting.types.ParameterValueChange.createSingleValueChanged(((string)(param)))));
            }
            public SingleValueSetter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Gives the true or false entry the dictionary's text for true or false, read when the
        /// item is converted. Any other value throws.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class BooleanItemFilter : genrap.ui.compLib.@base.ListFilter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                genrap.ui.appLogic.mgrs.prompting.types.BooleanValue val = ((genrap.ui.appLogic.mgrs.prompting.types.BooleanValue)(o));
                if (val.isTrue()) {
                    return genrap.ui.compLib.types.ListItem.create(((string)(owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getTrue()).@get())), ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
                }
                if (val.isFalse()) {
                    return genrap.ui.compLib.types.ListItem.create(((string)(owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getFalse()).@get())), ((string)(null)), ((string)(null)), ((java.lang.Integer)(null)));
                }
                throw ocean.common.Err.errM(val);
            }
            public BooleanItemFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Same dictionary lookup as BooleanItemFilter, but it returns the plain text for the
        /// read-only card shown when the boolean combo is disabled.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class BooleanLabelFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                genrap.ui.appLogic.mgrs.prompting.types.BooleanValue val = ((genrap.ui.appLogic.mgrs.prompting.types.BooleanValue)(o));
                if (val.isTrue()) {
                    return owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getTrue()).@get();
                }
                if (val.isFalse()) {
                    return owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getFalse()).@get();
                }
                throw ocean.common.Err.errM(val);
            }
            public BooleanLabelFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Enabled picks card 0 (the live combo) and disabled picks card 1 (the read-only text),
        /// matching the order createComboBox adds them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ComboCardFilter : ocean.models.Filter {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual object filter(object o) {
                return ((((java.lang.Boolean)(o)).booleanValue() ? genrap.ui.framework.types.CardPanelConstrain.create(0) : genrap.ui.framework.types.CardPanelConstrain.create(1)));
            }
            public ComboCardFilter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Posts the chosen BooleanValue as a boolean value change.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class BooleanValueSetter : ocean.common.ArgProc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run(object param) {
                owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createValueChange(genrap.ui.appLogic.mgrs.prompting.types.ParameterValueChange.createBooleanValueChanged(((genrap.ui.appLogic.mgrs.prompting.types.BooleanValue)(param)))));
            }
            public BooleanValueSetter(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        
        /// <summary>
        /// Runs when the label check box is clicked and posts a toggle-set command directly, not
        /// wrapped as a value change.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ToggleSetProc : ocean.common.Proc {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private GeneralParameterInput owner;
            public virtual void run() {
                owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange.createToggleSet());
            }
            public ToggleSetProc(GeneralParameterInput owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
        }
        
        /// <summary>
        /// Callback through which every command produced by this input leaves it; the implementer
        /// decides how each command changes the parameter state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface GeneralParameterInputHandler {
            void post(genrap.ui.appLogic.mgrs.prompting.types.PromptingDialogValueChange cmd);
        }
    }
}
