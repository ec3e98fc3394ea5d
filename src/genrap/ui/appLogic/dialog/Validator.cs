/*
 * Checks an arbitrary object and reports the outcome as a ValidationResult.
 */
namespace genrap.ui.appLogic.dialog {
    using com.ms.vjsharp.cor;
    
    
    [JavaInterface()]
    public interface Validator {
        
        ValidationResult validate(object o);
    }
}
