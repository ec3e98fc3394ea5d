namespace genrap.ui.appLogic.dialog {
    
    
    [JavaInterface()]
    public interface Validator {
        
        /// <summary>
        /// Checks a value and returns the outcome of the validation.
        /// </summary>
        ValidationResult validate(object o);
    }
}
