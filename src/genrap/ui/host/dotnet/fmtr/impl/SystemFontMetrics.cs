/*
 * Builds FontMetricsImpl objects from the font family's design metrics, scaled to the requested
 * integer scale. A name that can't be created falls back to the default font, and the returned
 * metrics then carry the default name.
 */
namespace genrap.ui.host.dotnet.fmtr.impl
{

    using genrap.logic.intf;
    using genrap.ui.compLib.dotnet.helpers;
    using ocean.common;
    using java = java;
    public class SystemFontMetrics : FontMS {
        private readonly int fontScale;
        public SystemFontMetrics(int fontScale) {
            this.fontScale = fontScale;
        }
        public virtual  FontMS.FontM getFontMetrics(string fontName, bool bold, bool italic) {
            System.Drawing.FontStyle style = FontMetricsRetriever.getFontStyle(bold, italic);
            System.Drawing.Font font = null;
            try {
                font = FontFactory.createFont(fontName, 1.0f, style, System.Drawing.GraphicsUnit.Pixel);
            }
            catch(System.ArgumentException ex) {
                string defaultFont = FontsMetricsImpl.DEFAULT_FONT;
                Err.info(ex, "Cann't create font: '" + fontName + "'. Font '" + defaultFont + "' created instead");
                fontName = defaultFont;
                font = FontFactory.createFont(fontName, 1.0f, style, System.Drawing.GraphicsUnit.Pixel);
            }
            Err.errN(font);
            System.Drawing.FontFamily fontFamily = font.FontFamily;
            double lineSpacing = fontFamily.GetLineSpacing(style);
            double cellAscent = fontFamily.GetCellAscent(style);
            double cellDescent = fontFamily.GetCellDescent(style);
            // The leading left over by ascent and descent is split evenly between them, so the two
            // sum to the line spacing. Line spacing 2300, ascent 1800 and descent 400 give 1850
            // and 450.
            double compressedHeight = (lineSpacing - (cellAscent + cellDescent)) / 2.0;
            cellAscent = cellAscent + compressedHeight;
            cellDescent = cellDescent + compressedHeight;
            double fontHeight = font.GetHeight(96);
            // Each part's share of the line height, times the scale. With height 1.125 and scale
            // 1000, the example gives 904 and 220 after truncation.
            int scaledAscent = checked((int)(fontHeight * cellAscent * fontScale / lineSpacing));
            int scaledDescent = checked((int)(fontHeight * cellDescent * fontScale / lineSpacing));
            return new FontMetricsImpl(fontName, bold, italic, scaledAscent, scaledDescent, fontScale);
        }
    }
}
