namespace genrap.ui.compLib.@base {
    /// <summary>
    /// Callback a frame makes as its window closes.
    /// </summary>
    public interface FrameMM {
        /// <summary>Definition of a procedure executed when a window frame is closed.</summary>
        void closing();
    }
}
