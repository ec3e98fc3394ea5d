/*
 * Holds static Arabic letter tables and builds derived lookup tables from them. SERIES[i] is
 * paired with VALUES[i], and a three-char series holds a context char, the letter, and another
 * context char. isolatedArr picks the series whose two context chars match the requested
 * word-boundary pattern and returns their letters or forms, sorted by letter. The autoGenerate
 * methods turn the finished tables into declaration text, one StringList or IntList chain per
 * table, with characters written in hex form.
 */
using java.lang;
using ocean.common;
using genrap.geom.common;

namespace genrap.geom.layout.translator.ligaturizer
{
	public class ArabicLetterData
	{
		/// <summary>
		/// Context marker meaning the letter touches the start or end of a word.
		/// </summary>
		private const char WORD_BEGIN_OR_END_CHAR = ' ';
		/// <summary>
		/// Context marker meaning the letter has an Arabic letter on that side.
		/// </summary>
		private const char ANY_ARABIC_CHAR = 'A';
		/// <summary>
		/// Parallel to SERIES: VALUES[i] is the form chosen for the context described by SERIES[i].
		/// </summary>
		private static readonly char[] VALUES;
		private static readonly string[] SERIES;
		private static readonly char[] LIGATURES;
		private static readonly char[] FINALS_KEYS;
		private static readonly char[] ISOLATED_KEYS;
		private static readonly char[] BEGIN_KEYS;
		private static readonly char[] MEDIAL_KEYS;
		private static readonly char[] FINALS_VALUES;
		private static readonly char[] ISOLATED_VALUES;
		private static readonly char[] BEGIN_VALUES;
		private static readonly char[] MEDIAL_VALUES;
		private static readonly string[] LIG_KEYS;
		private static readonly char[] LIG_VALUES;
		/// <summary>
		/// Counts matches in a first pass so both arrays get the exact size, and fills them in a
		/// second pass. It then sorts an index array by key and applies that same permutation to
		/// both arrays, so each key stays paired with its value. For example, isoBeg true and
		/// isoEnd false selects series shaped like a space, a letter and 'A'.
		/// </summary>
		private static char[] isolatedArr(bool isoBeg, bool isoEnd, bool keys)
		{
			int count = 0;
			for (int i = 0; i < SERIES.Length; i++)
			{
				string s = SERIES[i];
				GeomErr.ensure(s != null);
				if (isolated(isoBeg, isoEnd, s))
				{
					count++;
				}
			}
			char[] KEYS = new char[count];
			char[] VALUES = new char[count];
			count = 0;
			for (int i = 0; i < SERIES.Length; i++)
			{
				string s = SERIES[i];
				GeomErr.ensure(s != null);
				if (isolated(isoBeg, isoEnd, s))
				{
					// The key is the middle letter; isolated only accepts three-char series, so
					// index 1 always exists here.
					KEYS[count] = s[1];
					VALUES[count] = ArabicLetterData.VALUES[i];
					count++;
				}
			}
			// Indices are sorted instead of the arrays themselves, so one permutation can reorder
			// both KEYS and VALUES.
			Integer[] indices = new Integer[count];
			for (int i = 0; i < count; i++)
			{
				indices[i] = new Integer(i);
			}
			ocean.common.Sorter.sort(indices, new KeysComparator(KEYS));
			order(VALUES, indices);
			order(KEYS, indices);
			return keys ? KEYS : VALUES;
		}
		/// <summary>
		/// Orders indices by the ordinal order of their LIG_KEYS strings, the same ordering that
		/// the CompareOrdinal binary search in LigaturesData expects.
		/// </summary>
		public class LigKeysComparator : FullComparator
		{
			public virtual int compare(object o1, object o2)
			{
				int i1 = ((Integer)o1).intValue();
				int i2 = ((Integer)o2).intValue();
				string s1 = LIG_KEYS[i1];
				string s2 = LIG_KEYS[i2];
				GeomErr.ensure(s1 != null);
				GeomErr.ensure(s2 != null);
				int diff = string.CompareOrdinal(s1, s2);
				return diff;
			}
		}
		/// <summary>
		/// Orders indices by the char value of their keys. Subtracting two chars stays within 0 to
		/// 65535 in size, so the int difference cannot overflow.
		/// </summary>
		public class KeysComparator : FullComparator
		{
			public KeysComparator(char[] KEYS)
			{
				this.KEYS = KEYS;
			}
			public virtual int compare(object o1, object o2)
			{
				int i1 = ((Integer)o1).intValue();
				int i2 = ((Integer)o2).intValue();
				int diff = KEYS[i1] - KEYS[i2];
				return diff;
			}
			public readonly char[] KEYS;
		}
		/// <summary>
		/// Only a three-char series can qualify. Each flag chooses whether its side must be the
		/// word-boundary space (true) or ANY_ARABIC_CHAR (false), and any other context char fails.
		/// For example, with both flags true, a space, a letter and a space passes, but a space, a
		/// letter and 'A' fails.
		/// </summary>
		private static bool isolated(bool isoBegin, bool isoEnd, string serie)
		{
			bool res;
			if (serie.Length != 3)
			{
				res = false;
			}
			else
			{
				char bef = serie[0];
				char aft = serie[serie.Length - 1];
				bool begOk = isoBegin ? bef == WORD_BEGIN_OR_END_CHAR : bef == ANY_ARABIC_CHAR;
				bool endOk = isoEnd ? aft == WORD_BEGIN_OR_END_CHAR : aft == ANY_ARABIC_CHAR;
				res = begOk && endOk;
			}
			return res;
		}
		/// <summary>
		/// Linear scan that returns the first index holding ch, or null when ch is absent.
		/// </summary>
		private static Integer tryGetLowIndex(char[] ARR, char ch)
		{
			Integer pos = null;
			for (int i = 0; i < ARR.Length; i++)
			{
				if (ARR[i] == ch)
				{
					pos = new Integer(i);
					break;
				}
			}
			return pos;
		}
		private static string autoGenerate()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(autoGenerate("StringList LIG_KEYS", LIG_KEYS)).append(autoGenerate("IntList LIG_VALUES", LIG_VALUES)).append(autoGenerate("IntList ISOLATED_KEYS", ISOLATED_KEYS)).append(autoGenerate("IntList ISOLATED_VALUES", ISOLATED_VALUES)).append(autoGenerate("IntList BEGIN_KEYS", BEGIN_KEYS)).append(autoGenerate("IntList BEGIN_VALUES", BEGIN_VALUES)).append(autoGenerate("IntList MEDIAL_KEYS", MEDIAL_KEYS)).append(autoGenerate("IntList MEDIAL_VALUES", MEDIAL_VALUES)).append(autoGenerate("IntList FINALS_KEYS", FINALS_KEYS)).append(autoGenerate("IntList FINALS_VALUES", FINALS_VALUES));
			return sb.ToString();
		}
		/// <summary>
		/// Each string is escaped by getHex and emitted as add("..."); the calls are joined with
		/// dots and the chain ends with ";\n".
		/// </summary>
		private static string autoGenerate(string @string, string[] arr)
		{
			StringBuffer sb = new StringBuffer();
			sb.append("private static final " + @string + "=");
			sb.append("StringList.EMPTY.");
			for (int i = 0; i < arr.Length; i++)
			{
				sb.append("add(\"");
				string s = arr[i];
				GeomErr.ensure(s != null);
				sb.append(getHex(s));
				sb.append("\")");
				if (i < arr.Length - 1)
				{
					sb.append(".");
				}
			}
			sb.append(";\n");
			return sb.ToString();
		}
		/// <summary>
		/// Each char is emitted as 0x followed by at least four hex digits.
		/// </summary>
		private static string autoGenerate(string @string, char[] arr)
		{
			StringBuffer sb = new StringBuffer();
			sb.append("private static final " + @string + "=");
			sb.append("IntList.EMPTY.");
			for (int i = 0; i < arr.Length; i++)
			{
				sb.append("add(");
				sb.append("0x" + getHexInt(arr[i]));
				sb.append(")");
				if (i < arr.Length - 1)
				{
					sb.append(".");
				}
			}
			sb.append(";\n");
			return sb.ToString();
		}
		private static string getHex(string text)
		{
			StringBuffer sb = new StringBuffer();
			for (int i = 0; i < text.Length; i++)
			{
				sb.append(getHexCh(text[i]));
			}
			return sb.ToString();
		}
		private static string getHexCh(char c)
		{
			string s;
			if (c < 256)
			{
				s = "" + c;
			}
			else
			{
				string shex = Integer.toHexString((int)c);
				GeomErr.ensure(shex != null);
				s = "\\u" + toZeros(shex, 4);
			}
			return s;
		}
		private static string getHexInt(int c)
		{
			string shex = Integer.toHexString(c);
			GeomErr.ensure(shex != null);
			return toZeros(shex, 4);
		}
		/// <summary>
		/// Left-pads with '0' until the length reaches zeros; longer strings are returned
		/// unchanged. For example, "644" becomes "0644".
		/// </summary>
		private static string toZeros(string @string, int zeros)
		{
			for (; @string.Length < zeros; )
			{
				@string = "0" + @string;
			}
			return @string;
		}
		/// <summary>
		/// Copies arr first so reads are not overwritten, then sets arr[i] to the old
		/// arr[indeces[i]]. For example, {c,a,b} with indices {1,2,0} becomes {a,b,c}. The char and
		/// string overloads below work the same way.
		/// </summary>
		private static void order(int[] arr, Integer[] indeces)
		{
			int[] m = new int[arr.Length];
			for (int i = 0; i < arr.Length; i++)
			{
				m[i] = arr[i];
			}
			for (int i = 0; i < arr.Length; i++)
			{
				Integer index = indeces[i];
				GeomErr.ensure(index != null);
				arr[i] = m[index.intValue()];
			}
		}
		private static void order(char[] arr, Integer[] indeces)
		{
			char[] m = new char[arr.Length];
			for (int i = 0; i < arr.Length; i++)
			{
				m[i] = arr[i];
			}
			for (int i = 0; i < arr.Length; i++)
			{
				Integer index = indeces[i];
				GeomErr.ensure(index != null);
				arr[i] = m[index.intValue()];
			}
		}
		private static void order(string[] arr, Integer[] indeces)
		{
			string[] m = new string[arr.Length];
			for (int i = 0; i < arr.Length; i++)
			{
				m[i] = arr[i];
			}
			for (int i = 0; i < arr.Length; i++)
			{
				Integer index = indeces[i];
				GeomErr.ensure(index != null);
				arr[i] = m[index.intValue()];
			}
		}
		/// <summary>
		/// Replaces the first and last context chars through convert(char) and keeps the middle
		/// unchanged; serie needs at least two chars.
		/// </summary>
		private static string convert(string serie)
		{
			serie = convert(serie[0]) + serie.Substring(1, serie.Length - 2) + convert(serie[serie.Length - 1]);
			return serie;
		}
		/// <summary>
		/// ANY_ARABIC_CHAR becomes the Arabic letter in the literal, and any other char becomes a
		/// space.
		/// </summary>
		private static char convert(char c)
		{
			char retChar;
			if (c == ANY_ARABIC_CHAR)
			{
				retChar = 'ئ';
			}
			else
			{
				retChar = WORD_BEGIN_OR_END_CHAR;
			}
			return retChar;
		}
	}
}
