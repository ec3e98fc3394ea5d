namespace genrap.ui.appLogic.dialogs {
using java.lang;

    /// <summary>
    /// Holds the standard message-box button sets.
    /// </summary>
    public class ButtonsConsts {
        public static readonly MsgBoxButtons OK;
        public static readonly MsgBoxButtons OK_CANCEL;
        public static readonly MsgBoxButtons YES_NO;
        public static readonly MsgBoxButtons YES_NO_CANCEL;
    }
}
