namespace genrap.ui.brireRelmpLib.@base {
    using genrap.logic.intf.types;
    using genrap.ui.brireRelmpLib.types;
    using Pnt = genrap.logic.intf.types.Pnt;


    /// <summary>
    /// Callbacks from the report view for size, input, drag-and-drop and scrolling.
    /// </summary>
    public interface ViewMM {

        void setSize(int width, int height);

        /// <summary>Defines a procedure executed on a mouse event</summary>
        void processMouseEvent(ELMouseEvent @event);

        /// <summary>Defines a procedure executed on a keyboard event.</summary>
        void processKeyEvent(ELKeyboardEvent @event);

        bool dropEnter();

        /// <summary>
        /// The special flag marks a variant of the drag, matching the tree callbacks.
        /// </summary>
        DragStartResult dragStart(Loc loc, bool special);

        void dndMove(Loc loc);

        void dndExit();

        void dndCancel();

        /// <summary>
        /// A drop inside the view reports its location; the delete flag tells whether the source
        /// should be removed.
        /// </summary>
        void dndStopInside(Loc loc, bool delete);

        void dropStopOutside(bool delete);

        void scrollVertical(int px);

        /// <summary>Changes the rewind direction and the rewind base point position.</summary>
        void setRewindBase(Pnt pntOrNull);

        /// <summary>
        /// A null value stops continuous scrolling.
        /// </summary>
        void scrollVerticalContinuously(java.lang.Integer pxOrNull);

        void startAutoScroll();

        void stopAutoScroll();

        void setAutoScrollLocation(Loc location);

        void mouseDraggedCancel();

        void contextMenuClosed(Pnt loc);
    }
}
