/*
 * Top/bottom counterpart of VSplitHandle: each added pane returns a Disposable, and getOffset
 * returns an int offset.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.framework;
    using ocean.common;

    public interface HSplitHandle {
        CompHandle getHandle();

        Disposable addTop(CompHandle handle);

        Disposable addBottom(CompHandle handle);

        int getOffset();
    }
}
