// PDF object reference of a Type 1 font charset: the font dictionary is its only object.
namespace genrap.pdfgenerator.references
{
	public class T1FontReference : global::genrap.pdfgenerator.references.FontReference
	{
		public T1FontReference(genrap.pdfgenerator.references.SimpleReference mainRef)
			: base()
		{
			this.mainRef = mainRef;
		}
		public virtual genrap.pdfgenerator.references.SimpleReference getMainReference()
		{
			return mainRef;
		}
		public virtual void  processRefs(int[] offsets)
		{
			mainRef.processRefs(offsets);
		}
		public readonly genrap.pdfgenerator.references.SimpleReference mainRef;
	}
}
