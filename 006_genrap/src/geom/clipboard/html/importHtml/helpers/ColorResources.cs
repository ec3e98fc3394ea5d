namespace genrap.geom.clipboard.html.importHtml.helpers
{
	/// <summary>
	/// Holds the sixteen basic CSS named colors as RGB values from 0 to 255.
	/// </summary>
	public class ColorResources
	{
		public static readonly genrap.reportschema.@base.Color BLACK = genrap.reportschema.@base.Color.create(0, 0, 0);
		public static readonly genrap.reportschema.@base.Color SILVER = genrap.reportschema.@base.Color.create(192, 192, 192);
		public static readonly genrap.reportschema.@base.Color GRAY = genrap.reportschema.@base.Color.create(128, 128, 128);
		public static readonly genrap.reportschema.@base.Color WHITE = genrap.reportschema.@base.Color.create(255, 255, 255);
		public static readonly genrap.reportschema.@base.Color MAROON = genrap.reportschema.@base.Color.create(128, 0, 0);
		public static readonly genrap.reportschema.@base.Color RED = genrap.reportschema.@base.Color.create(255, 0, 0);
		public static readonly genrap.reportschema.@base.Color PURPLE = genrap.reportschema.@base.Color.create(128, 0, 128);
		public static readonly genrap.reportschema.@base.Color FUCHSIA = genrap.reportschema.@base.Color.create(255, 0, 255);
		public static readonly genrap.reportschema.@base.Color GREEN = genrap.reportschema.@base.Color.create(0, 128, 0);
		public static readonly genrap.reportschema.@base.Color LIME = genrap.reportschema.@base.Color.create(0, 255, 0);
		public static readonly genrap.reportschema.@base.Color OLIVE = genrap.reportschema.@base.Color.create(128, 128, 0);
		public static readonly genrap.reportschema.@base.Color YELLOW = genrap.reportschema.@base.Color.create(255, 255, 0);
		public static readonly genrap.reportschema.@base.Color NAVY = genrap.reportschema.@base.Color.create(0, 0, 128);
		public static readonly genrap.reportschema.@base.Color BLUE = genrap.reportschema.@base.Color.create(0, 0, 255);
		public static readonly genrap.reportschema.@base.Color TEAL = genrap.reportschema.@base.Color.create(0, 128, 128);
		public static readonly genrap.reportschema.@base.Color AQUA = genrap.reportschema.@base.Color.create(0, 255, 255);
	}
}
