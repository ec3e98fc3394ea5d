namespace genrap.ui.host.@base.sqldriver.intf {
    
    using com.ms.vjsharp.cor;
    
    
    /// <generated/>
    [JavaInterface()]
    public interface CloseableResource {
        
        /// <generated/>
        void close();
    }
}
