/*
 * Drives a created text box: insert at the cursor, move the cursor relatively or absolutely,
 * select all.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.framework;
    using ocean.common;

    public interface TextBoxHandle {
        void insertTextAtCursor(string text);
        void moveCursor(int chars, bool relative);
        void selectAll();
        CompHandle getHandle();
        Proc getFocusTransfer();
    }
}
