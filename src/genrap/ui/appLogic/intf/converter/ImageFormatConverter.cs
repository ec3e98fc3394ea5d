/*
 * Declares conversion of PNG image bytes to WMF, with a compression flag.
 */
namespace genrap.ui.appLogic.intf.converter
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ImageFormatConverter
	{
		sbyte[] tryConvertPngToWmf(sbyte[] imageData, bool tryCompress);
	}
}
