// Error or information box with a short message and, under it, the full details in a scrollable read-only text box.
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.dialogs {

    public class DetailedMsgBox {

        /// <summary>
        /// Blocks until the box is closed with OK.
        /// </summary>
        public static void show(ParentComp pc, CompsFactory cFactory, Model titleM, Model messageM, Model detailsM, genrap.ui.lang.Dictionary dictionary) {
            Panel panel = FrameworkCreator.createPanel(new GridLayout(0, 5));
            panel.add(cFactory.createTextLabel(messageM), GridLayout.createLocation(GridLocation.createTop()));
            panel.add(createDetailsBox(cFactory, detailsM), GridLayout.createLocation(GridLocation.createCenter()));
            CustomMsgBox.show(pc, cFactory, titleM, panel.getHandle(), MsgBoxButton.createOK(), ButtonsConsts.OK, dictionary);
        }

        /// <summary>
        /// Read-only: edits are not taken.
        /// </summary>
        internal static CompHandle createDetailsBox(CompsFactory cFactory, Model textM) {
            return cFactory.createTextBox(RowGraphicUnit.create(12), CharGraphicUnit.create(60), textM, new IgnoreProc(), new ConstModel(java.lang.Boolean.FALSE));
        }

        private class IgnoreProc : ArgProc {
            public virtual void run(object o) {
            }
        }
    }
}
