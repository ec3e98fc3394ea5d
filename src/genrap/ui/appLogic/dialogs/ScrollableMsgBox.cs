// Message box for a long text: the text in a scrollable read-only box.
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using ocean.models;

namespace genrap.ui.appLogic.dialogs {

    /// <summary>
    /// A long text in a scrollable read-only box, for messages that do not fit a plain message box.
    /// </summary>
    public class ScrollableMsgBox {

        public static void show(ParentComp pc, CompsFactory cFactory, Model titleM, Model textM, genrap.ui.lang.Dictionary dictionary) {
            CustomMsgBox.show(pc, cFactory, titleM, DetailedMsgBox.createDetailsBox(cFactory, textM), MsgBoxButton.createOK(), ButtonsConsts.OK, dictionary);
        }
    }
}
