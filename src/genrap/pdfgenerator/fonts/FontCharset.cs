/*
 * Adds characters by int code and reports whether it is full. It writes itself as one
 * FontReference, whereas Font.write returns an array.
 */
namespace genrap.pdfgenerator.fonts
{
	using com.ms.vjsharp.cor;
	using Encryptor = genrap.pdfgenerator.utils.Encryptor;
	using FontReference = genrap.pdfgenerator.references.FontReference;
	using TextFileWriter = genrap.pdfgenerator.utils.TextFileWriter;
	
	[JavaInterface]
	public interface FontCharset
	{
		FontItem tryAddChar(int uCode);

		bool isFull();

		FontReference write(TextFileWriter writer, Encryptor encrOrNull);
	}
}
