// Type 1 font metrics from an AFM file: names, ascender/descender, glyph widths and pair
// kerning (1000 units per em), looked up by Unicode code point through the font's UnicodeMapper.
namespace genrap.pdfgenerator.utils
{
	public class AFMMapper
	{
		private readonly string fontName;
		private readonly string familyName;
		private readonly int ascender;
		private readonly int descender;
		private readonly System.Collections.Generic.Dictionary<string, int> widths;
		private readonly System.Collections.Generic.Dictionary<string, int> kerning;
		private readonly genrap.pdfgenerator.resources.UnicodeMapper uMapper;

		private AFMMapper(string fontName, string familyName, int ascender, int descender, System.Collections.Generic.Dictionary<string, int> widths, System.Collections.Generic.Dictionary<string, int> kerning, genrap.pdfgenerator.resources.UnicodeMapper uMapper)
		{
			this.fontName = fontName;
			this.familyName = familyName;
			this.ascender = ascender;
			this.descender = descender;
			this.widths = widths;
			this.kerning = kerning;
			this.uMapper = uMapper;
		}

		/// <summary>
		/// Reads the AFM keys FontName, FamilyName, Ascender, Descender, the CharMetrics lines
		/// ("C 65 ; WX 667 ; N A ; B ...") and the KPX pairs. A transitory or identity mapper
		/// gives font codes, which the C numbers of this file turn into glyph names.
		/// </summary>
		public static AFMMapper create(java.io.InputStream istr, genrap.pdfgenerator.resources.UnicodeMapper uMapper)
		{
			ocean.common.Err.errN(istr);
			string fontName = "";
			string familyName = null;
			int ascender = 0;
			int descender = 0;
			System.Collections.Generic.Dictionary<string, int> widths = new System.Collections.Generic.Dictionary<string, int>();
			System.Collections.Generic.Dictionary<string, int> kerning = new System.Collections.Generic.Dictionary<string, int>();
			System.Collections.Generic.Dictionary<int, string> codeNames = new System.Collections.Generic.Dictionary<int, string>();
			System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
			foreach (string line in genrap.pdfgenerator.resources.UnicodeMapper.readLines(istr))
			{
				if (line.StartsWith("FontName "))
				{
					fontName = line.Substring(9).Trim();
				}
				else if (line.StartsWith("FamilyName "))
				{
					familyName = line.Substring(11).Trim();
				}
				else if (line.StartsWith("Ascender "))
				{
					ascender = (int) System.Math.Round(double.Parse(line.Substring(9).Trim(), inv));
				}
				else if (line.StartsWith("Descender "))
				{
					descender = (int) System.Math.Round(double.Parse(line.Substring(10).Trim(), inv));
				}
				else if (line.StartsWith("C ") || line.StartsWith("CH "))
				{
					int code = -1;
					int wx = 0;
					string name = null;
					foreach (string part in line.Split(';'))
					{
						string[] kv = part.Trim().Split(new char[] {' '}, System.StringSplitOptions.RemoveEmptyEntries);
						if (kv.Length < 2)
							continue;
						if (kv[0] == "C")
							code = int.Parse(kv[1], inv);
						else if (kv[0] == "CH")
							code = System.Convert.ToInt32(kv[1].Trim('<', '>'), 16);
						else if (kv[0] == "WX")
							wx = (int) System.Math.Round(double.Parse(kv[1], inv));
						else if (kv[0] == "N")
							name = kv[1];
					}
					if (name != null)
					{
						widths[name] = wx;
						if (code >= 0)
							codeNames[code] = name;
					}
				}
				else if (line.StartsWith("KPX "))
				{
					string[] kv = line.Split(new char[] {' '}, System.StringSplitOptions.RemoveEmptyEntries);
					if (kv.Length >= 4)
						kerning[kv[1] + " " + kv[2]] = (int) System.Math.Round(double.Parse(kv[3], inv));
				}
			}
			if (familyName == null)
				familyName = fontName;
			genrap.pdfgenerator.resources.UnicodeMapper names = uMapper;
			if (uMapper.getType() != genrap.pdfgenerator.resources.UnicodeMapper.NAME_MAPPER)
			{
				System.Collections.Generic.Dictionary<int, string> table = new System.Collections.Generic.Dictionary<int, string>();
				if (uMapper.getType() == genrap.pdfgenerator.resources.UnicodeMapper.IDENTITY_MAPPER)
				{
					foreach (System.Collections.Generic.KeyValuePair<int, string> e in codeNames)
						table[e.Key] = e.Value;
				}
				else
				{
					foreach (System.Collections.Generic.KeyValuePair<int, int> e in uMapper.getCodes())
					{
						string name;
						if (codeNames.TryGetValue(e.Value, out name))
							table[e.Key] = name;
					}
				}
				names = genrap.pdfgenerator.resources.UnicodeMapper.createFromNames(table);
			}
			return new AFMMapper(fontName, familyName, ascender, descender, widths, kerning, names);
		}

		public virtual string getFontName()
		{
			return fontName;
		}

		public virtual string getFamilyName()
		{
			return familyName;
		}

		public virtual int getAscender()
		{
			return ascender;
		}

		/// <summary>
		/// Negative below the baseline.
		/// </summary>
		public virtual int getDescender()
		{
			return descender;
		}

		/// <summary>
		/// Maps code points to this font's glyph names.
		/// </summary>
		public virtual genrap.pdfgenerator.resources.UnicodeMapper getUnicodeMapper()
		{
			return uMapper;
		}

		/// <summary>
		/// Width of the glyph for uCode, 0 when the font has none.
		/// </summary>
		public virtual int getWidth(int uCode)
		{
			string name = uMapper.tryGetName(uCode);
			int w;
			if (name == null || !widths.TryGetValue(name, out w))
				return 0;
			return w;
		}

		/// <summary>
		/// Pair kerning between two characters, 0 when the pair is not listed.
		/// </summary>
		public virtual int getKerning(char c1, char c2)
		{
			string n1 = uMapper.tryGetName(c1);
			string n2 = uMapper.tryGetName(c2);
			int k;
			if (n1 == null || n2 == null || !kerning.TryGetValue(n1 + " " + n2, out k))
				return 0;
			return k;
		}
	}
}
