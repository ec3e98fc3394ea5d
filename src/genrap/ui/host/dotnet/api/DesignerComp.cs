/*
 * Hosts the report designer in its own frame. The constructor assembles language, error reporting,
 * images, fonts, chart, barcode, clipboard, mail and data-source services, then builds the
 * application component inside a new frame, shows it and opens the supplied report. The caller's
 * DesignerHandler is the channel for persistence and closing. Saving turns the report into UTF-8
 * XML bytes for handler.saveGrs, and reloading parses bytes from handler.tryReloadGrs. Closing the
 * window and the application's exit both end in handler.close. Nested classes adapt these outer
 * methods to the interfaces AppComp expects, and dispose releases the frame.
 */
namespace genrap.ui.host.dotnet.api
{
    using java.io;
    using genrap.ui.appLogic.main;
    using genrap.ui.appLogic.intf;
    using genrap.ui.appLogic.images;
    using genrap.ui.brireRelmpLib.@base;
    using genrap.ui.host.dotnet.help;
    using genrap.ui.host.dotnet.images;
    using genrap.ui.host.dotnet.mail;
    using genrap.ui.brireRelmpLib.dotnet.intf;
    using genrap.ui.lang;
    using genrap.ui.host.converter.xls;
    using genrap.ui.host.dotnet.clipboard;
    using genrap.ui.appLogic.intf.converter.xls;
    using genrap.ui.host.resources;
    using genrap.odl.intf;
    using genrap.ui.appLogic.intf.types;
    using genrap.reportschema;
    using genrap.ui.host.dotnet.intf;
    using genrap.ui.appLogic.intf.converter;
    using genrap.ui.appLogic.appargs.types;
    using genrap.ui.framework;
    using genrap.ui.appLogic.fmtr;
    using genrap.ui.host.dotnet.fmtr;
    using genrap.ui.compLib.@base;
    using genrap.ui.host.@base.images;
    using genrap.ui.brireRelmpLib.@base.regex;
    using genrap.ui.brireRelmpLib.dotnet.regex;
    using System;
    using ocean.common;
    using ocean.models;
    using genrap.ui.host.dotnet.sqldriver;
    using genrap.ui.appLogic.systempaths;


    public class DesignerComp
    {
        /// <summary>
        /// Created in the constructor before appComp, because appComp is built inside this frame's
        /// parent component. dispose releases it.
        /// </summary>
        private readonly FrameHandle frameH;
        private readonly AppComp appComp;
        /// <summary>
        /// Supplied by the host. Every save, reload and close request from the nested helpers ends
        /// up here.
        /// </summary>
        private readonly DesignerHandler handler;

        public DesignerComp(byte[] grsOrNull, byte[] ufnOrNull, DesignerHandler handler, DBConnection conn,
            Parameters pars, string privilegeGroupOrNull, string langNameOrNull,
            genrap.config.ui.types.ExternalUIState externalUIState)
        {
            this.handler = handler;
            // One dictionary serves both the error messages below and the later appComp.setLang
            // call.
            genrap.lang.Dictionary langDict = DictionaryLoader.loadDictionary();
            // Without a language name, error messages fall back to the default language's labels
            // from the loaded dictionary.
            genrap.ui.appLogic.intf.ErrorIntf error = getErrorIntf(langNameOrNull != null ? langNameOrNull : genrap.ui.appLogic.resources.Config.DEFAULT_LANG, langDict);
            // The document arguments, including the query parameters from pars, are prepared
            // before the frame exists. They are consumed only at the end by appComp.openDocuments.
            genrap.ui.appLogic.appargs.types.ArgsOpenDoc argsOpenDoc = genrap.ui.host.dotnet.intf.DesignerComp.mkDocArgs(grsOrNull, ufnOrNull, null, pars.getRSQueryArgs(), privilegeGroupOrNull, error, langDict, true);
            genrap.ui.framework.ImageSet imageSet = genrap.ui.framework.FrameworkCreator.createImageSet(Images.getImages(), Images.getImages32x32(), Images.getCursors(), Images.getIcons(), Images.getAppImages(),
                genrap.ui.appLogic.main.IconMappingHelperFunc.convert(externalUIState.getIcons()));
            genrap.ui.appLogic.fmtr.FontsMetrics fontsMetrics = FmtrFactory.createSystemFontsMetrics();
            genrap.ui.appLogic.intf.HelpIntf helpIntf = new HelpImpl();
            // Same arguments as GenrapAPI.createCompsFactory, so the designer and the print or
            // preview paths get factories built alike.
            genrap.ui.compLib.@base.CompsFactory compsFactory = genrap.ui.compLib.dotnet.intf.WinFormsCompsFactory.createCompsFactory(
                imageSet, 1, fontsMetrics.getFontMS(65536), 0 );
            genrap.ui.brireRelmpLib.@base.ChartFactory chartFactory = genrap.ui.brireRelmpLib.dotnet.intf.WinChartFactory.create();
            genrap.ui.brireRelmpLib.@base.BarcodeFactory barcodeFactory = genrap.ui.brireRelmpLib.dotnet.intf.WinBarcodeFactory.create();
            genrap.ui.host.@base.images.ImageFormatConverterImpl imageFormatConverterImpl = new ImageFormatConverterImpl();
            genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory brireRelmpsFactory = genrap.ui.brireRelmpLib.dotnet.intf.WinFormsBrireRelmpsFactory.createCompsFactory();
            ImageReader imageReader = new ImageReaderImpl();
            genrap.ui.host.dotnet.clipboard.Clipboard clipboard = new genrap.ui.host.dotnet.clipboard.Clipboard();
            string mbname = "cur12_200612211010_dotnet";
            // The data source is created here, before any frame. A connection failure thrown by
            // Helpers therefore stops construction with no window shown.
            ODDLDataSource dataSource = Helpers.createDataSource(conn);
            genrap.ui.appLogic.intf.MailSender mailSender = new MailSenderImpl();
            genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsSheetRenderer = new XlsSheetRenderer();
            genrap.ui.appLogic.intf.SystemSettingsRetrieverIntf systemSettingsRetrieverIntf = SystemSettingsFactory.create();
            genrap.ui.appLogic.intf.types.SupportedDataSources supportedDataSrcs = getSupportedDataSrcs();
            genrap.odl.intf.OdbcInfo odbcInfo = new DotnetOdbcInfo();
            // Starts with the error interface built above, which can later be replaced through
            // setErrorFunc.
            DesignerComp.MyFileOpHandler fileOpHandler = new MyFileOpHandler(this, error);
            // Its model goes to the frame and its setter to AppComp, so both share one exit state.
            ocean.models.SimpleModel exitModel = new ocean.models.SimpleModel("");
            genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory = new CRegexFactory();

            ocean.common.ArgProc exitProc = new DesignerComp.MyExitArgProc(this, dataSource);

            // The frame must exist before AppComp, because AppComp is created inside the frame's
            // parent component.
            frameH = compsFactory.createFrame(new DesignerComp.MyFrameMM(this), exitModel.getModel());
            appComp = AppComp.createInApplet(frameH.getParentComp(), compsFactory, chartFactory, barcodeFactory, imageReader, imageFormatConverterImpl, brireRelmpsFactory, fontsMetrics,
                clipboard, exitModel.getSetter(), exitProc, dataSource, odbcInfo, mbname, imageSet, fileOpHandler, helpIntf, null, mailSender, xlsSheetRenderer,
                supportedDataSrcs, systemSettingsRetrieverIntf, new DesignerComp.WinFormsProcInvoker(), UIQueue.INSTANCE, langDict, externalUIState, regexFactory);
            // Order matters here: the language is set and the menu and content are attached before
            // the frame is shown. The documents are opened last, once the UI is visible.
            appComp.setLang(langNameOrNull, langDict);
            frameH.setMenuM(appComp.getMenuM());
            frameH.setContent(appComp.getComp().getComp());
            frameH.show();
            appComp.openDocuments(argsOpenDoc);
        }

        /// <summary>
        /// Starts from EMPTY and keeps the result of each add, so the seven kinds appear in the
        /// order listed.
        /// </summary>
        private static SupportedDataSources getSupportedDataSrcs()
        {
            SupportedDataSources r = SupportedDataSources.EMPTY;
            r = r.add(SupportedDataSource.createMssql()); // 1
            r = r.add(SupportedDataSource.createMssqlTrusted()); // 2
            r = r.add(SupportedDataSource.createOracle()); // 3
            r = r.add(SupportedDataSource.createOracleClient()); // 4
            r = r.add(SupportedDataSource.createDb2()); // 5
            r = r.add(SupportedDataSource.createXml()); // 6
            r = r.add(SupportedDataSource.createMulti()); // 7
            return r;
        }

        /// <summary>
        /// Returns null when the handler has no bytes to offer. It also returns null when parsing
        /// fails, because tryLoadGrs turns read errors into null.
        /// </summary>
        private genrap.reportschema.GenrapGrsOrError tryDoReloadGrs(ErrorIntf error)
        {
            byte[] grsArr = this.handler.tryReloadGrs();
            if (grsArr == null)
            {
                return null;
            }
            return tryLoadGrs(grsArr, error);
        }

        /// <summary>
        /// Maps the report to the file format and writes XML text using the GenrapGrs schema, the
        /// GenrapGrs root name and the column length converter. It then encodes the text as UTF-8
        /// and passes the bytes to the handler. An encoding failure and any exception from the
        /// handler are both rethrown as the error from error.getError. For a handler exception, its
        /// message and stack trace are joined into one text first.
        /// </summary>
        private void doSaveGrs(genrap.reportschema.fileFormat.GenrapGrs grs, ErrorIntf error)
        {
            System.String grsText = schema.schemaxml.SchemaXML.writeXML(genrap.fileformat.mapper.MapperToFF.map(grs).traverser(), genrap.fileformat.GenrapGrs.SCHEMA,
                "GenrapGrs", genrap.reportschema.@base.LengthConverter.CONVERTER_COL);

            byte[] arr;
            try
            {
                arr = System.Text.Encoding.UTF8.GetBytes(grsText);
            }
            catch (java.io.UnsupportedEncodingException x)
            {
                throw error.getError(genrap.ui.appLogic.intf.types.GenrapError.createUnsupportedEncoding(), x);
            }
            try
            {
                this.handler.saveGrs(arr);
            }
            catch (System.Exception x)
            {
                throw error.getError(genrap.ui.appLogic.intf.types.GenrapError.createGrsWriteError(), new java.lang.Exception(x.Message+"\n"+x.StackTrace));
            }
        }


        /// <summary>
        /// Reverses doSaveGrs. It decodes the bytes as UTF-8, reads the XML into a file-format
        /// constructor with the same schema, root name and length converter, and maps the result
        /// into the report schema type. Any exception along the way becomes a read error whose
        /// stack trace is printed, and null is returned instead of throwing.
        /// </summary>
        private static genrap.reportschema.GenrapGrsOrError tryLoadGrs(byte[] grs, genrap.ui.appLogic.intf.ErrorIntf error)
        {
            string grsText;
            try
            {
                grsText = System.Text.Encoding.UTF8.GetString(grs);
                genrap.fileformat.GenrapGrs.Constr c = genrap.fileformat.GenrapGrs.constructor();
                schema.schemaxml.SchemaXML.readXMLString(grsText, genrap.fileformat.GenrapGrs.SCHEMA, "GenrapGrs",
                    c.asUntyped(), genrap.reportschema.@base.LengthConverter.CONVERTER_COL);
                return genrap.fileformat.mapper.MapperFromFF.map(c.dispose());
            }
            catch (System.Exception x)
            {
                UserError ue = error.getError(genrap.ui.appLogic.intf.types.GenrapError.createGrsReadError(), new java.lang.Exception(x.Message+"\n"+x.StackTrace));
                ue.printStackTrace();
                return null;
            }
        }

        /// <summary>
        /// Releases the frame when one is present. The handler is not called here.
        /// </summary>
        public void dispose()
        {
            if (this.frameH != null)
            {
                this.frameH.dispose();
            }
        }

        /// <summary>
        /// Wraps the labels that the dictionary holds for langName in a model and then in a UI
        /// dictionary, which ErrorImpl uses to word its messages.
        /// </summary>
        private ErrorIntf getErrorIntf(string langName, genrap.lang.Dictionary dict)
        {
            ocean.models.SimpleModel m = new ocean.models.SimpleModel(dict.tryGet(langName).getLabels());
            genrap.ui.lang.Dictionary d = new genrap.ui.lang.Dictionary(m.getModel());
            return new ErrorImpl(d);
        }

        /// <summary>
        /// Exit callback given to AppComp. Its argument is an optional cleanup Proc. The cleanup
        /// and then handler.close are both posted to the UI thread, in that order.
        /// </summary>
        private class MyExitArgProc : ocean.common.ArgProc
        {
            private delegate void ProcDlg();
            readonly DesignerComp outer;
            private genrap.odl.intf.ODDLDataSource dataSource;

            public MyExitArgProc(DesignerComp outer, genrap.odl.intf.ODDLDataSource dataSource)
            {
                this.outer = outer;
                this.dataSource = dataSource;
            }
            
            public void run(System.Object o)
            {
                // The argument must be a Proc or null. Null skips the cleanup and posts only the
                // close.
                Proc cleanupProc = (Proc)o;
                if (cleanupProc != null)
                {
                    UIThread.postDlg(new ProcDlg(cleanupProc.run));
                }
                UIThread.postDlg(new ProcDlg(outer.handler.close));
            }
        }

        /// <summary>
        /// Lets AppComp run work on the UI thread by posting each Proc's run method through
        /// UIThread.
        /// </summary>
        private class WinFormsProcInvoker : genrap.ui.appLogic.intf.ProcInvoker
        {
            private delegate void ProcDlg();

            public void invoke(Proc proc)
            {
                UIThread.postDlg(new ProcDlg(proc.run));
            }
        }

        /// <summary>
        /// Connects AppComp's file operations to the outer designer. Save and reload go to
        /// doSaveGrs and tryDoReloadGrs with the current error interface. Save-as is reported as
        /// unsupported and does nothing, and askForSave always answers false.
        /// </summary>
        private class MyFileOpHandler : genrap.ui.appLogic.intf.FileOpHandlerForApplet
        {
            private ErrorIntf error;
            readonly DesignerComp outer;

            public MyFileOpHandler(DesignerComp outer, ErrorIntf error)
            {
                this.outer = outer;
                this.error = error;
            } 

            public void saveGrs(genrap.reportschema.fileFormat.GenrapGrs grs)
            {
                outer.doSaveGrs(grs, error);
            }

            public GenrapGrsOrError tryReloadGrs()
            {
                return outer.tryDoReloadGrs(error);
            }

            public bool isSaveAsSupported()
            {
                return false;
            }

            public void saveGrsAs(genrap.reportschema.fileFormat.GenrapGrs grs)
            {
            }

            /// <summary>
            /// Replaces the error interface that later save and reload calls use.
            /// </summary>
            public void setErrorFunc(ErrorIntf error)
            {
                this.error = error;
            }

            public bool askForSave()
            {
                return false;
            }
        }

        /// <summary>
        /// Frame callback. When the window closes it calls handler.close directly, whereas the exit
        /// procedure posts the same call to the UI thread.
        /// </summary>
        private class MyFrameMM : FrameMM
        {

            readonly DesignerComp outer;

            public MyFrameMM(DesignerComp outer)
            {
                this.outer = outer;
            }

            public void closing()
            {
                this.outer.handler.close();
            }
        }
    }
}
