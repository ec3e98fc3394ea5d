namespace genrap.ui.appLogic.cont_scroller.intf {
    
    
    [JavaInterface()]
    public interface VerticalScroller {
        
        /// <summary>
        /// px is a pixel offset.
        /// </summary>
        void scrollVertical(int px);
    }
}
