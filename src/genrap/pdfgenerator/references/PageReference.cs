/*
 * Pairs a page object's reference with the reference of its content stream; processRefs hands the
 * same offsets array to the page reference and then to the contents reference.
 */
namespace genrap.pdfgenerator.references
{
	public class PageReference : global::genrap.pdfgenerator.references.PdfReference
	{
		public PageReference(genrap.pdfgenerator.references.SimpleReference mainRef, genrap.pdfgenerator.references.SimpleReference contentsRef)
			: base()
		{
			this.mainRef = mainRef;
			this.contentsRef = contentsRef;
		}
		public virtual void  processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
			contentsRef.processRefs(offsets);
		}
		public readonly genrap.pdfgenerator.references.SimpleReference mainRef;
		public readonly genrap.pdfgenerator.references.SimpleReference contentsRef;
	}
}
