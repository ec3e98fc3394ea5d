// TrueType 'hhea' table: horizontal line metrics, caret slope and the hmtx entry count.
namespace genrap.pdfgenerator.tttables
{
	public class Hhea
	{
		private readonly int ascent;
		private readonly int descent;
		private readonly int lineGap;
		private readonly int caretSlopeRise;
		private readonly int caretSlopeRun;
		private readonly int numOfLongHorMetrics;

		public Hhea(sbyte[] contents)
		{
			ascent = TableData.s16(contents, 4);
			descent = TableData.s16(contents, 6);
			lineGap = TableData.s16(contents, 8);
			caretSlopeRise = TableData.s16(contents, 18);
			caretSlopeRun = TableData.s16(contents, 20);
			numOfLongHorMetrics = TableData.u16(contents, 34);
		}

		public virtual int getAscent()
		{
			return ascent;
		}

		/// <summary>
		/// Negative below the baseline, in font units.
		/// </summary>
		public virtual int getDescent()
		{
			return descent;
		}

		public virtual int getLineGap()
		{
			return lineGap;
		}

		public virtual int getCaretSlopeRise()
		{
			return caretSlopeRise;
		}

		public virtual int getCaretSlopeRun()
		{
			return caretSlopeRun;
		}

		public virtual int getNumOfLongHorMetrics()
		{
			return numOfLongHorMetrics;
		}
	}
}
