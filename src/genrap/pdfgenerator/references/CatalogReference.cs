/*
 * Pairs the catalog object's own reference with the page tree's reference, so one processRefs call
 * passes the offsets array to both, main reference first.
 */
namespace genrap.pdfgenerator.references
{
	public class CatalogReference : global::genrap.pdfgenerator.references.PdfReference
	{
		public CatalogReference(genrap.pdfgenerator.references.SimpleReference mainRef, genrap.pdfgenerator.references.PagesReference pagesRef)
			: base()
		{
			this.mainRef = mainRef;
			this.pagesRef = pagesRef;
		}
		public virtual void  processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
			pagesRef.processRefs(offsets);
		}
		public readonly genrap.pdfgenerator.references.SimpleReference mainRef;
		public readonly genrap.pdfgenerator.references.PagesReference pagesRef;
	}
}
