namespace genrap.ui.host.@base.images.intf {
    
    using com.ms.vjsharp.cor;
    
    
    /// <generated/>
    [JavaInterface()]
    public interface RandomPixelSetter {
        
        /// <generated/>
        void setPixel(int x, int y, int color);
        
        /// <generated/>
        sbyte[] tryFlush();
    }
}
