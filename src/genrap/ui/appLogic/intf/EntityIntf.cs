/*
 * Asks whether a named entity parameter can be removed, answering with a boxed java.lang.Boolean.
 */
namespace genrap.ui.appLogic.intf {
    using com.ms.vjsharp.cor;
    using System;
    
    
    [JavaInterface()]
    public interface EntityIntf {
        
        java.lang.Boolean tryCanRemoveEntityParam(string paramName);
    }
}
