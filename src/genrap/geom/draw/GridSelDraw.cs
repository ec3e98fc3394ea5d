/*
 * Collects the on-page rectangles of grid cells covered by a rectangular grid selection. The grid
 * is located from the selection's grid pointer, and each cell whose column and row lie within the
 * begin and end bounds, inclusive, adds its rectangle to the result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;

using genrap.geom.common;
using genrap.geom.geom_doc;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.caret.locator;
using genrap.reportschema.selAndPtrs;
using genrap.renderschema;

namespace genrap.geom.draw {
public class GridSelDraw {

  public static SelectionArea tryDrawSelection(LPageObj page, RSGridSel sel) {
    GridRegion maybeGrid = tryFindGrid(page, sel.getGridPtr());
    if (maybeGrid == null) {
      // Null, not an empty area, tells the caller the grid is not on this page.
      return null;
    }
    int coll1 = sel.getBegin().getCol();
    int row1 = GridRowHelper.asInt(sel.getBegin().getRow());
    int coll2 = sel.getEnd().getCol();
    int row2 = GridRowHelper.asInt(sel.getEnd().getRow());
    SelectionArea selArea = new SelectionArea();
    for (int i = 0; i < maybeGrid.size(); i++) {
      GCellRegion c = maybeGrid.getCell(i);
      int collX = c.getRgn().getCol();
      int rowX = GridRowHelper.asInt(c.getRgn().getRow());
      // Example: begin col 1 row 2 and end col 3 row 4 take the cell at col 2 row 3 but not the
      // one at col 4 row 3.
      if (collX >= coll1 && collX <= coll2 && rowX >= row1 && rowX <= row2) {
        selArea = selArea.add(conv(c.getRect()));
      }
    }
    return selArea;
  }

  private static GridRegion tryFindGrid(LPageObj page, RSContentElemPtr ptr) {
    ContentElemRegion r = ContentRegionFinder.tryFindContentElemRegion(page, ptr);
    if (r == null) {
      return null;
    }
    return r.asGrid();
  }

  private static genrap.renderschema.Rect conv(genrap.geom.geom_doc.Rect rect) {
    return genrap.renderschema.Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
  }
}
}
