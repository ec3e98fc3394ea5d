// FontsFactory: TrueType font metrics and family names for the screen text metrics, read from the common font directories and the given paths.
namespace genrap.pdfgenerator.ttf
{
	using System;
	using genrap.pdfgenerator.fonts;
	using genrap.pdfgenerator.intf;
	using genrap.pdfgenerator.resources;
	using genrap.pdfgenerator.utils;

	public class FontsFactory
	{
		private static readonly object sync = new object();

		/// <summary>
		/// Directory sets already scanned, keyed by their joined paths. The font cores themselves
		/// live in TTFonts' shared map, so a set is scanned only once per process.
		/// </summary>
		private static readonly System.Collections.Hashtable scanned = new System.Collections.Hashtable();

		/// <summary>
		/// Metrics of the TrueType font with this family name and style, or null when no scanned
		/// file has it. No substitute font is tried.
		/// </summary>
		public static FontMetric tryCreate(string fontName, bool bold, bool italic, string[] ttfPathsOrNull)
		{
			TTFonts fonts = getFonts(ttfPathsOrNull);
			return fonts.tryGetFont(new FontEntry(fontName, bold, italic));
		}

		/// <summary>
		/// Family names of all TrueType fonts found so far, as TTFonts lists them.
		/// </summary>
		public static string[] getNames(string[] ttfPathsOrNull)
		{
			TTFonts fonts = getFonts(ttfPathsOrNull);
			return fonts.getFontFamNames();
		}

		/// <summary>
		/// A fresh TTFonts over the shared cores, after the common directories and the given paths
		/// have been scanned. The reference numbers it hands out are never written anywhere.
		/// </summary>
		private static TTFonts getFonts(string[] ttfPathsOrNull)
		{
			string[] common = Config.TT_FONTS_COMMON_DIRS != null ? Config.TT_FONTS_COMMON_DIRS : new string[0];
			string[] paths = ttfPathsOrNull != null ? ttfPathsOrNull : new string[0];
			string[] dirs = new string[common.Length + paths.Length];
			Array.Copy(common, 0, dirs, 0, common.Length);
			Array.Copy(paths, 0, dirs, common.Length, paths.Length);
			string key = string.Join("\n", dirs);
			lock (sync)
			{
				if (!scanned.ContainsKey(key))
				{
					TTFonts.readFontCores(dirs);
					scanned[key] = key;
				}
			}
			return new TTFonts(new RefNumberGenerator());
		}
	}
}
