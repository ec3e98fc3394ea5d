/*
 * Provides the record-navigation toolbar for a document: a combo box that picks an entity
 * parameter, a text box that holds that entity's key, and first/previous/next/last actions. All
 * control values come from one OddlToolbarState held in stateSM. That state is built in the
 * constructor and rebuilt by UpdateStateProc whenever docM or logicM notifies. Filters derive the
 * combo items, the selection, the text and the enabled flag from it, and setters write user
 * choices back into it. Navigation actions post worker procs to a proc queue. Each worker asks
 * ODDLParamHelper for new query arguments through the data source and either hands them to docMM
 * or records an error in the server state and shows a dialog.
 */
namespace genrap.ui.appLogic.mgrs {
using System;
using genrap.ufn.helpers;
using genrap.ufn;

/// <summary>
/// Disposing the manager removes the two listeners it added to docM and logicM and disposes its
/// proc queue, so it must be disposed when the toolbar goes away.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Disposable;")]
public class OddlToolbarMgr : ocean.common.Disposable
{
    
    private readonly ocean.common.Monitor @lock;
    
    /// <summary>
    /// Monitor given to the ProcQueue built in the constructor, which the navigation actions post
    /// their workers to.
    /// </summary>
    private readonly ocean.common.Monitor lock1;
    
    /// <summary>
    /// Model whose value is a DocumentOption; the code reads the current document, its query
    /// arguments, and its store's value and server state from it.
    /// </summary>
    private readonly ocean.models.Model docM;
    
    /// <summary>
    /// Model whose value is an ExtLogic; it supplies the logic option (none or logic with its
    /// entity params) and the schema used for entity display names.
    /// </summary>
    private readonly ocean.models.Model logicM;
    
    private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
    
    /// <summary>
    /// Receives the results of this toolbar: new ODDL arguments from the parse proc and the
    /// workers, and an updated server state when a fetch fails.
    /// </summary>
    private readonly genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM;
    
    /// <summary>
    /// Data source handed to ODDLParamHelper by the four workers to look up the first, previous,
    /// next or last record.
    /// </summary>
    private readonly genrap.odl.intf.ODDLDataSource dataSource;
    
    /// <summary>
    /// Queue that the public action procs post the record workers to, instead of running them
    /// inline; it is disposed together with the listeners.
    /// </summary>
    private readonly ocean.common.CachedProcQueue procQueue;
    
    /// <summary>
    /// Holds the one OddlToolbarState every control model is derived from. Each change reads the
    /// current value, derives a new value through its set methods, and stores it back with set.
    /// </summary>
    private readonly ocean.models.SimpleModel stateSM;
    
    /// <summary>
    /// Collects the listener registrations on docM and logicM so dispose can remove both at once.
    /// </summary>
    private readonly ocean.common.MultiDisposer disposer = new ocean.common.MultiDisposer();
    
    /// <summary>
    /// Width of the entity combo box, 13 character units, passed to createComboBox.
    /// </summary>
    private readonly genrap.ui.framework.types.CharGraphicUnit CONST_CB_ENTITY_WIDTH = genrap.ui.framework.types.CharGraphicUnit.create(13);
    
    /// <summary>
    /// Source of a fresh status bar operation for each fetch, showing the retrieving message until
    /// the helper returns.
    /// </summary>
    private readonly genrap.ui.appLogic.intf.StatusBarOperation statOper;
    
    /// <summary>
    /// Dialog shown with the failure caption and message when a worker's fetch returns an error.
    /// </summary>
    private readonly genrap.ui.appLogic.dialogs.ErrorDialog dialog;
    
    private readonly genrap.ui.framework.ParentComp parentComp;
    
    private readonly genrap.ui.lang.Dictionary dictionary;
    
    /// <summary>
    /// Worker procs that do the fetch. They are private and are run through procQueue when the
    /// public action procs post them.
    /// </summary>
    private readonly ocean.common.Proc firstRecordProc;
    
    private readonly ocean.common.Proc previousRecordProc;
    
    private readonly ocean.common.Proc nextRecordProc;
    
    private readonly ocean.common.Proc lastRecordProc;
    
    /// <summary>
    /// Proc passed to both the combo box and the text box when they are created.
    /// </summary>
    private readonly ocean.common.Proc focusTransfer;
    
    /// <summary>
    /// Public procs for the navigation buttons. Their run posts the matching worker to procQueue
    /// and returns without waiting for it.
    /// </summary>
    public readonly ocean.common.Proc firstActionProc;
    
    public readonly ocean.common.Proc previousActionProc;
    
    public readonly ocean.common.Proc nextActionProc;
    
    public readonly ocean.common.Proc lastActionProc;
    
    /// <summary>
    /// The initial state is computed from the current docM and logicM values before any listener is
    /// added, so every derived model has a value at once. The listeners are registered after
    /// stateSM exists because UpdateStateProc reads and replaces it.
    /// </summary>
    public OddlToolbarMgr(genrap.ui.framework.ParentComp parentComp, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model logicM, ocean.models.Model docM, genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM, genrap.odl.intf.ODDLDataSource dataSource, genrap.ui.appLogic.intf.EntityIntf entityFunc, genrap.ui.appLogic.intf.StatusBarOperation statOper, genrap.ui.appLogic.dialogs.ErrorDialog dialog, genrap.ui.lang.Dictionary dictionary, ocean.common.Proc focusTransfer) : 
            base() {
        @lock = new ocean.common.Monitor();
        lock1 = new ocean.common.Monitor();
        this.firstRecordProc = this.doFirstRecordProcWorker();
        this.previousRecordProc = this.doPreviousRecordProcWorker();
        this.nextRecordProc = this.doNextRecordProcWorker();
        this.lastRecordProc = this.doLastRecordProcWorker();
        this.cFactory = cFactory;
        this.docM = docM;
        this.logicM = logicM;
        // createState reads docM and logicM synchronously, so both must already hold a
        // DocumentOption and an ExtLogic when the manager is built.
        this.stateSM = new ocean.models.SimpleModel((object) createState(docM, logicM));
        // updateState makes a new UpdateStateProc on each call, so docM and logicM each get their
        // own instance, and both are removed through disposer.
        this.disposer.add(docM.addListener(this.updateState()));
        this.disposer.add(logicM.addListener(this.updateState()));
        this.docMM = docMM;
        this.dataSource = dataSource;
        // The inner ProcQueue is named "OddlToolbar" and runs under lock1; the CachedProcQueue
        // around it is what the actions post to.
        this.procQueue = new ocean.common.CachedProcQueue((ocean.common.ProcDispatcher) new ocean.common.ProcQueue(lock1, "OddlToolbar"));
        this.statOper = statOper;
        this.dialog = dialog;
        this.parentComp = parentComp;
        this.dictionary = dictionary;
        this.focusTransfer = focusTransfer;
        this.firstActionProc = this.doFirstRecordProc();
        this.previousActionProc = this.doPreviousRecordProc();
        this.nextActionProc = this.doNextRecordProc();
        this.lastActionProc = this.doLastRecordProc();
    }
    
    /// <summary>
    /// Builds the first toolbar state. With no logic, params are null and nothing is selected. With
    /// logic, the first params entry is selected, or nothing if the params are empty. Any other
    /// logic variant throws. Query args stay null when the document is missing, and the text box
    /// string is derived from the chosen param.
    /// </summary>
    private static genrap.ui.appLogic.mgrs.types.OddlToolbarState createState(ocean.models.Model docM, ocean.models.Model logicM) {
        genrap.logic.intf.appliers.ExtLogic extLogic = (genrap.logic.intf.appliers.ExtLogic) logicM.get();
        genrap.logic.intf.appliers.LogicOption logicOption = extLogic.getLogicOption();
        genrap.logic.intf.appliers.DocumentOption docOption = (genrap.logic.intf.appliers.DocumentOption) docM.get();
        genrap.ufn.intf.types.UFSchema ufSchema = extLogic.getUfs();
        genrap.reportschema.document.RSEntityParams rsEntityParams;
        genrap.ui.appLogic.mgrs.types.ParamOption selQParam;
        if (logicOption.isNone()) 
        {
            rsEntityParams = (genrap.reportschema.document.RSEntityParams) null;
            selQParam = genrap.ui.appLogic.mgrs.types.ParamOption.createNone();
        }
        else if (logicOption.isLogic()) 
        {
            // The params object is kept in the state even when it is empty; only a null params
            // means there is no logic.
            rsEntityParams = logicOption.asLogic().getRs().getEntityParams();
            if (rsEntityParams.size() == 0) 
            {
                selQParam = genrap.ui.appLogic.mgrs.types.ParamOption.createNone();
            }
            else
            {
                // Selects the entry at index 0 by default. UpdateStateProc follows the same rule
                // later through setSelQParamFromLogic.
                genrap.reportschema.document.RSEntityParams.Entry entry = rsEntityParams.getAll()[0];
                ocean.common.Err.errN(entry);
                selQParam = paramFromEntry(entry);
            }
        }
        else
        {
            throw ocean.common.Err.errM(logicOption);
        } // end if-else
        // tryGetDocument may give null; the state then carries null query args, and
        // createTextBoxStr receives null as well.
        genrap.logic.intf.appliers.Document doc = docOption.tryGetDocument();
        genrap.odl.intf.types.query.RSQueryArgs queryArgsOrNull = null;
        if ((doc != null)) 
        {
            queryArgsOrNull = doc.getQueryArgs();
        } // end if
        // Value and server state come from the document store, which is read even when there is no
        // document.
        genrap.logic.intf.appliers.ODDLValue oddlValue = docOption.getStore().getOddlValue();
        genrap.logic.intf.appliers.ServerState serverState = docOption.getStore().getServerState();
        string text = createTextBoxStr(queryArgsOrNull, oddlValue, selQParam);
        return genrap.ui.appLogic.mgrs.types.OddlToolbarState.create(rsEntityParams, selQParam, queryArgsOrNull, oddlValue, serverState, ufSchema, text);
    }
    
    /// <summary>
    /// Converts a params entry into the ParamOption form used in state, combo items and selection,
    /// keeping its key and value.
    /// </summary>
    private static genrap.ui.appLogic.mgrs.types.ParamOption paramFromEntry(genrap.reportschema.document.RSEntityParams.Entry entry) {
        return genrap.ui.appLogic.mgrs.types.ParamOption.mkParam(entry.key, entry.value);
    }
    
    /// <summary>
    /// Text shown in the key box for a selection: empty when nothing is selected, otherwise the
    /// helper's comma-separated string for the query args and value, keyed by the param key and the
    /// entity name of the param's ref. Any other option variant throws.
    /// </summary>
    private static string createTextBoxStr(genrap.odl.intf.types.query.RSQueryArgs queryArgsOrNull, genrap.logic.intf.appliers.ODDLValue oddlValue, genrap.ui.appLogic.mgrs.types.ParamOption param) {
        string text;
        if (param.isNone()) 
        {
            text =  "";
        }
        else if (param.isParam()) 
        {
            text = genrap.ui.appLogic.helpers.ODDLToolbarHelper.toCommaSeparatedString(queryArgsOrNull, oddlValue, param.asParam().getKey(), param.asParam().getParam().getRef().getEntityName());
        }
        else
        {
            throw ocean.common.Err.errM(param);
        } // end if-else
        return text;
    }
    
    /// <summary>
    /// Enabled flag shared by the combo box and the text box, derived from state by EnabledFilter.
    /// Each call builds a new cached model over stateSM.
    /// </summary>
    private ocean.models.Model getEnabledM() {
        return (ocean.models.Model) new ocean.models.CachedModel((ocean.models.Model) new ocean.models.FilterModel(this.stateSM.getModel(), new EnabledFilter(this)), ocean.common.Comparators.getEqualsComparator());
    }
    
    /// <summary>
    /// Listeners are removed before the queue is disposed, so no state updates arrive while the
    /// queue shuts down.
    /// </summary>
    public virtual void dispose() {
        this.disposer.dispose();
        this.procQueue.dispose();
    }
    
    /// <summary>
    /// Current selection as seen by the combo box. Unlike the other derived models, it is not
    /// wrapped in a CachedModel.
    /// </summary>
    private ocean.models.Model getSelQParamM() {
        return (ocean.models.Model) new ocean.models.FilterModel(this.stateSM.getModel(), new SelQParamFilter(this));
    }
    
    /// <summary>
    /// Changing the selected param also recomputes the text box from the stored query args and
    /// value, so the key shown always belongs to the newly chosen entity. Both changes are stored
    /// with a single set.
    /// </summary>
    private void setSelQParam(genrap.ui.appLogic.mgrs.types.ParamOption entry) {
        genrap.ui.appLogic.mgrs.types.OddlToolbarState state;
        state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) this.stateSM.get();
        state = state.setSelQParam(entry);
        string value = createTextBoxStr(state.tryGetQueryArgs(), state.getOddlVaule(), entry);
        state = state.setTextbox(value);
        this.stateSM.set(state);
    }
    
    private ocean.common.ArgProc getSelQParamSetter() {
        return (ocean.common.ArgProc) new SelQParamSetter(this);
    }
    
    /// <summary>
    /// Text for the key box, cached with an equality comparator over the textbox part of the state.
    /// </summary>
    private ocean.models.Model getTextBoxM() {
        return (ocean.models.Model) new ocean.models.CachedModel((ocean.models.Model) new ocean.models.FilterModel(this.stateSM.getModel(), new TextBoxFilter(this)), ocean.common.Comparators.getEqualsComparator());
    }
    
    /// <summary>
    /// Stores typed text without parsing it. UpdateStateProc replaces this text on the next docM or
    /// logicM change, so text that was typed but not parsed is lost then.
    /// </summary>
    private void setTextBox(string text) {
        genrap.ui.appLogic.mgrs.types.OddlToolbarState state;
        state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) this.stateSM.get();
        state = state.setTextbox(text);
        this.stateSM.set(state);
    }
    
    private ocean.common.ArgProc getTextBoxSetter() {
        return (ocean.common.ArgProc) new TextBoxSetter(this);
    }
    
    /// <summary>
    /// Reads the server state from the stateSM snapshot, which UpdateStateProc refreshed from the
    /// document store on the last change.
    /// </summary>
    private genrap.logic.intf.appliers.ServerState getServerState() {
        genrap.ui.appLogic.mgrs.types.OddlToolbarState state;
        genrap.logic.intf.appliers.ServerState serverState;
        state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) this.stateSM.get();
        serverState = state.getServerState();
        return serverState;
    }
    
    private genrap.logic.intf.appliers.ODDLValue getOddlValue() {
        genrap.ui.appLogic.mgrs.types.OddlToolbarState state;
        genrap.logic.intf.appliers.ODDLValue oddlValue;
        state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) this.stateSM.get();
        oddlValue = state.getOddlVaule();
        return oddlValue;
    }
    
    /// <summary>
    /// Rebuilds a params entry from the selected key and param. It throws "null param" when nothing
    /// is selected, which happens when params are null or empty. EnabledFilter disables the
    /// controls in exactly those cases.
    /// </summary>
    private genrap.reportschema.document.RSEntityParams.Entry getParamsEntry() {
        genrap.ui.appLogic.mgrs.types.OddlToolbarState state;
        genrap.ui.appLogic.mgrs.types.ParamOption selQParam;
        genrap.reportschema.document.RSEntityParams.Entry entry;
        state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) this.stateSM.get();
        selQParam = state.getSelQParam();
        if (selQParam.isNone()) 
        {
            throw ocean.common.Err.err("null param");
        } // end if
        if (selQParam.isParam()) 
        {
            entry =  new genrap.reportschema.document.RSEntityParams.Entry(selQParam.asParam().getKey(), selQParam.asParam().getParam());
        }
        else
        {
            throw ocean.common.Err.errM(selQParam);
        } // end if-else
        return entry;
    }
    
    /// <summary>
    /// Each call returns a new UpdateStateProc bound to this manager.
    /// </summary>
    private ocean.common.Proc updateState() {
        return (ocean.common.Proc) new UpdateStateProc(this);
    }
    
    /// <summary>
    /// Keeps the user's selection when it is still valid. Example: params A,B with B selected keeps
    /// B. If the params become A,C, B's key is gone and A, the first entry, is selected. Null or
    /// empty params clear the selection, and a state with no selection picks the first entry.
    /// </summary>
    private static genrap.ui.appLogic.mgrs.types.OddlToolbarState setSelQParamFromLogic(genrap.ui.appLogic.mgrs.types.OddlToolbarState state) {
        genrap.reportschema.document.RSEntityParams @params;
        genrap.ui.appLogic.mgrs.types.ParamOption selQParam;
        genrap.reportschema.document.RSEntityParams.Entry entry;
        genrap.reportschema.document.RSEntityParams.Entry entry2;
        @params = state.tryGetParams();
        if ((@params == null)) 
        {
            state = state.setSelQParam(genrap.ui.appLogic.mgrs.types.ParamOption.createNone());
        }
        else if (@params.size() == 0) 
        {
            state = state.setSelQParam(genrap.ui.appLogic.mgrs.types.ParamOption.createNone());
        }
        else
        {
            selQParam = state.getSelQParam();
            if (selQParam.isNone()) 
            {
                entry = @params.getAll()[0];
                // The entry goes through Err.errN before it is converted, as in createState and
                // ParamsFilter.
                ocean.common.Err.errN(entry);
                state = state.setSelQParam(paramFromEntry(entry));
            }
            else if (selQParam.isParam()) 
            {
                // Only the key is compared, so a param whose key is unchanged keeps the stored
                // ParamOption even if the entry's value differs.
                if (!@params.hasKey(selQParam.asParam().getKey())) 
                {
                    entry2 = @params.getAll()[0];
                    ocean.common.Err.errN(entry2);
                    state = state.setSelQParam(paramFromEntry(entry2));
                } // end if
            }
            else
            {
                throw ocean.common.Err.errM(selQParam);
            } // end if-else
        } // end if-else if-else
        return state;
    }
    
    /// <summary>
    /// Puts together the combo box behaviour: the setter stores the chosen ParamOption, the enabled
    /// and selection models come from state, the item list is the ParamOption array from
    /// ParamsFilter, and ParamListFilter turns each item into a labelled ListItem.
    /// </summary>
    public virtual genrap.ui.compLib.@base.ListAction createSelectedParameterAction() {
        ocean.models.Filter paramsFilter = (ocean.models.Filter) new ParamsFilter(this);
        genrap.ui.compLib.@base.ListFilter listFilter = (genrap.ui.compLib.@base.ListFilter) new ParamListFilter(this);
        genrap.ui.compLib.@base.ListAction action = new genrap.ui.compLib.@base.ListAction(this.getSelQParamSetter(), this.getEnabledM(), this.getSelQParamM(), (ocean.models.Model) new ocean.models.CachedModel((ocean.models.Model) new ocean.models.FilterModel(this.stateSM.getModel(), paramsFilter), ocean.common.Comparators.getEqualsComparator()), listFilter);
        return action;
    }
    
    public virtual genrap.ui.framework.CompHandle createEntityNameControl() {
        // The combo box gets a new ListAction and therefore new derived models on each call.
        return this.cFactory.createComboBox(this.createSelectedParameterAction(), this.focusTransfer, this.CONST_CB_ENTITY_WIDTH);
    }
    
    public virtual genrap.ui.framework.CompHandle createEntityKeyControl() {
        // Key text box: bound to the textbox part of state and its setter, shares the enabled
        // flag, and passes the ParseRecordProc in the slot before CompsHelper.EMPTY_PROC.
        return this.cFactory.createTextBox(genrap.ui.appLogic.helpers.UnitHelper.ROW_1, genrap.ui.appLogic.helpers.UnitConfigHelper.DBKEY_FIELD_SIZE, this.getTextBoxM(), this.getTextBoxSetter(), this.getEnabledM(), this.doParseRecordProc(), genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, this.focusTransfer);
    }
    
    /// <summary>
    /// Builds a button Action for a proc: the image is resolved through ImageHelper, there is no
    /// shortcut, the label and enabled flag come from the given models, and the last model is null.
    /// </summary>
    private genrap.ui.compLib.@base.Action createAction(ocean.common.Proc handle, ocean.models.Model labelM, genrap.ui.framework.types.Image image, ocean.models.Model enabled) {
        genrap.ui.framework.types.ImageOption defaultImage;
        genrap.ui.compLib.@base.Action action;
        defaultImage = genrap.ui.appLogic.helpers.ImageHelper.getImage(image);
        action = new genrap.ui.compLib.@base.Action(handle, defaultImage, genrap.ui.compLib.types.Shortcut.createNone(), labelM, enabled, (ocean.models.Model) null);
        return action;
    }
    
    /// <summary>
    /// Factories for the proc objects. Each call makes a new instance bound to this manager.
    /// </summary>
    private ocean.common.Proc doParseRecordProc() {
        return (ocean.common.Proc) new ParseRecordProc(this);
    }
    
    private ocean.common.Proc doFirstRecordProc() {
        return (ocean.common.Proc) new FirstActionProc(this);
    }
    
    private ocean.common.Proc doPreviousRecordProc() {
        return (ocean.common.Proc) new PreviousActionProc(this);
    }
    
    private ocean.common.Proc doNextRecordProc() {
        return (ocean.common.Proc) new NextActionProc(this);
    }
    
    private ocean.common.Proc doLastRecordProc() {
        return (ocean.common.Proc) new LastActionProc(this);
    }
    
    private ocean.common.Proc doFirstRecordProcWorker() {
        return (ocean.common.Proc) new FirstRecordWorker(this);
    }
    
    private ocean.common.Proc doPreviousRecordProcWorker() {
        return (ocean.common.Proc) new PreviousRecordWorker(this);
    }
    
    private ocean.common.Proc doNextRecordProcWorker() {
        return (ocean.common.Proc) new NextRecordWorker(this);
    }
    
    private ocean.common.Proc doLastRecordProcWorker() {
        return (ocean.common.Proc) new LastRecordWorker(this);
    }
    
    /// <summary>
    /// Reads query args live from docM rather than from the state snapshot, and throws when there
    /// is no document. The parse proc and all workers call this first.
    /// </summary>
    private genrap.odl.intf.types.query.RSQueryArgs getRSQueryArgs() {
        genrap.logic.intf.appliers.Document doc;
        genrap.odl.intf.types.query.RSQueryArgs queryArgs;
        doc = ((genrap.logic.intf.appliers.DocumentOption) this.docM.get()).tryGetDocument();
        if ((doc == null)) 
        {
            throw ocean.common.Err.err();
        } // end if
        queryArgs = doc.getQueryArgs();
        return queryArgs;
    }
    
    /// <summary>
    /// Resolves the current schema from docM through ODDLHelper's value accessor. The workers and
    /// the parse proc pass it to ODDLParamHelper.
    /// </summary>
    private genrap.odl.intf.types.erschema.ODDLSchema getOddlSchema() {
        genrap.odl.intf.types.erschema.ODDLSchema schema;
        schema = genrap.ui.appLogic.helpers.ODDLHelper.getODDLValue((genrap.logic.intf.appliers.DocumentOption) this.docM.get()).getSchema().getSchema();
        return schema;
    }
    
    /// <summary>
    /// Display names used in combo labels, built from the schema kept in state through
    /// UFNHelpers.getEnhancedUFNames.
    /// </summary>
    private genrap.ufn.intf.types.UFNames getUFNames() {
        genrap.ui.appLogic.mgrs.types.OddlToolbarState state;
        genrap.ufn.intf.types.UFNames ufNames;
        state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) this.stateSM.get();
        ufNames = UFNHelpers.getEnhancedUFNames(state.getUfSchema());
        return ufNames;
    }
    
    /// <summary>
    /// Returns an ArgNamesDict holding the single argument named by argName, starting from EMPTY.
    /// The workers pass the selected param's key.
    /// </summary>
    private genrap.logic.intf.types.ArgNamesDict getArgsNotToUpdate(string argName) {
        genrap.logic.intf.types.ArgNamesDict argsNotToUpdate;
        argsNotToUpdate = genrap.logic.intf.types.ArgNamesDict.EMPTY.put(genrap.logic.intf.types.ArgName.create(argName));
        return argsNotToUpdate;
    }
    
    /// <summary>
    /// Records a fetch error in the server state. An online state is replaced by an online state
    /// whose status is an "other" server error carrying the message. Retrieving, offline and
    /// no-data-source states are kept unchanged but still written back through setOddlState. Any
    /// other variant throws.
    /// </summary>
    private static genrap.logic.intf.appliers.ServerState setError(genrap.logic.intf.appliers.ServerState sState, string error) {
        genrap.logic.intf.appliers.ODDLState state;
        genrap.logic.intf.appliers.OperationStatus status;
        state = sState.getOddlState();
        if (state.isOnline()) 
        {
            status = genrap.logic.intf.appliers.OperationStatus.createError(genrap.odl.intf.types.server.SetServerError.createOther(error));
            state = genrap.logic.intf.appliers.ODDLState.createOnline(status);
        }
        else if ((state.isRetrieving() || state.isOffline()) || state.isNoDataSource())
        {
        }
        else
        {
            throw ocean.common.Err.errM(state);
        } // end if-else if
        return sState.setOddlState(state);
    }
    
    /// <summary>
    /// Derives the enabled flag from state. The result is FALSE with null params, FALSE when
    /// offline, without a data source or while retrieving, and FALSE when online with zero params.
    /// It is TRUE only when online with at least one param. Any other ODDL state throws.
    /// </summary>
    public class EnabledFilter : ocean.models.Filter
    {
        
        private OddlToolbarMgr owner;
        
        public EnabledFilter(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        /// <summary>
        /// Example: online with params A,B gives TRUE; the same params while retrieving give FALSE.
        /// </summary>
        public virtual object filter(object o) {
            genrap.ui.appLogic.mgrs.types.OddlToolbarState state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) o;
            genrap.reportschema.document.RSEntityParams @params = state.tryGetParams();
            object enabled;
            if ((@params == null)) 
            {
                enabled = java.lang.Boolean.FALSE;
            }
            else
            {
                genrap.logic.intf.appliers.ODDLState oddlState = state.getServerState().getOddlState();
                if (oddlState.isOffline() || oddlState.isNoDataSource() || oddlState.isRetrieving()) 
                {
                    enabled = java.lang.Boolean.FALSE;
                }
                else if (oddlState.isOnline()) 
                {
                    if (@params.size() == 0) 
                    {
                        enabled = java.lang.Boolean.FALSE;
                    }
                    else
                    {
                        enabled = java.lang.Boolean.TRUE;
                    }
                }
                else
                {
                    throw ocean.common.Err.errM(oddlState);
                } // end if-else
            } // end if-else
            return enabled;
        }
    }
    
    /// <summary>
    /// Exposes the selected ParamOption for the combo box's selection model.
    /// </summary>
    public class SelQParamFilter : ocean.models.Filter
    {
        
        private OddlToolbarMgr owner;
        
        public SelQParamFilter(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual object filter(object o) {
            genrap.ui.appLogic.mgrs.types.OddlToolbarState state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) o;
            return state.getSelQParam();
        }
    }
    
    /// <summary>
    /// Setter the combo box calls with the chosen ParamOption; it forwards to setSelQParam, which
    /// also refreshes the key text.
    /// </summary>
    public class SelQParamSetter : ocean.common.ArgProc
    {
        
        private OddlToolbarMgr owner;
        
        public SelQParamSetter(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run(object param) {
            genrap.ui.appLogic.mgrs.types.ParamOption option = (genrap.ui.appLogic.mgrs.types.ParamOption) param;
            this.owner.setSelQParam(option);
        }
    }
    
    /// <summary>
    /// Exposes the key text box string from state.
    /// </summary>
    public class TextBoxFilter : ocean.models.Filter
    {
        
        private OddlToolbarMgr owner;
        
        public TextBoxFilter(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual object filter(object o) {
            genrap.ui.appLogic.mgrs.types.OddlToolbarState state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) o;
            return state.getTextbox();
        }
    }
    
    /// <summary>
    /// Setter the text box calls with its string; it forwards to setTextBox without parsing.
    /// </summary>
    public class TextBoxSetter : ocean.common.ArgProc
    {
        
        private OddlToolbarMgr owner;
        
        public TextBoxSetter(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run(object param) {
            string text = (string) param;
            this.owner.setTextBox(text);
        }
    }
    
    /// <summary>
    /// Listener run on every docM or logicM change. It copies the query args (null without a
    /// document), value, server state, schema and params into the current state. It then repairs
    /// the selection and recomputes the text, and finally stores everything with one set.
    /// </summary>
    public class UpdateStateProc : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public UpdateStateProc(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            genrap.ui.appLogic.mgrs.types.OddlToolbarState state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) this.owner.stateSM.get();
            genrap.logic.intf.appliers.DocumentOption docOption = (genrap.logic.intf.appliers.DocumentOption) this.owner.docM.get();
            // A missing document clears the stored query args, so createTextBoxStr below receives
            // null for them.
            genrap.logic.intf.appliers.Document doc = docOption.tryGetDocument();
            if ((doc != null)) 
            {
                state = state.setQueryArgs(doc.getQueryArgs());
            }
            else
            {
                state = state.setQueryArgs((genrap.odl.intf.types.query.RSQueryArgs) null);
            } // end if-else
            state = state.setOddlVaule(docOption.getStore().getOddlValue());
            state = state.setServerState(docOption.getStore().getServerState());
            genrap.logic.intf.appliers.ExtLogic extLogic = (genrap.logic.intf.appliers.ExtLogic) this.owner.logicM.get();
            genrap.logic.intf.appliers.LogicOption logicOption = extLogic.getLogicOption();
            state = state.setUfSchema(extLogic.getUfs());
            genrap.reportschema.document.RSEntityParams @params;
            // Same logic-option branching as createState: no logic gives null params, and an
            // unknown variant throws.
            if (logicOption.isNone()) 
            {
                @params = null;
            }
            else if (logicOption.isLogic()) 
            {
                @params = logicOption.asLogic().getRs().getEntityParams();
            }
            else
            {
                throw ocean.common.Err.errM(logicOption);
            } // end if-else
            state = state.setParams(@params);
            // The selection must be repaired before the text is computed, because createTextBoxStr
            // uses the selection's key and entity.
            state = OddlToolbarMgr.setSelQParamFromLogic(state);
            // Recomputing the text here overwrites anything typed but not yet parsed with the
            // string derived from the new query args.
            string text = OddlToolbarMgr.createTextBoxStr(state.tryGetQueryArgs(), state.getOddlVaule(), state.getSelQParam());
            state = state.setTextbox(text);
            this.owner.stateSM.set(state);
        }
    }
    
    /// <summary>
    /// Produces the combo box items: an empty array when params are null, otherwise one ParamOption
    /// per params entry in getAll order.
    /// </summary>
    public class ParamsFilter : ocean.models.Filter
    {
        
        private OddlToolbarMgr owner;
        
        public ParamsFilter(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual object filter(object o) {
            genrap.ui.appLogic.mgrs.types.OddlToolbarState state = (genrap.ui.appLogic.mgrs.types.OddlToolbarState) o;
            genrap.reportschema.document.RSEntityParams @params = state.tryGetParams();
            object items;
            if ((@params == null)) 
            {
                items = new genrap.reportschema.document.RSEntityParams.Entry[0];
            }
            else
            {
                genrap.reportschema.document.RSEntityParams.Entry[] entries = @params.getAll();
                genrap.ui.appLogic.mgrs.types.ParamOption[] options = new genrap.ui.appLogic.mgrs.types.ParamOption[entries.Length];
                for (int i = 0; i < entries.Length; i++) 
                {
                    genrap.reportschema.document.RSEntityParams.Entry entry = entries[i];
                    ocean.common.Err.errN(entry);
                    options[i] = OddlToolbarMgr.paramFromEntry(entry);
                }
                items = options;
            } // end if-else
            return items;
        }
    }
    
    /// <summary>
    /// Turns a ParamOption into a combo box row. Nothing selected gives an empty label. A param
    /// gives "Title (entity name)", with the entity name resolved from the param's ref through the
    /// names built in getUFNames. Any other variant throws.
    /// </summary>
    public class ParamListFilter : genrap.ui.compLib.@base.ListFilter
    {
        
        private OddlToolbarMgr owner;
        
        public ParamListFilter(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual genrap.ui.compLib.types.ListItem convert(object o) {
            genrap.ui.appLogic.mgrs.types.ParamOption option = (genrap.ui.appLogic.mgrs.types.ParamOption) o;
            genrap.ui.compLib.types.ListItem item;
            if (option.isNone()) 
            {
                item = genrap.ui.compLib.types.ListItem.create("", (string) null, (string) null, (java.lang.Integer) null);
            }
            else if (option.isParam()) 
            {
                // Example: a param titled Customer whose ref resolves to CUST gives the label
                // "Customer (CUST)".
                string label = option.asParam().getParam().getTitle() + " (" + UFNFactory.create().getEntityUFName(this.owner.getUFNames(), option.asParam().getParam().getRef()) + ")";
                item = genrap.ui.compLib.types.ListItem.create(label, (string) null, (string) null, (java.lang.Integer) null);
            }
            else
            {
                throw ocean.common.Err.errM(option);
            } // end if-else
            return item;
        }
    }
    
    /// <summary>
    /// Turns the typed key into query args. It combines the current query args, the selected entry,
    /// the text box string and the schema in ODDLParamHelper. Args are passed to docMM.setODDLArgs,
    /// an error is shown in a message box, and not-found does nothing. getParamsEntry throws if
    /// nothing is selected.
    /// </summary>
    public class ParseRecordProc : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public ParseRecordProc(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            // Reads the text through a new getTextBoxM model instead of the state field.
            genrap.ui.appLogic.helpers.types.RSQueryArgsOrError argsOrError = genrap.ui.appLogic.helpers.ODDLParamHelper.getSpecifiedRSQueryArgs(this.owner.getRSQueryArgs(), this.owner.getParamsEntry(), (string) this.owner.getTextBoxM().get(), this.owner.getOddlSchema(), this.owner.dictionary);
            if (argsOrError.isArgs()) 
            {
                this.owner.docMM.setODDLArgs(argsOrError.asArgs());
            }
            else if (argsOrError.isError()) 
            {
                // The message box uses the localized error caption, shows the helper's error text
                // through a ConstModel, and offers only OK.
                genrap.ui.appLogic.dialogs.MsgBox.show(this.owner.parentComp, this.owner.cFactory, genrap.ui.appLogic.dialogs.MsgBoxIcon.createERROR(), this.owner.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()), new ocean.models.ConstModel((object) argsOrError.asError()), genrap.ui.appLogic.dialogs.ButtonsConsts.OK, genrap.ui.appLogic.dialogs.MsgBoxButton.createOK(), this.owner.dictionary);
            }
            else if (!argsOrError.isNotFound()) 
            {
                throw ocean.common.Err.errM(argsOrError);
            } // end if-else
        }
    }
    
    /// <summary>
    /// Button proc for "first": posts firstRecordProc to procQueue and returns.
    /// </summary>
    public class FirstActionProc : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public FirstActionProc(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            this.owner.procQueue.postProc(this.owner.firstRecordProc);
        }
    }
    
    /// <summary>
    /// Button proc for "previous": posts previousRecordProc to procQueue.
    /// </summary>
    public class PreviousActionProc : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public PreviousActionProc(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            this.owner.procQueue.postProc(this.owner.previousRecordProc);
        }
    }
    
    /// <summary>
    /// Button proc for "next": posts nextRecordProc to procQueue.
    /// </summary>
    public class NextActionProc : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public NextActionProc(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            this.owner.procQueue.postProc(this.owner.nextRecordProc);
        }
    }
    
    /// <summary>
    /// Button proc for "last": posts lastRecordProc to procQueue.
    /// </summary>
    public class LastActionProc : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public LastActionProc(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            this.owner.procQueue.postProc(this.owner.lastRecordProc);
        }
    }
    
    /// <summary>
    /// Fetches the first record's query args through the data source while the status bar shows the
    /// retrieving message. Args are passed to docMM together with the selected key as the argument
    /// not to update. Not-found leaves everything unchanged. An error marks the server state and
    /// opens the failure dialog.
    /// </summary>
    public class FirstRecordWorker : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public FirstRecordWorker(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            genrap.ui.appLogic.intf.StatusBarOperationInstance operation = this.owner.statOper.getNewInstance();
            operation.setOperationInfo((string) this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getRetrievingData()).get());
            // getRSQueryArgs and getParamsEntry are evaluated before the helper call, so a missing
            // document or an empty selection throws here.
            genrap.ui.appLogic.helpers.types.RSQueryArgsOrError argsOrError = genrap.ui.appLogic.helpers.ODDLParamHelper.getFirstRSQueryArgs(this.owner.getRSQueryArgs(), this.owner.getParamsEntry(), this.owner.getOddlSchema(), this.owner.dataSource, this.owner.dictionary);
            // The status operation is ended before branching, so the status bar is cleared before
            // the dialog opens.
            operation.setOperationDone();
            if (argsOrError.isArgs()) 
            {
                // getParamsEntry is read again here. A state change that happened during the fetch
                // can give a different key from the one used for the lookup.
                this.owner.docMM.setODDLArgsAndArgsNotToUpdate(argsOrError.asArgs(), this.owner.getArgsNotToUpdate(this.owner.getParamsEntry().key));
            }
            else if (argsOrError.isNotFound()) 
            {
            }
            else if (argsOrError.isError()) 
            {
                // The server state comes from the stateSM snapshot, goes through setError, and is
                // written back through docMM, which can make docM notify UpdateStateProc.
                genrap.logic.intf.appliers.ServerState serverState = this.owner.getServerState();
                serverState = OddlToolbarMgr.setError(serverState, argsOrError.asError());
                this.owner.docMM.setServerState(serverState);
                this.owner.dialog.show(this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getFailureCaption()), this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getErrorRetrievingData()));
            }
            else
            {
                throw ocean.common.Err.errM(argsOrError);
            } // end if-else
        }
    }
    
    /// <summary>
    /// Same flow as FirstRecordWorker, but the lookup uses ODDLParamHelper.getPreviousRSQueryArgs
    /// to move one record back from the current query args.
    /// </summary>
    public class PreviousRecordWorker : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public PreviousRecordWorker(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            genrap.ui.appLogic.intf.StatusBarOperationInstance operation = this.owner.statOper.getNewInstance();
            operation.setOperationInfo((string) this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getRetrievingData()).get());
            genrap.ui.appLogic.helpers.types.RSQueryArgsOrError argsOrError = genrap.ui.appLogic.helpers.ODDLParamHelper.getPreviousRSQueryArgs(this.owner.getRSQueryArgs(), this.owner.getParamsEntry(), this.owner.getOddlSchema(), this.owner.dataSource, this.owner.dictionary);
            operation.setOperationDone();
            if (argsOrError.isArgs()) 
            {
                // A successful lookup replaces the ODDL arguments and marks the selected key as
                // the argument docMM should not update.
                this.owner.docMM.setODDLArgsAndArgsNotToUpdate(argsOrError.asArgs(), this.owner.getArgsNotToUpdate(this.owner.getParamsEntry().key));
            }
            else if (argsOrError.isNotFound()) 
            {
            }
            else if (argsOrError.isError()) 
            {
                // On error, an online server state gets the helper's message as an "other" error
                // status before the failure dialog opens.
                genrap.logic.intf.appliers.ServerState serverState = this.owner.getServerState();
                serverState = OddlToolbarMgr.setError(serverState, argsOrError.asError());
                this.owner.docMM.setServerState(serverState);
                this.owner.dialog.show(this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getFailureCaption()), this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getErrorRetrievingData()));
            }
            else
            {
                throw ocean.common.Err.errM(argsOrError);
            } // end if-else
        }
    }
    
    /// <summary>
    /// Same flow as FirstRecordWorker, but the lookup uses ODDLParamHelper.getNextRSQueryArgs to
    /// move one record forward.
    /// </summary>
    public class NextRecordWorker : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public NextRecordWorker(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            genrap.ui.appLogic.intf.StatusBarOperationInstance operation = this.owner.statOper.getNewInstance();
            operation.setOperationInfo((string) this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getRetrievingData()).get());
            genrap.ui.appLogic.helpers.types.RSQueryArgsOrError argsOrError = genrap.ui.appLogic.helpers.ODDLParamHelper.getNextRSQueryArgs(this.owner.getRSQueryArgs(), this.owner.getParamsEntry(), this.owner.getOddlSchema(), this.owner.dataSource, this.owner.dictionary);
            operation.setOperationDone();
            if (argsOrError.isArgs()) 
            {
                // The key passed as not to update is taken from the selection at the moment the
                // result arrives.
                this.owner.docMM.setODDLArgsAndArgsNotToUpdate(argsOrError.asArgs(), this.owner.getArgsNotToUpdate(this.owner.getParamsEntry().key));
            }
            else if (argsOrError.isNotFound()) 
            {
            }
            else if (argsOrError.isError()) 
            {
                // The error is recorded in the server state first, and the dialog is shown
                // afterwards.
                genrap.logic.intf.appliers.ServerState serverState = this.owner.getServerState();
                serverState = OddlToolbarMgr.setError(serverState, argsOrError.asError());
                this.owner.docMM.setServerState(serverState);
                this.owner.dialog.show(this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getFailureCaption()), this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getErrorRetrievingData()));
            }
            else
            {
                throw ocean.common.Err.errM(argsOrError);
            } // end if-else
        }
    }
    
    /// <summary>
    /// Same flow as FirstRecordWorker, but the lookup uses ODDLParamHelper.getLastRSQueryArgs to
    /// jump to the final record.
    /// </summary>
    public class LastRecordWorker : ocean.common.Proc
    {
        
        private OddlToolbarMgr owner;
        
        public LastRecordWorker(OddlToolbarMgr owner) {
            this.owner = owner;
        }
        
        public virtual void run() {
            genrap.ui.appLogic.intf.StatusBarOperationInstance operation = this.owner.statOper.getNewInstance();
            operation.setOperationInfo((string) this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getRetrievingData()).get());
            genrap.ui.appLogic.helpers.types.RSQueryArgsOrError argsOrError = genrap.ui.appLogic.helpers.ODDLParamHelper.getLastRSQueryArgs(this.owner.getRSQueryArgs(), this.owner.getParamsEntry(), this.owner.getOddlSchema(), this.owner.dataSource, this.owner.dictionary);
            operation.setOperationDone();
            if (argsOrError.isArgs()) 
            {
                // As in the other workers, an args result goes to setODDLArgsAndArgsNotToUpdate
                // rather than setODDLArgs, which the parse proc uses.
                this.owner.docMM.setODDLArgsAndArgsNotToUpdate(argsOrError.asArgs(), this.owner.getArgsNotToUpdate(this.owner.getParamsEntry().key));
            }
            else if (argsOrError.isNotFound()) 
            {
            }
            else if (argsOrError.isError()) 
            {
                // Retrieving, offline and no-data-source server states pass through setError
                // unchanged, but they are still written back and the dialog still opens.
                genrap.logic.intf.appliers.ServerState serverState = this.owner.getServerState();
                serverState = OddlToolbarMgr.setError(serverState, argsOrError.asError());
                this.owner.docMM.setServerState(serverState);
                this.owner.dialog.show(this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getFailureCaption()), this.owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getErrorRetrievingData()));
            }
            else
            {
                // Any result that is not args, not-found or error throws through Err.errM.
                throw ocean.common.Err.errM(argsOrError);
            } // end if-else
        }
    }
}
}
