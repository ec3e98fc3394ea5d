/*
 * Hosts the report designer in a .NET WinForms frame and connects it to the caller's
 * DesignerHandler and DataSource. The static factory overloads fill in defaults and call one
 * private constructor. That constructor parses the initial documents, builds the platform
 * services, creates and shows the frame, gives everything to AppComp.createInApplet, and opens the
 * documents last. Report (GRS) and UFN bytes arrive as UTF-8 XML; SchemaXML parses them,
 * MapperFromFF maps them to in-memory types, and their server settings are cleared before opening.
 * Saving runs the reverse path and passes the bytes to the handler, which also serves reload
 * requests and receives close events.
 */
using System;
using System.Text;
using genrap.config.ui.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.fileFormat;
using genrap.reportschema.@base;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.appargs.types;
using genrap.ui.appLogic.fmtr;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.converter;
using genrap.ui.appLogic.intf.converter.xls;
using genrap.ui.appLogic.intf.types;
using genrap.ui.appLogic.main;
using genrap.ui.appLogic.registration;
using genrap.ui.appLogic.systempaths;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.dotnet.intf;
using genrap.ui.brireRelmpLib.dotnet.regex;
using genrap.ui.host.@base.images;
using genrap.ui.host.converter.xls;
using genrap.ui.host.dotnet.fmtr;
using genrap.ui.host.dotnet.help;
using genrap.ui.host.dotnet.images;
using genrap.ui.host.dotnet.intf.helpers;
using genrap.ui.host.dotnet.mail;
using genrap.ui.host.dotnet.registration;
using genrap.ui.host.dotnet.sqldriver;
using genrap.ui.host.resources;
using factory = genrap.ui.compLib.dotnet.intf.WinFormsCompsFactory;
using OdbcInfo = genrap.odl.intf.OdbcInfo;
using java.io;
using schema.schemaxml;
using genrap.fileformat.mapper;

namespace genrap.ui.host.dotnet.intf
{
    
    public class DesignerComp
    {
        /// <summary>
        /// Takes both InitReport and GRS bytes plus TTF paths and the registration flag; read-only
        /// parameters mode is off and the whole schema is retrieved.
        /// </summary>
        public static DesignerComp createDesignerComp
        (
            InitReport initReportOrNull,
            byte[] grsOrNull,
            byte[] ufnDataOrNull,
            DesignerHandler handler,
            DataSource dataSrc,
            RSQueryArgs queryArgs,
            string privilegeGroupOrNull,
            string langNameOrNull,
            bool userMode,
            String[] ttfPathsOrNull,
            bool checkRegistration,
            genrap.lang.Dictionary dict, 
            ExternalUIState externalUIState
        )
        {
            return new DesignerComp(initReportOrNull, grsOrNull, ufnDataOrNull, handler, dataSrc, queryArgs, privilegeGroupOrNull, langNameOrNull, userMode, false, ttfPathsOrNull, checkRegistration, true, dict, externalUIState);
        }

        /// <summary>
        /// Same as the overload above, but the caller also sets readOnlyParamsMode and
        /// retrieveWholeSchema, which go straight to the constructor.
        /// </summary>
        public static DesignerComp createDesignerComp
        (
            InitReport initReportOrNull,
            byte[] grsOrNull,
            byte[] ufnDataOrNull,
            DesignerHandler handler,
            DataSource dataSrc,
            RSQueryArgs queryArgs,
            string privilegeGroupOrNull,
            string langNameOrNull,
            bool userMode,
            String[] ttfPathsOrNull,
            bool checkRegistration,
            genrap.lang.Dictionary dict, 
            ExternalUIState externalUIState,
            bool readOnlyParamsMode,
            bool retrieveWholeSchema,
            bool emptyReport
        )
        {
            return new DesignerComp(initReportOrNull, grsOrNull, ufnDataOrNull, handler, dataSrc, queryArgs, privilegeGroupOrNull, langNameOrNull, userMode, readOnlyParamsMode, ttfPathsOrNull, checkRegistration, retrieveWholeSchema, dict, externalUIState);
        }

        /// <summary>
        /// Delegates to the first overload with no TTF paths and with registration checking on.
        /// </summary>
        public static DesignerComp createDesignerComp
        (
            InitReport initReportOrNull,
            byte[] grsOrNull,
            byte[] ufnDataOrNull,
            DesignerHandler handler,
            DataSource dataSrc,
            RSQueryArgs queryArgs,
            string privilegeGroupOrNull,
            string langNameOrNull,
            bool userMode,
            genrap.lang.Dictionary dict,
            ExternalUIState externalUIState
        )
        {
            return createDesignerComp(initReportOrNull, grsOrNull, ufnDataOrNull, handler, dataSrc, queryArgs, privilegeGroupOrNull, langNameOrNull, userMode, (String[])null, true, dict, externalUIState);
        }

        /// <summary>
        /// For a caller with GRS bytes and no InitReport: user mode and read-only parameters are
        /// off, there are no TTF paths, registration is checked and the whole schema is retrieved.
        /// </summary>
        public static DesignerComp createDesignerComp
        (
            byte[] grsOrNull,
            byte[] ufnOrNull,
            DesignerHandler handler,
            DataSource dataSrc,
            RSQueryArgs queryArgs,
            string privilegeGroupOrNull,
            string langNameOrNull,
            genrap.lang.Dictionary dict, 
            ExternalUIState externalUIState
        )
        {
            return new DesignerComp(null, grsOrNull, ufnOrNull, handler, dataSrc, queryArgs, privilegeGroupOrNull, langNameOrNull, false, false, null, true, true, dict, externalUIState);
        }

        /// <summary>
        /// Counterpart of the overload above for an InitReport instead of GRS bytes; the GRS bytes
        /// are null, so mkGrsArgs takes the InitReport branch.
        /// </summary>
        public static DesignerComp createDesignerComp
        (
            InitReport initReportOrNull,
            byte[] ufnDataOrNull,
            DesignerHandler handler,
            DataSource dataSrc,
            RSQueryArgs queryArgs,
            string privilegeGroupOrNull,
            string langNameOrNull,
            genrap.lang.Dictionary dict, 
            ExternalUIState externalUIState
        )
        {
            return new DesignerComp(initReportOrNull, null, ufnDataOrNull, handler, dataSrc, queryArgs, privilegeGroupOrNull, langNameOrNull, false, false, null, true, true, dict, externalUIState);
        }

        /// <summary>
        /// The order of steps matters: the frame must exist before AppComp, because AppComp is
        /// built inside the frame's parent component, and documents are opened only after the frame
        /// is shown.
        /// </summary>
        private DesignerComp
        (
            InitReport initReportOrNull,
            byte[] grsOrNull,
            byte[] ufnOrNull,
            DesignerHandler handler,
            DataSource dataSrc,
            RSQueryArgs queryArgs,
            string privilegeGroupOrNull,
            string langNameOrNull,
            bool userMode,
            bool readOnlyParamsMode,
            String[] ttfPathsOrNull,
            bool checkRegistration,
            bool retrieveWholeSchema,
            genrap.lang.Dictionary dict, 
            ExternalUIState externalUIState
        )
        {
            ErrorIntf localErrorIntf = new ErrorImpl(dict);
            // Documents are parsed and validated before any window is built, so an unreadable GRS
            // or UFN throws before a frame exists.
            ArgsOpenDoc docArgs = mkDocArgs(grsOrNull, ufnOrNull, initReportOrNull, queryArgs, privilegeGroupOrNull, localErrorIntf, dict, retrieveWholeSchema);
            // Combines the built-in image, cursor and icon tables with icons mapped from
            // externalUIState.
            ImageSet images = FrameworkCreator.createImageSet(Images.getImages(), Images.getImages32x32(), Images.getCursors(), Images.getIcons(), Images.getAppImages(), IconMappingHelperFunc.convert(externalUIState.getIcons()));

            FontsMetrics fontsMetrics = FmtrFactory.createSystemFontsMetrics();
            HelpIntf helpIntf = new HelpImpl();

            CompsFactory compsFactory = factory.createCompsFactory(images, 1, fontsMetrics.getFontMS(65536), 0);
            ChartFactory chartFactory = WinChartFactory.create();
            BarcodeFactory barcodeFactory = WinBarcodeFactory.create();
            ImageFormatConverter imageFormatConverter = new ImageFormatConverterImpl();
            BrireRelmpsFactory brireRelmpsFactory = WinFormsBrireRelmpsFactory.createCompsFactory();
            ImageReader imageReader = new ImageReaderImpl();
            genrap.ui.appLogic.intf.Clipboard clipboard = new genrap.ui.host.dotnet.clipboard.Clipboard();
            string laData = "cur12_200612211010_dotnet";
            // Wraps the caller's DataSource once; this same bridge goes to AppComp and to the exit
            // proc, so both see one instance.
            genrap.odl.intf.ODDLDataSource dataSbridge = Helpers.createDataSource(dataSrc);
            MailSender mailSender = new MailSenderImpl();
            XlsSheetRendererIntf xlsSheetRenderer = new XlsSheetRenderer();
            SystemSettingsRetrieverIntf systemSettingsRetiever = SystemSettingsFactory.create();

            OdbcInfo odbcInfo = new DotnetOdbcInfo();
            genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory = new CRegexFactory();
            ocean.common.ProcDispatcher procDispatcher = UIQueue.INSTANCE;

            // Routes save and reload requests to the handler and reports their failures through
            // localErrorIntf until setErrorFunc replaces it.
            FileOpHandlerForApplet fileOpHandler = new MyFileOpHandler(handler, localErrorIntf);
            RegistrationHandler registrationHandler;

            // With checkRegistration false, a no-op registration handler is used instead of the
            // real one.
            if (checkRegistration)
                registrationHandler = new RegistrationHandlerImpl();
            else
                registrationHandler = new NoRegistrationHandlerImpl();

            ocean.models.SimpleModel model;

            // The frame is created on this model's read side and AppComp gets its setter, so
            // values AppComp sets reach the frame.
            model = new ocean.models.SimpleModel("");

            // Runs when the application exits; it receives the data source together with the
            // handler.
            ocean.common.ArgProc exitArgProc = new MyExitArgProc(handler, dataSbridge);

            FrameMM frameMM = new MyFrameMM(handler);

            // The frame forwards its closing event to MyFrameMM, which calls handler.close.
            FrameHandle frameHandle = compsFactory.createFrame(frameMM, model.getModel());
            appComp = AppComp.createInApplet(frameHandle.getParentComp(), compsFactory, chartFactory, barcodeFactory, imageReader, imageFormatConverter, brireRelmpsFactory, fontsMetrics, clipboard, model.getSetter(), exitArgProc, dataSbridge, odbcInfo, laData, images, fileOpHandler, helpIntf, initReportOrNull, mailSender, xlsSheetRenderer, getSupportedDataSrcs(), userMode, readOnlyParamsMode, ttfPathsOrNull, systemSettingsRetiever, registrationHandler, new WinFormsProcInvoker(), procDispatcher, dict, externalUIState, regexFactory);

            // The language is set before the menu is installed and the frame is shown.
            appComp.setLang(langNameOrNull, dict);
            frameHandle.setMenuM(appComp.getMenuM());
            frameHandle.setContent(appComp.getComp().getComp());
            frameHandle.show();
            // Kept so that dispose can close the frame.
            frameHOrNull = frameHandle;

            
            // Opens the GRS and UFN prepared at the start; any error in them has already been
            // thrown before this point.
            appComp.openDocuments(docArgs);
        }

        /// <summary>
        /// Lists the data-source kinds offered by the designer, starting from EMPTY. The result of
        /// each add is reassigned, so the list ends with eight entries in this order.
        /// </summary>
        private static SupportedDataSources getSupportedDataSrcs()
        {
            SupportedDataSources supportedDataSrcs = SupportedDataSources.EMPTY;

            supportedDataSrcs = supportedDataSrcs.add(SupportedDataSource.createMssql());
            supportedDataSrcs = supportedDataSrcs.add(SupportedDataSource.createMssqlTrusted());
            supportedDataSrcs = supportedDataSrcs.add(SupportedDataSource.createOracle());
            supportedDataSrcs = supportedDataSrcs.add(SupportedDataSource.createOracleClient());
            supportedDataSrcs = supportedDataSrcs.add(SupportedDataSource.createDb2());
            supportedDataSrcs = supportedDataSrcs.add(SupportedDataSource.createXml());
            supportedDataSrcs = supportedDataSrcs.add(SupportedDataSource.createLotus());
            supportedDataSrcs = supportedDataSrcs.add(SupportedDataSource.createMulti());

            return supportedDataSrcs;
        }

        /// <summary>
        /// Prepares both documents for opening. The null string and the true flag are fixed here;
        /// retrieveWholeSchema comes from the caller.
        /// </summary>
        public static ArgsOpenDoc mkDocArgs
        (
            byte[] grsOrNull,
            byte[] ufnOrNull,
            InitReport initReportOrNull,
            RSQueryArgs args,
            string privilegesGroupOrNull,
            ErrorIntf localErrorIntf,
            genrap.lang.Dictionary dict, 
            bool retrieveWholeSchema
        )
        {
            // GRS arguments are built before UFN arguments, so when both are unreadable the GRS
            // read error is the one thrown.
            ArgsOpenGrs grsArgs = mkGrsArgs(grsOrNull, initReportOrNull, args, localErrorIntf, dict);
            ArgsOpenUfn ufnArgs = mkUfnArgs(ufnOrNull, privilegesGroupOrNull, localErrorIntf);

            return ArgsOpenDoc.create(ufnArgs, grsArgs, (string)null, true, retrieveWholeSchema);
        }

        /// <summary>
        /// An InitReport wins over GRS bytes. Null bytes give an empty report. Parsed bytes are
        /// validated against args and opened without a server or UFN path.
        /// </summary>
        private static ArgsOpenGrs mkGrsArgs
        (
            byte[] grsOrNull,
            InitReport initReportOrNull,
            RSQueryArgs args,
            ErrorIntf localErrorIntf,
            genrap.lang.Dictionary dict
        )
        {
            if (initReportOrNull != null)
            {
                return ArgsOpenGrs.createInitReport(initReportOrNull);
            }
            GenrapGrsOrError grsOrNullOrError;
            if (grsOrNull == null)
                grsOrNullOrError = null;
            else
                grsOrNullOrError = tryLoadGrs(grsOrNull, localErrorIntf);

            if (grsOrNullOrError == null)
            {
                return ArgsOpenGrs.createEmpty();
            }
            else if (grsOrNullOrError.isGrs())
            {
                GenrapGrs grs = grsOrNullOrError.asGrs();
                // If validation fails, the error is shown and the caller's args are kept
                // unchanged.
                args = validateAndCheckArgs(grs, args, dict);
                // Detaches the report from any stored server and UFN file path, and replaces its
                // stored query arguments with the validated ones.
                return ArgsOpenGrs.createSchema(grs.setServer(DatabaseServerOption.createNone()).setArgs(args).setUfnFile((UFNFilePath)null));
            }
            else if (grsOrNullOrError.isError())
            {
                // An unreadable report stops the designer with a GRS read error.
                throw localErrorIntf.getError(genrap.ui.appLogic.intf.types.GenrapError.createGrsReadError(), new java.lang.Exception());
            }
            else throw ocean.common.Err.errM(grsOrNullOrError);
        }

        /// <summary>
        /// A null UFN (no bytes) opens as "none"; otherwise the UFN, with privileges and server
        /// removed, is opened as a schema.
        /// </summary>
        private static ArgsOpenUfn mkUfnArgs
        (
            byte[] ufnOrNull,
            string privilegesGroupOrNull,
            ErrorIntf localErrorIntf
        )
        {
            GenrapUfn ufnOrNullOrError = tryCreateUfn(ufnOrNull, privilegesGroupOrNull, localErrorIntf);
            if (ufnOrNullOrError != null)
            {
                return ArgsOpenUfn.createSchema(ufnOrNullOrError);
            }
            else
            {
                return ArgsOpenUfn.createNone();
            }
        }

        /// <summary>
        /// Checks the caller's arguments against the report's entity parameters (converted to query
        /// parameters), its value parameters and its ODDL schema, if it has one.
        /// </summary>
        private static RSQueryArgs validateAndCheckArgs(GenrapGrs grs, RSQueryArgs args, genrap.lang.Dictionary dict)
        {
            genrap.odl.intf.ODLValidatorIntf validator = genrap.odl.ODLFactory.createValidator();
            RSQueryArgsValidationResult validatorResult = validator.validateAPIArgs(args, extractRSQueryParams(grs.getRpt().getEntityParams()), grs.getRpt().getValueParams(), grs.tryGetOddlSchema());
            // On success the validator's result replaces args, so the report opens with the
            // validator's version of the arguments.
            if (validatorResult.isCorrect())
            {
                return validatorResult.asCorrect();
            }
            else if (validatorResult.isIncorrect())
            {
                // The true flag is passed to throwOrShow; if that call returns, the original args
                // are used as they are.
                new ErrorImpl(dict).throwOrShow(genrap.ui.appLogic.intf.types.GenrapError.createIncorrectReportParameters(), new java.lang.Exception(), true);
                return args;
            }
            else
            {
                // The validation result should be either correct or incorrect; any other result is
                // turned into an error.
                throw ocean.common.Err.errM(validatorResult);
            }
        }

        /// <summary>
        /// Copies each entry as key to value.getRef(); an empty entity list yields
        /// RSQueryParams.EMPTY.
        /// </summary>
        private static RSQueryParams extractRSQueryParams(RSEntityParams entityParams)
        {
            RSEntityParams.Entry[] entries = entityParams.getAll();
            RSQueryParams queryParams = RSQueryParams.EMPTY;
            for (int i = 0; i < entries.Length; ++i)
            {
                RSEntityParams.Entry param = entries[i];
                // Err.errN is called on each entry before its key and value are read.
                ocean.common.Err.errN(param);
                queryParams = queryParams.put(param.key, param.value.getRef());
            }
            return queryParams;
        }

        /// <summary>
        /// A null from the handler means there is nothing to reload and is passed back as null;
        /// otherwise the bytes are parsed like an initial GRS.
        /// </summary>
        private static GenrapGrsOrError tryDoReloadGrs(DesignerHandler handler, ErrorIntf errorIntf)
        {
            byte[] grsOrNull = handler.tryReloadGrs();
            if (grsOrNull == null)
                return null;
            else
                return tryLoadGrs(grsOrNull, errorIntf);
        }

        /// <summary>
        /// Maps the report to its file-format form and writes it as XML with root "GenrapGrs". The
        /// UTF-8 bytes go to saveGrsAs or saveGrs depending on saveAs.
        /// </summary>
        private static void doSaveGrs(GenrapGrs grs, bool saveAs, DesignerHandler handler, ErrorIntf errorIntf)
        {
            String grsStr = SchemaXML.writeXML(MapperToFF.map(grs).traverser(), genrap.fileformat.GenrapGrs.SCHEMA, "GenrapGrs", LengthConverter.CONVERTER_COL);
            byte[] grsOut;
            try
            {
                grsOut = Encoding.UTF8.GetBytes(grsStr);
            }
            catch (UnsupportedEncodingException e)
            {
                throw errorIntf.getError(genrap.ui.appLogic.intf.types.GenrapError.createUnsupportedEncoding(), e);
            }

            if (saveAs)
                handler.saveGrsAs(grsOut);
            else
                handler.saveGrs(grsOut);
        }

        /// <summary>
        /// Any exception while decoding, parsing or mapping is rethrown as a GRS read error that
        /// carries the message and stack trace.
        /// </summary>
        private static GenrapGrsOrError tryLoadGrs(byte[] grs, ErrorIntf errorIntf)
        {
            try
            {
                String grsStr = Encoding.UTF8.GetString(grs);
                genrap.fileformat.GenrapGrs.Constr constr = genrap.fileformat.GenrapGrs.constructor();
                // The constructor object collects the parsed tree; it is then disposed to get the
                // file-format GRS.
                SchemaXML.readXMLString(grsStr, genrap.fileformat.GenrapGrs.SCHEMA, "GenrapGrs", constr.asUntyped
                                                                                                   (), LengthConverter.CONVERTER_COL);
                return MapperFromFF.map(constr.dispose());
            }
            catch (Exception e)
            {
                throw errorIntf.getError(genrap.ui.appLogic.intf.types.GenrapError.createGrsReadError(), new java.lang.Exception(e.Message + "\n" + e.StackTrace));
            }
        }

        /// <summary>
        /// Closes the frame if it was created; the AppComp is not released here.
        /// </summary>
        public void dispose()
        {
            if (frameHOrNull != null)
                frameHOrNull.dispose();
        }

        /// <summary>
        /// Exit callback given to AppComp: it posts the optional cleanup proc and then the
        /// handler's close call to the UI thread.
        /// </summary>
        private class MyExitArgProc : ocean.common.ArgProc
        {
            private genrap.odl.intf.ODDLDataSource dataSource;
            private DesignerHandler handler;

            public MyExitArgProc(DesignerHandler handler, genrap.odl.intf.ODDLDataSource dataSource)
            {
                this.handler = handler;
                this.dataSource = dataSource;
            }

            /// <summary>
            /// The optional cleanup proc is posted to the UI thread before handler.close, so it
            /// runs first.
            /// </summary>
            public void run(object o)
            {
                // The argument is either null or an ocean Proc to run before closing.
                ocean.common.Proc cleanupProc = (ocean.common.Proc)o;
                if (cleanupProc != null)
                {
                    UIThread.postDlg(new ProcDlg(cleanupProc.run));
                }
                UIThread.postDlg(new ProcDlg(handler.close));
            }

            private delegate void ProcDlg();
        }

        /// <summary>
        /// Makes AppComp's proc invocations asynchronous: each proc is posted to the UI thread and
        /// invoke returns before the proc runs.
        /// </summary>
        private class WinFormsProcInvoker : ProcInvoker
        {
            public void invoke(ocean.common.Proc proc)
            {
                UIThread.postDlg(new ProcDlg(proc.run));
            }

            private delegate void ProcDlg();
        }

        /// <summary>
        /// Bridges AppComp's file operations to the DesignerHandler. Reports cross in both
        /// directions as UTF-8 GRS XML.
        /// </summary>
        private class MyFileOpHandler : FileOpHandlerForApplet
        {
            /// <summary>
            /// Not readonly because AppComp may replace it through setErrorFunc; later saves and
            /// reloads use the replacement.
            /// </summary>
            ErrorIntf errorIntf;
            private readonly DesignerHandler handler;

            public MyFileOpHandler(DesignerHandler handler, ErrorIntf errorIntf)
            {
                this.handler = handler;
                this.errorIntf = errorIntf;
            }

            public void saveGrs(GenrapGrs grs)
            {
                doSaveGrs(grs, false, handler, errorIntf);
            }

            public void saveGrsAs(GenrapGrs grs)
            {
                doSaveGrs(grs, true, handler, errorIntf);
            }

            /// <summary>
            /// Save-as support is whatever the handler reports.
            /// </summary>
            public bool isSaveAsSupported()
            {
                return handler.isSaveAsSupported();
            }

            public GenrapGrsOrError tryReloadGrs()
            {
                return tryDoReloadGrs(handler, errorIntf);
            }

            public void setErrorFunc(ErrorIntf errorIntf)
            {
                this.errorIntf = errorIntf;
            }

            /// <summary>
            /// Always answers true, whatever the document state.
            /// </summary>
            public bool askForSave()
            {
                return true;
            }
        }

        /// <summary>
        /// Forwards the frame's closing event straight to handler.close on the calling thread,
        /// without posting it to the UI thread.
        /// </summary>
        private class MyFrameMM : FrameMM
        {
            DesignerHandler handler;

            public MyFrameMM (DesignerHandler handler)
            {
                this.handler = handler;
            }

            public void closing()
            {
                handler.close();
            }
        }

        /// <summary>
        /// Assigned in the constructor right after the frame is shown.
        /// </summary>
        private readonly FrameHandle frameHOrNull;
        
        /// <summary>
        /// The designer application built inside the frame; the constructor uses it to set the
        /// language and content and to open documents.
        /// </summary>
        private readonly AppComp appComp;

        /// <summary>
        /// Returns null when there are no bytes. Otherwise it returns the parsed UFN with its
        /// privileges removed and its server set to none.
        /// </summary>
        public static GenrapUfn tryCreateUfn(byte[] ufnOrNull, String privilegeGroupOrNull,
                                             ErrorIntf errorIntf)
        {
            // Null bytes skip parsing; a read failure throws from tryLoadUfn rather than returning
            // null.
            GenrapUfn ufnOrNullOrError = ufnOrNull == null ? null       : tryLoadUfn(ufnOrNull, errorIntf);
            
            if (ufnOrNullOrError != null)
            {
                UFSchemaCompact ufn = ufnOrNullOrError.getUfn();
                SchemaPrivileges privs = ufn.tryGetPrivileges();
                // Privileges present in the file only produce an info message; they are dropped in
                // the next step either way.
                if (privs != null)
                    ocean.common.Err.info("Access privileges are omitted (not supported in current program version).");
                ufn = ufn.setPrivileges((SchemaPrivileges)null);
                ufn = ufn.setServer(DatabaseServerOption.createNone());
                ufnOrNullOrError = ufnOrNullOrError.setUfn(ufn);
            }
            return ufnOrNullOrError;
        }

        /// <summary>
        /// Mirrors tryLoadGrs for the "GenrapUfn" schema. Any failure is rethrown as a UFN read
        /// error that carries the original message and stack trace.
        /// </summary>
        private static GenrapUfn tryLoadUfn(byte[] ufn, ErrorIntf errorIntf)
        {
            try
            {
                String ufnStr = Encoding.UTF8.GetString(ufn);
                genrap.fileformat.GenrapUfn.Constr constr = genrap.fileformat.GenrapUfn.constructor();
                SchemaXML.readXMLString(ufnStr, genrap.fileformat.GenrapUfn.SCHEMA, "GenrapUfn", constr.asUntyped(), LengthConverter.CONVERTER_COL);
                return MapperFromFF.map(constr.dispose());
            }
            catch (Exception e)
            {
                throw errorIntf.getError(genrap.ui.appLogic.intf.types.GenrapError.createUfnReadError(), new java.lang.Exception(e.Message + "\n" + e.StackTrace));
            }
        }
    }
}
