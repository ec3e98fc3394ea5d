// TrueType 'cmap' table: Unicode code point to glyph index, from the best Unicode subtable
// (formats 0, 4, 6 and 12); symbol fonts (Windows 3,0) map their codes at U+F000.
namespace genrap.pdfgenerator.tttables
{
	public class Cmap
	{
		private const int SYMBOL_BASE = 0xF000;

		private readonly System.Collections.Generic.Dictionary<int, int> glyphs;
		private readonly bool symbolic;

		private Cmap(System.Collections.Generic.Dictionary<int, int> glyphs, bool symbolic)
		{
			this.glyphs = glyphs;
			this.symbolic = symbolic;
		}

		/// <summary>
		/// Picks, in this order, Windows UCS-4 (3,10), Windows Unicode BMP (3,1), any Unicode
		/// platform (0,x), Windows symbol (3,0) and finally Macintosh Roman (1,0).
		/// </summary>
		public static Cmap create(sbyte[] contents)
		{
			int numTables = TableData.u16(contents, 2);
			int best = -1;
			int bestRank = int.MaxValue;
			bool bestSymbolic = false;
			for (int i = 0; i < numTables; i++)
			{
				int rec = 4 + i * 8;
				if (!TableData.has(contents, rec, 8))
					break;
				int platformID = TableData.u16(contents, rec);
				int encodingID = TableData.u16(contents, rec + 2);
				int offset = TableData.s32(contents, rec + 4);
				int format = TableData.u16(contents, offset);
				if (format != 0 && format != 4 && format != 6 && format != 12)
					continue;
				int rank;
				if (platformID == 3 && encodingID == 10)
					rank = 0;
				else if (platformID == 3 && encodingID == 1)
					rank = 1;
				else if (platformID == 0)
					rank = 2;
				else if (platformID == 3 && encodingID == 0)
					rank = 3;
				else if (platformID == 1 && encodingID == 0)
					rank = 4;
				else
					continue;
				if (rank < bestRank)
				{
					bestRank = rank;
					best = offset;
					bestSymbolic = rank == 3;
				}
			}
			System.Collections.Generic.Dictionary<int, int> glyphs = new System.Collections.Generic.Dictionary<int, int>();
			if (best >= 0)
				readSubtable(contents, best, glyphs);
			return new Cmap(glyphs, bestSymbolic);
		}

		private static void readSubtable(sbyte[] d, int off, System.Collections.Generic.Dictionary<int, int> glyphs)
		{
			int format = TableData.u16(d, off);
			if (format == 0)
			{
				for (int c = 0; c < 256; c++)
					put(glyphs, c, TableData.u8(d, off + 6 + c));
			}
			else if (format == 4)
			{
				int segCount = TableData.u16(d, off + 6) / 2;
				int endCodes = off + 14;
				int startCodes = endCodes + segCount * 2 + 2;
				int idDeltas = startCodes + segCount * 2;
				int idRangeOffsets = idDeltas + segCount * 2;
				for (int s = 0; s < segCount; s++)
				{
					int end = TableData.u16(d, endCodes + s * 2);
					int start = TableData.u16(d, startCodes + s * 2);
					int delta = TableData.s16(d, idDeltas + s * 2);
					int rangeOffsetPos = idRangeOffsets + s * 2;
					int rangeOffset = TableData.u16(d, rangeOffsetPos);
					for (int c = start; c <= end && c != 0xFFFF; c++)
					{
						int g;
						if (rangeOffset == 0)
						{
							g = (c + delta) & 0xFFFF;
						}
						else
						{
							// idRangeOffset counts bytes from its own position to the glyph id.
							g = TableData.u16(d, rangeOffsetPos + rangeOffset + (c - start) * 2);
							if (g != 0)
								g = (g + delta) & 0xFFFF;
						}
						put(glyphs, c, g);
					}
				}
			}
			else if (format == 6)
			{
				int first = TableData.u16(d, off + 6);
				int count = TableData.u16(d, off + 8);
				for (int i = 0; i < count; i++)
					put(glyphs, first + i, TableData.u16(d, off + 10 + i * 2));
			}
			else if (format == 12)
			{
				int nGroups = TableData.s32(d, off + 12);
				for (int i = 0; i < nGroups; i++)
				{
					int grp = off + 16 + i * 12;
					if (!TableData.has(d, grp, 12))
						break;
					int start = TableData.s32(d, grp);
					int end = TableData.s32(d, grp + 4);
					int glyph = TableData.s32(d, grp + 8);
					for (int c = start; c <= end && c <= 0x10FFFF; c++)
						put(glyphs, c, glyph + (c - start));
				}
			}
		}

		private static void put(System.Collections.Generic.Dictionary<int, int> glyphs, int code, int glyph)
		{
			// Glyph 0 is .notdef, i.e. no glyph for the code.
			if (glyph != 0)
				glyphs[code] = glyph;
		}

		/// <summary>
		/// Glyph index of uCode, or -1 when the font has no glyph for it. Symbol fonts are also
		/// tried at U+F000 + code, where their characters live.
		/// </summary>
		public virtual int getGlyphIndex(int uCode)
		{
			int g;
			if (glyphs.TryGetValue(uCode, out g))
				return g;
			if (symbolic && uCode < 0x100 && glyphs.TryGetValue(SYMBOL_BASE + uCode, out g))
				return g;
			return -1;
		}

		/// <summary>
		/// True for a symbol font (Windows symbol encoding), which PDF marks with the Symbolic
		/// descriptor flag.
		/// </summary>
		public virtual bool isSymbolic()
		{
			return symbolic;
		}
	}
}
