// TrueType 'post' table: italic angle and fixed-pitch flag; without the table the angle comes
// from the hhea caret slope.
namespace genrap.pdfgenerator.tttables
{
	public class Post
	{
		private readonly double italicAngle;
		private readonly bool isFixedPitch;

		public Post(sbyte[] contentsOrNull, int caretSlopeRise, int caretSlopeRun)
		{
			if (contentsOrNull != null && TableData.has(contentsOrNull, 0, 16))
			{
				// Fixed 16.16: -12.5 degrees is stored as 0xFFF38000.
				italicAngle = TableData.s32(contentsOrNull, 4) / 65536.0;
				isFixedPitch = TableData.s32(contentsOrNull, 12) != 0;
			}
			else
			{
				// A caret leaning right (run > 0) means a negative, clockwise angle; an upright
				// caret (run 0) gives 0.
				if (caretSlopeRise == 0)
					italicAngle = 0;
				else
					italicAngle = -System.Math.Atan2(caretSlopeRun, caretSlopeRise) * 180.0 / System.Math.PI;
				isFixedPitch = false;
			}
		}

		/// <summary>
		/// Degrees counter-clockwise from vertical, negative for right-leaning italics.
		/// </summary>
		public virtual double getItalicAngle()
		{
			return italicAngle;
		}

		public virtual bool getIsFixedPitch()
		{
			return isFixedPitch;
		}
	}
}
