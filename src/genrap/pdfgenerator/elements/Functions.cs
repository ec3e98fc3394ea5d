/*
 * Collects pairs of colours and writes each pair as a PDF type 2 (exponential interpolation)
 * function running from the first colour to the second. addfunction reserves an object number and
 * appends it and the six colour components to parallel NumberArrays that share one index. tryWrite
 * walks those arrays in insertion order and returns one reference per function in that same order,
 * which Gradients.tryWrite then pairs with its gradients by index.
 */
using ocean.common;

using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;
using genrap.renderschema;
using Color = genrap.pdfgenerator.utils.Color;

namespace genrap.pdfgenerator.elements
{
	public class Functions
	{
		readonly Monitor lock1;
	    private readonly RefNumberGenerator refNumGen;
		private NumberArray refNumbers;
		private NumberArray firstRed;
		private NumberArray firstGreen;
		private NumberArray firstBlue;
		private NumberArray secoundRed;
		private NumberArray secoundGreen;
		private NumberArray secoundBlue;

	    public Functions(RefNumberGenerator refNumGen)
		{
			lock1 = new Monitor();
			refNumbers = new NumberArray();
			firstRed = new NumberArray();
			firstGreen = new NumberArray();
			firstBlue = new NumberArray();
			secoundRed = new NumberArray();
			secoundGreen = new NumberArray();
			secoundBlue = new NumberArray();
	        this.refNumGen = refNumGen;
	    }

		public virtual void  addfunction(Color first, Color secound)
		{
            int refNum = refNumGen.getRefNumber();

            // add's result is reassigned each time, and all seven arrays must grow together or the
            // index pairing in tryWrite breaks.
            refNumbers = refNumbers.add(refNum);
			firstRed = firstRed.add(first.red);
			firstGreen = firstGreen.add(first.green);
			firstBlue = firstBlue.add(first.blue);
			secoundRed = secoundRed.add(secound.red);
			secoundGreen = secoundGreen.add(secound.green);
			secoundBlue = secoundBlue.add(secound.blue);
		}
		
		public virtual SimpleReference[] tryWrite(TextFileWriter w)
		{
			TextFileWriter write = w;
			System.Collections.ArrayList lst = new System.Collections.ArrayList();
			int ile = refNumbers.size();
			lst.Clear();
			
			for (int i = 0; i < ile; i++)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				System.Text.StringBuilder first = new System.Text.StringBuilder();
				System.Text.StringBuilder end = new System.Text.StringBuilder();
				// Each component is divided by 255, so a red of 255 gives 1 and 51 gives 0.2.
				first.Append(TextUtils.roundNumber(firstRed.get(i) / 255) + ' ' + TextUtils.roundNumber(firstGreen.get(i) / 255) + ' ' + TextUtils.roundNumber(firstBlue.get(i) / 255));
				end.Append(TextUtils.roundNumber(secoundRed.get(i) / 255) + ' ' + TextUtils.roundNumber(secoundGreen.get(i) / 255) + ' ' + TextUtils.roundNumber(secoundBlue.get(i) / 255));

				// /N 1.4 is the interpolation exponent, so the blend between C0 and C1 is not
				// linear.
				sb.Append(((int) refNumbers.get(i) + " 0 obj\n")).Append("<<\n").Append("/FunctionType 2\n").Append("/Domain [0 1]\n").Append("/C0 [" + first + "]\n").Append("/C1 [" + end + "]\n")
					.Append("/N 1.4\n").Append(">>\n").Append("endobj\n");

				int tmp = write.write(sb.ToString());
				lst.Add(new SimpleReference((int) refNumbers.get(i), tmp));
			}
			SimpleReference[] ret = (SimpleReference[]) lst.ToArray(typeof(SimpleReference));
		    return ret;
		}
	}
}
