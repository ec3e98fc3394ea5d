/*
 * Declares one query that yields a BorderModify border style.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface StyleIntf
	{
		
		genrap.logic.intf.types.BorderModify tryGetBorderStyle();
	}
}
