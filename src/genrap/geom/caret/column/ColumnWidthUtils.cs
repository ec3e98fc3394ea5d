/*
 * Works out what dragging a column border does to a table or grid found through a ColumnPtr. Both
 * public entries look up the element's region, wrap it with the pointer in an instance, and work
 * on column widths converted from schema lengths to log px. calcColumnNewX clamps the mouse x to
 * the allowed range. tryCalcColumnNewWidths turns the mouse x into new dimensions: for border k>0
 * it resizes columns k-1 and k, and for border 0 it sets the element's indent instead. Border k is
 * the right edge of column k-1.
 */
using ocean.common;

using genrap.geom.caret.locator;
using genrap.geom.intf.types;
using genrap.geom.layout.@base;
using genrap.geom.ldom.intf;
using static genrap.geom.ldom.intf.LDOM;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.caret.column
{
    public class ColumnWidthUtils
    {
        /// <summary>
        /// Smallest width in log px that calcNewX keeps for the columns on each side of an inner
        /// border. calcNewWidths only enforces it on the left column.
        /// </summary>
        private static readonly long MIN_WIDTH = 10;
        private readonly ColumnPtr ptr;
        private readonly ContentElemRegion cer;

        public ColumnWidthUtils(ColumnPtr ptr, ContentElemRegion cer)
        {
            this.ptr = ptr;
            this.cer = cer;
        }

        /// <summary>
        /// Returns null when the element named by the pointer cannot be found in the layout.
        /// </summary>
        public static TableHDims tryCalcColumnNewWidths(LPageObj layt, ColumnPtr ptr, long mouseX)
        {
            ContentElemRegion cer = tryFindElem(layt, ptr);
            if (cer == null)
                return null;
            ColumnWidthUtils utils = new ColumnWidthUtils(ptr, cer);
            return utils.calcNewWidths(mouseX);
        }

        public static intf.types.ColumnXOpt calcColumnNewX(LPageObj layt, ColumnPtr ptr, long mouseX)
        {
            ContentElemRegion cer = tryFindElem(layt, ptr);
            // A missing element yields a "none" result rather than null.
            if (cer == null)
                return intf.types.ColumnXOpt.createNone();
            ColumnWidthUtils utils = new ColumnWidthUtils(ptr, cer);
            return utils.calcNewX(mouseX);
        }

        /// <summary>
        /// For border k&gt;0, the range runs from the left edge of column k-1 plus MIN_WIDTH to the
        /// right edge of column k minus MIN_WIDTH. For the last border, the upper limit is the
        /// right edge of the containing content. Example: x=100, widths [50,80,60], border 2 gives
        /// segment (150,290), so the range is 160..280. For border 0, the element may move right
        /// only as far as its width still fits in the content.
        /// </summary>
        private intf.types.ColumnXOpt calcNewX(long mouseX)
        {
            int colIx = this.ptr.getColumn();
            int size = this.getSize();
            long minX;
            long maxX;
            LengthArray widthsPt = this.getColWidths();
            intf.types.Point segSize = this.getSegmentSize(colIx, asLogPx(widthsPt));
            if (colIx > 0)
            {
                minX = segSize.getX() + MIN_WIDTH;
                if (colIx < size)
                {
                    maxX = segSize.getY() - MIN_WIDTH;
                }
                else
                {
                    maxX = this.getContentX() + this.getContentWidth();
                }
            }
            else
            {
                minX = this.getContentX();
                maxX = minX + this.getContentWidth() - this.getTotalColumnSum();
            }
            // Max is applied before min, so if the range is inverted, maxX decides the result.
            mouseX = MathHelper.max(mouseX, minX);
            mouseX = MathHelper.min(mouseX, maxX);
            return intf.types.ColumnXOpt.createX(mouseX);
        }

        private long getTotalColumnSum()
        {
            long totalColumnWidth;
            if (this.cer.isGrid())
            {
                totalColumnWidth = this.cer.asGrid().getRgn().getW();
            }
            else
            {
                totalColumnWidth = this.cer.asTable().getRgn().getW();
            }
            return totalColumnWidth;
        }

        /// <summary>
        /// For border k&gt;0, column k-1 becomes mouseX minus its start, and is at least MIN_WIDTH
        /// wide. Column k takes the rest of the pair, so their sum stays the same. At the last
        /// border only the last column changes, which changes the total width. Example: widths
        /// [50,80,60] at x=100, border 2, mouse 200 gives [50,50,90]. Border 0 gives an indent of
        /// mouseX minus content x, and never less than 0.
        /// </summary>
        private TableHDims calcNewWidths(long mouseX)
        {
            int ix = this.ptr.getColumn();
            LengthArray widthsPt = this.getColWidths();
            if (ix > 0)
            {
                long[] widths = asLogPx(widthsPt);
                intf.types.Point seg = this.getSegmentSize(ix, widths);
                mouseX = MathHelper.max(mouseX, seg.getX() + MIN_WIDTH);
                widths[ix - 1] = mouseX - seg.getX();
                if (ix < this.getSize())
                {
                    widths[ix] = seg.getY() - mouseX;
                }
                return genrap.reportschema.TableHDims.createWidths(asPtLength(widths));
            }
            else
            {
                mouseX = MathHelper.max(mouseX, this.getContentX());
                return genrap.reportschema.TableHDims.createIndent(LengthHelper.createLogPx(mouseX - this
                      .getContentX()));
            }
        }

        /// <summary>
        /// Converts each log px width back to a schema length, keeping order and count.
        /// </summary>
        private static LengthArray asPtLength(long[] widths)
        {
            LengthArray ret = new LengthArray();
            for (int i = 0; i < widths.Length; i++)
            {
                ret = ret.add(ColumnWidths.asPtLength(widths[i]));
            }
            return ret;
        }

        /// <summary>
        /// Returns an array the same length as the widths, which calcNewWidths then changes in
        /// place.
        /// </summary>
        private static long[] asLogPx(LengthArray widths)
        {
            long[] ret = new long[widths.size()];
            for (int i = 0; i < widths.size(); i++)
            {
                ret[i] = ColumnWidths.asLogPx(widths.get(i));
            }
            return ret;
        }

        /// <summary>
        /// Border k&gt;0 selects the column pair starting at column k-1, and border 0 also maps to
        /// pair 0. The returned Point holds the pair's start x in X and its end x in Y, measured
        /// from the element rect's x.
        /// </summary>
        private intf.types.Point getSegmentSize(int colIx, long[] widths)
        {
            if (colIx > 0)
                colIx--;
            if (this.cer.isGrid())
            {
                return this.getSegmentSize(this.cer.asGrid().getRect().getX(), widths, colIx);
            }
            else
            {
                return this.getSegmentSize(this.cer.asTable().getRect().getX(), widths, colIx);
            }
        }

        /// <summary>
        /// Adds up the widths before colIx to find the start. When colIx is the last column, only
        /// that column's width is included.
        /// </summary>
        private intf.types.Point getSegmentSize(long x, long[] widths, int colIx)
        {
            for (int i = 0; i < colIx; i++)
            {
                x += widths[i];
            }
            if (colIx + 1 < this.getSize())
            {
                return intf.types.Point.create(x, x + widths[colIx] + widths[colIx + 1]);
            }
            else
            {
                return intf.types.Point.create(x, x + widths[colIx]);
            }
        }

        private int getSize()
        {
            int size;
            if (this.cer.isGrid())
            {
                size = this.cer.asGrid().getNode().getNumCols();
            }
            else
            {
                size = this.cer.asTable().getNode().getNumCols();
            }
            return size;
        }

        private long getContentX()
        {
            // The content x and width come from the parent region's rect, meaning the content that
            // holds the table or grid.
            long x = this.cer.getParent().getRect().getX();
            return x;
        }

        private long getContentWidth()
        {
            long width = this.cer.getParent().getRect().getW();
            return width;
        }

        private LengthArray getColWidths()
        {
            if (this.cer.isGrid())
            {
                return this.getGridColWidths(this.cer.asGrid());
            }
            else
            {
                return this.getTableColWidths(this.cer.asTable());
            }
        }

        private static ContentElemRegion tryFindElem(LPageObj layt, ColumnPtr colPtr)
        {
            ContentElemRegion cer = ContentRegionFinder.tryFindContentElemRegion(layt, colPtr.getContentPtr(), 
                  colPtr.getContentPos());
            return cer;
        }

        private LengthArray getGridColWidths(GridRegion region)
        {
            // The widths are derived from the schema and the region's current width. Grids use
            // calcColWidths and tables use calcCellWidths.
            long width = region.getRgn().getW();
            genrap.reportschema.document.RSGrid grid = region.getNode().getRS();
            return ColumnWidths.calcColWidths(grid, width);
        }

        private LengthArray getTableColWidths(TableRegion region)
        {
            long width = region.getRgn().getW();
            RSTable table = region.getNode().getRS();
            return ColumnWidths.calcCellWidths(table, width);
        }
    }
}
