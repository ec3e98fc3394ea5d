/*
 * A PdfReference that also exposes a main SimpleReference.
 */
namespace genrap.pdfgenerator.references
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface, JavaInterfaces("1;genrap/pdfgenerator/references/PdfReference;")]
	public interface FontReference : PdfReference
	{
		SimpleReference getMainReference();
	}
}
