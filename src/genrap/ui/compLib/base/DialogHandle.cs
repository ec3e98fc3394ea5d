namespace genrap.ui.compLib.@base {
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using ocean.common;

    /// <summary>
    /// A dialog gets its content through setComp or setCompWithDefaultButton before showModal is
    /// called.
    /// </summary>
    public interface DialogHandle {
        /// <summary>
        /// Closes dialog. Has all functionality as closing using Escape key.
        /// </summary>
        void close();

        /// <summary> Sets the dialogs comp on its frame window.</summary>
        void setComp(Comp comp);

        /// <summary>
        /// The handler's close result decides whether the dialog actually closes.
        /// </summary>
        void setCloseHandler(CloseHandler handler);

        /// <summary>Shows dialog modally with respect to given parentComp.</summary>
        void showModal(ParentComp parentComp, bool escapable);

        /// <summary>Sets the dialogs comp on its frame window.</summary>
        void setCompWithDefaultButton(Comp comp, Comp buttonOrNull, Comp focusOrNull);

        /// <summary>Changes the dialogs default button.</summary>
        void changeDefaultButton(CompHandle buttonOrNull);

        /// <summary>
        /// Passing null clears the focus transfer.
        /// </summary>
        void setFocusTransfer(Proc procOrNull);

        void focus();

        /// <summary>
        /// Lets this dialog act as the parent of nested dialogs.
        /// </summary>
        ParentComp asParentComp();
    }
}
