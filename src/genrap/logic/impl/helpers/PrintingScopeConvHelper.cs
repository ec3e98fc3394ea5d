/*
 * Converts a printing scope between the logic-layer types and the geometry-layer types, in both
 * directions, through mirrored pairs of methods. Each public method handles the choice between all
 * pages and selected pages. For a selection, it converts every page entry through a private
 * overload that handles either a single page or a begin-to-end range. The two directions are built
 * alike, so adding a variant on one side needs the matching change on the other.
 */
using genrap.geom.intf.types;
using PagesGeom = genrap.geom.intf.types.Pages;

using genrap.logic.intf.types;
using PrintingScopeLogic = genrap.logic.intf.types.PrintingScope;
using PagesLogic = genrap.logic.intf.types.Pages;
using PagesScopeLogic = genrap.logic.intf.types.PagesScope;

using ocean.common;

namespace genrap.logic.impl.helpers {
    public class PrintingScopeConvHelper {
        
        public static genrap.geom.intf.types.GeomPrintingScope convToGeomType
                (genrap.logic.intf.types.PrintingScope scope) {
            genrap.geom.intf.types.GeomPrintingScope result;
            // The all-pages case carries no data, so it maps directly to the other side's all
            // variant.
            if ( scope.isAll()) {
                result= GeomPrintingScope.createAll();
            } else if ( scope.isSelectedPages()) {
                // The page list is rebuilt from EMPTY, and the result of each add is reassigned.
                // For example, a selection holding single page 3 and range 5 to 8 becomes a geom
                // selection holding single page 3 and a multiple-pages scope from 5 to 8.
                PagesGeom pages= PagesGeom.EMPTY;
                PagesLogic origPages= scope.asSelectedPages().getPages();
                int size= origPages.size();
                for (int i= 0; i < size; i++) {
                    pages= pages.add
                               (PrintingScopeConvHelper.convToGeomType(origPages.get(i)));
                }
                result= GeomPrintingScope.createSelectedPages(GeomPagesSelection.create(pages));
            } else {
                // A scope that is neither all nor selected pages throws, with the scope attached.
                throw Err.errM( scope);
            }
            return result;
        }
        
        private static genrap.geom.intf.types.GeomPagesScope convToGeomType
                (genrap.logic.intf.types.PagesScope scope) {
            genrap.geom.intf.types.GeomPagesScope result;
            // Page numbers, including both ends of a range, are copied as is, and the range bounds
            // are kept in begin, end order.
            if ( scope.isSinglePage()) {
                result= GeomPagesScope.createSinglePage
                            (GeomSinglePageScope.create(scope.asSinglePage().getPageNr()));
            } else if ( scope.isMultiplePages()) {
                MultiplePagesScope multPages= scope.asMultiplePages();
                result= GeomPagesScope.createMultiplePages
                            (GeomMultiplePagesScope.create
                                 (multPages.getBeginAtPageNr(), multPages.getEndAtPageNr()));
            } else {
                throw Err.errM( scope);
            }
            return result;
        }
        
        /// <summary>
        /// Inverse of convToGeomType: geom page entries are converted back one by one and wrapped
        /// in a logic PagesSelection.
        /// </summary>
        public static genrap.logic.intf.types.PrintingScope convToLogicType
                (genrap.geom.intf.types.GeomPrintingScope scope) {
            genrap.logic.intf.types.PrintingScope result;
            if ( scope.isAll()) {
                result= PrintingScopeLogic.createAll();
            } else if ( scope.isSelectedPages()) {
                PagesLogic pages= PagesLogic.EMPTY;
                PagesGeom origPages= scope.asSelectedPages().getPages();
                int size= origPages.size();
                for (int i= 0; i < size; i++) {
                    pages= pages.add
                               (PrintingScopeConvHelper.convToLogicType(origPages.get(i)));
                }
                result= PrintingScopeLogic.createSelectedPages(PagesSelection.create(pages));
            } else {
                throw Err.errM( scope);
            }
            return result;
        }
        
        /// <summary>
        /// Mirrors the geom-direction overload, producing SinglePageScope or MultiplePagesScope
        /// with the same page numbers.
        /// </summary>
        private static genrap.logic.intf.types.PagesScope convToLogicType
                (genrap.geom.intf.types.GeomPagesScope scope) {
            genrap.logic.intf.types.PagesScope result;
            if ( scope.isSinglePage()) {
                result= PagesScopeLogic.createSinglePage
                            (SinglePageScope.create(scope.asSinglePage().getPageNr()));
            } else if ( scope.isMultiplePages()) {
                GeomMultiplePagesScope multPages= scope.asMultiplePages();
                result= PagesScopeLogic.createMultiplePages
                            (MultiplePagesScope.create
                                 (multPages.getBeginAtPageNr(), multPages.getEndAtPageNr()));
            } else {
                throw Err.errM( scope);
            }
            return result;
        }
        
    }
    
}
