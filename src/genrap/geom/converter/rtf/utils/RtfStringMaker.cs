using ocean.common;
using System;
using System.Text;
namespace genrap.geom.converter.rtf.utils
{
	
	public partial class RtfStringMaker
	{
		private const string DEFAULT_ASCII_CHAR = "?";

		public static string stringConverter(string text)
		{
			return RtfStringMaker.escapeIllegalCharacter(text);
		}

		private static string escapeIllegalCharacter(string text)
		{
			StringBuilder a = new StringBuilder();
			int b;
			for (b = 0; b < text.Length; b++)
			{
				if (text[b] == '{') {
					a.Append("\\{");
				} else if (text[b] == '}') {
					a.Append("\\}");
				} else if (text[b] == '\\') {
					a.Append("\\\\");
				} else {
					a.Append(text[b]);
				}
			}
			// Escaping runs first so that the backslashes written by makeUnicodeText are not
			// doubled.
			return RtfStringMaker.makeUnicodeText(a.ToString());
		}

		private static int changeIfNegative(int firstByte)
		{
			if (firstByte < 0)
			{
				// Maps a signed byte to 0..255: -1 gives 255 and -2 gives 254.
				firstByte = (256 - Math.Abs(firstByte));
			}
			int a = firstByte;
			return a;
		}

		/// <summary>
		/// The value of an RTF \u control word: the character code as a signed 16-bit number, so
		/// codes above 32767 come out negative (for example FF FD gives -3).
		/// </summary>
		private static int makeUnicodeValue(int highByte, int lowByte)
		{
			int code = highByte * 256 + lowByte;
			if (code > 32767)
			{
				code -= 65536;
			}
			return code;
		}

		private static string makeUnicodeText(string textToBuild)
		{
			StringBuilder a = new StringBuilder();
			int[] b = RtfStringMaker.tryGetUnicode(textToBuild);
			int c;
			int d;
			int e;
			string f;
			if (b == null)
			{
				f = textToBuild;
			}
			else
			{
				for (c = 0; c < textToBuild.Length; c++)
				{
					d = b[2 * c];
					e = b[2 * c + 1];
					if (d != 0 || (d == 0 && e > 127))
					{
						a.Append("\\");
						a.Append("u");
						a.Append(makeUnicodeValue(d, e));
						a.Append("*");
					}
					else
					{
						a.Append(textToBuild[c]);
					}
				}
				f = a.ToString();
			}
			return f;
		}

		public static string makeAsciiText(string textToBuild)
		{
			StringBuilder a = new StringBuilder();
			int[] b = RtfStringMaker.tryGetUnicode(textToBuild);
			int c;
			int d;
			int e;
			string f;
			if (b == null)
			{
				f = textToBuild;
			}
			else
			{
				for (c = 0; c < textToBuild.Length; c++)
				{
					d = b[2 * c];
					e = b[2 * c + 1];
					if (d != 0 || (d == 0 && e > 127))
					{
						a.Append("?");
					}
					else
					{
						a.Append(textToBuild[c]);
					}
				}
				f = a.ToString();
			}
			return f;
		}

		private static int[] tryGetUnicode(string text)
		{
			sbyte[] bytes;
			int[] codes;
			int highIndex;
			int lowIndex;
			int index;
			int highByte;
			int lowByte;

			bytes = UnicodeBytesGetter.tryGetBytes(text);
			int[] result;
			if (bytes == null) {
				result = null;
			} else {
				codes = new int[bytes.Length];
				// -1,-2 is the FF FE little-endian byte-order mark and -2,-1 is the FE FF
				// big-endian one; both cases skip the two mark bytes, and otherwise little-endian
				// order from offset 0 is assumed.
				if (bytes[0] == -1 && bytes[1] == -2) {
					highIndex = 3;
					lowIndex = 2;
				} else if (bytes[0] == -2 && bytes[1] == -1) {
					highIndex = 2;
					lowIndex = 3;
				} else {
					highIndex = 1;
					lowIndex = 0;
				}
				for (index = 0; index < text.Length; index++) {
					highByte = bytes[2 * index + highIndex];
					lowByte = bytes[2 * index + lowIndex];
					highByte = changeIfNegative(highByte);
					lowByte = changeIfNegative(lowByte);
					// Stores two entries per character, the high byte first and then the low byte.
					codes[2 * index] = highByte;
					codes[2 * index + 1] = lowByte;
				}
				result = codes;
			}
			return result;
		}
	}
}
