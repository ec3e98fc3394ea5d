/*
 * Handle to a left/right split panel: each added pane returns a Disposable, and getOffset returns
 * an int offset.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.framework;
    using ocean.common;

    public interface VSplitHandle {
        CompHandle getHandle();
        Disposable addLeft(CompHandle handle);
        Disposable addRigth(CompHandle handle);
        int getOffset();
    }
}
