/*
 * Builds connection descriptions for each supported back end through static factories; each
 * factory turns its arguments into a Server value and wraps it, since both constructors are
 * private. The Lotus factory also keeps the caller's API object, and the other factories leave it
 * null. toDataSource combines the Server with that API object, and GenrapAPI calls it whenever an
 * operation takes a connection.
 */
namespace com.dalnerix.genrap.api.v1sdk.dotnet
{
	using Server = global::genrap.odl.intf.types.server.Server;
	using OracleClientDescriptor = global::genrap.odl.intf.types.server.OracleClientDescriptor;
	using OracleServerDescriptor = global::genrap.odl.intf.types.server.OracleServerDescriptor;
	using SQLCommands = global::genrap.odl.intf.types.server.SQLCommands;
	using DataSource = global::genrap.ui.host.dotnet.intf.DataSource;
	using LotusApiIntf = global::genrap.ui.host.dotnet.lotusapi.LotusApiIntf;

	public class DBConnection
	{
		private readonly Server server;

		/// <summary>
		/// Holds the Lotus API passed to createLotus; null for connections made by every other
		/// factory.
		/// </summary>
		private readonly LotusApiIntf apiOrNull;

		private DBConnection(Server server)
		{
			this.server = server;
			this.apiOrNull = null;
		}

		private DBConnection(Server server, LotusApiIntf api)
		{
			this.server = server;
			this.apiOrNull = api;
		}

		public static DBConnection createMSSQL(string address, string database, string user, string password)
		{
			return new DBConnection(Server.mkServer(address, database, false, user, password, SQLCommands.EMPTY));
		}

		public static DBConnection createTrustedMSSQL(string address, string database)
		{
			// Passes true for the flag that createMSSQL sets false, together with empty user name
			// and password strings, so no credentials come from the caller.
			return new DBConnection(Server.mkServer(address, database, true, "", "", SQLCommands.EMPTY));
		}

		public static DBConnection createOracle(string address, string database, string user, string password)
		{
			// Builds an Oracle thin-driver descriptor from address and database;
			// createOracleClient builds a client descriptor instead.
			return new DBConnection(Server.mkOracle(OracleServerDescriptor.mkJdbcThin(address, database), user, password, SQLCommands.EMPTY));
		}

		public static DBConnection createDb2(string address, string database, string user, string password)
		{
			return new DBConnection(Server.mkDb2(address, database, user, password, SQLCommands.EMPTY));
		}

		public static DBConnection createMultiDataSource(global::genrap.odl.intf.types.server.DataSources datasources)
		{
			return new DBConnection(Server.createMulti(datasources));
		}

		public static DBConnection createOracleClient(string address, string database, string user, string password)
		{
			return new DBConnection(Server.mkOracle(OracleServerDescriptor.createOracleClient(OracleClientDescriptor.mkDetailed(address, database)), user, password, SQLCommands.EMPTY));
		}

		/// <summary>
		/// Names the server by a TNS name instead of by address and database.
		/// </summary>
		public static DBConnection createOracleClient(string tnsname, string user, string password)
		{
			return new DBConnection(Server.mkOracle(OracleServerDescriptor.createOracleClient(OracleClientDescriptor.createTnsname(tnsname)), user, password, SQLCommands.EMPTY));
		}

		public static DBConnection createXMLDataSource(string uri, string xsd)
		{
			return new DBConnection(Server.mkXml(uri, xsd));
		}

		public static DBConnection createLotus(string dbFileName, string serverOrNull, LotusApiIntf api)
		{
			return new DBConnection(Server.mkLotus(dbFileName, serverOrNull), api);
		}

		public Server getServer()
		{
			return server;
		}

		/// <summary>
		/// Returns null unless the connection came from createLotus with a non-null API.
		/// </summary>
		public LotusApiIntf tryGetLotusApi()
		{
			return apiOrNull;
		}

		public DataSource toDataSource()
		{
			return DataSource.create(server, apiOrNull);
		}
	}

}
