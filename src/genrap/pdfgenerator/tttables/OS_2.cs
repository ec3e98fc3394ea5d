// TrueType 'OS/2' table: embedding rights (fsType) and typographic heights, in font units.
namespace genrap.pdfgenerator.tttables
{
	public class OS_2
	{
		private readonly int fsType;
		private readonly int typoAscender;
		private readonly int typoDescender;
		private readonly int capHeight;

		public OS_2(sbyte[] contents, int unitsPerEm)
		{
			int version = TableData.u16(contents, 0);
			fsType = TableData.u16(contents, 8);
			typoAscender = TableData.s16(contents, 68);
			typoDescender = TableData.s16(contents, 70);
			// sCapHeight exists from version 2 on; older tables get the usual estimate of 70% of
			// the em.
			if (version >= 2 && TableData.has(contents, 88, 2))
			{
				capHeight = TableData.s16(contents, 88);
			}
			else
			{
				capHeight = unitsPerEm * 7 / 10;
			}
		}

		/// <summary>
		/// Embedding licence bits; 2 means restricted (the font must not be embedded).
		/// </summary>
		public virtual int getFsType()
		{
			return fsType;
		}

		public virtual int getTypoAscender()
		{
			return typoAscender;
		}

		public virtual int getTypoDescender()
		{
			return typoDescender;
		}

		public virtual int getCapHeight()
		{
			return capHeight;
		}
	}
}
