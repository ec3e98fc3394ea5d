/*
 * Maps a mouse point on a laid-out page to a table row border. The top content region under the
 * point is found first, and its region tree is then searched depth first. A branch is dropped
 * unless the point lies inside its rectangle, stretched MAX_D below the bottom, and outside the
 * strip of MAX_D below its top edge. At a table cell, the point is tested against the cell's
 * edges, and a hit becomes a RowPtr holding the border index; null means no border was found.
 */
using ocean.common;
using genrap.geom.common;
using genrap.geom.ldom.intf;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.caret.locator;

namespace genrap.geom.caret.row
{
    /// <summary>
    /// Finds the table row border under the mouse, within MAX_D logical pixels.
    /// </summary>
    public class RowLocator
    {
        /// <summary>
        /// Tolerance in logical pixels either side of a border line.
        /// </summary>
        static readonly long MAX_D=10;
        public static RowPtr tryFindRowBorder(LPageObj obj,long x,long y,bool editHeaderFooter)
        {
            RowPtr rptr=tryFind(obj,x,y,editHeaderFooter);
            return rptr;
        }
        private static RowPtr tryFind(LPageObj obj,long x, long y,bool editHeaderFooter)
        {
            ContentRegion cr=ContentRegionLocator.tryFindTopContentRegion(obj,x,y,editHeaderFooter);
            // When no content region is under the point, a null region is passed on, which
            // trySearch turns into a null result.
            Region r=(cr!=null ? cr.getRegion() : null);
            RowPtr rowPtr=trySearch(r,x,y);
            return rowPtr;
        }
        private static RowPtr trySearch(Region regionOrNull,long x,long y)
        {
            if(regionOrNull==null) {
                return null;
            }
            else if(!isInsideRect(regionOrNull.getRect(),x,y,MAX_D)) {
                return null;
            }
            else if(isOnTop(regionOrNull.getRect(),x,y,MAX_D)) {
                return null;
            }
            if(regionOrNull.asVariant().isTCell()) {
                RowPtr gr=tryFindInTCell(regionOrNull.asVariant().asTCell(),x,y);
                // A cell with no border under the point still has its children searched.
                if(gr!=null) {
                    return gr;
                }
            }
            if(regionOrNull.asVariant().isGCell()) {
            }
            // Searches children depth first; the first border found wins.
            for(int i=0;i<regionOrNull.size();i++) {
                RowPtr irp=trySearch(regionOrNull.tryGetChild(i),x,y);
                if(irp!=null) {
                    return irp;
                }
            }
            return null;
        }
        private static bool isOnTop(Rect rect,long x,long y,long max_d2)
        {
            return isInsideSeg(x,rect.getX(),rect.getW()) && isInsideSeg(y,rect.getY(),max_d2);
        }
        private static bool isInsideRect(Rect rect,long x,long y,long d)
        {
          return isInsideSeg(x,rect.getX(),rect.getW()) && isInsideSeg(y,rect.getY(),rect.getH()+d);
        }
        private static bool isInsideSeg(long x,long x0,long w)
        {
            // Both ends are inclusive, so a segment of width w covers w+1 positions.
            return x>=x0 && x<=x0+w;
        }
        private static RowPtr tryFindInCell(Rect rect,ContentElemRegion region,int rowIx,int rowspan,int numrows,long x, long y)
        {
            // The top edge checks first and maps to the cell's row index; the bottom edge maps to
            // the row after the cell's rowspan. For example, row 2 with a rowspan of 2 gives
            // border 4.
            if(MathHelper.abs(y-rect.getY())<=MAX_D) {
                return mkPtr(region,rowIx);
            }
            else if(MathHelper.abs(y-rect.getY()-rect.getH())<=MAX_D) {
                return mkPtr(region,rowIx+rowspan);
            }
            return null;
        }
        private static RowPtr mkPtr(ContentElemRegion region,int rowIx)
        {
            // The container pointer comes from the element region's parent, and the content
            // position comes from the element region itself.
            RowPtr a=RowPtr.create(region.getParent().getRgn().getPtr(),region.getContentPos(),rowIx);
            return a;
        }
        private static RowPtr tryFindInTCell(TCellRegion cell,long x, long y)
        {
            TableRegion table=cell.getParent();
            // The cell's parent is the table region, and the table's parent is the element region
            // that the pointer is built from.
            RowPtr a=tryFindInCell(cell.getRect(),table.getParent(),cell.getRgn().getRow(),cell.getRgn().getRowspan(),table.getNode().getNumRows(),x,y);
            return a;
        }
    }
}
