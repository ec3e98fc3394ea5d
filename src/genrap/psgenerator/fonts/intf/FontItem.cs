/*
 * Read-only record of one character placed in a font: its Unicode code, an optional byte code, its
 * glyph index, its width and the reference number of the font holding it.
 */
using ocean.common;

namespace genrap.psgenerator.fonts.intf
{
	public class FontItem
	{
		public readonly int uCode;
		public readonly bool isByteCode;
		public readonly int byteCode;
		public readonly int glyphIndex;
		public readonly int width;
		public readonly int refNumber;
		
		public FontItem(int uCode, bool isByteCode, int byteCode, int glyphIndex, int width, int refNumber)
		{
			
			this.uCode = uCode;
			this.isByteCode = isByteCode;
			this.byteCode = byteCode;
			this.glyphIndex = glyphIndex;
			this.width = width;
			this.refNumber = refNumber;
		}
	}
}
