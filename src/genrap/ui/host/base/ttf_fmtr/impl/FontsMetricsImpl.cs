/*
 * Supplies the font metrics service and the list of available font names. getFontMS returns a new
 * FontMSImpl for the requested scale on every call, so each returned object starts with an empty
 * metrics cache. getFonts reads the names from FontsFactory.getNames once and keeps them in
 * fontsOrNull for later calls. Both pass on the TTF paths given at construction, which stay null
 * when the parameterless constructor is used.
 */
namespace genrap.ui.host.@base.ttf_fmtr.impl {
    
    using System;
    using genrap.odl.intf.types.erschema;
    using genrap.ui.appLogic;
    using com.ms.vjsharp.cor;
    
    
    /// <generated/>
    [JavaInterfaces("1;genrap/ui/appLogic/fmtr/FontsMetrics;")]
    public class FontsMetricsImpl : genrap.ui.appLogic.fmtr.FontsMetrics {
        
        private string[] fontsOrNull;
        
        private string[] ttfPathsOrNull;
        
        /// <generated/>
        public FontsMetricsImpl() {
            this.fontsOrNull = null;
        }
        
        /// <generated/>
        public FontsMetricsImpl(string[] ttfPaths) {
            this.fontsOrNull = null;
            this.ttfPathsOrNull = ttfPaths;
        }
        
        /// <generated/>
        public virtual genrap.logic.intf.FontMS getFontMS(int scale) {
            return new genrap.ui.host.@base.ttf_fmtr.impl.FontMSImpl(scale, ttfPathsOrNull);
        }
        
        /// <generated/>
        public virtual string[] getFonts() {
            string[] fontsC = fontsOrNull;
            if ((fontsC == null)) {
                fontsOrNull = genrap.pdfgenerator.ttf.FontsFactory.getNames(ttfPathsOrNull);
                fontsC = fontsOrNull;
                if ((fontsC == null)) {
                    // When getNames yields null nothing is cached, so a later call tries the
                    // lookup again.
                    throw ocean.common.Err.err();
                }
            }
            return fontsC;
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
