/*
 * Shows a modal dialog for editing the prompt settings of one query parameter and returns the
 * edited prompt, or null. The dialog keeps no settings of its own. Every user action, button press
 * and outside model change becomes a PromptingSettingsDialogCmd posted to a NianioInvoker, whose
 * state function returns a new state plus external commands. applyExternal carries those commands
 * out: it records the result, closes the window, opens the expression editor, or forwards control
 * commands to the basic, single or list component. Views read the state only through chains of
 * filters, and expression editor results are routed back by decoding an integer id path.
 */
namespace genrap.ui.appLogic.mgrs.prompting.dialogs {
    using genrap.lang.helpers;
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.query;
    using genrap.reportschema.document;
    using genrap.ui.appLogic.ctrls.exprcreator;
    using genrap.ui.appLogic.ctrls.exprcreator.types;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.layouts;
    using genrap.ui.appLogic.mgrs.prompting.dialogs.inputs;
    using genrap.ui.appLogic.mgrs.prompting.helper;
    using genrap.ui.appLogic.mgrs.prompting.nianio;
    using genrap.ui.appLogic.mgrs.prompting.types;
    using genrap.ui.compLib.@base;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.lang;
    using genrap.ufn.intf.types;
    using ocean.common;
    using ocean.models;
    
    
    /// <summary>
    /// Each call to tryShow builds a new instance, shows it once and then reads its result, so no
    /// instance is shown twice.
    /// </summary>
    public class PromptingSettingsDialog {
        /// <summary>
        /// Written only by applyExternal when a SetResult arrives. It is read by tryDoShow after
        /// the modal loop has ended.
        /// </summary>
        private ParamPrompt resultOrNull;
        /// <summary>
        /// Holds the current PromptingSettingsDialogState. Every change goes through its post
        /// method, and its model is the root of every view filter built in the constructor.
        /// </summary>
        private NianioInvoker invoker;
        /// <summary>
        /// Collects the listener registrations on the schema, schema state and names models.
        /// doClose disposes it last.
        /// </summary>
        private readonly MultiDisposer disposer;
        /// <summary>
        /// Used only when the state machine asks for the expression editor, together with ufsConfM.
        /// </summary>
        private readonly ExpressionCreatorFactory ecFactory;
        private readonly CompsFactory cFactory;
        private readonly ParentComp parentComp;
        private readonly Dictionary dictionary;
        private readonly DialogHandle dialog;
        private readonly Model ufsConfM;
        /// <summary>
        /// The next three models are cached filters over the dialog UI. They feed the OK button's
        /// enabled state and the header label's color and text.
        /// </summary>
        private readonly Model okEnabledSM;
        private readonly Model colorSM;
        private readonly Model headerMsgSM;
        /// <summary>
        /// Root panel holding the header, the tabs and the buttons. doClose disposes it after the
        /// window is closed.
        /// </summary>
        private readonly CompHandle dialogContent;
        private readonly BasicPromptSettingsComp basicComp;
        /// <summary>
        /// At most one of these two fields is non-null, matching the advanced kind chosen in the
        /// constructor. Both stay null for entity prompts.
        /// </summary>
        private readonly SingleValueSettings singleValueSettingsCompOrNull;
        private readonly ListValueSettings listValueSettingsCompOrNull;
        
        /// <summary>
        /// Returns null when the dialog closes without a result being set, for example on cancel;
        /// otherwise returns the prompt carried by the last SetResult command.
        /// </summary>
        public static ParamPrompt tryShow(ParentComp parentComp, CompsFactory factory, ExpressionCreatorFactory ecFactory, Model oddlM, Model oddlStateM, Dictionary dictionary, ParamPrompt promptOrNull, RSQueryParamKey key, Model ufnM, RSEntityParams eparams, RSQueryValueParams vparams, ParameterPrompts promptingSettings, Model ufsConfM, bool allowCancel, ProcDispatcher uiThread, PromptingDefaultsIntf promptingDefaultsIntf) {
            // The constructor builds the components, the models and the listeners but shows
            // nothing; the window appears only in tryDoShow.
            PromptingSettingsDialog dialog = new PromptingSettingsDialog(promptOrNull, key, parentComp, factory, dictionary, oddlM, oddlStateM, ufnM, ecFactory, eparams, vparams, promptingSettings, ufsConfM, allowCancel, uiThread, promptingDefaultsIntf);
            return dialog.tryDoShow();
        }
        
        /// <summary>
        /// Blocks in doShow until the modal loop ends, then reports whatever the last SetResult
        /// left in resultOrNull.
        /// </summary>
        private ParamPrompt tryDoShow() {
            this.doShow();
            return this.resultOrNull;
        }
        
        /// <summary>
        /// A missing prompt is replaced by a default built from the key, so the state machine
        /// always starts with a prompt. The kind of advanced settings (single, list or entity) is
        /// fixed here from the initial state; only the matching component is built, and the other
        /// component fields stay null.
        /// </summary>
        private PromptingSettingsDialog(ParamPrompt promptOrNull, RSQueryParamKey paramKey, ParentComp parentComp, genrap.ui.compLib.@base.CompsFactory cFactory, Dictionary dictionary, Model oddlM, Model oddlStateM, Model ufnM, ExpressionCreatorFactory ecFactory, RSEntityParams eparams, RSQueryValueParams vparams, ParameterPrompts promptingSettings, Model ufsConfM, bool allowCancel, ProcDispatcher uiThread, PromptingDefaultsIntf promptingDefaultsIntf) {
            this.resultOrNull = null;
            this.disposer = new MultiDisposer();
            this.cFactory = cFactory;
            this.ecFactory = ecFactory;
            this.ufsConfM = ufsConfM;
            this.parentComp = parentComp;
            this.dictionary = dictionary;
            // The ER schema is read from the schema model's value once, for the initial state.
            // Later schema changes reach the state machine through OddlChangeProc instead. The
            // cast assumes the model holds an ODDLSchema.
            ERSchema erSchema = ((ODDLSchema)(oddlM.get())).getEr();
            UFNames ufnames = ((UFNames)(ufnM.get()));
            // The language constants carry the default values and the dictionary text for the list
            // identifier. Both the default prompt and the initial state need them, so they are
            // built before either.
            PromptSetLangConst promptSettingLangConst = getDefValConst(dictionary, promptingDefaultsIntf);
            if ((promptOrNull == null)) {
                // The default prompt is built from the key, the default value constant and the
                // user function names read once from ufnM.
                promptOrNull = genrap.ui.appLogic.mgrs.prompting.nianio.PromptSetStateFunc.createDefaultPrompt(paramKey, promptSettingLangConst.getDefVal(), ufnames);
            }
            PromptingSettingsDialogState initialState = genrap.ui.appLogic.mgrs.prompting.nianio.PromptingSettingsDialogFunc.createInitialState(promptOrNull, ufnames, ((genrap.logic.intf.appliers.ODDLState)(oddlStateM.get())), promptSettingLangConst, erSchema, eparams, vparams, promptingSettings);
            // The invoker must exist before any view model, because every model below is derived
            // from its model. uiThread is handed to the invoker unchanged.
            this.invoker = new NianioInvoker(((object)(initialState)), this.createNianioInvoker(), uiThread);
            // Every view model is a cached filter over the invoker's state, so each control sees
            // only its own slice and is refreshed only when that slice changes.
            Model advModel = DialogHelper.createCachedFilter(this.invoker.getModel(), new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.DialogUIFilter(this));
            // OK enabled, header color and header text depend on the whole dialog UI, so they
            // filter advModel directly rather than the content.
            this.okEnabledSM = DialogHelper.createCachedFilter(advModel, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.OkEnabledFilter(this));
            this.colorSM = DialogHelper.createCachedFilter(advModel, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.HeaderColorFilter(this));
            this.headerMsgSM = DialogHelper.createCachedFilter(advModel, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.HeaderMsgFilter(this));
            // The content splits further. BasicFilter reads the basic part straight from advModel,
            // while advM below chains ContentFilter and AdvancedFilter.
            Model dialogContentM = DialogHelper.createCachedFilter(advModel, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.ContentFilter(this));
            BasicPromptSettingsComp basicComp = new BasicPromptSettingsComp(cFactory, dictionary, DialogHelper.createCachedFilter(advModel, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.BasicFilter(this)), this.createBasicHandler());
            this.basicComp = basicComp;
            // AdvancedFilter casts the content to PromptSetUI and takes its advanced part. The
            // per-kind models built below add one more filter on top of this.
            Model advM = DialogHelper.createCachedFilter(dialogContentM, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.AdvancedFilter(this));
            // The kind is read from the initial state, not from a model. The component built here
            // therefore stays fixed for the dialog's life; if a later state reports another kind,
            // the per-kind model filters throw.
            PromptSetAdvanced adv = initialState.getDialogLogicState().getAdvanced();
            CompHandle advancedComp;
            if (adv.isSingle()) {
                // The last argument is false only for boolean types; isBoolean throws for any data
                // type it does not list.
                SingleValueSettings sct = new SingleValueSettings(cFactory, dictionary, this.createSingleHandler(), this.createSingleModel(advM), adv.asSingle().getType(), !PromptingSettingsDialog.isBoolean(adv.asSingle().getType()));
                this.singleValueSettingsCompOrNull = sct;
                this.listValueSettingsCompOrNull = null;
                // Only the handle goes into the advanced tab. The component object itself is kept
                // in a field so that applyExternal can post control commands to it.
                advancedComp = sct.getCompHandle();
            }
            else if (adv.isList()) {
                // Unlike the single settings, the list settings take no flag derived from the data
                // type.
                ListValueSettings lct = new ListValueSettings(cFactory, dictionary, this.createListHandler(), this.createListModel(advM), adv.asList().getType());
                this.singleValueSettingsCompOrNull = null;
                this.listValueSettingsCompOrNull = lct;
                advancedComp = lct.getCompHandle();
            }
            else if (adv.isEntity()) {
                // The entity component is not stored in a field, because applyExternal has no
                // entity control command to forward to it.
                EntityValueSettings ev = new EntityValueSettings(cFactory, dictionary, this.createEntityHandler(), this.createEntityModel(advM));
                this.singleValueSettingsCompOrNull = null;
                this.listValueSettingsCompOrNull = null;
                advancedComp = ev.getCompHandle();
            }
            else {
                // An advanced kind with no component makes construction fail instead of showing an
                // empty tab.
                throw Err.errM(adv);
            }
            // The OK button is created before the panels because the same handle is needed by the
            // button panel and by setCompWithDefaultButton.
            CompHandle okButton = this.createOkButton();
            CompHandle basicHandle = basicComp.getCompHandle();
            CompHandle content = this.createMainPanel(basicHandle, advancedComp);
            // allowCancel only decides whether a Cancel button is built. The close handler below
            // is set in either case.
            this.dialogContent = this.createDialogContent(content, okButton, allowCancel);
            this.dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getPromptSettingsDialog()));
            // With this handler, a close request from the window itself never closes it directly;
            // see DialogCloseHandler.
            this.dialog.setCloseHandler(this.createCloseHandler());
            // The OK button is registered as the default button of the content, so the
            // default-button key triggers the same procedure as clicking it.
            this.dialog.setCompWithDefaultButton(dialogContent.getComp(), okButton.getComp(), null);
            // Initial focus goes to the basic settings component, which is also the first tab.
            this.dialog.setFocusTransfer(basicHandle.getFocusTransfer());
            // Listeners are registered first and each procedure is then run once, so the state
            // machine gets the current schema, state and names even if they never change later.
            // The disposer keeps the registrations until doClose.
            Proc oddlChangeProc = this.createOddlChangeProc(oddlM);
            Proc oddlStateChangeProc = this.createOddlStateChangeProc(oddlStateM);
            Proc ufnChangeProc = this.createUFNamesChangeProc(ufnM);
            this.disposer.add(oddlM.addListener(oddlChangeProc));
            this.disposer.add(oddlStateM.addListener(oddlStateChangeProc));
            this.disposer.add(ufnM.addListener(ufnChangeProc));
            oddlChangeProc.run();
            oddlStateChangeProc.run();
            ufnChangeProc.run();
        }
        
        /// <summary>
        /// Only booleans return true. Decimal, integer, string, datetime and error return false,
        /// and any other type throws.
        /// </summary>
        private static bool isBoolean(DataType type) {
            if (type.isBoolean()) {
                return true;
            }
            else {
                if ((type.isDecimal() || type.isInteger() || type.isString() || type.isDatetime() || type.isError())) {
                    return false;
                }
                else {
                    throw Err.errM(type);
                }
            }
        }
        
        /// <summary>
        /// Returns the adapter the invoker calls to compute each new state and to hand back the
        /// external commands.
        /// </summary>
        private NianioInvoker.Nianio createNianioInvoker() {
            return new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.DialogNianio(this);
        }
        
        /// <summary>
        /// Every command the dialog sends passes through here: component handlers, button and close
        /// procs, model listeners and expression editor results.
        /// </summary>
        private void doPost(PromptingSettingsDialogCmd cmd) {
            this.invoker.post(cmd);
        }
        
        /// <summary>
        /// The Cancel button is added only when cancelling is allowed; otherwise OK is the only
        /// button.
        /// </summary>
        private CompHandle createButtonPanel(CompHandle okButton, bool allowCancel) {
            Insets insets = LayoutConstsFunc.MAIN_PANEL_MARGINS;
            // OK is added before Cancel, so it comes first in the button panel.
            Panel buttonPanel = FrameworkCreator.createPanelWithInsets(insets, new ButtonsLayout(false));
            buttonPanel.add(okButton, ImmOption.createNone());
            if (allowCancel) {
                // The Cancel action is always enabled through MODEL_TRUE. Like OK, it only posts a
                // command, and the state machine decides whether the dialog closes.
                Action action = new Action(this.createCancelButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getCancel()), CompsHelper.MODEL_TRUE, null);
                CompHandle cancelButton = cFactory.createButton(action, CompsHelper.EMPTY_PROC);
                buttonPanel.add(cancelButton, ImmOption.createNone());
            }
            return buttonPanel.getHandle();
        }
        
        private CompHandle createOkButton() {
            // The enabled state follows okEnabledSM, so OK is disabled whenever the UI's
            // getOkEnabled is false.
            Action action = new Action(this.createOkButtonPressedProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getOk()), okEnabledSM, null);
            return cFactory.createButton(action, CompsHelper.EMPTY_PROC);
        }
        
        private CompHandle createMainPanel(CompHandle basic, CompHandle advancedComp) {
            // The top, bottom and right margins are 12 and the left margin is 0.
            Insets insets = Insets.create(12, 0, 12, 12);
            Panel panel = FrameworkCreator.createPanelWithInsets(insets, new NewGridLayout());
            // Tab order is fixed: basic settings first, advanced second.
            Tab[] tabs = new Tab[2];
            tabs[0] = new Tab(dictionary.get(OtherlabelDictLabelKeys.getPromptSettingsBasicTab()), ImageOption.createNone(), basic);
            tabs[1] = new Tab(dictionary.get(OtherlabelDictLabelKeys.getPromptSettingsAdvancedTab()), ImageOption.createNone(), advancedComp);
            // Tab switches are passed to EMPTY_ARG_PROC, so the selected tab is never posted and
            // is not part of the state.
            CompHandle tp = cFactory.createTabControl(tabs, CompsHelper.EMPTY_ARG_PROC, TabAlignment.createTop());
            panel.add(tp, NewGridLayout.createConstrain(0, 1, 0, 1));
            return panel.getHandle();
        }
        
        private CompHandle createDialogContent(CompHandle content, CompHandle okButton, bool allowCancel) {
            Panel panel = FrameworkCreator.createPanel(new GridLayout());
            panel.add(this.createHeader(), GridLayout.createLocation(GridLocation.createTop()));
            panel.add(content, GridLayout.createLocation(GridLocation.createCenter()));
            panel.add(this.createButtonPanel(okButton, allowCancel), GridLayout.createLocation(GridLocation.createBottom()));
            return panel.getHandle();
        }
        
        private CompHandle createHeader() {
            Panel header = FrameworkCreator.createHeader(new UniLayout(1, 1));
            // The second color model is a constant transparent color. Only colorSM and headerMsgSM
            // vary with the state.
            ConstModel color = new ConstModel(Color.createTransparent());
            // The header text and its color are bound to the validation state: black with the
            // valid message, red with the first error message.
            CompHandle headerLabel = cFactory.createRichTextLabel(-1, this.colorSM, color, false, this.headerMsgSM, CharGraphicUnit.create(50), false);
            header.add(headerLabel, ImmOption.createNone());
            return header.getHandle();
        }
        
        /// <summary>
        /// Called once from the constructor. The dictionary entry for the list identifier is read
        /// at that moment and passed on as a plain string.
        /// </summary>
        private static PromptSetLangConst getDefValConst(Dictionary dictionary, PromptingDefaultsIntf promptingDefaultsIntf) {
            return PromptSetLangConst.create(promptingDefaultsIntf.createDefaultVals(dictionary), ((string)(dictionary.get(OtherDictLabelKeys.getPromptListForIdent()).get())));
        }
        
        /// <summary>
        /// These per-kind models are plain FilterModels over the already cached advM. Each one
        /// throws if the advanced UI is of another kind; see EntityModelFilter.
        /// </summary>
        private Model createEntityModel(Model advM) {
            return new FilterModel(advM, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.EntityModelFilter(this));
        }
        
        private Model createListModel(Model advM) {
            return new FilterModel(advM, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.ListModelFilter(this));
        }
        
        private Model createSingleModel(Model advM) {
            return new FilterModel(advM, new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.SingleModelFilter(this));
        }
        
        /// <summary>
        /// Resolves the message model for the header case and reads its current text each time the
        /// header filter runs.
        /// </summary>
        private string getHeaderMsg(PromptingSettingsHeader header) {
            return ((string)(this.getHeaderMsgModel(header).get()));
        }
        
        /// <summary>
        /// Maps each header case to a dictionary entry, walking down the error tree. Every level
        /// throws on a case it does not know, so a new error kind fails loudly until it has its own
        /// message.
        /// </summary>
        private Model getHeaderMsgModel(PromptingSettingsHeader header) {
            if (header.isDisplOk()) {
                return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogValid());
            }
            else {
                if (header.isDisplError()) {
                    return getHeaderMsgModel(header.asDisplError());
                }
                else {
                    throw Err.errM(header);
                }
            }
        }
        
        /// <summary>
        /// Errors are first split by tab, basic or advanced, and then resolved by the overload for
        /// that part.
        /// </summary>
        private Model getHeaderMsgModel(PromptSetValidatorMsg msg) {
            if (msg.isBasic()) {
                return getHeaderMsgModel(msg.asBasic());
            }
            else {
                if (msg.isAdvanced()) {
                    return getHeaderMsgModel(msg.asAdvanced());
                }
                else {
                    throw Err.errM(msg);
                }
            }
        }
        
        /// <summary>
        /// Advanced errors follow the kind of advanced settings, which the constructor fixed from
        /// the initial state.
        /// </summary>
        private Model getHeaderMsgModel(PromptSetAdvancedError error) {
            if (error.isSingle()) {
                return getHeaderMsgModel(error.asSingle());
            }
            else {
                if (error.isList()) {
                    return getHeaderMsgModel(error.asList());
                }
                else {
                    if (error.isEntity()) {
                        return getHeaderMsgModel(error.asEntity());
                    }
                    else {
                        throw Err.errM(error);
                    }
                }
            }
        }
        
        /// <summary>
        /// An invalid single-value default maps to one fixed message. From-list errors descend
        /// through InvalidFromList into the static or dynamic branch.
        /// </summary>
        private Model getHeaderMsgModel(PromptSetSingleError error) {
            if (error.isInvalidDefault()) {
                return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidSvDefault());
            }
            else {
                if (error.isInvalidFromList()) {
                    return this.getHeaderMsgModel(error.asInvalidFromList());
                }
                else {
                    throw Err.errM(error);
                }
            }
        }
        
        /// <summary>
        /// Here an invalid default is not a fixed message: it is resolved further by the type
        /// asInvalidDefault returns. An invalid default for new values maps directly to its own
        /// message.
        /// </summary>
        private Model getHeaderMsgModel(PromptSetListError error) {
            if (error.isInvalidDefault()) {
                return getHeaderMsgModel(error.asInvalidDefault());
            }
            else {
                if (error.isInvalidNewDefault()) {
                    return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidLvDefnew());
                }
                else {
                    throw Err.errM(error);
                }
            }
        }
        
        /// <summary>
        /// Static and dynamic from-lists have separate message families, each resolved by its own
        /// overload.
        /// </summary>
        private Model getHeaderMsgModel(InvalidFromList msg) {
            if (msg.isInvalidStatic()) {
                return getHeaderMsgModel(msg.asInvalidStatic());
            }
            else {
                if (msg.isInvalidDynamic()) {
                    return getHeaderMsgModel(msg.asInvalidDynamic());
                }
                else {
                    throw Err.errM(msg);
                }
            }
        }
        
        /// <summary>
        /// A static list has only one known error, a wrong type. Anything else throws.
        /// </summary>
        private Model getHeaderMsgModel(InvalidStaticList list) {
            if (list.isWrongType()) {
                return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidFromlistStatic());
            }
            else {
                throw Err.errM(list);
            }
        }
        
        /// <summary>
        /// Each of the three dynamic list errors has its own message: the for expression, the
        /// column expression and the column's type.
        /// </summary>
        private Model getHeaderMsgModel(InvalidFromDynamicList msg) {
            if (msg.isInvalidForExpr()) {
                return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidFromlistDynamicFor());
            }
            else {
                if (msg.isInvalidColumnExpr()) {
                    return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidFromlistDynamicColumn());
                }
                else {
                    if (msg.isWrongType()) {
                        return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidFromlistDynamicColumnType());
                    }
                    else {
                        throw Err.errM(msg);
                    }
                }
            }
        }
        
        /// <summary>
        /// The two entity errors match the two entity expressions that asEntityCmd decodes from ids
        /// 3 and 4.
        /// </summary>
        private Model getHeaderMsgModel(PromptSetEntityError error) {
            if (error.isInvalidDisplayExpr()) {
                return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidEvDisplay());
            }
            else {
                if (error.isInvalidFilterExpr()) {
                    return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidEvFilter());
                }
                else {
                    throw Err.errM(error);
                }
            }
        }
        
        /// <summary>
        /// The two condition errors match the display and read-only conditions that
        /// asBasicPromptSetCmd decodes from ids 5 and 6.
        /// </summary>
        private Model getHeaderMsgModel(PromptSetBasicError error) {
            if (error.isInvalidLabel()) {
                return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidLabel());
            }
            else {
                if (error.isInvalidDescription()) {
                    return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidDescription());
                }
                else {
                    if (error.isInvalidDisplayCond()) {
                        return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidDisplaycond());
                    }
                    else {
                        if (error.isInvalidReadonlyCond()) {
                            return dictionary.get(HeaderDictLabelKeys.getPromptSettingsDialogInvalidRocond());
                        }
                        else {
                            throw Err.errM(error);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Commands are applied in the order given. A SetResult only records the prompt; the result
        /// is returned once showModal returns, after a close command has run.
        /// </summary>
        private void applyExternal(PromptingSettingsDialogExtCmds result) {
            // A SetResult does not close anything. If no close command follows, the window stays
            // open and a later SetResult can still replace the recorded prompt.
            for (int i = 0; (i < result.size()); i++) {
                PromptingSettingsDialogExtCmd cmd = result.get(i);
                if (cmd.isSetResult()) {
                    this.resultOrNull = cmd.asSetResult();
                }
                else {
                    if (cmd.isDialogCmd()) {
                        this.applyExternal(cmd.asDialogCmd());
                    }
                    else {
                        throw Err.errM(cmd);
                    }
                }
            }
        }
        
        /// <summary>
        /// DoCloseDialog is the only path in this class that reaches doClose. The close handler and
        /// both buttons only post requests.
        /// </summary>
        private void applyExternal(PromptingSettingsToDialogCmd r) {
            if (r.isDoCloseDialog()) {
                this.doClose();
            }
            else {
                if (r.isExprCreator()) {
                    this.doShowCreator(r.asExprCreator());
                }
                else {
                    if (r.isControl()) {
                        this.applyExternal(r.asControl());
                    }
                    else {
                        throw Err.errM(r);
                    }
                }
            }
        }
        
        /// <summary>
        /// A control command for single or list settings requires that kind of component to have
        /// been built; if the state machine sends one for the other kind, errN fails.
        /// </summary>
        private void applyExternal(PromptSetControlCmd cmd) {
            if (cmd.isSingle()) {
                SingleValueSettings comp = this.singleValueSettingsCompOrNull;
                Err.errN(comp);
                comp.post(cmd.asSingle());
            }
            else {
                if (cmd.isList()) {
                    ListValueSettings comp = this.listValueSettingsCompOrNull;
                    Err.errN(comp);
                    comp.post(cmd.asList());
                }
                else {
                    if (cmd.isBasic()) {
                        // The basic component is always built in the constructor, so this branch
                        // needs no null check.
                        this.basicComp.post(cmd.asBasic());
                    }
                    else {
                        throw Err.errM(cmd);
                    }
                }
            }
        }
        
        /// <summary>
        /// The expression editor runs modally and returns null when nothing is to be applied; in
        /// that case no command is posted, so the setting stays as it was. A non-null result goes
        /// back through the state machine keyed by the id it came with.
        /// </summary>
        private void doShowCreator(ExprCreatorIdCmd cmd) {
            ExprCreatorCmd creatorCmd = cmd.getCmd();
            if (creatorCmd.isShow()) {
                string res = this.tryShowCreator(creatorCmd.asShow());
                if ((res != null)) {
                    // The editor's text is wrapped as a SettingChanged command. asDialogCmd throws
                    // if the id does not decode to a known path.
                    this.doPost(asDialogCmd(res, cmd.getId()));
                }
            }
            else {
                throw Err.errM(creatorCmd);
            }
        }
        
        /// <summary>
        /// The editor is parented to this dialog rather than to the caller's parent, so it stacks
        /// above it, and it is built from the environment carried in the command.
        /// </summary>
        private string tryShowCreator(ExprCreatorArgs args) {
            // A new expression creator is built for each call, over a constant model of the
            // environment from the command. It therefore does not follow state changes made while
            // the editor is open.
            ExpressionCreatorIntf ec = this.ecFactory.create(new ConstModel(args.getEnv()), this.ufsConfM);
            ExpressionCreatorReturnType retype = convert(args.getType());
            return ExpressionCreatorDialog.tryShow(args.getValue(), this.dialog.asParentComp(), this.cFactory, this.dictionary, ec, retype);
        }
        
        /// <summary>
        /// Maps each expression type one to one onto the editor's return type. A type with no
        /// counterpart throws.
        /// </summary>
        private static ExpressionCreatorReturnType convert(ExprType type) {
            if (type.isEntity()) {
                return ExpressionCreatorReturnType.createEntity();
            }
            else {
                if (type.isValue()) {
                    return ExpressionCreatorReturnType.createValue();
                }
                else {
                    if (type.isString()) {
                        return ExpressionCreatorReturnType.createString();
                    }
                    else {
                        if (type.isInteger()) {
                            return ExpressionCreatorReturnType.createInteger();
                        }
                        else {
                            if (type.isDecimal()) {
                                return ExpressionCreatorReturnType.createDecimal();
                            }
                            else {
                                if (type.isDatetime()) {
                                    return ExpressionCreatorReturnType.createDatetime();
                                }
                                else {
                                    if (type.isBoolean()) {
                                        return ExpressionCreatorReturnType.createBoolean();
                                    }
                                    else {
                                        throw Err.errM(type);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Order matters: the window is closed before its content and the model listeners are
        /// disposed, so the listeners registered in the constructor stop posting to a state that is
        /// gone.
        /// </summary>
        private void doClose() {
            this.dialog.close();
            this.dialogContent.dispose();
            this.disposer.dispose();
        }
        
        /// <summary>
        /// Open is posted before the modal call because showModal blocks until the dialog closes;
        /// any commands it produces have to be queued before the loop starts.
        /// </summary>
        private void doShow() {
            this.doPost(PromptingSettingsDialogCmd.createOpen());
            this.dialog.showModal(this.parentComp, true);
        }
        
        /// <summary>
        /// Starts decoding the id path. The result is always a SettingChanged command, so editor
        /// results enter the state machine in the same shape as component commands.
        /// </summary>
        private static PromptingSettingsDialogCmd asDialogCmd(string res, ExprCreatorId id) {
            return PromptingSettingsDialogCmd.createSettingChanged(asPromptSetCmd(res, id));
        }
        
        private static PromptSetCmd asPromptSetCmd(string res, ExprCreatorId id) {
            // The id is a path of ints read from the front, one level per call, each level
            // removing the int it consumed. A leading 1 routes to basic settings and 0 to
            // advanced; any other value, or an empty id, fails rather than being ignored.
            Err.ensure((id.size() > 0));
            int kind = id.get(0);
            if ((1 == kind)) {
                return PromptSetCmd.createBasic(asBasicPromptSetCmd(res, id.remove(0)));
            }
            else {
                if ((0 == kind)) {
                    return PromptSetCmd.createAdvanced(asAdvancedCmd(res, id.remove(0)));
                }
                else {
                    throw Err.err();
                }
            }
        }
        
        /// <summary>
        /// At the advanced level 2 selects entity, 7 selects list and 8 selects single. For example
        /// an id of [0, 8, 10, 11] reaches here as [8, 10, 11] and continues as [10, 11] into the
        /// single-value branch.
        /// </summary>
        private static PromptSetAdvancedCmd asAdvancedCmd(string res, ExprCreatorId id) {
            Err.ensure((id.size() > 0));
            int kind = id.get(0);
            if ((2 == kind)) {
                return PromptSetAdvancedCmd.createEntity(asEntityCmd(res, id.remove(0)));
            }
            else {
                if ((7 == kind)) {
                    return PromptSetAdvancedCmd.createList(asListCmd(res, id.remove(0)));
                }
                else {
                    if ((8 == kind)) {
                        return PromptSetAdvancedCmd.createSingle(asSingleCmd(res, id.remove(0)));
                    }
                    else {
                        throw Err.err();
                    }
                }
            }
        }
        
        /// <summary>
        /// 9 must be the last int left and means the default-value expression; 10 passes the
        /// remainder on to the dynamic from-list builder. Continuing the example, [10, 11] becomes
        /// [11].
        /// </summary>
        private static PromptSetSingleCmd asSingleCmd(string res, ExprCreatorId id) {
            Err.ensure((id.size() > 0));
            int kind = id.get(0);
            if ((9 == kind)) {
                Err.ensure((id.size() == 1));
                return PromptSetSingleCmd.createDefaultVal(asDefaultValCmd(res));
            }
            else {
                if ((10 == kind)) {
                    return PromptSetSingleCmd.createFromList(asFromListCmd(res, id.remove(0)));
                }
                else {
                    throw Err.err();
                }
            }
        }
        
        /// <summary>
        /// There is no branch for static lists, so this decode only ever yields dynamic list
        /// changes.
        /// </summary>
        private static PromptSetFromListCmd asFromListCmd(string res, ExprCreatorId id) {
            return PromptSetFromListCmd.createDynamicChanged(asFromDynamicListCmd(res, id));
        }
        
        /// <summary>
        /// Exactly one int must remain here: 11 is the column expression and 12 is the for
        /// expression. So [0, 8, 10, 11] ends as a single-value from-list column change.
        /// </summary>
        private static PromptSetFromDynamicListCmd asFromDynamicListCmd(string res, ExprCreatorId id) {
            Err.ensure((id.size() == 1));
            int kind = id.get(0);
            if ((11 == kind)) {
                return PromptSetFromDynamicListCmd.createColumnChange(res);
            }
            else {
                if ((12 == kind)) {
                    return PromptSetFromDynamicListCmd.createForChange(res);
                }
                else {
                    throw Err.err();
                }
            }
        }
        
        /// <summary>
        /// The single-value default and the list's default for new values share this builder, so
        /// both produce the same expression-change command.
        /// </summary>
        private static PromptSetDefaultValCmd asDefaultValCmd(string res) {
            return PromptSetDefaultValCmd.createExpressionChange(res);
        }
        
        /// <summary>
        /// List settings reuse the same codes as single settings, but with other meanings: 9 is the
        /// default for new values and 10 is the default value taken from a list.
        /// </summary>
        private static PromptSetListCmd asListCmd(string res, ExprCreatorId id) {
            Err.ensure((id.size() > 0));
            int kind = id.get(0);
            if ((9 == kind)) {
                Err.ensure((id.size() == 1));
                return PromptSetListCmd.createNewValDefault(asDefaultValCmd(res));
            }
            else {
                if ((10 == kind)) {
                    // Example: [0, 7, 10, 12] arrives here as [10, 12], continues as [12], and
                    // ends as a change of the for expression of the list's default value.
                    return PromptSetListCmd.createDefaultValue(asFromListCmd(res, id.remove(0)));
                }
                else {
                    throw Err.err();
                }
            }
        }
        
        /// <summary>
        /// Entity ids must end here with one int: 3 is the display expression and 4 is the filter
        /// expression.
        /// </summary>
        private static PromptSetEntityCmd asEntityCmd(string res, ExprCreatorId id) {
            Err.ensure((id.size() == 1));
            int kind = id.get(0);
            if ((3 == kind)) {
                return PromptSetEntityCmd.createDisplayExpr(asExpressionCmd(res));
            }
            else {
                if ((4 == kind)) {
                    return PromptSetEntityCmd.createFilterExpr(asExpressionCmd(res));
                }
                else {
                    throw Err.err();
                }
            }
        }
        
        /// <summary>
        /// Entity expressions use ExpressionInputCmd, while conditions use PromptSetCondCmd, so the
        /// two builders are kept apart.
        /// </summary>
        private static ExpressionInputCmd asExpressionCmd(string res) {
            return ExpressionInputCmd.createExpressionChange(res);
        }
        
        /// <summary>
        /// Basic ids must end here with one int: 5 is the display condition and 6 is the read-only
        /// condition. An id of [1, 5] therefore edits the display condition.
        /// </summary>
        private static PromptSetBasicCmd asBasicPromptSetCmd(string res, ExprCreatorId id) {
            Err.ensure((id.size() == 1));
            int kind = id.get(0);
            if ((5 == kind)) {
                return PromptSetBasicCmd.createDisplayCondidtion(asCondCmd(res));
            }
            else {
                if ((6 == kind)) {
                    return PromptSetBasicCmd.createReadonlyCondition(asCondCmd(res));
                }
                else {
                    throw Err.err();
                }
            }
        }
        
        private static PromptSetCondCmd asCondCmd(string res) {
            return PromptSetCondCmd.createExpresionChange(res);
        }
        
        /// <summary>
        /// Shared by the three advanced handlers. Each advanced component command arrives as
        /// SettingChanged with an advanced payload, the same shape asAdvancedCmd produces for
        /// editor results.
        /// </summary>
        private static PromptingSettingsDialogCmd createAdvancedCmd(PromptSetAdvancedCmd c) {
            return PromptingSettingsDialogCmd.createSettingChanged(PromptSetCmd.createAdvanced(c));
        }
        
        private EntityValueSettings.EntityValueHandler createEntityHandler() {
            return new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.EntityHandler(this);
        }
        
        private ListValueSettings.ListValueSettingsHandler createListHandler() {
            return new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.ListHandler(this);
        }
        
        private SingleValueSettings.SingleValueSettingsHandler createSingleHandler() {
            return new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.SingleHandler(this);
        }
        
        private BasicPromptSettingsComp.BasicPromptSettingsHandler createBasicHandler() {
            return new genrap.ui.appLogic.mgrs.prompting.dialogs.PromptingSettingsDialog.BasicHandler(this);
        }
        
        /// <summary>
        /// The three procs read their model's current value each time they run. That lets the same
        /// proc serve as a listener and as the initial push in the constructor.
        /// </summary>
        private Proc createUFNamesChangeProc(Model ufnM) {
            return new PromptingSettingsDialog.UFNamesChangeProc(this, ufnM);
        }
        
        private Proc createOddlStateChangeProc(Model oddlStateM) {
            return new PromptingSettingsDialog.OddlStateChangeProc(this, oddlStateM);
        }
        
        private Proc createOddlChangeProc(Model oddlM) {
            return new PromptingSettingsDialog.OddlChangeProc(this, oddlM);
        }
        
        private CloseHandler createCloseHandler() {
            return new PromptingSettingsDialog.DialogCloseHandler(this);
        }
        
        private Proc createOkButtonPressedProc() {
            return new PromptingSettingsDialog.OkButtonPressedProc(this);
        }
        
        private Proc createCancelButtonPressedProc() {
            return new PromptingSettingsDialog.CancelButtonPressedProc(this);
        }
        
        /// <summary>
        /// First stage of the filter chain: it reduces the full state to the UI view that every
        /// other filter reads.
        /// </summary>
        public class DialogUIFilter : Filter {
            private PromptingSettingsDialog owner;
            
            public object filter(object o) {
                return genrap.ui.appLogic.mgrs.prompting.nianio.PromptingSettingsDialogFunc.getUI(((PromptingSettingsDialogState)(o)));
            }
            
            public DialogUIFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class OkEnabledFilter : Filter {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// The result is converted to a boxed Boolean because the button's enabled model holds
            /// objects.
            /// </summary>
            public object filter(object o) {
                return ((PromptSetDialogUI)(o)).getOkEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
            }
            
            public OkEnabledFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class HeaderColorFilter : Filter {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Uses the same two header cases as getHeaderMsgModel, so black always goes with the
            /// valid message and red with an error message.
            /// </summary>
            public object filter(object o) {
                PromptingSettingsHeader header = ((PromptSetDialogUI)(o)).getHeader();
                if (header.isDisplOk()) {
                    return genrap.ui.appLogic.helpers.ColorHelper.BLACK;
                }
                else {
                    if (header.isDisplError()) {
                        return genrap.ui.appLogic.helpers.ColorHelper.RED;
                    }
                    else {
                        throw Err.errM(header);
                    }
                }
            }
            
            public HeaderColorFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class HeaderMsgFilter : Filter {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Delegates to the owner so that the mapping from header cases to dictionary entries
            /// lives in one place.
            /// </summary>
            public object filter(object o) {
                return owner.getHeaderMsg(((PromptSetDialogUI)(o)).getHeader());
            }
            
            public HeaderMsgFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class ContentFilter : Filter {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Passes the content on unchanged. AdvancedFilter takes the advanced part out of it in
            /// the next stage.
            /// </summary>
            public object filter(object o) {
                return ((PromptSetDialogUI)(o)).getContent();
            }
            
            public ContentFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class BasicFilter : Filter {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Reaches through the content in one step, so the basic component's model sits one
            /// filter below advModel.
            /// </summary>
            public object filter(object o) {
                return ((PromptSetDialogUI)(o)).getContent().getBasic();
            }
            
            public BasicFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class AdvancedFilter : Filter {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// The cast requires the content produced by ContentFilter to be a PromptSetUI.
            /// </summary>
            public object filter(object o) {
                return ((genrap.ui.appLogic.mgrs.prompting.types.PromptSetUI)(o)).getAdvanced();
            }
            
            public AdvancedFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        /// <summary>
        /// Adapter between NianioInvoker and this dialog: the state function on one side, the UI
        /// effects on the other.
        /// </summary>
        public class DialogNianio : NianioInvoker.Nianio {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Each invocation wraps the current state and command in a new invoker; the new state
            /// and the external commands it produces are handed back to NianioInvoker, which
            /// applies the commands through applyExternal.
            /// </summary>
            public NianioInvoker.NianioInvResult invoke(object subject, object cmd) {
                // A new PromptingSettingsDialogFunc is created for each call, so nothing carries
                // over between commands except the state passed in.
                PromptingSettingsDialogCmd.InvokerST invoker = PromptingSettingsDialogCmd.InvokerST.create(((PromptingSettingsDialogState)(subject)), new PromptingSettingsDialogFunc());
                invoker.getIntf().invoke(((PromptingSettingsDialogCmd)(cmd)));
                return new NianioInvoker.NianioInvResult(invoker.getResult(), invoker.getExternalCmds());
            }
            
            /// <summary>
            /// Forwards the whole command list to the owner's applyExternal overload for external
            /// command lists.
            /// </summary>
            public void applyExternal(object extCmds) {
                this.owner.applyExternal(((PromptingSettingsDialogExtCmds)(extCmds)));
            }
            
            public DialogNianio(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        /// <summary>
        /// The kind of advanced settings is fixed when the dialog is built, so a state of any other
        /// kind reaching this filter is an error rather than an empty view. The list and single
        /// filters below follow the same rule.
        /// </summary>
        public class EntityModelFilter : Filter {
            private PromptingSettingsDialog owner;
            
            public object filter(object o) {
                PromptSetAdvancedUI ad = ((PromptSetAdvancedUI)(o));
                if (ad.isSingle()) {
                    throw Err.err();
                }
                else {
                    if (ad.isList()) {
                        throw Err.err();
                    }
                    else {
                        if (ad.isEntity()) {
                            return ad.asEntity();
                        }
                        else {
                            throw Err.errM(ad);
                        }
                    }
                }
            }
            
            public EntityModelFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class ListModelFilter : Filter {
            private PromptingSettingsDialog owner;
            
            public object filter(object o) {
                PromptSetAdvancedUI ad = ((PromptSetAdvancedUI)(o));
                if (ad.isSingle()) {
                    throw Err.err();
                }
                else {
                    if (ad.isList()) {
                        return ad.asList();
                    }
                    else {
                        if (ad.isEntity()) {
                            throw Err.err();
                        }
                        else {
                            throw Err.errM(ad);
                        }
                    }
                }
            }
            
            public ListModelFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class SingleModelFilter : Filter {
            private PromptingSettingsDialog owner;
            
            public object filter(object o) {
                PromptSetAdvancedUI ad = ((PromptSetAdvancedUI)(o));
                if (ad.isSingle()) {
                    return ad.asSingle();
                }
                else {
                    if (ad.isList()) {
                        throw Err.err();
                    }
                    else {
                        if (ad.isEntity()) {
                            throw Err.err();
                        }
                        else {
                            throw Err.errM(ad);
                        }
                    }
                }
            }
            
            public SingleModelFilter(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class EntityHandler : EntityValueSettings.EntityValueHandler {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Wraps an entity command in the advanced and SettingChanged layers, the same shape
            /// that asEntityCmd produces from editor ids.
            /// </summary>
            public void post(PromptSetEntityCmd cmd) {
                this.owner.doPost(PromptingSettingsDialog.createAdvancedCmd(PromptSetAdvancedCmd.createEntity(cmd)));
            }
            
            public EntityHandler(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class ListHandler : ListValueSettings.ListValueSettingsHandler {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Same wrapping as the entity handler, for list commands; the list component's own
            /// edits and editor results reach the state in one form.
            /// </summary>
            public void post(PromptSetListCmd cmd) {
                this.owner.doPost(PromptingSettingsDialog.createAdvancedCmd(PromptSetAdvancedCmd.createList(cmd)));
            }
            
            public ListHandler(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class SingleHandler : SingleValueSettings.SingleValueSettingsHandler {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Same wrapping for single-value commands, through createAdvancedCmd.
            /// </summary>
            public void post(PromptSetSingleCmd cmd) {
                this.owner.doPost(PromptingSettingsDialog.createAdvancedCmd(PromptSetAdvancedCmd.createSingle(cmd)));
            }
            
            public SingleHandler(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class BasicHandler : BasicPromptSettingsComp.BasicPromptSettingsHandler {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Basic commands skip createAdvancedCmd and are wrapped as basic directly inside
            /// SettingChanged.
            /// </summary>
            public void post(PromptSetBasicCmd cmd) {
                this.owner.doPost(PromptingSettingsDialogCmd.createSettingChanged(PromptSetCmd.createBasic(cmd)));
            }
            
            public BasicHandler(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class UFNamesChangeProc : Proc {
            private PromptingSettingsDialog owner;
            public readonly Model ufnM;
            
            public void run() {
                // Sends the whole current names value, not a difference. The state machine
                // receives it once from the constructor and again on each change.
                this.owner.doPost(PromptingSettingsDialogCmd.createSetUFNames(((UFNames)(this.ufnM.get()))));
            }
            
            public UFNamesChangeProc(PromptingSettingsDialog outerThis, Model ufnM) {
                this.owner = outerThis;
                this.ufnM = ufnM;
            }
        }
        
        public class OddlStateChangeProc : Proc {
            private PromptingSettingsDialog owner;
            public readonly Model oddlStateM;
            
            public void run() {
                // Sends the current schema state value, cast as the constructor also casts it for
                // the initial state.
                this.owner.doPost(PromptingSettingsDialogCmd.createSetOddlState(((genrap.logic.intf.appliers.ODDLState)(this.oddlStateM.get()))));
            }
            
            public OddlStateChangeProc(PromptingSettingsDialog outerThis, Model oddlStateM) {
                this.owner = outerThis;
                this.oddlStateM = oddlStateM;
            }
        }
        
        public class OddlChangeProc : Proc {
            private PromptingSettingsDialog owner;
            public readonly Model oddlM;
            
            public void run() {
                // Sends the full current schema. The cast assumes the schema model holds an
                // ODDLSchema, as the constructor also assumes.
                this.owner.doPost(PromptingSettingsDialogCmd.createSetOddlSchema(((ODDLSchema)(this.oddlM.get()))));
            }
            
            public OddlChangeProc(PromptingSettingsDialog outerThis, Model oddlM) {
                this.owner = outerThis;
                this.oddlM = oddlM;
            }
        }
        
        public class DialogCloseHandler : CloseHandler {
            private PromptingSettingsDialog owner;
            
            /// <summary>
            /// Returning false keeps the window open. Closing is only requested from the state
            /// machine, which closes the dialog itself through DoCloseDialog if it agrees.
            /// </summary>
            public bool close() {
                this.owner.doPost(PromptingSettingsDialogCmd.createRequestClose());
                return false;
            }
            
            public DialogCloseHandler(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class OkButtonPressedProc : Proc {
            private PromptingSettingsDialog owner;
            
            public void run() {
                // Pressing OK only posts OkPressed. Recording the result and closing are left to
                // the commands the state machine returns.
                this.owner.doPost(PromptingSettingsDialogCmd.createOkPressed());
            }
            
            public OkButtonPressedProc(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
        
        public class CancelButtonPressedProc : Proc {
            private PromptingSettingsDialog owner;
            
            public void run() {
                // Cancel likewise only posts CancelPressed. If the state machine then closes the
                // dialog without a SetResult, tryShow returns null.
                this.owner.doPost(PromptingSettingsDialogCmd.createCancelPressed());
            }
            
            public CancelButtonPressedProc(PromptingSettingsDialog outerThis) {
                this.owner = outerThis;
            }
        }
    }
}
