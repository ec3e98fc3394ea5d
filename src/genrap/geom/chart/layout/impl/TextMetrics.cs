/*
 * Measures chart text from per-character font metrics. The font size is converted to logical
 * pixels, and metrics are looked up by font name, bold and italic. Each character's metric width
 * is scaled by font size over the metric scale and then widened by the font's density. The
 * single-line measure and the line-break search sum the same per-character widths, so they agree
 * on where text overflows.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using genrap.geom.chart.layout.impl.types;
using genrap.geom.chart.types;
using genrap.geom.fontms;
using genrap.reportschema.document;

using ocean.common;

using JavaRoot = com.ms.vjsharp.lang.ThreadRootImpl;

namespace genrap.geom.chart.layout.impl
{

	public class TextMetrics
	{
		private readonly FontMS fms;

		public TextMetrics(FontMS fms)
		{
			this.fms = fms;
		}
	

		/// <summary>
		/// Sizes of zero or below fail Err.ensure. Otherwise the font returned by setFontSize
		/// carries fs as a point length.
		/// </summary>
		public static RSFont changeFontSize(RSFont font, double fs)
		{
			Err.ensure(fs > 0d);

			return font.setFontSize(genrap.reportschema.@base.LengthHelper.createPt(fs));
		}

		/// <summary>
		/// Point size in whole points, while the rest of this class works in logical pixels.
		/// </summary>
		public static long getPtFontSize(RSFont style)
		{
			return genrap.reportschema.@base.LengthHelper.calcPt(style.getFontSize());
		}

		public static long getLogPxFontSize(RSFont style)
		{
			return getFontSize(style);
		}

		private static long getFontSize(RSFont style)
		{
			return genrap.reportschema.@base.LengthHelper.calcLogPx(style.getFontSize());
		}
		
		/// <summary>
		/// Density, also in logical pixels, is added to every character's width as extra spacing.
		/// </summary>
		private long getDensity(RSFont style)
		{
			return genrap.reportschema.@base.LengthHelper.calcLogPx(style.getDensity());
		}

		/// <summary>
		/// Tekst jednoliniowy
		/// </summary>
		public virtual Measure getTextMeasure(String text, RSFont style)
		{
			long fontSize = getFontSize(style);
			long density = getDensity(style);
			FontMS.FontM fm = getFontMetrics(style);
			int scale = fm.getScale();

			long ascent = fm.getAscent();
			long h = fm.getAscent() + fm.getDescent();
			long w = getWidth(fm, text, fontSize, density);
		
			return Measure.create(TextMetrics.scale(ascent, fontSize, scale), w, TextMetrics.scale(h, fontSize, scale));
		}
		
		private FontMS.FontM getFontMetrics(RSFont style)
		{
			String fontName = style.getFontName();
			bool bold = style.getBold();
			bool italic = style.getItalic();
	
			return fms.getFontMetrics(fontName, bold, italic);
		}

		
		/// <summary>
		/// Multiplying before dividing keeps precision. A width of 600 units at size 12 with scale
		/// 1000 gives 7200 / 1000 = 7, with the fraction truncated.
		/// </summary>
		private static long scale(long value, long fontSize, int scale)
		{
			return value * fontSize / scale;
		}


		/// <summary>
		/// protected by ocean prφbuje zawinaφ od fromIx do width zwraca indeks ostatniego znaku ktσry zawija siؙ do width,
		/// znak jest nie wliczany 
		/// </summary>
		public virtual int getTextBreakIx(String text, int fromIx, RSFont style, long width)
		{
			long fontSize = getFontSize(style);
			long density = getDensity(style);
			FontMS.FontM fm = getFontMetrics(style);

			long currentWidth = 0;
			for (int i = fromIx; i < StringImpl.length(text); i++)
			{
				
				long charWidth = getWidth(fm, StringImpl.charAt(text, i), fontSize, density);
				currentWidth += charWidth;
				if (currentWidth > width)
				{
					return i;
				}
			}
			return StringImpl.length(text);
		}

		/// <summary>
		/// Each character's width is truncated separately before summing, so a string can measure
		/// slightly narrower than its unrounded width.
		/// </summary>
		private static long getWidth(FontMS.FontM fm, String text, long fontSize, long density)
		{
			long w = 0;
			for (int i = 0, n = StringImpl.length(text); i < n; i++)
			{
				w += getWidth(fm, StringImpl.charAt(text, i), fontSize, density);
			}
			return w;
		}

		private static long getWidth(FontMS.FontM fm, char ch, long fontSize, long density)
		{
			long w = scale(fm.getWidth(ch), fontSize, fm.getScale()) + density;
			// A negative density larger than a character's scaled width would fail this check.
			Err.ensure(w >= 0);
			return w;
		}

		/**(generated from Java source)*/
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}

		/**(generated from Java source)*/
		[JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

	}
}
