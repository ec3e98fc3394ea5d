/*
 * Turns the data series of a bar chart into positioned bar rectangles with value labels, split
 * into bars for non-negative values and bars for negative values. layout builds an instance whose
 * constructor fixes the Y scale factor from the plot height and the axis range. doLayout then
 * walks each category and, within it, each series, placing the bars side by side inside the
 * category's X slot. Bars grow up or down from the zero line through scaleY, are clipped
 * vertically to the plot area, and are dropped when they lie wholly outside it. A data option
 * holding an error yields an empty bar region.
 */
using ocean.common;
using com.ms.vjsharp.util;

namespace genrap.geom.chart.layout.impl
{
    public class BarChartLayouter
    {
        private readonly genrap.geom.chart.intf.types.desc.ChartDataOpt dataOpt;
        private readonly genrap.geom.chart.types.Dim dim;
        private readonly genrap.reportschema.document.RSChart rsChart;
        private readonly long px;
        private readonly long py;

        private readonly genrap.geom.chart.layout.impl.types.VCAxisScale xScale;
        /// <summary>
        /// Holds the Y scale with the factor set by the constructor, not the factor it was given.
        /// </summary>
        private readonly genrap.geom.chart.layout.impl.types.VCAxisScale yScale;

        /// <summary>
        /// 3D depths, passed unchanged to every bar.
        /// </summary>
        private readonly long x_depth;
        private readonly long y_depth;

        private readonly impl.TextMetrics tm;

        private readonly genrap.reportschema.document.RSFont labelFont;

        private BarChartLayouter(long px, long py, genrap.geom.chart.types.Dim dim,
            genrap.geom.chart.intf.types.desc.ChartDataOpt dataOpt,
            genrap.reportschema.document.RSChart rsChart,
            genrap.geom.chart.layout.impl.types.VCAxisScale xScale,
            genrap.geom.chart.layout.impl.types.VCAxisScale yScale,
            long x_depth,
            long y_depth,
            impl.TextMetrics tm,
            genrap.reportschema.document.RSFont labelFont
            )
        {
            this.dataOpt = dataOpt;
            this.dim = dim;
            this.rsChart = rsChart;
            this.px = px;
            this.py = py;
            this.xScale = xScale;
            // Sets pixels per value unit so the axis range fills the plot height; e.g. height 200
            // and range -10..40 give 4.
            yScale = yScale.setScaleFactor(dim.getH() / (yScale.getMax() - yScale.getMin()));
            this.yScale = yScale;

            this.x_depth = x_depth;
            this.y_depth = y_depth;

            this.tm = tm;

            this.labelFont = labelFont;
        }



        public static genrap.geom.chart.types.VCDataRgn layout(long px, long py, genrap.geom.chart.types.Dim dim,
            genrap.geom.chart.intf.types.desc.ChartDataOpt dataOpt,
            genrap.reportschema.document.RSChart rsChart, genrap.geom.chart.layout.impl.types.VCAxisScale xScale,
            genrap.geom.chart.layout.impl.types.VCAxisScale yScale,
            long x_depth,
            long y_depth,
            impl.TextMetrics tm,
            genrap.reportschema.document.RSFont labelFont)
        {

            BarChartLayouter layouter = new BarChartLayouter(px, py, dim, dataOpt, rsChart, xScale, yScale, x_depth, y_depth, tm, labelFont);
            genrap.geom.chart.types.VCDataRgn r = layouter.doLayout();

            return r;
        }

        private genrap.geom.chart.types.VCDataRgn doLayout()
        {
            genrap.geom.chart.types.Bars barsAboveAxes = genrap.geom.chart.types.Bars.EMPTY;
            genrap.geom.chart.types.Bars barsUnderAxes = genrap.geom.chart.types.Bars.EMPTY;
            genrap.geom.chart.intf.types.desc.ChartDataOpt opt = dataOpt;
            int dataLength = 0;
            int seriesLength = 0;

            if (opt.isData())
            {

                genrap.geom.chart.intf.types.desc.ChartDataSerieArray data = opt.asData().getData();
                // dataLength counts data series and seriesLength counts X labels (categories);
                // layoutBars takes the label count as serieSize and the series count as dataSize.
                dataLength = data.size();
                seriesLength = opt.asData().getXLabels().size();

                // layout bars
                genrap.geom.chart.types.SplitBars bars = this.layoutBars(seriesLength, dataLength, data);

                return genrap.geom.chart.types.VCDataRgn.mkBar(px, py, dim.getW(), dim.getH(), bars);

            }
            else if (opt.isError())
            {
                // An error option falls through to the empty bar region returned below.
                opt.asError();
            }
            else
            {
                // Any other option kind is rejected.
                throw Err.errM(opt);
            }

            return genrap.geom.chart.types.VCDataRgn.mkBar(px, py, dim.getW(), dim.getH(),
                genrap.geom.chart.types.SplitBars.create(barsAboveAxes, barsUnderAxes));
        }

        /// <summary>
        /// Outer loop over categories i, inner loop over series j; series j of the data is matched
        /// to series j of the chart configuration for its border line and description flag.
        /// </summary>
        private genrap.geom.chart.types.SplitBars layoutBars(int serieSize, int dataSize, genrap.geom.chart.intf.types.desc.ChartDataSerieArray data)
        {

            genrap.geom.chart.types.Rect paintClip = genrap.geom.chart.types.Rect.create(px, py, dim.getW(), dim.getH());
            genrap.geom.chart.types.Bars barsAboveAxes = genrap.geom.chart.types.Bars.EMPTY;
            genrap.geom.chart.types.Bars barsUnderAxes = genrap.geom.chart.types.Bars.EMPTY;
            long margin = 0;
            genrap.reportschema.document.ExprFormatKind format = rsChart.getAxes().getY().getValueLabelFormat();


            for (int i = 0; i < serieSize; ++i)
            {
                for (int j = 0; j < dataSize; ++j)
                {
                    genrap.reportschema.document.RSChartSerie rsSerie = rsChart.getSeries().get(j);
                    genrap.reportschema.@base.RSBorderLine serieBorderLine = rsSerie.getLineStyle();

                    // The margin is 10% of one category width; with a category width of 100 and 4
                    // series, margin is 10 and each bar 25 - 5 = 20 wide, so bars start at offsets
                    // 10, 30, 50 and 70 and end at 90.
                    margin = Utilities.doubleToLong(scaleX(1) * 0.1);
                    long W = scaleX(1) / data.size() - 2 * margin / data.size();
                    long X = W;

                    genrap.geom.chart.intf.types.desc.ChartDataSerie cSerie = data.get(j);

                    if (cSerie.isSerie())
                    {
                        genrap.geom.chart.intf.types.desc.SerieDataArray sData = cSerie.asSerie();
                        // Bar X is the category start plus j bar widths; the margin is added when
                        // the rectangle is built.
                        long valueX = px + scaleX(i) + j * X;
                        double valueY = sData.get(i).getValue();
                        // Label text is the value formatted with the Y axis value label format.
                        string valuetxt = impl.VCLayoutHelper.formatLabel(com.ms.vjsharp.lang.StringImpl.valueOf(sData.get(i).getValue()), format);
                        genrap.reportschema.document.RSSerieStyle style = sData.get(i).getStyle();
                        genrap.geom.chart.types.FillColor fillRect = impl.VCLayoutHelper.createFillRect(style, j);

                        // Zero counts as above the axis; exactly one of the two branches runs for
                        // each value.
                        if (valueY >= 0)
                        {
                            barsAboveAxes = this.layoutBarAboveAxe(barsAboveAxes, fillRect, serieBorderLine, valueY,
                                valuetxt, valueX, X, paintClip, margin, j);
                        }
                        if (valueY < 0)
                        {
                            barsUnderAxes = this.layoutBarUnderAxe(barsUnderAxes, fillRect, serieBorderLine, valueY,
                                valuetxt, valueX, X, paintClip, margin, j);
                        }
                    }
                    else if (cSerie.isError() || cSerie.isShowFormulas())
                    {
                        // Error and formula series produce no bar and no label.
                        continue;
                    }
                    else
                    {
                        throw Err.errM(cSerie);
                    }
                }
            }

            return genrap.geom.chart.types.SplitBars.create(barsAboveAxes, barsUnderAxes);
        }

        private genrap.geom.chart.types.Bars layoutBarAboveAxe(genrap.geom.chart.types.Bars barsAboveAxe, genrap.geom.chart.types.FillColor fillRect,
            genrap.reportschema.@base.RSBorderLine serieBorderLine, double value, string valuetxt, long X, long W,
            genrap.geom.chart.types.Rect clipRect, long margin, int serieNumber)
        {

            // Screen Y grows downward, so the top is the plot bottom minus the scaled value and
            // the height runs down to the zero line; with min -10, factor 4 and height 200, value
            // 20 gives Y = py + 80 and H = 80, ending at the zero line py + 160.
            long Y = py + dim.getH() - this.scaleY(value);
            long H = this.scaleY(value) - this.scaleY(0);

            genrap.geom.chart.types.Rect clippedBar = this.tryClip(genrap.geom.chart.types.Rect.create(X + margin, Y, W, H), clipRect);
            if (clippedBar != null)
            {
                // Labels use the bold form of the label font, one font-size line tall in logical
                // pixels and as wide as the plot, centred.
                genrap.reportschema.document.RSFont rsFont = this.labelFont;
                rsFont = rsFont.setBold(true);
                genrap.geom.chart.types.Dim labelDim = genrap.geom.chart.types.Dim.create(dim.getW(), genrap.reportschema.@base.LengthHelper.calcLogPx(rsFont.getFontSize()));
                genrap.geom.chart.types.VCLabel label = impl.VCTextLayouter.layoutIfFitsInW(labelDim, valuetxt, rsFont, 
                    genrap.geom.chart.layout.impl.types.Align.createCenter(), this.tm, false);
                barsAboveAxe = barsAboveAxe.add(genrap.geom.chart.types.BarWithDepth.create(genrap.geom.chart.types.Bar.create(
                    clippedBar.getX(), clippedBar.getY(), clippedBar.getW(), clippedBar.getH(), fillRect, serieBorderLine),
                    label, rsChart.getSeries().get(serieNumber).getHasDesc(), serieNumber, x_depth, y_depth));
            }
            return barsAboveAxe;
        }

        private genrap.geom.chart.types.Bars layoutBarUnderAxe(genrap.geom.chart.types.Bars barsUnderAxe, genrap.geom.chart.types.FillColor fillRect,
            genrap.reportschema.@base.RSBorderLine serieBorderLine, double value, string valuetxt, long X, long W,
            genrap.geom.chart.types.Rect clipRect, long margin, int serieNumber)
        {

            // The bar starts at the zero line and extends down; with min -10 and factor 4, value
            // -5 gives Y = py + 160 and H = 40 - 20 = 20.
            long Y = py + dim.getH() - this.scaleY(0);
            long H = this.scaleY(0) - this.scaleY(value);

            genrap.geom.chart.types.Rect clippedBar = this.tryClip(genrap.geom.chart.types.Rect.create(X + margin, Y, W, H), clipRect);
            if (clippedBar != null)
            {
                genrap.reportschema.document.RSFont rsFont = this.labelFont;
                rsFont = rsFont.setBold(true);
                genrap.geom.chart.types.Dim labelDim = genrap.geom.chart.types.Dim.create(dim.getW(), genrap.reportschema.@base.LengthHelper.calcLogPx(rsFont.getFontSize()));
                genrap.geom.chart.types.VCLabel label = impl.VCTextLayouter.layoutIfFitsInW(labelDim, valuetxt, rsFont, 
                    genrap.geom.chart.layout.impl.types.Align.createCenter(), this.tm, false);
                barsUnderAxe = barsUnderAxe.add(genrap.geom.chart.types.BarWithDepth.create(genrap.geom.chart.types.Bar.create(clippedBar.getX(),
                    clippedBar.getY(), clippedBar.getW(), clippedBar.getH(), fillRect, serieBorderLine), label,
                    rsChart.getSeries().get(serieNumber).getHasDesc(), serieNumber, x_depth, y_depth));
            }
            return barsUnderAxe;
        }

        private long scaleX(double value)
        {

            // Nothing is subtracted here, so value 0 maps to offset 0 and i maps to the start of
            // category i.
            long longValue = impl.VCLayoutHelper.scaleX(value, xScale.getScaleFactor());
            return longValue;
        }

        private long scaleY(double value)
        {

            // Subtracting the axis minimum maps the minimum to 0 and the maximum to the plot
            // height.
            long longValue = impl.VCLayoutHelper.scaleY(value - yScale.getMin(), yScale.getScaleFactor());
            return longValue;
        }

        /// <summary>
        /// Clips only vertically; X and width pass through unchanged. A bar wholly above or below
        /// the clip gives null, otherwise its ends are clamped, e.g. a bar from 30 to 130 against a
        /// clip from 50 to 250 becomes 50 with height 80; a bar that only touches an edge is kept.
        /// </summary>
        private genrap.geom.chart.types.Rect tryClip(genrap.geom.chart.types.Rect bar, genrap.geom.chart.types.Rect rect)
        {

            long topBar = bar.getY();
            long bottomBar = bar.getY() + bar.getH();
            long topClip = rect.getY();
            long bottomClip = rect.getY() + rect.getH();

            genrap.geom.chart.types.Rect r;
            if (bottomBar < topClip || topBar > bottomClip)
            {
                r = null;
            }
            else
            {
                if (bottomBar > bottomClip)
                {
                    bottomBar = bottomClip;
                }
                if (topBar < topClip)
                {
                    topBar = topClip;
                }
                r = genrap.geom.chart.types.Rect.create(bar.getX(), topBar, bar.getW(), bottomBar - topBar);
            }

            return r;
        }


    }
}
