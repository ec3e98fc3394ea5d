namespace genrap.ui.host.@base.images.intf {
    
    using com.ms.vjsharp.cor;
    
    
    /// <generated/>
    [JavaInterface()]
    public interface RPSFactory {
        
        /// <generated/>
        RandomPixelSetter createEmptyRPS(int width, int height);
    }
}
