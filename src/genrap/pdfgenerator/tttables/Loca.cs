// TrueType 'loca' table: byte offset of each glyph in 'glyf'; numGlyphs + 1 entries, the last
// one marking the end of the last glyph.
namespace genrap.pdfgenerator.tttables
{
	public class Loca
	{
		private readonly int[] offsets;
		private readonly bool shortOffsets;

		public Loca(sbyte[] contents, bool shortOffsets)
		{
			this.shortOffsets = shortOffsets;
			int n = shortOffsets ? contents.Length / 2 : contents.Length / 4;
			offsets = new int[n];
			for (int i = 0; i < n; i++)
			{
				// Short entries store the offset divided by two.
				offsets[i] = shortOffsets ? TableData.u16(contents, i * 2) * 2 : TableData.s32(contents, i * 4);
			}
		}

		/// <summary>
		/// Number of entries (glyph count plus one).
		/// </summary>
		public virtual int size()
		{
			return offsets.Length;
		}

		/// <summary>
		/// Byte offset of glyph i within 'glyf'; an index past the table gives the end offset, so
		/// such a glyph has no data.
		/// </summary>
		public virtual int getOffset(int i)
		{
			if (offsets.Length == 0)
				return 0;
			if (i < 0)
				i = 0;
			if (i >= offsets.Length)
				i = offsets.Length - 1;
			return offsets[i];
		}

		public virtual bool hasShortOffsets()
		{
			return shortOffsets;
		}
	}
}
