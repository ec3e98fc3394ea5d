/*
 * Holds the application state as a single AppDoc inside a GModelProxy and offers the UI two views
 * of it. For reading, each Model field is a FilterModel that projects one part of the AppDoc
 * through a delegate, and most are wrapped in a CachedModel with a reference or equality
 * comparator. For writing, the nested MM classes wrap a narrow command into a wider one (viewport
 * into logic, logic or outline into document, document, config or repository into app) until
 * AppProxyAppCmdMM hands it to the proxy's own MM. Every read model therefore rests on
 * proxy.getModel(), and every command ends at the same proxy.
 */
namespace genrap.ui.appLogic.models
{
    using genrap.logic.intf;
    using genrap.logic.intf.appliers;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.intf;
    using genrap.ui.appLogic.models.common;
    using genrap.ui.appLogic.models.proxy;
    using genrap.ui.appLogic.models.proxyintf;
    using genrap.lang;
    using ocean.common;
    using ocean.models;
    using genrap.odl.intf.types.server;
    using genrap.ufn.helpers;
    using genrap.reportschema.document;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.query;
    using genrap.logic.intf.types;
    using genrap.registration.types;
    using genrap.config.ui.types;
    using java.lang;
    using System;

    /// <summary>
    /// Owns the proxy and all derived models for the life of the instance; the fields are readonly
    /// and set once in the constructor, so the getters return the same Model objects each time.
    /// </summary>
    public class AppProxy
    {
        /// <summary>
        /// The single source of state: every read model is derived from its model, and every
        /// command chain ends at its MM.
        /// </summary>
        private readonly GModelProxy proxy;

        /// <summary>
        /// AppCmd.MMIntf to use in UI layer
        /// </summary>
        private readonly AppCmd.MM appMM;
        /// <summary>
        /// DocumentCmd.MMIntf to use in contorllers
        /// </summary>
        private readonly DocumentCmd.MM documentMM;
        /// <summary>
        /// LogicCmd.MMIntf to use in contorllers
        /// </summary>
        private readonly LogicCmd.MM logicMM;

        /// <summary>
        /// Cached projections of the AppDoc; the remarks name the part of the state each one shows.
        /// </summary>
        private readonly Model viewportModel; // viewport
        private readonly Model elStateModel; // els (with viewport)
        private readonly Model ufsModel; // ufs (includes fakeufs and real ufs)
        private readonly Model documentModel; // Doc.doc ; Doc.logic
        private readonly Model logicModel; // Doc.logic with ufs
        private readonly Model appRegistrationModel; // app.state.registrationData

        /// <summary>
        /// erSchemaModel and entsWPKModel are derived from documentModel rather than from the app
        /// model directly.
        /// </summary>
        private readonly Model erSchemaModel; // doc.erschema, when valid document
        private readonly Model updaterDataM; // render resultslist (+els +adapters)
        private readonly Model repositoryModel;
        private readonly Model repStateM;
        private readonly Model appStateModel;
        private readonly Model entsWPKModel;
        private readonly Model configModel;
        private readonly Model ufsCompStateModel;
        private readonly Model outlineCompStateModel;
        private readonly Model condSelCompModel; // cond sel comp invisible state (is it visible?)
        private readonly Model actionsEnabledModel; // actions enabled states
        private readonly Model mainMenuModel; // main menu (preferably also state of main menu available or not - enabling action)
        private readonly Model repositoryAndLogicModel; // repository and logic (open repository)
        private readonly Model appToolbarViewModel;
        private readonly Model ufnM;
        private readonly Model dictionary;
        private readonly Model dictLabels;
        private readonly Model condSelToolbarViewM;
        private readonly Model ufsToolbarViewM;
        private readonly Model repositoryToolbarViewM;
        private readonly Model linksToolbarViewM;
        private readonly Model actionsSelectionsM;

        /// <summary>
        /// Builds the proxy first, then the read models, then the command wrappers. The order
        /// matters where one model is built on another field: repStateM needs repositoryModel, ufnM
        /// needs logicModel, erSchemaModel and entsWPKModel need documentModel.
        /// </summary>
        public AppProxy(FontMS fontms, Server server, ErrorHandler handler, RegistrationDataOrError registrationData, RunFlags runFlags, ProcInvoker procInvoker, Dictionary dict, ExternalUIState externalUIState)
        {
            AppProxy thisAppProxy = this;
            ApplierFactory appF = new ApplierFactory(fontms);
            // The initial AppDoc comes from Consts, built from the server, registration data, run
            // flags, dictionary and external UI state; the applier factory is built from the font
            // measurer and passed in with the error handler and invoker.
            proxy = new GModelProxy(appF, Consts.getInitialAppDoc(server, registrationData, runFlags, dict, externalUIState), handler, procInvoker);

            Model appM = proxy.getModel();

            // The document logic state is compared by the reference comparator, as is ufsModel
            // below; the other cached projections use the equals comparator.
            elStateModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getDocument().getLogic().getDocumentLogicState(); })), Comparators.getReferenceComparator());
            viewportModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getDocument().getLogic().getViewport(); })), Comparators.getEqualsComparator());
            ufsModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getDocument().getLogic().getUfs(); })), Comparators.getReferenceComparator());
            appStateModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getAppState(); })), Comparators.getEqualsComparator());
            configModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getConfig(); })), Comparators.getEqualsComparator());
            documentModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getDocument().getDocument(); })), Comparators.getEqualsComparator());
            condSelCompModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getDocument().getCondSel(); })), Comparators.getEqualsComparator());

            // Not cached, so it hands RSModelFilter the raw RepositoryDocOption; caching happens
            // one step later in createRepositoryStateModel.
            repositoryModel = new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getRepository(); }));
            repStateM = createRepositoryStateModel(repositoryModel);

            // Builds the cached UpdaterData model from the same app model; see createUpdaterDataM.
            updaterDataM = thisAppProxy.createUpdaterDataM(appM);
            appRegistrationModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getAppState().getRegistrationData(); })), Comparators.getEqualsComparator());
            // Not cached: convertToExtLogic builds a new ExtLogic on each evaluation and throws
            // when the logic state is neither none nor logic. ufnM below reads this model, so it
            // must be assigned first.
            logicModel = new FilterModel(appM, new DelegateFilter(delegate(Object o) { return AppProxy.convertToExtLogic(((AppDoc)o).getDocument().getLogic()); }));
            // Reads the ufs from the ExtLogic produced by logicModel, not from the AppDoc
            // directly.
            ufnM = new CachedModel(new FilterModel(logicModel, new DelegateFilter(delegate(Object o) { return UFNHelpers.getEnhancedUFNames(((ExtLogic)o).getUfs()); })), Comparators.getEqualsComparator());
            // The filter receives the DocumentOption that documentModel projects, not the AppDoc.
            erSchemaModel = new CachedModel(new FilterModel(documentModel, new DelegateFilter(delegate(Object o) { return ODDLHelper.getERSchema((DocumentOption)o); })), Comparators.getEqualsComparator());
            ufsCompStateModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getDocument().getUfsComp(); })), Comparators.getEqualsComparator());
            outlineCompStateModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getDocument().getOutline(); })), Comparators.getEqualsComparator());
            // Enabled actions depend on both the document and the repository, so a change to
            // either can change this value.
            actionsEnabledModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ActionsEnabledFunc.createEnabled(((AppDoc)o).getDocument(), ((AppDoc)o).getRepository()); })), Comparators.getEqualsComparator());
            mainMenuModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getMainMenu(); })), Comparators.getEqualsComparator());
            // The five toolbar models each pick one toolbar section from the config's toolbar
            // part.
            appToolbarViewModel = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getConfig().getToolbar().getMain(); })), Comparators.getEqualsComparator());
            condSelToolbarViewM = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getConfig().getToolbar().getCondSel(); })), Comparators.getEqualsComparator());
            ufsToolbarViewM = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getConfig().getToolbar().getUfsComp(); })), Comparators.getEqualsComparator());
            repositoryToolbarViewM = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getConfig().getToolbar().getRepository(); })), Comparators.getEqualsComparator());
            linksToolbarViewM = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getConfig().getToolbar().getLinks(); })), Comparators.getEqualsComparator());
            // Not cached: each evaluation creates a new RepositoryAndLogic pairing the repository
            // with a freshly converted ExtLogic.
            repositoryAndLogicModel = new FilterModel(appM, new DelegateFilter(delegate(Object o)
            {
                AppDoc appDoc = (AppDoc)o;
                ExtLogic logic = convertToExtLogic(appDoc.getDocument().getLogic());
                RepositoryDocOption repository = appDoc.getRepository();
                return RepositoryAndLogic.create(repository, logic);
            }));

            // Reads the entities without a primary key from the ODDL schema of the DocumentOption
            // given by documentModel.
            entsWPKModel = new CachedModel(new FilterModel(documentModel, new DelegateFilter(delegate(Object o) { return ODDLHelper.getODDLValue((DocumentOption)o).getSchema().getEntsWithoutPK(); })), Comparators.getEqualsComparator());

            // The wrappers keep a reference to this instance and read its fields only when
            // invoked. documentMM forwards to appMM and logicMM to documentMM, so the three are
            // built together here.
            appMM = new AppProxyAppCmdMM(this);
            documentMM = new AppProxyDocumentCmdMM(this);
            logicMM = new AppProxyLogicCmdMM(this);


            // Not cached, unlike dictLabels below, which looks up one language in the same
            // dictionary.
            dictionary = new FilterModel(appM, new DelegateFilter(delegate(Object o) { return ((AppDoc)o).getDictionary(); }));
            // Labels for the configured language; if the dictionary has no entry for it, an empty
            // label set is returned instead of null, so consumers never have to check for a
            // missing language. Cached like the models above, so a change elsewhere in the
            // application state does not tell every label (and the menu) that it changed.
            dictLabels = new CachedModel(new FilterModel(appM, new DelegateFilter(delegate(Object o)
            {
                AppDoc appDoc = (AppDoc)o;
                // The language comes from the config, so switching language or replacing the
                // dictionary both change the labels.
                String lang = appDoc.getConfig().getConfig().getLang();
                Dictionary dictionary = appDoc.getDictionary();
                DictionaryEntry entry = dictionary.tryGet(lang);
                return entry != null ? entry.getLabels() : DictionaryFunc.createEmptyLabels();
            })), Comparators.getEqualsComparator());


            // Selection state for actions is built from the document, the config and the
            // info-storing flag of the app state.
            actionsSelectionsM = new CachedModel
            (
                new FilterModel(appM, new DelegateFilter(delegate(Object o
                    )
                {
                    AppDoc appDoc = (AppDoc)o;
                    return ActionsSelectionsFunc.create(appDoc.getDocument(), appDoc.getConfig(), appDoc.getAppState().getInfoStoring());
                })),
                Comparators.getEqualsComparator()
            );
        }

        /// <summary>
        /// Builds the model consumed for rendering results: one cached UpdaterData per AppDoc,
        /// assembled from the report schema, server state, ODDL schema, query args, args to update,
        /// data limit and privileges. The helpers below turn absent parts into empty values (no
        /// document, no ufs) or null (no logic). A logic state that is neither none nor logic makes
        /// a helper throw, and that error surfaces wherever the model is evaluated.
        /// </summary>
        private Model createUpdaterDataM(Model appM)
        {

            Model logicM =
            new CachedModel
            (
                new FilterModel
                (
                    appM,
                    new DelegateFilter(delegate(Object o
                    )
                    {
                        AppDoc appDoc = (AppDoc)o;
                        DocumentDoc docDoc = appDoc.getDocument();

                        DocumentOption docOpt = docDoc.getDocument();
                        // May be null when no document is open; getQueryArgs then gives
                        // RSQueryArgs.EMPTY.
                        Document docOrNull = docOpt.tryGetDocument();

                        ArgNamesDict argsToUpdate = getArgsToUpdate(docDoc);
                        // Null when the document logic state is none; UpdaterData.create is passed
                        // that null as is.
                        ReportSchema reportSchema = tryGetRS(appDoc);

                        // Server state and ODDL value come from the option's store, read whether
                        // or not a document is present.
                        ServerState serverState = docOpt.getStore().getServerState();
                        ODDLValue oddlValue = docOpt.getStore().getOddlValue();

                        AppODDLSchema oddlSchema = oddlValue.getSchema();

                        RSQueryArgs queryArgs = getQueryArgs(docOrNull);
                        // Converts the configured data limit into the DataLimit type that
                        // UpdaterData takes.
                        DataLimit dataLimit = ConfigHelper.convert(appDoc.getConfig().getConfig().getDataLimit());
                        SchemaPrivileges privileges = getPrivileges(docDoc);

                        return UpdaterData.create(reportSchema, serverState, oddlSchema, queryArgs, argsToUpdate, dataLimit, privileges);
                    })
                ),
                Comparators.getEqualsComparator()
            );
            return logicM;
        }

        /// <summary>
        /// Returns ArgNamesDict.EMPTY when there is no document logic, the logic's query args to
        /// update when there is, and throws Err.errM with the state for any other case.
        /// </summary>
        private ArgNamesDict getArgsToUpdate(DocumentDoc docDoc)
        {
            DocumentLogicState state = docDoc.getLogic().getDocumentLogicState();

            ArgNamesDict result;
            if (state.isNone())
            {
                result = ArgNamesDict.EMPTY;
            }
            else if (state.isLogic())
            {
                result = state.asLogic().getQueryArgsToUpdate();
            }
            else
            {
                throw Err.errM(state);
            }
            return result;
        }

        /// <summary>
        /// Falls back to privileges with a none group and empty privilege groups when the ufs holds
        /// none, so UpdaterData never gets a null here.
        /// </summary>
        private SchemaPrivileges getPrivileges(DocumentDoc docDoc)
        {

            SchemaPrivileges privilegesOrNull = docDoc.getLogic().getUfs().tryGetPrivileges();

            SchemaPrivileges result;
            if (privilegesOrNull == null)
            {
                // there is no ufs
                result = SchemaPrivileges.create(GroupOption.createNone(), PrivilegeGroups.EMPTY); // no document
            }
            else
            {
                result = privilegesOrNull;
            }
            return result;
        }

        /// <summary>
        /// Query args of the open document, or RSQueryArgs.EMPTY when docOrNull is null.
        /// </summary>
        private RSQueryArgs getQueryArgs(Document docOrNull)
        {
            RSQueryArgs queryArgs;
            if (docOrNull != null)
            {
                queryArgs = docOrNull.getQueryArgs();
            }
            else
            {
                queryArgs = RSQueryArgs.EMPTY; // no document
            }
            return queryArgs;
        }

        /// <summary>
        /// Same case split as getArgsToUpdate on the document logic state, but yields null for none
        /// and the state's report for logic.
        /// </summary>
        private ReportSchema tryGetRS(AppDoc appDoc)
        {
            DocumentLogicState els = appDoc.getDocument().getLogic().getDocumentLogicState();

            ReportSchema result;
            if (els.isNone())
            {
                result = null;
            }
            else if (els.isLogic())
            {
                result = els.asLogic().getState().getReport();
            }
            else
            {
                throw Err.errM(els);
            }
            return result;
        }



        /// <summary>
        /// Raw access to the underlying proxy, for callers that need more than the derived models
        /// and command sinks.
        /// </summary>
        public virtual GModelProxy getProxy()
        {
            return proxy;
        }

        /// <summary>
        /// Returns a view of the shared appMM field. The other MM getters below, except
        /// getDocumentMM, wrap this instance in a new forwarder on each call.
        /// </summary>
        public virtual AppCmd.MMIntf getAppMM()
        {
            return AppCmd.MMConv.asIntf(appMM);
        }

        public virtual Model getViewportModel()
        {
            return viewportModel;
        }

        public virtual Model getCondSelCompModel()
        {
            return condSelCompModel;
        }

        public virtual Model getActionsEnabledModel()
        {
            return actionsEnabledModel;
        }

        public virtual Model getMainMenuModel()
        {
            return mainMenuModel;
        }

        public virtual Model getToolbarViewModel()
        {
            return appToolbarViewModel;
        }

        /// <summary>
        /// Condition-selection commands become document commands and travel via documentMM and
        /// appMM to the proxy.
        /// </summary>
        public virtual CondSelCompCmd.MMIntf getCondSelCompMM()
        {
            return CondSelCompCmd.MMConv.asIntf(new CondSelCompApplyMM(this));
        }

        /// <summary>
        /// Config commands skip the document level and go straight into an app command.
        /// </summary>
        public virtual ConfigCmd.MMIntf getConfigMM()
        {
            return ConfigCmd.MMConv.asIntf
            (
                new ConfigCmdApplyMM(this)
            );
        }

        /// <summary>
        /// Viewport commands take the longest route: logic, then document, then app command.
        /// </summary>
        public virtual ViewportCmd.MMIntf getViewportMM()
        {
            return ViewportCmd.MMConv.asIntf
            (
                new ViewportApplyMM(this)
            );
        }

        public virtual Model getAppStateModel()
        {
            return appStateModel;
        }

        public virtual Model getConfigModel()
        {
            return configModel;
        }

        public virtual Model getDocumentModel()
        {
            return documentModel;
        }

        /// <summary>
        /// Shares the documentMM field built in the constructor.
        /// </summary>
        public virtual DocumentCmd.MMIntf getDocumentMM()
        {
            return DocumentCmd.MMConv.asIntf(documentMM);
        }

        public virtual Model getLogicModel()
        {
            return logicModel;
        }

        public virtual Model getELStateModel()
        {
            return elStateModel;
        }

        public virtual Model getUFSchemaModel()
        {
            return ufsModel;
        }

        public virtual Model getAppRegistrationModel()
        {
            return appRegistrationModel;
        }

        /// <summary>
        /// Returns a new AppProxyLogicCmdMM2 rather than the logicMM field; both wrap the command
        /// the same way and send it through documentMM.
        /// </summary>
        public virtual LogicCmd.MMIntf getLogicMM()
        {
            return LogicCmd.MMConv.asIntf(new AppProxyLogicCmdMM2(this));
        }

        public virtual Model getErSchemaModel()
        {
            return erSchemaModel;
        }

        public virtual Model getEntsWPKModel()
        {
            return entsWPKModel;
        }

        public virtual Model getUpdaterDataModel()
        {
            return updaterDataM;
        }

        public virtual Model getRepositoryModel()
        {
            return repositoryModel;
        }

        public virtual Model getUfsCompStateModel()
        {
            return ufsCompStateModel;
        }

        public virtual UFSCompCmd.MMIntf getUfsCompMM()
        {
            return UFSCompCmd.MMConv.asIntf
            (
                new UFSCompAppMM(this)
            );
        }

        public virtual Model getOutlineCompStateModel()
        {
            return outlineCompStateModel;
        }

        public virtual OutlineCompCmd.MMIntf getOutlineCompMM()
        {
            return OutlineCompCmd.MMConv.asIntf
            (
                new OutlineAppMM(this)
            );
        }

        /// <summary>
        /// Turns the raw repository model into a cached open or closed repository state through
        /// RSModelFilter; equal states are compared with the equals comparator.
        /// </summary>
        private static Model createRepositoryStateModel(Model repositoryModel)
        {
            Filter filter = new RSModelFilter();
            Model model = new FilterModel(repositoryModel, filter);
            return new CachedModel(model, Comparators.getEqualsComparator());
        }

        public virtual Model getUfnModel()
        {
            return ufnM;
        }

        public virtual Model getRepositoryStateModel()
        {
            return repStateM;
        }

        /// <summary>
        /// Repository commands are wrapped as set-repository app commands.
        /// </summary>
        public virtual RepositoryCmd.MMIntf getRepositoryMM()
        {
            return RepositoryCmd.MMConv.asIntf
            (
                new RepositoryAppMM(this)
            );
        }




        public virtual Model getRepositoryAndLogicM()
        {
            return repositoryAndLogicModel;
        }

        /// <summary>
        /// Pairs the ufs with a LogicOption: none when the document logic state is none, otherwise
        /// the state converted by convertToLogic. Any other state throws Err.err() with no
        /// argument. Used by logicModel and by repositoryAndLogicModel on every evaluation.
        /// </summary>
        private static ExtLogic convertToExtLogic(LogicDoc logicDoc)
        {
            DocumentLogicState state = logicDoc.getDocumentLogicState();
            ExtLogic result;
            if (state.isNone())
            {
                result =  ExtLogic.create(logicDoc.getUfs(), LogicOption.createNone());
            }
            else if(state.isLogic())
            {
                result = ExtLogic.create(logicDoc.getUfs(), LogicOption.createLogic(convertToLogic(state.asLogic())));
            }
            else
            {
                throw Err.err();
            }
            return result;
        }

        /// <summary>
        /// Copies the internal logic state into a Logic value. Style, border, background, enabled
        /// actions and the converted context menu go into a LogicState. That LogicState joins
        /// autoscroll, options, the report and the report-level fields (expressions, selections,
        /// links, entity stack, selection flag, chart selection).
        /// </summary>
        private static Logic convertToLogic(ELState sourceLogic)
        {
            // The source is passed to Err.errN before any of its members are read.
            Err.errN(sourceLogic);

            LogicState logicState = LogicState.create
            (
                sourceLogic.getStyle(),
                sourceLogic.getBdStyle(),
                sourceLogic.getBackgroundStyle(),
                sourceLogic.getActionsEnabled(),
                convertContextMenuState(sourceLogic.getContextMenuState())
            );
            // Read once and used for the seven report-level arguments below.
            ReportLState reportLState = sourceLogic.getReportLState();
            Logic result = Logic.create
            (
                logicState,
                sourceLogic.getAutoscroll(),
                sourceLogic.getOptions(),
                sourceLogic.getState().getReport(),
                reportLState.getExpr(),
                reportLState.getExprs(),
                reportLState.getSelections(),
                reportLState.getLinks(),
                reportLState.getEntityStack(),
                reportLState.getIsSelection(),
                reportLState.getChartSelection()
            );
            return result;
        }

        /// <summary>
        /// Maps the internal menu state onto the public one: closed stays closed. Both opening and
        /// opened become createOpened, taking the value from asOpening or asOpened, so consumers
        /// cannot tell the two apart. Anything else throws with the state.
        /// </summary>
        private static ContextMenuState convertContextMenuState(ContextMenuInternalState contextMenuState)
        {
            ContextMenuState result;

            if (contextMenuState.isClosed())
            {
                result = ContextMenuState.createClosed();
            } else if (contextMenuState.isOpening())
            {
                result = ContextMenuState.createOpened(contextMenuState.asOpening());
            } else if (contextMenuState.isOpened())
            {
                result = ContextMenuState.createOpened(contextMenuState.asOpened());
            }
            else
            {
                throw Err.errM(contextMenuState);
            }

            return result;
        }

        public virtual Model getDictionaryM()
        {
            return dictionary;
        }

        /// <summary>
        /// Labels for the configured language, or empty labels when the dictionary has none for it.
        /// </summary>
        public virtual Model getDictLabelsM()
        {
            return dictLabels;
        }

        public virtual Model getActionsSelectionsModel()
        {
            return actionsSelectionsM;
        }

        public virtual Model getCondSelToolbarViewM()
        {
            return condSelToolbarViewM;
        }

        public virtual Model getUFSToolbarViewM()
        {
            return ufsToolbarViewM;
        }

        public virtual Model getRepositoryToolbarViewM()
        {
            return repositoryToolbarViewM;
        }

        public virtual Model getLinksToolbarViewM()
        {
            return linksToolbarViewM;
        }

        /// <summary>
        /// Adapts a delegate to the Filter interface so each projection in the constructor can be
        /// written inline; filter simply applies the delegate to the incoming value.
        /// </summary>
        private class DelegateFilter : Filter
        {
            private readonly Func<Object, Object> func;

            public DelegateFilter(Func<Object, Object> func)
            {
                this.func = func;
            }

            public virtual Object filter(Object o)
            {
                return func(o);
            }
        }

        /// <summary>
        /// Maps a RepositoryDocOption to a RepositoryState: none becomes closed, a value becomes
        /// open with that value's state. Any other option throws Err.errM with the option.
        /// </summary>
        public class RSModelFilter : Filter
        {
            public virtual Object filter(Object o)
            {
                RepositoryDocOption repository = (RepositoryDocOption)o;
                Object result;
                if (repository.isNone())
                {
                    result = RepositoryState.createClosed();
                }
                else if (repository.isValue())
                {
                    result = RepositoryState.createOpen(repository.asValue().getState());
                }
                else
                {
                    throw Err.errM(repository);
                }
                return result;
            }
        }

        /// <summary>
        /// End of every command chain: hands the app command unchanged to the proxy's MM.
        /// </summary>
        public class AppProxyAppCmdMM : AppCmd.MM
        {
            public virtual void invoke(AppCmd cmd)
            {
                enclosing_instance.proxy.getMM().invoke(cmd);
            }

            public AppProxyAppCmdMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Wraps a document command into an app command and sends it through appMM.
        /// </summary>
        public class AppProxyDocumentCmdMM : DocumentCmd.MM
        {
            public virtual void invoke(DocumentCmd cmd)
            {
                enclosing_instance.appMM.invoke(AppCmd.createDocumentCmd(cmd));
            }

            public AppProxyDocumentCmdMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Stored as logicMM: wraps a logic command into a document command and sends it through
        /// documentMM. Viewport commands reach the document level through this forwarder.
        /// </summary>
        public class AppProxyLogicCmdMM : LogicCmd.MM
        {
            public virtual void invoke(LogicCmd cmd)
            {
                enclosing_instance.documentMM.invoke(DocumentCmd.createLogicCmd(cmd));
            }

            public AppProxyLogicCmdMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Wraps condition-selection commands as document commands.
        /// </summary>
        public class CondSelCompApplyMM : CondSelCompCmd.MM
        {
            public virtual void invoke(CondSelCompCmd cmd)
            {
                enclosing_instance.documentMM.invoke(DocumentCmd.createCondSelCmd(cmd));
            }

            public CondSelCompApplyMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Wraps config commands as app commands.
        /// </summary>
        public class ConfigCmdApplyMM : ConfigCmd.MM
        {
            public virtual void invoke(ConfigCmd cmd)
            {
                enclosing_instance.appMM.invoke(AppCmd.createConfigCmd(cmd));
            }

            public ConfigCmdApplyMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Wraps a viewport command into a logic command and passes it to logicMM, so it then
        /// climbs through document and app commands.
        /// </summary>
        public class ViewportApplyMM : ViewportCmd.MM
        {
            public virtual void invoke(ViewportCmd cmd)
            {
                enclosing_instance.logicMM.invoke(LogicCmd.createViewportCmd(cmd));
            }

            public ViewportApplyMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Forwards exactly as AppProxyLogicCmdMM does; returned by getLogicMM as a new instance on
        /// each call.
        /// </summary>
        public class AppProxyLogicCmdMM2 : LogicCmd.MM
        {
            public virtual void invoke(LogicCmd cmd)
            {
                enclosing_instance.documentMM.invoke(DocumentCmd.createLogicCmd(cmd));
            }

            public AppProxyLogicCmdMM2(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Wraps ufs component commands as document commands.
        /// </summary>
        public class UFSCompAppMM : UFSCompCmd.MM
        {
            public virtual void invoke(UFSCompCmd cmd)
            {
                enclosing_instance.documentMM.invoke(DocumentCmd.createUfsCompCmd(cmd));
            }

            public UFSCompAppMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Wraps outline component commands as document commands.
        /// </summary>
        public class OutlineAppMM : OutlineCompCmd.MM
        {
            public virtual void invoke(OutlineCompCmd cmd)
            {
                enclosing_instance.documentMM.invoke(DocumentCmd.createOutlineCompCmd(cmd));
            }

            public OutlineAppMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }

        /// <summary>
        /// Wraps repository commands as set-repository app commands and sends them through appMM.
        /// </summary>
        public class RepositoryAppMM : RepositoryCmd.MM
        {
            public virtual void invoke(RepositoryCmd cmd)
            {
                enclosing_instance.appMM.invoke(AppCmd.createSetRepositoryCmd(cmd));
            }

            public RepositoryAppMM(AppProxy enclosing_instance)
            {
                this.enclosing_instance = enclosing_instance;
            }

            private AppProxy enclosing_instance;
        }
    }
}
