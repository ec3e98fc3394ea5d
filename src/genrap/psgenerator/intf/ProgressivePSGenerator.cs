/*
 * Splits generation into a header call, one call per PrintDocPage and a footer call, each
 * returning a PSReturnCode, plus a font check.
 */
namespace genrap.psgenerator.intf
{
	using com.ms.vjsharp.cor;
	using PSFontsCheckRes = genrap.psgenerator.errors.PSFontsCheckRes;
	using PSReturnCode = genrap.psgenerator.errors.PSReturnCode;
	using PrintDocPage = genrap.renderschema.PrintDocPage;
	
	[JavaInterface]
	public interface ProgressivePSGenerator
	{
		PSReturnCode generateHeader();

		PSReturnCode addPage(PrintDocPage printDocPage);

		PSReturnCode generateFooter();

		PSFontsCheckRes checkFonts();
	}
}
