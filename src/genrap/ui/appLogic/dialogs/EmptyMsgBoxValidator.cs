// Message box validator that accepts every button: the box closes on any answer.
namespace genrap.ui.appLogic.dialogs {

    public class EmptyMsgBoxValidator : MsgBoxValidator {

        public virtual bool isValid(MsgBoxResult result) {
            return true;
        }
    }
}
