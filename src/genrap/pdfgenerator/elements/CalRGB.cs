/*
 * Writes one PDF CalRGB colour-space array object whose white point, gamma and matrix are fixed
 * constants. addRGB must run before write so the object carries a number taken from the shared
 * generator; until then Number stays 0.
 */
using ocean.common;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;

namespace genrap.pdfgenerator.elements
{
	public class CalRGB
	{
		readonly Monitor lock1;
	    private readonly RefNumberGenerator refNumGen;
		private int Number;

	    public CalRGB(RefNumberGenerator refNumGen)
		{
			lock1 = new Monitor();
	        this.refNumGen = refNumGen;
	    }

		public virtual void  addRGB()
		{
            Number = refNumGen.getRefNumber();
		}
		
		public virtual SimpleReference write(TextFileWriter write)
		{
			TextFileWriter writer = write;
			System.Text.StringBuilder tmpStringBuffer1 = new System.Text.StringBuilder();
			// No argument feeds these values, so every object written here differs only in its
			// number.
			tmpStringBuffer1.Append(Number + " 0 obj\n").Append("[/CalRGB\n").Append("<<\n").Append("/WhitePoint [0.9505 1 1.0891]\n").Append("/Gamma [2.1992 2.1992 2.1992]\n").Append("/Matrix\n").Append("[0.5767 0.2973 0.027\n").Append("0.1856 0.6274 0.0707\n").Append("0.1882 0.0753 0.9913]\n").Append(">> ]\n").Append("endobj\n");
			int i = writer.write(tmpStringBuffer1.ToString());
			SimpleReference lRet = new SimpleReference(Number, i);
		    return lRet;
		}
	}
}
