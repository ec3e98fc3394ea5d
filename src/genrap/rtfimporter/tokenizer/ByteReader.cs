/*
 * Reads one int per call and is declared to throw java.io.IOException.
 */
namespace genrap.rtfimporter.tokenizer
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface]
	public interface ByteReader
	{
		[JavaThrownExceptions("1;java/io/IOException;")]
		int @get();
	}
}
