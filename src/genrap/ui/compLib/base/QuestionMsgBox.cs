namespace genrap.ui.compLib.@base {
    using genrap.ui.framework;
    using ocean.models;

    /// <summary>
    /// Uses a nullable boxed boolean so the result can hold three outcomes.
    /// </summary>
    public interface QuestionMsgBox {

        /// <returns>True for YES, False for NO, null for CANCEL.</returns>
        java.lang.Boolean tryShowQuestion(ParentComp pc, Model titleM, string text);
    }
}
