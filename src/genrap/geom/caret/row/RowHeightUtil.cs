/*
 * Turns a mouse Y coordinate into a new row height or a row border Y while a table row is being
 * resized. The static entry points first find the laid-out content element for the row pointer,
 * and they return null or none when it cannot be found. They then build an instance around the row
 * pointer and that region. Both calculations measure from the top Y of the table cell whose row
 * index is the pointer's row minus one, kept at 0 for row 0, and both depend on finding such a
 * cell.
 */
using genrap.geom.common;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.geom_doc;
using ocean.common;
using genrap.geom.intf.types;
using genrap.geom.caret.locator;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.caret.row
{
    public class RowHeightUtil
    {
        /// <summary>
        /// Smallest gap, in the same logical pixel units as the layout Y values, that is kept
        /// between the dragged border and the page bottom limit or the row top.
        /// </summary>
        static readonly long MIN_HEIGHT=10;
        private readonly RowPtr ptr;
        private readonly ContentElemRegion cer;
        public RowHeightUtil(RowPtr ptr,ContentElemRegion cer)
        {
            this.ptr=ptr;
            this.cer=cer;
        }
        public static Length tryCalcRowNewHeight(LPageObj layt,RowPtr ptr,long mouseY)
        {
            ContentElemRegion cer=tryFindElem(layt,ptr);
            if(cer==null) {
                return null;
            }
            RowHeightUtil that=new RowHeightUtil(ptr,cer);
            return that.calcNewHeight(mouseY);
        }
        /// <summary>
        /// Returns none when no region is found for the row pointer. Otherwise it returns the
        /// clamped Y from calcNewY.
        /// </summary>
        public static RowYOpt calcRowNewY(LPageObj layt,RowPtr ptr,long mouseY,int pageIx)
        {
            ContentElemRegion cer=tryFindElem(layt,ptr);
            if(cer==null) {
                return RowYOpt.createNone();

            }
            RowHeightUtil rh=new RowHeightUtil(ptr,cer);
            RowYOpt y=rh.calcNewY(mouseY,pageIx,layt);
            return y;
        }
        /// <summary>
        /// Clamps the mouse Y from above to the page height minus the top margin and MIN_HEIGHT.
        /// For example, page height 1000 and a top margin of 50 give at most 940. Only when that
        /// limit is not hit does it clamp from below to the row top plus MIN_HEIGHT, so a cell at Y
        /// 200 gives at least 210.
        /// </summary>
        private RowYOpt calcNewY(long mouseY, int pageIx, LPageObj layt)
        {
            RowHeightUtil that = this;
            long pageH = layt.getPageHeight();
            RSMargin margin = layt.getMargin();
            Length marginTop = margin.getTop();

            if (mouseY > pageH - LengthHelper.calcLogPx(marginTop) - MIN_HEIGHT)
            {
                mouseY = pageH - LengthHelper.calcLogPx(marginTop) - MIN_HEIGHT;
            }
            else
            {
                int var = this.ptr.getRow();
                TableRegion asTable = this.cer.asTable();
                // Row pointer r > 0 is measured from the row above it, r-1. Row 0 is measured from
                // its own top.
                if (var > 0)
                {
                    var += -1;
                }

                TCellRegion tTCellRegion = that.find(var,asTable);

                long y = tTCellRegion.getRect().getY();
                if (mouseY < y + MIN_HEIGHT)
                {
                    mouseY = y + MIN_HEIGHT;
                }
            }
            RowYOpt ok = RowYOpt.createY(mouseY);

            return ok;
        }
        
        /// <summary>
        /// Linear scan that returns the first cell whose region row equals rowIx. It throws if no
        /// cell has that row.
        /// </summary>
        private TCellRegion find(int rowIx,TableRegion asTable)
        {
            for(int i=0;i<asTable.size();i++) {
                TCellRegion cell=asTable.getCell(i);
                if(cell.getRgn().getRow()==rowIx) {
                    return cell;
                }
            }
            throw Err.err();
        }
        /// <summary>
        /// The height is the mouse Y minus the top of row r-1. For example, pointer row 3 with row
        /// 2 at Y 200 and the mouse at 260 gives 60 logical px. No minimum is applied here, and a
        /// region that is not a table throws.
        /// </summary>
        private Length calcNewHeight(long mouseY)
        {
            RowHeightUtil that = this;
            
            
            TableRegion asTable;
            int var = this.ptr.getRow();
            if (this.cer.isTable())
            {
                asTable = this.cer.asTable();
            }
            else
            {
                throw Err.err();
            }

            if (var > 0)
            {
                var += -1;
            }

            TCellRegion tTCellRegion = that.find(var,asTable);

            long y = tTCellRegion.getRect().getY();
            mouseY -= y;
            return LengthHelper.createLogPx(mouseY);
        }
        private int getColsSize()
        {
            int size;
            if(cer.isTable()) {
                size=cer.asTable().getNode().getNumCols();
            }
            else {
                throw Err.err();
            }
            return size;
        }
        /// <summary>
        /// Finds the region by the row pointer's content pointer and content position, and returns
        /// null when the locator finds nothing.
        /// </summary>
        private static ContentElemRegion tryFindElem(LPageObj layt,RowPtr rowPtr)
        {
            ContentElemRegion cer=ContentRegionFinder.tryFindContentElemRegion(layt,rowPtr.getContentPtr(),rowPtr.getContentPos());
            return cer;
        }
    }
}
