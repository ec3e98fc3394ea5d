// TrueType metrics lookup (written for the port): the font metrics and family names the host's formatter asks for, read through TTFonts.
namespace genrap.pdfgenerator.ttf
{
	using genrap.pdfgenerator.fonts;
	using genrap.pdfgenerator.intf;
	using genrap.pdfgenerator.utils;

	/// <summary>
	/// Reads the TrueType fonts of the common font directories plus the given paths (TTFonts keeps
	/// what it has read).
	/// </summary>
	public class FontsFactory
	{
		/// <summary>
		/// Metrics of the named font in the given style; when it is not installed, those of the
		/// default font in that style; null when neither is found.
		/// </summary>
		public static FontMetric tryCreate(string fontName, bool bold, bool italic, string[] ttfPathsOrNull)
		{
			TTFonts fonts = new TTFonts(new RefNumberGenerator(), (ttfPathsOrNull == null) ? new string[0] : ttfPathsOrNull);
			Font font = fonts.tryGetFont(new FontEntry(fontName, bold, italic));
			if (font == null)
			{
				font = fonts.tryGetDefaultFont(bold, italic);
			}
			return font;
		}

		/// <summary>
		/// Family names of every TrueType font found.
		/// </summary>
		public static string[] getNames(string[] ttfPathsOrNull)
		{
			TTFonts fonts = new TTFonts(new RefNumberGenerator(), (ttfPathsOrNull == null) ? new string[0] : ttfPathsOrNull);
			return fonts.getFontFamNames();
		}
	}
}
