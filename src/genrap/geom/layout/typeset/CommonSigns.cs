// Editing marks laid out around content elements: the paragraph mark after a table, grid or
// chart, the empty caret place before one, and the page-break line with the mark after it. They
// are measured in a plain 10 pt font; marks other than the caret place show only with special
// signs on.
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.layout.typeset
{
    public class CommonSigns
    {
        private const string AFTER_ELEM_SIGN = "\u00b6";
        private const string PAGE_BR_TEXT = "\u00b7\u00b7\u00b7\u00b7\u00b7\u00b7 Page break \u00b7\u00b7\u00b7\u00b7\u00b7\u00b7";
        private const string SIGN_FONT_NAME = "Arial";
        private const string SIGN_COLOR = "#808080";

        private static RSFont signFont()
        {
            return RSFont.create(SIGN_FONT_NAME, LengthHelper.createPt(10), LengthHelper.createPt(0), Color.createColor(SIGN_COLOR), Color.createTransparent(), false, false, Strike.createNone(), SubSup.createNone(), Underline.createNone(), Shade.createNone());
        }

        /// <summary>
        /// A sign showing text at (x, y); the token sits at the sign's origin.
        /// </summary>
        private static DelimitingSign mkSign(long x, long y, string text, TokenPtr ptr, LayDim dim)
        {
            RSFont font = signFont();
            Measure m = dim.getTm().getTextMeasure(text, font);
            LToken token = LToken.create(0, 0, m.getWidth(), m.getHeight(), m.getBase(), ptr, null, LText.create(font, WeightTextHelper.createChars(text)), false);
            return DelimitingSign.create(Rect.create(x, y, m.getWidth(), m.getHeight()), token);
        }

        /// <summary>
        /// The paragraph mark right after an element of size w x h, on its last line.
        /// </summary>
        public static DelimitingSign mkAfterElemSign(long w, long h, LayDim dim)
        {
            RSFont font = signFont();
            Measure m = dim.getTm().getTextMeasure(AFTER_ELEM_SIGN, font);
            long y = h > m.getHeight() ? h - m.getHeight() : 0;
            return mkSign(w, y, AFTER_ELEM_SIGN, TokenPtr.createParEnd(), dim);
        }

        /// <summary>
        /// The caret place before an element: a line's height, no width and nothing to draw.
        /// </summary>
        public static DelimitingSign mkBeforeElemSign(long w, long h, LayDim dim)
        {
            RSFont font = signFont();
            Measure m = dim.getTm().getTextMeasure(AFTER_ELEM_SIGN, font);
            LToken token = LToken.create(0, 0, 0, m.getHeight(), m.getBase(), TokenPtr.createParEnd(), null, null, false);
            return DelimitingSign.create(Rect.create(0, 0, 0, m.getHeight()), token);
        }

        /// <summary>
        /// The page-break line, starting at the left edge.
        /// </summary>
        public static DelimitingSign mkPageBrSign(LayDim dim)
        {
            return mkSign(0, 0, PAGE_BR_TEXT, TokenPtr.createPagebr(TokenPageBrPtr.create(0)), dim);
        }

        /// <summary>
        /// The paragraph mark after the page-break line.
        /// </summary>
        public static DelimitingSign mkAfterPageBrSign(LayDim dim)
        {
            RSFont font = signFont();
            long x = dim.getTm().getTextMeasure(PAGE_BR_TEXT, font).getWidth();
            return mkSign(x, 0, AFTER_ELEM_SIGN, TokenPtr.createParEnd(), dim);
        }
    }
}
