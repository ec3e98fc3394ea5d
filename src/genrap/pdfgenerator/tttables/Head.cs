// TrueType 'head' table: units per em, bounding box, style bits and loca format.
namespace genrap.pdfgenerator.tttables
{
	public class Head
	{
		private const int MAC_STYLE_BOLD = 1;
		private const int MAC_STYLE_ITALIC = 2;

		private readonly int unitsPerEm;
		private readonly int xMin;
		private readonly int yMin;
		private readonly int xMax;
		private readonly int yMax;
		private readonly int macStyle;
		private readonly int indexToLocFormat;

		public Head(sbyte[] contents)
		{
			int upem = TableData.u16(contents, 18);
			// A zero value would break every scaling division; 1000 is the Type 1 convention.
			unitsPerEm = upem > 0 ? upem : 1000;
			xMin = TableData.s16(contents, 36);
			yMin = TableData.s16(contents, 38);
			xMax = TableData.s16(contents, 40);
			yMax = TableData.s16(contents, 42);
			macStyle = TableData.u16(contents, 44);
			indexToLocFormat = TableData.s16(contents, 50);
		}

		public virtual int getUnitsPerEm()
		{
			return unitsPerEm;
		}

		public virtual int getXMin()
		{
			return xMin;
		}

		public virtual int getYMin()
		{
			return yMin;
		}

		public virtual int getXMax()
		{
			return xMax;
		}

		public virtual int getYMax()
		{
			return yMax;
		}

		public virtual bool isBold()
		{
			return (macStyle & MAC_STYLE_BOLD) != 0;
		}

		public virtual bool isItalic()
		{
			return (macStyle & MAC_STYLE_ITALIC) != 0;
		}

		/// <summary>
		/// 0 for short (16-bit, halved) loca offsets, 1 for long ones.
		/// </summary>
		public virtual int getIndexToLocFormat()
		{
			return indexToLocFormat;
		}
	}
}
