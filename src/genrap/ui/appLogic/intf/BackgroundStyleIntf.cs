/*
 * Single-method contract that tries to obtain a background style modification.
 */
namespace genrap.ui.appLogic.intf {
    using com.ms.vjsharp.cor;
    using genrap.logic.intf.types;
    
    
    [JavaInterface()]
    public interface BackgroundStyleIntf {
        
        genrap.logic.intf.types.BackgroundStyleModify tryGetBackgroundStyle();
    }
}
