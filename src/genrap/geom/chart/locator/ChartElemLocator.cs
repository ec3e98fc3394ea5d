/*
 * Finds the chart element under a point given in the chart's coordinates and returns it as a
 * ChartElemPtr, or null when the point misses both the chart and its border band. The public
 * static entry builds a locator that holds the point and runs tryFindElem, which tests regions in
 * a fixed order: the border band first, then inside the plot region the X axis, Y axis, data
 * series, grid lines and data area, then legend and title, and finally the chart background. Every
 * hit test reads the stored point, either through isInRect, which excludes edges, or through
 * isInQuadrangle, which includes them. Series checks report integer codes, and tryCheckData turns
 * these into element pointers.
 */
using genrap.geom.chart.intf.types.doc;
using genrap.geom.chart.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.chart.locator
{
    /// <summary>
    /// Each instance serves one query: the point is fixed at construction, and every check compares
    /// it against geometry read from the chart model at the time of the call.
    /// </summary>
    public class ChartElemLocator
    {
        readonly VChartRgn chart;
        private readonly long SELECTION_TOLERANCE = 0L;
        /// <summary>
        /// The point being located; isInRect, isInQuadrangle and isInLine all read it, so every
        /// check in one locator refers to the same point.
        /// </summary>
        readonly long mousex;
        readonly long mousey;

        private ChartElemLocator(VChartRgn chart, long x, long y)
        {
            this.chart = chart;
            this.mousex = x;
            this.mousey = y;
        }

        /// <summary>
        /// Returns null when the point lies outside both the chart rectangle and the enlarged
        /// border band; for any other point inside the chart the result is at least a Background
        /// pointer.
        /// </summary>
        public static ChartElemPtr tryGiveChartElemPtr(VChartRgn chart, long x, long y)
        {
            ChartElemLocator locator = new ChartElemLocator(chart, x, y);
            return locator.tryFindElem();
        }

        private long tryGetAxeXH(VCChartRgn vcchartrgn)
        {
            VCAxisRgns regsget = vcchartrgn.tryGetXAxisRgns();
            if (regsget != null)
            {
                VCAxisRgn axisrgn = regsget.getAxisRgn();
                long y = axisrgn.getY() + axisrgn.getH() / 2;
                return y;
            }
            return 0;
        }

        /// <summary>
        /// Tests the axis line box, then the value labels box, then the optional axis label box, so
        /// the earlier box wins where they overlap; returns null when the chart has no X axis
        /// regions or none of the boxes is hit.
        /// </summary>
        private ChartElemPtr tryCheckAxisX(VCChartRgn vcchartrgn)
        {
            VCAxisRgns regsget = vcchartrgn.tryGetXAxisRgns();
            if (regsget != null)
            {
                VCAxisRgn axisrgn = regsget.getAxisRgn();
                Rect rect = Rect.create(axisrgn.getX(), axisrgn.getY(), axisrgn.getW(), axisrgn.getH());
                if (isInRect(rect))
                {
                    return ChartElemPtr.createAxeX();
                }
                VCAxisValuesRgn axisvaluesrgn = regsget.getAxisValuesRgn();
                rect = Rect.create(axisvaluesrgn.getX(), axisvaluesrgn.getY(), axisvaluesrgn.getW(), axisvaluesrgn.getH());
                if (isInRect(rect))
                {
                    return ChartElemPtr.createXValueLabels();
                }
                VCAxisLabelRgn labelrgn = regsget.tryGetAxisLabelRgn();

                if (labelrgn != null)
                {
                    rect = Rect.create(labelrgn.getX(), labelrgn.getY(), labelrgn.getW(), labelrgn.getH());
                    if (isInRect(rect))
                    {
                        return ChartElemPtr.createAxeXLabel();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Mirrors tryCheckAxisX for the Y axis regions, with the same order and precedence among
        /// the three boxes.
        /// </summary>
        private ChartElemPtr tryCheckAxisY(VCChartRgn vcchartrgn)
        {
            VCAxisRgns regsget = vcchartrgn.tryGetYAxisRgns();
            if (regsget != null)
            {
                VCAxisRgn axisrgn = regsget.getAxisRgn();
                Rect rect = Rect.create(axisrgn.getX(), axisrgn.getY(), axisrgn.getW(), axisrgn.getH());
                if (isInRect(rect))
                {
                    return ChartElemPtr.createAxeY();
                }
                VCAxisValuesRgn axisvaluesrgn = regsget.getAxisValuesRgn();
                rect = Rect.create(axisvaluesrgn.getX(), axisvaluesrgn.getY(), axisvaluesrgn.getW(), axisvaluesrgn.getH());
                if (isInRect(rect))
                {
                    return ChartElemPtr.createYValueLabels();
                }
                VCAxisLabelRgn labelrgn = regsget.tryGetAxisLabelRgn();

                if (labelrgn != null)
                {
                    rect = Rect.create(labelrgn.getX(), labelrgn.getY(), labelrgn.getW(), labelrgn.getH());
                    if (isInRect(rect))
                    {
                        return ChartElemPtr.createAxeYLabel();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Lines from tryGetXlines yield HGridStyle and lines from tryGetYlines yield VGridStyle,
        /// and X lines are tested first; each line is widened into a hit box by createRectFromLineX
        /// or createRectFromLineY.
        /// </summary>
        private ChartElemPtr tryCheckGrid(VCChartRgn vcchartrgn)
        {
            Lines lines;
            if ((lines = vcchartrgn.getGrid().getGrid().tryGetXlines()) != null)
            {
                for (int i = 0; i < lines.size(); i++)
                {
                    if (isInRect(createRectFromLineX(lines.get(i), lines.size())))
                    {
                        return ChartElemPtr.createHGridStyle();
                    }
                }
            }
            if ((lines = vcchartrgn.getGrid().getGrid().tryGetYlines()) != null)
            {
                for (int i = 0; i < lines.size(); i++)
                {
                    if (isInRect(createRectFromLineY(lines.get(i), lines.size())))
                    {
                        return ChartElemPtr.createVGridStyle();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Each data region kind supplies its own bounds; any other kind raises an error through
        /// Err.errM.
        /// </summary>
        private Rect getDataRgnRect(VCDataRgn dr)
        {
            Rect rect;
            if (dr.isBar())
            {
                BarChartRgn bcrgn = dr.asBar();
                rect = Rect.create(bcrgn.getX(), bcrgn.getY(), bcrgn.getW(), bcrgn.getH());
            }
            else if (dr.isLine())
            {
                LineChartRgn lrgn = dr.asLine();
                rect = Rect.create(lrgn.getX(), lrgn.getY(), lrgn.getW(), lrgn.getH());
            }
            else if (dr.isStackedbar())
            {
                StackedBarChartRgn sbcrgn = dr.asStackedbar();
                rect = Rect.create(sbcrgn.getX(), sbcrgn.getY(), sbcrgn.getW(), sbcrgn.getH());
            }
            else if (dr.isPie())
            {
                PieChartRgn pcrgn = dr.asPie();
                rect = Rect.create(pcrgn.getX(), pcrgn.getY(), pcrgn.getW(), pcrgn.getH());
            }
            else
            {
                throw Err.errM(dr);
            }
            rect = Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
            return rect;
        }

        private Rect moveRect(Rect rect)
        {
            return Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
        }

        private Rect takeRectFromBar(Bar bar)
        {
            return moveRect(Rect.create(bar.getX(), bar.getY(), bar.getW(), bar.getH()));
        }

        /// <summary>
        /// Returns the series number of the hit bar, -2 when the bottom wall is hit, or -1 for no
        /// hit. Bars above the axis are tried from last to first, so later entries take precedence
        /// where they overlap. The bottom wall is checked before the bars under the axis, so it
        /// wins over them.
        /// </summary>
        private int checkBarChartRgn(BarChartRgn barChartRgn)
        {
            SplitBars splitBars = barChartRgn.getSplitBars();
            BarWithDepth bar;
            for (int i = splitBars.getBarsAboveAxe().size() - 1; i >= 0; i--)
            {
                bar = splitBars.getBarsAboveAxe().get(i);
                if (isInBar(bar))
                {
                    return splitBars.getBarsAboveAxe().get(i).getSerieNumber();
                }
            }
            // Finds the bottom wall through the locator's own chart rather than through the
            // argument.
            if (this.tryCheckHGrid(this.chart.getChartRgn()) != null)
            {
                return -2;
            }
            for (int i = splitBars.getBarsUnderAxe().size() - 1; i >= 0; i--)
            {
                bar = splitBars.getBarsUnderAxe().get(i);
                if (isInBar(bar))
                {
                    return splitBars.getBarsUnderAxe().get(i).getSerieNumber();
                }
            }
            return -1;
        }

        /// <summary>
        /// Counts the front rectangle and, when both depths are positive, two extra faces: the
        /// right edge and the top-Y edge, each joined to a copy of itself moved by +x along X and
        /// -y along Y. Example: rect (0,0,10,20) with depths 3 and 2 gives a side face with corners
        /// (10,0), (13,-2), (13,18), (10,20). A depth of zero or less on either axis reduces this
        /// to the plain rectangle test.
        /// </summary>
        private bool isInRect3D(Rect rect, long x, long y)
        {
            Rect rect2 = rect;
            if (isInRect(rect))
            {
                return true;
            }
            else if (x > 0 && y > 0)
            {
                Quadrangle quad;
                quad = Quadrangle.create(rect2.getX() + rect2.getW(), rect2.getY(), rect2.getX() + rect2.getW() + x, rect2.getY() - y, rect2.getX() + rect2.getW() + x, rect2.getY() + rect2.getH() - y, rect2.getX() + rect2.getW(), rect2.getY() + rect2.getH());
                if (isInQuadrangle(quad))
                {
                    return true;
                }
                quad = Quadrangle.create(rect2.getX() + x, rect2.getY() - y, rect2.getX() + rect2.getW() + x, rect2.getY() - y, rect2.getX() + rect2.getW(), rect2.getY(), rect2.getX(), rect2.getY());
                if (isInQuadrangle(quad))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The depths come from each bar itself, so bars in one chart can have different extruded
        /// shapes.
        /// </summary>
        private bool isInBar(BarWithDepth barW)
        {
            Bar bar = barW.getBar();
            long x_depth = barW.getX_depth();
            long y_depth = barW.getY_depth();
            return isInRect3D(takeRectFromBar(bar), x_depth, y_depth);
        }

        /// <summary>
        /// Same search order and return codes as checkBarChartRgn, applied to stacked bar regions.
        /// </summary>
        private int checkStackedBarChartRgn(StackedBarChartRgn barChartRgn)
        {
            SplitBars splitBars = barChartRgn.getSplitBars();
            BarWithDepth bar;
            for (int i = splitBars.getBarsAboveAxe().size() - 1; i >= 0; i--)
            {
                bar = splitBars.getBarsAboveAxe().get(i);
                if (isInBar(bar))
                {
                    return splitBars.getBarsAboveAxe().get(i).getSerieNumber();
                }
            }
            if (this.tryCheckHGrid(this.chart.getChartRgn()) != null)
            {
                return -2;
            }
            for (int i = splitBars.getBarsUnderAxe().size() - 1; i >= 0; i--)
            {
                bar = splitBars.getBarsUnderAxe().get(i);
                if (isInBar(bar))
                {
                    return splitBars.getBarsUnderAxe().get(i).getSerieNumber();
                }
            }
            return -1;
        }

        /// <summary>
        /// Joins the line to its copy shifted by the depth (+x along X, -y along Y), giving the
        /// band a 3D line covers between its front and back positions.
        /// </summary>
        private Quadrangle createQuadrangleFromLine3D(LineWithDepth line3D)
        {
            Line line = line3D.getLine();
            long x_depth = line3D.getX_depth();
            long y_depth = line3D.getY_depth();
            return Quadrangle.create(line.getX1() + x_depth, line.getY1() - y_depth, line.getX2() + x_depth, line.getY2() - y_depth, line.getX2(), line.getY2(), line.getX1(), line.getY1());
        }

        /// <summary>
        /// The hit box height is the chart region height divided by the line count and then by 3,
        /// centred on Y1 and spanning X1 to X2. Example: height 9000 with 10 lines gives h = 300,
        /// so the box runs from Y1-150 to Y1+150. Callers reach this only inside a loop over the
        /// lines, so size is at least 1.
        /// </summary>
        private Rect createRectFromLineX(Line line, int size)
        {
            long h = chart.getChartRgn().getH() / size / 3;
            return Rect.create(line.getX1(), line.getY1() - h / 2, line.getX2() - line.getX1(), h);
        }
        /// <summary>
        /// Same as createRectFromLineX turned sideways: the width comes from the chart region
        /// width, the box is centred on X2 and it spans Y1 to Y2.
        /// </summary>
        private Rect createRectFromLineY(Line line, int size)
        {
            long w = chart.getChartRgn().getW() / size / 3;
            return Rect.create(line.getX2() - w / 2, line.getY1(), w, line.getY2() - line.getY1());
        }

        /// <summary>
        /// True only when det is exactly zero, that is when the point is collinear with the two
        /// endpoints; points beyond either end also qualify.
        /// </summary>
        private bool isInLine(Line line)
        {
            long det = this.det(line.getX1(), line.getY1(), line.getX2(), line.getY2(), mousex, mousey);
            if (det == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// With both margins at zero, each of the first four conditions requires a value strictly
        /// above and strictly below the same number. The last branch therefore builds the shape:
        /// the segment offset by ten times its thickness in log px, above and below along Y.
        /// Example: a thickness that calcLogPx turns into 5 gives a band reaching 50 above and 50
        /// below the segment.
        /// </summary>
        private Quadrangle createQuadrangleFromLine2D(Line line)
        {
            long log_px = LengthHelper.calcLogPx(line.getLineStyle().getThickness());
            long margin_yy = chart.getChartRgn().getH() * 0;
            long margin_xx = chart.getChartRgn().getW() * 0;
            if (line.getX2() < line.getX1() + margin_xx && line.getX2() > line.getX1() - margin_xx)
            {
                return Quadrangle.create(line.getX2() - margin_xx, line.getY2(), line.getX2() + margin_xx, line.getY2(), line.getX1() + margin_xx, line.getY1(), line.getX1() - margin_xx, line.getY1());
            }
            else if (line.getX1() < line.getX2() + margin_xx && line.getX1() > line.getX2() - margin_xx)
            {
                return Quadrangle.create(line.getX2() - margin_xx, line.getY2(), line.getX2() + margin_xx, line.getY2(), line.getX1() + margin_xx, line.getY1(), line.getX1() - margin_xx, line.getY1());
            }
            else if (line.getY1() < line.getY2() + margin_yy && line.getY1() > line.getY2() - margin_yy)
            {
                return Quadrangle.create(line.getX2(), line.getY2() - margin_yy, line.getX1(), line.getY1() - margin_yy, line.getX1(), line.getY1() + margin_yy, line.getX2(), line.getY2() + margin_yy);
            }
            else if (line.getY2() < line.getY1() + margin_yy && line.getY2() > line.getY1() - margin_yy)
            {
                return Quadrangle.create(line.getX2(), line.getY2() - margin_yy, line.getX1(), line.getY1() - margin_yy, line.getX1(), line.getY1() + margin_yy, line.getX2(), line.getY2() + margin_yy);
            }
            else
            {
                long temp = log_px * 10;
                return Quadrangle.create(line.getX1(), line.getY1() - temp, line.getX2(), line.getY2() - temp, line.getX2(), line.getY2() + temp, line.getX1(), line.getY1() + temp);
            }
        }

        /// <summary>
        /// Returns the series number of the hit line, -2 for the bottom wall, or -1. A line counts
        /// as 3D when both depths are positive and as 2D when both are zero; a line with only one
        /// positive depth matches neither test and is skipped. Top lines are tried last to first,
        /// then the bottom wall, then bottom lines, the same order as checkBarChartRgn.
        /// </summary>
        private int checkLineChartRgn(LineChartRgn lineChartRgn)
        {
            SplitLinesWithDepth splitLines = lineChartRgn.getSplitLines();
            LineWithDepth line3D;
            for (int i = splitLines.getLinesTop().size() - 1; i >= 0; i--)
            {
                line3D = splitLines.getLinesTop().get(i);

                if (line3D.getX_depth() > 0 && line3D.getY_depth() > 0 && isInQuadrangle(createQuadrangleFromLine3D(line3D)))
                {
                    return splitLines.getLinesTop().get(i).getSerieNumber();
                }
                else if (line3D.getX_depth() == 0 && line3D.getY_depth() == 0)
                {
                    if (isInQuadrangle(createQuadrangleFromLine2D(line3D.getLine())) || isInLine(line3D.getLine()))
                    {
                        return splitLines.getLinesTop().get(i).getSerieNumber();
                    }
                }
            }
            if (this.tryCheckHGrid(this.chart.getChartRgn()) != null)
            {
                return -2;
            }
            for (int i = splitLines.getLinesBottom().size() - 1; i >= 0; i--)
            {
                line3D = splitLines.getLinesBottom().get(i);
                if (line3D.getX_depth() > 0 && line3D.getY_depth() > 0 && isInQuadrangle(createQuadrangleFromLine3D(line3D)))
                {
                    return splitLines.getLinesBottom().get(i).getSerieNumber();
                }
                else if (line3D.getX_depth() == 0 && line3D.getY_depth() == 0)
                {
                    if (isInQuadrangle(createQuadrangleFromLine2D(line3D.getLine())) || isInLine(line3D.getLine()))
                    {
                        return splitLines.getLinesBottom().get(i).getSerieNumber();
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the first pie whose bounding square contains the point, so points
        /// in the square's corners outside the circle also count. The square is centred on the pie
        /// position offset by the region origin, and its side is twice the radius of the first pie
        /// part. A pie with no parts ends the search with -1, so later pies are not tested.
        /// </summary>
        private int checkPieChartRgn(PieChartRgn pieChartRgn)
        {
            Pies pies = pieChartRgn.getPies();
            Pie piea;
            for (int i = 0, size = pies.size(); i < size; i++)
            {
                piea = pies.get(i);
                if (piea.getPieparts().size() == 0)
                {
                    return -1;
                }
                long r = piea.getPieparts().get(0).getPiepart().getRadius();
                if (isInRect(Rect.create(pieChartRgn.getX() + piea.getX() - r, pieChartRgn.getY() + piea.getY() - r, 2 * r, 2 * r)))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Only the left wall is tested here; a hit yields VGridWall.
        /// </summary>
        private ChartElemPtr tryCheckVGrid(VCChartRgn vcchartrgn)
        {
            VCGridWall leftWall = vcchartrgn.getGrid().tryGetLeftWall();
            if (leftWall != null)
            {
                Quadrangle wall = leftWall.getWall();
                if (isInQuadrangle(wall))
                {
                    return ChartElemPtr.createVGridWall();
                }
            }
            return null;
        }

        /// <summary>
        /// A hit on the bottom wall yields HGridWall; the series checks also call this to produce
        /// their -2 code.
        /// </summary>
        private ChartElemPtr tryCheckHGrid(VCChartRgn vcchartrgn)
        {
            VCGridWall bottomWall = vcchartrgn.getGrid().tryGetBottomWall();
            if (bottomWall != null)
            {
                Quadrangle wall = bottomWall.getWall();
                if (isInQuadrangle(wall))
                {
                    return ChartElemPtr.createHGridWall();
                }
            }
            return null;
        }

        /// <summary>
        /// For bar, line and stacked bar data, the back region keeps its size but takes its X from
        /// the data region and its Y from the chart region; for pie it becomes the data region
        /// bounds. Walls are tested before the area, so clicks on them are reported as walls. The
        /// rectangle is then shifted by the depth, +x along X and -y along Y, before the final
        /// test.
        /// </summary>
        private ChartElemPtr tryCheckDataArea(VCChartRgn vcchartrgn)
        {
            Rect backrgn = vcchartrgn.getBackrgn();
            VCDataRgn dr = vcchartrgn.getDataRgn();
            if (dr.isBar() || dr.isLine() || dr.isStackedbar())
            {
                backrgn = backrgn.setX(this.getDataRgnRect(dr).getX());
                backrgn = backrgn.setY(vcchartrgn.getY());
            }
            else if (dr.isPie())
            {
                backrgn = this.getDataRgnRect(dr);
            }
            else
            {
                throw Err.errM(dr);
            }
            long x_depth = vcchartrgn.getX_depth();
            long y_depth = vcchartrgn.getY_depth();
            ChartElemPtr rtn;
            if ((rtn = this.tryCheckVGrid(vcchartrgn)) != null)
            {
                return rtn;
            }
            if ((rtn = this.tryCheckHGrid(vcchartrgn)) != null)
            {
                return rtn;
            }

            backrgn = backrgn.setX(backrgn.getX() + x_depth);
            backrgn = backrgn.setY(backrgn.getY() - y_depth);

            if (isInRect(backrgn))
            {
                return ChartElemPtr.createDataArea();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Maps the integer codes from the per-kind checks: a series number of 0 or more becomes a
        /// Serie pointer, -2 becomes HGridWall and -1 gives null. The pie check never produces -2,
        /// and an unknown data region kind raises an error.
        /// </summary>
        private ChartElemPtr tryCheckData(VCChartRgn vcchartrgn)
        {
            int rtn = -1;
            VCDataRgn dr = vcchartrgn.getDataRgn();
            if (dr.isBar())
            {
                BarChartRgn bcrgn = dr.asBar();
                rtn = checkBarChartRgn(bcrgn);
                if (rtn >= 0)
                {
                    return ChartElemPtr.createSerie(rtn);
                }
                else if (rtn == -2)
                {
                    return ChartElemPtr.createHGridWall();
                }
            }
            else if (dr.isStackedbar())
            {
                StackedBarChartRgn sbcrgn = dr.asStackedbar();
                rtn = checkStackedBarChartRgn(sbcrgn);
                if (rtn >= 0)
                {
                    return ChartElemPtr.createSerie(rtn);
                }
                else if (rtn == -2)
                {
                    return ChartElemPtr.createHGridWall();
                }
            }
            else if (dr.isLine())
            {
                LineChartRgn lrgn = dr.asLine();
                rtn = checkLineChartRgn(lrgn);
                if (rtn >= 0)
                {
                    return ChartElemPtr.createSerie(rtn);
                }
                else if (rtn == -2)
                {
                    return ChartElemPtr.createHGridWall();
                }
            }
            else if (dr.isPie())
            {
                PieChartRgn pcrgn = dr.asPie();
                rtn = checkPieChartRgn(pcrgn);
                if (rtn >= 0)
                {
                    return ChartElemPtr.createSerie(rtn);
                }
            }
            else
            {
                throw Err.errM(dr);
            }
            return null;
        }

        /// <summary>
        /// The title region is optional; the result is null when it is absent or missed.
        /// </summary>
        private ChartElemPtr tryCheckTitle(VChartRgn vchartrgn)
        {
            VCTitleRgn titlergn = vchartrgn.tryGetTitleRgn();
            if (titlergn != null)
            {
                Rect rect = Rect.create(titlergn.getX(), titlergn.getY(), titlergn.getW(), titlergn.getH());
                if (isInRect(rect))
                {
                    return ChartElemPtr.createTitle();
                }
            }
            return null;
        }

        /// <summary>
        /// The legend region is optional; the result is null when it is absent or missed.
        /// </summary>
        private ChartElemPtr tryCheckLegend(VChartRgn vchartrgn)
        {
            VCLegendRgn legendrgn = vchartrgn.tryGetLegendRgn();
            if (legendrgn != null)
            {
                Rect rect = Rect.create(legendrgn.getX(), legendrgn.getY(), legendrgn.getW(), legendrgn.getH());
                if (isInRect(rect))
                {
                    return ChartElemPtr.createLegend();
                }
            }
            return null;
        }

        /// <summary>
        /// The order of checks sets precedence: the border band beats everything, axes beat series,
        /// series beat grid lines, and grid lines beat the data area. The plot checks run only when
        /// the point lies on the plot region or one of its 3D faces. Legend and title are tested
        /// after them, and any other point inside the chart yields Background.
        /// </summary>
        private ChartElemPtr tryFindElem()
        {
            ChartElemPtr rtn;
            VChartRgn vchartrgn = this.chart;

            // The border is tested before the chart bounds because its band extends outside them.
            if ((rtn = this.tryBorder(vchartrgn)) != null)
            {
                return rtn;
            }

            Rect rect = Rect.create(vchartrgn.getX(), vchartrgn.getY(), vchartrgn.getW(), vchartrgn.getH());

            if (isInRect(rect))
            {
                VCChartRgn vcchartrgn = vchartrgn.getChartRgn();

                rect = Rect.create(vcchartrgn.getX(), vcchartrgn.getY(), vcchartrgn.getW(), vcchartrgn.getH());
                // Includes the depth faces, so clicks on the top and side faces of a 3D chart
                // still reach the plot checks.
                if (isInRect3D(rect, vcchartrgn.getX_depth(), vcchartrgn.getY_depth()))
                {

                    if ((rtn = this.tryCheckAxisX(vcchartrgn)) != null)
                    {
                        return rtn;
                    }

                    if ((rtn = this.tryCheckAxisY(vcchartrgn)) != null)
                    {
                        return rtn;
                    }

                    if ((rtn = this.tryCheckData(vcchartrgn)) != null)
                    {
                        return rtn;
                    }

                    if ((rtn = this.tryCheckGrid(vcchartrgn)) != null)
                    {
                        return rtn;
                    }

                    if ((rtn = this.tryCheckDataArea(vcchartrgn)) != null)
                    {
                        return rtn;
                    }
                }

                if ((rtn = this.tryCheckLegend(vchartrgn)) != null)
                {
                    return rtn;
                }
                else if ((rtn = this.tryCheckTitle(vchartrgn)) != null)
                {
                    return rtn;
                }
                return ChartElemPtr.createBackground();
            }
            return null;
        }

        /// <summary>
        /// Enlarges the chart by 1500 on every side and tests bands along the enlarged edges.
        /// Example: chart X 0 and width 10000 give an enlarged X of -1500 and width 13000. With the
        /// minimum thickness of 3000, the left band covers X from -1500 to 1500, edges excluded:
        /// half outside the chart and half inside.
        /// </summary>
        private ChartElemPtr tryBorder(VChartRgn reg)
        {
            long borderDepth = 1500;
            long borderThickness = getBorderThickness(reg, 2 * borderDepth);
            Rect regBigger = Rect.create(reg.getX() - borderDepth, reg.getY() - borderDepth, reg.getW() + 2 * borderDepth, reg.getH() + 2 * borderDepth);
            return tryBorder(regBigger, borderThickness);
        }

        /// <summary>
        /// The result is the chart region's line thickness converted by calcLogPx, raised to
        /// min_size when smaller. The caller passes 3000, twice the enlargement, so each band
        /// always reaches past the chart's own edge.
        /// </summary>
        private long getBorderThickness(VChartRgn vchartrgn, long min_size)
        {
            long borderThickness;
            Length thickness = vchartrgn.getChartRgn().getLineStyle().getThickness();
            borderThickness = LengthHelper.calcLogPx(thickness);
            if (borderThickness < min_size)
            {
                borderThickness = min_size;
            }
            return borderThickness;
        }

        /// <summary>
        /// Combines one vertical-edge test and one horizontal-edge test; a point in both bands is a
        /// corner, and checkAngle resolves it.
        /// </summary>
        private ChartElemPtr tryBorder(Rect rect, long borderThickness)
        {
            BorderPlace side = this.tryCheckSide(borderThickness, rect);
            BorderPlace top = tryCheckTop(borderThickness, rect);
            if (side == null && top == null)
            {
                return null;
            }
            else if (side == null)
            {
                return ChartElemPtr.createBorder(top);
            }
            else if (top == null)
            {
                return ChartElemPtr.createBorder(side);
            }
            else
            {
                return ChartElemPtr.createBorder(checkAngle(top, side));
            }
        }

        /// <summary>
        /// The band at the high-Y edge is tried first and produces a Bottom place; the band
        /// starting at the rectangle's Y produces a Top place.
        /// </summary>
        private BorderPlace tryCheckTop(long borderThickness, Rect rect)
        {
            BorderPlace top;
            if ((top = tryIsTopBorder(rect, borderThickness)) == null)
            {
                top = tryIsBottomBorder(rect, borderThickness);
            }
            return top;
        }

        /// <summary>
        /// The left band is tried first, then the right; in a rectangle narrower than twice the
        /// thickness both can match, and left wins.
        /// </summary>
        private BorderPlace tryCheckSide(long borderThickness, Rect rect)
        {
            BorderPlace side;
            if ((side = tryIsLeftBorder(rect, borderThickness)) == null)
            {
                side = tryIsRightBorder(rect, borderThickness);
            }
            return side;
        }

        private BorderPlace tryIsBottomBorder(Rect rect, long borderThickness)
        {
            if (isInRect(Rect.create(rect.getX(), rect.getY(), rect.getW(), borderThickness)))
            {
                return BorderPlace.createTop();
            }
            else
            {
                return null;
            }
        }

        private BorderPlace tryIsTopBorder(Rect reg, long borderThickness)
        {
            if (isInRect(Rect.create(reg.getX(), reg.getY() + reg.getH() - borderThickness, reg.getW(), borderThickness)))
            {
                return BorderPlace.createBottom();
            }
            else
            {
                return null;
            }
        }

        private BorderPlace tryIsRightBorder(Rect reg, long borderThickness)
        {
            if (isInRect(Rect.create(reg.getX() + reg.getW() - borderThickness, reg.getY(), borderThickness, reg.getH())))
            {
                return BorderPlace.createRight();
            }
            else
            {
                return null;
            }
        }

        private BorderPlace tryIsLeftBorder(Rect reg, long borderThickness)
        {
            if (isInRect(Rect.create(reg.getX(), reg.getY(), borderThickness, reg.getH())))
            {
                return BorderPlace.createLeft();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Combines a Top or Bottom place with a Left or Right place into the matching corner. If
        /// the side is neither left nor right, the first place is returned unchanged. A first place
        /// outside the listed kinds raises an error.
        /// </summary>
        private BorderPlace checkAngle(BorderPlace top, BorderPlace side)
        {
            if (top.isTop())
            {
                if (side.isLeft())
                {
                    return BorderPlace.createAngleTopLeft();
                }
                else if (side.isRight())
                {
                    return BorderPlace.createAngleTopRight();
                }
            }
            else if (top.isBottom())
            {
                if (side.isLeft())
                {
                    return BorderPlace.createAngleBottomLeft();
                }
                else if (side.isRight())
                {
                    return BorderPlace.createAngleBottomRight();
                }
            }
            else if (!(top.isAngleTopLeft() || top.isAngleTopRight() || top.isAngleBottomLeft() || top.isAngleBottomRight() || top.isRight() || top.isLeft()))
            {
                throw Err.errM(top);
            }
            return top;
        }

        /// <summary>
        /// Twice the signed area of the triangle (x1,y1), (x2,y2), (x3,y3): positive on one side of
        /// the line through the first two points, negative on the other, and zero when the three
        /// are collinear. Example: (0,0), (10,0), (5,3) gives 30, while (5,-3) gives -30.
        /// </summary>
        private long det(long x1, long y1, long x2, long y2, long x3, long y3)
        {
            long det = x1 * y2 + x2 * y3 + x3 * y1 - x3 * y2 - x1 * y3 - x2 * y1;
            return det;
        }

        /// <summary>
        /// The point is inside or on an edge when it lies on the same side of all four edges,
        /// walked br, tr, tl, bl and back to br. Accepting both sign cases makes the test work for
        /// either winding order; it is valid for convex quadrangles.
        /// </summary>
        private bool isInQuadrangle(Quadrangle quad)
        {
            if (det(quad.getX_br(), quad.getY_br(), quad.getX_tr(), quad.getY_tr(), mousex, mousey) <= 0
                    && det(quad.getX_tr(), quad.getY_tr(), quad.getX_tl(), quad.getY_tl(), mousex, mousey) <= 0
                    && det(quad.getX_tl(), quad.getY_tl(), quad.getX_bl(), quad.getY_bl(), mousex, mousey) <= 0
                    && det(quad.getX_bl(), quad.getY_bl(), quad.getX_br(), quad.getY_br(), mousex, mousey) <= 0)
            {
                return true;
            }
            else if (det(quad.getX_br(), quad.getY_br(), quad.getX_tr(), quad.getY_tr(), mousex, mousey) >= 0
                    && det(quad.getX_tr(), quad.getY_tr(), quad.getX_tl(), quad.getY_tl(), mousex, mousey) >= 0
                    && det(quad.getX_tl(), quad.getY_tl(), quad.getX_bl(), quad.getY_bl(), mousex, mousey) >= 0
                    && det(quad.getX_bl(), quad.getY_bl(), quad.getX_br(), quad.getY_br(), mousex, mousey) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Strict comparisons exclude the edges: for X 10 and width 20, only whole-unit X values
        /// from 11 to 29 hit. A width or height of zero or less never hits.
        /// </summary>
        private bool isInRect(Rect rect)
        {
            long rectx = rect.getX();
            long recty = rect.getY();
            long rectw = rect.getW();
            long recth = rect.getH();
            if (mousex > rectx && mousex < rectx + rectw && mousey > recty && mousey < recty + recth)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
