// genrap.geom.layout.bidi.TextDirector: the visual order of a line's tokens from their bidi levels (Unicode bidi rule L2).
using genrap.geom.geom_doc;
using genrap.geom.layout.types;
using genrap.reportschema.document;

namespace genrap.geom.layout.bidi
{
	public class TextDirector
	{
		/// <summary>
		/// From the highest level down to the lowest odd level, every run of tokens at that level
		/// or above is reversed. A right-to-left paragraph's line is then handed on from its right
		/// end, as the layout (tokens.getX) mirrors its positions within the line width.
		/// </summary>
		public static Tokens order(TokensWithLevel tokensWithLevel, RSDirection parDir)
		{
			int n = tokensWithLevel.size();
			Token[] tokens = new Token[n];
			int[] levels = new int[n];
			int highest = 0;
			int lowestOdd = int.MaxValue;
			for (int i = 0; i < n; i++)
			{
				TokenWithLevel t = tokensWithLevel.get(i);
				tokens[i] = t.getToken();
				levels[i] = t.getLevel();
				if (levels[i] > highest) highest = levels[i];
				if ((levels[i] & 1) == 1 && levels[i] < lowestOdd) lowestOdd = levels[i];
			}
			for (int level = highest; level >= lowestOdd; level--)
			{
				int i = 0;
				while (i < n)
				{
					if (levels[i] >= level)
					{
						int start = i;
						while (i < n && levels[i] >= level) i++;
						reverse(tokens, levels, start, i - 1);
					}
					else
					{
						i++;
					}
				}
			}
			Tokens result = new Tokens();
			for (int i = 0; i < n; i++)
			{
				result = result.add(tokens[parDir.isRightToLeft() ? n - 1 - i : i]);
			}
			return result;
		}

		/// <summary>
		/// Odd levels run right to left, even ones left to right.
		/// </summary>
		public static RSDirection getCharsDir(sbyte level)
		{
			return ((level & 1) == 1) ? RSDirection.createRightToLeft() : RSDirection.createLeftToRight();
		}

		private static void reverse(Token[] tokens, int[] levels, int from, int to)
		{
			while (from < to)
			{
				Token t = tokens[from]; tokens[from] = tokens[to]; tokens[to] = t;
				int l = levels[from]; levels[from] = levels[to]; levels[to] = l;
				from++;
				to--;
			}
		}
	}
}
