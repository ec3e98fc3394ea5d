/*
 * Static helpers for the report view's mouse handling: the vertical offset between a stored point
 * and a mouse position, the choice of a rewind direction from that offset, conversion of a drawing
 * point to a Pnt, and tests for the right and middle mouse buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using ocean.common;
using genrap.logic.intf.types;

namespace genrap.ui.brireRelmpLib.dotnet.comps {
    public class ReportViewHelper {
        /// <summary>
        /// The stored Y minus the mouse Y, so the result is positive when the mouse sits above the
        /// stored point.
        /// </summary>
        public static int yDif(Pnt pnt, Point point) {
            return pnt.getY() - point.Y;
        }

        /// <summary>The view's rewind base holds doubles; the fraction is dropped.</summary>
        public static int yDif(genrap.ui.brireRelmpLib.types.Pnt pnt, Point point) {
            return (int)pnt.getY() - point.Y;
        }

        /// <summary>
        /// There is a dead zone of 11 pixels each way. For example, 12 gives up, -12 gives down,
        /// and anything from -11 to 11 (such as 5) gives middle.
        /// </summary>
        public static RewindDir getRewindDir(int dif) {
            if (dif > 11) {
                return RewindDir.createUp();
            } else if (dif < -11) {
                return RewindDir.createDown();
            } else {
                return RewindDir.createMiddle();
            }
        }

        public static Pnt convert(Point p) {
            return Pnt.create(p.X, p.Y);
        }

        public static bool isRightButton(MouseEventArgs arg) {
            return arg.Button == MouseButtons.Right;
        }

        public static bool isMiddleButton(MouseEventArgs arg) {
            return arg.Button == MouseButtons.Middle;
        }
    }
}
