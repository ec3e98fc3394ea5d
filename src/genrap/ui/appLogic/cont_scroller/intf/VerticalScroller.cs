/*
 * Contract for scrolling vertically, given an integer pixel value.
 */
namespace genrap.ui.appLogic.cont_scroller.intf {
    using com.ms.vjsharp.cor;
    
    
    [JavaInterface()]
    public interface VerticalScroller {
        
        void scrollVertical(int px);
    }
}
