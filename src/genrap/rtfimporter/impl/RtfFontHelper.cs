// RTF font table lookups (\fN) and the font a group starts with (\plain).
using genrap.convertschema.rtf;
using genrap.reportschema.@base;

namespace genrap.rtfimporter.impl
{
	public class RtfFontHelper
	{
		private const string DEFAULT_FONT_NAME = "Times New Roman";

		/// <summary>
		/// RTF defaults: 12 pt (\fs24), automatic black, no background, no emphasis, ANSI.
		/// </summary>
		public static RtfFont getDefaultFontByFontName(string fontName)
		{
			return RtfFont.create(fontName, LengthHelper.createPt(12), LengthHelper.createPt(0), Color.createColor("#000000"), true, Color.createTransparent(), false, false, Strike.createNone(), SubSup.createNone(), Underline.createNone(), Shade.createNone(), false, false, false, false, CharacterSetsHelper.ANSI);
		}

		private static RtfFontSpec tryGetSpec(FontTable tableOrNull, int id)
		{
			if (tableOrNull == null)
			{
				return null;
			}
			FontTableElem elem = tableOrNull.tryGet(id.ToString());
			return elem != null ? elem.getValue() : null;
		}

		/// <summary>
		/// Name of font id, the default face when the table lacks it.
		/// </summary>
		public static string getFontNameById(FontTable tableOrNull, int id)
		{
			RtfFontSpec spec = tryGetSpec(tableOrNull, id);
			return spec != null ? spec.getFontName() : DEFAULT_FONT_NAME;
		}

		public static int getFontCharsetIndex(FontTable tableOrNull, int id)
		{
			RtfFontSpec spec = tryGetSpec(tableOrNull, id);
			return spec != null ? spec.getCharset() : CharacterSetsHelper.ANSI;
		}
	}
}
