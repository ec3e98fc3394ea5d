/*
 * Answers page-selection questions for a printing scope: how many pages it covers and whether a
 * given page number falls inside it. A scope either selects all pages or lists entries, each of
 * which is a single page or an inclusive range.
 */
using genrap.geom.intf.types;
using ocean.common;

namespace genrap.geom.print {

  public class PrintingScopeHelper {

    public PrintingScopeHelper() {
    }

    public static int scopeCount(GeomPrintingScope scope, int maxPages) {
      int result;
      if (scope.isAll()) {
        // When all pages are selected, the count is the document's page total.
        result = maxPages;
      } else if (scope.isSelectedPages()) {
        Pages sp = scope.asSelectedPages().getPages();
        int rs = 0;
        for (int i = 0; i < sp.size(); i++) {
          GeomPagesScope gps = sp.get(i);
          if (gps.isSinglePage()) {
            rs += 1;
          } else if (gps.isMultiplePages()) {
            GeomMultiplePagesScope mps = gps.asMultiplePages();
            // Ranges are inclusive, so pages 2 to 5 add 5 - 2 + 1 = 4.
            rs += mps.getEndAtPageNr() - mps.getBeginAtPageNr() + 1;
          } else {
            throw Err.errM(gps);
          }
        }
        result = rs;
      } else {
        throw Err.errM(scope);
      }
      return result;
    }

    public static bool isInScope(int pageNr, GeomPrintingScope scope) {
      bool result;
      if (scope.isAll()) {
        result = true;
      } else if (scope.isSelectedPages()) {
        GeomPagesSelection gps = scope.asSelectedPages();
        // A page is in scope if any entry contains it, so an empty selection contains no page.
        for (int i = 0; i < gps.getPages().size(); i++) {
          if (PrintingScopeHelper.isInScope(pageNr, gps.getPages().get(i))) {
            return true;
          }
        }
        result = false;
      } else {
        throw Err.errM(scope);
      }
      return result;
    }

    private static bool isInScope(int pageNr, GeomPagesScope scope) {
      bool result;
      if (scope.isSinglePage()) {
        result = (pageNr == scope.asSinglePage().getPageNr() ? 1 : 0) != 0;
      } else if (scope.isMultiplePages()) {
        GeomMultiplePagesScope mps = scope.asMultiplePages();
        int i;
        // Both ends of the range count, so a range from 3 to 4 matches pages 3 and 4.
        if (pageNr >= mps.getBeginAtPageNr() && pageNr <= mps.getEndAtPageNr()) {
          i = 1;
        } else {
          i = 0;
        }
        result = ((i) != 0)?true:false;
      } else {
        throw Err.errM(scope);
      }
      return result;
    }

  }

}
