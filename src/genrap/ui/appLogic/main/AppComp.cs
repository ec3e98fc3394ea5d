// Application component of the designer: builds the application state proxy, the logic functions and every manager, joins them, and hands them to ActionsFactory.
namespace genrap.ui.appLogic.main
{
    using System;
    using ocean.common;
    using ocean.models;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.appLogic.intf;
    using genrap.ui.appLogic.layouts;
    using genrap.ui.appLogic.mgrs;
    using genrap.ui.appLogic.mgrs.operations;
    using genrap.ui.appLogic.models;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.brireRelmpLib.@base;
    using AppCmd = genrap.logic.intf.appliers.AppCmd;
    using LogicCmd = genrap.logic.intf.appliers.LogicCmd;
    using ConfigCmd = genrap.logic.intf.appliers.ConfigCmd;
    using DialogConfigCmd = genrap.logic.intf.appliers.DialogConfigCmd;
    using ExtLogic = genrap.logic.intf.appliers.ExtLogic;
    using FontMS = genrap.logic.intf.FontMS;
    using FullConfig = genrap.config.FullConfig;
    using Dictionary = genrap.ui.lang.Dictionary;
    using RunFlags = genrap.logic.intf.appliers.RunFlags;
    using ODDLDataSource = genrap.odl.intf.ODDLDataSource;
    using RegistrationDataOrError = genrap.registration.types.RegistrationDataOrError;
    using Panel = genrap.ui.framework.Panel;
    using ImmOption = genrap.ui.framework.types.ImmOption;

    /// <summary>
    /// The designer itself. It owns the application state (AppProxy), the logic functions read
    /// from the current document, the status bar, the error dialog, every manager, the action
    /// factory built from them, the menu, the toolbars and the main window content. AppMain (the
    /// stand-alone program) builds it with the constructor; the API designers build it with
    /// createInApplet, where files come from and go back to the host instead of the disk.
    /// </summary>
    public class AppComp
    {
        /// <summary>
        /// The state proxy behind the whole designer. It is built first in the constructor, and
        /// every model, every command interface (the MM objects) and every filtered view below is
        /// read from it, so nothing that needs state can be created before it.
        /// </summary>
        private readonly AppProxy appProxy;
        /// <summary>
        /// Labels in the current language, built on the proxy's label model. Dialogs, the status
        /// bar, the title and the error handler look their texts up here, so a language change
        /// reaches them without rebuilding anything.
        /// </summary>
        private readonly Dictionary dictionary;
        /// <summary>
        /// Assigned only after the error handler and the proxy exist. Until then AppErrorHandler
        /// sees null here and falls back to Err.info, so errors raised while the proxy is being
        /// built are still reported.
        /// </summary>
        private readonly ErrorDialog errorDialog;
        private readonly StatusBar statusBar;
        /// <summary>
        /// One object that implements every logic query interface. Managers get it through its
        /// getXxxFunc accessors, which all return this same instance, so every query goes through
        /// the one getLogicMethods path.
        /// </summary>
        private readonly FunctionsImpl func;
        private readonly ODDLDataSource dataSource;
        /// <summary>
        /// Application commands of the proxy. ClosingProc calls exit on it, and the file,
        /// registration and repository parts use it to open and register documents.
        /// </summary>
        private readonly AppCmd.MMIntf appMM;
        /// <summary>
        /// Configuration commands. setLang, LangSetter, the UFS setters, ShowToolboxProc and
        /// DialogConfigMMImpl all write settings through it, and the change comes back as a new
        /// value of the configuration model.
        /// </summary>
        private readonly ConfigCmd.MMIntf configMM;
        /// <summary>
        /// The configured language as a dictionary Lang, derived from the configuration by
        /// LangFilter. Help, the expression updater, the chart and viewport managers and the
        /// actions factory follow it.
        /// </summary>
        private readonly Model langM;
        /// <summary>
        /// The language dictionary given by the host. setLang and LangFilter resolve short language
        /// names against it.
        /// </summary>
        private readonly genrap.lang.Dictionary langDict;
        /// <summary>
        /// Kept as a field because initConfig, openDocuments and ClosingProc use it after
        /// construction.
        /// </summary>
        private readonly FileOperations fileOperations;
        /// <summary>
        /// Kept for openDocuments, which opens a repository named in the document arguments after
        /// the documents themselves.
        /// </summary>
        private readonly RepositoryFileOperations repFileOperations;
        /// <summary>
        /// Held so that getMenuM can hand the menu model to the host frame.
        /// </summary>
        private readonly AppMenu appMenu;
        /// <summary>
        /// The main panel (toolbar on top, toolbox and document split in the centre, status bar at
        /// the bottom) that the host puts into its window.
        /// </summary>
        private readonly CompHandle comp;
        /// <summary>
        /// Handed to many managers and components before the view exists. FocusTransferProc reads
        /// the view only when it runs.
        /// </summary>
        private readonly Proc focusTransfer;
        /// <summary>
        /// The same procedure is returned by closingProc and given to DocumentMgr, so the frame's
        /// close button and the Exit command both go through the save question.
        /// </summary>
        private readonly Proc closing;
        /// <summary>
        /// Gathers every registration the constructor makes (panel additions, listeners, the
        /// toolbox switch) plus the DisposeProc. Disposing it through DisposingProc takes the whole
        /// designer down.
        /// </summary>
        private readonly MultiDisposer disposer;
        /// <summary>
        /// The host's exit procedure. ExitProc calls it with a DisposingProc, so the host decides
        /// when this component is disposed.
        /// </summary>
        private readonly ArgProc exit;

        /// <summary>
        /// The stand-alone designer: files are read and written through fileOperationsHandler, the
        /// repository panel is shown when useRepository is set, and the registration check runs
        /// through registrationHandler.
        /// </summary>
        public AppComp(ParentComp pc, CompsFactory cFactory, ChartFactory chartFactory, BarcodeFactory barcodeFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.intf.converter.ImageFormatConverter imgConverter, BrireRelmpsFactory gFactory, genrap.ui.appLogic.fmtr.FontsMetrics fms, Clipboard clip, ArgProc titleSetter, ArgProc exit, ODDLDataSource dataSource, genrap.odl.intf.OdbcInfo odbcInfo, string version, ImageSet imageSet, HelpIntf help, MailSender mailSender, genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsRenderer, genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs, FileOperationsHandler fileOperationsHandler, bool useRepository, bool userMode, bool readOnlyParamsMode, string[] ttfsOrNull, SystemSettingsRetrieverIntf sysPathsRetr, RegistrationHandler registrationHandler, ProcInvoker procInvoker, ProcDispatcher uiThread, genrap.lang.Dictionary dict, genrap.config.ui.types.ExternalUIState externalUIState, genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory)
            : this(pc, cFactory, chartFactory, barcodeFactory, iFactory, imgConverter, gFactory, fms, clip, titleSetter, exit, dataSource, odbcInfo, version, imageSet, null, fileOperationsHandler, help, mailSender, xlsRenderer, dataSrcs, false, useRepository, userMode, readOnlyParamsMode, ttfsOrNull, sysPathsRetr, registrationHandler, procInvoker, uiThread, dict, externalUIState, regexFactory)
        {
        }

        /// <summary>
        /// The designer hosted by the host API (genrap.ui.host.dotnet.api): no repository, not in
        /// user mode, parameters editable, no extra font folders. No registration handler is given,
        /// so the application state starts as not registered.
        /// </summary>
        public static AppComp createInApplet(ParentComp pc, CompsFactory cFactory, ChartFactory chartFactory, BarcodeFactory barcodeFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.intf.converter.ImageFormatConverter imgConverter, BrireRelmpsFactory gFactory, genrap.ui.appLogic.fmtr.FontsMetrics fms, Clipboard clip, ArgProc titleSetter, ArgProc exit, ODDLDataSource dataSource, genrap.odl.intf.OdbcInfo odbcInfo, string version, ImageSet imageSet, FileOpHandlerForApplet fileOpHandler, HelpIntf help, genrap.reportschema.document.InitReport initReportOrNull, MailSender mailSender, genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsRenderer, genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs, SystemSettingsRetrieverIntf sysPathsRetr, ProcInvoker procInvoker, ProcDispatcher uiThread, genrap.lang.Dictionary dict, genrap.config.ui.types.ExternalUIState externalUIState, genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory)
        {
            // The initial report travels in the document arguments given to openDocuments.
            return new AppComp(pc, cFactory, chartFactory, barcodeFactory, iFactory, imgConverter, gFactory, fms, clip, titleSetter, exit, dataSource, odbcInfo, version, imageSet, fileOpHandler, null, help, mailSender, xlsRenderer, dataSrcs, true, false, false, false, null, sysPathsRetr, null, procInvoker, uiThread, dict, externalUIState, regexFactory);
        }

        /// <summary>
        /// The designer hosted by the SDK (genrap.ui.host.dotnet.intf), with its own user mode,
        /// parameter mode, font folders and registration handler.
        /// </summary>
        public static AppComp createInApplet(ParentComp pc, CompsFactory cFactory, ChartFactory chartFactory, BarcodeFactory barcodeFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.intf.converter.ImageFormatConverter imgConverter, BrireRelmpsFactory gFactory, genrap.ui.appLogic.fmtr.FontsMetrics fms, Clipboard clip, ArgProc titleSetter, ArgProc exit, ODDLDataSource dataSource, genrap.odl.intf.OdbcInfo odbcInfo, string version, ImageSet imageSet, FileOpHandlerForApplet fileOpHandler, HelpIntf help, genrap.reportschema.document.InitReport initReportOrNull, MailSender mailSender, genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsRenderer, genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs, bool userMode, bool readOnlyParamsMode, string[] ttfsOrNull, SystemSettingsRetrieverIntf sysPathsRetr, RegistrationHandler registrationHandler, ProcInvoker procInvoker, ProcDispatcher uiThread, genrap.lang.Dictionary dict, genrap.config.ui.types.ExternalUIState externalUIState, genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory)
        {
            // SDK overload: applet mode is on and the repository is off, but user mode, parameter
            // mode, extra font folders and the registration handler come from the caller. Files go
            // through the applet handler, and the stand-alone handler is null.
            return new AppComp(pc, cFactory, chartFactory, barcodeFactory, iFactory, imgConverter, gFactory, fms, clip, titleSetter, exit, dataSource, odbcInfo, version, imageSet, fileOpHandler, null, help, mailSender, xlsRenderer, dataSrcs, true, false, userMode, readOnlyParamsMode, ttfsOrNull, sysPathsRetr, registrationHandler, procInvoker, uiThread, dict, externalUIState, regexFactory);
        }

        /// <summary>
        /// Builds the designer in a fixed order: the state proxy, then the dictionary, dialogs and
        /// status bar, then filtered views of the proxy's models, the updaters, the file
        /// operations, the shared dialogs, the managers, the actions factory, the view and panels,
        /// the title listeners and last the disposal step. Each step uses only objects made before
        /// it. The focus transfer and the error handler reach later objects through this instance
        /// instead. The public entry points pass either the applet file handler or the stand-alone
        /// one, and the other is always null.
        /// </summary>
        private AppComp(ParentComp pc, CompsFactory cFactory, ChartFactory chartFactory, BarcodeFactory barcodeFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.intf.converter.ImageFormatConverter imgConverter, BrireRelmpsFactory gFactory, genrap.ui.appLogic.fmtr.FontsMetrics fms, Clipboard clip, ArgProc titleSetter, ArgProc exit, ODDLDataSource dataSource, genrap.odl.intf.OdbcInfo odbcInfo, string version, ImageSet imageSet, FileOpHandlerForApplet fileOpHandlerOrNull, FileOperationsHandler fileOperationsHandlerOrNull, HelpIntf help, MailSender mailSender, genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsRenderer, genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs, bool appletMode, bool useRepository, bool userMode, bool readOnlyParamsMode, string[] ttfsOrNull, SystemSettingsRetrieverIntf sysPathsRetr, RegistrationHandler registrationHandlerOrNull, ProcInvoker procInvoker, ProcDispatcher uiThread, genrap.lang.Dictionary dict, genrap.config.ui.types.ExternalUIState externalUIState, genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory)
        {
            AppComp self = this;
            this.dataSource = dataSource;
            this.langDict = dict;
            this.exit = exit;
            // Created before anything else is registered, so every disposable made further down
            // can be added to it.
            this.disposer = new MultiDisposer();

            // One font metrics object at the configured scale serves the proxy, the logic methods,
            // the renderers, the exports and the view, so text is measured the same way
            // everywhere.
            FontMS fontMS = fms.getFontMS(genrap.ui.appLogic.resources.Config.FONT_SCALE);
            // Read once, so the font list given to the style, chart, condition and analysis
            // managers is fixed for the life of this component.
            string[] fontNames = fms.getFonts();
            // Applet mode turns the repository off even when useRepository is set. This flag
            // decides the repository tab, the ReportRepositoryMgr and the repository parts of the
            // config and toolbar managers. Example: stand-alone with useRepository gives true;
            // either applet overload gives false.
            bool workWithRepository = useRepository && !appletMode;

            // Registration data comes only from the handler; without one the state is "not
            // registered" (the error variant), never "registered".
            RegistrationDataOrError registrationData;
            // Only the stand-alone constructor and the SDK overload can give a handler. The API
            // overload always passes null.
            if (registrationHandlerOrNull != null)
            {
                // Read once at construction; the proxy keeps it in its registration model, which
                // the About and registration managers read.
                registrationData = registrationHandlerOrNull.getRegistrationData();
            }
            else
            {
                registrationData = RegistrationDataOrError.createError();
            }

            // The stand-alone designer has no applet handler and so always offers Save As. In an
            // applet the host's handler decides. Example: an applet handler answering false gives
            // false here, and RunFlags carries that to the actions.
            bool saveAsSupported = fileOpHandlerOrNull == null || fileOpHandlerOrNull.isSaveAsSupported();
            // Help counts as available only when a help object exists and says it can show help. A
            // null help object also leaves helpMgrOrNull null below.
            bool helpAvailable = help != null && help.canShowHelp();
            // Mode and capability switches, fixed here once. The same RunFlags value goes to the
            // proxy and to ActionsFactory, so the actions follow the environment as it was at
            // construction, including what the XLS renderer reported.
            RunFlags runFlags = RunFlags.create(appletMode, userMode, readOnlyParamsMode, saveAsSupported, workWithRepository, helpAvailable, xlsRenderer.isGenerateAvailable(), xlsRenderer.isOpenAvailable());

            // The error handler reaches the error dialog through this instance, because the dialog
            // needs the dictionary, which needs the proxy.
            AppErrorHandler errorHandler = new AppErrorHandler(this, pc, cFactory, mailSender);
            // The proxy takes the data source's server, the error handler, the registration data
            // and the run flags. From here on every model and MM interface in the constructor
            // comes from it.
            appProxy = new AppProxy(fontMS, dataSource.getServer(), errorHandler, registrationData, runFlags, procInvoker, dict, externalUIState);
            appMM = appProxy.getAppMM();
            configMM = appProxy.getConfigMM();
            // Logic commands. Most managers and the plug classes at the end of this class send
            // their edits through this interface.
            LogicCmd.MMIntf logicMM = appProxy.getLogicMM();
            // Document-level commands, used by the updaters, file operations, metadata, parameter
            // and outline parts.
            genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM = appProxy.getDocumentMM();

            // The dictionary depends on the proxy's label model. This is why the error handler,
            // made before the proxy, reaches the error dialog through the owner instead of holding
            // it.
            dictionary = new Dictionary(appProxy.getDictLabelsM());
            // A single error dialog shared by nearly every manager and operation.
            errorDialog = new ErrorDialogImpl(pc, cFactory, dictionary);
            // The status bar is created before the updaters and operations because they report
            // progress and errors through it.
            statusBar = new StatusBar(cFactory, dictionary);
            // Passes this instance so that each query reads the current document state through
            // getLogicMethods. The userMode flag fills the cropToUFN slot.
            func = new FunctionsImpl(this, fontMS, userMode, readOnlyParamsMode);

            // The raw proxy models read below. The filtered views made from them give each manager
            // only the part it needs.
            Model logicM = appProxy.getLogicModel();
            Model docM = appProxy.getDocumentModel();
            Model configM = appProxy.getConfigModel();
            Model ufsM = appProxy.getUFSchemaModel();
            Model erSchemaM = appProxy.getErSchemaModel();
            Model elStateM = appProxy.getELStateModel();
            Model actionsEnabledM = appProxy.getActionsEnabledModel();
            // The managers read either the overall flag (a java.lang.Boolean) or the flag with the logic actions (Enabled).
            Model enabledM = new CachedModel(new FilterModel(actionsEnabledM, new ActionsFactoryEnabledHelper.EnabledFilter()), Comparators.getEqualsComparator());
            // The same actions-enabled state reduced by LogicEnabledFilter to an Enabled value
            // that carries both the flag and the logic part. The analysis, chart and iteration
            // managers take this form.
            Model logicEnabledM = new CachedModel(new FilterModel(actionsEnabledM, new LogicEnabledFilter()), Comparators.getEqualsComparator());
            // Semantic-layer tree settings converted from the configuration. Nearly every dialog
            // that lists semantic-layer names takes this model.
            Model ufsConfM = new CachedModel(new FilterModel(configM, new UfsConfFilter()), Comparators.getEqualsComparator());
            Model ufsFilterConfM = new CachedModel(new FilterModel(configM, new UfsFilterConfFilter()), Comparators.getEqualsComparator());
            Model userColorM = new CachedModel(new FilterModel(configM, new UserColorsFilter()), Comparators.getEqualsComparator());
            // The data limit from the configuration, used only by the parameter manager.
            Model limitM = new CachedModel(new FilterModel(configM, new DataLimitFilter()), Comparators.getEqualsComparator());
            // Prompting dialog settings. The parameter manager reads them here and writes them
            // back through DialogConfigMMImpl.
            Model dialogConfM = new CachedModel(new FilterModel(configM, new PromptingDialogConfigFilter()), Comparators.getEqualsComparator());
            // The info-storing part of the application state, read by the document manager and the
            // file operations.
            Model storeInfoM = new CachedModel(new FilterModel(appProxy.getAppStateModel(), new StoreInfoFilter()), Comparators.getEqualsComparator());
            // Style, border, background, expression and context menu views each fall back to an
            // initial or closed value when no document logic exists. See the filters below.
            Model styleM = new CachedModel(new FilterModel(logicM, new StyleFilter()), Comparators.getEqualsComparator());
            Model borderM = new CachedModel(new FilterModel(logicM, new BorderFilter()), Comparators.getEqualsComparator());
            Model backgroundM = new CachedModel(new FilterModel(logicM, new BackgroundFilter()), Comparators.getEqualsComparator());
            Model exprM = new CachedModel(new FilterModel(logicM, new ExprFilter()), Comparators.getEqualsComparator());
            Model contextActionM = new CachedModel(new FilterModel(logicM, new ContextMenuFilter()), Comparators.getEqualsComparator());
            // Fixed for the life of the component, like fontNames.
            Model fontNamesM = new ConstModel(fontNames);
            // The data source state of the open document, read by ViewStatusUpdater.
            Model serverStateM = new CachedModel(new FilterModel(docM, new ServerStateFilter()), Comparators.getEqualsComparator());
            // First visible page and page count, both from the viewport. ViewStatusUpdater turns
            // them into the page field of the status bar.
            Model pageNoM = new CachedModel(new FilterModel(appProxy.getViewportModel(), new PageNoFilter()), Comparators.getEqualsComparator());
            Model pagesCountM = new CachedModel(new FilterModel(appProxy.getViewportModel(), new PagesCountFilter()), Comparators.getEqualsComparator());
            // Configured language as a Lang. LangFilter falls back to the dictionary's first
            // language when the configured name is unknown.
            langM = new CachedModel(new FilterModel(configM, new LangFilter(dict)), Comparators.getEqualsComparator());
            // Given to ActionsFactory for the language choices. It writes a short name into the
            // configuration, and the change comes back through LangFilter into langM.
            ArgProc langSetter = new LangSetter(this);
            if (help != null)
            {
                // Help shows its pages in the interface language and follows later changes through
                // langM.
                help.setLangM(langM);
            }
            // Which toolbars are shown. The main, tree, condition, links and repository toolbars
            // and the toolbar manager all read it.
            Model toolbarFlagsM = new CachedModel(new FilterModel(configM, new ToolbarFlagsFilter()), Comparators.getEqualsComparator());

            // Extra font folders for PDF/PS: the ones given on the command line, then the system
            // fonts folder when the system has one.
            string[] ttfs = addSystemFontsDir(ttfsOrNull, sysPathsRetr.tryGetSystemFontsDir());

            // Queues: scrolling and printing run off the UI thread; downloads (pictures in HTML
            // imports) have their own queue.
            ProcQueue scrollQueue = new ProcQueue(new Monitor(), "Scroll");
            // Printing work is queued apart from scrolling, so a long print does not hold up
            // scrolling.
            ProcQueue printQueue = new ProcQueue(new Monitor(), "Printing");
            // Shared by the file operations and cut and paste for fetching pictures. All three
            // queues are disposed in DisposeProc.
            ProcQueue downloadQueue = new ProcQueue(new Monitor(), "Download");

            // One expression creator factory shared by most dialogs that edit expressions. It is
            // disposed in DisposeProc.
            genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory = new genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory(docM, logicM, func.getExpressionFunc(), func.getExprTextFunc(), dictionary, userMode, configMM, configM, regexFactory);
            // The filter manager is shared by the analysis and iteration managers.
            genrap.ui.appLogic.filter.FilterMgr filterMgr = new genrap.ui.appLogic.filter.FilterMgr(dataSource, docM, logicM, configM, func.getExprTextFunc(), func.getExpressionFunc(), dictionary, userMode, ufsConfM);

            // DATA UPDATERS
            genrap.ui.appLogic.updaters.DataUpdaterCache cache = new genrap.ui.appLogic.updaters.DataUpdaterCache();
            // The cache made just above is shared with the file operations, which receive its
            // clear procedure. The data updater's refresh procedure goes to the parameter manager,
            // so changed parameters reload the data.
            genrap.ui.appLogic.updaters.DataUpdater dataUpdater = genrap.ui.appLogic.updaters.DataUpdater.create(pc, cFactory, appProxy.getUpdaterDataModel(), logicMM, docMM, statusBar, dataSource, cache, dictionary);
            // Rendering work reports failures through the same error handler as the proxy.
            genrap.ui.appLogic.updaters.RenderingUpdater renderingUpdater = new genrap.ui.appLogic.updaters.RenderingUpdater(errorHandler, elStateM, logicMM, fontMS);
            // Gets its own information instance of the status bar, so expression errors use the
            // info field and not the operation field.
            genrap.ui.appLogic.updaters.ExpressionUpdater expressionUpdater = new genrap.ui.appLogic.updaters.ExpressionUpdater(exprM, logicM, func.getExprTextFunc(), statusBar.getNewInfoInstance(), dictionary, langM);
            // Keeps the data source and page fields of the status bar in step with the three
            // models built above.
            ViewStatusUpdater viewStatusUpdater = new ViewStatusUpdater(statusBar, serverStateM, pageNoM, pagesCountM);

            // FILE OPERATIONS
            string separator = java.lang.System.getProperty("file.separator");
            // Path handling with the platform separator read from the Java system property just
            // above. The exports and file operations build their file paths through it.
            PathOperations pathOperations = new PathOperations(pc, cFactory, docM, configM, configMM, dictionary, errorDialog, separator, sysPathsRetr);
            // Metadata work is shared by the file operations and the document manager.
            MetaDataManager mdManager = new MetaDataManager(pc, cFactory, docMM, dataSource, docM, errorDialog, dictionary, statusBar, appMM);
            // Built before fileOperations because fileOperations takes its reposed report handler.
            // It gets the stand-alone handler, which is null in both applet overloads.
            repFileOperations = new RepositoryFileOperations(pc, cFactory, appProxy.getRepositoryModel(), docMM, docM, elStateM, ufsM, appProxy.getRepositoryMM(), appMM, fileOperationsHandlerOrNull, dictionary);
            // The centre of file handling. It gets both file handlers (only one is non-null), the
            // cache clear procedure, the download queue and the metadata manager. Opening, saving,
            // config loading and closing on exit all go through it.
            fileOperations = new FileOperations(pc, cFactory, pathOperations, appMM, docMM, appProxy.getUfsCompMM(), docM, configM, elStateM, ufsM, appProxy.getRepositoryStateModel(), appProxy.getAppStateModel(), errorDialog, func.getConvertFunc(), fileOpHandlerOrNull, fileOperationsHandlerOrNull, repFileOperations.createReposedReportHandler(), cache.getClearCacheProc(), dataSrcs, dictionary, statusBar, configMM, logicMM, storeInfoM, downloadQueue, mdManager, odbcInfo);
            // One data retriever serves the document manager and the HTML, RTF and XLS exports, so
            // they see the same data the view shows.
            DataRetrieverIntf dataRetriever = genrap.ui.appLogic.helpers.DataRetrievingHelper.createDataRetriever(docM, logicM, dataSource, genrap.logic.factory.LogicFactory.createQueryExtractor());
            // The HTML, RTF and XLS exports convert the report through the functions' ConvertIntf
            // view.
            HTMLOperations htmlOperations = new HTMLOperations(pathOperations, fileOperations, chartFactory, barcodeFactory, fontMS, appMM, func.getConvertFunc(), statusBar, errorDialog, dictionary, dataRetriever);
            RTFOperations rtfOperations = new RTFOperations(pc, cFactory, pathOperations, fileOperations, appMM, chartFactory, fontMS, imgConverter, func.getConvertFunc(), statusBar, errorDialog, dictionary, uiThread, dataRetriever);
            // PDF and PostScript export get the extra font folders built from the command line and
            // the system fonts folder.
            PDFOperations pdfOperations = new PDFOperations(pc, cFactory, pathOperations, appMM, ttfs, statusBar, errorDialog, dictionary);
            PSOperations psOperations = new PSOperations(pathOperations, appMM, statusBar, errorDialog, dictionary, cFactory, pc, ttfs);
            XlsOperations xlsOperations = new XlsOperations(pc, cFactory, pathOperations, appMM, func.getConvertFunc(), xlsRenderer, statusBar, errorDialog, dictionary, dataRetriever);

            // CLOSING: asks to save, then marks the application as closing; ExitMgr runs the exit
            // procedure once no long operation is pending.
            closing = new ClosingProc(this);
            // Watches the application state and runs ExitProc once it turns to closing with no
            // long operation pending. It gets its own status bar operation instance.
            ExitMgr exitMgr = new ExitMgr(new ExitProc(this), appProxy.getAppStateModel(), statusBar.getNewInstance(), dictionary);

            // Focus goes back to the document view; the view is built after the managers, so the
            // transfer reads it when run.
            focusTransfer = new FocusTransferProc(this);

            // DIALOGS SHARED BY MANAGERS
            FunctionArgsMgr functionArgsMgr = new FunctionArgsMgr(pc, cFactory, docM, logicM, func.getExprTextFunc(), ecFactory, dictionary, ufsConfM);
            // Its select-remapper dialog goes to cut and paste, which remaps pasted data through
            // it.
            RemapperMgr remapperMgr = new RemapperMgr(pc, cFactory, logicM, docM, ufsConfM, dictionary);

            // UFS TREE AND ITS MANAGERS
            genrap.ui.appLogic.ufscomp.UFFolderMgr folderMgr = UFSWiring.createFolderMgr(appProxy, cFactory, pc, dictionary);
            // The name manager and the expression manager share the folder manager made just
            // above.
            genrap.ui.appLogic.ufscomp.UFNameMgr ufNameMgr = UFSWiring.createUFNameMgr(appProxy, cFactory, pc, folderMgr, ufsConfM, errorDialog, dictionary, sysPathsRetr);
            // One function-arguments dialog shared by cut and paste, the metadata editor, the
            // query editor and the stored procedure manager.
            FunctionArgsDialog fArgsDialog = functionArgsMgr.getFunctionArgsDialog();
            // Used by cut and paste and by the semantic-layer tree to choose entity fields when an
            // entity is dropped or pasted.
            SelectEntityFieldDialog entFieldsDialog = new SelectEntityFieldsDialogImpl(pc, cFactory, dictionary, logicM, docM, ufsConfM, logicMM);
            // Cut and paste takes the whole functions object and the remapper, argument and entity
            // field dialogs. It is built before the semantic-layer managers and the view, which
            // use it.
            CutAndPasteOperations cutAndPaste = new CutAndPasteOperations(clip, docM, docMM, func, remapperMgr.getSelectRemapperDialog(), fArgsDialog, errorDialog, logicMM, ufNameMgr, entFieldsDialog, logicM, userMode, downloadQueue, chartFactory, fontMS, imgConverter);
            UFExprMgr ufExprMgr = UFSWiring.createUFExprMgr(appProxy, func, cFactory, ecFactory, pc, folderMgr, errorDialog, dictionary, ufsConfM);
            genrap.ui.appLogic.ufscomp.UFRelMgr ufRelMgr = UFSWiring.createUFRelMgr(appProxy, cFactory, pc, dictionary, ufsConfM);
            genrap.ui.appLogic.ufscomp.UFExprFromReportMgr ufsFromReportMgr = UFSWiring.createUFExprWizard(appProxy, func, cFactory, pc, dictionary);
            // The semantic-layer properties manager, listed with the semantic-layer managers
            // passed to ActionsFactory.
            genrap.ui.appLogic.ufscomp.UFSPropertiesMgr propertiesMgr = new genrap.ui.appLogic.ufscomp.UFSPropertiesMgr(pc, cFactory, erSchemaM, docM, logicM, logicMM, dictionary, ufsConfM);

            // MANAGERS
            DocumentMgr docMgr = new DocumentMgr(pc, cFactory, gFactory, errorDialog, logicM, appMM, logicMM, docMM, closing, func.getPrintFactoryIntf(), fontMS, fileOperations, xlsOperations, htmlOperations, rtfOperations, pdfOperations, psOperations, docM, dataRetriever, appletMode, dictionary, statusBar, imageSet, storeInfoM, configMM, configM, scrollQueue, printQueue, uiThread, mdManager);
            // About shows the version and the registration state from the proxy.
            AboutMgr aboutMgr = new AboutMgr(pc, cFactory, iFactory, gFactory, dictionary, version, appProxy.getAppRegistrationModel());
            AdvActionMgr advActionMgr = new AdvActionMgr(logicMM);
            // Made before the analysis manager, which takes it.
            CondSelMgr condSelMgr = new CondSelMgr(pc, cFactory, gFactory, func.getExpressionFunc(), func.getExprTextFunc(), func.getSelFunc(), fontNames, logicM, appProxy.getCondSelCompModel(), appProxy.getCondSelCompMM(), logicMM, dictionary, ecFactory, userColorM, configMM, ufsConfM);
            AnalysisMgr analysisMgr = new AnalysisMgr(pc, cFactory, gFactory, fontNames, logicM, logicMM, dictionary, logicEnabledM, userColorM, configMM, ecFactory, filterMgr, condSelMgr, func, ufsConfM, erSchemaM, docM, docMM, userMode);
            AnchorMgr anchorMgr = new AnchorMgr(pc, cFactory, logicMM, func.getSelFunc(), dictionary);
            // Background edits go through BackgroundStyleMMImpl to the logic commands.
            genrap.ui.appLogic.mgrs.backgrounds.BackgroundStyleMgr backgroundMgr = new genrap.ui.appLogic.mgrs.backgrounds.BackgroundStyleMgr(pc, cFactory, iFactory, gFactory, fontMS, func.getBackgroundStyleFunc(), backgroundM, new BackgroundStyleMMImpl(logicMM), errorDialog, dictionary, uiThread, userColorM);
            BarcodeMgr barcodeMgr = new BarcodeMgr(pc, cFactory, iFactory, ecFactory, dictionary, logicMM, focusTransfer, func.getBarcodeFunc(), configMM, ufsConfM, userColorM);
            // BorderMMImpl gets borderM too, because toggling the extra thickness needs the
            // current border.
            BorderMgr borderMgr = new BorderMgr(pc, cFactory, gFactory, func.getStyleFunc(), borderM, new BorderMMImpl(logicMM, borderM), enabledM, focusTransfer, errorDialog, dictionary, userColorM, configMM);
            ChartMgr chartMgr = new ChartMgr(pc, cFactory, iFactory, ecFactory, gFactory, fontNames, borderM, func.getSelFunc(), func.getExprTextFunc(), logicM, logicMM, userColorM, configMM, ufsConfM, logicEnabledM, errorDialog, fontMS, dictionary, langM, configM, sysPathsRetr);
            ColMgr colMgr = new ColMgr(pc, cFactory, logicMM, func.getColWidthFunc(), dictionary);
            // Gets the file operations to load and save configuration files, and
            // workWithRepository for the repository settings.
            ConfigMgr configMgr = new ConfigMgr(pc, cFactory, gFactory, fileOperations, configM, configMM, ufsM, dictionary, dict, userMode, workWithRepository, uiThread, sysPathsRetr, fontMS);
            DataLimitMgr dataLimitMgr = new DataLimitMgr(pc, cFactory, configM, configMM, dictionary);
            // Expression edits go through ExpressionMMImpl.
            ExpressionMgr exprMgr = new ExpressionMgr(pc, cFactory, errorDialog, logicM, docM, new ExpressionMMImpl(logicMM), enabledM, focusTransfer, dictionary, ecFactory, func.getExprTextFunc(), ufsConfM, sysPathsRetr);
            FormatMgr formatMgr = new FormatMgr(pc, cFactory, gFactory, func.getStyleFunc(), logicM, logicMM, styleM, errorDialog, dictionary, userColorM, configMM);
            GroupByMgr groupByMgr = new GroupByMgr(logicMM, errorDialog, pc, cFactory, logicM, dictionary, func.getGroupByFunc(), func.getExprTextFunc(), erSchemaM, ecFactory, ufsConfM);
            // Without a help object there is no help manager. ActionsFactory receives null in that
            // case.
            HelpMgr helpMgrOrNull = help != null ? new HelpMgr(pc, cFactory, help, dictionary) : null;
            ImageMgr imageMgr = new ImageMgr(pc, cFactory, logicM, logicMM, func.getImageFunc(), dictionary);
            IterManipMgr iterManipMgr = new IterManipMgr(pc, cFactory, errorDialog, logicMM, func.getSortFunc(), func.getFilterFunc(), func.getConvertFunc(), func.getSelFunc(), logicEnabledM, filterMgr, dictionary, ecFactory, ufsConfM);
            LogicMgr logicMgr = new LogicMgr(pc, cFactory, iFactory, logicM, logicMM, cutAndPaste, dictionary, configM, configMM, uiThread);
            MarginMgr marginMgr = new MarginMgr(pc, cFactory, logicMM, func.getMarginFunc(), dictionary);
            genrap.ui.appLogic.metadataEditor.MetadataEditorMgr metadataEditorMgr = new genrap.ui.appLogic.metadataEditor.MetadataEditorMgr(pc, cFactory, logicM, docM, docMM, dictionary, dataSource, fontMS, errorDialog, func.getExprTextFunc(), fArgsDialog, ufsConfM, userMode);
            // Parameter dialogs: the refresh procedure reloads data after a change, and
            // DialogConfigMMImpl stores the dialog settings in the configuration.
            OddlParamsMgr oddlParamsMgr = new OddlParamsMgr(pc, cFactory, ecFactory, docM, docMM, logicM, logicMM, dataSource, func.getEntityFunc(), ufsM, dataUpdater.doRefreshDataProc(), ufsConfM, limitM, appProxy.getUfnModel(), dialogConfM, new DialogConfigMMImpl(configMM), dictionary, userMode, readOnlyParamsMode, uiThread);
            OddlToolbarMgr oddlToolbarMgr = new OddlToolbarMgr(pc, cFactory, logicM, docM, docMM, dataSource, func.getEntityFunc(), statusBar, errorDialog, dictionary, focusTransfer);
            PrivilegesMgr privilegesMgr = new PrivilegesMgr(pc, cFactory, logicM, logicMM, erSchemaM, dictionary, ufsConfM);
            // May get a null handler, as in the API overload. The registration model then holds
            // the not-registered state set in the constructor.
            RegistrationMgr registrationMgr = new RegistrationMgr(pc, cFactory, appProxy.getAppRegistrationModel(), appMM, registrationHandlerOrNull, fileOperations, dictionary);
            // Only exists in repository mode. DisposeProc skips it when null.
            ReportRepositoryMgr reportRepositoryMgrOrNull = workWithRepository ? new ReportRepositoryMgr(repFileOperations, dictionary, statusBar, appMM) : null;
            // Starts the repository tree with no current node and an empty selection.
            genrap.ui.appLogic.portal.repository.impl.CompState repositoryState = new genrap.ui.appLogic.portal.repository.impl.CompState(appProxy.getRepositoryModel(), genrap.ui.compLib.types.TreeNodePtr.EMPTY, genrap.ui.compLib.types.TreeNodePtrSet.EMPTY);
            // Built in every mode, even without a repository. Its tree commands go through
            // RepositoryCompHandlerImpl.
            genrap.ui.appLogic.portal.repository.impl.RepositoryMgr repositoryMgr = new genrap.ui.appLogic.portal.repository.impl.RepositoryMgr(func, repositoryState, docM, logicM, logicMM, ecFactory, new RepositoryCompHandlerImpl(repFileOperations.createReposedReportHandler(), appProxy.getRepositoryModel(), appProxy.getRepositoryMM(), appMM, dictionary), cFactory, pc, dictionary, ufsConfM, appMM);
            RowMgr rowMgr = new RowMgr(pc, cFactory, logicMM, func.getRowHeightFunc(), dictionary);
            SearchMgr searchMgr = new SearchMgr(pc, cFactory, dictionary, func.getSearchFunc(), logicMM);
            StyleMgr styleMgr = new StyleMgr(pc, cFactory, gFactory, fontNames, styleM, logicMM, enabledM, userColorM, configMM, dictionary);
            TableMgr tableMgr = new TableMgr(pc, cFactory, logicMM, dictionary);
            // Toolbar choices are written to the configuration, and toolbarFlagsM reads them back.
            ToolbarMgr toolbarMgr = new ToolbarMgr(toolbarFlagsM, workWithRepository, dictionary, configMM);
            UserQueryEditorMgr queryMgr = new UserQueryEditorMgr(pc, cFactory, errorDialog, func.getExprTextFunc(), fArgsDialog, dictionary, dataSource, docM, docMM, logicM);
            ViewportMgr viewMgr = new ViewportMgr(pc, cFactory, appProxy.getViewportModel(), logicMM, enabledM, dictionary, configMM, langM);
            genrap.ui.appLogic.portal.links.LinksMgr linksMgr = new genrap.ui.appLogic.portal.links.LinksMgr(logicMM, enabledM, func, pc, cFactory, dictionary, ecFactory, func.getExpressionFunc(), logicM, errorDialog, ufsConfM);
            SplitCellMgr splitCellMgr = new SplitCellMgr(pc, cFactory, logicMM, func.getSelFunc(), dictionary);
            // The stored procedure manager gets the document manager.
            StoredProcMgr spMgr = new StoredProcMgr(docM, docMM, logicM, docMgr, dataSource, errorDialog, fArgsDialog, pc, cFactory, dictionary);
            FilterEntMgr filterEntMgr = new FilterEntMgr(cFactory, pc, errorDialog, dictionary, func.getExprTextFunc(), docMM, docM, logicM, ufsConfM, userMode, ecFactory);
            ODDLMgr oddlMgr = new ODDLMgr(docMM, docM);
            // The two setters turn the tree component's settings back into configuration commands.
            // docMgr's save procedure lets the tree save semantic-layer names.
            genrap.ui.appLogic.ufscomp.UFSMgr ufsMgr = UFSWiring.createUFSMgr(appProxy, enabledM, ufsConfM, new UfsConfSetter(configMM, userMode), ufNameMgr, func.getExpressionFunc(), cFactory, pc, cutAndPaste, folderMgr, ufExprMgr, entFieldsDialog, ufRelMgr, oddlParamsMgr, spMgr, queryMgr, filterEntMgr, oddlMgr, analysisMgr, dictionary, userMode, readOnlyParamsMode, focusTransfer, docMgr.saveUfnActionProc, ufsFilterConfM, new UfsFilterConfSetter(configMM), uiThread);

            // Toggles the configuration flag. The ToolboxProc below reacts to it by adding or
            // removing the toolbox panel.
            Proc showToolboxProc = new ShowToolboxProc(configMM);

            // ACTIONS
            Model undoLabelM = new UndoLabelModel(elStateM, dictionary, true);
            // Undo and redo labels share one model type, and the boolean picks the queue side.
            Model redoLabelM = new UndoLabelModel(elStateM, dictionary, false);
            // The configuration is read once here. Shortcuts and actions given to the factory and
            // the view come from this snapshot, so a later change of them does not rebuild these
            // objects.
            FullConfig initConfig = (FullConfig)configM.get();
            // Every manager comes together here. The menu, context menu, toolbars, view and tree
            // components all take their actions from this single factory.
            ActionsFactory actionsFactory = ActionsFactory.create(dictionary, aboutMgr, advActionMgr, analysisMgr, anchorMgr, backgroundMgr, barcodeMgr, borderMgr, chartMgr, colMgr, condSelMgr, configMgr, dataLimitMgr, docMgr, exprMgr, formatMgr, groupByMgr, helpMgrOrNull, imageMgr, iterManipMgr, logicMgr, marginMgr, metadataEditorMgr, oddlParamsMgr, oddlToolbarMgr, privilegesMgr, registrationMgr, reportRepositoryMgrOrNull, workWithRepository, repositoryMgr, rowMgr, searchMgr, styleMgr, tableMgr, toolbarMgr, ufsFromReportMgr, ufsMgr, propertiesMgr, queryMgr, viewMgr, linksMgr, showToolboxProc, undoLabelM, redoLabelM, langM, langSetter, runFlags, splitCellMgr, initConfig.getShortcuts(), initConfig.getActions(), actionsEnabledM, xlsRenderer, appProxy.getActionsSelectionsModel());

            // Toolbar controls for borders, charts, expressions, data, style, viewport and the
            // tree, shared by every toolbar.
            ToolbarCompsFactory toolbarComps = ToolbarCompsFactory.create(cFactory, dictionary, borderMgr, chartMgr, exprMgr, oddlToolbarMgr, styleMgr, viewMgr, ufsMgr, focusTransfer);

            // MENU, VIEW AND PANELS
            appMenu = new AppMenu(appProxy.getMainMenuModel(), enabledM, focusTransfer, actionsFactory, dictionary);
            // The context menu reads the open or closed state and enabled actions built by
            // ContextMenuFilter. The view shows it through its action model.
            DocumentContextMenu contextMenu = new DocumentContextMenu(contextActionM, dictionary, actionsFactory);
            // Shared drag-and-drop flag, starting false. The semantic-layer tree gets its setter
            // and the view gets the model.
            SimpleModel dndSM = new SimpleModel(java.lang.Boolean.FALSE);
            // The document view takes key mappings and active shortcuts from the startup
            // configuration snapshot and the scroll queue for off-thread scrolling.
            AppView appView = new AppView(pc, cFactory, gFactory, appProxy.getViewportModel(), erSchemaM, elStateM, appProxy.getViewportMM(), logicM, logicMM, dndSM, func.getSelFunc(), fontMS, errorDialog, appMM, cutAndPaste, contextMenu.getActionModel(), imageSet, scrollQueue, ShortCutMappingsCreatorFunc.createShortCutMappings(initConfig.getShortcuts()), ShortCutMappingsCreatorFunc.createActiveShortcuts(initConfig.getShortcuts()), actionsFactory);
            // From this assignment on FocusTransferProc can pass focus to the view. Before it,
            // calls do nothing.
            this.view = appView;
            AppToolbar appToolbar = new AppToolbar(cFactory, dictionary, focusTransfer, appProxy.getToolbarViewModel(), toolbarFlagsM, actionsFactory, toolbarComps);
            // The semantic-layer tree takes its own command set built from the same managers as
            // ufsMgr.
            UFSComp ufsComp = UFSWiring.createUFSTreeComp(appProxy.getUfsCompStateModel(), appProxy.getUfsCompMM(), UFSWiring.createUFSCompMM(ufNameMgr, logicMM, folderMgr, cutAndPaste, ufExprMgr, entFieldsDialog, ufRelMgr, oddlParamsMgr, spMgr, queryMgr, filterEntMgr, oddlMgr, analysisMgr, userMode, docMgr.saveUfnActionProc, focusTransfer), ufsConfM, logicM, enabledM, func.getExpressionFunc(), cFactory, focusTransfer, userMode, readOnlyParamsMode, dndSM.getSetter(), pc, dictionary, appProxy.getUFSToolbarViewM(), toolbarFlagsM, actionsFactory, toolbarComps);
            genrap.ui.appLogic.outline.OutlineMgr outlineMgr = new genrap.ui.appLogic.outline.OutlineMgr(appProxy.getOutlineCompStateModel(), appProxy.getOutlineCompMM(), docMM, dictionary);
            // The outline component works through the outline manager, which turns its actions
            // into document commands.
            genrap.ui.appLogic.outline.OutlineComp outlineComp = new genrap.ui.appLogic.outline.OutlineComp(cFactory, outlineMgr);
            CondSelCompCreator condSelCreator = new CondSelCompCreator(cFactory, logicMM, appProxy.getCondSelCompModel(), appProxy.getCondSelCompMM(), enabledM, dictionary, appProxy.getCondSelToolbarViewM(), toolbarFlagsM, actionsFactory, toolbarComps);
            // Report links control, placed to the right of the conditional selections below.
            CompHandle linksHandle = LinksComp.createRptLinksControl(logicM, logicMM, enabledM, cFactory, dictionary, appProxy.getLinksToolbarViewM(), toolbarFlagsM, actionsFactory, toolbarComps, focusTransfer, linksMgr);

            // Left: the toolbox (View > Toolbox), tabs of the semantic layer tree, the outline and,
            // in repository mode, the repository; centre: the document over the conditional
            // selections and the report links; top: the toolbars; bottom: the status bar.
            AppToolbox toolbox = new AppToolbox(cFactory);
            // Tab order: semantic-layer tree first, then outline, then repository when enabled.
            toolbox.addTab(new Tab(dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getUfsToolbox()), ImageOption.createNone(), ufsComp.getHandle()));
            toolbox.addTab(new Tab(dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getOutlineToolbox()), ImageOption.createNone(), outlineComp.getHandle()));
            // The repository tab exists only when workWithRepository is true, in line with
            // reportRepositoryMgrOrNull.
            if (workWithRepository)
            {
                RepositoryComp repositoryComp = new RepositoryComp(cFactory, dictionary, appProxy.getRepositoryToolbarViewM(), toolbarFlagsM, actionsFactory, repositoryMgr, toolbarComps, focusTransfer);
                toolbox.addTab(new Tab(dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getRepToolbox()), ImageOption.createNone(), repositoryComp.getHandle()));
            }
            // Document on top, bottom panel under it. Each add returns a disposable that goes into
            // the disposer.
            HSplitHandle docSplit = cFactory.createHSplitPanel(0, 100);
            disposer.add(docSplit.addTop(appView.getHandle()));
            // One cell holding the condition list in the centre and the links control on the
            // right.
            Panel bottomPanel = FrameworkCreator.createPanel(new GridLayout(1, 1));
            disposer.add(bottomPanel.add(condSelCreator.createCondSelListControl(), GridLayout.createLocation(GridLocation.createCenter())));
            disposer.add(bottomPanel.add(linksHandle, GridLayout.createLocation(GridLocation.createRight())));
            disposer.add(docSplit.addBottom(bottomPanel.getHandle()));
            // Toolbox on the left (managed by ToolboxProc), document split on the right.
            VSplitHandle mainSplit = cFactory.createVSplitPanel(250, 25);
            // The ToolboxProc adds or removes the toolbox as the showToolbox flag changes. It is
            // disposed with the disposer.
            disposer.add(new ToolboxProc(mainSplit, toolbox.createHandle(), new CachedModel(new FilterModel(configM, new ShowToolboxFilter()), Comparators.getEqualsComparator())));
            disposer.add(mainSplit.addRigth(docSplit.getHandle()));

            // Outer layout: toolbar, the main split and the status bar. Its handle becomes comp.
            Panel mainPanel = FrameworkCreator.createPanel(new GridLayout());
            disposer.add(mainPanel.add(appToolbar.getHandle(), GridLayout.createLocation(GridLocation.createTop())));
            disposer.add(mainPanel.add(mainSplit.getHandle(), GridLayout.createLocation(GridLocation.createCenter())));
            disposer.add(mainPanel.add(statusBar.getHandle(), GridLayout.createLocation(GridLocation.createBottom())));
            comp = mainPanel.getHandle();

            // The title follows the document name and the language of the program name.
            disposer.add(new CachedModel(new FilterModel(docM, new TitleFilter(dictionary)), Comparators.getEqualsComparator()).addListener(new TitleProc(this, docM, titleSetter)));
            // The title also follows the application name label, so a language change updates it.
            // Both listeners run the same TitleProc.
            disposer.add(dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getApplicationName()).addListener(new TitleProc(this, docM, titleSetter)));
            // Sets the first title at once, since neither listener has fired yet.
            new TitleProc(this, docM, titleSetter).run();

            // Added last, so the managers, updaters, operations, queues and the error handler are
            // disposed by the same disposer call as the panels.
            disposer.add(new DisposableProc(new DisposeProc(exitMgr, viewStatusUpdater, expressionUpdater, renderingUpdater, dataUpdater, fileOperations, htmlOperations, rtfOperations, pdfOperations, psOperations, xlsOperations, mdManager, oddlParamsMgr, oddlToolbarMgr, exprMgr, reportRepositoryMgrOrNull, repositoryMgr, linksMgr, ecFactory, scrollQueue, printQueue, downloadQueue, errorHandler)));
        }

        /// <summary>
        /// Set late in the constructor, after the managers that hold focusTransfer were built. Null
        /// until then.
        /// </summary>
        private AppView view;

        /// <summary>
        /// Appends the system fonts folder to the given list. Example: ["a","b"] with "c" gives
        /// ["a","b","c"], null with "c" gives ["c"], and any list with a null folder comes back
        /// unchanged, including null.
        /// </summary>
        private static string[] addSystemFontsDir(string[] ttfsOrNull, string systemFontsDirOrNull)
        {
            if (systemFontsDirOrNull == null)
            {
                return ttfsOrNull;
            }
            // A null list counts as empty, so the result has just the system folder.
            int count = ttfsOrNull != null ? ttfsOrNull.Length : 0;
            string[] result = new string[count + 1];
            for (int i = 0; i < count; i++)
            {
                result[i] = ttfsOrNull[i];
            }
            result[count] = systemFontsDirOrNull;
            return result;
        }

        /// <summary>
        /// The main menu's model, for the host's menu bar.
        /// </summary>
        public virtual Model getMenuM()
        {
            return appMenu.getMenuM();
        }

        /// <summary>
        /// The whole designer panel, for the host window.
        /// </summary>
        public virtual CompHandle getComp()
        {
            return comp;
        }

        /// <summary>
        /// Lets the host put focus back on the document view. It does nothing before the view is
        /// assigned.
        /// </summary>
        public virtual Proc getFocusTransfer()
        {
            return focusTransfer;
        }

        /// <summary>
        /// The frame's close request: runs the same procedure as the Exit command.
        /// </summary>
        public virtual Proc closingProc()
        {
            return closing;
        }

        /// <summary>
        /// Loads the configuration named by the command line (or the default one) into the
        /// application state.
        /// </summary>
        public virtual void initConfig(genrap.ui.appLogic.appargs.types.ConfigInfo info, genrap.config.ui.types.ExternalUIState externalUIState)
        {
            // Delegates to the file operations, which read the file and set the configuration
            // through the proxy.
            fileOperations.openConfigFile(info, externalUIState);
        }

        /// <summary>
        /// Sets the interface language by its short name. A null or unknown name keeps the
        /// language of the current configuration.
        /// </summary>
        public virtual void setLang(string langOrNull, genrap.lang.Dictionary dict)
        {
            // Null leaves the configured language as it is.
            if (langOrNull == null)
            {
                return;
            }
            // An unknown name gives null, and the configuration then stays unchanged. Unlike
            // LangFilter, there is no fallback to the first language.
            genrap.lang.Lang lang = genrap.lang.DictionaryFunc.tryGetLang(langOrNull, dict);
            if (lang != null)
            {
                configMM.setLang(lang.getShortName());
            }
        }

        public virtual void openDocuments(genrap.ui.appLogic.appargs.types.ArgsOpenDoc docs)
        {
            // Documents open first. A repository named in the same arguments then opens its
            // semantic layer.
            fileOperations.doOpenDocuments(docs);
            // a repository named on the command line opens with its semantic layer
            if (docs.tryGetRepositoryFile() != null)
            {
                repFileOperations.openRepository(docs.tryGetRepositoryFile());
            }
        }

        /// <summary>
        /// Reads the document logic state, semantic layer, schema and entities without primary key
        /// at call time, so each answer uses the current document. A document with logic gets full
        /// LogicMethods; no document gets EmptyLogicMethods; any other state throws.
        /// </summary>
        private LogicMethodsIntf getLogicMethods(FontMS fontMS, bool cropToUFN, bool readOnlyParamsMode)
        {
            genrap.logic.intf.appliers.DocumentLogicState els = (genrap.logic.intf.appliers.DocumentLogicState)appProxy.getELStateModel().get();
            genrap.ufn.intf.types.UFSchema ufs = (genrap.ufn.intf.types.UFSchema)appProxy.getUFSchemaModel().get();
            genrap.odl.intf.types.erschema.ERSchema er = (genrap.odl.intf.types.erschema.ERSchema)appProxy.getErSchemaModel().get();
            genrap.odl.intf.types.erschema.EntsWithoutPK entsWPK = (genrap.odl.intf.types.erschema.EntsWithoutPK)appProxy.getEntsWPKModel().get();
            LogicMethodsIntf result;
            // Only the full variant gets the dictionary and the two mode flags.
            if (els.isLogic())
            {
                result = new LogicMethods(els.asLogic(), ufs, fontMS, er, dictionary, entsWPK, cropToUFN, readOnlyParamsMode);
            }
            else if (els.isNone())
            {
                result = new EmptyLogicMethods(ufs, fontMS, er, entsWPK);
            }
            else
            {
                // A state that is neither logic nor none is treated as an error.
                throw Err.errM(els);
            }
            return result;
        }

        // HELPERS -----------------------------------------------------------------------------

        private static genrap.logic.intf.appliers.LogicState tryGetLogicState(object o)
        {
            // Casts the filtered value to ExtLogic. It returns the logic state, or null when there
            // is no logic. The style, border, background and context menu filters use that null to
            // pick their defaults.
            genrap.logic.intf.appliers.LogicOption option = ((ExtLogic)o).getLogicOption();
            if (option.isLogic())
            {
                return option.asLogic().getState();
            }
            return null;
        }

        /// <summary>
        /// Turns the actions-enabled value into an Enabled that carries both the overall flag and
        /// the logic-specific enablement.
        /// </summary>
        private class LogicEnabledFilter : Filter
        {
            public virtual object filter(object o)
            {
                genrap.logic.intf.appliers.AppActionsEnabled enabled = (genrap.logic.intf.appliers.AppActionsEnabled)o;
                return genrap.ui.appLogic.mgrs.types.Enabled.create(enabled.getEnabled(), enabled.getLogic());
            }
        }

        /// <summary>
        /// The semantic-layer tree settings of the configuration, converted to the component's own
        /// type.
        /// </summary>
        private class UfsConfFilter : Filter
        {
            public virtual object filter(object o)
            {
                return genrap.ufscomp.helpers.UFSConfigConverterFunc.convert(((FullConfig)o).getConfig().getUfsCompConfig());
            }
        }

        /// <summary>
        /// The same conversion for the tree's filter settings. UfsFilterConfSetter turns them back.
        /// </summary>
        private class UfsFilterConfFilter : Filter
        {
            public virtual object filter(object o)
            {
                return genrap.ufscomp.helpers.UFSConfigConverterFunc.convert(((FullConfig)o).getConfig().getUfsFilterConfig());
            }
        }

        /// <summary>
        /// User colours from the configuration, for the colour pickers of several managers.
        /// </summary>
        private class UserColorsFilter : Filter
        {
            public virtual object filter(object o)
            {
                return genrap.ui.appLogic.helpers.ConfigHelper.convert(((FullConfig)o).getConfig().getColors());
            }
        }

        /// <summary>
        /// The data limit from the configuration, converted for the parameter manager.
        /// </summary>
        private class DataLimitFilter : Filter
        {
            public virtual object filter(object o)
            {
                return genrap.ui.appLogic.helpers.ConfigHelper.convert(((FullConfig)o).getConfig().getDataLimit());
            }
        }

        /// <summary>
        /// Only the prompting dialog part of the wizard settings.
        /// </summary>
        private class PromptingDialogConfigFilter : Filter
        {
            public virtual object filter(object o)
            {
                return ((FullConfig)o).getConfig().getWizards().getPromptingDialog();
            }
        }

        /// <summary>
        /// Passed through as stored in the configuration.
        /// </summary>
        private class ToolbarFlagsFilter : Filter
        {
            public virtual object filter(object o)
            {
                return ((FullConfig)o).getConfig().getToolbarFlags();
            }
        }

        /// <summary>
        /// The info-storing part of the application state.
        /// </summary>
        private class StoreInfoFilter : Filter
        {
            public virtual object filter(object o)
            {
                return ((genrap.logic.intf.appliers.AppState)o).getInfoStoring();
            }
        }

        /// <summary>
        /// Without a document the controls show the initial style.
        /// </summary>
        private class StyleFilter : Filter
        {
            public virtual object filter(object o)
            {
                // No logic state gives the default empty style, so the style controls still show
                // values.
                genrap.logic.intf.appliers.LogicState state = tryGetLogicState(o);
                return state != null ? (object)state.getStyle() : genrap.logic.common.Defaults.getEmptyELStyle();
            }
        }

        private class BorderFilter : Filter
        {
            public virtual object filter(object o)
            {
                genrap.logic.intf.appliers.LogicState state = tryGetLogicState(o);
                // No document gives the border manager's initial border.
                return state != null ? (object)state.getBdStyle() : BorderMgr.createInitBorder();
            }
        }

        private class BackgroundFilter : Filter
        {
            public virtual object filter(object o)
            {
                genrap.logic.intf.appliers.LogicState state = tryGetLogicState(o);
                // No document gives the background manager's initial style.
                return state != null ? (object)state.getBackgroundStyle() : genrap.ui.appLogic.mgrs.backgrounds.BackgroundStyleMgr.createInitBackgroundStyle();
            }
        }

        private class ExprFilter : Filter
        {
            public virtual object filter(object o)
            {
                // Reads the expression from the logic option and gives the none option when there
                // is no document.
                genrap.logic.intf.appliers.LogicOption option = ((ExtLogic)o).getLogicOption();
                if (option.isLogic())
                {
                    return option.asLogic().getExpr();
                }
                return genrap.logic.intf.types.ExprInfoOption.createNone();
            }
        }

        /// <summary>
        /// The open context menu carries the enabled state of the actions it shows.
        /// </summary>
        private class ContextMenuFilter : Filter
        {
            public virtual object filter(object o)
            {
                genrap.logic.intf.appliers.LogicState state = tryGetLogicState(o);
                // No document always means a closed menu.
                if (state == null)
                {
                    return genrap.logic.intf.appliers.ContextMenuStateWithEnabled.createClosed();
                }
                // An open menu is returned together with the enabled actions, so its entries show
                // the right state.
                genrap.logic.intf.appliers.ContextMenuState menu = state.getContextMenuState();
                if (menu.isOpened())
                {
                    return genrap.logic.intf.appliers.ContextMenuStateWithEnabled.mkOpened(state.getActionsEnabled(), menu.asOpened());
                }
                return genrap.logic.intf.appliers.ContextMenuStateWithEnabled.createClosed();
            }
        }

        private class ServerStateFilter : Filter
        {
            public virtual object filter(object o)
            {
                // Reads the server state from the document's store.
                return ((genrap.logic.intf.appliers.DocumentOption)o).getStore().getServerState();
            }
        }

        /// <summary>
        /// The index of the first visible page; -1 when no document is shown.
        /// </summary>
        private class PageNoFilter : Filter
        {
            public virtual object filter(object o)
            {
                genrap.logic.intf.appliers.ViewportDoc doc = (genrap.logic.intf.appliers.ViewportDoc)o;
                // Example: a shown document whose first visible page is 3 gives 3, and no shown
                // document gives -1. The value is boxed as a Java Integer.
                int pageNo = doc.isShown() ? genrap.ui.appLogic.helpers.ViewportHelper.getFirstVisPage(doc.asShown()) : -1;
                return new java.lang.Integer(pageNo);
            }
        }

        private class PagesCountFilter : Filter
        {
            public virtual object filter(object o)
            {
                genrap.logic.intf.appliers.ViewportDoc doc = (genrap.logic.intf.appliers.ViewportDoc)o;
                // No shown document counts as zero pages.
                int count = doc.isShown() ? genrap.ui.appLogic.helpers.ViewportHelper.getPagesCount(doc.asShown()) : 0;
                return new java.lang.Integer(count);
            }
        }

        /// <summary>
        /// The language of the configuration as a dictionary language; the first language of the
        /// dictionary when the configured one is unknown.
        /// </summary>
        private class LangFilter : Filter
        {
            private readonly genrap.lang.Dictionary dict;

            public LangFilter(genrap.lang.Dictionary dict)
            {
                this.dict = dict;
            }

            public virtual object filter(object o)
            {
                // Example: a configured short name the dictionary lacks falls back to the
                // dictionary's first language. With an empty dictionary the result is null.
                string name = ((FullConfig)o).getConfig().getLang();
                genrap.lang.Lang lang = genrap.lang.DictionaryFunc.tryGetLang(name, dict);
                if (lang == null)
                {
                    genrap.lang.Langs langs = genrap.lang.DictionaryFunc.getLangs(dict);
                    if (langs.size() > 0)
                    {
                        lang = langs.get(0);
                    }
                }
                return lang;
            }
        }

        private class LangSetter : ArgProc
        {
            private readonly AppComp owner;

            public LangSetter(AppComp owner)
            {
                this.owner = owner;
            }

            public virtual void run(object o)
            {
                // Stores the short name of the chosen Lang. The cast assumes ActionsFactory passes
                // a Lang.
                owner.configMM.setLang(((genrap.lang.Lang)o).getShortName());
            }
        }

        private class UfsConfSetter : ArgProc
        {
            private readonly ConfigCmd.MMIntf configMM;
            private readonly bool userMode;

            public UfsConfSetter(ConfigCmd.MMIntf configMM, bool userMode)
            {
                this.configMM = configMM;
                this.userMode = userMode;
            }

            public virtual void run(object o)
            {
                // Converts the tree component's settings back to configuration form and tags them
                // with userMode.
                configMM.setUFSCompConf(genrap.config.UFSCompConfig.create(userMode, genrap.ufscomp.helpers.UFSConfigConverterFunc.convert((genrap.melvoro.types.UFSLorveNorions)o)));
            }
        }

        private class UfsFilterConfSetter : ArgProc
        {
            private readonly ConfigCmd.MMIntf configMM;

            public UfsFilterConfSetter(ConfigCmd.MMIntf configMM)
            {
                this.configMM = configMM;
            }

            public virtual void run(object o)
            {
                // Converts the tree's filter settings back to configuration form.
                configMM.setUFSFilterOptions(genrap.ufscomp.helpers.UFSConfigConverterFunc.convert((genrap.melvoro.types.UFSFilterConfig)o));
            }
        }

        private class ShowToolboxProc : Proc
        {
            private readonly ConfigCmd.MMIntf configMM;

            public ShowToolboxProc(ConfigCmd.MMIntf configMM)
            {
                this.configMM = configMM;
            }

            public virtual void run()
            {
                // Flips the flag in the configuration only. ToolboxProc then updates the layout.
                configMM.configToggleToolboxVisible();
            }
        }

        private class ShowToolboxFilter : Filter
        {
            public virtual object filter(object o)
            {
                // Boxed as a Java Boolean, which ToolboxProc unboxes.
                return java.lang.Boolean.valueOf(((FullConfig)o).getConfig().getVisualFlags().getShowToolbox());
            }
        }

        /// <summary>
        /// Puts the toolbox on the left of the main split while the config's showToolbox flag is
        /// on and takes it off while it is off (the document then has the whole width), as
        /// ToolbarPanel shows and hides a toolbar.
        /// </summary>
        private class ToolboxProc : Proc, Disposable
        {
            private readonly VSplitHandle split;
            private readonly CompHandle handle;
            private readonly Model showM;
            private readonly Disposable listener;
            private Disposable shownOrNull;

            public ToolboxProc(VSplitHandle split, CompHandle handle, Model showM)
            {
                this.split = split;
                this.handle = handle;
                this.showM = showM;
                // Listens before the first run, so a change made right after construction is not
                // lost.
                listener = showM.addListener(this);
                // Applies the current flag once at construction. Example: a configuration with the
                // toolbox shown adds it to the split at once.
                run();
            }

            public virtual void run()
            {
                // Serialises runs so that two quick flag changes cannot add the toolbox twice or
                // remove it twice.
                lock (this)
                {
                    bool show = ((java.lang.Boolean)showM.get()).booleanValue();
                    // Adds only when the flag is on and nothing is added yet; repeated true values
                    // are ignored.
                    if (show && shownOrNull == null)
                        shownOrNull = split.addLeft(genrap.ui.appLogic.helpers.CompHandleHelper.createHandleWithoutDisposer(handle));
                    else if (!show && shownOrNull != null)
                    {
                        // Removes the panel from the split and forgets the registration, so the
                        // next true adds it again.
                        shownOrNull.dispose();
                        shownOrNull = null;
                    }
                }
            }

            public virtual void dispose()
            {
                // Stops listening and disposes the toolbox handle, which the split adds only as a
                // wrapped copy.
                listener.dispose();
                handle.dispose();
            }
        }

        /// <summary>
        /// The label of the next undo (or redo) step in the current language; empty without a
        /// document.
        /// </summary>
        private class UndoLabelModel : Model
        {
            private readonly Model elStateM;
            private readonly Dictionary dictionary;
            private readonly bool undo;

            public UndoLabelModel(Model elStateM, Dictionary dictionary, bool undo)
            {
                this.elStateM = elStateM;
                this.dictionary = dictionary;
                this.undo = undo;
            }

            private Model getLabelM()
            {
                // The undo queue lives in the editor state (the interface's LogicState carries only
                // whether undo and redo are possible).
                genrap.logic.intf.appliers.DocumentLogicState state = (genrap.logic.intf.appliers.DocumentLogicState)elStateM.get();
                // Without document logic the group stays none, so the label is the none group's
                // text.
                genrap.logic.intf.types.ReportCmdGroupType group = genrap.logic.intf.types.ReportCmdGroupType.createNone();
                if (state.isLogic())
                {
                    genrap.logic.intf.types.UndoQueue queue = state.asLogic().getUndo();
                    // The boolean set in the constructor chooses the undo or the redo side of the
                    // queue.
                    group = undo ? queue.getCurrUndo() : queue.getCurrRedo();
                }
                // Maps the command group to its label model in the dictionary.
                return genrap.ui.appLogic.helpers.ReportCmdDictHelper.rptCmdGroupTypeToDictM(group, dictionary);
            }

            public virtual object get()
            {
                // Builds the label model for the current state and returns its value, so each get
                // reflects the latest queue.
                return getLabelM().get();
            }

            public virtual Disposable addListener(Proc proc)
            {
                MultiDisposer d = new MultiDisposer();
                // The state listener catches changes of the command group. The label model
                // listener catches language changes of the label taken at this moment.
                d.add(elStateM.addListener(proc));
                d.add(getLabelM().addListener(proc));
                return d;
            }
        }

        private class TitleFilter : Filter
        {
            private readonly Dictionary dictionary;

            public TitleFilter(Dictionary dictionary)
            {
                this.dictionary = dictionary;
            }

            public virtual object filter(object o)
            {
                // Used only to trigger updates when the document name changes. TitleProc computes
                // the title again itself.
                return genrap.ui.appLogic.mgrs.operations.OperationsHelper.getDocumentName((genrap.logic.intf.appliers.DocumentOption)o, dictionary);
            }
        }

        /// <summary>
        /// Pushes "document name - program name" to the frame title.
        /// </summary>
        private class TitleProc : Proc
        {
            private readonly AppComp owner;
            private readonly Model docM;
            private readonly ArgProc titleSetter;

            public TitleProc(AppComp owner, Model docM, ArgProc titleSetter)
            {
                this.owner = owner;
                this.docM = docM;
                this.titleSetter = titleSetter;
            }

            public virtual void run()
            {
                // Example: document name D and application name A give the title "D - A".
                string docName = genrap.ui.appLogic.mgrs.operations.OperationsHelper.getDocumentName((genrap.logic.intf.appliers.DocumentOption)docM.get(), owner.dictionary);
                string appName = (string)owner.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getApplicationName()).get();
                titleSetter.run(docName + " - " + appName);
            }
        }

        private class FocusTransferProc : Proc
        {
            private readonly AppComp owner;

            public FocusTransferProc(AppComp owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                // Checks for null because focus may be asked for before the view is assigned in
                // the constructor.
                if (owner.view != null)
                {
                    owner.view.getFocusTransfer().run();
                }
            }
        }

        /// <summary>
        /// Exit and frame close: the open document (or repository) is closed, asking to save when
        /// it changed; when the user does not cancel, the application state turns to closing.
        /// </summary>
        private class ClosingProc : Proc
        {
            private readonly AppComp owner;

            public ClosingProc(AppComp owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                // The file operations close the document and ask to save if needed. A false
                // answer, meaning the user cancelled, keeps the application running.
                if (owner.fileOperations.closeFileOnExit())
                {
                    // Only sets the state to closing. ExitMgr runs ExitProc when no long operation
                    // is pending.
                    owner.appMM.exit();
                }
            }
        }

        /// <summary>
        /// Run by ExitMgr when the state is closing and no long operation is pending; the host's
        /// exit procedure disposes this component first.
        /// </summary>
        private class ExitProc : Proc
        {
            private readonly AppComp owner;

            public ExitProc(AppComp owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                // The host's exit gets a procedure that disposes this component, so the host can
                // run it before the program ends.
                owner.exit.run(new DisposingProc(owner));
            }
        }

        private class DisposingProc : Proc
        {
            private readonly AppComp owner;

            public DisposingProc(AppComp owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                // Disposes everything collected in the constructor, including the DisposeProc.
                owner.disposer.dispose();
            }
        }

        private class DisposableProc : Disposable
        {
            private readonly Proc proc;

            public DisposableProc(Proc proc)
            {
                this.proc = proc;
            }

            public virtual void dispose()
            {
                // Turns the DisposeProc into a Disposable so the disposer can hold it.
                proc.run();
            }
        }

        /// <summary>
        /// Disposes the managers and queues that hold listeners or threads, newest first.
        /// </summary>
        private class DisposeProc : Proc
        {
            private readonly object[] items;

            public DisposeProc(params object[] items)
            {
                this.items = items;
            }

            public virtual void run()
            {
                // Walks backwards, so the error handler (last given) goes first and ExitMgr (first
                // given) goes last.
                for (int i = items.Length - 1; i >= 0; i--)
                {
                    object o = items[i];
                    // reportRepositoryMgrOrNull is null outside repository mode and is skipped.
                    if (o == null) continue;
                    // Each type has its own dispose call. The repository and links managers
                    // release only their state.
                    if (o is ExitMgr) ((ExitMgr)o).dispose();
                    else if (o is ViewStatusUpdater) ((ViewStatusUpdater)o).dispose();
                    else if (o is genrap.ui.appLogic.updaters.ExpressionUpdater) ((genrap.ui.appLogic.updaters.ExpressionUpdater)o).dispose();
                    else if (o is genrap.ui.appLogic.updaters.RenderingUpdater) ((genrap.ui.appLogic.updaters.RenderingUpdater)o).dispose();
                    else if (o is genrap.ui.appLogic.updaters.DataUpdater) ((genrap.ui.appLogic.updaters.DataUpdater)o).dispose();
                    else if (o is FileOperations) ((FileOperations)o).dispose();
                    else if (o is HTMLOperations) ((HTMLOperations)o).dispose();
                    else if (o is RTFOperations) ((RTFOperations)o).dispose();
                    else if (o is PDFOperations) ((PDFOperations)o).dispose();
                    else if (o is PSOperations) ((PSOperations)o).dispose();
                    else if (o is XlsOperations) ((XlsOperations)o).dispose();
                    else if (o is MetaDataManager) ((MetaDataManager)o).dispose();
                    else if (o is OddlParamsMgr) ((OddlParamsMgr)o).dispose();
                    else if (o is OddlToolbarMgr) ((OddlToolbarMgr)o).dispose();
                    else if (o is ExpressionMgr) ((ExpressionMgr)o).dispose();
                    else if (o is ReportRepositoryMgr) ((ReportRepositoryMgr)o).dispose();
                    else if (o is genrap.ui.appLogic.portal.repository.impl.RepositoryMgr) ((genrap.ui.appLogic.portal.repository.impl.RepositoryMgr)o).disposeState();
                    else if (o is genrap.ui.appLogic.portal.links.LinksMgr) ((genrap.ui.appLogic.portal.links.LinksMgr)o).disposeState();
                    else if (o is genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory) ((genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory)o).dispose();
                    else if (o is AppToolbar) ((AppToolbar)o).getHandle().dispose();
                    else if (o is ProcQueue) ((ProcQueue)o).dispose();
                    else if (o is genrap.ui.appLogic.models.proxyintf.ErrorHandler) ((genrap.ui.appLogic.models.proxyintf.ErrorHandler)o).dispose();
                }
            }
        }

        // MANAGER PLUGS -----------------------------------------------------------------------

        private class BorderMMImpl : BorderMM
        {
            private readonly LogicCmd.MMIntf logicMM;
            private readonly Model borderM;

            public BorderMMImpl(LogicCmd.MMIntf logicMM, Model borderM)
            {
                this.logicMM = logicMM;
                this.borderM = borderM;
            }

            public virtual void modifyBorder(genrap.logic.intf.types.BorderModify mod)
            {
                // modifyBorder, changeBorderLine and toggleBorder pass through unchanged to the
                // logic commands.
                logicMM.modifyBorder(mod);
            }

            public virtual void changeBorderLine(genrap.logic.intf.types.BorderLineModify line)
            {
                logicMM.changeBorderLine(line);
            }

            public virtual void toggleBorder(genrap.logic.intf.types.BorderQualifier border)
            {
                logicMM.toggleBorder(border);
            }

            /// <summary>
            /// Turns the extra border thickness on when it is off or mixed, off when it is on; the
            /// border lines are left as they are.
            /// </summary>
            public virtual void toggleAddBorderThickness()
            {
                // Reads the current thickness from the border view. Null means mixed or no value.
                java.lang.Boolean current = ((genrap.logic.intf.types.BdStyle)borderM.get()).tryGetAddBorderThickness();
                // Example: TRUE gives FALSE; FALSE or null gives TRUE, so a mixed selection turns
                // the extra thickness on.
                java.lang.Boolean next = (current != null && current.booleanValue()) ? java.lang.Boolean.FALSE : java.lang.Boolean.TRUE;
                // Only the last field is set; the other six are null.
                logicMM.modifyBorder(genrap.logic.intf.types.BorderModify.create(null, null, null, null, null, null, next));
            }
        }

        private class ExpressionMMImpl : ExpressionMM
        {
            private readonly LogicCmd.MMIntf logicMM;

            public ExpressionMMImpl(LogicCmd.MMIntf logicMM)
            {
                this.logicMM = logicMM;
            }

            public virtual void changeExpression(string baseExprId, string expr, string exprId)
            {
                // Passes the base expression id, the text and the new id through unchanged.
                logicMM.changeExpression(baseExprId, expr, exprId);
            }

            public virtual void changeFormat(genrap.ufn.intf.types.ExprFormat exprf)
            {
                // Format changes go to the logic's expression format command.
                logicMM.changeExpressionFormat(exprf);
            }
        }

        private class BackgroundStyleMMImpl : genrap.ui.appLogic.mgrs.backgrounds.intf.BackgroundStyleMM
        {
            private readonly LogicCmd.MMIntf logicMM;

            public BackgroundStyleMMImpl(LogicCmd.MMIntf logicMM)
            {
                this.logicMM = logicMM;
            }

            public virtual void modifyBackgroundStyle(genrap.reportschema.document.BackgroundStyle modify)
            {
                // Background edits pass straight to the logic commands.
                logicMM.modifyBackgroundStyle(modify);
            }
        }

        /// <summary>
        /// The parameter dialogs remember their size in the configuration.
        /// </summary>
        private class DialogConfigMMImpl : DialogConfigCmd.MMIntf
        {
            private readonly ConfigCmd.MMIntf configMM;

            public DialogConfigMMImpl(ConfigCmd.MMIntf configMM)
            {
                this.configMM = configMM;
            }

            public virtual void setPromptingDialogConfig(genrap.config.PromptingDialogConfig value)
            {
                // Both settings go as dialog config commands through the configuration, so they
                // persist with it.
                configMM.setDialogConfig(DialogConfigCmd.createSetPromptingDialogConfig(value));
            }

            public virtual void setExpressionWizardConfig(genrap.config.ExpressionWizardConfig value)
            {
                // Same path as the prompting dialog settings, for the expression wizard.
                configMM.setDialogConfig(DialogConfigCmd.createSetExpressionWizardConfig(value));
            }
        }

        /// <summary>
        /// Repository tree commands: changes of the tree go to the repository state; a report is
        /// edited by closing the open one (asking to save it back into the repository) and opening
        /// the chosen one from the tree.
        /// </summary>
        private class RepositoryCompHandlerImpl : genrap.ui.appLogic.portal.common.RepositoryCompHandler
        {
            private readonly ReposedReportFileHandler reportHandler;
            private readonly Model repositoryM;
            private readonly genrap.logic.intf.appliers.RepositoryCmd.MMIntf repMM;
            private readonly AppCmd.MMIntf appMM;
            private readonly Dictionary dictionary;
            /// <summary>
            /// The path of the last moved node, or null. It is set by moveTreeNode and cleared by a
            /// successful paste.
            /// </summary>
            private genrap.reportschema.document.ReposedReportPath cutOrNull;

            public RepositoryCompHandlerImpl(ReposedReportFileHandler reportHandler, Model repositoryM, genrap.logic.intf.appliers.RepositoryCmd.MMIntf repMM, AppCmd.MMIntf appMM, Dictionary dictionary)
            {
                this.reportHandler = reportHandler;
                this.repositoryM = repositoryM;
                this.repMM = repMM;
                this.appMM = appMM;
                this.dictionary = dictionary;
            }

            public virtual void editGrs(genrap.reportschema.document.ReposedReportPath path)
            {
                // Opening from the tree keeps the parameter values stored with the report.
                editGrs(path, null);
            }

            /// <summary>
            /// argsOrNull replaces the parameter values stored with the report (links pass the
            /// values evaluated in the calling report).
            /// </summary>
            public virtual void editGrs(genrap.reportschema.document.ReposedReportPath path, genrap.odl.intf.types.query.RSQueryArgs argsOrNull)
            {
                // Returns quietly when no repository is open.
                genrap.logic.intf.appliers.RepositoryDocOption opt = (genrap.logic.intf.appliers.RepositoryDocOption)repositoryM.get();
                if (!opt.isValue())
                {
                    return;
                }
                // A path that names no report node in the tree also does nothing.
                genrap.reportschema.repository.RRepDataNode node = genrap.ui.appLogic.helpers.ReportsTreeHelper.tryFindReportNode(opt.asValue().getRep().getRoot(), path);
                if (node == null)
                {
                    return;
                }
                // The open report is closed first. If the user cancels the save question nothing
                // changes, neither the opened-report marker nor the document.
                if (!reportHandler.close(false))
                {
                    return;
                }
                genrap.reportschema.repository.ReposedReport rep = node.getReport();
                // Example: a link passing its own arguments replaces the stored ones, while a
                // plain tree open uses the report's stored arguments.
                genrap.odl.intf.types.query.RSQueryArgs args = argsOrNull != null ? argsOrNull : rep.getArgs();
                // Builds a report file from the stored report, its data schema and the arguments,
                // with no database server option.
                genrap.reportschema.fileFormat.GenrapGrs grs = genrap.reportschema.fileFormat.GenrapGrs.create(rep.getRpt(), null, rep.tryGetOddlSchema(), args, genrap.ufn.intf.types.DatabaseServerOption.createNone(), null);
                // The opened report is marked before the report opens, so saving later writes back
                // to this path.
                repMM.setOpenedReport(path);
                // Opens without a file system path, since the report lives in the repository.
                appMM.openGrsWithoutFSPath(grs, genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(dictionary));
            }

            /// <summary>
            /// Pastes the node marked by the last move (cut); false when nothing is marked.
            /// </summary>
            public virtual bool pasteTreeNode(genrap.reportschema.document.ReposedReportPath to)
            {
                // With no preceding move there is nothing to paste, and the method reports false.
                if (cutOrNull == null)
                {
                    return false;
                }
                repMM.pasteTreeNode(cutOrNull, to);
                // Cleared after the paste, so a second paste of the same move returns false.
                cutOrNull = null;
                return true;
            }

            public virtual void moveTreeNode(genrap.reportschema.document.ReposedReportPath path)
            {
                // Remembers the path for the paste, then tells the repository the node is being
                // moved.
                cutOrNull = path;
                repMM.moveTreeNode(path);
            }

            public virtual void changeNodeName(genrap.reportschema.document.ReposedReportPath path, string label)
            {
                // Renaming, creating directories, creating empty reports and deleting pass
                // straight to the repository commands.
                repMM.setLabel(path, label);
            }

            public virtual void addGrsToRepository(genrap.ui.compLib.types.FSPath grsFile, genrap.reportschema.document.ReposedReportPath dirPath, string label)
            {
                // Reads the report file into a repository report. A file that cannot be read gives
                // null and adds nothing.
                genrap.reportschema.repository.ReposedReport rep = reportHandler.tryReadFromGrs(genrap.ui.appLogic.helpers.TypeConverter.fromCompLib(grsFile));
                if (rep != null)
                {
                    repMM.createReport(rep, dirPath, label, false);
                }
            }

            public virtual void createDirectory(genrap.reportschema.document.ReposedReportPath path, string label)
            {
                repMM.createDirectory(path, label);
            }

            public virtual void createEmptyReport(genrap.reportschema.document.ReposedReportPath path, string label)
            {
                repMM.createEmptyReport(path, label);
            }

            public virtual void delete(genrap.reportschema.document.ReposedReportPath path)
            {
                repMM.delete(path);
            }
        }

        /// <summary>
        /// Chooses fields of an entity of the current schema (used when an entity is dropped or
        /// pasted into the report).
        /// </summary>
        private class SelectEntityFieldsDialogImpl : SelectEntityFieldDialog
        {
            private readonly ParentComp pc;
            private readonly CompsFactory cFactory;
            private readonly Dictionary dictionary;
            private readonly Model logicM;
            private readonly Model docM;
            private readonly Model ufsConfM;
            private readonly LogicCmd.MMIntf logicMM;

            public SelectEntityFieldsDialogImpl(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model logicM, Model docM, Model ufsConfM, LogicCmd.MMIntf logicMM)
            {
                this.logicMM = logicMM;
                this.pc = pc;
                this.cFactory = cFactory;
                this.dictionary = dictionary;
                this.logicM = logicM;
                this.docM = docM;
                this.ufsConfM = ufsConfM;
            }

            public virtual genrap.reportschema.clipboard.SelectedEntityFieldArray tryGetSelectEntityFieldsDialog(string entityName, bool save, bool special, bool cropToUFN, bool favourites)
            {
                // Takes the schema, the data index and the semantic-layer names and privileges
                // from the current document each time the dialog opens.
                genrap.logic.intf.appliers.DocumentOption doc = (genrap.logic.intf.appliers.DocumentOption)docM.get();
                genrap.ufn.intf.types.UFSchema ufs = ((ExtLogic)logicM.get()).getUfs();
                genrap.odl.intf.types.erschema.ERSchema er = genrap.ui.appLogic.helpers.ODDLHelper.getERSchema(doc);
                genrap.odl.intf.types.erschema.ODDLIndex index = genrap.ui.appLogic.helpers.ODDLHelper.getODDLValue(doc).getIndex();
                genrap.reportschema.clipboard.SelectedEntityFieldArray res = SelectEntityFieldsDialog.tryShow(pc, cFactory, genrap.odl.intf.types.expr.EntityRef.create(entityName), er, ufs.getNames(), index, special, dictionary, ufs.tryGetPrivileges(), cropToUFN, favourites, ufsConfM);
                // Stores the choice only when saving was asked and the user did not cancel, that
                // is when the result is non-null.
                if (save && res != null)
                    saveEntityUFFields(entityName, res);
                return res;
            }

            /// <summary>
            /// Stores the chosen fields as the entity's default fields, keeping its name (the
            /// entity's own name when it has none yet) and format.
            /// </summary>
            private void saveEntityUFFields(string entityName, genrap.reportschema.clipboard.SelectedEntityFieldArray res)
            {
                // Starts empty and adds one default field per chosen field, in dialog order.
                genrap.ufn.intf.types.DefaultFields fields = genrap.ufn.intf.types.DefaultFields.EMPTY;
                for (int i = 0; i < res.size(); i++)
                {
                    genrap.reportschema.clipboard.SelectedEntityField f = res.get(i);
                    // An attribute stays an attribute; an expression is stored with the field's
                    // name.
                    genrap.ufn.intf.types.AttrOrExpr a = f.getAttrOrExpr().isAttr() ? genrap.ufn.intf.types.AttrOrExpr.createAttr(f.getAttrOrExpr().asAttr())
                        : genrap.ufn.intf.types.AttrOrExpr.createExpr(genrap.ufn.intf.types.ExprWithName.create(f.getAttrOrExpr().asExpr(), f.getName()));
                    fields = fields.add(genrap.ufn.intf.types.DefaultField.create(a, f.getLinkPath()));
                }
                genrap.ufn.intf.types.UFNames names = genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.get()).getUfs());
                genrap.ufn.intf.types.UFSchemaElem elem = genrap.ufn.intf.types.UFSchemaElem.createEntity(genrap.odl.intf.types.expr.EntityRef.create(entityName));
                // Keeps the entity's existing name and format. With no name yet the entity's own
                // name is used as a normal name.
                genrap.ufn.intf.types.UFName name = genrap.ufn.UFNFactory.create().tryGetUFName(names, elem);
                logicMM.setUFName(elem, name != null ? name : genrap.ufn.intf.types.UFName.createNormal(entityName), genrap.ufn.UFNFactory.create().getUFFormat(names, elem), fields);
            }
        }

        /// <summary>
        /// Errors from command application are shown to the user; a bug report (its callers print
        /// it) is offered to be mailed to the feedback address.
        /// </summary>
        private class AppErrorHandler : genrap.ui.appLogic.models.proxyintf.ErrorHandler
        {
            private readonly AppComp owner;
            private readonly ParentComp pc;
            private readonly CompsFactory cFactory;
            private readonly MailSender mailSender;

            public AppErrorHandler(AppComp owner, ParentComp pc, CompsFactory cFactory, MailSender mailSender)
            {
                this.owner = owner;
                this.pc = pc;
                this.cFactory = cFactory;
                this.mailSender = mailSender;
            }

            public virtual void notify(string error)
            {
                // Before the error dialog exists, during construction of the proxy, the error goes
                // to Err.info instead.
                if (owner.errorDialog != null)
                {
                    owner.errorDialog.show(owner.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()), new ConstModel(error));
                }
                else
                {
                    Err.info(error);
                }
            }

            public virtual void notifyBugReport(java.lang.Throwable t)
            {
                // Without the dialog there is no way to ask, so the report is dropped.
                if (owner.errorDialog == null)
                {
                    return;
                }
                // Asks with Yes as the default button.
                MsgBoxResult answer = MsgBox.show(pc, cFactory, MsgBoxIcon.createERROR(), owner.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getEmailSendDialog()), owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getEmailSendDialog()), ButtonsConsts.YES_NO, MsgBoxButton.createYES(), owner.dictionary);
                if (answer.isYES())
                {
                    try
                    {
                        // Sends to the configured feedback address with subject and body from the
                        // dictionary and the exception attached.
                        mailSender.sendBugReport(genrap.ui.appLogic.resources.Config.FEEDBACK_MAIL_ADDRESS, (string)owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getEmailSendDialogSubject()).get(), (string)owner.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getEmailSendDialogBody()).get(), t);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        // no mail client to start the mailto link with
                        owner.errorDialog.showOperationFailed();
                    }
                }
            }

            /// <summary>
            /// Holds no resources; DisposeProc still calls it.
            /// </summary>
            public virtual void dispose()
            {
            }
        }

        /// <summary>
        /// Error dialog: an information box with the title and the message; the detailed form adds
        /// the details under a button.
        /// </summary>
        private class ErrorDialogImpl : ErrorDialog
        {
            private readonly ParentComp pc;
            private readonly CompsFactory cFactory;
            private readonly Dictionary dictionary;

            public ErrorDialogImpl(ParentComp pc, CompsFactory cFactory, Dictionary dictionary)
            {
                this.pc = pc;
                this.cFactory = cFactory;
                this.dictionary = dictionary;
            }

            public virtual void show(Model titleM, Model messageM)
            {
                // An error box with a single OK button.
                MsgBox.show(pc, cFactory, MsgBoxIcon.createERROR(), titleM, messageM, ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
            }

            public virtual void showDetailedError(Model titleM, Model messageM, Model detailsOrNull)
            {
                // Without details the plain box is shown.
                if (detailsOrNull == null)
                {
                    show(titleM, messageM);
                }
                else
                {
                    DetailedMsgBox.show(pc, cFactory, titleM, messageM, detailsOrNull, dictionary);
                }
            }

            public virtual void showOperationFailed()
            {
                // A generic error title with the internal error text. The mail failure above uses
                // it.
                show(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMessageError()), dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInternal()));
            }
        }

        /// <summary>
        /// Status bar: operation messages of running operations (the newest shown), the error or
        /// information of the current expression, the data source state and the page number.
        /// </summary>
        private class StatusBar : StatusBarOperation
        {
            private readonly Dictionary dictionary;
            private readonly SimpleModel operationSM;
            private readonly SimpleModel infoSM;
            private readonly SimpleModel serverSM;
            private readonly SimpleModel pageSM;
            /// <summary>
            /// Operations that have a message, in the order they were last updated; the newest one
            /// is last and is shown.
            /// </summary>
            private readonly java.util.ArrayList active;
            /// <summary>
            /// Guards the active list, since operations may report from worker threads.
            /// </summary>
            private readonly Monitor @lock;
            private readonly Panel panel;

            public StatusBar(CompsFactory cFactory, Dictionary dictionary)
            {
                this.dictionary = dictionary;
                this.@lock = new Monitor();
                this.active = new java.util.ArrayList();
                operationSM = new SimpleModel("");
                infoSM = new SimpleModel("");
                serverSM = new SimpleModel("");
                pageSM = new SimpleModel("");
                panel = FrameworkCreator.createPanel(new UniLayout(4, 0, 10, 0));
                // Field widths in characters, kept under the main area's own width.
                panel.add(cFactory.createTextLabel(operationSM.getModel(), CharGraphicUnit.create(20)), ImmOption.createNone());
                // Expression info, data source state and page number each have their own field.
                panel.add(cFactory.createTextLabel(infoSM.getModel(), CharGraphicUnit.create(25)), ImmOption.createNone());
                panel.add(cFactory.createTextLabel(serverSM.getModel(), CharGraphicUnit.create(15)), ImmOption.createNone());
                panel.add(cFactory.createTextLabel(pageSM.getModel(), CharGraphicUnit.create(8)), ImmOption.createNone());
            }

            public virtual CompHandle getHandle()
            {
                return panel.getHandle();
            }

            /// <summary>
            /// Each updater gets its own instance, but all of them write the single info field.
            /// </summary>
            public virtual StatusBarInformationInstance getNewInfoInstance()
            {
                return new InfoInstance(this);
            }

            /// <summary>
            /// Each operation gets its own instance, so several can run while the bar shows the
            /// newest one.
            /// </summary>
            public virtual StatusBarOperationInstance getNewInstance()
            {
                return new OperationInstance(this);
            }

            public virtual void setServerState(genrap.logic.intf.appliers.ServerState serverState)
            {
                // Maps the data source state to a text. An online connection that works shows
                // nothing.
                genrap.logic.intf.appliers.ODDLState state = serverState.getOddlState();
                object text;
                if (state.isNoDataSource())
                {
                    text = dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOddlNoDataSource()).get();
                }
                else if (state.isOffline())
                {
                    text = dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOddlOffline()).get();
                }
                else if (state.isRetrieving())
                {
                    text = dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getRetrievingOddl()).get();
                }
                else if (state.isOnline())
                {
                    // Online but not connected shows the no-connection message.
                    text = state.asOnline().isOk() ? "" : dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOddlNoConnection()).get();
                }
                else
                {
                    // Any other state is an error.
                    throw Err.errM(state);
                }
                serverSM.set(text);
            }

            public virtual void setPageInfo(string info)
            {
                pageSM.set(info);
            }

            private void update()
            {
                string text;
                lock (@lock)
                {
                    // Example: A sets "Saving", then B sets "Printing", so "Printing" shows; when
                    // B is done "Saving" shows again. The model is set outside the lock.
                    text = active.size() > 0 ? ((OperationInstance)active.get(active.size() - 1)).text : "";
                }
                operationSM.set(text);
            }

            private class OperationInstance : StatusBarOperationInstance
            {
                private readonly StatusBar owner;
                /// <summary>
                /// Read by update under the owner's lock.
                /// </summary>
                public string text = "";

                public OperationInstance(StatusBar owner)
                {
                    this.owner = owner;
                }

                public virtual void setOperationInfo(string info)
                {
                    lock (owner.@lock)
                    {
                        text = info;
                        // Removing before adding moves an updated operation to the end, so it
                        // becomes the one shown.
                        owner.active.remove(this);
                        owner.active.add(this);
                    }
                    owner.update();
                }

                public virtual void setOperationDone()
                {
                    lock (owner.@lock)
                    {
                        // A finished operation leaves the list; when none remain the field is
                        // empty.
                        owner.active.remove(this);
                    }
                    owner.update();
                }
            }

            private class InfoInstance : StatusBarInformationInstance
            {
                private readonly StatusBar owner;

                public InfoInstance(StatusBar owner)
                {
                    this.owner = owner;
                }

                public virtual void showError(string error)
                {
                    // Shows the error in the info field; showNone clears it.
                    owner.infoSM.set(error);
                }

                public virtual void showNone()
                {
                    owner.infoSM.set("");
                }
            }
        }

        /// <summary>
        /// Single access point to the logic of the open document. Each call builds the logic
        /// methods from the current state (document logic, semantic layer, schema), so no answer is
        /// stale.
        /// </summary>
        private class FunctionsImpl : Functions, ExpressionIntf, EntityIntf, ConvertIntf, FilterIntf, PrintFactoryIntf, RemapperIntf, ReportParamsIntf, SelIntf, SortIntf, StyleIntf, BackgroundStyleIntf, ExprTextIntf, GroupByIntf, SearchIntf, MarginIntf, ColWidthIntf, BarcodeIntf, ImageIntf, RowHeightIntf
        {
            private readonly AppComp owner;
            private readonly FontMS fontMS;
            /// <summary>
            /// Set from userMode by the constructor call.
            /// </summary>
            private readonly bool cropToUFN;
            private readonly bool readOnlyParamsMode;
            /// <summary>
            /// Created on first request and kept for later calls.
            /// </summary>
            private ErrorIntf errorFunc;

            public FunctionsImpl(AppComp owner, FontMS fontMS, bool cropToUFN, bool readOnlyParamsMode)
            {
                this.owner = owner;
                this.fontMS = fontMS;
                this.cropToUFN = cropToUFN;
                this.readOnlyParamsMode = readOnlyParamsMode;
            }

            /// <summary>
            /// Builds the logic methods anew on each call from the current state, so no result is
            /// computed from an old document.
            /// </summary>
            private LogicMethodsIntf lm()
            {
                return owner.getLogicMethods(fontMS, cropToUFN, readOnlyParamsMode);
            }

            /// <summary>
            /// Every accessor returns this same object viewed through one interface.
            /// </summary>
            public virtual ExpressionIntf getExpressionFunc() { return this; }
            public virtual EntityIntf getEntityFunc() { return this; }
            public virtual ConvertIntf getConvertFunc() { return this; }
            public virtual FilterIntf getFilterFunc() { return this; }
            public virtual PrintFactoryIntf getPrintFactoryIntf() { return this; }
            public virtual RemapperIntf getRemapperFunc() { return this; }
            public virtual ReportParamsIntf getReportParamsFunc() { return this; }
            public virtual SelIntf getSelFunc() { return this; }
            public virtual SortIntf getSortFunc() { return this; }
            public virtual StyleIntf getStyleFunc() { return this; }
            public virtual BackgroundStyleIntf getBackgroundStyleFunc() { return this; }
            public virtual ExprTextIntf getExprTextFunc() { return this; }
            public virtual GroupByIntf getGroupByFunc() { return this; }
            public virtual SearchIntf getSearchFunc() { return this; }
            public virtual MarginIntf getMarginFunc() { return this; }
            public virtual ColWidthIntf getColWidthFunc() { return this; }
            public virtual BarcodeIntf getBarcodeFunc() { return this; }
            public virtual ImageIntf getImageFunc() { return this; }
            public virtual RowHeightIntf getRowHeightFunc() { return this; }

            public virtual ErrorIntf getErrorFunc()
            {
                if (errorFunc == null)
                {
                    // Built with the owner's dictionary, which exists by the time the functions
                    // are used.
                    errorFunc = new ErrorImpl(owner.dictionary);
                }
                return errorFunc;
            }

            // ExpressionIntf
            public virtual genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(string expr) { return lm().checkExprCorrect(expr); }
            public virtual genrap.reportschema.ExprWithEnvs tryGetExprWithEnvs() { return lm().tryGetExprWithEnvs(); }
            public virtual genrap.reportschema.clipboard.RSClipboard tryGetUFExprClipboard(genrap.ufn.intf.types.UFExpr expr, genrap.reportschema.clipboard.EntityTail tail) { return lm().tryGetUFExprContent(expr, tail); }
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx) { return lm().tryGetExprEnvForCondSel(ix, ixx); }
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForLink(int ix, int ixx) { return lm().tryGetExprEnvForLink(ix, ixx); }
            public virtual genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(string expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv) { return lm().checkExprCorrect(expr, env, folioEnv); }
            public virtual genrap.logic.intf.types.GridAccessibleExprs tryGetGridAccessibleExprs(genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv) { return lm().tryGetGridAccessibleExprs(env, folioEnv); }
            public virtual genrap.odl.intf.types.expr.ValueExpr inline(genrap.odl.intf.types.expr.ValueExpr vExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema schema) { return lm().inline(vExpr, env, schema); }

            // EntityIntf
            public virtual java.lang.Boolean tryCanRemoveEntityParam(string paramName) { return lm().tryCanRemoveEntityParam(paramName); }

            // ConvertIntf
            public virtual genrap.convertschema.ConvertCellResult tryConvertReportToXLS(genrap.logic.intf.types.TreeDataOption dataOpt) { return lm().tryConvertReportToConvertCell(owner.dictionary, dataOpt); }
            public virtual genrap.logic.intf.types.HTMLPageResult tryConvertReportToHtml(string imgsDir, genrap.logic.intf.types.TreeDataOption dataOpt) { return lm().tryConvertReportToHtml(imgsDir, owner.dictionary, dataOpt); }
            public virtual genrap.renderschema.RtfElems tryConvertReportToRtf(genrap.logic.intf.types.RtfExportDialogOptions options, genrap.logic.intf.types.TreeDataOption dataOpt) { return lm().tryConvertReportToRtf(owner.dictionary, options, dataOpt); }
            public virtual genrap.reportschema.document.ReportSchema tryImportHtml(genrap.convertschema.HtmlData htmlData) { return lm().tryImportHtml(htmlData); }
            public virtual genrap.reportschema.document.ReportSchema tryImportRtf(genrap.convertschema.rtf.RtfDocument rtfData) { return lm().tryImportRtf(rtfData); }

            // FilterIntf
            public virtual genrap.logic.intf.types.FilterExprsOption tryGetFilterExpr() { return lm().tryGetFilterExpr(); }
            public virtual genrap.logic.intf.types.FilterAvailableFields tryGetAvailableFilds() { return lm().tryGetAvailableFilterFields(); }
            public virtual genrap.logic.intf.types.ValueRefExpr tryGetCurrentExprForFilter() { return lm().tryGetCurrentExprForFilter(); }
            public virtual genrap.odl.intf.types.expr.ValueExpr tryConvertFilterExpr(genrap.logic.intf.types.FilterExpr filterExpr) { return lm().tryConvertFilterExpr(filterExpr); }
            public virtual genrap.logic.intf.types.FilterExpr tryExtractValueExprForFilter(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.expr.ValueExpr expr) { return lm().tryExtractValueExprForFilter(er, env, expr); }

            // PrintFactoryIntf
            public virtual genrap.logic.intf.PrintIntf tryCreatePrintIntf() { return lm().tryCreatePrintIntf(); }

            // RemapperIntf
            public virtual genrap.reportschema.DataRemapperArray tryGetDataRemapper(genrap.convertschema.ClipboardDataToPaste data, bool special) { return lm().tryGetRemapperData(data, special); }
            public virtual genrap.reportschema.DataRemapperArray tryGetDataRemapperForLoc(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clip, bool special) { return lm().tryGetRemapperDataForLoc(loc, clip, special); }

            // ReportParamsIntf
            public virtual genrap.reportschema.DataRemapperArray tryGetMappings(genrap.reportschema.document.RSEntityParams @params) { return lm().tryGetMappings(@params); }
            public virtual genrap.reportschema.LinkedReposedReport tryGetActiveLinkedReport() { return lm().tryGetActiveLinkedReport(); }

            // SelIntf
            public virtual java.lang.Boolean tryIsInside(genrap.logic.intf.types.Loc location) { return lm().tryIsInsideSelection(location); }
            public virtual java.lang.Boolean tryIsOnSepcialPlace(genrap.logic.intf.types.Loc location) { return lm().tryIsOnSpecialPlace(location); }
            public virtual genrap.reportschema.clipboard.RSClipboard tryGetSelection() { return lm().tryGetSelectedContent(); }
            public virtual java.lang.Boolean tryIsInsideGridOrIter() { return lm().tryIsInsideGrid(); }
            public virtual java.lang.Boolean tryIsGridSelected() { return lm().tryIsGridSelected(); }
            public virtual genrap.logic.intf.types.RSClipboardData tryGetClipboardData(bool asRtf) { return lm().tryGetClipboardData(asRtf); }
            public virtual genrap.reportschema.ClipContextOption tryGetClipboardDataContext() { return lm().tryGetClipboardDataContext(); }
            public virtual genrap.reportschema.document.ChartDesc tryGetCurrentChartDesc() { return lm().tryGetCurrentChartDesc(); }
            public virtual genrap.reportschema.document.ChartDesc tryCreateChartDescFromGrid() { return lm().tryCreateChartDescFromGrid(); }
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForBaseRef(string baseRef) { return lm().tryGetExprEnvForBaseRef(baseRef); }
            public virtual genrap.reportschema.document.RSAnchorData tryGetAnchor() { return lm().tryGetAnchor(); }
            public virtual java.lang.Boolean tryGetIsFontAvailable() { return lm().tryGetIsFontAvailable(); }
            public virtual genrap.logic.intf.types.SplitInfo tryGetSplitInfo() { return lm().tryGetSplitInfo(); }

            // SortIntf
            public virtual genrap.odl.intf.types.query.SortOrderOption tryGetSortOrder() { return lm().tryGetSortOrder(); }
            public virtual genrap.odl.intf.types.query.SortAvailableFields tryGetAvailableFields() { return lm().tryGetAvailableSortFields(); }

            // StyleIntf, BackgroundStyleIntf
            public virtual genrap.logic.intf.types.BorderModify tryGetBorderStyle() { return lm().tryGetBorderStyle(); }
            public virtual genrap.logic.intf.types.BackgroundStyleModify tryGetBackgroundStyle() { return lm().tryGetBackgroundStyle(); }

            // ExprTextIntf
            public virtual genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) { return lm().tryParseValueExpr(text, env, ufn); }
            public virtual genrap.odl.intf.types.expr.ForExpr tryParseForExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) { return lm().tryParseForExpr(text, env, ufn); }
            public virtual genrap.reportschema.document.ExprKind tryParseExprKind(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) { return lm().tryParseExprKind(text, env, ufn); }
            public virtual genrap.odl.intf.types.datatypes.DataType tryGetDataType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env) { return lm().tryGetDataType(expr, env); }
            public virtual string tryPrettyPrintExpr(genrap.reportschema.document.ExprKind expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv, genrap.ufn.intf.types.UFNames ufn) { return lm().tryPrettyPrintExpr(expr, env, folioEnv, ufn); }
            /// <summary>
            /// The false flag asks for the normal expression environment. tryGetCurrentFolioEnv
            /// passes true for the folio one.
            /// </summary>
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentExprEnv() { return lm().tryGetCurrentExprEnv(false); }
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnv(string id, bool isFolio) { return lm().tryGetExprEnv(id, isFolio); }
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(bool inside) { return lm().tryGetCurrentGridEnv(inside); }
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetDropExprEnv(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard) { return lm().tryGetDropExprEnv(loc, clipboard); }
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentFilterlExprEnv() { return lm().tryGetCurrentFilterExprEnv(); }
            public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentFolioEnv() { return lm().tryGetCurrentExprEnv(true); }
            public virtual string tryPrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) { return lm().tryPrettyPrintForExpr(expr, env, ufn); }
            public virtual string tryPrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) { return lm().tryPrettyPrintValueExpr(expr, ufn, env); }
            public virtual string tryNicePrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) { return lm().tryNicePrettyPrintValueExpr(expr, ufn, env); }
            public virtual string tryNicePrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr forExpr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) { return lm().tryNicePrettyPrintForExpr(forExpr, ufn, env); }
            public virtual string tryPrettyPrintLinkExpr(genrap.odl.intf.types.expr.LinkExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) { return lm().tryPrettyPrintLinkExpr(expr, ufn, env); }
            public virtual genrap.odl.intf.types.expr.LinkPath tryParseLinkPath(string text, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) { return lm().tryParseLinkPath(text, ufn, env); }
            public virtual genrap.odl.intf.types.expr.ValueExpr tryRemapExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.query.ExtendedEnv env) { return lm().tryRemapExpr(expr, entityRef, envRef, path, env); }
            public virtual string prettyPrintFunction(genrap.odl.intf.types.fixer.Functions function) { return lm().prettyPrintFunction(function); }

            // GroupByIntf
            public virtual genrap.odl.intf.types.expr.GroupByExpr tryGetGroupByExpr() { return lm().tryGetGroupByExpr(); }
            public virtual java.lang.Boolean tryCanChangeBaseRefGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr expr) { return lm().tryCanChangeBaseRefGroupByExpr(expr); }
            public virtual genrap.odl.intf.types.expr.GroupByExpr tryGetGroupItemsFromSelection() { return lm().tryGetGroupItemsFromSelection(); }
            public virtual genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection() { return lm().tryGetItemsFromSelection(); }

            // SearchIntf
            public virtual java.lang.Boolean tryIsFound(string text, bool dirFwd, bool caseSens, bool searchInData) { return lm().tryIsFound(text, dirFwd, caseSens, searchInData); }

            // MarginIntf
            public virtual genrap.logic.intf.types.CommonMargin tryGetCellSelCommonMargin() { return lm().tryGetCellSelCommonMargin(); }
            /// <summary>
            /// The X and Y maximum margins of the table grid each map to their own logic call.
            /// </summary>
            public virtual genrap.reportschema.@base.Length tryGetMaxTableGridXMargin() { return lm().tryGetTableGridMaxXMargin(); }
            public virtual genrap.reportschema.@base.Length tryGetMaxTableGridYMargin() { return lm().tryGetTableGridMaxYMargin(); }

            // ColWidthIntf
            public virtual genrap.reportschema.document.RSColsWidth tryGetColWidth() { return lm().tryGetTableGridColsWidth(); }
            public virtual genrap.reportschema.@base.Length tryGetMaxColWidth() { return lm().tryGetMaxColWidth(); }
            public virtual genrap.reportschema.@base.Length tryGetTableGridWidth() { return lm().tryGetTableGridWidth(); }

            // BarcodeIntf, ImageIntf, RowHeightIntf
            public virtual genrap.reportschema.document.BarcodeDesc tryGetBarcodeDesc() { return lm().tryGetBarcodeDesc(); }
            public virtual string tryGetExprStr() { return lm().tryGetExprStr(); }
            public virtual genrap.logic.intf.types.ImageSize tryGetImageSize() { return lm().tryGetImageSize(); }
            public virtual genrap.reportschema.@base.Length tryGetMaxRowHeight() { return lm().tryGetMaxRowHeight(); }
            public virtual genrap.reportschema.document.RSRowsHeightArray tryGetTableRowsHeight() { return lm().tryGetTableRowHeight(); }
        }
    }
}
