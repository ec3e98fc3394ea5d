/*
 * Matches the PDF FontCharset, except that write fills a ByteBufferBuilder and returns nothing.
 */
namespace genrap.psgenerator.fonts.intf
{
	using com.ms.vjsharp.cor;
	using ByteBufferBuilder = genrap.pdfgenerator.utils.ByteBufferBuilder;
	
	[JavaInterface]
	public interface FontCharset
	{
		FontItem tryAddChar(int uCode);

		bool isFull();

		void  write(ByteBufferBuilder sb);
	}
}
