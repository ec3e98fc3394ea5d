// PDF object references of one TrueType subset: the Type0 font plus its ToUnicode CMap, descendant
// CID font, descriptor and embedded font program.
namespace genrap.pdfgenerator.references
{
	public class TTFontReference : global::genrap.pdfgenerator.references.FontReference
	{
		public TTFontReference(genrap.pdfgenerator.references.SimpleReference fontRef, genrap.pdfgenerator.references.SimpleReference cmapRef, genrap.pdfgenerator.references.SimpleReference descendantRef, genrap.pdfgenerator.references.SimpleReference descRef, genrap.pdfgenerator.references.SimpleReference embFileRef)
			: base()
		{
			this.fontRef = fontRef;
			this.cmapRef = cmapRef;
			this.descendantRef = descendantRef;
			this.descRef = descRef;
			this.embFileRef = embFileRef;
		}
		/// <summary>
		/// Pages refer to the Type0 font dictionary; the other objects hang below it.
		/// </summary>
		public virtual genrap.pdfgenerator.references.SimpleReference getMainReference()
		{
			return fontRef;
		}
		public virtual void  processRefs(int[] offsets)
		{
			fontRef.processRefs(offsets);
			cmapRef.processRefs(offsets);
			descendantRef.processRefs(offsets);
			descRef.processRefs(offsets);
			embFileRef.processRefs(offsets);
		}
		public readonly genrap.pdfgenerator.references.SimpleReference fontRef;
		public readonly genrap.pdfgenerator.references.SimpleReference cmapRef;
		public readonly genrap.pdfgenerator.references.SimpleReference descendantRef;
		public readonly genrap.pdfgenerator.references.SimpleReference descRef;
		public readonly genrap.pdfgenerator.references.SimpleReference embFileRef;
	}
}
