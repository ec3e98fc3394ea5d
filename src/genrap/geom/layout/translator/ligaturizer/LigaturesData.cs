/*
 * Finds the ligature char for a letter sequence. LIG_KEYS is binary-searched in ordinal order, and
 * the matching index selects a code point from the parallel LIG_VALUES. If nothing matches, the
 * result is null.
 */
using java.lang;
using genrap.geom.common;
using genrap.geom.arrays.types;

namespace genrap.geom.layout.translator.ligaturizer
{
	public class LigaturesData
	{
		private static Character tryGetProperty(StringList KEYS, IntList VALS, string pattern)
		{
			Integer i = tryGetIndex(KEYS, pattern);
			return i != null ? new Character((char) VALS.get(i.intValue())) : null;
		}
		public static Character tryGetLigature(string str)
		{
			return tryGetProperty(LIG_KEYS, LIG_VALUES, str);
		}
		/// <summary>
		/// The search relies on arr being in ascending ordinal order. On a match it keeps searching
		/// to the right, so with duplicate keys it returns the last matching index.
		/// </summary>
		private static Integer tryGetIndex(StringList arr, string ch)
		{
			int f = 0, l = arr.size() - 1;
			Integer pos = null;
			while (f <= l)
			{
				int c = (f + l)/2;
				int cmpRes = string.CompareOrdinal(ch, arr.get(c));
				if (cmpRes < 0)
					l = c - 1;
				else if (cmpRes > 0)
					f = c + 1;
				else
				{
					f = c + 1;
					pos = new Integer(c);
				}
			}
			return pos;
		}
		/// <summary>
		/// Listed in ascending ordinal order for tryGetIndex; entry i maps to entry i of
		/// LIG_VALUES.
		/// </summary>
		private static readonly StringList LIG_KEYS = StringList.EMPTY.add("\uFEDF\uFE82").add("\uFEDF\uFE84").add("\uFEDF\uFE88").add("\uFEDF\uFE8E").add("\uFEE0\uFE82").add("\uFEE0\uFE84").add("\uFEE0\uFE88").add("\uFEE0\uFE8E");
		private static readonly IntList LIG_VALUES = IntList.EMPTY.add(0xFEF5).add(0xFEF7).add(0xFEF9).add(0xFEFB).add(0xFEF6).add(0xFEF8).add(0xFEFA).add(0xFEFC);
	}
}
