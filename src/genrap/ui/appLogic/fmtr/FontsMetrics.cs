/*
 * Supplies font metrics for an integer scale and lists the available font names.
 */
namespace genrap.ui.appLogic.fmtr {
    using com.ms.vjsharp.cor;
    using genrap.logic.intf;
    
    
    [JavaInterface()]
    public interface FontsMetrics {
        
        FontMS getFontMS(int scale);
        
        string[] getFonts();
    }
}
