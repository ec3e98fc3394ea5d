/*
 * Decides whether a MsgBoxResult is acceptable, answering with a boolean.
 */
namespace genrap.ui.appLogic.dialogs {
    using com.ms.vjsharp.cor;
    
    
    [JavaInterface()]
    public interface MsgBoxValidator {
        
        bool isValid(MsgBoxResult result);
    }
}
