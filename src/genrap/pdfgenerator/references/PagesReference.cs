/*
 * Gathers every reference under the page tree: its own, each page, fonts, images, gradients,
 * functions, alphaRef and calRgb, so a single processRefs call reaches all of them.
 */
namespace genrap.pdfgenerator.references
{
	public class PagesReference : global::genrap.pdfgenerator.references.PdfReference
	{
		public PagesReference(genrap.pdfgenerator.references.SimpleReference mainRef, genrap.pdfgenerator.references.PageReference[] pageRefs, genrap.pdfgenerator.references.FontReference[] fontRefs, genrap.pdfgenerator.references.SimpleReference[] imageRefs, genrap.pdfgenerator.references.SimpleReference[] gradientRefsOrNull, genrap.pdfgenerator.references.SimpleReference[] functionRefsOrNull, genrap.pdfgenerator.references.SimpleReference alphaRef, genrap.pdfgenerator.references.SimpleReference calRgb)
			: base()
		{
			this.mainRef = mainRef;
			this.pageRefs = pageRefs;
			this.fontRefs = fontRefs;
			this.imageRefs = imageRefs;
			this.gradientRefsOrNull = gradientRefsOrNull;
			this.functionRefsOrNull = functionRefsOrNull;
			this.alphaRef = alphaRef;
			this.calRgb = calRgb;
		}
		/// <summary>
		/// Visits in a fixed order that differs from the field order: main reference, pages,
		/// gradients, functions, fonts, images, then alphaRef and calRgb. Each one receives the
		/// same offsets array, and each page reference forwards it on to its own contents
		/// reference.
		/// </summary>
		public virtual void  processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
			for (int i = 0;
			(i < pageRefs.Length) ;
			i++)
			{
				pageRefs[i].processRefs(offsets);
			}
			for (int i = 0;
			(i < gradientRefsOrNull.Length) ;
			i++)
			{
				gradientRefsOrNull[i].processRefs(offsets);
			}
			for (int i = 0;
			(i < functionRefsOrNull.Length) ;
			i++)
			{
				functionRefsOrNull[i].processRefs(offsets);
			}
			for (int i = 0;
			(i < fontRefs.Length) ;
			i++)
			{
				fontRefs[i].processRefs(offsets);
			}
			for (int i = 0;
			(i < imageRefs.Length) ;
			i++)
			{
				imageRefs[i].processRefs(offsets);
			}
			alphaRef.processRefs(offsets);
			calRgb.processRefs(offsets);
		}
		public readonly genrap.pdfgenerator.references.SimpleReference mainRef;
		public readonly genrap.pdfgenerator.references.PageReference[] pageRefs;
		public readonly genrap.pdfgenerator.references.FontReference[] fontRefs;
		public readonly genrap.pdfgenerator.references.SimpleReference[] gradientRefsOrNull;
		public readonly genrap.pdfgenerator.references.SimpleReference[] functionRefsOrNull;
		public readonly genrap.pdfgenerator.references.SimpleReference alphaRef;
		public readonly genrap.pdfgenerator.references.SimpleReference[] imageRefs;
		public readonly global::genrap.pdfgenerator.references.SimpleReference calRgb;
	}
}
