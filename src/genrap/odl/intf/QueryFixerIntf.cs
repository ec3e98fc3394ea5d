/*
 * Takes an RSQuery and returns an adjusted RSQuery in its place.
 */
namespace genrap.odl.intf
{
	using com.ms.vjsharp.cor;
	using RSQuery = genrap.odl.intf.types.query.RSQuery;
	
	[JavaInterface]
	public interface QueryFixerIntf
	{
		RSQuery fixQuery(RSQuery query);
	}
}
