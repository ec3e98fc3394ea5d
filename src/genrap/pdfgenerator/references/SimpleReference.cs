// PDF object reference: one indirect object's number and the byte offset where it was written.
namespace genrap.pdfgenerator.references
{
	public class SimpleReference : global::genrap.pdfgenerator.references.PdfReference
	{
		public SimpleReference(int refNumber, int offset)
			: base()
		{
			this.refNumber = refNumber;
			this.offset = offset;
		}
		public virtual int getRefNumber()
		{
			return refNumber;
		}
		/// <summary>
		/// Object numbers start at 1, so object n owns slot n - 1 of the xref offset table.
		/// </summary>
		public virtual void  processRefs(int[] offsets)
		{
			offsets[refNumber - 1] = offset;
		}
		public readonly int refNumber;
		public readonly int offset;
	}
}
