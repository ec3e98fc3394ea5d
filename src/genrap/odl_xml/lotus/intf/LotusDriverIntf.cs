/*
 * Declares a driver that sets and reads the Server, runs a query into a rowset, creates a metadata
 * retriever and closes the connection.
 */
namespace genrap.odl_xml.lotus.intf
{
	using com.ms.vjsharp.cor;
	using LotusQuery = genrap.odl_xml.lotus.intf.types.LotusQuery;
	using LotusRowset = genrap.odl_xml.lotus.intf.types.LotusRowset;
	using SetServerResult = genrap.odl.intf.types.server.SetServerResult;
	using Server = genrap.odl.intf.types.server.Server;
	
	[JavaInterface]
	public interface LotusDriverIntf
	{
		LotusMetadataIntf tryCreateMetadataRetriever();
		
		LotusRowset tryExecuteQuery(LotusQuery query);

		SetServerResult setServer(Server server);
		
		Server getServer();

		void  closeConnection();
	}
}
