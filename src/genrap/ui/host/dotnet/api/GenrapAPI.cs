/*
 * Static entry points for hosts. They can open the designer in a frame, prepare a printout from a
 * report file and a connection, preview or print that printout, or write it to PDF. The static
 * constructor loads a dictionary and the external UI state once, and both are passed into every
 * designer and printout. Helpers turns a DBConnection's Server into a data source by kind, checks
 * the driver or reader it creates, and wraps the result in SafeDataSource. Helpers also supplies
 * the font metrics used by preview and print.
 */
using genrap.lang;
using genrap.ui.lang;
using java.lang;
namespace genrap.ui.host.dotnet.api
{
    using genrap.odl.intf;
    using genrap.renderschema;
    using genrap.ui.appLogic.fmtr;
    using genrap.ui.framework;
    using genrap.ui.host.dotnet.fmtr;
    using genrap.ui.host.dotnet.intf;
    using genrap.ui.host.dotnet.sqldriver;
    using genrap.pdfgenerator.elements;
    using genrap.config.ui.types;
    using genrap.ui.appLogic.systempaths;
    using genrap.ui.host.@base.sqldriver.jdbc.oracle;
    using genrap.ui.host.dotnet.sqldriver.multi;
    using genrap.ui.host.resources;
    using genrap.ui.compLib.@base;
    using System.Windows.Forms;
    using genrap.ui.brireRelmpLib.@base;
    using genrap.ui.brireRelmpLib.@base.regex;
    using genrap.ui.brireRelmpLib.dotnet.intf;
    using genrap.ui.brireRelmpLib.dotnet.regex;
    using genrap.ui.appLogic.main;
    using genrap.ui.appLogic.api;


    public class GenrapAPI
    {
        
        /// <summary>
        /// Runs before GenrapAPI is first used, so both fields below are set before any public
        /// method reads them.
        /// </summary>
        static GenrapAPI()
        {
            dict = DictionaryLoader.loadDictionary();
            externalUIState = ExternalUILoader.loadExternalUIState();
        }

        private static readonly genrap.lang.Dictionary dict;
        private static readonly ExternalUIState externalUIState;

        /// <summary>
        /// The privilege group is always null on this path. The DesignerComp constructor shows the
        /// frame and opens the documents before returning.
        /// </summary>
        public static DesignerComp runDesignerInFrame(byte[] grsDataOrNull, byte[] ufnDataOrNull, DesignerHandler handler, DBConnection conn,
            Parameters pars, string langNameOrNull)
        {
            return new DesignerComp(grsDataOrNull, ufnDataOrNull, handler, conn, pars, null, langNameOrNull, externalUIState);
        }

        /// <summary>
        /// Rendering runs inside UIIntf.preparePrintout, so the data source is closed as soon as it
        /// returns. The close also runs if preparePrintout throws.
        /// </summary>
        public static Printout preparePrintout(java.io.File grsFile, DBConnection conn, System.Windows.Forms.Form parentOrNull, string langNameOrNull, Parameters pars)
        {
            ODDLDataSource dataSource = Helpers.createDataSource(conn);
            try
            {
                return new Printout(UIIntf.preparePrintout( grsFile, dataSource, pars.getRSQueryArgs(), parentOrNull, langNameOrNull, null, null, dict, externalUIState));
            }
            finally
            {
                dataSource.close();
            }
        }


        /// <summary>
        /// Like preparePrintout, but also forwards the optional ufn bytes and privilege group to
        /// the renderer. The data source is again closed in finally.
        /// </summary>
        public static Printout preparePrintoutWithPrivileges(java.io.File grsFile, DBConnection conn, Parameters pars,
            Form parentOrNull, string langNameOrNull, byte[] ufnOrNull, string privilegeGroupOrNull)
        {
            ODDLDataSource dataSource = Helpers.createDataSource(conn);
            try
            {
                Printout result = new Printout( UIIntf.preparePrintout( grsFile, dataSource, pars.getRSQueryArgs(),
                    parentOrNull, langNameOrNull, ufnOrNull, privilegeGroupOrNull, dict, externalUIState));
                return result;
            }
            finally
            {
                dataSource.close();
            }
        }


        /// <summary>
        /// Builds a fresh image set and component factory from the given icon mappings on each
        /// call. Unlike print, it also hands the image set to the preview dialog.
        /// </summary>
        public static void preview(Printout pdoc, string title, Form parent, genrap.ui.lang.Dictionary dictionary, IconMappings icons)
        {
            genrap.logic.intf.FontMS fms = Helpers.createFontMS();
            ImageSet imageSet = createImageSet(icons);
            CompsFactory cFactory = createCompsFactory(imageSet);
            BrireRelmpsFactory gFactory = WinFormsBrireRelmpsFactory.createCompsFactory();
            ParentComp parentComp = new ParentComp(parent);
            PrintAndPreview.preview(pdoc, fms, cFactory, gFactory, parentComp, title, dictionary, imageSet);
        }

        public static void print(Printout pdoc, string title, Form parent, genrap.ui.lang.Dictionary dictionary, IconMappings icons)
        {
            genrap.logic.intf.FontMS fms = Helpers.createFontMS();
            ImageSet imageSet = createImageSet(icons);
            CompsFactory cFactory = createCompsFactory(imageSet);
            BrireRelmpsFactory gFactory = WinFormsBrireRelmpsFactory.createCompsFactory();
            ParentComp parentComp = new ParentComp(parent);
            PrintAndPreview.print(pdoc, fms, cFactory, gFactory, parentComp, title, dictionary);
        }

        /// <summary>
        /// Writes the already rendered PrintDoc to the absolute path of outFile. No data source is
        /// involved at this stage.
        /// </summary>
        public static void generatePDF(Printout pdoc, java.io.File outFile)
        {
            PDFGenerator p = new PDFGenerator(pdoc.getPrintDoc(), null);
            p.generate(outFile.getAbsolutePath());
        }

        /// <summary>
        /// Combines the built-in images, cursors and icons with the host's icon mappings after
        /// converting them to the framework's form.
        /// </summary>
        private static ImageSet createImageSet(IconMappings icons)
        {
            System.Drawing.Image[] images = Images.getImages();
            System.Drawing.Image[] images32x32 = Images.getImages32x32();
            Cursor[] cursors = Images.getCursors();
            System.Drawing.Image[] appImages = Images.getAppImages();
            return FrameworkCreator.createImageSet( images, images32x32, cursors,
                Images.getIcons(), appImages, genrap.ui.appLogic.main.IconMappingHelperFunc.convert(icons));
        }

        /// <summary>
        /// Uses the same arguments that the designer's constructor passes, with fresh system font
        /// metrics for each call.
        /// </summary>
        private static CompsFactory createCompsFactory(ImageSet imageSet)
        {
            FontsMetrics fontsMetrics = FmtrFactory.createSystemFontsMetrics();
            return genrap.ui.compLib.dotnet.intf.WinFormsCompsFactory.createCompsFactory( imageSet, 1, fontsMetrics.getFontMS(65536), 0 );
        }
    }

    public class Helpers
    {
        /// <summary>
        /// Every data source handed out is wrapped in SafeDataSource. Failures from
        /// doCreateDataSource reach the caller as exceptions.
        /// </summary>
        public static ODDLDataSource createDataSource(DBConnection conn)
        {
            return new genrap.ui.appLogic.main.SafeDataSource(doCreateDataSource(conn));
        }

        /// <summary>
        /// Picks the source by the Server's kind. For MSSQL and DB2, a driver that cannot be
        /// created or that rejects the server causes a throw. For XML, the reader must accept the
        /// URI and XSD, and the client-side source must then accept the server. A server of kind
        /// none yields an empty source, and an unrecognized kind fails through Err.errM.
        /// </summary>
        private static ODDLDataSource doCreateDataSource(DBConnection conn)
        {
            genrap.odl.intf.types.server.Server server = conn.getServer();
            if (server.isServer())
            {
                genrap.odl_sql.sql.connection.SQLDriver driver = genrap.ui.host.dotnet.sqldriver.mssql.DotnetSQLDriver.tryCreate();
                if (driver == null || !driver.setServer(conn.getServer()).isOk())
                {
                    throw new System.Exception();
                }
                return new genrap.odl_sql.SQLDataSource(driver, genrap.odl_sql.sql.types.SqlFormatType.createMssql());
            }
            else if (server.isOracle())
            {
                genrap.odl_sql.sql.connection.SQLDriver driver = OracleSQLDriver.tryCreate();
                if (driver == null)
                {
                    throw new System.Exception();
                }
                driver.setServer(server);
                return new genrap.odl_sql.SQLDataSource(driver, genrap.odl_sql.sql.types.SqlFormatType.createOracle(true));
            }
            else if (server.isDb2())
            {
                genrap.odl_sql.sql.connection.SQLDriver driver = genrap.ui.host.dotnet.sqldriver.db2.DotnetDB2Driver.tryCreate();
                if (driver == null || !driver.setServer(server).isOk() )
                {
                    throw new System.Exception();
                }
                return new genrap.odl_sql.SQLDataSource(driver, genrap.odl_sql.sql.types.SqlFormatType.createDb2());
            }
            else if (server.isXml())
            {
                genrap.odl_xml.xml.XMLReader r = new genrap.ui.host.dotnet.xml.DotnetXMLReader();
                genrap.odl.intf.types.server.XMLServer xS = server.asXml();
                bool ok = r.trySetUri(xS.getUri(), xS.getXsd());
                if (!ok)
                {
                    throw new System.Exception();
                }
                genrap.odl_xml.ClientSideDataSource ds = new genrap.odl_xml.ClientSideDataSource(r);
                ok = ds.setServer(server).isOk();
                if (!ok)
                {
                    throw new System.Exception();
                }
                return ds;
            }
            else if (server.isNone())
            {
                return new genrap.odl.intf.EmptyDataSource();
            }
            else if (server.isMulti())
            {
                genrap.odl_sql.sql.connection.SQLDriver db2Driver = MultiDataSourceDriver.tryCreate();
                // Multi goes through isOk. A plain error result there throws the connect message,
                // while any other unexpected result fails inside isOk.
                if (db2Driver == null || !isOk( db2Driver.setServer( server ) ))
                {
                    throw new System.Exception( "can not connect to ODBC server" );
                }
                return new genrap.odl_sql.SQLDataSource( db2Driver, genrap.odl_sql.sql.types.SqlFormatType.createOdbc() );
            }
            else
            {
                throw ocean.common.Err.errM( server );
            }
        }

        /// <summary>
        /// Maps a SetServerResult to a bool. An ok result gives true and an error result gives
        /// false. Any other kind throws through Err.errM.
        /// </summary>
        private static bool isOk( genrap.odl.intf.types.server.SetServerResult result )
        {
            if( result.isOk() )
            {
                return true;
            }
            else if( result.isError() )
            {
                return false;
            }
            else
            {
                throw ocean.common.Err.errM( result );
            }
        }

        /// <summary>
        /// Creates fresh system font metrics on each call and takes the FontMS at 65536, the same
        /// value passed when building component factories.
        /// </summary>
        public static genrap.logic.intf.FontMS createFontMS()
        {
            FontsMetrics fontsMetrics = FmtrFactory.createSystemFontsMetrics();
            return fontsMetrics.getFontMS(65536);
        }
    }
}
