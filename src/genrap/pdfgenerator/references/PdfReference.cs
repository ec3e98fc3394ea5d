/*
 * Lets each reference process an int array of offsets.
 */
namespace genrap.pdfgenerator.references
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface]
	public interface PdfReference
	{
		void processRefs(int[] offsets);
	}
}
