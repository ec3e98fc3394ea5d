/*
 * Builds the runtime data source for a configured server by testing its kind in turn and creating
 * the matching driver, and also provides small factories for system font metrics and a blank
 * initial report. SQL servers (MSSQL, Oracle, DB2 and ODBC multi) get a driver wrapped in
 * SQLDataSource with the matching SQL format. Lotus and XML sources are wrapped in
 * ClientSideDataSource, and none and named servers yield an empty source. A driver that cannot be
 * created or that rejects the server raises an exception instead of returning a partial source.
 */
using System;

using ocean.common;

using genrap.odl.intf;
using genrap.odl.intf.types.server;

using genrap.odl_sql;

using genrap.odl_sql.sql.types;
using genrap.odl_sql.sql.connection;

using genrap.logic.intf;
using genrap.ui.appLogic.fmtr;	
using genrap.ui.framework.types;	


using genrap.ui.host.dotnet.intf;
using genrap.ui.host.dotnet.xml;
using genrap.ui.host.dotnet.fmtr;

using genrap.reportschema.document;
using genrap.reportschema.@base;

using genrap.ui.host.dotnet.sqldriver.multi;
using genrap.ui.host.dotnet.sqldriver.mssql;
using genrap.ui.host.dotnet.sqldriver.oraclient;
using genrap.ui.host.dotnet.sqldriver.db2;

using genrap.ui.host.dotnet.lotusapi;
using genrap.ui.host.dotnet.sqldriver;

using genrap.odl_xml.lotus.intf;
using genrap.odl_xml;	
using genrap.odl_xml.xml;

using genrap.ui.host.@base.sqldriver.jdbc.oracle;


namespace genrap.ui.host.dotnet.intf.helpers
{
	public class Helpers{
		public static ODDLDataSource createDataSource(DataSource dataSource)
		{
			return createDataSource(dataSource.getServer(), dataSource.tryGetLotusApi());
		}

		
		/// <summary>
		/// The first matching kind wins; a server of none of the listed kinds ends in Err.errM.
		/// </summary>
		private static ODDLDataSource createDataSource(Server server, LotusApiIntf apiOrNull)
		{
			
			if(server.isServer()){
				var driver = DotnetSQLDriver.tryCreate();
				if(driver == null || !driver.setServer(server).isOk()){
					throw new Exception("can not connect to MSSQL server");
				}
				return new SQLDataSource(driver, SqlFormatType.createMssql());
			}

			if(server.isOracle()){

				// The Oracle descriptor picks the driver, either JDBC thin or Oracle client; any
				// other descriptor is an error before a driver is made.
				var appLookDialect = server.asOracle().getDescriptor();
				SQLDriver driver;
				if(appLookDialect.isJdbcThin()){
					driver = OracleSQLDriver.tryCreate();
				}
				else if(appLookDialect.isOracleClient()){
					driver = DotnetOracleClientDriver.tryCreate();
				}
				else{
					throw Err.errM(appLookDialect);
				}
				
				if(driver == null){
					throw new Exception("can not create oracle driver");
				}
				if(!driver.setServer(server).isOk()){
					throw new Exception("can not connect to Oracle server");
				}

				return new SQLDataSource(driver, SqlFormatType.createOracle(true));
			}
			
			
			if(server.isDb2()){

				var driver = DotnetDB2Driver.tryCreate();
				if(driver == null || !driver.setServer(server).isOk()){
					throw new Exception("can not connect to DB2 server");
				}
				return new SQLDataSource(driver, SqlFormatType.createDb2());			
			}


			if(server.isLotus()){
				// Lotus needs the API carried by DataSource, so a null API fails before a driver
				// is tried.
				if(apiOrNull == null){
					throw new Exception("Error: Cannot create connection to Lotus without API implementation!");
				}
				LotusDriverIntf driver = LotusDriver.tryCreate(apiOrNull);
				if(driver == null){
					throw new Exception("Faild to create lotus driver");
				}
				if(!driver.setServer(server).isOk()){
					throw new Exception("incorrect Lotus data source");
				}

				return new ClientSideDataSource(driver);
			}


			if(server.isXml()){
				
				// The XML reader must accept both the URI and the XSD before it is wrapped; the
				// wrapped source then checks the server a second time.
				XMLReader reader = new DotnetXMLReader();
				XMLServer xmlServer = server.asXml();
				if(!reader.trySetUri(xmlServer.getUri(), xmlServer.getXsd())){
					throw new Exception("incorrect xml data source");
				}
				ClientSideDataSource ds = new ClientSideDataSource(reader);
				
				if(!ds.setServer(server).isOk()){
					throw new Exception("incorrect xml data source");
				}
				return ds;
			}


			if(server.isMulti()){
				var driver = MultiDataSourceDriver.tryCreate();
				if(driver == null){
					throw new Exception("can not create ODBC driver");
				}
				if(!driver.setServer(server).isOk()){
					throw Err.err("can not connect to ODBC server");
				}
				return new SQLDataSource(driver, SqlFormatType.createOdbc());
			}

			// None and named servers need no connection and get an empty data source.
			if(server.isNone() || server.isNamed()){
				return new EmptyDataSource();
			}

			throw Err.errM(server);
		}


		public static FontMS createFontMS() 
		{
			FontsMetrics fontsMetrics = FmtrFactory.createSystemFontsMetrics();
            FontMS a4 = fontsMetrics.getFontMS(65536); 
			return a4;
		}
		
		/// <summary>
		/// Builds a blank report type with empty value and entity parameters.
		/// </summary>
		public static InitReport createBlankInitReport()
		{
			InitReportValueParams vParams = InitReportValueParams.EMPTY;
			InitReportEntityParams eParams = InitReportEntityParams.EMPTY;
			InitReportType iType = InitReportType.createBlank();

			return InitReport.create(iType, vParams, eParams);
		}
	}
}
