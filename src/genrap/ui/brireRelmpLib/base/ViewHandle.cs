/*
 * Handle to a created report view: its component, focus-transfer procedure and replaceable
 * context-action model.
 */
namespace genrap.ui.brireRelmpLib.@base {
    using genrap.ui.framework;
    using ocean.common;
    using ocean.models;

    public interface ViewHandle {
        CompHandle getHandle();
        Proc getFocusTransfer();
        void setContextActionModel(Model action);
    }
}
