/*
 * Hit-tests a page point against the vertical borders of table and grid cells, for column
 * resizing. The public entry asks ContentRegionLocator for the top content region under the point,
 * then trySearch walks that region tree depth first. At each table or grid cell it compares the
 * point's x with the cell's left and right edges, allowing MAX_D of slack. The first match becomes
 * a ColumnPtr that names the enclosing table or grid by its content pointer and position, plus a
 * border index.
 */
using ocean.common;

using genrap.geom.caret.locator;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.ldom.intf;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.rdom.intf;

namespace genrap.geom.caret.column
{
    public class ColumnLocator
    {
        /// <summary>
        /// Slack in page units for the hit test. It is used both to widen a region's rect on the
        /// right and as the largest allowed distance from a cell edge.
        /// </summary>
        private static readonly long MAX_D = 10;

        public static ColumnPtr tryFindColumnBorder(LPageObj obj, long x, long y, bool editHeaderFooter)
        {
            return tryFind(obj, x, y, editHeaderFooter);
        }

        /// <summary>
        /// Returns null when no content region lies under the point or when no border inside it is
        /// near enough.
        /// </summary>
        private static ColumnPtr tryFind(LPageObj obj, long x, long y, bool editHeaderFooter)
        {
            ContentRegion region = ContentRegionLocator.tryFindTopContentRegion(obj, x, y, editHeaderFooter);
            return region != null ? trySearch(region.getRegion(), x, y) : null
            ;
        }

        /// <summary>
        /// Each region is tested before its children. A region whose rect, widened by MAX_D, misses
        /// the point is pruned together with its whole subtree. The first cell that matches in this
        /// pre-order walk wins, so an outer cell's border takes precedence over borders nested
        /// inside it.
        /// </summary>
        private static ColumnPtr trySearch(Region regionOrNull, long x, long y)
        {
            if (regionOrNull == null)
                return null;
            if (!isInsideRect(regionOrNull.getRect(), x, y, MAX_D))
                return null;
            if (regionOrNull.asVariant().isTCell())
            {
                ColumnPtr p = tryFindInTCell(regionOrNull.asVariant().asTCell(), x, y);
                if (p != null)
                {
                    return p;
                }
            }
            if (regionOrNull.asVariant().isGCell())
            {
                ColumnPtr p = tryFindInGCell(regionOrNull.asVariant().asGCell(), x, y);
                if (p != null)
                {
                    return p;
                }
            }
            for (int i = 0; i < regionOrNull.size(); i++)
            {
                ColumnPtr p = trySearch(regionOrNull.tryGetChild(i), x, y);
                if (p != null)
                {
                    return p;
                }
            }
            return null;
        }

        private static bool isInsideRect(Rect rect, long x, long y, long d)
        {
            // Only the right side of the rect is widened by d; the left edge and the y range are
            // not. For example, x=100, w=50, d=10 accepts x from 100 to 160.
            return isInsideSeg(x, rect.getX(), rect.getW() + d) && isInsideSeg(y, rect.getY(), rect.getH());
        }

        private static bool isInsideSeg(long x, long x0, long w)
        {
            // Both ends are inclusive: the point lies inside when x0 <= x <= x0 + w.
            return !(x < x0 || x > x0 + w);
        }

        private static ColumnPtr tryFindInGCell(GCellRegion cell, long x, long y)
        {
            // Grid cells are treated as spanning exactly one column. The cell's grandparent region
            // is the grid element that the border belongs to.
            ColumnPtr col = tryFindInCell(cell.getRect(), cell.getParent().getParent(), cell.getRgn().getCol(), 
                  1, cell.getParent().getNode().getNumCols(), x, y);
            return col;
        }

        private static ColumnPtr tryFindInCell(Rect rect, ContentElemRegion region, int colIx, int colspan, int numCols, 
                  long x, long y)
        {
            // The left edge is checked first, so a narrow cell near both edges yields its left
            // border. A left edge gives border colIx, and a right edge gives colIx + colspan. For
            // example, colIx=2 and colspan=2 with x near the right edge gives border 4.
            if (MathHelper.abs(x - rect.getX()) <= MAX_D)
                return mkPtr(region, colIx);
            else if (MathHelper.abs(x - rect.getX() - rect.getW()) <= MAX_D)
                return mkPtr(region, colIx + colspan);
            else
                return null;
        }

        private static ColumnPtr mkPtr(ContentElemRegion region, int colIx)
        {
            // Builds the pointer from the content that holds the table or grid, the element's
            // position in that content, and the border index.
            return ColumnPtr.create(region.getParent().getRgn().getPtr(), region.getContentPos(), colIx);
        }

        private static ColumnPtr tryFindInTCell(TCellRegion cell, long x, long y)
        {
            // Table cells pass their real colspan, so a right edge hit on a spanning cell reports
            // the border after the last column it covers.
            ColumnPtr col = tryFindInCell(cell.getRect(), cell.getParent().getParent(), cell.getRgn().getCol(), cell
                  .getRgn().getColspan(), cell.getParent().getNode().getNumCols(), x, y);
            return col;
        }
    }
}
