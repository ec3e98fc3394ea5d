namespace genrap.ui.appLogic.fmtr {
    using genrap.logic.intf;
    using support.lang;
    
    
    [JavaInterface()]
    public interface FontsMetrics {
        
        /// <summary>
        /// Font metrics at the given scale.
        /// </summary>
        FontMS getFontMS(int scale);
        
        string[] getFonts();
    }
}
