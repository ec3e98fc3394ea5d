/*
 * Picks a font that can display a char, falling back from the requested font to Arial and then to
 * Arial Unicode MS; the choice travels as a display code that getDisplayFont turns back into a
 * font.
 */
namespace genrap.geom.layout.typeset {
    using System;
    using genrap.geom.common;
    using genrap.reportschema.document;

    public class FontSurrogate {
        private const String ARIAL_UNICODE_MS = "Arial Unicode MS";
        private const String ARIAL = "Arial";

        public static int displayCode(genrap.geom.common.TextMetrics tm, genrap.reportschema.document.RSFont font, Char ch) {
            int result;
            if (tm.canDisplay(FontSurrogate.getDisplayFont(font, 0), ch)) {
                result = 0;
            } else if (tm.canDisplay(FontSurrogate.getDisplayFont(font, 1), ch)) {
                result = 1;
            } else if (tm.canDisplay(FontSurrogate.getDisplayFont(font, 2), ch)) {
                result = 2;
            } else {
                // When no candidate can display the char, the requested font is kept.
                result = 0;
            }
            return result;
        }

        public static genrap.reportschema.document.RSFont getDisplayFont(genrap.reportschema.document.RSFont font, int displayCode) {
            genrap.reportschema.document.RSFont result;
            if (displayCode == 0) {
                result = font;
            } else if (displayCode == 1) {
                result = font.setFontName(FontSurrogate.ARIAL);
            } else if (displayCode == 2) {
                result = font.setFontName(FontSurrogate.ARIAL_UNICODE_MS);
            } else {
                // Only codes 0, 1 and 2 are accepted, the only values displayCode returns.
                throw GeomErr.err();
            }
            return result;
        }
    }
}
