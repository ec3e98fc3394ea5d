/*
 * Static message-box button sets, where the combined sets are built by adding buttons onto a
 * smaller set or onto EMPTY.
 */
namespace genrap.ui.appLogic.dialogs {
using java.lang;

    /// <summary>
    /// Holds the standard message-box button sets.
    /// </summary>
    public class ButtonsConsts {
        public static readonly MsgBoxButtons OK = MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK());
        /// <summary>
        /// Static initializers run in declaration order, so OK must stay above this line or this
        /// initializer reads null; the same holds for YES_NO before YES_NO_CANCEL.
        /// </summary>
        public static readonly MsgBoxButtons OK_CANCEL = OK.add(MsgBoxButton.createCANCEL());
        public static readonly MsgBoxButtons YES_NO = MsgBoxButtons.EMPTY.add(MsgBoxButton.createYES()).add(MsgBoxButton.createNO());
        public static readonly MsgBoxButtons YES_NO_CANCEL = YES_NO.add(MsgBoxButton.createCANCEL());
    }
}
