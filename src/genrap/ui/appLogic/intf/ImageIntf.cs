/*
 * Declares one query that yields an ImageSize.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ImageIntf
	{
		genrap.logic.intf.types.ImageSize tryGetImageSize();
	}
}
