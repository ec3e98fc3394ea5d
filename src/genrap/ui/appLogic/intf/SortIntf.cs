/*
 * Declares lookups of the sort order and of the fields available for sorting.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SortIntf
	{
		
		genrap.odl.intf.types.query.SortOrderOption tryGetSortOrder();
		
		genrap.odl.intf.types.query.SortAvailableFields tryGetAvailableFields();
	}
}
