/*
 * Matches the PDF Font contract, except that write fills a ByteBufferBuilder and returns nothing
 * instead of FontReference objects.
 */
namespace genrap.psgenerator.fonts.intf
{
	using com.ms.vjsharp.cor;
	using ByteBufferBuilder = genrap.pdfgenerator.utils.ByteBufferBuilder;
	using FontMetric = genrap.pdfgenerator.intf.FontMetric;
	
	[JavaInterfaces("1;genrap/pdfgenerator/intf/FontMetric;"), JavaInterface]
	public interface Font : FontMetric
	{
		FontItem tryAddChar(int uCode);

		int getKerning(char c1, char c2);

		void  write(ByteBufferBuilder sb);
	}
}
