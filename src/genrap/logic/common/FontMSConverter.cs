/*
 * Adapts a logic-layer font metrics service to the geometry layer's FontMS interface. Each metrics
 * request is passed on to the wrapped service, and the result is wrapped in turn, so every metric
 * query goes straight through to the logic-layer object.
 */
using ms = com.ms.vjsharp.lang;
using ocean.common;
using genrap.geom.fontms;
namespace genrap.logic.common {
public class FontMSConverter /*nm:FontMSConverter*/{
    public static FontMS createGeomFontMS(genrap.logic.intf.FontMS fontms) /*nm:createGeomFontMS*/ {
        return new GeomFontMS(fontms);
    }
    public class GeomFontMS:FontMS {
        public readonly genrap.logic.intf.FontMS fontms;
        /// <summary>
        /// Each call creates a new wrapper around the metrics returned for that font, bold and
        /// italic combination; nothing is cached.
        /// </summary>
        public virtual FontMS.FontM getFontMetrics(string font, bool bold, bool italic) /*nm:getFontMetrics*/ {
            genrap.logic.intf.FontMS.FontM fm = fontms.getFontMetrics(font, bold, italic);
            return new GeomFontM(this, fm);
        }
        public GeomFontMS(genrap.logic.intf.FontMS fontms) {
            this.fontms = fontms;
        }
        public class GeomFontM:FontMS.FontM {
            private GeomFontMS outer;
            public readonly genrap.logic.intf.FontMS.FontM item;
            /// <summary>
            /// Each accessor returns the wrapped metrics object's value unchanged, so units and
            /// scale are whatever that object uses.
            /// </summary>
            public virtual int getScale() /*nm:getScale*/ {
                return item.getScale();
            }
            public virtual int getAscent() /*nm:getAscent*/ {
                return item.getAscent();
            }
            public virtual int getDescent() /*nm:getDescent*/ {
                return item.getDescent();
            }
            public virtual int getWidth(char ch) /*nm:getWidth*/ {
                return item.getWidth(ch);
            }
            public virtual bool canDisplay(char ch) /*nm:canDisplay*/ {
                return item.canDisplay(ch);
            }
            public virtual string getFontName() /*nm:getFontName*/ {
                return item.getFontName();
            }
            public GeomFontM(GeomFontMS outer, genrap.logic.intf.FontMS.FontM item) {
                this.outer = outer;
                this.item = item;
            }
        }
    }
} /*FontMSConverter*/

} /*genrap.logic.common*/
