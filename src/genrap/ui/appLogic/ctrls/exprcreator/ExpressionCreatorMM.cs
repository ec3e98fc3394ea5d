/*
 * Callback contract that receives a created expression as a string.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator {
    using com.ms.vjsharp.cor;
    
    
    [JavaInterface()]
    public interface ExpressionCreatorMM {
        
        void created(string expression);
    }
}
