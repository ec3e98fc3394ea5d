/*
 * Turns a point on a laid-out page into a move or resize of a chart, but only when the chart part
 * under the pointer is its border. CalcCurrentChartPositionOrSize is the first stage: it finds the
 * chart's region, takes the chart rectangle and the bounds allowed by the parent region and page
 * margins, and lets ResizeUtils compute a new left x (left border) or new corners (any other
 * border). tryCalcNewChartPositionOrSize is the second stage: it turns that option into a command
 * holding a parent-relative x or a width and height. Each helper looks the region up again from
 * the page and the pointer; when the region is not found, the result is None or null rather than
 * an error.
 */
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.caret.locator;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.draw {
    /// <summary>
    /// Instances only hold the page and the chart pointer, so the private helpers can share them;
    /// the static entry points create one for each call.
    /// </summary>
    public class ChartUtils {
        private readonly LPageObj layt;
        private readonly RSChartElemPlace ptr;

        private ChartUtils(LPageObj layt, RSChartElemPlace ptr) {
            this.layt = layt;
            this.ptr = ptr;
        }

        public static PositionOrSizeOpt CalcCurrentChartPositionOrSize(LPageObj layt, RSChartElemPlace ptrChart, Point point) {
            ChartElemPtr c = ptrChart.getChartElemPtr();
            PositionOrSizeOpt ret;
            // Non-border chart parts cannot be dragged to move or resize, so they give None
            // instead of an error.
            if (c.isTitle() || c.isSerie() || c.isXValueLabels() || c.isYValueLabels() || c.isBackground() || c.isDataArea() || c.isHGridStyle() || c.isVGridStyle() || c.isLegend() || c.isAxeX() || c.isAxeY() || c.isAxeXLabel() || c.isAxeYLabel() || c.isHGridWall() || c.isVGridWall()) {
                ret = PositionOrSizeOpt.createNone();
            }
            else if (c.isBorder()) {
                BorderPlace place = c.asBorder();
                if (place.isLeft()) {
                    ChartUtils obj = new ChartUtils(layt, ptrChart);
                    ret = obj.CalcCurrentLeftTab(point);
                }
                else {
                    // Border places outside these seven (and left) throw; every accepted non-left
                    // place goes through the corner-based resize.
                    if (!(place.isRight() || place.isTop() || place.isBottom() || place.isAngleTopLeft() || place.isAngleTopRight() || place.isAngleBottomLeft() || place.isAngleBottomRight()))
                        throw Err.errM(place);
                    ChartUtils obj = new ChartUtils(layt, ptrChart);
                    ret = obj.CalcCurrentWidths(c.asBorder(), point);
                }
            }
            else {
                // Chart parts that are neither in the list above nor a border throw.
                throw Err.errM(ptrChart);
            }
            return ret;
        }

        private PositionOrSizeOpt CalcCurrentWidths(BorderPlace place, Point point) {
            ChartUtils chartUtils = this;
            ObjectSize pageSize = chartUtils.tryGetPageSize();
            ObjectSize objectSize = chartUtils.tryGetCurrentSize();
            // If either bound is missing, the result is None, so a chart that is not found on the
            // page is never resized.
            return (object)objectSize == null || (object)pageSize == null ? PositionOrSizeOpt.createNone() : PositionOrSizeOpt.createObjectDesc(ResizeUtils.calcNewSize(place, objectSize, point, pageSize));
        }

        /// <summary>
        /// The allowed area spans the parent region horizontally and the page vertically between
        /// its margins. Example: parent x 100 and width 500, top margin 20 px, bottom margin 30 px
        /// and page height 1000 give corners (100,20) and (600,970).
        /// </summary>
        private ObjectSize tryGetPageSize() {
            ContentElemRegion contentElemRegion = tryFindElem(layt, ptr);
            if (contentElemRegion == null)
                return null;
            RSMargin margin = layt.getMargin();
            long x = contentElemRegion.getParent().getRect().getX();
            long num1 = LengthHelper.calcLogPx(margin.getTop());
            long num2 = LengthHelper.calcLogPx(margin.getBottom());
            return ObjectSize.create(Point.create(x, num1), Point.create(contentElemRegion.getParent().getRect().getW() + x, layt.getPageHeight() - num2));
        }

        private ObjectSize tryGetCurrentSize() {
            ChartUtils chartUtils = this;
            Rect chartRgn = chartUtils.tryGetVChartRgn();
            // Converts the chart rectangle into top-left and bottom-right corners: x 10, y 20, w
            // 300, h 200 gives (10,20) and (310,220).
            return (object)chartRgn == null ? null : ObjectSize.create(Point.create(chartRgn.getX(), chartRgn.getY()), Point.create(chartRgn.getX() + chartRgn.getW(), chartRgn.getY() + chartRgn.getH()));
        }

        private PositionOrSizeOpt CalcCurrentLeftTab(Point point) {
            ChartUtils chartUtils = this;
            ObjectSize pageSize = chartUtils.tryGetPageSize();
            ObjectSize objectSize = chartUtils.tryGetCurrentSize();
            // Dragging the left border moves the chart, so only a new x is returned, not a size.
            return (object)objectSize == null || (object)pageSize == null ? PositionOrSizeOpt.createNone() : PositionOrSizeOpt.createNewX(ResizeUtils.calcNewX(objectSize, point, pageSize));
        }

        public static PositionOrSizeCmd tryCalcNewChartPositionOrSize(LPageObj layt, RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize) {
            ChartElemPtr chartElemPtr = ptrChart.getChartElemPtr();
            // Parts that have no position or size command return null, matching the None that the
            // first stage gives for them.
            if (chartElemPtr.isTitle() || chartElemPtr.isSerie() || chartElemPtr.isXValueLabels() || chartElemPtr.isYValueLabels() || chartElemPtr.isBackground() || chartElemPtr.isDataArea() || chartElemPtr.isHGridStyle() || chartElemPtr.isVGridStyle() || chartElemPtr.isLegend() || chartElemPtr.isAxeX() || chartElemPtr.isAxeY() || chartElemPtr.isAxeXLabel() || chartElemPtr.isAxeYLabel() || chartElemPtr.isHGridWall() || chartElemPtr.isVGridWall())
                return null;
            if (!chartElemPtr.isBorder())
                throw Err.errM(chartElemPtr);
            ChartUtils chartUtils = new ChartUtils(layt, ptrChart);
            return chartUtils.tryCalcNewPositionOrSize(positionOrSize, chartElemPtr.asBorder(), ptrChart);
        }

        private PositionOrSizeCmd tryCalcNewPositionOrSize(
            PositionOrSizeOpt positionOrSize,
            BorderPlace bp,
            RSChartElemPlace ptrChart
        ) {
            // Left borders turn only NewX options into commands, and the other borders turn only
            // ObjectDesc options into commands.
            return bp.isLeft() ? new ChartUtils(layt, ptrChart).tryCalcNewLeftTabCmd(positionOrSize) :
                bp.isRight() || bp.isTop() || bp.isBottom() || bp.isAngleTopLeft() || bp.isAngleTopRight() || bp.isAngleBottomLeft() || bp.isAngleBottomRight() ? new ChartUtils(layt, ptrChart).tryCalcNewWidthsCmd(positionOrSize) :
                throw Err.errM(bp);
        }

        private PositionOrSizeCmd tryCalcNewWidthsCmd(PositionOrSizeOpt positionOrSize) {
            ChartUtils chartUtils = this;
            // A NewX or None option gives no size command; any other kind throws.
            return positionOrSize.isObjectDesc() ? chartUtils.CalcNewWidthsCmd(positionOrSize.asObjectDesc()) : positionOrSize.isNewX() || positionOrSize.isNone() ? (PositionOrSizeCmd)null : throw Err.errM(positionOrSize);
        }

        private PositionOrSizeCmd tryCalcNewLeftTabCmd(PositionOrSizeOpt positionOrSize) {
            ChartUtils chartUtils = this;
            // The command stores x relative to the parent region. A new x of 150 with the parent
            // at x 100 yields 50 logical px.
            return positionOrSize.isNewX() ? PositionOrSizeCmd.createNewX(LengthHelper.createLogPx(positionOrSize.asNewX() - chartUtils.getLeftMargin())) : positionOrSize.isNone() || positionOrSize.isObjectDesc() ? (PositionOrSizeCmd)null : throw Err.errM(positionOrSize);
        }

        private PositionOrSizeCmd CalcNewWidthsCmd(ObjectSize objectSize) {
            // Width and height are the differences between the corners: (100,20) and (400,220)
            // give a size of 300×200.
            return PositionOrSizeCmd.createSize(Size.create(LengthHelper.createLogPx(objectSize.getRightCorner().getX() - objectSize.getLeftCorner().getX()), LengthHelper.createLogPx(objectSize.getRightCorner().getY() - objectSize.getLeftCorner().getY())));
        }

        private static ContentElemRegion tryFindElem(LPageObj layt, RSChartElemPlace chartPtr) {
            return ContentRegionFinder.tryFindContentElemRegion(layt, chartPtr.getChartPtr().getContent(), chartPtr.getChartPtr().getPos());
        }

        private Rect tryGetVChartRgn() {
            ContentElemRegion contentElemRegion = tryFindElem(layt, ptr);
            // A region that is found but is not a chart gives null, and the callers then return
            // None.
            return contentElemRegion == null || !contentElemRegion.isChart() ? null : contentElemRegion.asChart().getRect();
        }

        private long getLeftMargin() {
            ContentElemRegion contentElemRegion = tryFindElem(layt, ptr);
            // When the region is not found, the margin is 0, so the new x is used unchanged.
            return contentElemRegion == null ? 0L : contentElemRegion.getParent().getRect().getX();
        }
    }
}
