/*
 * Turns paste dialog commands into new dialog state plus external commands posted to the
 * deliverer. Only selecting a format changes the state. The other commands return the state
 * unchanged and only post external commands, or nothing at all for open.
 */
using genrap.ui.appLogic.intf.types;
using genrap.ui.appLogic.mgrs.types;

namespace genrap.ui.appLogic.mgrs {
    public class PasteCommandInvoker : PasteCmd.NianioMMFunc {
        public virtual PasteDialogState openCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer) {
            return state;
        }

        public virtual PasteDialogState setFormatCmd(PasteDialogState state, ClipDataFormat value, PasteExtCmds.AccIntfFunc deliverer) {
            return state.setClipFormat(value);
        }

        public virtual PasteDialogState closeCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer) {
            PasteCommandInvoker _this = this;
            return _this.onCancel(state, deliverer);
        }

        /// <summary>
        /// Cancel and the window close command share this path. They post only a close request and
        /// no result, so the dialog ends without a chosen format.
        /// </summary>
        private PasteDialogState onCancel(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer) {
            deliverer.post(PasteExtCmd.createCloseDialogExtCmd());
            return state;
        }

        /// <summary>
        /// The result command is posted before the close command, so whoever applies them in order
        /// records the format before the dialog closes.
        /// </summary>
        public virtual PasteDialogState okPressedCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer) {            
            ClipDataFormat format = state.getClipFormat();

            deliverer.post(PasteExtCmd.createCreateResultExtCmd(format));
            deliverer.post(PasteExtCmd.createCloseDialogExtCmd());

            return state;
        }        

        public virtual PasteDialogState cancelPressedCmd(PasteDialogState state, PasteExtCmds.AccIntfFunc deliverer) {
            PasteCommandInvoker _this = this;
            return _this.onCancel(state, deliverer);
        }

        /// <summary>
        /// Projects the state into the inputs the dialog view shows, currently just the chosen
        /// format.
        /// </summary>
        public static PasteDialogInputs getUI(PasteDialogState state) {
            ClipDataFormat format = state.getClipFormat();
            return PasteDialogInputs.create(format);
        }
    }
}
