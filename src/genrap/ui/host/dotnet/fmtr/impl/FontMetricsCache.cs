/*
 * Memoizes per-font metrics from another FontMS in a Hashtable keyed by a style letter plus the
 * font name. A single remembered last request sits in front of it, so repeated lookups of the same
 * font skip the table. Both the table and the last-request fields are read and written under one
 * lock.
 */
namespace genrap.ui.host.dotnet.fmtr.impl
{

    using genrap.logic.intf;
    using ocean.common;
    using java = java;
    public class FontMetricsCache : FontMS {
        private readonly ocean.common.Monitor sync = new ocean.common.Monitor();
        private readonly System.Collections.Hashtable cache;
        private readonly FontMS baseGetter;
        private string lastFont;
        private bool lastBold;
        private bool lastItalic;
        private FontMS.FontM lastMetrics;
        public FontMetricsCache(FontMS baseGetter) {
            this.baseGetter = baseGetter;
            cache = new System.Collections.Hashtable();
        }
        public virtual  FontMS.FontM getFontMetrics(string font, bool bold, bool italic) {
            lock(sync){
                if(lastFont == font && lastBold == bold && lastItalic == italic)
                    return lastMetrics;
                lastFont = font;
                lastBold = bold;
                lastItalic = italic;
                lastMetrics = retrieveFontMetrics(font, bold, italic);
                return lastMetrics;
            }
        }
        // called inside synchronized section
        private  FontMS.FontM retrieveFontMetrics(string font, bool bold, bool italic) {
            object metricsKey = getFontKey(font, bold, italic);
            FontMS.FontM metrics = (FontMS.FontM)cache[metricsKey];
            // A miss asks the wrapped getter and stores the result, so each font and style is
            // measured once while the getter returns non-null.
            if(metrics == null) {
                metrics = baseGetter.getFontMetrics(font, bold, italic);
                cache[metricsKey] = metrics;
            }
            return metrics;
        }
        private static  object getFontKey(string font, bool bold, bool italic) {
            // Each bold/italic combination gets its own prefix, so bold Arial is keyed "bArial"
            // and can't collide with plain "dArial".
            string style = bold ? italic ? "a" : "b" : italic ? "c" : "d";
            return style + font;
        }
    }
}
