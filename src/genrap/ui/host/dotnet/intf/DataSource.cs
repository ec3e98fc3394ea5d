/*
 * Immutable pairing of a server description with an optional Lotus API implementation, read when
 * the data source is built.
 */
using genrap.odl.intf.types.server;
using genrap.ui.host.dotnet.lotusapi;

namespace genrap.ui.host.dotnet.intf
{
	public class DataSource
	{		
		private readonly Server server;
		/// <summary>
		/// May be null; connecting to a Lotus server requires it.
		/// </summary>
		private readonly LotusApiIntf lotusApiOrNull;
		
		private DataSource(Server server, LotusApiIntf lotusApiOrNull)
		{
			this.server = server;
			this.lotusApiOrNull = lotusApiOrNull;
		}

		public static DataSource create(Server server, LotusApiIntf lotusApiOrNull)
		{
			return new DataSource(server, lotusApiOrNull);
		}

		public Server getServer()
		{
			return server;
		}

		public LotusApiIntf tryGetLotusApi()
		{
			return lotusApiOrNull;
		}		
	}
}
