/*
 * Converts a render-schema page size and orientation into PostScript document units by multiplying
 * by DOCUMENT_DPI and dividing by DPI. It also maps render coordinates onto that page, flipping Y
 * so that it is measured from the bottom edge.
 */
using System;
using RenderDocDim = genrap.renderschema.RenderDocDim;
using zalvoza.ocean.geom;
using ocean.common;

namespace genrap.psgenerator.elements
{
	
	public class PSDocDim
	{
		
		private const double DPI = 65536.0d;
		private const double DOCUMENT_DPI = 72.0d;
		
		private readonly double pageWidth;
		private readonly double pageHeight;
		private readonly bool mp;
		
		private Dim rDocSize;
		
		/// <summary>
		/// The orientation must be portrait or landscape, or the constructor throws. The page size
		/// goes through the Dim overload, which does no rounding, so pageWidth and pageHeight can
		/// keep fractions.
		/// </summary>
		private PSDocDim(RenderDocDim rDim)
		{
			genrap.renderschema.RenderPageOrient orient = rDim.getOrient();
			if (orient.isPortrait())
			{
				mp = true;
			}
			else if (orient.isLandscape())
			{
				mp = false;
			}
			else
			{
				throw Err.err();
			}

			rDocSize = new Dim(rDim.getPageWidth(), rDim.getPageHeight());

			pageWidth = convertToDocDpi(rDocSize).width;
			pageHeight = convertToDocDpi(rDocSize).height;
		}

		public static PSDocDim create(RenderDocDim rDim)
		{
			return new PSDocDim(rDim);
		}

		public virtual bool isPortraitOriented()
		{
			return mp;
		}

		public virtual double getPageHeight()
		{
			return pageHeight;
		}

		public virtual double getPageWidth()
		{
			return pageWidth;
		}

		public static double convertToDocDpi(double value)
		{
			// Rounds up to a whole unit: 65537 gives 72*65537/65536 ≈ 72.001, which is returned as
			// 73.
			double retval = System.Convert.ToDouble(System.Math.Ceiling((DOCUMENT_DPI * value) / (double) DPI));
			
			return retval;
		}

		public static double convertToDocDpiFragments(double value)
		{
			return (DOCUMENT_DPI * value) / (double) DPI;
		}

		public virtual double convXCoord(long x)
		{
			// Scales by the ratio of converted width to raw width, so an x of half the raw width
			// gives half of pageWidth.
			double retVal = pageWidth * x / rDocSize.width;
			
			return retVal;
		}

		public virtual double convHCoord(long y)
		{
			double retVal = pageHeight * y / rDocSize.height;
			return retVal;
		}

		public virtual double convYCoord(long y)
		{
			// Subtracting from pageHeight makes y = 0 land on the top edge of the page.
			return pageHeight - convHCoord(y);
		}

		public static Dim convertToDocDpi(Dim size)
		{
			return new Dim((DOCUMENT_DPI * size.width) / (double) DPI, (DOCUMENT_DPI * size.height) / (double) DPI);
		}
	}
}
