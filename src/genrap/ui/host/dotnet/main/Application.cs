/*
 * Starts the Windows Forms host application. Main builds an Application, whose constructor
 * prepares the optional lotusApi, the logs and a thread-exception handler. Main then hands run and
 * the command-line arguments to UIThread.postDlg. run gathers images, the dictionary, the external
 * UI state, component factories, data-source drivers and services, parses the arguments and passes
 * everything to AppMain before entering the message loop. Exit goes through doExit, which posts an
 * optional Proc and then close, and close disposes the logs and ends the process.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using genrap.ui.host.dotnet.fmtr;
using genrap.ui.host.dotnet.help;
using genrap.ui.host.dotnet.images;
using genrap.ui.host.@base.images;
using genrap.ui.host.dotnet.clipboard;
using genrap.ui.host.dotnet.debug;
using genrap.ui.host.dotnet.fileop;
using genrap.ui.host.dotnet.mail;
using genrap.ui.host.dotnet.registration;
using genrap.ui.host.dotnet.sqldriver;
using genrap.ui.host.dotnet.sqldriver.oraclient;
using genrap.ui.host.dotnet.sqldriver.db2;
using genrap.ui.host.dotnet.sqldriver.mssql;
using genrap.ui.host.dotnet.sqldriver.multi;
using genrap.ui.host.dotnet.sqldriver.oranative;
using genrap.ui.host.dotnet.xml;
using genrap.ui.host.resources;
using genrap.ui.host.dotnet.lotusapi;
using genrap.ui.host.converter.xls;

using genrap.ui.appLogic.appargs;
using genrap.ui.appLogic.appargs.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.fmtr;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.converter;
using genrap.ui.appLogic.intf.converter.xls;
using genrap.ui.appLogic.intf.types;
using genrap.ui.appLogic.main;
using genrap.ui.appLogic.systempaths;

using genrap.ui.lang;

using genrap.config.ui.types;
using genrap.lang;
using ocean.common;
using ocean.delegates;
using ocean.models;
using genrap.odl.intf;
using genrap.odl_sql.sql.connection;
using genrap.odl_xml.lotus.intf;
using genrap.odl_xml.xml;
using genrap.ui.compLib.dotnet.intf;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.dotnet.intf;
using genrap.ui.compLib.@base;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.@base.regex;
using genrap.ui.brireRelmpLib.dotnet.regex;

namespace genrap.ui.host.dotnet.main {
   public class Application {
      [STAThread]
      public static void Main( string[] args ) {
         // The constructor runs before anything is posted, so the logs and the exception handler
         // already exist when run starts.
         Application application= new Application();
         RunDlg dlg= new RunDlg( application.run );
         // The arguments are wrapped in an object array so the whole string[] reaches RunDlg's
         // single parameter.
         UIThread.postDlg( dlg, new object[] { args } );
      }
      /// <summary>
      /// Created in the constructor and disposed only in close.
      /// </summary>
      private readonly Disposable logs;
      private readonly SystemSettingsRetrieverIntf sysPathsRetr;
      /// <summary>
      /// Stays null when createLotusApi caught an exception, and it is passed as is to
      /// LotusDriver.tryCreate.
      /// </summary>
      private LotusApiIntf lotusApi;

      private Application() {
         // Any exception thrown here is swallowed, so startup continues without lotusApi.
         createLotusApi();
         sysPathsRetr = SystemSettingsFactory.create();
         // The log directory comes from sysPathsRetr, so the assignment above must come first.
         logs= ScmLogs.CreateLogs( "", "cur12_200612211010_dotnet", false, sysPathsRetr.getUserDataDir() );
         // Unhandled exceptions on the Windows Forms thread go to excHandler, which only reports
         // them, so the loop keeps running.
         System.Windows.Forms.Application.ThreadException+= new ThreadExceptionEventHandler( excHandler );
         }
      private void run( string[] args ) {
         Image[] smallImages= Images.getImages();
         Image[] largeImages= Images.getImages32x32();
         Cursor[] curs= Images.getCursors();
         System.Collections.Hashtable pngIcons= Images.getIcons();
         Image[] appImages32= Images.getAppImages();

         // The dictionary is loaded before the arguments are parsed, because showInfo and
         // ErrorImpl both need it.
         genrap.lang.Dictionary dictionary= DictionaryLoader.loadDictionary();
         ExternalUIState state= ExternalUILoader.loadExternalUIState();
         ImageSet imageSet= FrameworkCreator.createImageSet( smallImages, largeImages, curs, pngIcons, appImages32, 
            IconMappingHelperFunc.convert( state.getIcons() ) );
         FontsMetrics fontsMetrics= FmtrFactory.createSystemFontsMetrics();
         HelpImpl help= new HelpImpl();
         CompsFactory cFactory= WinFormsCompsFactory.createCompsFactory( imageSet, 1, fontsMetrics.getFontMS( 65536 ), 0);
         ChartFactory chartFactory= WinChartFactory.create();
         BarcodeFactory barcodeFactory= WinBarcodeFactory.create();
         ImageFormatConverterImpl imageConverter= new ImageFormatConverterImpl();
         BrireRelmpsFactory gCompsFactory= WinFormsBrireRelmpsFactory.createCompsFactory();
         ImageReader imageReader= new ImageReaderImpl();
         // AppMain gets doExit through this delegate, so app logic can request an exit with an
         // optional Proc to run first.
         ArgProc argProc= new ArgProcDelegate( new ArgProcHandler( doExit ) );
         genrap.ui.appLogic.intf.Clipboard clipboard= new genrap.ui.host.dotnet.clipboard.Clipboard();
         SQLDriver sqlDriver= DotnetSQLDriver.tryCreate();
         // The native driver slot is filled with a dummy driver, unlike the tryCreate calls around
         // it.
         SQLDriver oranatDriver= DummyOracleNativeDriver.create();
         SQLDriver oraClientDriver= DotnetOracleClientDriver.tryCreate();
         SQLDriver db2Driver= DotnetDB2Driver.tryCreate();
         XMLReader xmlReader= new DotnetXMLReader();
         LotusDriverIntf lotusDriver= LotusDriver.tryCreate( this.lotusApi );
         SQLDriver multiDriver= MultiDataSourceDriver.tryCreate();
         OdbcInfo odbcInfo= new DotnetOdbcInfo();
         MailSender mailSender= new MailSenderImpl();
         XlsSheetRendererIntf xlsSheetRenderer= new XlsSheetRenderer();
         SupportedDataSources supportedDSrcs= getSupportedDataSrcs();
         RegistrationHandler registrationHandler= new RegistrationHandlerImpl();
         FileOperationsHandler fileOperationsHandler= new FileOperationsHandlerImpl( new ErrorImpl( dictionary ) );
         RegexFactory regexFactory= new CRegexFactory();
         // A null result means the arguments could not be parsed, which leads to the usage
         // message.
         AppArgs appArgs= AppArgsParser.tryParse( args, AppArgsParser.DEFAULT_ARGS );
         if( appArgs == null ) {
            string info= "[fileName.grs] [fileName.ufn] [fileName.rep] [fileName.conf] [-logSql] [-r] [-u] [-l lang] [-ttfs dir;...] [-q] [-confReadOnly] [-paramsReadOnly]";
            showInfo( info, cFactory, dictionary );
            // With null, doExit posts only close, and the return skips AppMain and
            // Application.Run.
            doExit( null );
            return;
            }
         AppMain appMain= new AppMain( appArgs, cFactory,chartFactory,barcodeFactory, imageReader, imageConverter, gCompsFactory, imageSet,fontsMetrics,
            clipboard, argProc, "cur12_200612211010_dotnet", sqlDriver,xmlReader,oranatDriver,oraClientDriver,db2Driver,lotusDriver,multiDriver, 
            odbcInfo, mailSender, xlsSheetRenderer, supportedDSrcs, fileOperationsHandler, help, sysPathsRetr, registrationHandler,new WinFormsProcInvoker(), 
            UIQueue.INSTANCE, dictionary, state, regexFactory );
         FrameHandle frameH= appMain.getFrameH();
         // The frame only exists after AppMain is constructed, so help gets its parent here rather
         // than at creation.
         help.setParent( frameH.getParentComp().getParent() );
         // Runs the message loop without a main form, so closing a window does not end it;
         // Application.Exit in close does.
         System.Windows.Forms.Application.Run();
         }
      private static void showInfo( string info, CompsFactory cFactory, genrap.lang.Dictionary dict ) {
         genrap.lang.DictionaryEntry engDict= dict.tryGet( "en" );
         // If the dictionary has no "en" entry, empty labels are used so the message box can still
         // be built.
         genrap.lang.DictLabels labels= engDict != null ? engDict.getLabels() : genrap.lang.DictLabels.EMPTY;
         genrap.ui.lang.Dictionary enDictionary= new genrap.ui.lang.Dictionary( new ConstModel( labels ) );
         InformMsgBox msgBox= MsgBox.getInformMsgBox( cFactory, enDictionary );
         msgBox.showInform( new ParentComp(), new ConstModel( "OCEAN GenRap" ), "GenRap " + info );
         }
      private void doExit( object o ) {
         // o must be a Proc or null; any other type makes the cast throw.
         Proc proc= (Proc)o;
         if( proc != null ) {
            UIThread.postDlg( new ProcDlg( proc.run ) );
            }
         // close is posted after the optional Proc, so the Proc is queued to run before shutdown.
         UIThread.postDlg( new ProcDlg( this.close ) );
         }
      private void close() {
         // The logs are disposed before the exit calls, because Environment.Exit ends the process
         // with code 0 and nothing after it runs.
         this.logs.dispose();
         System.Windows.Forms.Application.Exit();
         System.Environment.Exit(0);
         }
      private void excHandler( object sender, ThreadExceptionEventArgs t ) {
         // The exception is only written to the console and passed to Err.info; it is not
         // rethrown.
         System.Console.WriteLine("Application.ThreadException handler: " + t.Exception.Message);
         Err.info(t.Exception);
         }
      private static SupportedDataSources getSupportedDataSrcs() {
         // add returns the collection to use, so each result is reassigned, and seven sources are
         // added in this order.
         SupportedDataSources srcs= SupportedDataSources.EMPTY;
         srcs= srcs.add( SupportedDataSource.createMssql() );
         srcs= srcs.add( SupportedDataSource.createMssqlTrusted() );
         srcs= srcs.add( SupportedDataSource.createOracleClient() );
         srcs= srcs.add( SupportedDataSource.createDb2() );
         srcs= srcs.add( SupportedDataSource.createXml() );
         srcs= srcs.add( SupportedDataSource.createMulti() );
         srcs= srcs.add( SupportedDataSource.createLotus() );
         return srcs;
         } 

      private delegate void ProcDlg();

      /// <summary>
      /// Lets AppMain schedule a Proc through UIThread.postDlg instead of calling it directly.
      /// </summary>
      private class WinFormsProcInvoker : ProcInvoker {
         /// <summary>
         /// Shadows the outer ProcDlg with the same parameterless signature.
         /// </summary>
         private delegate void ProcDlg();
         public void invoke( Proc proc ) {
            UIThread.postDlg( new ProcDlg( proc.run ) );
            }
         }
      private delegate void RunDlg( string[] args );

      private void createLotusApi() {
         LotusApiMaker lotusApiMaker = new LotusApiMaker();
         try{
            lotusApi = lotusApiMaker.tryGetLotusApi();
            }
         catch (Exception) {
            lotusApi = null;
            }
         }
      /// <summary>
      /// Wraps the factory call so that createLotusApi can catch whatever it throws.
      /// </summary>
      private class LotusApiMaker{
         public LotusApiIntf tryGetLotusApi() {
            return LotusAPIFactory.createApi();
            }
         }
      }
   }
