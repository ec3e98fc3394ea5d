// The frame-sized dialog of the Windows Forms components factory.
using System;
using System.Drawing;
using System.Windows.Forms;

using genrap.ui.framework;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.dotnet.comps;
using ocean.common;
using ocean.models;

namespace genrap.ui.compLib.dotnet.seeshell.wrappers {
    /// <summary>
    /// A large resizable dialog for whole-window content such as the print preview. It is the
    /// resizable Dialog with the application icon, starting at three quarters of the primary
    /// screen's working area; its content is docked to fill the window, so it follows every
    /// resize without a callback of its own.
    /// </summary>
    public class FrameDialog {
        public static DialogHandle create(Model titleM, ImageSet imageSet, int appMainIcon) {
            Err.errN(titleM, imageSet);
            Icon icon = imageSet.getIcon(appMainIcon);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            genrap.ui.framework.types.Dim preferred = genrap.ui.framework.types.Dim.create(area.Width * 3 / 4, area.Height * 3 / 4);
            return Dialog.create(titleM, new FillResize(), preferred, icon);
        }

        /// <summary>
        /// The docked content lays itself out on resize, so the new size needs no further work.
        /// </summary>
        private class FillResize : ArgProc {
            public void run(object dim) {
            }
        }
    }
}
