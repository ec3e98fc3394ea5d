/*
 * Callback installed through DialogHandle.setCloseHandler; close returns a bool to whoever invokes
 * it.
 */
namespace genrap.ui.compLib.@base {
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.lang;
    using ocean.common;
    using ocean.models;

    public interface CloseHandler {

        bool close();
    }
}
