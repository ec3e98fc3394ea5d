/*
 * Builds a toolbar by appending component handles and separators, and exposes its component.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.framework;

    public interface ToolbarHandle {
        void add(CompHandle handle);
        void addSeparator();
        CompHandle getHandle();
    }
}
