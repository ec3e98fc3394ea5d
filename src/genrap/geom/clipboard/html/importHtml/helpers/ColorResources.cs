/*
 * Provides shared, read-only color values for the sixteen basic CSS color keywords, each built
 * once through Color.createColor from a six-digit hex string when the class is first used.
 */
namespace genrap.geom.clipboard.html.importHtml.helpers
{
	/// <summary>
	/// Holds the sixteen basic CSS named colors as RGB values from 0 to 255.
	/// </summary>
	public class ColorResources
	{
		/// <summary>
		/// Fields are static readonly, so callers share one instance per color.
		/// </summary>
		public static readonly genrap.reportschema.@base.Color BLACK = genrap.reportschema.@base.Color.createColor("#000000");
		/// <summary>
		/// SILVER is the lighter gray; GRAY sits at half intensity on every channel.
		/// </summary>
		public static readonly genrap.reportschema.@base.Color SILVER = genrap.reportschema.@base.Color.createColor("#c0c0c0");
		public static readonly genrap.reportschema.@base.Color GRAY = genrap.reportschema.@base.Color.createColor("#808080");
		public static readonly genrap.reportschema.@base.Color WHITE = genrap.reportschema.@base.Color.createColor("#ffffff");
		public static readonly genrap.reportschema.@base.Color MAROON = genrap.reportschema.@base.Color.createColor("#800000");
		public static readonly genrap.reportschema.@base.Color RED = genrap.reportschema.@base.Color.createColor("#ff0000");
		public static readonly genrap.reportschema.@base.Color PURPLE = genrap.reportschema.@base.Color.createColor("#800080");
		public static readonly genrap.reportschema.@base.Color FUCHSIA = genrap.reportschema.@base.Color.createColor("#ff00ff");
		/// <summary>
		/// As in CSS, GREEN is the half-intensity green, while LIME is full green, so the two names
		/// must not be swapped.
		/// </summary>
		public static readonly genrap.reportschema.@base.Color GREEN = genrap.reportschema.@base.Color.createColor("#008000");
		public static readonly genrap.reportschema.@base.Color LIME = genrap.reportschema.@base.Color.createColor("#00ff00");
		public static readonly genrap.reportschema.@base.Color OLIVE = genrap.reportschema.@base.Color.createColor("#808000");
		public static readonly genrap.reportschema.@base.Color YELLOW = genrap.reportschema.@base.Color.createColor("#ffff00");
		public static readonly genrap.reportschema.@base.Color NAVY = genrap.reportschema.@base.Color.createColor("#000080");
		public static readonly genrap.reportschema.@base.Color BLUE = genrap.reportschema.@base.Color.createColor("#0000ff");
		public static readonly genrap.reportschema.@base.Color TEAL = genrap.reportschema.@base.Color.createColor("#008080");
		/// <summary>
		/// AQUA and FUCHSIA are the CSS names for full cyan and full magenta.
		/// </summary>
		public static readonly genrap.reportschema.@base.Color AQUA = genrap.reportschema.@base.Color.createColor("#00ffff");
	}
}
