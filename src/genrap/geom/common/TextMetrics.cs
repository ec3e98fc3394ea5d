/*
 * Measures text with font metrics that FontMS looks up by font name, bold and italic. Font size
 * and density go through LengthHelper.calcLogPx. Each raw metric is multiplied by the font size
 * and divided by the metrics' scale, and each character's width gets the density added. A string's
 * width is therefore the sum of its character widths, which keeps widths, measures and break
 * indices consistent.
 */
using genrap.geom.fontms;
using genrap.geom.geom_doc;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using FontM = genrap.geom.fontms.FontMS.FontM;

namespace genrap.geom.common
{
	public class TextMetrics {
		private const string DEFAULT_FONT_NAME = "Arial";

		private readonly FontMS fms;

		public TextMetrics(FontMS fms) {
			this.fms = fms;
		}

		public virtual FontMS getFontMS() {
			return fms;
		}

		public virtual string getDefaultFontName() {
			return DEFAULT_FONT_NAME;
		}

		public virtual long getTextWidth(string text, RSFont style) {
			long fontSize=getFontSize(style);
			long density=getDensity(style);
			FontM fm=getFontMetrics(style);
			long width=getWidth(fm, text, fontSize, density);
			return width;
		}

		private long getFontSize(RSFont style) {
			long size = LengthHelper.calcLogPx(style.getFontSize());
			return size;
		}

		private long getDensity(RSFont style) {
			long density = LengthHelper.calcLogPx(style.getDensity());
			return density;
		}

		public virtual Measure getTextMeasure(string text, RSFont style) {
			long fontSize=getFontSize(style);
			long density=getDensity(style);
			FontM fm=getFontMetrics(style);
			int scale=fm.getScale();
			long asc=fm.getAscent();
			long height=fm.getAscent() + fm.getDescent();
			long width=getWidth(fm, text, fontSize, density);
			// Ascent and ascent plus descent are scaled like widths, while width already includes
			// density for each character.
			Measure measure=Measure.create(TextMetrics.scale(asc, fontSize, scale), width, TextMetrics.scale(height, fontSize, scale));
			return measure;
		}

		private FontM getFontMetrics(RSFont style) {
			string name=style.getFontName();
			bool bold=style.getBold();
			bool italic=style.getItalic();
			FontM fm=fms.getFontMetrics(name, bold, italic);
			return fm;
		}

		/// <summary>
		/// Multiplying before dividing keeps precision, and the long division truncates: metric
		/// 500, font size 12 and scale 1000 give 6.
		/// </summary>
		private static long scale(long value, long fontSize, int scale) {
			return value * fontSize / scale;
		}

		/// <summary>
		/// Returns the index of the first character that no longer fits. With width 10 and
		/// characters of width 4, the sums 4, 8 and 12 give fromIx + 2. If all characters fit,
		/// text.Length is returned.
		/// </summary>
		public virtual int getTextBreakIx(string text, int fromIx, RSFont style, long width) {
			long fontSize=getFontSize(style);
			long density=getDensity(style);
			FontM fm=getFontMetrics(style);
			long sum=0;
			for( int i=fromIx; i < text.Length; i++ ) {
				long cw=getWidth(fm, text[i], fontSize, density);
				sum=sum + cw;
				if( sum > width ) {
					return i;
				}
			}
			return text.Length;
		}

		private static long getWidth(FontM fm, string text, long fontSize, long density) {
			long result=0;
			for( int i=0, n=text.Length; i < n; i++ ) {
				result=result + getWidth(fm, text[i], fontSize, density);
			}
			return result;
		}

		public virtual bool canDisplay(RSFont style, char ch) {
			FontM fm=getFontMetrics(style);
			return fm.canDisplay(ch);
		}

		private static long getWidth(FontM fm, char ch, long fontSize, long density) {
			// A negative density can make the width negative; that case is reported as
			// inconsistent data before ensure checks it.
			long width = scale(fm.getWidth(ch), fontSize, fm.getScale()) + density;
			if( width < 0 ) {
				GeomErr.inconsistentData(new java.lang.StringBuffer().append("TextMetrics.getWidth() width=").append(width).append(" ch=").append(ch).append(" font=").append(fm.getFontName()).ToString());
			}
			GeomErr.ensure(width >= 0);
			return width;
		}

		/// <summary>
		/// Checks the raw, unscaled metrics: the space width must be at least zero and ascent plus
		/// descent must be positive.
		/// </summary>
		public virtual bool isCorrectFont(RSFont style) {
			FontM fm=getFontMetrics(style);
			if( getWidth(fm) >= 0 && getHeight(fm) > 0 ) {
				return true;
			} else {
				return false;
			}
		}

		private int getHeight(FontM fm) {
			int height=fm.getAscent() + fm.getDescent();
			return height;
		}

		private static long getWidth(FontM fm) {
			int width=fm.getWidth(' ');
			return width;
		}

	}
}
