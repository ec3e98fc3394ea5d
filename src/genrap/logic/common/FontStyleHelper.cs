/*
 * Converts an ELStyle's font options into a ManipFontStyle.
 */
using ms = com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using genrap.geom.intf.types;
using genrap.manip.intf.types;
namespace genrap.logic.common {
public class FontStyleHelper /*nm:FontStyleHelper*/{
    public static ManipFontStyle convert(ELStyle style) /*nm:convert*/ {
        FontOption font = style.getFont();
        // Each font option is passed through from its tryGet accessor as it is, in the order the
        // constructor expects.
        return ManipFontStyle.create(font.tryGetFontName(), font.tryGetFontSize(), font.tryGetDensity(), font.tryGetColor(), font.tryGetBgColor(), font.tryGetBold(), font.tryGetItalic(), font.tryGetStrike(), font.tryGetSubSup(), font.tryGetUnderline(), font.tryGetShade());
    }
} /*FontStyleHelper*/

} /*genrap.logic.common*/
