/*
 * Compares strings character by character in a case-insensitive order where each accented letter
 * sorts right after its base letter. The three letter tables are aligned by position, so an index
 * found in either the lowercase or the uppercase table picks the base letter from NO_OGONKI.
 */
using ocean.common;

namespace genrap.odl.impl.utils
{
	public class CollatorPolish
	{
		private const string POLISH_LETTERS = "ąćęłńóśżź";

		private const string UPCASE_POLISH = "ĄĆĘŁŃÓŚŻŹ";

		private const string NO_OGONKI = "acelnoszz";

		public static int cmpStringPolish(string s1, string s2)
		{
			// A string that is a prefix of the other sorts first: "ab" against "abc" reaches i ==
			// 2 == s1.Length and returns -1.
			for (int i = 0, n = MathHelper.max(s1.Length, s2.Length); i < n; i++)
			{
				if (i == s1.Length)
				{
					return -1;
				}
				if (i == s2.Length)
				{
					return 1;
				}
				int d = cmpCharPolish(s1[i], s2[i]);
				if (d != 0)
				{
					return d;
				}
			}
			return 0;
		}

		private static int cmpCharPolish(char c1, char c2)
		{
			int ogon1 = indexOf(c1);
			int ogon2 = indexOf(c2);
			bool hasOgon1 = ogon1 != -1;
			bool hasOgon2 = ogon2 != -1;
			if (!hasOgon1 && !hasOgon2)
			{
				c1 = StringHelper.toLowerCase(c1);
				c2 = StringHelper.toLowerCase(c2);
				return c1 < c2 ? -1 : c1 <= c2 ? 0 : 1;
			}
			// Ties on the base letter are broken by rank: 0 for a plain letter, 1 for an accented
			// one, and 2 for the two code points tested here. So 'a' sorts before 'ą', which sorts
			// before 'b'.
			int koff1 = (hasOgon1 ? (c1 == 379 || c1 == 380 ? 2 : 1) : 0);
			int koff2 = (hasOgon2 ? (c2 == 379 || c2 == 380 ? 2 : 1) : 0);
			if (hasOgon1)
			{
				c1 = NO_OGONKI[ogon1];
			}
			else
			{
				c1 = StringHelper.toLowerCase(c1);
			}
			if (hasOgon2)
			{
				c2 = NO_OGONKI[ogon2];
			}
			else
			{
				c2 = StringHelper.toLowerCase(c2);
			}
			if (c1 < c2)
			{
				return -1;
			}
			else if (c1 > c2)
			{
				return 1;
			}
			else if (koff1 < koff2)
			{
				return -1;
			}
			else
			{
				return koff1 <= koff2 ? 0 : 1;
			}
		}

		private static int indexOf(char c)
		{
			int @as = StringHelper.indexOf(c, POLISH_LETTERS);
			return @as != -1 ? @as : StringHelper.indexOf(c, UPCASE_POLISH);
		}
	}
}
