/*
 * Turns the numeric series of a line chart into screen line segments for a VCDataRgn, with a 3D
 * offset per serie. The static layout builds a one-shot instance holding the plot origin, size,
 * axis scales and total depth. doLayout walks the series from last to first. For each serie,
 * layoutSerie2D joins consecutive values into segments that tryClip cuts to the plot's vertical
 * range. layoutSerie3D then splits each segment at the screen y of value zero via splitLine and
 * shifts it back by the serie's depth share with moveLine. Pieces above and below that zero line
 * go into separate top and bottom lists, which together form the returned region.
 */
namespace genrap.geom.chart.layout.impl;

using System;
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.geom.chart.types;
using genrap.geom.chart.intf.types.desc;
using genrap.geom.chart.layout.impl.types;

public class LineChartLayouter
{

    private ChartDataOpt dataOpt;

    private RSChart rsChart;

    private Dim dim;

    /// <summary>
    /// Top-left corner of the plot area; screen y grows downward, so a value is placed at py +
    /// height - scaleY(value).
    /// </summary>
    private long px,  py;

    private VCAxisScale xScale,  yScale;

    /// <summary>
    /// Total horizontal and vertical 3D offset for the whole chart; with zero depth every serie
    /// stays in one plane.
    /// </summary>
    private long x_depth,  y_depth;

    private TextMetrics tm;

    private LineChartLayouter(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth, TextMetrics tm)
    {
        this.dataOpt = dataOpt;
        this.rsChart = rsChart;
        this.dim = dim;
        this.px = px;
        this.py = py;
        this.xScale = xScale;
        this.yScale = yScale;
        this.x_depth = x_depth;
        this.y_depth = y_depth;
        this.tm = tm;
    }

    /// <summary>
    /// Entry point: each call builds a fresh layouter, so no state carries over between charts.
    /// </summary>
    public static VCDataRgn layout(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth, TextMetrics tm)
    {
        LineChartLayouter lcl = new LineChartLayouter(px, py, dim, dataOpt, rsChart, xScale, yScale, x_depth, y_depth, tm);
        VCDataRgn vcRgn = lcl.doLayout();
        return (vcRgn);
    }

    private VCDataRgn doLayout()
    {
        LinesWithDepth linesTop = LinesWithDepth.EMPTY;
        LinesWithDepth linesBottom = LinesWithDepth.EMPTY;
        // Screen y of the value 0; every segment is split on this line into a top part and a
        // bottom part.
        long y_0 = py + dim.getH() - this.scaleY(0);
        SplitLinesWithDepth splittedLines = SplitLinesWithDepth.create(linesTop, linesBottom);
        if (dataOpt.isData())
        {
            ChartDataSerieArray data = dataOpt.asData().getData();
            // Each serie gets an equal share of the total depth; an empty data array gets no
            // share.
            long x_line_depth = data.size() > 0 ? this.x_depth / data.size() : 0;
            long y_line_depth = data.size() > 0 ? this.y_depth / data.size() : 0;
            // Walking from the last serie down means the deepest serie's lines are added to the
            // lists first.
            for (int serieNr = data.size() - 1; serieNr >= 0; serieNr--)
            {
                ChartDataSerie serie = data.get(serieNr);
                if (serie.isSerie())
                {
                    // The data index also picks the chart's serie settings, so the chart must
                    // define at least as many series as the data holds.
                    RSChartSerie rsSerie = rsChart.getSeries().get(serieNr);
                    bool isAlpha = rsSerie.getFillColor().getIsAlpha();
                    String color = VCLayoutHelper.convertSerieColor(rsSerie.getFillColor().getColor(), serieNr);
                    RSBorderLine rsBorderLine = rsSerie.getLineStyle().setColor(Color.createColor(color));
                    NumberArray values = VCLayoutHelper.getValues(serie.asSerie());
                    Lines layoutedSerie = this.layoutSerie2D(values, rsBorderLine);
                    splittedLines = this.layoutSerie3D(
                        splittedLines, layoutedSerie, serieNr, x_line_depth, y_line_depth, y_0, isAlpha);
                }
                else if (serie.isError() || serie.isShowFormulas())
                {
                    continue;
                }
                else
                {
                    // Any serie that is neither data, error nor formula display stops the layout
                    // with an error.
                    throw Err.errM(serie);
                }
            }
        }
        else if (dataOpt.isError())
        {
            // An error result adds no lines, so the region is returned with both lists empty.
            dataOpt.asError();
        }
        else
        {
            throw Err.errM(dataOpt);
        }
        VCDataRgn rgn = VCDataRgn.mkLine(px, py, dim.getW(), dim.getH(), splittedLines);
        return (rgn);
    }

    private Lines layoutSerie2D(NumberArray values, RSBorderLine ls)
    {
        long x1, x2, y1, y2;

        Lines layoutedLines = Lines.EMPTY;
        // size is one less than the value count, so n values give n-1 segments, and a serie with 0
        // or 1 value gives none.
        for (int i = 0, size = values.size() - 1; i < size; i++)
        {
            // Points sit at the centre of their category slot: value i is drawn at scaleX(i +
            // 0.5), and the next one at scaleX(i + 1.5).
            x1 = px + this.scaleX(i + 0.5);
            y1 = py + dim.getH() - this.scaleY(values.get(i));
            x2 = px + this.scaleX(i + 1.5);
            y2 = py + dim.getH() - this.scaleY(values.get(i + 1));

            // tryClip returns null for a segment lying wholly above or below the plot, and such
            // segments are dropped.
            Line layoutedLine = this.tryClip(Line.create(x1, y1, x2, y2, ls),
                Rect.create(px, py, dim.getW(), dim.getH()));
            if (layoutedLine != null)
            {
                layoutedLines = layoutedLines.add(layoutedLine);
            }
        }
        return (layoutedLines);
    }

    private SplitLinesWithDepth layoutSerie3D(SplitLinesWithDepth lines, Lines serieLines, int serieNr, long x_line_depth, long y_line_depth, long y_0, bool isAlpha)
    {
        LinesWithDepth linesTop = lines.getLinesTop();
        LinesWithDepth linesBottom = lines.getLinesBottom();
        for (int i = 0; i < serieLines.size(); i++)
        {
            Line line = serieLines.get(i);
            SplitLine splitLine = this.splitLine(line, y_0);
            Line lineTop = splitLine.tryGetLineTop();
            Line lineBottom = splitLine.tryGetLineBottom();
            if (lineTop != null)
            {
                // The shift grows with the serie index: with a share of 10 by 5, serie 2 moves 20
                // right and 10 up, while serie 0 stays in place.
                lineTop = this.moveLine(lineTop, x_line_depth * serieNr, y_line_depth * serieNr);
                linesTop = linesTop.add(LineWithDepth.create(lineTop, serieNr,
                    x_line_depth, y_line_depth,
                    VCLayouterConfig.createLineWithDepthFill(lineTop.getLineStyle().getColor(), isAlpha)));
            }
            if (lineBottom != null)
            {
                lineBottom = this.moveLine(lineBottom, x_line_depth * serieNr, y_line_depth * serieNr);
                linesBottom = linesBottom.add(LineWithDepth.create(lineBottom, serieNr,
                    x_line_depth, y_line_depth,
                    VCLayouterConfig.createLineWithDepthFill(lineBottom.getLineStyle().getColor(), isAlpha)));
            }
        }
        SplitLinesWithDepth lwd = SplitLinesWithDepth.create(linesTop, linesBottom);
        return (lwd);
    }

    /// <summary>
    /// x is added and y subtracted, so a positive depth moves the line right and up on screen.
    /// </summary>
    private Line moveLine(Line line, long x, long y)
    {
        line = line.setX1(line.getX1() + x);
        line = line.setX2(line.getX2() + x);
        line = line.setY1(line.getY1() - y);
        line = line.setY2(line.getY2() - y);
        return (line);
    }

    /// <summary>
    /// Lines with both ends at or above y_0 on screen (values at or above zero) go to top, lines
    /// with both ends at or below it go to bottom, and a crossing line is cut at y_0. For example,
    /// (0,0)-(10,20) with y_0 = 10 has slope 2, crosses at x0 = 5, and becomes top (0,0)-(5,10) and
    /// bottom (5,10)-(10,20).
    /// </summary>
    private SplitLine splitLine(Line line, long y_0)
    {
        SplitLine splittedLine;
        if (line.getY1() <= y_0 && line.getY2() <= y_0)
        {
            splittedLine = SplitLine.create(line, null);
        }
        else if (line.getY1() >= y_0 && line.getY2() >= y_0)
        {
            splittedLine = SplitLine.create(null, line);
        }
        else
        {
            // A vertical crossing segment cannot be cut by slope and is kept whole in the top
            // list.
            if (line.getX1() != line.getX2())
            {
                double m = (double) (line.getY2() - line.getY1()) / (double) (line.getX2() - line.getX1());
                if (m != 0)
                {
                    // x0 = X1 + (y_0 - Y1) / m, the x where the segment reaches y_0; it is
                    // truncated to long when used.
                    double x0 = y_0 / m + line.getX1() - line.getY1() / m;
                    if (line.getY1() <= y_0 && line.getY2() >= y_0)
                    {
                        Line top = line.setY2(y_0);
                        top = top.setX2((long) x0);
                        Line bottom = line.setX1((long) x0);
                        bottom = bottom.setY1(y_0);
                        splittedLine = SplitLine.create(top, bottom);
                    }
                    else if (line.getY1() >= y_0 && line.getY2() <= y_0)
                    {
                        Line bottom = line.setY2(y_0);
                        bottom = bottom.setX2((long) x0);
                        Line top = line.setX1((long) x0);
                        top = top.setY1(y_0);
                        splittedLine = SplitLine.create(top, bottom);
                    }
                    else
                    {
                        splittedLine = SplitLine.create(line, null);
                    }
                }
                else
                {
                    splittedLine = SplitLine.create(line, null);
                }
            }
            else
            {
                splittedLine = SplitLine.create(line, null);
            }
        }
        return (splittedLine);
    }

    /// <summary>
    /// The axis minimum is added after scaling here, whereas scaleY subtracts it before scaling.
    /// </summary>
    private long scaleX(double value)
    {
        long px = VCLayoutHelper.scaleX(value, this.xScale.getScaleFactor())
            + (long) this.xScale.getMin();
        return (px);
    }

    private long scaleY(double value)
    {
        long py = VCLayoutHelper.scaleY((value - this.yScale.getMin()), this.yScale.getScaleFactor());
        return (py);
    }

    /// <summary>
    /// Clips only vertically to rect, interpolating x along the segment; x is never clipped.
    /// yBottom holds the smaller y and yTop the larger one. For example, (0,-10)-(20,30) against y
    /// 0..20 becomes (15,20)-(5,0).
    /// </summary>
    private Line tryClip(Line line, Rect rect)
    {
        long yBottom,  xBottom,  yTop,  xTop;
        if (line.getY1() < line.getY2())
        {
            yBottom = line.getY1();
            xBottom = line.getX1();
            yTop = line.getY2();
            xTop = line.getX2();
        }
        else
        {
            yBottom = line.getY2();
            xBottom = line.getX2();
            yTop = line.getY1();
            xTop = line.getX1();
        }
        long deltaY = yBottom - yTop, deltaX = xBottom - xTop;
        long y = 0,  x = 0;
        Line layoutedLine;
        // Rejects the segment when even its larger y is above rect or its smaller y is below it. A
        // horizontal segment is either rejected here or needs no cut, so the divisions by deltaY
        // below never see zero.
        if (yTop < rect.getY() || yBottom > rect.getY() + rect.getH())
        {
            layoutedLine = null;
        }
        else
        {
            if (yBottom < rect.getY())
            {
                // Moves the smaller-y end down to rect's top edge, shifting x by the same ratio;
                // in the example, y = 10 and x = 10 * -20 / -40 = 5.
                y = rect.getY() - yBottom;
                x = y * deltaX / deltaY;
                yBottom = rect.getY();
                xBottom = xBottom + x;
            }
            if (yTop > rect.getY() + rect.getH())
            {
                y = yTop - (rect.getY() + rect.getH());
                x = y * deltaX / deltaY;
                yTop = rect.getY() + rect.getH();
                xTop = xTop - x;
            }
            // The result always runs from the larger-y end to the smaller-y end, so the endpoint
            // order may be the reverse of the input.
            layoutedLine = Line.create(xTop, yTop, xBottom, yBottom, line.getLineStyle());
        }
        return (layoutedLine);
    }
}
