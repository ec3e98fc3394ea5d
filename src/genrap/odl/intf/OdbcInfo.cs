/*
 * Lists the available ODBC driver names and data source names, each returned as a StringArray.
 */
namespace genrap.odl.intf
{
	using com.ms.vjsharp.cor;
	using StringArray = genrap.odl.intf.types.datatypes.StringArray;
	
	[JavaInterface]
	public interface OdbcInfo
	{
		StringArray getDriverList();

		StringArray getDsnList();
	}
}
