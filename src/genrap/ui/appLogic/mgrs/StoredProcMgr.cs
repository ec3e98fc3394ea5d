/*
 * Connects stored procedures and user-defined primary keys to the document's ODDL schema and logic
 * model. Dialogs return an SPResultDefOption, and a result definition is routed into
 * doUpdateProcType or doUpdateEntityPrimaryKeys. These rebuild the schema by reassigning the value
 * returned from each setter or put, then push it through docMM along with a matching logic
 * command. Before a procedure's result shape is retrieved, the data source is pointed at the
 * server in the current ServerState. The nested filters derive live views over the document model:
 * the server state, a function's return type, its display name and whether Details is enabled.
 */
using com.ms.vjsharp.lang;
using genrap;
using genrap.lang.helpers;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;


namespace genrap.ui.appLogic.mgrs
{
    /// <summary>
    /// Keeps no schema copy of its own: every operation re-reads the current schema from docM
    /// through getOddlSchema, so each update starts from the latest document state.
    /// </summary>
    public class StoredProcMgr
    {
        private readonly DocumentCmd.MMIntf docMM;
        private readonly DocumentMgr docMgr;
        private readonly ODDLDataSource dataSource;
        /// <summary>
        /// Derived view over docM that yields the ServerState, built once in the constructor
        /// through ServerStateFilter.
        /// </summary>
        private readonly Model stateM;
        private readonly ErrorDialog dialog;
        private readonly Model docM;
        private readonly Model logicM;
        private readonly ParentComp pc;
        private readonly CompsFactory cFact;
        /// <summary>
        /// Public so it can be passed into SPProcResultDefDialog, which calls it to fetch a
        /// procedure's result columns from the server.
        /// </summary>
        public readonly ProcTypeRetriver procTypeRetriver;
        /// <summary>
        /// Expects an object[] of exactly two items, a SPResultDef and then a procedure name, as
        /// checked in UpdateProcTypeProc.run.
        /// </summary>
        public readonly ArgProc procTypeUpdater;
        private readonly FunctionArgsDialog fArgsDialog;
        private readonly Dictionary dictionary;

        public StoredProcMgr(Model docM, DocumentCmd.MMIntf docMM, Model logicM, DocumentMgr docMgr, ODDLDataSource dataSource, ErrorDialog dialog, FunctionArgsDialog fArgsDialog, ParentComp pc, CompsFactory cFact, Dictionary dictionary)
        {
            this.docM = docM;
            this.logicM = logicM;
            this.docMM = docMM;
            this.docMgr = docMgr;
            this.dataSource = dataSource;
            this.dialog = dialog;
            this.pc = pc;
            this.cFact = cFact;
            this.fArgsDialog = fArgsDialog;
            this.dictionary = dictionary;

            // The retriever and updater below keep a reference to this manager and call back into
            // its private methods, and those methods read stateM, so it is assigned first.
            this.stateM = getStoreModel(docM);
            procTypeRetriver = createProcRetriver();
            procTypeUpdater = createProcTypeUpdater();
        }

        private ArgProc createProcTypeUpdater()
        {
            return new UpdateProcTypeProc(this);
        }

        private ProcTypeRetriver createProcRetriver()
        {
            return new RetrieveProcTypeImpl(this);
        }

        /// <summary>
        /// Contacts the server only when canRetrieve allows it, that is, when the ODDL state is
        /// online. A successful setServer returns the retrieved definition and a cancelled one
        /// returns a cancel result. An error, or any state other than online, ends in createError
        /// at the bottom.
        /// </summary>
        private SPResultDefResult doRetrieveProcType(UserProcCall procCall)
        {
            {
                ServerState state = (ServerState) stateM.get();
                Server server = state.getServer();
                ODDLState retrState = state.getOddlState();
                if (canRetrieve(retrState))
                {
                    // The schema at the next line is read whatever setServer returns, but it is
                    // only used on the success path.
                    SetServerResult setServerRes = this.dataSource.setServer(server);
                    ODDLSchema curODDLSch = getOddlSchema();

                    if (setServerRes.isOk())
                        return this.dataSource.retrieveProcRetType(curODDLSch, procCall);
                    else if (setServerRes.isError())
                    {
                        // Records the failure in the document state as an online state carrying an
                        // invalid-server error before the user is told about it.
                        docMM.setODDLState(ODDLState.createOnline(OperationStatus.createError(SetServerError.createInvalidServer())));
                        this.dialog.show(dictionary.get(MessageDictLabelKeys.getFailureCaption()), dictionary.get(MessageDictLabelKeys.getRetrieveProcRetConnFail(), ErrorMsgHelper.getMsg(dictionary, setServerRes.asError())));

                        // Opens the server dialog so another server can be chosen; the retrieval
                        // itself still falls through to an error result.
                        docMgr.showServerDialogActionProc.run();
                    }
                    else if (setServerRes.isCancel())
                        return SPResultDefResult.createCancel();
                    else
                        throw Err.errM(setServerRes);
                }
                // Reached for offline, no-data-source and retrieving states, and after the error
                // branch above.
                return SPResultDefResult.createError();
            }
        }

        /// <summary>
        /// Only the online state permits retrieval. Offline, no data source and retrieving all
        /// return false, and any other state variant raises through Err.errM.
        /// </summary>
        private bool canRetrieve(ODDLState r)
        {

            if (r.isOnline())
                return true;
            else if (r.isOffline())
                return false;
            else if (r.isNoDataSource())
                return false;
            else if (r.isRetrieving())
                return false;
            else
                throw Err.errM(r);
        }


        private static Model getStoreModel(Model docM)
        {
            Filter filter = new ServerStateFilter();
            return new FilterModel(docM, filter);
        }

        /// <summary>
        /// Schema first, then the logic entity. Passing true selects the procedure branch of
        /// updateOddlSchema. The user-defined entity is still sent when that branch writes nothing.
        /// </summary>
        private void doUpdateProcType(SPResultDef def, string procName)
        {
            updateOddlSchema(def, procName, true);
            updateUfn(def, procName);
        }

        /// <summary>
        /// Passing false selects the entity branch, which also resets any query argument bound to
        /// this entity. The keys are then stored as a user-defined-keys logic command.
        /// </summary>
        private void doUpdateEntityPrimaryKeys(SPResultDef def, string entityName)
        {
            updateOddlSchema(def, entityName, false);
            updateUfnKeys(def, entityName);
        }

        private void updateUfnKeys(SPResultDef def, string entityName)
        {
            PKColumns colsNames = StoredProcHelper.getPKColumns(def.getCols());
            // Pairs the entity name with the key columns derived from the result definition, so
            // updateMapping can apply them to later schemas.
            docMM.logicCmd(LogicCmd.createPutUserDefKeys(UFDefKey.create(entityName, colsNames)));
        }

        private void updateUfn(SPResultDef def, string entityName)
        {
            // Registers the procedure result as a stored-procedure entity with the default SQL
            // table driver, so tryUpdateOddlSchema will pick it up as a StProc kind.
            UFUserDefEnt ent = UFUserDefEnt.create(entityName, def, EntKind.createStProc(), SQLTableDriver.createDefault(), null);
            docMM.logicCmd(LogicCmd.createPutUserDefEnt(ent));
        }

        /// <summary>
        /// Procedure branch: when tryUpdateProcRetType returns null (no such function, or a simple
        /// return type), nothing is written. Entity branch: always writes, even when the entity has
        /// no SQL mapping and the schema comes back unchanged.
        /// </summary>
        private void updateOddlSchema(SPResultDef def, string procName, bool isProcedure)
        {
            ServerState state = (ServerState) stateM.get();
            ODDLSchema oddlSchema = getOddlSchema();
            if (isProcedure)
            {
                oddlSchema = tryUpdateProcRetType(oddlSchema, def.getCols(), procName);
                if (oddlSchema != null)
                {
                    // Entities without primary keys and the index are both recomputed from the new
                    // schema, so they stay consistent with what setODDL stores.
                    EntsWithoutPK ewoPK = PrimaryKeyHelper.createEntsWithoutPK(oddlSchema.getMapping());
                    ODDLIndex index = ODLFactory.create().getIndex(oddlSchema);
                    docMM.setODDL(state, ODDLValue.create(AppODDLSchema.create(oddlSchema, ewoPK), index), true);
                }
            }
            else
            {
                oddlSchema = updateEntityPrimaryKeys(oddlSchema, def.getCols(), procName);
                DocumentOption opt = (DocumentOption) docM.get();
                // The number of key columns decides the new shape of the entity's query argument
                // in resetEntityArg.
                int colsNum = getPKColsNum(def);
                RSQueryArgs args = tryResetQueryArg(opt, procName, colsNum);
                EntsWithoutPK ewoPK = PrimaryKeyHelper.createEntsWithoutPK(oddlSchema.getMapping());
                ODDLIndex index = ODLFactory.create().getIndex(oddlSchema);
                // When an argument was reset, the schema and the arguments are set in one call;
                // otherwise only the schema is set.
                if (args != null)
                {

                    docMM.setODDLAndArgs(state, ODDLValue.create(AppODDLSchema.create(oddlSchema, ewoPK), index), args, true);
                    return;
                }
                docMM.setODDL(state, ODDLValue.create(AppODDLSchema.create(oddlSchema, ewoPK), index), true);
            }
        }

        /// <summary>
        /// Counts the columns flagged as key columns. For example, three columns with two flagged
        /// give 2, and an empty column list gives 0.
        /// </summary>
        private int getPKColsNum(SPResultDef def)
        {
            int pkColsNum = 0;
            for (int i = 0, count = def.getCols().size(); i < count; i++)
            {
                SPResultCol col = def.getCols().get(i);
                if (col.getIsKeyCol())
                    pkColsNum++;
            }
            return pkColsNum;
        }

        /// <summary>
        /// Returns null when no document is open, when the logic option is none, or when no entity
        /// parameter refers to entityName. Otherwise it returns the validator's reset of that
        /// argument against the document's current query arguments.
        /// </summary>
        private RSQueryArgs tryResetQueryArg(DocumentOption docOption, string entityName, int colsNum)
        {
            Document doc = docOption.tryGetDocument();
            if (doc == null)
                return null;
            RSQueryArgs argsVals = doc.getQueryArgs();
            ODLValidatorIntf validator = ODLFactory.createValidator();
            LogicOption logicOption = ((ExtLogic) logicM.get()).getLogicOption();
            if (logicOption.isNone())
                return null;
            else if (logicOption.isLogic())
            {
                RSEntityParams entityParams = logicOption.asLogic().getRs().getEntityParams();
                string argKey = tryFindArgName(entityParams, entityName);
                if (argKey == null)
                    return null;
                return validator.resetEntityArg(argKey, colsNum, argsVals);
            }
            else
                throw Err.errM(logicOption);
        }

        /// <summary>
        /// Linear scan that returns the key of the first entry whose referenced entity name equals
        /// entityName, or null if none matches; a null entry raises through Err.errN.
        /// </summary>
        private string tryFindArgName(RSEntityParams entityParams, string entityName)
        {
            RSEntityParams.Entry[] allArgs = entityParams.getAll();
            for (int i = 0, count = entityParams.size(); i < count; i++)
            {
                RSEntityParams.Entry entry = allArgs[i];
                Err.errN(entry);
                if (StringImpl.equals(entityName, entry.value.getRef().getEntityName()))
                    return entry.key;
            }
            return null;
        }

        /// <summary>
        /// Live model of the named function's return type, recomputed from docM through
        /// ReturnTypeFilter.
        /// </summary>
        private Model getTypeGetter(Model docM, string procName)
        {
            return new FilterModel(docM, new ReturnTypeFilter(this, procName));
        }

        /// <summary>
        /// Applies each stored-procedure user-defined entity's columns to the schema in array
        /// order. The first update that returns null makes the whole result null. User queries,
        /// base-entity filters and union entities are skipped, and any other kind raises. An empty
        /// array returns sch unchanged.
        /// </summary>
        virtual public ODDLSchema tryUpdateOddlSchema(ODDLSchema sch, UFUserDefEntArray userDefEnts)
        {
            for (int count = userDefEnts.size(), i = 0; i < count; i++)
            {
                UFUserDefEnt userDefEnt = userDefEnts.get(i);
                EntKind kind = userDefEnt.getEntKind();
                if (kind.isStProc())
                {
                    sch = tryUpdateProcRetType(sch, userDefEnt.getEnt().getCols(), userDefEnt.getName());
                    if (sch == null)
                        return null;
                }
                else if (kind.isUserQuery() || kind.isBaseEntFilter() || kind.isUnionEnt())
                    continue;
                else
                    throw Err.errM(kind);
            }
            return sch;
        }

        /// <summary>
        /// Returns null when the function is absent or has a simple return type. A table or unknown
        /// return type is set to table. An entity with the procedure's name is then put from the
        /// result columns, and the SQL mapping is updated to match. For example, procedure p with
        /// an unknown type becomes a table-returning function plus entity p.
        /// </summary>
        private static ODDLSchema tryUpdateProcRetType(ODDLSchema schema, SPResultColArray retColumns, string procName)
        {
            ERSchema er = schema.getEr();
            Function func = er.getFunctions().tryGet(procName);
            if (func == null)
                return null;
            Mapping mapping = schema.getMapping();
            FunctionDefs functions = er.getFunctions();
            ReturnType type = func.getReturnType();
            if (type.isSimple())
                return null;

            // Only table and unknown may reach here; any other return type variant raises.
            if (!(type.isTable() || type.isUnknown()))
                throw Err.errM(type);

            func = func.setReturnType(ReturnType.createTable());
            // The function definitions are taken at 265, before the return type changes, and the
            // changed function is put back under the same name.
            functions = functions.put(procName, func);
            EntityDefs entities = er.getEntities();
            RecAttrType raType = StoredProcHelper.getRecAttrType(retColumns);
            entities = entities.put(procName, Entity.create(raType, true));
            er = er.setFunctions(functions);
            er = er.setEntities(entities);
            SQLMapping sqlMapping = StoredProcHelper.getSqlMapping(mapping);
            sqlMapping = setProcSqlMapping(sqlMapping, func, procName, retColumns);
            return ODDLSchema.create(er, Mapping.createSql(sqlMapping));
        }

        /// <summary>
        /// If the SQL mapping has no entity named procName, the schema is returned unchanged.
        /// Otherwise only that entity's key columns and user-defined flag change; the ER part is
        /// reused as is.
        /// </summary>
        private static ODDLSchema updateEntityPrimaryKeys(ODDLSchema schema, SPResultColArray retColumns, string procName)
        {
            ERSchema er = schema.getEr();
            Mapping mapping = schema.getMapping();
            SQLMapping sqlMapping = StoredProcHelper.getSqlMapping(mapping);
            EntitiesSQLMapping entMappings = sqlMapping.getEntities();
            EntitySQLMapping entMapping = entMappings.tryGet(procName);
            if (entMapping == null)
                return schema;
            entMapping = entMapping.setPkCols(StoredProcHelper.getPKColumns(retColumns));

            // Setting the flag lets updateMapping later replace these keys with stored
            // user-defined keys, even though the entity now has key columns.
            entMapping = entMapping.setUserDefCols(true);
            entMappings = entMappings.remove(procName);
            entMappings = entMappings.put(procName, entMapping);
            sqlMapping = sqlMapping.setEntities(entMappings);
            return ODDLSchema.create(er, Mapping.createSql(sqlMapping));
        }

        /// <summary>
        /// Ensures the SQL function exists, stores the updated function as its definition, and puts
        /// an entity mapping under procName. That mapping is built from the SQL function's name as
        /// table name, the column attributes, the key columns, the user-defined flag set true and
        /// the default driver.
        /// </summary>
        private static SQLMapping setProcSqlMapping(SQLMapping sqlMapping, Function proc, string procName, SPResultColArray retColumns)
        {
            FunctionMapping funcMappings = sqlMapping.getFunctions();
            SQLFunction sqlFunc = funcMappings.tryGet(procName);
            Err.ensure(sqlFunc != null);
            sqlFunc = sqlFunc.setDef(proc);
            funcMappings = funcMappings.put(procName, sqlFunc);
            EntitiesSQLMapping entMappings = sqlMapping.getEntities();
            entMappings = entMappings.put(procName, EntitySQLMapping.create(SQLTableDef.createSqlTableName(sqlFunc.getName()), StoredProcHelper.getAttrsSQLMapping(retColumns), StoredProcHelper.getPKColumns(retColumns), true, SQLTableDriver.createDefault()));
            sqlMapping = sqlMapping.setFunctions(funcMappings);
            sqlMapping = sqlMapping.setEntities(entMappings);
            return sqlMapping;
        }

        /// <summary>
        /// Assumes docM holds a DocumentOption with a store; the schema is read through store, ODDL
        /// value and app schema each time.
        /// </summary>
        private ODDLSchema getOddlSchema()
        {
            DocumentOption grOption = (DocumentOption) docM.get();
            return grOption.getStore().getOddlValue().getSchema().getSchema();
        }

        /// <summary>
        /// The Details button runs SetTypeProc, and its enabled state follows typeM through
        /// DetailsEnabledFilter, so it is disabled for simple return types.
        /// </summary>
        private CompHandle createSetTypeButton(Model typeM, FunctionRef funRef, Function function)
        {
            string funcName = funRef.getFn();
            Proc proc = new SetTypeProc(this, funcName, function);
            Action pep = new Action(proc, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(OtherlabelDictLabelKeys.getDetails()), getDetailsEnabledModel(typeM), null);
            return CompsHelper.createButton(cFact, pep);
        }

        /// <summary>
        /// With a SQL mapping, true only when the function exists there and its kind is a
        /// procedure. An XML mapping always gives false, and any other mapping raises.
        /// </summary>
        private bool isProc(string funcName, ODDLSchema oddlSchema)
        {
            Mapping mapping = oddlSchema.getMapping();
            if (mapping.isSql())
            {
                SQLFunction func = mapping.asSql().getFunctions().tryGet(funcName);
                if (func != null)
                    return isProc(func.getKind());
                else
                    return false;
            }
            else if (mapping.isXml())
                return false;
            else
                throw Err.errM(mapping);
        }

        /// <summary>
        /// Functions and queries are not procedures; an unknown kind raises.
        /// </summary>
        private bool isProc(FunctKind funcKind)
        {
            if (funcKind.isFunc() || funcKind.isQuery())
                return false;
            else if (funcKind.isProc())
                return true;
            else
                throw Err.errM(funcKind);
        }

        private Model getDetailsEnabledModel(Model typeM)
        {
            return new FilterModel(typeM, new DetailsEnabledFilter(this));
        }

        private Model getTypeNameM(Model typeM)
        {
            return new FilterModel(typeM, new TypeNameFilter(this));
        }

        /// <summary>
        /// Builds two rows: name label, name and an empty label, then type label, live type name
        /// and Details button. The empty label keeps the name row as long as the three-item type
        /// row. The type text and button state follow typeM, so they refresh after Details changes
        /// the schema.
        /// </summary>
        virtual public void doShowProperties(FunctionRef funRef, Function function)
        {
            Panel panel = FrameworkCreator.createPanel(new UniLayout(3, 0, 5, 5));
            CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFact, dictionary.get(LabelDictLabelKeys.getNameField())));
            CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFact, new ConstModel(funRef.getFn())));
            CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFact, new ConstModel(@"")));
            CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFact, dictionary.get(LabelDictLabelKeys.getTypeLabel())));
            Model typeM = getTypeGetter(docM, funRef.getFn());
            CompsHelper.addToPanel(panel, CompsHelper.createTextLabel(cFact, getTypeNameM(typeM)));
            CompHandle setType = createSetTypeButton(typeM, funRef, function);
            CompsHelper.addToPanel(panel, setType);
            DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getFunctionProperties()), panel.getHandle());
            // Gives the Details button initial focus when the dialog opens.
            content.setInitialFocusTransfer(setType.getFocusTransfer());
            OkCancelDialog.showOkOnly(pc, cFact, dictionary.get(OtherlabelDictLabelKeys.getProperties()), content, dictionary);
        }

        /// <summary>
        /// Same flow as SetTypeProc.run. A none result, such as a cancelled dialog, changes
        /// nothing. A result definition updates both the schema and the logic entity.
        /// </summary>
        virtual public void doShowPrimaryKeyDialog(FunctionRef funRef, Function function)
        {
            string procName = funRef.getFn();
            SPResultDefOption option = SPProcResultDefDialog.show(pc, cFact, procName, function, procTypeRetriver, fArgsDialog, dialog, getOddlSchema(), isProc(procName, getOddlSchema()), dictionary);
            if (option.isNone())
            { }
            else if (option.isResultDef())
            {
                ResultDef def = option.asResultDef();
                
                doUpdateProcType(def.getResult(), procName);
            }
            else
                throw Err.errM(option);
        }

        /// <summary>
        /// Uses the dialog overload that takes no function or retriever, and writes only the key
        /// columns for the entity.
        /// </summary>
        virtual public void setPrimaryKeys(string entName)
        {
            SPResultDefOption option = SPProcResultDefDialog.show(pc, cFact, entName, fArgsDialog, dialog, getOddlSchema(), dictionary);
            if (option.isNone())
            { }
            else if (option.isResultDef())
            {
                ResultDef def = option.asResultDef();
                doUpdateEntityPrimaryKeys(def.getResult(), entName);
            }
            else
                throw Err.errM(option);
        }

        /// <summary>
        /// Only SQL mappings carry key columns here; an XML mapping is returned unchanged, and any
        /// other mapping raises.
        /// </summary>
        virtual public ODDLSchema updateOddlSchema(ODDLSchema sch, UFUserDefKeysArray userDefKeys)
        {
            Mapping mapping = sch.getMapping();
            if (mapping.isSql())
            {
                SQLMapping sqlMapping = updateMapping(mapping.asSql(), userDefKeys);
                return sch.setMapping(Mapping.createSql(sqlMapping));
            }
            else if (mapping.isXml())
                return sch;
            else
                throw Err.errM(mapping);
        }

        /// <summary>
        /// A key is applied only when its entity exists and is already flagged as user-defined or
        /// has no key columns. For example, an entity with key [id] and the flag false keeps [id],
        /// while an entity with no keys takes the stored keys and gets the flag. If the same entity
        /// appears twice, the later entry wins because the first one sets the flag.
        /// </summary>
        private SQLMapping updateMapping(SQLMapping mapping, UFUserDefKeysArray userDefKeys)
        {
            EntitiesSQLMapping entMappings = mapping.getEntities();
            for (int count = userDefKeys.size(), j = 0; j < count; j++)
            {
                UFDefKey userDefKey = userDefKeys.get(j);
                EntitySQLMapping entityMapping = entMappings.tryGet(userDefKey.getEntName());
                if (entityMapping != null)
                {
                    if (entityMapping.getUserDefCols() || entityMapping.getPkCols().size() == 0)
                    {
                        entityMapping = entityMapping.setPkCols(userDefKey.getCols());
                        entityMapping = entityMapping.setUserDefCols(true);
                        entMappings = entMappings.put(userDefKey.getEntName(), entityMapping);
                    }
                }
            }
            return mapping.setEntities(entMappings);
        }

        public class UpdateProcTypeProc : ArgProc
        {


            #region Constructor (1 args)

            public UpdateProcTypeProc(StoredProcMgr _enclosing)
            {
                this._enclosing = _enclosing;
            }

            #endregion

            /// <summary>
            /// Unpacks the two-item array described at procTypeUpdater; a wrong length fails
            /// Err.ensure, null items fail Err.errN, and wrong types fail the casts.
            /// </summary>
            public virtual void run(object param)
            {
                object[] args = (object[]) param;
                Err.ensure(args.Length == 2);
                object def = args[0];
                object procName = args[1];
                Err.errN(def);
                Err.errN(procName);
                _enclosing.doUpdateProcType((SPResultDef) def, (string) procName);
            }

            #region Private members

            private StoredProcMgr _enclosing;

            #endregion
        }

        public class RetrieveProcTypeImpl : ProcTypeRetriver
        {


            #region Constructor (1 args)

            public RetrieveProcTypeImpl(StoredProcMgr _enclosing)
            {
                this._enclosing = _enclosing;
            }

            #endregion

            /// <summary>
            /// Delegates to doRetrieveProcType, so the online check and server selection happen on
            /// every call.
            /// </summary>
            public virtual SPResultDefResult retriveProcType(UserProcCall procCall)
            {
                return _enclosing.doRetrieveProcType(procCall);
            }

            #region Private members

            private StoredProcMgr _enclosing;

            #endregion
        }

        public class ServerStateFilter : Filter
        {
            #region Constructor (0 args)

            public ServerStateFilter()
            {
            }

            #endregion

            /// <summary>
            /// Maps a DocumentOption to its store's server state; this backs stateM.
            /// </summary>
            public virtual object filter(object o)
            {
                DocumentOption opt = (DocumentOption) o;
                return opt.getStore().getServerState();
            }
        }

        public class ReturnTypeFilter : Filter
        {


            #region Constructor (2 args)

            public ReturnTypeFilter(StoredProcMgr _enclosing, string procName)
            {
                this._enclosing = _enclosing;
                this.procName = procName;
            }

            #endregion

            /// <summary>
            /// The function must exist in the document's current schema; otherwise Err.errN raises.
            /// </summary>
            public virtual object filter(object o)
            {
                DocumentOption opt = (DocumentOption) o;
                Function func = opt.getStore().getOddlValue().getSchema().getSchema().getEr().getFunctions().tryGet(procName);
                Err.errN(func);
                return func.getReturnType();
            }

            #region Private members

            private StoredProcMgr _enclosing;
            public readonly string procName;

            #endregion
        }

        public class SetTypeProc : Proc
        {


            #region Constructor (3 args)

            public SetTypeProc(StoredProcMgr _enclosing, string funcName, Function function)
            {
                this._enclosing = _enclosing;
                this.funcName = funcName;
                this.function = function;
            }

            #endregion

            /// <summary>
            /// Runs when Details is pressed. The schema is read at the moment of the click, and a
            /// result definition is written back through doUpdateProcType, which refreshes the type
            /// model the dialog shows.
            /// </summary>
            public virtual void run()
            {
                SPResultDefOption option = SPProcResultDefDialog.show(_enclosing.pc, _enclosing.cFact, funcName, function, _enclosing.procTypeRetriver, _enclosing.fArgsDialog, _enclosing.dialog, _enclosing.getOddlSchema(), _enclosing.isProc(funcName, _enclosing.getOddlSchema()), _enclosing.dictionary);
                if (option.isNone())
                { }
                else if (option.isResultDef())
                {
                    ResultDef def = option.asResultDef();

                    _enclosing.doUpdateProcType(def.getResult(), funcName);
                }
                else
                    throw Err.errM(option);
            }

            #region Private members

            private StoredProcMgr _enclosing;
            public readonly string funcName;
            public readonly Function function;

            #endregion
        }

        public class DetailsEnabledFilter : Filter
        {


            #region Constructor (1 args)

            public DetailsEnabledFilter(StoredProcMgr _enclosing)
            {
                this._enclosing = _enclosing;
            }

            #endregion

            /// <summary>
            /// Details is enabled for table and unknown return types and disabled for simple ones;
            /// any other variant raises.
            /// </summary>
            public virtual object filter(object o)
            {
                ReturnType type = (ReturnType) o;
                if (type.isSimple())
                    return java.lang.Boolean.FALSE;
                else if (type.isTable() || type.isUnknown())
                    return java.lang.Boolean.TRUE;
                else
                    throw Err.errM(type);
            }

            #region Private members

            private StoredProcMgr _enclosing;

            #endregion
        }

        public class TypeNameFilter : Filter
        {


            #region Constructor (1 args)

            public TypeNameFilter(StoredProcMgr _enclosing)
            {
                this._enclosing = _enclosing;
            }

            #endregion

            /// <summary>
            /// Simple types show their data type name, tables show the dataset label and unknown
            /// shows the unknown label. Each dictionary label is read once here rather than kept as
            /// a live model.
            /// </summary>
            public virtual object filter(object o)
            {
                ReturnType type = (ReturnType) o;
                if (type.isSimple())
                    return TypeHelper.getDataTypeName(type.asSimple(), _enclosing.dictionary);
                else if (type.isTable())
                    return (string) _enclosing.dictionary.get(OtherlabelDictLabelKeys.getDataSet()).get();
                else if (type.isUnknown())
                    return (string) _enclosing.dictionary.get(OtherlabelDictLabelKeys.getUnknownMale()).get();
                else
                    throw Err.errM(type);
            }

            #region Private members

            private StoredProcMgr _enclosing;

            #endregion
        }
    }
}
