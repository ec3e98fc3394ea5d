/*
 * Turns actions on a schema tree component, such as paste, remove, rename, properties, folders,
 * parameters, unions and filtering, into calls on a UFCompHandler after checking the current
 * selection and what may be edited. UFSMgr derives several models from the component state model:
 * the selected tree data, the UI tree view with its selection, and the search text. Each public
 * action proc is a small inner class that holds the manager and, when run, calls one private do
 * method. That method reads the selection, applies the user-mode, read-only-schema and
 * read-only-parameters checks, then calls the handler or shows a dialog. The tree view filter
 * shares a conversion cache with the manager through two fields that are written together.
 */
namespace genrap.ui.appLogic.ufscomp {
    
    
    /// <summary>
    /// Each public action proc is built once in the constructor and reads the selection and flags
    /// only when run. The same proc object therefore stays usable as the component state, the
    /// configuration and the enabled flag change.
    /// </summary>
    public class UFSMgr {
        
        /// <summary>
        /// Source model whose value is cast to UFSCompState. treeM, ufsSelM, selectionM and
        /// ufsNamesPatternM are all derived from it, and getODDL reads the ODDL value from it
        /// directly.
        /// </summary>
        private readonly ocean.models.Model ufsCompM;
        /// <summary>
        /// Its value is cast to ExtLogic and read only by getUFS. getUFS feeds the clipboard build
        /// through getUFSchema and the property list for the tree options dialog through
        /// getUFNames.
        /// </summary>
        private readonly ocean.models.Model logicM;
        /// <summary>
        /// Passed unchanged into the clipboard build in tryGetClipboard and read nowhere else here.
        /// </summary>
        private readonly genrap.ui.appLogic.intf.ExpressionIntf func;
        /// <summary>
        /// Every do method that reaches a change ends in a call on this field, made only after the
        /// selection and edit checks described on each method.
        /// </summary>
        private readonly UFCompHandler mm;
        /// <summary>
        /// Used only for filterTree, which receives the typed search pattern from the search box or
        /// the empty string from the clear action.
        /// </summary>
        private readonly genrap.logic.intf.appliers.UFSCompCmd.MMIntf ufsCompMM;
        /// <summary>
        /// Builds the search text box and is handed to the removal message box and to both option
        /// dialogs.
        /// </summary>
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        /// <summary>
        /// Parent passed to the removal message box and to both option dialogs.
        /// </summary>
        private readonly genrap.ui.framework.ParentComp parentComp;
        /// <summary>
        /// Supplies the texts of the removal question and of the warning title, and is passed on to
        /// the dialogs.
        /// </summary>
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Read only when showing the filter configuration dialog, which receives it as an
        /// argument.
        /// </summary>
        private readonly ocean.common.ProcDispatcher uiThread;
        
        /// <summary>
        /// UI-side multi-selection, read only by getSelected to word the removal question. The
        /// actions themselves work from ufsSelM.
        /// </summary>
        private readonly ocean.models.Model selectionM;
        
        /// <summary>
        /// Yields a MultiSelTreeView built by TreeFilter. getSelected looks up the single selected
        /// pointer in its nodes to get the text shown in the removal question.
        /// </summary>
        private readonly ocean.models.Model treeM;
        
        /// <summary>
        /// Selected UFTreeDatas after SelectionFilter has dropped stale pointers. This is the
        /// common input of every selection-based action, both the single-element ones and the
        /// multi-selection ones.
        /// </summary>
        private readonly ocean.models.Model ufsSelM;
        
        /// <summary>
        /// Holds a java.lang.Boolean. When it is false, tryGetClipboard returns null and no paste
        /// reaches the handler.
        /// </summary>
        private readonly ocean.models.Model enabledM;
        
        /// <summary>
        /// Its value is cast to UFSCompConfig. getMelvoRoIntf rebuilds the interface from it on
        /// every call, so the read-only-schema, confirm-remove and default-format flags always
        /// follow the current configuration.
        /// </summary>
        private readonly ocean.models.Model ufsConfigM;
        
        /// <summary>
        /// Receives the new LorveNors options from the tree options dialog, and only when they
        /// differ from the configured ones.
        /// </summary>
        private readonly ocean.common.ArgProc optionsMM;
        
        /// <summary>
        /// When true, canEditSchema returns false and the new-folder and move-to-folder actions do
        /// nothing. It is also passed to the filter configuration dialog.
        /// </summary>
        private readonly bool userMode;
        
        /// <summary>
        /// Run after a paste reaches the handler and at no other point.
        /// </summary>
        private readonly ocean.common.Proc focusTransfer;
        
        /// <summary>
        /// Search text model shown in the box that createSearchBox builds. It is created first in
        /// the constructor because it needs only ufsCompM.
        /// </summary>
        private readonly ocean.models.Model ufsNamesPatternM;
        
        /// <summary>
        /// Current filter configuration. It is read before the filter dialog opens so that an
        /// unchanged result is not applied.
        /// </summary>
        private readonly ocean.models.Model ufsFilterConfM;
        
        /// <summary>
        /// Receives the filter configuration chosen in the filter dialog, through
        /// doSetFilterTreeConf.
        /// </summary>
        private readonly ocean.common.ArgProc filterOptionsMM;
        
        /// <summary>
        /// Runs doUnion. The handler receives a union only when every selected element is a valid
        /// entity.
        /// </summary>
        public readonly ocean.common.Proc addUnionEntActionProc;
        
        /// <summary>
        /// Runs doPaste with special set to false.
        /// </summary>
        public readonly ocean.common.Proc pasteActionProc;
        
        /// <summary>
        /// Runs doPaste with special set to true. The flag reaches both the clipboard build and the
        /// handler.
        /// </summary>
        public readonly ocean.common.Proc specialPasteActionProc;
        
        /// <summary>
        /// Opens the working mode dialog over the configured LorveNors options and the property
        /// names from getAllProperties.
        /// </summary>
        public readonly ocean.common.Proc showTreeOptionsActionProc;
        
        /// <summary>
        /// Runs doAutoAddUFNames over the nameable part of the whole selection.
        /// </summary>
        public readonly ocean.common.Proc autoAddUFNamesActionProc;
        
        /// <summary>
        /// Runs doChangeUFName, which renames a schema element or a folder when exactly one is
        /// selected.
        /// </summary>
        public readonly ocean.common.Proc editUFNameActionProc;
        
        /// <summary>
        /// Runs doAddUFExpr for a single selected valid entity.
        /// </summary>
        public readonly ocean.common.Proc addUFExprActionProc;
        
        /// <summary>
        /// Runs doAddUserDefRel for a single selected valid entity or function.
        /// </summary>
        public readonly ocean.common.Proc addUserDefRelActionProc;
        
        /// <summary>
        /// Runs doEditUFFormat for a single selected schema element, valid or not.
        /// </summary>
        public readonly ocean.common.Proc editUFFormatActionProc;
        
        /// <summary>
        /// Runs doEditUFFields for a single selected valid entity or function.
        /// </summary>
        public readonly ocean.common.Proc editEntityUFFieldsActionProc;
        
        /// <summary>
        /// Runs doAddOddlParam. It always calls the handler, with null when there is no usable
        /// entity.
        /// </summary>
        public readonly ocean.common.Proc addOddlParamActionProc;
        
        /// <summary>
        /// Runs doSetPrimaryKeysProc, which handles an entity directly and falls back to a function
        /// dialog.
        /// </summary>
        public readonly ocean.common.Proc setPrimaryKeysActionProc;
        
        /// <summary>
        /// Runs doRemove: it collects, confirms, then removes.
        /// </summary>
        public readonly ocean.common.Proc removeActionProc;
        
        /// <summary>
        /// Runs doEditProperties, which picks an editor by the selected kind.
        /// </summary>
        public readonly ocean.common.Proc propertiesActionProc;
        
        /// <summary>
        /// Runs doAddFilterEnt for a single selected valid entity.
        /// </summary>
        public readonly ocean.common.Proc addFilterEntActionProc;
        
        /// <summary>
        /// Runs doMoveToFolder. It does nothing in user mode or with a read-only schema.
        /// </summary>
        public readonly ocean.common.Proc moveToFolderActionProc;
        
        /// <summary>
        /// Runs doNewFolder under the entity of the single selected entity or link.
        /// </summary>
        public readonly ocean.common.Proc newFolderActionProc;
        
        /// <summary>
        /// Opens the filter configuration dialog and applies a changed result through
        /// filterOptionsMM.
        /// </summary>
        public readonly ocean.common.Proc showTreeFilterOptionsActionProc;
        
        /// <summary>
        /// Sends the empty pattern to filterTree.
        /// </summary>
        public readonly ocean.common.Proc clearFilterTextActionProc;
        
        /// <summary>
        /// Last logic node tree converted by TreeFilter. It is null until the first read of treeM,
        /// which always forces a conversion.
        /// </summary>
        private genrap.ufscomp.types.TreeViewNodes logicNodesOrNull;
        
        /// <summary>
        /// UI-side conversion of logicNodesOrNull. It is reused while the logic nodes compare equal
        /// through eq.
        /// </summary>
        private genrap.ui.compLib.types.TreeViewNodes nodesOrNull;
        
        /// <summary>
        /// When true, removing any parameter gives CantRemove and entity parameters open no editor.
        /// Value parameters still open their editor.
        /// </summary>
        private readonly bool readOnlyParamsMode;
        
        /// <summary>
        /// Only stores the arguments and builds the derived models and procs. No proc runs and no
        /// model is read here, so procs and filters capture this and read the fields later.
        /// </summary>
        public UFSMgr(ocean.models.Model ufsCompM, genrap.logic.intf.appliers.UFSCompCmd.MMIntf ufsCompMM, ocean.models.Model logicM, ocean.models.Model enabled, genrap.ui.appLogic.intf.ExpressionIntf func, genrap.ui.compLib.@base.CompsFactory factory, genrap.ui.framework.ParentComp parentComp, UFCompHandler compMM, genrap.ui.lang.Dictionary dictionary, bool userMode, bool readOnlyParamsMode, ocean.models.Model configM, ocean.common.ArgProc optionsMM, ocean.common.Proc focusTransfer, ocean.models.Model ufsFilterConfM, ocean.common.ArgProc filterOptionsMM, ocean.common.ProcDispatcher uiThread) {
            this.ufsCompM = ufsCompM;
            // Created first because it only needs ufsCompM.
            this.ufsNamesPatternM = this.createUfsNamesPatternM();
            this.logicM = logicM;
            this.func = func;
            this.enabledM = enabled;
            this.cFactory = factory;
            this.parentComp = parentComp;
            this.mm = compMM;
            this.ufsCompMM = ufsCompMM;
            this.dictionary = dictionary;
            this.userMode = userMode;
            this.readOnlyParamsMode = readOnlyParamsMode;
            this.ufsConfigM = configM;
            this.optionsMM = optionsMM;
            this.uiThread = uiThread;
            this.ufsFilterConfM = ufsFilterConfM;
            this.filterOptionsMM = filterOptionsMM;
            // TreeFilter reads and writes logicNodesOrNull and nodesOrNull on this instance. Both
            // start null, so the first read of treeM converts the nodes.
            this.treeM = this.createTreeM(ufsCompM);
            // The UI selection model comes from a shared helper. It is read only when the removal
            // question is worded.
            this.selectionM = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelpers.createSelectionM(ufsCompM);
            // Built by a static method because SelectionFilter needs no instance state.
            this.ufsSelM = UFSMgr.createUFSSelM(ufsCompM);
            this.pasteActionProc = this.createPasteActionProc();
            this.specialPasteActionProc = this.createSpecialPasteActionProc();
            this.showTreeOptionsActionProc = this.createShowTreeOptionsActionProc();
            this.autoAddUFNamesActionProc = this.createAutoAddUFNamesActionProc();
            this.editUFNameActionProc = this.createEditUFNameActionProc();
            this.addUFExprActionProc = this.createAddUFExprActionProc();
            this.addUserDefRelActionProc = this.createAddUserDefRelActionProc();
            this.editUFFormatActionProc = this.createEditUFFormatActionProc();
            this.editEntityUFFieldsActionProc = this.createEditUFFieldsActionProc();
            this.addOddlParamActionProc = this.createAddOddlParamActionProc();
            this.setPrimaryKeysActionProc = this.createSetPrimaryKeysActionProc();
            this.removeActionProc = this.createRemoveActionProc();
            this.propertiesActionProc = this.createPropertiesActionProc();
            this.addFilterEntActionProc = this.createFilterEntActionProc();
            this.newFolderActionProc = this.createNewFolderActionProc();
            this.moveToFolderActionProc = this.createMoveToFolderActionProc();
            this.addUnionEntActionProc = this.createUnionEntActionProc();
            // Assigned after the action procs are created. They read it only when run, so the
            // order does not matter at construction time.
            this.focusTransfer = focusTransfer;
            this.showTreeFilterOptionsActionProc = this.createShowTreeFilterOptionsActionProc();
            this.clearFilterTextActionProc = this.createClearFilterTextActionProc();
        }
        
        /// <summary>
        /// Forwards the search text to the component logic. The clear action passes an empty
        /// pattern.
        /// </summary>
        private void filterTreeView(string pattern) {
            this.doFilterTree(pattern);
        }
        
        /// <summary>
        /// Reached only from the filter options dialog, and only after a confirmed and changed
        /// configuration.
        /// </summary>
        private void setFilterTreeConf(genrap.melvoro.types.UFSFilterConfig filter) {
            this.doSetFilterTreeConf(filter);
        }
        
        /// <summary>
        /// Passes the pattern to ufsCompMM unchanged. An empty string comes from the clear action.
        /// </summary>
        private void doFilterTree(string pattern) {
            this.ufsCompMM.filterTree(pattern);
        }
        
        /// <summary>
        /// Hands the configuration to filterOptionsMM. The manager keeps no copy; the next dialog
        /// reads ufsFilterConfM again.
        /// </summary>
        private void doSetFilterTreeConf(genrap.melvoro.types.UFSFilterConfig config) {
            this.filterOptionsMM.run(config);
        }
        
        /// <summary>
        /// Each create method here wraps the manager in one small proc that calls back into a
        /// private do method when run.
        /// </summary>
        private ocean.common.Proc createFilterEntActionProc() {
            return new UFSMgr.FilterEntActionProc(this);
        }
        
        /// <summary>
        /// Acts only when exactly one element is selected and it resolves to a valid entity,
        /// because validOnly is true. In every other case nothing happens.
        /// </summary>
        private void doAddFilterEnt() {
            genrap.odl.intf.types.expr.EntityRef ent = this.tryGetEntitySel(true);
            if ((ent != null)) {
                this.mm.addFilterEnt(ent);
            }
        }
        
        /// <summary>
        /// Enhances the UFS from logicM through UFNHelpers. It is used only to list property names
        /// for the tree options dialog.
        /// </summary>
        private genrap.ufn.intf.types.UFNames getUFNames() {
            return genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.getUFS());
        }
        
        /// <summary>
        /// A state of another type makes the cast throw. Every filter over ufsCompM relies on the
        /// same type.
        /// </summary>
        private genrap.logic.intf.appliers.UFSCompState getUFSCompState() {
            return ((genrap.logic.intf.appliers.UFSCompState)(this.ufsCompM.get()));
        }
        
        /// <summary>
        /// Read by the filter options proc to give the dialog its starting values and to detect an
        /// unchanged result.
        /// </summary>
        private genrap.melvoro.types.UFSFilterConfig getUFSFilterConfig() {
            return ((genrap.melvoro.types.UFSFilterConfig)(this.ufsFilterConfM.get()));
        }
        
        /// <summary>
        /// Reads the current value of logicM on each call, so the schema is never cached here.
        /// </summary>
        private genrap.ufn.intf.types.UFSchema getUFS() {
            return ((genrap.logic.intf.appliers.ExtLogic)(this.logicM.get())).getUfs();
        }
        
        /// <summary>
        /// Returns null when the document is disabled or the selection holds invalid elements, and
        /// in that case nothing is pasted.
        /// </summary>
        private genrap.reportschema.clipboard.RSClipboard tryGetClipboard(bool special) {
            // The enabled check comes before any selection work, so a disabled document never
            // builds a clipboard.
            if ((this.getEnabledDocument() == false)) {
                return null;
            }
            genrap.ufscomp.types.UFTreeDatas selection = ((genrap.ufscomp.types.UFTreeDatas)(this.ufsSelM.get()));
            // Any invalid element in the selection refuses the whole paste instead of pasting the
            // valid part.
            if ((genrap.ufscomp.helpers.UFSTreeFunc.hasValidOnly(selection) == false)) {
                return null;
            }
            // The ER schema is fetched once and passed both as the schema and, through getRels, as
            // its relations.
            genrap.odl.intf.types.erschema.ERSchema erSchema = this.getERSchema();
            // The default-expression-format flag is read from the current configuration at the
            // moment of the paste.
            return genrap.ui.appLogic.ufscomp.ufstree.UFSHelpers.tryGetClipboard(special, this.getMelvoRoIntf().getUseDefaultExprFormat(), erSchema, this.getUFSchema(), this.func, erSchema.getRels(), selection, this.ufsConfigM);
        }
        
        /// <summary>
        /// Unboxes the java.lang.Boolean held by enabledM. A value of another type makes the cast
        /// throw.
        /// </summary>
        private bool getEnabledDocument() {
            return ((java.lang.Boolean)(this.enabledM.get())).booleanValue();
        }
        
        /// <summary>
        /// Extracts the ER schema from the ODDL value of the current component state.
        /// </summary>
        private genrap.odl.intf.types.erschema.ERSchema getERSchema() {
            return genrap.ui.appLogic.helpers.ODDLHelper.getERSchema(this.getODDL());
        }
        
        /// <summary>
        /// Returns the same schema as getUFS. It is the name used by the clipboard build.
        /// </summary>
        private genrap.ufn.intf.types.UFSchema getUFSchema() {
            return this.getUFS();
        }
        
        /// <summary>
        /// Reads the ODDL value from ufsCompM at the time of the call. Primary key checks and query
        /// detection use it.
        /// </summary>
        private genrap.logic.intf.appliers.ODDLValue getODDL() {
            return this.getUFSCompState().getOddl();
        }
        
        /// <summary>
        /// Creates a new interface from the current UFSCompConfig on every call. Read-only-schema
        /// and confirm-remove checks therefore reflect the configuration at that moment, even when
        /// it changed since construction.
        /// </summary>
        private genrap.melvoro.intf.MelvoRoIntfFunc getMelvoRoIntf() {
            return genrap.melvoro.factory.MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(((genrap.melvoro.types.UFSCompConfig)(this.ufsConfigM.get())));
        }
        
        /// <summary>
        /// Derives the selected tree data from the component state, after resolving the raw
        /// selection against the current nodes.
        /// </summary>
        private static ocean.models.Model createUFSSelM(ocean.models.Model ufsCompM) {
            // SelectionFilter holds no reference to the manager, which lets a static method build
            // it.
            ocean.models.Filter ufsComdM = new UFSMgr.SelectionFilter();
            return new ocean.models.FilterModel(ufsCompM, ufsComdM);
        }
        
        /// <summary>
        /// Delegates to getTreeModel. The resulting model is stored once in treeM by the
        /// constructor.
        /// </summary>
        private ocean.models.Model createTreeM(ocean.models.Model ufsCompM) {
            return this.getTreeModel(ufsCompM);
        }
        
        private ocean.models.Model getTreeModel(ocean.models.Model ufsCompM) {
            // The filter gets this manager so that it can keep its conversion cache in
            // logicNodesOrNull and nodesOrNull.
            ocean.models.Filter filter = new UFSMgr.TreeFilter(this);
            return new ocean.models.FilterModel(ufsCompM, filter);
        }
        
        /// <summary>
        /// Collects everything removable from the selection and stops before the confirmation
        /// dialog when nothing is left. An empty selection or a blocked selection never asks the
        /// user.
        /// </summary>
        private void doRemove() {
            genrap.ufscomp.types.ElemsToRemove elems = this.getElemsToRemove();
            if ((this.getSize(elems) == 0)) {
                return;
            }
            // A NO answer or a closed dialog returns false, and nothing is passed on for removal.
            if ((this.confirmRemove() != false)) {
                // Receives the full set built by getElemsToRemove. The removal is never split
                // across several calls.
                this.mm.remove(elems);
            }
        }
        
        /// <summary>
        /// Sums the entries across all eight categories. For example, 2 entities, 1 folder and 3
        /// user expressions give 6.
        /// </summary>
        private int getSize(genrap.ufscomp.types.ElemsToRemove elems) {
            int size = ((((((elems.getEnts().size() + elems.getFilterEnts().size()) 
                        + elems.getFolders().size()) 
                        + elems.getFuns().size()) 
                        + elems.getParams().size()) 
                        + elems.getUfsExprs().size()) 
                        + elems.getUserDefRels().size()) 
                        + elems.getUserQueries().size();
            return size;
        }
        
        /// <summary>
        /// Returns the entity parameter name, or null for no key or for a value key. Any other key
        /// kind is treated as an error.
        /// </summary>
        private string tryGetEnityParamName(genrap.logic.intf.types.ODDLParamKey keyOrNull) {
            if ((keyOrNull == null)) {
                return null;
            }
            if (keyOrNull.isValue()) {
                return null;
            }
            if (keyOrNull.isEntity()) {
                return keyOrNull.asEntity();
            }
            throw ocean.common.Err.errM(((object)(keyOrNull)));
        }
        
        /// <summary>
        /// Maps one selected tree element to what removing it means. The result is an element to
        /// remove, None when the kind has nothing removable, or CantRemove when editing is not
        /// allowed. The order of kind checks matters, because the final else throws on any kind not
        /// listed.
        /// </summary>
        private genrap.ufscomp.types.ElemToRemoveOption getElemToRemove(genrap.ufscomp.types.UFTreeData selElem) {
            if (selElem.isEntity()) {
                // Resolved with validOnly false, so entities that are not valid can still be
                // removed. The properties action resolves with true.
                genrap.odl.intf.types.expr.EntityRef entityRef = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntitySel(selElem, false);
                // The entity view is taken before the parameter check because tryAsEntityParamKey
                // works on it, not on the raw tree data.
                genrap.ufscomp.types.SelEntity ent = selElem.asEntity();
                // An entity backed by an entity parameter is removed as that parameter. This check
                // runs before the schema-edit check, so such parameters can be removed even in
                // user mode or with a read-only schema.
                string paramName = this.tryGetEnityParamName(genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntityParamKey(ent));
                if ((paramName != null)) {
                    if (this.readOnlyParamsMode) {
                        return genrap.ufscomp.types.ElemToRemoveOption.createCantRemove();
                    }
                    return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createParam(genrap.ufscomp.types.ParamToRemove.createEntity(paramName)));
                }
                else {
                    // Plain entities fall through to None, not CantRemove, when the schema cannot
                    // be edited or the reference is missing. They are then skipped silently
                    // instead of blocking the selection.
                    if (((entityRef != null) 
                                && (this.canEditSchema() != false))) {
                        // The user-defined-table flag is checked before the filter-entity flag, so
                        // an entity carrying both would be removed as a user query.
                        if (ent.getIsUserDefTable()) {
                            return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createUserQuery(entityRef));
                        }
                        else {
                            if (ent.getIsFilterEntTable()) {
                                return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createFilterEnt(entityRef));
                            }
                            else {
                                return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createEnt(entityRef));
                            }
                        }
                    }
                }
            }
            else {
                // Attributes and links have no removal and reach the None at the end.
                if (selElem.isAttr()) {
                }
                else {
                    if (selElem.isLink()) {
                    }
                    else {
                        // User-defined relations, user expressions and folders report CantRemove
                        // when the schema is not editable, which blocks the whole multi-selection.
                        // Functions in the same situation only yield None.
                        if ((selElem.isUserDefRel() || selElem.isUserLink())) {
                            if ((this.canEditSchema() == false)) {
                                return genrap.ufscomp.types.ElemToRemoveOption.createCantRemove();
                            }
                            // A relation name that cannot be resolved gives None, not CantRemove,
                            // and the rest of the selection still goes ahead.
                            string relName = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsUserDefRel(selElem);
                            if ((relName != null)) {
                                return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createUserDefRel(relName));
                            }
                        }
                        else {
                            if (selElem.isUfExpr()) {
                                if ((this.canEditSchema() == false)) {
                                    return genrap.ufscomp.types.ElemToRemoveOption.createCantRemove();
                                }
                                // The attribute reference is resolved with validOnly false, so
                                // expressions on invalid attributes can still be removed.
                                genrap.ufscomp.types.UFExprData expr = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsUFExpr(selElem);
                                if ((expr != null)) {
                                    genrap.odl.intf.types.erschema.EntityAttrRef attr = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntityAttrRef(expr.getAttrRef(), false);
                                    if ((attr != null)) {
                                        return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createUfExpr(attr));
                                    }
                                }
                            }
                            else {
                                // Functions check editability inside the branch and yield None,
                                // not CantRemove, when the schema is locked.
                                if (selElem.isFun()) {
                                    genrap.ufscomp.types.UFTFunNdLeaf funLeaf = selElem.asFun();
                                    if ((this.canEditSchema() != false)) {
                                        // A user-defined query shows up as a function leaf but is
                                        // removed as a user query keyed by the function name.
                                        // Otherwise it would be treated as an ordinary function.
                                        if (funLeaf.getIsUserDefQuery()) {
                                            // The function name from getFn becomes the entity name
                                            // of the user query, so removal uses the same key as
                                            // creation through editUserQuery.
                                            string funName = funLeaf.getName().getFn();
                                            return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createUserQuery(genrap.odl.intf.types.expr.EntityRef.create(funName)));
                                        }
                                        else {
                                            return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createFunc(funLeaf.getName()));
                                        }
                                    }
                                }
                                else {
                                    // Function packs, function fields, stack values and other
                                    // nodes have no removal and reach the None at the end.
                                    if (selElem.isFunPack()) {
                                    }
                                    else {
                                        if (selElem.isFunField()) {
                                        }
                                        else {
                                            if (selElem.isValueParam()) {
                                                // With read-only parameters a value parameter blocks
                                                // the removal entirely. A parameter kind that has no
                                                // name yields None.
                                                if ((this.readOnlyParamsMode == false)) {
                                                    string paramName = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsParam(selElem.asValueParam().getKind());
                                                    if ((paramName != null)) {
                                                        return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createParam(genrap.ufscomp.types.ParamToRemove.createValue(paramName)));
                                                    }
                                                }
                                                else {
                                                    return genrap.ufscomp.types.ElemToRemoveOption.createCantRemove();
                                                }
                                            }
                                            else {
                                                if (selElem.isStackValue()) {
                                                }
                                                else {
                                                    if (selElem.isOther()) {
                                                    }
                                                    else {
                                                        // Folders are removed as the UFFolder itself and not
                                                        // by name, unlike entities and functions.
                                                        if (selElem.isFolder()) {
                                                            if ((this.canEditSchema() == false)) {
                                                                return genrap.ufscomp.types.ElemToRemoveOption.createCantRemove();
                                                            }
                                                            return genrap.ufscomp.types.ElemToRemoveOption.createElem(genrap.ufscomp.types.ElemToRemove.createFolder(selElem.asFolder()));
                                                        }
                                                        else {
                                                            // Any tree data kind not tested above throws, so a
                                                            // new kind must be added here before it can be
                                                            // selected.
                                                            throw ocean.common.Err.errM(((object)(selElem)));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached by every branch with nothing to remove. Beyond the empty branches, this
            // covers entities whose reference or edit check failed, relations or expressions whose
            // lookup returned null, locked functions and value parameters with no name.
            return genrap.ufscomp.types.ElemToRemoveOption.createNone();
        }
        
        /// <summary>
        /// Walks the resolved selection in order and folds each removable element into a new
        /// immutable ElemsToRemove. Example: with an editable schema, selecting an entity, an
        /// attribute and a folder gives one entity name and one folder, because the attribute
        /// yields None.
        /// </summary>
        private genrap.ufscomp.types.ElemsToRemove getElemsToRemove() {
            // Starts from an empty set for every category; this same object is what a blocked
            // removal returns, which keeps its size at 0.
            genrap.ufscomp.types.ElemsToRemove result = genrap.ufscomp.types.ElemsToRemove.create(genrap.ufscomp.types.ParamsToRemove.EMPTY, genrap.ufscomp.types.StringArray.EMPTY, genrap.ufscomp.types.StringArray.EMPTY, genrap.ufscomp.types.StringArray.EMPTY, genrap.ufscomp.types.StringArray.EMPTY, genrap.odl.intf.types.erschema.EntityAttrRefs.EMPTY, genrap.ufscomp.types.StringArray.EMPTY, genrap.ufn.intf.types.UFFolderArray.EMPTY);
            // elemsToRemove moves forward with each add, while result stays the empty starting
            // value that a blocked removal returns.
            genrap.ufscomp.types.ElemsToRemove elemsToRemove = result;
            // Reads the selection once, so every element is judged against the same state.
            genrap.ufscomp.types.UFTreeDatas datas = ((genrap.ufscomp.types.UFTreeDatas)(this.ufsSelM.get()));
            int i = 0;
            for (
            ; (i < datas.size()); 
            i++) {
                genrap.ufscomp.types.UFTreeData selElem = datas.get(i);
                genrap.ufscomp.types.ElemToRemoveOption elemToRemove = this.getElemToRemove(selElem);
                if (elemToRemove.isElem()) {
                    elemsToRemove = this.addOneElemToRemove(elemsToRemove, elemToRemove.asElem());
                }
                else {
                    if (elemToRemove.isNone()) {
                        // Kinds with nothing to remove (attributes, links, function packs and the
                        // like) are skipped without blocking the rest of a multi-selection.
                        continue;
                    }
                    if (elemToRemove.isCantRemove()) {
                        // A single element the user may not remove cancels the whole removal: the
                        // untouched empty result is returned, so doRemove sees size 0 and does
                        // nothing. Elements already gathered are discarded, never partly removed.
                        return result;
                    }
                    // An option that is neither Elem, None nor CantRemove throws instead of being
                    // skipped.
                    throw ocean.common.Err.errM(((object)(elemToRemove)));
                }
            }
            return elemsToRemove;
        }
        
        /// <summary>
        /// Adds one element to the matching category of an immutable collection and returns the new
        /// instance. Callers must use the returned value. Entity-like elements are stored by entity
        /// name only.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/Error;")]
        private genrap.ufscomp.types.ElemsToRemove addOneElemToRemove(genrap.ufscomp.types.ElemsToRemove elems, genrap.ufscomp.types.ElemToRemove elem) {
            if (elem.isParam()) {
                genrap.ufscomp.types.ParamToRemove param = elem.asParam();
                // Parameters keep the whole ParamToRemove, so entity and value parameters stay
                // apart in the same list.
                elems = elems.setParams(elems.getParams().add(param));
            }
            else {
                if (elem.isUserQuery()) {
                    genrap.odl.intf.types.expr.EntityRef queryRef = elem.asUserQuery();
                    // Stored by entity name only, the same as filter entities and plain entities
                    // below.
                    elems = elems.setUserQueries(elems.getUserQueries().add(queryRef.getEntityName()));
                }
                else {
                    if (elem.isFilterEnt()) {
                        genrap.odl.intf.types.expr.EntityRef entRef = elem.asFilterEnt();
                        elems = elems.setFilterEnts(elems.getFilterEnts().add(entRef.getEntityName()));
                    }
                    else {
                        if (elem.isEnt()) {
                            genrap.odl.intf.types.expr.EntityRef entRef = elem.asEnt();
                            elems = elems.setEnts(elems.getEnts().add(entRef.getEntityName()));
                        }
                        else {
                            if (elem.isUserDefRel()) {
                                string userDefRelName = elem.asUserDefRel();
                                elems = elems.setUserDefRels(elems.getUserDefRels().add(userDefRelName));
                            }
                            else {
                                if (elem.isUfExpr()) {
                                    genrap.odl.intf.types.erschema.EntityAttrRef attrRef = elem.asUfExpr();
                                    elems = elems.setUfsExprs(elems.getUfsExprs().add(attrRef));
                                }
                                else {
                                    if (elem.isFunc()) {
                                        genrap.odl.intf.types.expr.FunctionRef funLeafName = elem.asFunc();
                                        // Functions are stored by the name from getFn alone.
                                        elems = elems.setFuns(elems.getFuns().add(funLeafName.getFn()));
                                    }
                                    else {
                                        if (elem.isFolder()) {
                                            genrap.ufn.intf.types.UFFolder folder = elem.asFolder();
                                            elems = elems.setFolders(elems.getFolders().add(folder));
                                        }
                                        else {
                                            // An element kind not listed above throws.
                                            // getElemToRemove creates only the listed kinds.
                                            throw ocean.common.Err.errM(((object)(elem)));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return elems;
        }
        
        private ocean.common.Proc createSetPrimaryKeysActionProc() {
            return new UFSMgr.SetPrimaryKeysActionProc(this);
        }
        
        private ocean.common.Proc createAddOddlParamActionProc() {
            return new UFSMgr.AddOddlParamActionProc(this);
        }
        
        private ocean.common.Proc createEditUFFieldsActionProc() {
            return new UFSMgr.EditUFFieldsActionProc(this);
        }
        
        private ocean.common.Proc createEditUFFormatActionProc() {
            return new UFSMgr.EditUFFormatActionProc(this);
        }
        
        private ocean.common.Proc createAddUserDefRelActionProc() {
            return new UFSMgr.AddUserDefRelActionProc(this);
        }
        
        private ocean.common.Proc createAddUFExprActionProc() {
            return new UFSMgr.AddUFExprActionProc(this);
        }
        
        private ocean.common.Proc createEditUFNameActionProc() {
            return new UFSMgr.EditUFNameActionProc(this);
        }
        
        private ocean.common.Proc createSpecialPasteActionProc() {
            return new UFSMgr.SpecialPasteActionProc(this);
        }
        
        private ocean.common.Proc createClearFilterTextActionProc() {
            return new UFSMgr.ClearFilterTextActionProc(this);
        }
        
        private ocean.common.Proc createShowTreeFilterOptionsActionProc() {
            return new UFSMgr.ShowTreeFilterOptionsActionProc(this);
        }
        
        private ocean.common.Proc createPasteActionProc() {
            return new UFSMgr.PasteActionProc(this);
        }
        
        private ocean.common.Proc createShowTreeOptionsActionProc() {
            return new UFSMgr.ShowTreeOptionsActionProc(this);
        }
        
        /// <summary>
        /// Collects the names of all properties of the enhanced UFNames, in their order, for the
        /// tree options dialog. With no properties it returns the EMPTY array.
        /// </summary>
        private genrap.melvoro.types.UFPropertyRefArray getAllProperties() {
            genrap.melvoro.types.UFPropertyRefArray result = genrap.melvoro.types.UFPropertyRefArray.EMPTY;
            genrap.ufn.intf.types.UFPropertyArray uufProperties = this.getUFNames().getProperties();
            int i = 0;
            for (
            ; (i < uufProperties.size()); 
            i++) {
                genrap.ufn.intf.types.UFProperty uufProp = uufProperties.get(i);
                // The array is immutable, so result is replaced by the value add returns.
                result = result.add(uufProp.getName());
            }
            return result;
        }
        
        private ocean.common.Proc createAutoAddUFNamesActionProc() {
            return new UFSMgr.AutoAddUFNamesActionProc(this);
        }
        
        /// <summary>
        /// Works on the whole selection, not a single element. An empty selection or one with no
        /// nameable kinds still calls the handler, with an empty set.
        /// </summary>
        private void doAutoAddUFNames() {
            genrap.ufscomp.types.UFTreeDatas selectedDatas = ((genrap.ufscomp.types.UFTreeDatas)(this.ufsSelM.get()));
            genrap.ufscomp.types.UFNameableElems nameableElems = this.getNameableElems(selectedDatas);
            this.mm.autoAddUFNames(nameableElems);
        }
        
        /// <summary>
        /// Folds each selected element through getNameableElem. Example: an entity, a folder and a
        /// function give two elements, because the folder is skipped.
        /// </summary>
        private genrap.ufscomp.types.UFNameableElems getNameableElems(genrap.ufscomp.types.UFTreeDatas datas) {
            genrap.ufscomp.types.UFNameableElems result = genrap.ufscomp.types.UFNameableElems.EMPTY;
            int i = 0;
            for (
            ; (i < datas.size()); 
            i++) {
                genrap.ufscomp.types.UFTreeData data = datas.get(i);
                result = this.getNameableElem(result, data);
            }
            return result;
        }
        
        /// <summary>
        /// Folds each selected element through getMovableToFolderElem. Example: two user
        /// expressions and an entity give two elements.
        /// </summary>
        private genrap.ufscomp.types.UFStorableInFolderElems getMovableToFolderElems(genrap.ufscomp.types.UFTreeDatas datas) {
            genrap.ufscomp.types.UFStorableInFolderElems result = genrap.ufscomp.types.UFStorableInFolderElems.EMPTY;
            int i = 0;
            for (
            ; (i < datas.size()); 
            i++) {
                genrap.ufscomp.types.UFTreeData data = datas.get(i);
                result = this.getMovableToFolderElem(result, data);
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/Error;")]
        private genrap.ufscomp.types.UFNameableElems getNameableElem(genrap.ufscomp.types.UFNameableElems result, genrap.ufscomp.types.UFTreeData r) {
            if (r.isEntity()) {
                genrap.ufscomp.types.UFNameableElems elems = result;
                result = elems.add(genrap.ufscomp.types.UFNameableElem.createEntity(r.asEntity()));
            }
            else {
                if (r.isAttr()) {
                    genrap.ufscomp.types.UFNameableElems elems = result;
                    result = elems.add(genrap.ufscomp.types.UFNameableElem.createAttr(r.asAttr()));
                }
                else {
                    if (r.isLink()) {
                        genrap.ufscomp.types.UFNameableElems elems = result;
                        result = elems.add(genrap.ufscomp.types.UFNameableElem.createLink(r.asLink()));
                    }
                    else {
                        // Relations, user expressions, function fields, parameters, stack values,
                        // other nodes, function packs and folders add nothing.
                        if (((((((((r.isUserLink() 
                                        || r.isUserDefRel()) 
                                        || r.isUfExpr()) 
                                        || r.isFunField()) 
                                        || r.isValueParam()) 
                                        || r.isStackValue()) 
                                        || r.isOther()) 
                                        || r.isFunPack()) 
                                        || r.isFolder())) {
                        }
                        else {
                            if (r.isFun()) {
                                genrap.ufscomp.types.UFNameableElems elems = result;
                                result = elems.add(genrap.ufscomp.types.UFNameableElem.createFun(r.asFun()));
                            }
                            else {
                                throw ocean.common.Err.errM(((object)(r)));
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/Error;")]
        private genrap.ufscomp.types.UFStorableInFolderElems getMovableToFolderElem(genrap.ufscomp.types.UFStorableInFolderElems result, genrap.ufscomp.types.UFTreeData r) {
            if (r.isUfExpr()) {
                genrap.ufscomp.types.UFStorableInFolderElems elems = result;
                // A user expression is stored by its attribute reference, taken from the
                // expression data.
                result = elems.add(genrap.ufscomp.types.UFStorableInFolderElem.createUfExpr(r.asUfExpr().getAttrRef()));
            }
            else {
                if (r.isAttr()) {
                    genrap.ufscomp.types.UFStorableInFolderElems elems = result;
                    result = elems.add(genrap.ufscomp.types.UFStorableInFolderElem.createAttr(r.asAttr()));
                }
                else {
                    // Links are ignored here, and an unlisted kind throws.
                    if (r.isLink()) {
                    }
                    else {
                        // These kinds are skipped. Entities and folders cannot be moved into a
                        // folder here.
                        if ((((((((((r.isUserLink() 
                                        || r.isUserDefRel()) 
                                        || r.isEntity()) 
                                        || r.isFunField()) 
                                        || r.isValueParam()) 
                                        || r.isStackValue()) 
                                        || r.isOther()) 
                                        || r.isFolder()) 
                                        || r.isFunPack()) 
                                        || r.isFun())) {
                        }
                        else {
                            throw ocean.common.Err.errM(((object)(r)));
                        }
                    }
                }
            }
            return result;
        }
        
        private ocean.common.Proc createRemoveActionProc() {
            return new UFSMgr.RemoveActionProc(this);
        }
        
        private ocean.common.Proc createPropertiesActionProc() {
            return new UFSMgr.PropertiesActionProc(this);
        }
        
        private ocean.common.Proc createNewFolderActionProc() {
            return new UFSMgr.NewFolderActionProc(this);
        }
        
        private ocean.common.Proc createMoveToFolderActionProc() {
            return new UFSMgr.MoveToFolderActionProc(this);
        }
        
        private ocean.common.Proc createUnionEntActionProc() {
            return new UFSMgr.UnionEntActionProc(this);
        }
        
        /// <summary>
        /// Focus is moved only after a paste actually happened.
        /// </summary>
        private void doPaste(bool special) {
            // Returns null when the document is disabled or the selection holds invalid elements,
            // and then neither the handler nor the focus change runs.
            genrap.reportschema.clipboard.RSClipboard clip = this.tryGetClipboard(special);
            if ((clip != null)) {
                // The special flag chosen by the proc goes to the handler as well, matching the
                // clipboard that was built with it.
                this.mm.paste(clip, special);
                this.focusTransfer.run();
            }
        }
        
        /// <summary>
        /// Schema elements get their name edited. When the single selected element is not one of
        /// them, a folder gets a folder rename, and anything else is ignored.
        /// </summary>
        private void doChangeUFName() {
            // Resolved with validOnly false, so elements that are not valid can still be renamed.
            genrap.ufn.intf.types.UFSchemaElem elem = this.tryGetUFSchemaElem(false);
            if ((elem == null)) {
                // The selection is read again here. It is null when the number of selected
                // elements is not exactly one.
                genrap.ufscomp.types.UFTreeData oneElem = this.tryGetSelElem();
                if ((oneElem == null)) {
                    return;
                }
                // A single element that is neither a schema element nor a folder is ignored
                // without a message.
                genrap.ufn.intf.types.UFFolder folder = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsFolder(oneElem);
                if ((folder != null)) {
                    this.mm.editFolderName(folder);
                }
            }
            else {
                this.mm.editUFName(elem);
            }
        }
        
        /// <summary>
        /// Needs exactly one selected element that resolves to a valid entity. Any other selection
        /// is ignored.
        /// </summary>
        private void doAddUFExpr() {
            genrap.odl.intf.types.expr.EntityRef ent = this.tryGetEntitySel(true);
            if ((ent != null)) {
                this.mm.addUFExpr(ent);
            }
        }
        
        /// <summary>
        /// A selected valid entity gets its keys set directly. Otherwise a selected function opens
        /// the primary-key dialog, and any other selection does nothing.
        /// </summary>
        private void doSetPrimaryKeysProc() {
            // Resolved with validOnly true. An invalid entity falls through to the function check,
            // which normally finds nothing.
            genrap.odl.intf.types.expr.EntityRef ent = this.tryGetEntitySel(true);
            if ((ent == null)) {
                genrap.ufscomp.types.UFTFunNdLeaf funNode = this.tryGetFunSel();
                if ((funNode == null)) {
                    return;
                }
                // The dialog receives both the function name and the function, so the handler does
                // not need to look it up.
                this.mm.showPrimaryKeyDialog(funNode.getName(), funNode.getFunction());
            }
            else {
                this.mm.setPrimaryKeys(ent.getEntityName());
            }
        }
        
        /// <summary>
        /// Calls addOddlParam even with null, meaning there is no selected valid entity or it has
        /// no primary key. The handler receives null for those cases instead of the call being
        /// skipped.
        /// </summary>
        private void doAddOddlParam() {
            genrap.odl.intf.types.expr.EntityRef ent = this.tryGetEntitySel(true);
            // Example: a selected valid entity with no primary key in the current schema becomes
            // null here, and addOddlParam receives null.
            ent = this.tryGetEntRefWithPK(ent);
            this.mm.addOddlParam(ent);
        }
        
        private void doEditUFFields() {
            // Gives an EntityRef for a selected entity or function, resolved with validOnly true.
            // Other kinds and multi-selections give null.
            genrap.odl.intf.types.expr.EntityRef ent = this.tryGetEntityOrFunSel(true);
            if ((ent != null)) {
                this.mm.promptForEntityUFFields(ent);
            }
        }
        
        private void doEditUFFormat() {
            // Uses validOnly false, unlike the field and relation actions, so elements that are
            // not valid can still have their format edited.
            genrap.ufn.intf.types.UFSchemaElem elem = this.tryGetUFSchemaElem(false);
            if ((elem != null)) {
                this.mm.promptForUFFormat(elem);
            }
        }
        
        private void doAddUserDefRel() {
            // Same entity-or-function resolution as the fields action, with validOnly true.
            genrap.odl.intf.types.expr.EntityRef ent = this.tryGetEntityOrFunSel(true);
            if ((ent != null)) {
                this.mm.addUserDefRel(ent);
            }
        }
        
        /// <summary>
        /// Opens the editor that fits the selected kind. Entity parameters check only the
        /// read-only-parameters flag, while schema objects need canEditSchema. Kinds with no editor
        /// are ignored, and an unlisted kind throws.
        /// </summary>
        private void doEditProperties() {
            genrap.ufscomp.types.UFTreeData selElem = this.tryGetSelElem();
            if ((selElem == null)) {
                return;
            }
            if (selElem.isEntity()) {
                // Entity parameters are recognised first, before the entity is checked for
                // validity or editability.
                genrap.logic.intf.types.ODDLParamKey paramKeyOrNull = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntityParamKey(selElem.asEntity());
                if ((paramKeyOrNull != null)) {
                    if ((this.readOnlyParamsMode == false)) {
                        this.mm.editOddlParam(paramKeyOrNull);
                    }
                }
                else {
                    // Resolved with validOnly true, so invalid entities open no editor, although
                    // they can still be removed.
                    genrap.odl.intf.types.expr.EntityRef entityRef = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntitySel(selElem, true);
                    if ((entityRef != null)) {
                        // The edit check comes after resolution, so a locked schema makes the
                        // action return silently for valid entities.
                        if ((this.canEditSchema() == false)) {
                            return;
                        }
                        if (selElem.asEntity().getIsUserDefTable()) {
                            this.mm.editUserQuery(entityRef);
                        }
                        else {
                            if (selElem.asEntity().getIsFilterEntTable()) {
                                this.mm.editFilterEnt(entityRef);
                            }
                            else {
                                // An entity that is not a user query, filter entity or union
                                // entity has no properties editor here, so nothing happens.
                                if (selElem.asEntity().getIsUnionEntTable()) {
                                    this.mm.editUnionEnt(entityRef);
                                }
                            }
                        }
                    }
                }
            }
            else {
                if (selElem.isAttr()) {
                }
                else {
                    if (selElem.isLink()) {
                    }
                    else {
                        if ((selElem.isUserDefRel() || selElem.isUserLink())) {
                            if ((this.canEditSchema() == false)) {
                                return;
                            }
                            // A relation name that cannot be resolved opens nothing.
                            string relName = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsUserDefRel(selElem);
                            if ((relName != null)) {
                                this.mm.editUserDefRel(relName);
                            }
                        }
                        else {
                            if (selElem.isUfExpr()) {
                                if ((this.canEditSchema() == false)) {
                                    return;
                                }
                                genrap.ufscomp.types.UFExprData expr = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsUFExpr(selElem);
                                if ((expr != null)) {
                                    // Resolved with validOnly true, while removal resolves the
                                    // same expression with false.
                                    genrap.odl.intf.types.erschema.EntityAttrRef attr = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntityAttrRef(expr.getAttrRef(), true);
                                    if ((attr != null)) {
                                        this.mm.editUFExpr(attr);
                                    }
                                }
                            }
                            else {
                                if (selElem.isFun()) {
                                    if ((this.canEditSchema() == false)) {
                                        return;
                                    }
                                    genrap.ufscomp.types.UFTFunNdLeaf funLeaf = selElem.asFun();
                                    // A function that the SQL mapping declares as a query is
                                    // edited as a user query. Functions and procedures show their
                                    // properties instead.
                                    if (this.isParametrizedQuery(funLeaf.getName().getFn(), this.getODDL().getSchema().getSchema())) {
                                        this.mm.editUserQuery(genrap.odl.intf.types.expr.EntityRef.create(funLeaf.getName().getFn()));
                                    }
                                    else {
                                        this.mm.showFunctionProperties(funLeaf.getName(), funLeaf.getFunction());
                                    }
                                }
                                else {
                                    if (selElem.isFunPack()) {
                                    }
                                    else {
                                        if (selElem.isFunField()) {
                                        }
                                        else {
                                            // Value parameters open their editor even in
                                            // read-only-parameters mode; only removal is blocked
                                            // there.
                                            if (selElem.isValueParam()) {
                                                // The parameter name comes from the value
                                                // parameter's kind. A kind with no name opens
                                                // nothing.
                                                string paramName = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsParam(selElem.asValueParam().getKind());
                                                if ((paramName != null)) {
                                                    // A value key is built from the name, while entity
                                                    // parameters pass the key read from the tree.
                                                    this.mm.editOddlParam(genrap.logic.intf.types.ODDLParamKey.createValue(paramName));
                                                }
                                            }
                                            else {
                                                // Stack values, other nodes and folders have no
                                                // editor here. Folders are renamed through the name
                                                // action instead.
                                                if (((selElem.isStackValue() 
                                                                || selElem.isOther()) 
                                                                || selElem.isFolder())) {
                                                }
                                                else {
                                                    throw ocean.common.Err.errM(((object)(selElem)));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// New folders are created under the entity of the selection. For a link that is the link's
        /// target entity. Other kinds do nothing, and in user mode or with a read-only schema the
        /// action does nothing.
        /// </summary>
        private void doNewFolder() {
            // Applies the same test as canEditSchema, written out inline.
            if ((this.userMode || this.getMelvoRoIntf().isSchemaReadOnly())) {
            }
            else {
                // Only a single selected element is used. A multi-selection does nothing.
                genrap.ufscomp.types.UFTreeData selElem = this.tryGetSelElem();
                if ((selElem != null)) {
                    if (selElem.isEntity()) {
                        this.mm.newFolder(selElem.asEntity().getEntity());
                    }
                    else {
                        if (selElem.isLink()) {
                            // For a link the folder goes under the entity the link points to.
                            this.mm.newFolder(selElem.asLink().getToEnt().getEntity());
                        }
                        else {
                            if (((((((((((selElem.isUserDefRel() || selElem.isUserLink()) 
                                            || selElem.isAttr()) 
                                            || selElem.isUfExpr()) 
                                            || selElem.isFun()) 
                                            || selElem.isFunField()) 
                                            || selElem.isValueParam()) 
                                            || selElem.isStackValue()) 
                                            || selElem.isOther()) 
                                            || selElem.isFolder()) 
                                            || selElem.isFunPack())) {
                            }
                            else {
                                // Any kind not listed throws instead of being ignored.
                                throw ocean.common.Err.errM(((object)(selElem)));
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only user expressions and attributes can be moved into folders. Other selected kinds are
        /// dropped, so the handler may receive an empty set.
        /// </summary>
        private void doMoveToFolder() {
            // Same inline edit test as the new-folder action.
            if ((this.userMode || this.getMelvoRoIntf().isSchemaReadOnly())) {
            }
            else {
                genrap.ufscomp.types.UFTreeDatas selectedDatas = ((genrap.ufscomp.types.UFTreeDatas)(this.ufsSelM.get()));
                // Kinds that cannot be moved are dropped here, and the handler receives the rest
                // as one set.
                genrap.ufscomp.types.UFStorableInFolderElems foldContentElems = this.getMovableToFolderElems(selectedDatas);
                this.mm.moveToFolder(foldContentElems);
            }
        }
        
        /// <summary>
        /// Builds a union only when every selected element is a valid entity. One element that is
        /// not an entity cancels the whole action. An empty selection adds nothing.
        /// </summary>
        private void doUnion() {
            genrap.ufscomp.types.UFTreeDatas selection = ((genrap.ufscomp.types.UFTreeDatas)(this.ufsSelM.get()));
            genrap.odl.intf.types.expr.EntityRefs refs = genrap.odl.intf.types.expr.EntityRefs.EMPTY;
            int i = 0;
            for (
            ; (i < selection.size()); 
            i++) {
                // Resolved with validOnly true. Example: two valid entities give two refs, while
                // two entities and an attribute return at the attribute and add nothing.
                genrap.odl.intf.types.expr.EntityRef entity = genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntitySel(selection.get(i), true);
                if ((entity == null)) {
                    return;
                }
                refs = refs.add(entity);
            }
            // An empty selection leaves refs at size 0, so the handler is not called.
            if ((refs.size() > 0)) {
                this.mm.addUnionEnt(refs);
            }
        }
        
        /// <summary>
        /// True only for a SQL mapping whose named function is of query kind. An unknown function
        /// name or an XML mapping gives false, and any other mapping or function kind throws.
        /// </summary>
        private bool isParametrizedQuery(string funcName, genrap.odl.intf.types.erschema.ODDLSchema oddlSchema) {
            // The mapping of the schema passed in decides the result. The caller passes the schema
            // from the current ODDL value.
            genrap.odl.intf.types.erschema.Mapping mapping = oddlSchema.getMapping();
            if (mapping.isSql()) {
                genrap.odl.intf.types.erschema.SQLMapping sqlMapping = mapping.asSql();
                // Looks up the function by name. An unknown name gives false below instead of
                // throwing.
                genrap.odl.intf.types.erschema.SQLFunction sqlFunct = sqlMapping.getFunctions().tryGet(funcName);
                if ((sqlFunct != null)) {
                    genrap.odl.intf.types.erschema.FunctKind kind = sqlFunct.getKind();
                    // Functions and procedures are not queries. Any kind other than function,
                    // procedure or query throws below.
                    if ((kind.isFunc() || kind.isProc())) {
                        return false;
                    }
                    else {
                        if (kind.isQuery()) {
                            return true;
                        }
                        else {
                            throw ocean.common.Err.errM(((object)(kind)));
                        }
                    }
                }
                else {
                    return false;
                }
            }
            else {
                if (mapping.isXml()) {
                    return false;
                }
                else {
                    throw ocean.common.Err.errM(((object)(mapping)));
                }
            }
        }
        
        /// <summary>
        /// Skips the question and counts as confirmed when the view is set not to confirm removals.
        /// The wording depends on whether exactly one node, several nodes, or an unresolvable node
        /// is selected.
        /// </summary>
        private bool confirmRemove() {
            if ((this.getMelvoRoIntf().getConfirmRemove() == false)) {
                return true;
            }
            // The wording is based on the UI selection, while the set being removed comes from
            // ufsSelM.
            genrap.ufscomp.types.SelectedNodeOption selected = this.getSelected();
            ocean.models.Model msg = null;
            if (selected.isSingleNode()) {
                // The single node's display text is passed as the message argument through a
                // ConstModel.
                msg = this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getAskDeleteUfnItem(), new ocean.models.ConstModel(selected.asSingleNode()));
            }
            else {
                if (selected.isMultiSelection()) {
                    msg = this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getAskDeleteUfnItems());
                }
                else {
                    if (selected.isUnknown()) {
                        msg = this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getAskDeleteUfnUnknownItem());
                    }
                    else {
                        throw ocean.common.Err.errM(((object)(selected)));
                    }
                }
            }
            // The result of the dialog is the result of this method: true only after a YES.
            if ((this.doConfirmRemove(msg) == false)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The shared gate for schema edits: false in user mode or when the current configuration
        /// marks the schema read-only. Parameters are gated separately by readOnlyParamsMode.
        /// </summary>
        private bool canEditSchema() {
            if ((this.userMode || this.getMelvoRoIntf().isSchemaReadOnly())) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Returns null when the number of selected elements is not exactly one or the element is
        /// not a schema element under the given validity rule.
        /// </summary>
        private genrap.ufn.intf.types.UFSchemaElem tryGetUFSchemaElem(bool validOnly) {
            genrap.ufscomp.types.UFTreeData oneElem = this.tryGetSelElem();
            return ((oneElem != null) ? genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsSchemaElem(oneElem, validOnly) : null);
        }
        
        /// <summary>
        /// Every single-element action goes through here, so all of them ignore multi-selections in
        /// the same way.
        /// </summary>
        private genrap.ufscomp.types.UFTreeData tryGetSelElem() {
            genrap.ufscomp.types.UFTreeDatas selection = ((genrap.ufscomp.types.UFTreeDatas)(this.ufsSelM.get()));
            return UFSMgr.tryAsSingleElem(selection);
        }
        
        /// <summary>
        /// Returns null for no single selection or for an element that does not resolve to an
        /// entity under validOnly.
        /// </summary>
        private genrap.odl.intf.types.expr.EntityRef tryGetEntitySel(bool validOnly) {
            genrap.ufscomp.types.UFTreeData selDataOrNull = this.tryGetSelElem();
            return ((selDataOrNull == null) ? null : genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntitySel(selDataOrNull, validOnly));
        }
        
        /// <summary>
        /// Returns the function leaf of a single selected function, or null.
        /// </summary>
        private genrap.ufscomp.types.UFTFunNdLeaf tryGetFunSel() {
            genrap.ufscomp.types.UFTreeData selData = this.tryGetSelElem();
            return ((selData == null) ? null : genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsFunction(selData));
        }
        
        /// <summary>
        /// Returns null for no single selection. Otherwise the helper resolves an entity or
        /// function to an EntityRef under validOnly.
        /// </summary>
        private genrap.odl.intf.types.expr.EntityRef tryGetEntityOrFunSel(bool validOnly) {
            genrap.ufscomp.types.UFTreeData selData = this.tryGetSelElem();
            return ((selData == null) ? null : genrap.ui.appLogic.ufscomp.ufstree.UFSMgrHelper.tryAsEntityOrFunRef(selData, validOnly));
        }
        
        /// <summary>
        /// Single-element actions act only when exactly one element is selected. Zero or several
        /// elements give null, and the action then does nothing.
        /// </summary>
        private static genrap.ufscomp.types.UFTreeData tryAsSingleElem(genrap.ufscomp.types.UFTreeDatas s) {
            if ((s.size() != 1)) {
                return null;
            }
            return s.get(0);
        }
        
        /// <summary>
        /// Passes the entity on only when the current schema defines a primary key for it,
        /// otherwise returns null.
        /// </summary>
        private genrap.odl.intf.types.expr.EntityRef tryGetEntRefWithPK(genrap.odl.intf.types.expr.EntityRef refOrNull) {
            if ((refOrNull == null)) {
                return null;
            }
            // The check uses the schema from the current ODDL value, so a primary key added
            // earlier in the session counts.
            genrap.odl.intf.types.erschema.ODDLSchema schema = this.getODDL().getSchema().getSchema();
            if ((genrap.odl.helpers.PrimaryKeyHelper.hasPK(refOrNull.getEntityName(), schema) == false)) {
                return null;
            }
            return refOrNull;
        }
        
        /// <summary>
        /// Decides the confirmation text from the UI selection model, not the logic selection. A
        /// single pointer whose node cannot be found in the current tree is reported as Unknown.
        /// </summary>
        private genrap.ufscomp.types.SelectedNodeOption getSelected() {
            genrap.ui.compLib.types.MultiSelection mulSel = ((genrap.ui.compLib.types.MultiSelection)(this.selectionM.get()));
            genrap.ui.compLib.types.TreeNodesPtr nodesPtr = mulSel.getNodes();
            // An empty pointer list is treated as Unknown, which selects the unknown-item
            // question.
            if ((nodesPtr.size() == 0)) {
                return genrap.ufscomp.types.SelectedNodeOption.createUnknown();
            }
            // Two or more pointers give the generic plural question without looking up any node
            // text.
            if ((nodesPtr.size() > 1)) {
                return genrap.ufscomp.types.SelectedNodeOption.createMultiSelection();
            }
            genrap.ui.compLib.types.TreeNodePtr nodePtr = nodesPtr.get(0);
            genrap.ui.compLib.types.MultiSelTreeView mulSelTree = ((genrap.ui.compLib.types.MultiSelTreeView)(this.treeM.get()));
            // The pointer is looked up in the converted nodes of treeM, the same tree the user
            // sees.
            genrap.ui.compLib.types.TreeViewNode treeNode = genrap.ui.appLogic.helpers.TreeViewHelper.tryFindTreeNode(mulSelTree.getNodes(), nodePtr);
            if ((treeNode == null)) {
                return genrap.ufscomp.types.SelectedNodeOption.createUnknown();
            }
            return genrap.ufscomp.types.SelectedNodeOption.createSingleNode(treeNode.getTextToDisplay());
        }
        
        /// <summary>
        /// Shows the question with YES and NO buttons and the question icon, then maps the result
        /// to a boolean: YES gives true, NO or a closed dialog gives false, and any other result
        /// throws.
        /// </summary>
        private bool doConfirmRemove(ocean.models.Model msg) {
            // NO is the default button, so a stray Enter does not delete anything. Closing the
            // dialog counts as NO.
            genrap.ui.appLogic.dialogs.MsgBoxResult intRes = genrap.ui.appLogic.dialogs.MsgBox.show(this.parentComp, this.cFactory, genrap.ui.appLogic.dialogs.MsgBoxIcon.createQUESTION(), this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageWarning()), msg, genrap.ui.appLogic.dialogs.ButtonsConsts.YES_NO, genrap.ui.appLogic.dialogs.MsgBoxButton.createNO(), this.dictionary);
            if ((intRes.isNO() || intRes.isDialogCancel())) {
                return false;
            }
            if (intRes.isYES()) {
                return true;
            }
            // Only YES and NO buttons are offered, so any other result means an internal
            // inconsistency.
            if (((intRes.isOK() || intRes.isCANCEL()) 
                        || intRes.isAPPLY())) {
                throw ocean.common.Err.err("internal error");
            }
            throw ocean.common.Err.errM(((object)(intRes)));
        }
        
        /// <summary>
        /// Builds the search text box. It shows ufsNamesPatternM and sends typed text through
        /// SearchBoxArgProc to filterTree, so the shown text follows the component state.
        /// </summary>
        public virtual genrap.ui.framework.CompHandle createSearchBox() {
            return this.createSearchBox(this.ufsNamesPatternM, new UFSMgr.SearchBoxArgProc(this));
        }
        
        /// <summary>
        /// The constant TRUE model is passed as the box's last argument, so it does not follow
        /// enabledM.
        /// </summary>
        private genrap.ui.framework.CompHandle createSearchBox(ocean.models.Model textM, ocean.common.ArgProc proc) {
            // One row high and ten characters wide.
            return this.cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(10), textM, proc, new ocean.models.ConstModel(java.lang.Boolean.TRUE));
        }
        
        private ocean.models.Model createUfsNamesPatternM() {
            // Cached with an equals comparator so that listeners of the search box see a change
            // only when the pattern text really differs.
            return new ocean.models.CachedModel(new UFSMgr.UFSNamesPatternM(this, this.ufsCompM, new UFSMgr.UFSNamesPatternFilter(this)), ocean.common.Comparators.getEqualsComparator());
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        public class FilterEntActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doAddFilterEnt();
            }
            
            public FilterEntActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                // Same clone pattern as the manager: ObjectImpl.clone, then the shallow base copy.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class SelectionFilter : ocean.models.Filter {
            
            /// <summary>
            /// Resolves the stored selection against the current nodes before reading the data, so
            /// any stale pointers are filtered out.
            /// </summary>
            public virtual object filter(object o) {
                genrap.logic.intf.appliers.UFSCompState state = ((genrap.logic.intf.appliers.UFSCompState)(o));
                genrap.ufscomp.types.TreeViewNodes nodes = state.getNodes();
                genrap.ufscomp.types.MultiSelection sel = state.getSelection();
                // Stale selection pointers are dropped before the data is read. Example: a
                // selection of three pointers where one node no longer exists gives two tree
                // datas.
                sel = genrap.ufscomp.helpers.UFSTreeFunc.getSelected(sel, nodes);
                // The datas follow the order of the resolved selection, which is the order in
                // which the actions walk them.
                return genrap.ufscomp.helpers.UFSTreeFunc.getUFSTreeDatas(nodes, sel.getNodes());
            }
            
            public SelectionFilter() {
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class TreeFilter : ocean.models.Filter {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual object filter(object o) {
                genrap.logic.intf.appliers.UFSCompState state = ((genrap.logic.intf.appliers.UFSCompState)(o));
                // The cache lives on the manager, not on the filter, and is shared with any other
                // reader of those two fields.
                genrap.ufscomp.types.TreeViewNodes nodes = this.mgr.logicNodesOrNull;
                genrap.ui.compLib.types.TreeViewNodes ret;
                // Memoizes the tree conversion: toCompLib runs only when the logic nodes differ
                // from the last ones seen (by eq), otherwise the cached converted nodes are
                // reused. logicNodesOrNull and nodesOrNull are always written together, so a
                // non-null logicNodesOrNull implies nodesOrNull was set by the same call.
                if (((nodes == null) 
                            || (nodes.eq(state.getNodes()) == false))) {
                    nodes = state.getNodes();
                    // calculate new value:
                    ret = genrap.ui.appLogic.helpers.TypeConverter.toCompLib(nodes);
                    // save value:
                    this.mgr.logicNodesOrNull = nodes;
                    this.mgr.nodesOrNull = ret;
                }
                else {
                    ret = this.mgr.nodesOrNull;
                    // On a cache hit the converted nodes must already exist; errN is called on
                    // them so a missing cached value is reported here instead of being passed on.
                    ocean.common.Err.errN(((object)(ret)));
                }
                // The selection is resolved against the current logic nodes on every call, even on
                // a cache hit, because selection and expansion can change while the node tree
                // stays equal.
                genrap.ufscomp.types.MultiSelection sel = state.getSelection();
                sel = genrap.ufscomp.helpers.UFSTreeFunc.getSelected(sel, nodes);
                // Only the node tree is cached. The selection pointers and expanded nodes are
                // converted on every call, and the editable flag is copied straight from the
                // state.
                return genrap.ui.compLib.types.MultiSelTreeView.create(genrap.ui.appLogic.helpers.TypeConverter.toCompLib(sel.getNodes()), ret, state.getIsTreeEditable(), genrap.ui.appLogic.helpers.TypeConverter.toCompLib(state.getExpanded()));
            }
            
            public TreeFilter(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class SetPrimaryKeysActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doSetPrimaryKeysProc();
            }
            
            public SetPrimaryKeysActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class AddOddlParamActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doAddOddlParam();
            }
            
            public AddOddlParamActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class EditUFFieldsActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doEditUFFields();
            }
            
            public EditUFFieldsActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class EditUFFormatActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doEditUFFormat();
            }
            
            public EditUFFormatActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class AddUserDefRelActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doAddUserDefRel();
            }
            
            public AddUserDefRelActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class AddUFExprActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doAddUFExpr();
            }
            
            public AddUFExprActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class EditUFNameActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doChangeUFName();
            }
            
            public EditUFNameActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class SpecialPasteActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doPaste(true);
            }
            
            public SpecialPasteActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class ClearFilterTextActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                // The empty string goes through filterTreeView, so the clear action and the search
                // box share one route to filterTree.
                this.mgr.filterTreeView("");
            }
            
            public ClearFilterTextActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class ShowTreeFilterOptionsActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                genrap.melvoro.types.UFSFilterConfig current = this.mgr.getUFSFilterConfig();
                // The dialog starts from the current configuration and also receives userMode and
                // the UI dispatcher.
                genrap.melvoro.types.UFSFilterConfig ufsFilterConfig = genrap.ui.appLogic.ufscomp.helperDialogs.UFSFilterConfigurationDialog.tryShow(this.mgr.parentComp, this.mgr.cFactory, this.mgr.dictionary, current, this.mgr.userMode, this.mgr.uiThread);
                // A cancelled dialog returns null, and applying is skipped when the chosen
                // configuration equals the current one.
                if (((ufsFilterConfig != null) 
                            && (current.eq(ufsFilterConfig) == false))) {
                    this.mgr.setFilterTreeConf(ufsFilterConfig);
                }
            }
            
            public ShowTreeFilterOptionsActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class PasteActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doPaste(false);
            }
            
            public PasteActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class ShowTreeOptionsActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                // The original options come from the configuration at the moment the dialog opens,
                // and are compared with the result afterwards.
                genrap.melvoro.types.UFSLorveNorions orig = ((genrap.melvoro.types.UFSCompConfig)(this.mgr.ufsConfigM.get())).getLorveNors();
                // The property names are gathered fresh from the current schema each time the
                // dialog opens.
                genrap.melvoro.types.UFSLorveNorions options = UFSWorkingModeDialog.tryShow(this.mgr.parentComp, this.mgr.cFactory, orig, this.mgr.getAllProperties(), this.mgr.dictionary);
                // Pushes options only when the dialog was confirmed and something changed, which
                // avoids needless model updates.
                if (((options != null) 
                            && (orig.eq(options) == false))) {
                    this.mgr.optionsMM.run(options);
                }
            }
            
            public ShowTreeOptionsActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class AutoAddUFNamesActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doAutoAddUFNames();
            }
            
            public AutoAddUFNamesActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class RemoveActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doRemove();
            }
            
            public RemoveActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class PropertiesActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doEditProperties();
            }
            
            public PropertiesActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class NewFolderActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doNewFolder();
            }
            
            public NewFolderActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class MoveToFolderActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doMoveToFolder();
            }
            
            public MoveToFolderActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class UnionEntActionProc : ocean.common.Proc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run() {
                this.mgr.doUnion();
            }
            
            public UnionEntActionProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/common/ArgProc;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class SearchBoxArgProc : ocean.common.ArgProc {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public virtual void run(object param) {
                // The parameter is cast to string. Any other type makes the cast throw.
                this.mgr.filterTreeView(((string)(param)));
            }
            
            public SearchBoxArgProc(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class UFSNamesPatternM : ocean.models.FilterModel {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            public UFSNamesPatternM(UFSMgr mgr, ocean.models.Model source, ocean.models.Filter filter) : 
                    base(source, filter) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public new object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces(@"1;ocean/models/Filter;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class UFSNamesPatternFilter : ocean.models.Filter {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFSMgr mgr;
            
            /// <summary>
            /// The object is cast to UFSCompState. The pattern is returned as stored, with no
            /// trimming.
            /// </summary>
            public virtual object filter(object o) {
                // The search box shows the pattern held in the component state.
                return ((genrap.logic.intf.appliers.UFSCompState)(o)).getUfsFilterPattern();
            }
            
            public UFSNamesPatternFilter(UFSMgr mgr) {
                this.mgr = mgr;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
