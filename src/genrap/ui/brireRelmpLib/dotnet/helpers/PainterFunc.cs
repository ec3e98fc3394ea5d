/*
 * Decides whether switching from one view option to another needs a repaint. needRepaint handles
 * the changes between no view and a view, and passes view-to-view changes to doNeedRepaint, which
 * compares the views field by field. An option that is neither none nor a view goes to Err.errM
 * and is thrown.
 */
using java.lang;
using genrap.ui.brireRelmpLib.types;

namespace genrap.ui.brireRelmpLib.dotnet.helpers
{
    public class PainterFunc
    {

        public static bool needRepaint(ViewOption lastView, ViewOption newView)
        {
            // Going from no view to a view repaints; going from none to none does not.
            if (lastView.isNone()) 
            {
                return newView.isView();
            }
            else if (lastView.isView()) 
            {
                if (newView.isNone()) 
                {
                    return true;
                }
                else if (newView.isView()) 
                {
                    View vlast = lastView.asView();
                    View vnew = newView.asView();
                    return doNeedRepaint(vlast, vnew);
                }
                else
                {
                    throw ocean.common.Err.errM(newView);
                }

            }
            
            throw ocean.common.Err.errM(lastView);

        }

        private static bool doNeedRepaint(View lastView, View newView)
        {
            // The same instance means nothing has changed, so the field comparison is skipped.
            if (lastView == newView)
            {
                return false;
            }

            // Any single differing field forces a repaint. Caret and pages are compared with their
            // eq method, and the other values with !=.
            return
            !lastView.getCaret().eq(newView.getCaret()) ||
            lastView.getPageHeight() != newView.getPageHeight() ||
            lastView.getPageNo() != newView.getPageNo() ||
            lastView.getPageWidth() != newView.getPageWidth() ||
            !lastView.getPages().eq(newView.getPages()) ||
            lastView.getX() != newView.getX() ||
            lastView.getY() != newView.getY() ||
            lastView.getXGap() != newView.getXGap() ||
            lastView.getYGap() != newView.getYGap() ||
            lastView.getZoom() != newView.getZoom() ||
            lastView.getDpi() != newView.getDpi() ||
            lastView.tryGetRewind() != newView.tryGetRewind();
        }
		
    }
}
