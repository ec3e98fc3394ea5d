// RTF character sets: charset and code page numbers to the importer's charset index, and bytes
// of a charset (\'hh) or \uN values to Unicode text.
using genrap.rtfimporter.intf;

namespace genrap.rtfimporter.impl
{
	public class CharacterSetsHelper
	{
		// Indexes 0..3 are the document charsets \pc, \pca, \mac and \ansi; other charsets use
		// their Windows code page number as index.
		public const int PC = 0;
		public const int PCA = 1;
		public const int MAC = 2;
		public const int ANSI = 3;
		/// <summary>
		/// Symbol fonts: bytes are the font's own codes and are kept as they are.
		/// </summary>
		public const int SYMBOL = 4;
		/// <summary>
		/// Arabic (code page 1256), decoded by the host's ExtendedCharDecoder.
		/// </summary>
		public const int ARABIC = 1000;

		/// <summary>
		/// Index for \ansicpgN.
		/// </summary>
		public static int charsetCodePageToIndex(int codePage)
		{
			switch (codePage)
			{
				case 437: return PC;
				case 850: return PCA;
				case 10000: return MAC;
				case 1252: return ANSI;
				case 1256: return ARABIC;
				default: return codePage > 0 ? codePage : ANSI;
			}
		}

		/// <summary>
		/// Index for a font table's \fcharsetN.
		/// </summary>
		public static int charsetFontToIndex(int fcharset)
		{
			switch (fcharset)
			{
				case 0: return ANSI;
				case 1: return ANSI;
				case 2: return SYMBOL;
				case 77: return MAC;
				case 128: return 932;
				case 129: return 949;
				case 130: return 1361;
				case 134: return 936;
				case 136: return 950;
				case 161: return 1253;
				case 162: return 1254;
				case 163: return 1258;
				case 177: return 1255;
				case 178: return ARABIC;
				case 179: return ARABIC;
				case 180: return ARABIC;
				case 186: return 1257;
				case 204: return 1251;
				case 222: return 874;
				case 238: return 1250;
				case 254: return PC;
				case 255: return PCA;
				default: return ANSI;
			}
		}

		private static int indexToCodePage(int charsetIndex)
		{
			switch (charsetIndex)
			{
				case PC: return 437;
				case PCA: return 850;
				case MAC: return 10000;
				case ANSI: return 1252;
				default: return charsetIndex;
			}
		}

		/// <summary>
		/// Unicode code point of byte b in the charset; '?' when it cannot be decoded.
		/// </summary>
		public static int AnsiToUnicode(int charsetIndex, int b, ExtendedCharDecoder decoder)
		{
			b &= 0xFF;
			if (charsetIndex == SYMBOL)
			{
				return b;
			}
			if (charsetIndex == ARABIC)
			{
				return decoder != null ? decoder.decode(b, charsetIndex) : '?';
			}
			if (b < 0x80 && charsetIndex != MAC)
			{
				return b;
			}
			try
			{
				System.Text.Encoding enc = System.Text.Encoding.GetEncoding(indexToCodePage(charsetIndex));
				string s = enc.GetString(new byte[] {(byte) b});
				return s.Length > 0 ? s[0] : '?';
			}
			catch (System.Exception)
			{
				return '?';
			}
		}

		/// <summary>
		/// Text of one character; \uN gives negative values for code points above 32767, which
		/// count from 65536.
		/// </summary>
		public static string getUnicodeChar(int code)
		{
			if (code < 0)
			{
				code += 65536;
			}
			if (code > 0x10FFFF || (code >= 0xD800 && code <= 0xDFFF))
			{
				return ((char) code).ToString();
			}
			return char.ConvertFromUtf32(code);
		}
	}
}
