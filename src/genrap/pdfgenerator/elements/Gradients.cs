/*
 * Records the box of each gradient and reserves its object number, then writes the gradients as
 * Gradient objects once the matching function references exist. Parallel NumberArrays keep number
 * and box aligned by insertion index. addRefNumber returns the reserved number so a caller can
 * refer to the shading before it is written.
 */
using ocean.common;

using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;
using genrap.renderschema;

namespace genrap.pdfgenerator.elements
{
	public class Gradients
	{
		readonly Monitor lock1;
	    private readonly RefNumberGenerator refNumGen;
		private NumberArray refNumbers;
		private NumberArray x;
		private NumberArray y;
		private NumberArray w;
		private NumberArray h;

	    public Gradients(RefNumberGenerator refNumGen)
		{
			lock1 = new Monitor();
			refNumbers = new NumberArray();
			x = new NumberArray();
			y = new NumberArray();
			w = new NumberArray();
			h = new NumberArray();
	        this.refNumGen = refNumGen;
			refNumbers = NumberArray.EMPTY;
		}

		public virtual int addRefNumber(double xc, double yc, double wc, double hc)
		{
            int refNum = refNumGen.getRefNumber();
            refNumbers = refNumbers.add(refNum);

			x = x.add(xc);
			y = y.add(yc);
			w = w.add(wc);
			h = h.add(hc);
		    return refNum;
		}

		public virtual SimpleReference[] tryWrite(TextFileWriter write, SimpleReference[] funcRefsOrNull)
		{
			TextFileWriter writer = write;
			if (funcRefsOrNull == null)
				return null;
			double xd = 0;
			double yd = 0;
			double wd = 0;
			double hd = 0;
			System.Collections.ArrayList lst = new System.Collections.ArrayList();
			lst.Clear();
			// The loop runs over the function references, not the recorded gradients, so function
			// i is tied to gradient i. A null entry returns null for the whole call, even after
			// earlier gradients have already been written.
			for (int i = 0; i < funcRefsOrNull.Length; i++)
			{
				xd = x.get(i); yd = y.get(i); wd = w.get(i); hd = h.get(i);
				SimpleReference funcRef = funcRefsOrNull[i];
				if (funcRef == null)
					return null;
				int refn = (int) refNumbers.get(i);
				int funrefn = funcRef.getRefNumber();
				Gradient g = new Gradient(refn, funrefn, xd, yd, wd, hd);
				lst.Add(g.write(writer));
			}
			SimpleReference[] ret = (SimpleReference[]) lst.ToArray(typeof(SimpleReference));
		    return ret;
		}
	}
}
