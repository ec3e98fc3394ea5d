/*
 * Builds and runs the application's main window. The constructor sets up logging and one default
 * data source, then creates the frame around a title model. It builds AppComp with callbacks back
 * into this instance, applies configuration and language, shows the frame, moves focus and opens
 * the documents named in the arguments. Closing the frame reaches closing() through MyFrameMM. The
 * exit path hands a DisposingProc to the exit proc; that proc first runs an optional caller proc,
 * then dispose() releases the frame, help and data source. The title model is shared between the
 * frame and TitleChangeProc, so new titles reach the frame through it.
 */
namespace genrap.ui.appLogic.main
{
    using System;
    using System.Threading;

    public class AppMain
    {
        /// <summary>
        /// Null until the constructor assigns it after creating the frame; closing() handles that
        /// null case separately.
        /// </summary>
        private readonly AppComp appComp;

        private readonly genrap.ui.compLib.@base.FrameHandle frameH;

        /// <summary>
        /// Receives the work to do on exit. closing() and ExitingArgProc both pass their procs
        /// through it instead of running them directly.
        /// </summary>
        private readonly ocean.common.ArgProc exit;

        /// <summary>
        /// Starts empty. Its model is given to the frame, and TitleChangeProc writes each new title
        /// into it.
        /// </summary>
        private readonly ocean.models.SimpleModel titleSM;

        private readonly genrap.ui.appLogic.intf.HelpIntf helpFunc;

        /// <summary>
        /// The empty proc that closing() passes to exit when no application component exists.
        /// </summary>
        private static readonly ocean.common.Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;

        /// <summary>
        /// The order of steps matters. The frame must exist before AppComp, because AppComp is
        /// built on the frame's parent component. Config and language are applied before the menu
        /// and content are set, and the frame is shown only after that.
        /// </summary>
        public AppMain(genrap.ui.appLogic.appargs.types.AppArgs args, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.ChartFactory chartFactory, genrap.ui.brireRelmpLib.@base.BarcodeFactory barcodeFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.intf.converter.ImageFormatConverter imgConverter, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, genrap.ui.framework.ImageSet imageSet, genrap.ui.appLogic.fmtr.FontsMetrics fms, genrap.ui.appLogic.intf.Clipboard clip, ocean.common.ArgProc exit, string version, genrap.odl_sql.sql.connection.SQLDriver sqlDriver, genrap.odl_xml.xml.XMLReader xmlReader, genrap.odl_sql.sql.connection.SQLDriver oraDriver, genrap.odl_sql.sql.connection.SQLDriver oraClientDriver, genrap.odl_sql.sql.connection.SQLDriver db2Driver, genrap.odl_xml.lotus.intf.LotusDriverIntf lotusDriver, genrap.odl_sql.sql.connection.SQLDriver odbcDriver, genrap.odl.intf.OdbcInfo odbcInfo, genrap.ui.appLogic.intf.MailSender mailSender, genrap.ui.appLogic.intf.converter.xls.XlsSheetRendererIntf xlsRenderer, genrap.ui.appLogic.intf.types.SupportedDataSources dataSrcs, genrap.ui.appLogic.intf.FileOperationsHandler fileOperationsHandler, genrap.ui.appLogic.intf.HelpIntf help, genrap.ui.appLogic.intf.SystemSettingsRetrieverIntf sysPathsRetr, genrap.ui.appLogic.intf.RegistrationHandler registrationHandler, genrap.ui.appLogic.intf.ProcInvoker procInvoker, ocean.common.ProcDispatcher uiThread, genrap.lang.Dictionary dict, genrap.config.ui.types.ExternalUIState externalUIState, genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory)
        {
            AppMain appMain = this;
            this.exit = exit;

            helpFunc = help;
            // Only the SQL logging flag comes from the arguments; every other flag passed here is
            // fixed.
            genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(args.getLogSql(), false, false, true, false, false, false, false, true, false));
            // This single data source is shared by AppComp and by the exit proc, which cancels and
            // closes it in dispose().
            genrap.odl.intf.ODDLDataSource defaultDataSource = UniversalDataSource.createDefaultDataSource(sqlDriver, xmlReader, oraDriver, oraClientDriver, db2Driver, lotusDriver, odbcDriver, null);

            titleSM = new ocean.models.SimpleModel("");
            frameH = cFactory.createFrame(new MyFrameMM(this), titleSM.getModel());

            // The callbacks route back into this instance: title changes go to titleSM, and the
            // exit proc ends in dispose() for this data source. An empty TTF list arrives as null
            // through tryConvert.
            appComp = new AppComp(frameH.getParentComp(), cFactory, chartFactory, barcodeFactory, iFactory, imgConverter, gFactory, fms, clip, appMain.doAppTitleChangeProc(), appMain.createExitingArgProc(defaultDataSource), defaultDataSource, odbcInfo, version, imageSet, help, mailSender, xlsRenderer, dataSrcs, fileOperationsHandler, appMain.getUseRepository(args), args.getUserMode(), args.getReadOnlyParamsMode(), tryConvert(args.getTtfs()), sysPathsRetr, registrationHandler, procInvoker, uiThread, dict, externalUIState, regexFactory);

            applyConfigAndLang(args, appComp, fileOperationsHandler, sysPathsRetr, dict, externalUIState);

            frameH.setMenuM(appComp.getMenuM());
            frameH.setContent(appComp.getComp().getComp());
            frameH.show();

            // Runs only after show(). The documents from the arguments are opened after the focus
            // transfer.
            appComp.getFocusTransfer().run();

            appComp.openDocuments(args.getDocs());
        }

        /// <summary>
        /// Returns true when the repository flag is set or the documents name a repository file,
        /// and false only when both are absent. The int only carries that decision to the return.
        /// </summary>
        private bool getUseRepository(genrap.ui.appLogic.appargs.types.AppArgs args)
        {
            int num;
            if (!args.getRepository() && args.getDocs().tryGetRepositoryFile() == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// The config file path is first replaced by the result of tryUpdConfigFile. A missing path
        /// therefore falls back to the default path, and a path to a nonexistent file becomes null.
        /// Config is applied only outside user mode. setLang is called when a language was given in
        /// the arguments or when no config file remains. It may receive null if no matching
        /// language is found.
        /// </summary>
        private static void applyConfigAndLang(genrap.ui.appLogic.appargs.types.AppArgs args, AppComp appComp, genrap.ui.appLogic.intf.FileOperationsHandler fileOperationsHandler, genrap.ui.appLogic.intf.SystemSettingsRetrieverIntf sysPathsRetr, genrap.lang.Dictionary dict, genrap.config.ui.types.ExternalUIState externalUIState)
        {
            args = args.setConfig(args.getConfig().setConfigFile(tryUpdConfigFile(args.getConfig().tryGetConfigFile(), fileOperationsHandler, sysPathsRetr)));
            if (!args.getUserMode())
            {
                appComp.initConfig(args.getConfig(), externalUIState);
            }
            if (args.tryGetLang() != null || args.getConfig().tryGetConfigFile() == null)
            {
                appComp.setLang(tryGetLang(args.tryGetLang(), dict), dict);
            }
        }

        private ocean.common.ArgProc createExitingArgProc(genrap.odl.intf.ODDLDataSource dataSource)
        {
            return new ExitingArgProc(this, dataSource);
        }

        /// <summary>
        /// Disposes the frame and help first. If listeners are still registered, it waits one
        /// second and checks again. If some remain, it logs an info message and waits ten more
        /// seconds. After that it cancels and closes the data source and logs the close.
        /// </summary>
        private void dispose(genrap.odl.intf.ODDLDataSource dataSource)
        {
            frameH.dispose();
            helpFunc.dispose();
            // The short wait lets the listener count drop before it is checked again.
            if (ocean.common.ListenerList.getListenerCount() > 0)
            {
                sleep(1000);
                if (ocean.common.ListenerList.getListenerCount() > 0)
                {
                    ocean.common.Err.info("Some listeners surely wasn't disposed.");
                    sleep(10000);
                }
            }
            dataSource.cancel();
            dataSource.close();
            genrap.log.fact.GenrapLogFact.getInstance().log(genrap.log.types.InfoMsgType.createAppInfo(), "Application closed");
        }

        /// <summary>
        /// An interrupt ends the wait early and is swallowed, so dispose() carries on with its
        /// remaining steps.
        /// </summary>
        private static void sleep(int time)
        {
            try
            {
                System.Threading.Thread.Sleep(time);
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
        }

        private ocean.common.ArgProc doAppTitleChangeProc()
        {
            return new TitleChangeProc(this);
        }

        /// <summary>
        /// Without an AppComp, the exit proc runs with EMPTY_PROC. Otherwise the component's
        /// closing proc runs instead of calling exit here.
        /// </summary>
        private void closing()
        {
            if (this.appComp == null)
            {
                exit.run(EMPTY_PROC);
            }
            else
            {
                appComp.closingProc().run();
            }
        }

        /// <summary>
        /// Copies the entries into a new array. An empty list yields null rather than an empty
        /// array: size 0 gives null, size 2 gives a two-element array.
        /// </summary>
        private static string[] tryConvert(genrap.ui.appLogic.appargs.types.ArgsDirs arr)
        {
            if (arr.size() == 0)
            {
                return null;
            }
            string[] strArrays = new string[arr.size()];
            for (int num = 0; num < arr.size(); num++)
            {
                strArrays[num] = arr.get(num);
            }
            return strArrays;
        }

        public virtual genrap.ui.compLib.@base.FrameHandle getFrameH()
        {
            genrap.ui.compLib.@base.FrameHandle frameHandle = frameH;
            return frameHandle;
        }

        /// <summary>
        /// A null path is replaced by the default path under the user data directory. Any path
        /// whose file does not exist becomes null, so the result is either an existing file path or
        /// null.
        /// </summary>
        private static string tryUpdConfigFile(string pathOrNull, genrap.ui.appLogic.intf.FileOperationsHandler fileOperationsHandler, genrap.ui.appLogic.intf.SystemSettingsRetrieverIntf sysPathsRetr)
        {
            if (pathOrNull == null)
            {
                pathOrNull = getDefConfigPath(sysPathsRetr);
            }
            if (!fileOperationsHandler.fileExists(pathOrNull))
            {
                pathOrNull = null;
            }
            return pathOrNull;
        }

        /// <summary>
        /// Joins the user data directory and the fixed file name with the platform's file
        /// separator.
        /// </summary>
        private static string getDefConfigPath(genrap.ui.appLogic.intf.SystemSettingsRetrieverIntf sysPathsRetr)
        {
            string str = "GenRap.conf";
            string userDataDir = sysPathsRetr.getUserDataDir();
            string property = java.lang.System.getProperty("file.separator");
            str = updatePath(userDataDir, str, property);
            return str;
        }

        /// <summary>
        /// A null or empty directory leaves the bare file name, and a null separator falls back to
        /// a backslash. For example, dir "data" with separator "/" gives "data/GenRap.conf".
        /// </summary>
        private static string updatePath(string dirOrNull, string path, string sepOrNull)
        {
            string str;
            if (dirOrNull == null)
            {
                str = path;
            }
            else if (dirOrNull.Length == 0)
            {
                str = path;
            }
            else
            {
                str = (new System.Text.StringBuilder()).Append(dirOrNull).Append((sepOrNull != null ? sepOrNull : "\\")).Append(path).ToString();
            }
            return str;
        }

        /// <summary>
        /// An explicit language is returned only if the dictionary offers it; no fallback to the
        /// current culture is tried. Otherwise the culture's three-letter code is tried as is, then
        /// cut to its first two letters. For example, "eng" fails, then "en" matches if offered. If
        /// neither matches, the result is null.
        /// </summary>
        private static string tryGetLang(string langOrNull, genrap.lang.Dictionary dict)
        {
            genrap.lang.Langs langs = genrap.lang.DictionaryFunc.getLangs(dict);
            if (langOrNull != null)
            {
                if (containLang(langOrNull, langs))
                {
                    return langOrNull;
                }
                return null;
            }
            string str1 = tryGetCurrentLang();
            if (str1 == null)
            {
                return null;
            }
            if (containLang(str1, langs))
            {
                return str1;
            }
            if (str1.Length > 2)
            {
                str1 = str1.Substring(0, 2);
                if (containLang(str1, langs))
                {
                    return str1;
                }
            }
            return null;
        }

        /// <summary>
        /// Any exception while reading the three-letter language name yields null instead of
        /// propagating.
        /// </summary>
        private static string tryGetCurrentLang()
        {
            string iSO3Language;
            System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
            ocean.common.Err.errN(cultureInfo);
            try
            {
                iSO3Language = cultureInfo.ThreeLetterISOLanguageName;
            }
            catch (System.Exception)
            {
                iSO3Language = null;
            }
            return iSO3Language;
        }

        /// <summary>
        /// Linear search comparing each language's short name with the given code by exact
        /// equality. It returns false for an empty list.
        /// </summary>
        private static bool containLang(string lang, genrap.lang.Langs langs)
        {
            for (int num = 0; num < langs.size(); num++)
            {
                genrap.lang.Lang lang1 = langs.get(num);
                if (lang1.getShortName().Equals(lang))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Forwards the frame's closing notification to AppMain.closing().
        /// </summary>
        private class MyFrameMM : genrap.ui.compLib.@base.FrameMM
        {
            private readonly AppMain parent;

            public MyFrameMM(AppMain parent)
            {
                this.parent = parent;
            }

            public virtual void closing()
            {
                parent.closing();
            }
        }

        public class EmptyProc : ocean.common.Proc
        {
            public virtual void run()
            {
            }

            public EmptyProc()
            {
            }
        }

        /// <summary>
        /// Given to AppComp as its exit callback. run() does not dispose directly; it hands a
        /// DisposingProc to the exit proc, which decides when to run it.
        /// </summary>
        public class ExitingArgProc : ocean.common.ArgProc
        {
            public readonly genrap.odl.intf.ODDLDataSource dataSource;

            private AppMain parent;

            public virtual void run(object closeOrNull)
            {
                this.parent.exit.run(new DisposingProc(this, closeOrNull));
            }

            public ExitingArgProc(AppMain parent, genrap.odl.intf.ODDLDataSource dataSource)
            {
                this.parent = parent;
                this.dataSource = dataSource;
            }

            public class DisposingProc : ocean.common.Proc
            {
                public readonly object closeOrNull;

                private ExitingArgProc owner;

                public virtual void run()
                {
                    // The argument must be null or a Proc, or the cast throws. It runs before
                    // dispose(), while the frame and data source are still open.
                    ocean.common.Proc proc = (ocean.common.Proc)this.closeOrNull;
                    if (proc != null)
                    {
                        proc.run();
                    }
                    this.owner.parent.dispose(this.owner.dataSource);
                }

                public DisposingProc(ExitingArgProc owner, object closeOrNull)
                {
                    this.owner = owner;
                    this.closeOrNull = closeOrNull;
                }
            }
        }

        public class TitleChangeProc : ocean.common.ArgProc
        {
            private AppMain parent;

            public virtual void run(object param)
            {
                // The argument is cast to string. Setting it on titleSM changes the title through
                // the model given to createFrame.
                this.parent.titleSM.set((string)param);
            }

            public TitleChangeProc(AppMain parent)
            {
                this.parent = parent;
            }
        }
    }
}
