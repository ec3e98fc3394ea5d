/*
 * Converts font point sizes to pixel sizes at a given screen resolution, and uses per-character
 * font metrics to measure text width, ascent and descent in those pixels. Metrics come from a
 * FontMSFunc lookup keyed by font name, bold and italic. Each measuring method first scales the
 * font size through getScaledFontSize, then scales raw metric values by it. All members are static
 * and share no state.
 */
using System;
using com.ms.vjsharp.util;
using seeshell.types;
namespace seeshell
{
	using FontMSFunc = seeshell.intf.FontMSFunc;
	
	namespace helpers
	{
		public class LengthHelperFunc
		{
			public const double DPI = 65536;
			public const double PT_PER_INCH = 72.0;
			public const double PX_PER_INCH = 96.0;
			
			/// <summary>
			/// Multiplies the point size by the resolution, divides by 72 and rounds; for example,
			/// 12 pt at 96 gives round(16.0) = 16.
			/// </summary>
			public static int getScaledFontSize(int fSize, int screenResolution)
			{
				int fontSize = (int) (java.lang.Math.round((double) fSize * screenResolution / PT_PER_INCH));
				return fontSize;
			}
	    
			public static float getTextWidth(System.String txt, SSFont newFont, FontMSFunc fonts, int resolution)
			{
				double lengthTwips = 0;
				FontMSFunc.FontMFunc metric = getMetric(newFont, fonts);
				int scaledSize = getScaledFontSize(Utilities.doubleToInt(newFont.getFontSize()), resolution);
				for (int i = 0; i < txt.Length; i++)
				{
					char c = txt[i];
					double width = metric.getWidth(c);
					double scale = metric.getScale();
					// Each character's advance is rounded on its own before summing, so the total
					// can differ from rounding once; for example, scaledSize 16, width 1000, scale
					// 2048 gives round(7.8125) = 8.
					double advWidth = java.lang.Math.round(scaledSize * width / scale);
					lengthTwips += advWidth;
				}
				// An empty string yields 0, and the sum is converted to an integer before it is
				// returned as a float.
				float w = Utilities.doubleToInt(lengthTwips);
				return w;
			}
			
			private static FontMSFunc.FontMFunc getMetric(SSFont ssF, FontMSFunc fonts)
			{
				return fonts.getFontMetrics(ssF.getFontName(), ssF.getBold(), ssF.getItalic());
			}
			
			public static int getFontAsc(SSFont ssF, FontMSFunc fms, int screenResolution)
			{
				FontMSFunc.FontMFunc ff = getMetric(ssF, fms);
				int fontAsc = ff.getAscent();
	        
				// The raw ascent is multiplied by the pixel font size and then integer-divided by
				// 65536, which drops any fraction.
				fontAsc *= getScaledFontSize(ssF.getFontSize(), screenResolution);
				fontAsc /= 65536;
				return fontAsc;
			}
			public static int getFontDesc(SSFont ssF, FontMSFunc fms, int screenResolution)
			{
				FontMSFunc.FontMFunc ff = getMetric(ssF, fms);
				int fontDesc = ff.getDescent();
	        
				// Uses the same scaling as getFontAsc, so ascent plus descent gives the pixel line
				// height used for list rows.
				fontDesc *= getScaledFontSize(ssF.getFontSize(), screenResolution);
				fontDesc /= 65536;
				return fontDesc;
			}
	        
			public static float scaleCharWidth(float fontSize, float w)
			{
				float result = java.lang.Math.round(fontSize * w / DPI);
				return result;
			}
		}
	}
}
