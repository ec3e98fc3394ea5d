/*
 * Emits one PDF ExtGState object that sets the non-stroking alpha (/ca). A caller first calls
 * addAlpha to take an object number from the shared generator. write then serialises the object
 * and returns a reference holding that number and the integer the writer returns.
 */
using System;
using ocean.common;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;

namespace genrap.pdfgenerator.elements
{
	public class AlphaChannel
	{
		readonly Monitor lock1;
	    private readonly RefNumberGenerator refNumGen;
		private int Number;
		private int alpha;

	    public AlphaChannel(RefNumberGenerator refNumGen)
		{
			lock1 = new Monitor();
	        this.refNumGen = refNumGen;
	    }

		public virtual void  addAlpha(int alpha)
		{
            Number = refNumGen.getRefNumber();
			this.alpha = alpha;
		}

		public virtual void  addAlpha()
		{
            Number = refNumGen.getRefNumber();
			alpha = 1;
		}
		
		public virtual SimpleReference write(TextFileWriter write)
		{
			TextFileWriter writer = write;
			System.Text.StringBuilder tmpStringBuffer1 = new System.Text.StringBuilder();
			// alpha is on a 0–255 scale and is divided by 255, so 128 gives about 0.502; the
			// no-argument addAlpha stores 1, which writes 1/255.
			tmpStringBuffer1.Append(Number + " 0 obj\n").Append("<</Type /ExtGState\n").Append("/ca " + TextUtils.roundNumber((double) alpha / 255) + " \n").Append(">>\n").Append("endobj\n");
			int l = writer.write(tmpStringBuffer1.ToString());
			SimpleReference lRet = new SimpleReference(Number, l);
		    return lRet;
		}
	}
}
