// RTF colour table lookups: \cfN, \cbN and border colours by table index.
using genrap.convertschema.rtf;

namespace genrap.rtfimporter.utils
{
	public class RtfColorHelper
	{
		public static readonly RtfColor BLACK_RTFCOLOR = RtfColor.create(0, 0, 0);
		public static readonly genrap.reportschema.@base.Color BLACK_RSCOLOR = genrap.reportschema.@base.Color.createColor("#000000");
		public static readonly genrap.reportschema.@base.Color WHITE_RSCOLOR = genrap.reportschema.@base.Color.createColor("#ffffff");

		/// <summary>
		/// Entry id of the colour table; black (the automatic colour) when there is no table or
		/// no such entry.
		/// </summary>
		public static genrap.reportschema.@base.Color getColorById(ColorTable tableOrNull, int id)
		{
			if (tableOrNull == null || id < 0 || id >= tableOrNull.size())
			{
				return BLACK_RSCOLOR;
			}
			return tableOrNull.get(id);
		}
	}
}
