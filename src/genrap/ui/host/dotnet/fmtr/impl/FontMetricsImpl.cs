/*
 * Holds the metrics of one font and style. Ascent, descent and scale are fixed at construction,
 * and per-character data is filled on demand. Widths are measured one character at a time and
 * cached, and the displayable set is computed once for all 65536 code units. Both caches share one
 * lock.
 */
namespace genrap.ui.host.dotnet.fmtr.impl
{

    using genrap.logic.intf;
    using ocean.common;
    using java = java;
    public class FontMetricsImpl : FontMS.FontM {
        private readonly ocean.common.Monitor sync;
        private readonly System.Collections.Hashtable widths;
        private CompressedBitArray displays;
        private readonly string fontName;
        private readonly bool bold;
        private readonly bool italic;
        private readonly int scale;
        private readonly int ascent;
        private readonly int descent;
        public FontMetricsImpl(string fontName, bool bold, bool italic, int ascent, int descent, int scale) {
            widths = new System.Collections.Hashtable();
            displays = null;
            sync = new ocean.common.Monitor();
            this.fontName = fontName;
            this.bold = bold;
            this.italic = italic;
            this.scale = scale;
            this.ascent = ascent;
            this.descent = descent;
        }
        /// <summary>
        /// Only the first request for a character pays for building a FontMetricsRetriever.
        /// </summary>
        public virtual  int getWidth(char ch) {
            lock(sync){
                object tmp = widths[ch];
                if(tmp != null)
                    return (int)tmp;
                int width = getCharWidth(ch);
                widths[ch] = width;
                return width;
            }
        }
        /// <summary>
        /// Computed on first use and kept; the retriever is disposed even if the glyph query
        /// throws, which leaves displays null for the next call to retry.
        /// </summary>
        public virtual  bool canDisplay(char ch) {
            lock(sync){
                if(displays == null) {
                    FontMetricsRetriever rtcode = new FontMetricsRetriever(fontName, bold, italic, scale);
                    try {
                        displays = rtcode.canDisplay();
                    }
                    finally {
                        if(rtcode != null)
                        rtcode.Dispose();
                    }
                }
                Err.errN(displays);
                return displays.get(ch);
            }
        }
        /// <summary>
        /// Builds and disposes a fresh retriever on every call. Non-spacing marks count as zero
        /// width. A glyph measured as zero falls back to twice the descent (descent 212 gives 424),
        /// or to the scale when descent is 0.
        /// </summary>
        public virtual  int getCharWidth(char ch) {
            using(FontMetricsRetriever metrics = new FontMetricsRetriever(fontName, bold, italic, scale))
                {
                if(java.lang.Character.getType(ch) == java.lang.Character.NON_SPACING_MARK)
                    return 0;
                int width = metrics.getWidth(ch);
                if(width == 0) {
                    if(descent != 0)
                        width = checked(2 * descent);
                    else
                        width = scale;
                }
                return width;
            }
        }
        public virtual  int getAscent() {
            return ascent;
        }
        public virtual  int getDescent() {
            return descent;
        }
        public virtual  int getScale() {
            return scale;
        }
        public virtual  string getFontName() {
            return fontName;
        }
    }
}
