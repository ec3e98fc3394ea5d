/*
 * Retrieves view names and column metadata, and has a dispose operation for releasing it.
 */
namespace genrap.odl_xml.lotus.intf
{
	using com.ms.vjsharp.cor;
	using ColumnMetas = genrap.odl_xml.lotus.intf.types.ColumnMetas;
	using ViewNames = genrap.odl_xml.lotus.intf.types.ViewNames;
	
	[JavaInterface]
	public interface LotusMetadataIntf
	{
		ViewNames tryRetrieveTablesMeta();

		ColumnMetas tryRetrieveColsMeta();

		void  dispose();
	}
}
