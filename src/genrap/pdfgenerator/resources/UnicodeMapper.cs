// Type 1 font encoding map: Unicode code point to PostScript glyph name (or, for a transitory
// mapper, to the font's own character code, which the AFM file turns into a name).
namespace genrap.pdfgenerator.resources
{
	public class UnicodeMapper
	{
		/// <summary>
		/// Lines "unicode glyphname" (hex code point, then the name).
		/// </summary>
		public const int NAME_MAPPER = 0;
		/// <summary>
		/// Lines "unicode code" (both hex): the code is the font's character code, e.g. for the
		/// Symbol font, whose glyph names come from its AFM.
		/// </summary>
		public const int TRANSITORY_MAPPER = 1;
		/// <summary>
		/// No table: the code point is the font's character code (ZapfDingbats).
		/// </summary>
		public const int IDENTITY_MAPPER = 2;

		private readonly int type;
		private readonly System.Collections.Generic.Dictionary<int, string> names;
		private readonly System.Collections.Generic.Dictionary<int, int> codes;

		private UnicodeMapper(int type)
		{
			this.type = type;
			names = new System.Collections.Generic.Dictionary<int, string>();
			codes = new System.Collections.Generic.Dictionary<int, int>();
		}

		/// <summary>
		/// Reads a mapping file of the given type; returns null when the stream is null.
		/// Empty lines and lines starting with '#' are skipped; fields are separated by spaces,
		/// tabs or ';'.
		/// </summary>
		public static UnicodeMapper create(java.io.InputStream istrOrNull, int type)
		{
			if (istrOrNull == null)
				return null;
			UnicodeMapper result = new UnicodeMapper(type);
			foreach (string line in readLines(istrOrNull))
			{
				string[] fields = splitFields(line);
				if (fields.Length < 2)
					continue;
				int uCode;
				if (!tryParseHex(fields[0], out uCode))
					continue;
				if (type == TRANSITORY_MAPPER)
				{
					int code;
					if (tryParseHex(fields[1], out code) && !result.codes.ContainsKey(uCode))
						result.codes[uCode] = code;
				}
				else if (!result.names.ContainsKey(uCode))
				{
					result.names[uCode] = fields[1];
				}
			}
			return result;
		}

		/// <summary>
		/// Standard Latin text fonts: the glyph list file (Config.FN_UNICODE_GLYPH_STANDARD,
		/// lines "0041;A;LATIN CAPITAL LETTER A") when it is among the resources, otherwise the
		/// built-in names of ASCII, the Windows Latin-1 set and the Central European letters.
		/// </summary>
		public static UnicodeMapper createStandard()
		{
			UnicodeMapper fromFile = create(Resources.tryGetInputStream(Config.FN_UNICODE_GLYPH_STANDARD), NAME_MAPPER);
			if (fromFile != null && fromFile.names.Count > 0)
				return fromFile;
			UnicodeMapper result = new UnicodeMapper(NAME_MAPPER);
			for (int i = 0; i < ASCII_NAMES.Length; i++)
				result.names[0x20 + i] = ASCII_NAMES[i];
			for (int i = 0; i < LATIN1_NAMES.Length; i++)
				result.names[0xA0 + i] = LATIN1_NAMES[i];
			for (int i = 0; i + 1 < OTHER_NAMES.Length; i += 2)
				result.names[System.Convert.ToInt32(OTHER_NAMES[i], 16)] = OTHER_NAMES[i + 1];
			return result;
		}

		public static UnicodeMapper createIdentity()
		{
			return new UnicodeMapper(IDENTITY_MAPPER);
		}

		/// <summary>
		/// A name mapper over the given table, used when a font resolves codes to names itself.
		/// </summary>
		public static UnicodeMapper createFromNames(System.Collections.Generic.IDictionary<int, string> table)
		{
			UnicodeMapper result = new UnicodeMapper(NAME_MAPPER);
			foreach (System.Collections.Generic.KeyValuePair<int, string> e in table)
				result.names[e.Key] = e.Value;
			return result;
		}

		public virtual int getType()
		{
			return type;
		}

		/// <summary>
		/// Glyph name for uCode, or null when this mapper has none (always null for transitory
		/// and identity mappers, whose names the font supplies).
		/// </summary>
		public virtual string tryGetName(int uCode)
		{
			string name;
			return names.TryGetValue(uCode, out name) ? name : null;
		}

		/// <summary>
		/// Font character code for uCode: the table entry of a transitory mapper, uCode itself for
		/// an identity mapper, -1 otherwise.
		/// </summary>
		public virtual int tryGetCode(int uCode)
		{
			if (type == IDENTITY_MAPPER)
				return uCode;
			int code;
			return codes.TryGetValue(uCode, out code) ? code : -1;
		}

		/// <summary>
		/// All code points this mapper knows, with their font codes (transitory mappers only).
		/// </summary>
		public virtual System.Collections.Generic.IDictionary<int, int> getCodes()
		{
			return codes;
		}

		internal static System.Collections.Generic.List<string> readLines(java.io.InputStream istr)
		{
			System.Text.StringBuilder all = new System.Text.StringBuilder();
			try
			{
				int b;
				while ((b = istr.read()) != -1)
					all.Append((char) (b & 0xFF));
				istr.close();
			}
			catch (java.io.IOException e)
			{
				throw ocean.common.Err.err(e);
			}
			System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
			foreach (string raw in all.ToString().Split('\n'))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == '#')
					continue;
				lines.Add(line);
			}
			return lines;
		}

		private static string[] splitFields(string line)
		{
			return line.Split(new char[] {' ', '\t', ';'}, System.StringSplitOptions.RemoveEmptyEntries);
		}

		private static bool tryParseHex(string s, out int value)
		{
			if (s.StartsWith("0x") || s.StartsWith("0X") || s.StartsWith("U+") || s.StartsWith("u+"))
				s = s.Substring(2);
			return int.TryParse(s, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value);
		}

		private static readonly string[] ASCII_NAMES = new string[] {
			"space", "exclam", "quotedbl", "numbersign", "dollar", "percent", "ampersand", "quotesingle",
			"parenleft", "parenright", "asterisk", "plus", "comma", "hyphen", "period", "slash",
			"zero", "one", "two", "three", "four", "five", "six", "seven",
			"eight", "nine", "colon", "semicolon", "less", "equal", "greater", "question",
			"at", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O",
			"P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
			"bracketleft", "backslash", "bracketright", "asciicircum", "underscore",
			"grave", "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o",
			"p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z",
			"braceleft", "bar", "braceright", "asciitilde"
		};

		private static readonly string[] LATIN1_NAMES = new string[] {
			"space", "exclamdown", "cent", "sterling", "currency", "yen", "brokenbar", "section",
			"dieresis", "copyright", "ordfeminine", "guillemotleft", "logicalnot", "hyphen", "registered", "macron",
			"degree", "plusminus", "twosuperior", "threesuperior", "acute", "mu", "paragraph", "periodcentered",
			"cedilla", "onesuperior", "ordmasculine", "guillemotright", "onequarter", "onehalf", "threequarters", "questiondown",
			"Agrave", "Aacute", "Acircumflex", "Atilde", "Adieresis", "Aring", "AE", "Ccedilla",
			"Egrave", "Eacute", "Ecircumflex", "Edieresis", "Igrave", "Iacute", "Icircumflex", "Idieresis",
			"Eth", "Ntilde", "Ograve", "Oacute", "Ocircumflex", "Otilde", "Odieresis", "multiply",
			"Oslash", "Ugrave", "Uacute", "Ucircumflex", "Udieresis", "Yacute", "Thorn", "germandbls",
			"agrave", "aacute", "acircumflex", "atilde", "adieresis", "aring", "ae", "ccedilla",
			"egrave", "eacute", "ecircumflex", "edieresis", "igrave", "iacute", "icircumflex", "idieresis",
			"eth", "ntilde", "ograve", "oacute", "ocircumflex", "otilde", "odieresis", "divide",
			"oslash", "ugrave", "uacute", "ucircumflex", "udieresis", "yacute", "thorn", "ydieresis"
		};

		/// <summary>
		/// Pairs of hex code point and glyph name: the Windows-1252 extras and the Central European
		/// letters of Latin Extended-A.
		/// </summary>
		private static readonly string[] OTHER_NAMES = new string[] {
			"20AC", "Euro", "201A", "quotesinglbase", "0192", "florin", "201E", "quotedblbase",
			"2026", "ellipsis", "2020", "dagger", "2021", "daggerdbl", "02C6", "circumflex",
			"2030", "perthousand", "0160", "Scaron", "2039", "guilsinglleft", "0152", "OE",
			"017D", "Zcaron", "2018", "quoteleft", "2019", "quoteright", "201C", "quotedblleft",
			"201D", "quotedblright", "2022", "bullet", "2013", "endash", "2014", "emdash",
			"02DC", "tilde", "2122", "trademark", "0161", "scaron", "203A", "guilsinglright",
			"0153", "oe", "017E", "zcaron", "0178", "Ydieresis", "0131", "dotlessi",
			"0104", "Aogonek", "0105", "aogonek", "0106", "Cacute", "0107", "cacute",
			"010C", "Ccaron", "010D", "ccaron", "010E", "Dcaron", "010F", "dcaron",
			"0110", "Dcroat", "0111", "dcroat", "0118", "Eogonek", "0119", "eogonek",
			"011A", "Ecaron", "011B", "ecaron", "0139", "Lacute", "013A", "lacute",
			"013D", "Lcaron", "013E", "lcaron", "0141", "Lslash", "0142", "lslash",
			"0143", "Nacute", "0144", "nacute", "0147", "Ncaron", "0148", "ncaron",
			"0150", "Ohungarumlaut", "0151", "ohungarumlaut", "0154", "Racute", "0155", "racute",
			"0158", "Rcaron", "0159", "rcaron", "015A", "Sacute", "015B", "sacute",
			"015E", "Scedilla", "015F", "scedilla", "0162", "Tcommaaccent", "0163", "tcommaaccent",
			"0164", "Tcaron", "0165", "tcaron", "016E", "Uring", "016F", "uring",
			"0170", "Uhungarumlaut", "0171", "uhungarumlaut", "0179", "Zacute", "017A", "zacute",
			"017B", "Zdotaccent", "017C", "zdotaccent", "02C7", "caron", "02D8", "breve",
			"02D9", "dotaccent", "02DB", "ogonek", "02DD", "hungarumlaut", "2044", "fraction",
			"2212", "minus", "FB01", "fi", "FB02", "fl"
		};
	}
}
