/*
 * Walks a shaped string from left to right. At each position it tries a three-letter and then a
 * two-letter ligature that the font can display; otherwise it keeps one letter. Each chosen char
 * is mirrored when BidiMirroring gives a mirror, then added to the helper with the number of
 * source letters it covers as its weight. For example, a two-letter ligature found at i=0 gets
 * weight 2, and the walk moves on to i=2.
 */
using java.lang;
using ocean.common;
using genrap.geom.layout.types;

namespace genrap.geom.layout.translator.ligaturizer
{
	public class TextWeighter
	{
		public static WeightTextArray weight(string a, genrap.geom.fontms.FontMS.FontM tm)
		{
			WeightTextArrayHelper arrHelper = new WeightTextArrayHelper();
			int i = 0;
			while (i < a.Length)
			{
				// 3 letters
				int len = 3;
				Character aOrNull = tryWeight(a, len, i, tm);
				if (aOrNull == null)
				{
					// 2 letters
					len += -1;
					Character aOrNull2 = tryWeight(a, len, i, tm);
					if (aOrNull2 == null)
					{
						// 1 letter
						len += -1;
						aOrNull = new Character(a[i]);
					}
					else
						aOrNull = aOrNull2;
				}
				char abc = aOrNull.charValue();
				abc = mirror(abc);
				arrHelper.addChar(abc, len);
				i += len;
			}
			return arrHelper.getArray();
		}
		private static Character tryWeight(string a, int len, int i, genrap.geom.fontms.FontMS.FontM tm)
		{
			// Near the end of the string the longer lengths do not fit, so only shorter ones are
			// tried.
			if (len + i > a.Length)
				return null;
			
			string str = a.Substring(i, (i + len) - (i));
			Character ligOrNull = LigaturesData.tryGetLigature(str);
			// A ligature the font cannot display counts as no match, so the caller falls back to
			// fewer letters.
			return ligOrNull == null? null : tryDisplay(tm, ligOrNull.charValue());
		}
		private static Character tryDisplay(genrap.geom.fontms.FontMS.FontM tm, char ch)
		{
			Character ret;
			if (!tm.canDisplay(ch))
				ret = null;
			else
				ret = new Character(ch);
			return ret;
		}
		private static char mirror(char c)
		{
			Character aOrNull = BidiMirroring.tryGetMirror(c);
			if (aOrNull != null)
			{
				c = aOrNull.charValue();
			}
			return c;
		}
	}
}
