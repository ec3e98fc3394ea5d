using java.lang;
using genrap.geom.common;
using ocean.common;

namespace genrap.geom.layout.translator.ligaturizer
{
	public class BidiMirroring
	{
		/// <summary>
		/// Returns null when the character has no mirror. KEYS must be sorted ascending and
		/// parallel to VALUES.
		/// </summary>
		public static Character tryGetMirror(char ch)
		{
			int indexMin = 0, indexMax = VALUES.Length - 1;
			GeomErr.ensure(VALUES.Length == KEYS.Length);
			Integer val = tryGetMirrorIndex(ch, indexMin, indexMax);
			return val != null ? new Character(VALUES[val.intValue()]) : null;
		}
		/// <summary>
		/// On a match the search keeps going right, so with duplicate keys the last matching index
		/// wins.
		/// </summary>
		private static Integer tryGetMirrorIndex(char ch, int indexMin, int indexMax)
		{
			Integer mirrorIndex = null;
			while (indexMin <= indexMax)
			{
				int middle = (indexMin + indexMax)/2;
				int compare = ch - KEYS[middle];
				if (compare < 0)
					indexMax = middle - 1;
				else if (compare > 0)
					indexMin = middle + 1;
				else
				{
					indexMin = middle + 1;
					mirrorIndex = new Integer(middle);
				}
			}
			return mirrorIndex;
		}
		private static readonly char[] KEYS;
		private static readonly char[] VALUES;
	}
}
