/*
 * Works out which page-navigation actions a viewport allows, using its render view's page count
 * and the number of its first shown page, and returns the viewport with those flags set.
 */
using ms = com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.@base;
using genrap.manip.intf;
using genrap.manip.intf.types;
using ocean.common;
using genrap.odl.intf.types;
using genrap.logic.common;
using genrap.logic.intf.appliers;
using genrap.geom.intf.types;
using genrap.renderschema;
namespace genrap.logic.appliers.helpers {
public class ViewportActionsFunc {
    public static Viewport updateActionsEnabled(Viewport view) /*nm:updateActionsEnabled*/ {
        bool nextPageEnabled = getNextPageEnabled(view);
        bool prevPageEnabled = getPrevPageEnabled(view);
        bool gotoEnabled = getGoToEnabled(view);
        // The fourth flag is always passed as true, so only the first three vary with the
        // viewport.
        ViewportActionsEnabled enabled = ViewportActionsEnabled.create(nextPageEnabled, prevPageEnabled, gotoEnabled, true);
        return view.setEnabled(enabled);
    }
    
    private static bool getGoToEnabled(Viewport view) /*nm:getGoToEnabled*/ {
        return view.getRenderView().getPagesCount() > 1;
    }
    
    private static bool getPrevPageEnabled(Viewport view) /*nm:getPrevPageEnabled*/ {
        // Page numbers here start at zero, so going back is possible once the first shown page is
        // past page 0.
        return view.getFirstPageNo() > 0;
    }
    
    private static bool getNextPageEnabled(Viewport view) /*nm:getNextPageEnabled*/ {
        int pagesCount = view.getRenderView().getPagesCount();
        int beg = view.getFirstPageNo();
        // This is enabled when a page exists after the first shown one. With 3 pages, first page 1
        // gives 3 - 1 = 2 > 1, so it is enabled; first page 2 gives 1, so it is disabled.
        return pagesCount - beg > 1;
    }
} /*ViewportActionsFunc*/

} /*genrap.logic.appliers.helpers*/
