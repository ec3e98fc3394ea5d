/*
 * Wraps a throwaway Panel's Graphics and a 2048-pixel font to measure single characters and to ask
 * which characters the font has glyphs for. Callers create one, use it and Dispose it, which
 * releases the Graphics and the Panel.
 */
namespace genrap.ui.host.dotnet.fmtr.impl
{

    using genrap.ui.compLib.dotnet.helpers;
    using ocean.common;
    using java = java;
    /// <summary>
    /// Measures text with a font created at SIZE pixels and multiplies the result by scale / SIZE
    /// (at 1 pixel Mono's libgdiplus rounds every glyph to a whole pixel and a space to 0). A
    /// measured width of 1126.4 with scale 1000 gives 550.
    /// </summary>
    public class FontMetricsRetriever : System.IDisposable {
        private readonly System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
        private readonly System.Drawing.StringFormat format;
        private readonly double scale;
        private readonly System.Drawing.Graphics graphics;
        private readonly System.Drawing.Font font;
        private const float SIZE = 2048.0f;
        public FontMetricsRetriever(string name, bool bold, bool italic, double scale) {
            format = System.Drawing.StringFormat.GenericTypographic;
            // Without MeasureTrailingSpaces, MeasureString ignores trailing spaces, so a lone
            // space would measure 0.
            format.FormatFlags = System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            this.scale = scale;
            panel = new System.Windows.Forms.Panel();
            graphics = panel.CreateGraphics();
            font = FontFactory.createFont(name, SIZE, getFontStyle(bold, italic), System.Drawing.GraphicsUnit.Pixel);
        }
        public static   System.Drawing.FontStyle getFontStyle(bool bold, bool italic) {
            System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
            if(bold)
                style |= System.Drawing.FontStyle.Bold;
            if(italic)
                style |= System.Drawing.FontStyle.Italic;
            return style;
        }
        public virtual  int getWidth(int c) {
            string @string = System.Convert.ToString(checked((char)c));
            // An int.MaxValue layout width keeps the single character from wrapping.
            System.Drawing.SizeF stringSize = graphics.MeasureString(@string, font, int.MaxValue, format);
            double widthDouble = stringSize.Width;
            widthDouble *= scale / SIZE;
            Err.errB(widthDouble < 0);
            Err.errB(widthDouble > 2.147483647E9);
            // The cast truncates, so 550.4 becomes 550.
            return checked((int)widthDouble);
        }
        public virtual  CompressedBitArray canDisplay() {
            return GlyphIndeces.canDisplayChar(graphics, font);
        }
        public virtual  void Dispose() {
            graphics.Dispose();
            panel.Dispose();
        }
    }
}
