/*
 * Extends FontMetric with three operations: adding a character given as an int code, the kerning
 * between two characters, and writing the font through a TextFileWriter with an Encryptor, which
 * returns an array of FontReference.
 */
namespace genrap.pdfgenerator.fonts
{
	using com.ms.vjsharp.cor;
	using Encryptor = genrap.pdfgenerator.utils.Encryptor;
	using FontReference = genrap.pdfgenerator.references.FontReference;
	using TextFileWriter = genrap.pdfgenerator.utils.TextFileWriter;
	using FontMetric = genrap.pdfgenerator.intf.FontMetric;
	
	[JavaInterfaces("1;genrap/pdfgenerator/intf/FontMetric;"), JavaInterface]
	public interface Font : FontMetric
	{
		FontItem tryAddChar(int uCode);

		int getKerning(char c1, char c2);

		FontReference[] write(TextFileWriter writer, Encryptor encrOrNull);
	}
}
