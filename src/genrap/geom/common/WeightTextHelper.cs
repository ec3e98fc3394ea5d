/*
 * Handles weighted text, where each displayed character counts as weight units. Widths and break
 * indices are computed on the text with each character repeated weight times, so positions are in
 * those units. substring divides them back to character indices.
 */
using genrap.geom.geom_doc;
using genrap.reportschema.document;

namespace genrap.geom.common
{
	public class WeightTextHelper {
		public static int getRSLength(WeightText r) {
			return r.getWeight() * r.getText().Length;
		}

		public static int getDisplayedLength(WeightText r) {
			return r.getText().Length;
		}

		public static long getSubstringWidth(WeightText r, int pos, TextMetrics tm, RSFont font) {
			// Example: "ab" with weight 3 expands to "aaabbb"; pos 4 measures "aaab" and divides
			// that width by 3.
			return tm.getTextWidth(nTimes(r.getText(), r.getWeight()).Substring(0, pos), font) / r.getWeight();
		}

		private static string nTimes(string ch, int n) {
			java.lang.StringBuffer sb=new java.lang.StringBuffer();
			for( int j=0; j < ch.Length; j++ ) {
				for( int i=0; i < n; i++ ) {
					sb=sb.append(ch[j]);
				}
			}
			return sb.ToString();
		}

		public static int getTextBreakIx(WeightText r, int fromIx, RSFont style, long width, TextMetrics tm) {
			return tm.getTextBreakIx(nTimes(r.getText(), r.getWeight()), fromIx, style, width * r.getWeight());
		}

		public static Measure getTextMeasure(WeightText r, RSFont font, TextMetrics tm) {
			return tm.getTextMeasure(r.getText(), font);
		}

		/// <summary>
		/// The divisions truncate: with weight 3, indices 4 and 7 become 1 and 2, which selects one
		/// character.
		/// </summary>
		public static WeightText substring(WeightText r, int startIndex, int endIndex) {
			int begin = startIndex / r.getWeight();
			int end = endIndex / r.getWeight();
			return WeightText.create(r.getText().Substring(begin, end - begin), r.getWeight());
		}

		public static int getUndividedCharsNumber(WeightText r) {
			return r.getWeight();
		}

		public static WeightText createChars(string text) {
			return WeightText.create(text, 1);
		}

		public static string getDisplayText(WeightText r) {
			return r.getText();
		}

	}
}
