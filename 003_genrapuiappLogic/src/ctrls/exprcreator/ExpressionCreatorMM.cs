namespace genrap.ui.appLogic.ctrls.exprcreator {
    
    
    [JavaInterface()]
    public interface ExpressionCreatorMM {
        
        /// <summary>
        /// Receives the text of the expression that was built.
        /// </summary>
        void created(string expression);
    }
}
