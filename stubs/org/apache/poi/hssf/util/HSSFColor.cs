// Apache POI HSSF facade (stand-in for the J# build of POI): HSSFColor and its palette classes, taken from NuGet's NPOI palette.
namespace org.apache.poi.hssf.util
{
	/// <summary>A colour of the default .xls palette: its palette index and its red, green and blue values.</summary>
	public class HSSFColor
	{
		private readonly NPOI.HSSF.Util.HSSFColor color;

		/// <summary>
		/// Protected and given an NPOI colour, so only the palette subclasses below can be created;
		/// Apache POI's HSSFColor also has a public no-argument constructor.
		/// </summary>
		protected HSSFColor(NPOI.HSSF.Util.HSSFColor color)
		{
			this.color = color;
		}

		/// <summary>
		/// The index is read from the wrapped NPOI colour. Apache POI's palette classes also expose
		/// it as a static index field (HSSFColor.RED.index), which these classes do not have.
		/// </summary>
		public virtual short getIndex()
		{
			return color.Indexed;
		}

		/// <summary>Red, green and blue, each 0 to 255.</summary>
		public virtual short[] getTriplet()
		{
			// Each call builds a new array from NPOI's unsigned bytes, so the values stay 0 to 255
			// and changing the array leaves the colour unchanged. Apache POI instead returns the
			// palette class's own static triplet array.
			byte[] t = color.GetTriplet();
			return new short[] { t[0], t[1], t[2] };
		}

		public class AQUA : HSSFColor
		{
			public AQUA() : base(new NPOI.HSSF.Util.HSSFColor.Aqua()) { }
		}

		public class BLACK : HSSFColor
		{
			public BLACK() : base(new NPOI.HSSF.Util.HSSFColor.Black()) { }
		}

		public class BLUE : HSSFColor
		{
			public BLUE() : base(new NPOI.HSSF.Util.HSSFColor.Blue()) { }
		}

		public class BLUE_GREY : HSSFColor
		{
			public BLUE_GREY() : base(new NPOI.HSSF.Util.HSSFColor.BlueGrey()) { }
		}

		public class BRIGHT_GREEN : HSSFColor
		{
			public BRIGHT_GREEN() : base(new NPOI.HSSF.Util.HSSFColor.BrightGreen()) { }
		}

		public class BROWN : HSSFColor
		{
			public BROWN() : base(new NPOI.HSSF.Util.HSSFColor.Brown()) { }
		}

		public class CORAL : HSSFColor
		{
			public CORAL() : base(new NPOI.HSSF.Util.HSSFColor.Coral()) { }
		}

		public class CORNFLOWER_BLUE : HSSFColor
		{
			public CORNFLOWER_BLUE() : base(new NPOI.HSSF.Util.HSSFColor.CornflowerBlue()) { }
		}

		public class DARK_BLUE : HSSFColor
		{
			public DARK_BLUE() : base(new NPOI.HSSF.Util.HSSFColor.DarkBlue()) { }
		}

		public class DARK_GREEN : HSSFColor
		{
			public DARK_GREEN() : base(new NPOI.HSSF.Util.HSSFColor.DarkGreen()) { }
		}

		public class DARK_RED : HSSFColor
		{
			public DARK_RED() : base(new NPOI.HSSF.Util.HSSFColor.DarkRed()) { }
		}

		public class DARK_TEAL : HSSFColor
		{
			public DARK_TEAL() : base(new NPOI.HSSF.Util.HSSFColor.DarkTeal()) { }
		}

		public class DARK_YELLOW : HSSFColor
		{
			public DARK_YELLOW() : base(new NPOI.HSSF.Util.HSSFColor.DarkYellow()) { }
		}

		public class GOLD : HSSFColor
		{
			public GOLD() : base(new NPOI.HSSF.Util.HSSFColor.Gold()) { }
		}

		public class GREEN : HSSFColor
		{
			public GREEN() : base(new NPOI.HSSF.Util.HSSFColor.Green()) { }
		}

		public class GREY_25_PERCENT : HSSFColor
		{
			public GREY_25_PERCENT() : base(new NPOI.HSSF.Util.HSSFColor.Grey25Percent()) { }
		}

		public class GREY_40_PERCENT : HSSFColor
		{
			public GREY_40_PERCENT() : base(new NPOI.HSSF.Util.HSSFColor.Grey40Percent()) { }
		}

		public class GREY_50_PERCENT : HSSFColor
		{
			public GREY_50_PERCENT() : base(new NPOI.HSSF.Util.HSSFColor.Grey50Percent()) { }
		}

		public class GREY_80_PERCENT : HSSFColor
		{
			public GREY_80_PERCENT() : base(new NPOI.HSSF.Util.HSSFColor.Grey80Percent()) { }
		}

		public class INDIGO : HSSFColor
		{
			public INDIGO() : base(new NPOI.HSSF.Util.HSSFColor.Indigo()) { }
		}

		public class LAVENDER : HSSFColor
		{
			public LAVENDER() : base(new NPOI.HSSF.Util.HSSFColor.Lavender()) { }
		}

		public class LEMON_CHIFFON : HSSFColor
		{
			public LEMON_CHIFFON() : base(new NPOI.HSSF.Util.HSSFColor.LemonChiffon()) { }
		}

		public class LIGHT_BLUE : HSSFColor
		{
			public LIGHT_BLUE() : base(new NPOI.HSSF.Util.HSSFColor.LightBlue()) { }
		}

		public class LIGHT_CORNFLOWER_BLUE : HSSFColor
		{
			public LIGHT_CORNFLOWER_BLUE() : base(new NPOI.HSSF.Util.HSSFColor.LightCornflowerBlue()) { }
		}

		public class LIGHT_GREEN : HSSFColor
		{
			public LIGHT_GREEN() : base(new NPOI.HSSF.Util.HSSFColor.LightGreen()) { }
		}

		public class LIGHT_ORANGE : HSSFColor
		{
			public LIGHT_ORANGE() : base(new NPOI.HSSF.Util.HSSFColor.LightOrange()) { }
		}

		public class LIGHT_TURQUOISE : HSSFColor
		{
			public LIGHT_TURQUOISE() : base(new NPOI.HSSF.Util.HSSFColor.LightTurquoise()) { }
		}

		public class LIGHT_YELLOW : HSSFColor
		{
			public LIGHT_YELLOW() : base(new NPOI.HSSF.Util.HSSFColor.LightYellow()) { }
		}

		public class LIME : HSSFColor
		{
			public LIME() : base(new NPOI.HSSF.Util.HSSFColor.Lime()) { }
		}

		public class MAROON : HSSFColor
		{
			public MAROON() : base(new NPOI.HSSF.Util.HSSFColor.Maroon()) { }
		}

		public class OLIVE_GREEN : HSSFColor
		{
			public OLIVE_GREEN() : base(new NPOI.HSSF.Util.HSSFColor.OliveGreen()) { }
		}

		public class ORANGE : HSSFColor
		{
			public ORANGE() : base(new NPOI.HSSF.Util.HSSFColor.Orange()) { }
		}

		public class ORCHID : HSSFColor
		{
			public ORCHID() : base(new NPOI.HSSF.Util.HSSFColor.Orchid()) { }
		}

		public class PALE_BLUE : HSSFColor
		{
			public PALE_BLUE() : base(new NPOI.HSSF.Util.HSSFColor.PaleBlue()) { }
		}

		public class PINK : HSSFColor
		{
			public PINK() : base(new NPOI.HSSF.Util.HSSFColor.Pink()) { }
		}

		public class PLUM : HSSFColor
		{
			public PLUM() : base(new NPOI.HSSF.Util.HSSFColor.Plum()) { }
		}

		public class RED : HSSFColor
		{
			public RED() : base(new NPOI.HSSF.Util.HSSFColor.Red()) { }
		}

		public class ROSE : HSSFColor
		{
			public ROSE() : base(new NPOI.HSSF.Util.HSSFColor.Rose()) { }
		}

		public class ROYAL_BLUE : HSSFColor
		{
			public ROYAL_BLUE() : base(new NPOI.HSSF.Util.HSSFColor.RoyalBlue()) { }
		}

		public class SEA_GREEN : HSSFColor
		{
			public SEA_GREEN() : base(new NPOI.HSSF.Util.HSSFColor.SeaGreen()) { }
		}

		public class SKY_BLUE : HSSFColor
		{
			public SKY_BLUE() : base(new NPOI.HSSF.Util.HSSFColor.SkyBlue()) { }
		}

		public class TAN : HSSFColor
		{
			public TAN() : base(new NPOI.HSSF.Util.HSSFColor.Tan()) { }
		}

		public class TEAL : HSSFColor
		{
			public TEAL() : base(new NPOI.HSSF.Util.HSSFColor.Teal()) { }
		}

		public class TURQUOISE : HSSFColor
		{
			public TURQUOISE() : base(new NPOI.HSSF.Util.HSSFColor.Turquoise()) { }
		}

		public class VIOLET : HSSFColor
		{
			public VIOLET() : base(new NPOI.HSSF.Util.HSSFColor.Violet()) { }
		}

		public class WHITE : HSSFColor
		{
			public WHITE() : base(new NPOI.HSSF.Util.HSSFColor.White()) { }
		}

		public class YELLOW : HSSFColor
		{
			public YELLOW() : base(new NPOI.HSSF.Util.HSSFColor.Yellow()) { }
		}
	}
}
