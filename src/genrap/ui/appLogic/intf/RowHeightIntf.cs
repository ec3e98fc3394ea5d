/*
 * Declares queries for the maximum row height and for the table's row heights.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface RowHeightIntf
	{
		genrap.reportschema.@base.Length tryGetMaxRowHeight();
		genrap.reportschema.document.RSRowsHeightArray tryGetTableRowsHeight();
	}
}
