namespace genrap.ui.compLib.@base {
    using genrap.ui.framework;
    using genrap.ui.lang;
    using ocean.common;
    using ocean.models;

    /// <summary>
    /// A frame gets its content and menu set before show, and dispose destroys it.
    /// </summary>
    public interface FrameHandle {
        ParentComp getParentComp();

        /// <summary>Sets a component in a frame content.</summary>
        void setContent(Comp comp);

        /// <summary>
        /// Replaces the frame's menu model.
        /// </summary>
        void setMenuM(Model menuM);

        /// <summary>Destroys a frame.</summary>
        void dispose();

        /// <summary>Shows a frame.</summary>
        void show();
    }
}
