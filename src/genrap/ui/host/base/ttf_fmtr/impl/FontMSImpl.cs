/*
 * Hands out font metrics objects, creating each one on first request and caching it per font name
 * and style. getFontMetrics builds a key from the name and the bold and italic flags and returns
 * the cached FontM when there is one. Otherwise it calls FontMImpl.create with the scale and TTF
 * paths fixed at construction, then stores the result. MemberwiseClone and ToString forward to the
 * J# runtime helpers.
 */
namespace genrap.ui.host.@base.ttf_fmtr.impl {
    
    using System;
    using System.Collections;
    using com.ms.vjsharp.cor;
    
    
    /// <generated/>
    [JavaInterfaces("1;genrap/logic/intf/FontMS;")]
    public class FontMSImpl : genrap.logic.intf.FontMS {
        
        /// <summary>
        /// Cache of FontM objects keyed by font name plus style suffix. It belongs to one instance,
        /// so metrics created at different scales are kept apart.
        /// </summary>
        private readonly Hashtable fonts;
        
        private readonly int scale;
        
        private readonly string[] ttfPathsOrNull;
        
        /// <generated/>
        public FontMSImpl(int scale, string[] ttfPathsOrNull) {
            this.fonts = new Hashtable();
            this.scale = scale;
            this.ttfPathsOrNull = ttfPathsOrNull;
        }
        
        /// <generated/>
        public virtual genrap.logic.intf.FontMS.FontM getFontMetrics(string font, bool bold, bool italic) {
            // Example: "Arial" with bold and not italic gives the key "Arialb", and with both
            // flags set gives "Arialbi".
            String key = new System.Text.StringBuilder().Append(font).Append(!bold ? "" : "b").Append(!italic ? "" : "i").ToString();
            genrap.logic.intf.FontMS.FontM fmC = ((genrap.logic.intf.FontMS.FontM)(fonts[key]));
            if ((fmC != null)) {
                return fmC;
            }
            else {
                fmC = genrap.ui.host.@base.ttf_fmtr.impl.FontMImpl.create(scale, font, bold, italic, ttfPathsOrNull);
                fonts[key] = fmC;
            }
            return fmC;
        }
        
        /// <generated/>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <generated/>
        [JavaFlags(4227073)]
        public override String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
