// TrueType 'hmtx' table: advance widths per glyph; glyphs past the last long metric share its
// width.
namespace genrap.pdfgenerator.tttables
{
	public class Hmtx
	{
		private readonly int[] advanceWidths;
		private readonly int unitsPerEm;

		public Hmtx(sbyte[] contents, int numOfLongHorMetrics, int unitsPerEm)
		{
			int n = numOfLongHorMetrics;
			if (n * 4 > contents.Length)
				n = contents.Length / 4;
			advanceWidths = new int[n];
			for (int i = 0; i < n; i++)
				advanceWidths[i] = TableData.u16(contents, i * 4);
			this.unitsPerEm = unitsPerEm > 0 ? unitsPerEm : 1000;
		}

		/// <summary>
		/// Advance width in thousandths of the em (PDF glyph space, as the font items and /W take
		/// it): 1024 units at 2048 per em give 500.
		/// </summary>
		public virtual int getWidth(int index)
		{
			return (int) ((long) getUnitsWidth(index) * 1000 / unitsPerEm);
		}

		/// <summary>
		/// Advance width at 65536 per em, the scale of the fonts' ascent and descent that the
		/// layout's font metrics read: 1024 units at 2048 per em give 32768.
		/// </summary>
		public virtual int getPtWidth(int index)
		{
			return (int) ((long) getUnitsWidth(index) * 65536 / unitsPerEm);
		}

		private int getUnitsWidth(int index)
		{
			if (advanceWidths.Length == 0 || index < 0)
				return 0;
			if (index >= advanceWidths.Length)
				return advanceWidths[advanceWidths.Length - 1];
			return advanceWidths[index];
		}
	}
}
