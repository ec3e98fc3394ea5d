/*
 * Declares a string-checking validator that adds a string-typed method beside the object-based
 * validate it inherits from Validator.
 */
namespace genrap.ui.appLogic.dialog {
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces(new string[] {
            "genrap/ui/appLogic/dialog/Validator"})]
    public interface StringValidator : Validator {
        
        // The string-typed form of the validation.
        ValidationResult validateStr(string s);
        
        // The new keyword redeclares the inherited validate with the same signature, hiding
        // Validator's version on this interface.
        new ValidationResult validate(object o);
    }
}
