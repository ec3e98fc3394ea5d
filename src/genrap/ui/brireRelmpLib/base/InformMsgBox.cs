/*
 * Shows an informational or error message box over a parent component, with a title model and
 * text.
 */
namespace genrap.ui.brireRelmpLib.@base {
    using genrap.ui.framework;
    using ocean.models;

    public interface InformMsgBox {

        void showInform(ParentComp pc, Model titleM, string text);

        void showError(ParentComp pc, Model titleM, string text);
    }
}
