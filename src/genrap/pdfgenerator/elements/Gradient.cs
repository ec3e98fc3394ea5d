/*
 * Writes one axial (type 2) PDF shading in DeviceRGB whose colours come from a function object
 * referenced by number. Both numbers and the box are fixed at construction, and write only
 * serialises them.
 */
using ocean.common;

using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;
using genrap.renderschema;

namespace genrap.pdfgenerator.elements
{
	public class Gradient
	{
		readonly Monitor lock1;
		private int Number;
		private int funcrefNumber;
		private NumberArray refNumbers;
		private double x;
		private double y;
		private double w;
		private double h;
		
		public Gradient(int refNumber, int frefNumber, double xc, double yc, double wc, double hc)
		{
			lock1 = new Monitor();
			refNumbers = new NumberArray();
			Number = refNumber;
			funcrefNumber = frefNumber;
			x = xc;
			y = yc;
			w = wc;
			h = hc;
		}
		
		public virtual SimpleReference write(TextFileWriter write)
		{
			TextFileWriter writer = write;
			System.Text.StringBuilder tmpStringBuffer1 = new System.Text.StringBuilder();
			// Coords run from (x, y) to (x, y + h), so the colour changes vertically: x=10, y=20,
			// h=30 gives the axis 10 20 10 50, and /Extend carries the end colours beyond it.
			tmpStringBuffer1.Append(Number + " 0 obj\n").Append("<</ShadingType 2\n").Append("/ColorSpace /DeviceRGB\n").Append("/BBox [" + TextUtils.roundNumber(x) + ' ' + TextUtils.roundNumber(y) + ' ' + TextUtils.roundNumber(x + w) + ' ' + TextUtils.roundNumber(y + h) + "] \n").Append("/Coords [" + TextUtils.roundNumber(x) + ' ' + TextUtils.roundNumber(y) + ' ' + TextUtils.roundNumber(x) + ' ' + TextUtils.roundNumber(y + h) + "] \n").Append("/AntiAlias true\n").Append("/Function " + funcrefNumber + " 0 R\n").Append("/Extend [true true]\n").Append(">>\n").Append("endobj\n");
			int i = writer.write(tmpStringBuffer1.ToString());
			SimpleReference lRet = new SimpleReference(Number, i);
		    return lRet;
		}
	}
}
