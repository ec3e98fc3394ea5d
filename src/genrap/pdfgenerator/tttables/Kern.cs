// TrueType 'kern' table: horizontal pair kerning from the format 0 subtables of a version 0
// table, looked up by glyph indices.
namespace genrap.pdfgenerator.tttables
{
	public class Kern
	{
		private readonly System.Collections.Generic.Dictionary<int, int> pairs = new System.Collections.Generic.Dictionary<int, int>();
		private readonly int unitsPerEm;

		public Kern(sbyte[] contents, int unitsPerEm)
		{
			this.unitsPerEm = unitsPerEm > 0 ? unitsPerEm : 1000;
			int version = TableData.u16(contents, 0);
			if (version != 0)
				return;
			int nTables = TableData.u16(contents, 2);
			int pos = 4;
			for (int t = 0; t < nTables && TableData.has(contents, pos, 6); t++)
			{
				int length = TableData.u16(contents, pos + 2);
				int coverage = TableData.u16(contents, pos + 4);
				int format = coverage >> 8;
				bool horizontal = (coverage & 1) != 0;
				bool minimum = (coverage & 2) != 0;
				bool crossStream = (coverage & 4) != 0;
				if (format == 0 && horizontal && !minimum && !crossStream)
				{
					int nPairs = TableData.u16(contents, pos + 6);
					int p = pos + 14;
					for (int i = 0; i < nPairs && TableData.has(contents, p, 6); i++, p += 6)
					{
						int key = (TableData.u16(contents, p) << 16) | TableData.u16(contents, p + 2);
						// Later subtables add to earlier ones, as the format prescribes.
						int value = TableData.s16(contents, p + 4);
						int old;
						pairs.TryGetValue(key, out old);
						pairs[key] = old + value;
					}
				}
				if (length <= 0)
					break;
				pos += length;
			}
		}

		/// <summary>
		/// Kerning between two glyphs in thousandths of the em, 0 when the pair is not listed.
		/// </summary>
		public virtual int getKerning(char left, char right)
		{
			int value;
			if (!pairs.TryGetValue((left << 16) | right, out value))
				return 0;
			return value * 1000 / unitsPerEm;
		}
	}
}
