/*
 * Lays out a whole chart inside its declared width and height: a title band at the top, an
 * optional legend on one of four sides, the plot region in the space that remains, and an optional
 * background shadow. The static layout entry builds an instance whose constructor derives the
 * shadow size, border thickness and inner size once. doLayout then places the title and then the
 * legend, subtracting the space each takes, before sizing the plot region. That region goes to
 * VCChartLayouter after any 3D depth is taken off it. layoutSize instead returns a region of the
 * outer size with no title, legend or data, and measures no text.
 */
using ocean.common;
using com.ms.vjsharp.util;
using genrap.geom.chart.types;
using genrap.geom.chart.layout.impl;

namespace genrap.geom.chart.layout
{
    public class VChartLayouter
    {

        private readonly genrap.geom.chart.intf.types.desc.ChartWithData chart;
        /// <summary>
        /// Inner area that all title, legend and plot positions are computed within, derived in the
        /// constructor from outerDim.
        /// </summary>
        private readonly genrap.geom.chart.types.Dim dim;
        /// <summary>
        /// Declared chart size, with a negative width or height clamped to zero.
        /// </summary>
        private readonly genrap.geom.chart.types.Dim outerDim;
        private readonly long shadowSize;
        private readonly long borderThickness;
        private readonly genrap.geom.chart.layout.impl.TextMetrics tm;
        private readonly bool is3D;
        private readonly bool showHidden;

        /// <summary>
        /// chart         -  the chart to layout 
        /// fms           -  font metrics support
        /// showHidden    -  show any hidden elements of the chart
        /// </summary>
        private VChartLayouter(genrap.geom.chart.intf.types.desc.ChartWithData chart, genrap.geom.fontms.FontMS fms, bool showHidden)
        {

            this.chart = chart;

            this.outerDim = Dim.create((MathHelper.max(chart.getWidth(), 0)), (MathHelper.max(chart.getHeight(), 0)));
            // The shadow size scales with the smaller of the two outer sides.
            this.shadowSize = VCLayouterConfig.getShadowLineSize(MathHelper.min(outerDim.getW(), outerDim.getH()));
            this.borderThickness = VCLayoutHelper.getLineThickness(chart.getChart().getBackground().getBorderLine());
            // Each extent loses the shadow size and half the border thickness, and never goes
            // below zero; for example, a 400 x 300 chart with shadow size 6 and border 4 gives 392
            // x 292.
            this.dim = Dim.create((MathHelper.max(0, outerDim.getW() - this.shadowSize - borderThickness/2)), (MathHelper.max(0, outerDim.getH() - this.shadowSize - borderThickness/2)));
            
            this.tm = new impl.TextMetrics(fms);
            this.is3D = chart.getChart().getIs3D();
            this.showHidden = showHidden;
        }

        /// <summary>
        /// Builds a fresh layouter for each call, so the derived sizes belong to one chart only.
        /// </summary>
        public static intf.types.doc.VChartRgn layout(genrap.geom.chart.intf.types.desc.ChartWithData chart, genrap.geom.fontms.FontMS fms, bool showHidden)
        {
          VChartLayouter layouter = new VChartLayouter(chart, fms, showHidden);
          return layouter.doLayout();
        }

        /// <summary>
        /// Builds a region of the full declared size with no title or legend, an empty zero-sized
        /// pie data region and an empty grid, keeping only the data area and chart backgrounds and
        /// border.
        /// </summary>
        public static genrap.geom.chart.intf.types.doc.VChartRgn layoutSize(genrap.geom.chart.intf.types.desc.ChartWithData chart)
        {
            genrap.reportschema.document.RSChart rsChart = chart.getChart();
            return genrap.geom.chart.intf.types.doc.VChartRgn.create(0, 0, chart.getWidth(), chart.getHeight(),
                null, null,
                genrap.geom.chart.types.VCChartRgn.create(0, 0, 0, 0, null, null,
                    genrap.geom.chart.types.VCDataRgn.mkPie(0, 0, 0, 0, genrap.geom.chart.types.Pies.EMPTY),
                genrap.geom.chart.types.Rect.create(0,0,0,0),
                rsChart.getDataArea().getBackground().getBackground(),
                rsChart.getDataArea().getBackground().getBorderLine(),
                genrap.geom.chart.types.VCGridWithDepth.create(genrap.geom.chart.types.VCGrid.create(null, null), null, null),
                0, 0, null), rsChart.getBackground(), null);
        }

        /// <summary>
        /// _______________
        ///| title         |
        ///|_______________|
        ///|   |           |
        ///|   |           |
        ///|   |   chart   |
        ///| l |           |
        ///| e |           |
        ///| g |           |
        ///| e |           |
        ///| n |           |
        ///| d |           |
        ///|___|___________|
        ///
        /// </summary>
        private genrap.geom.chart.intf.types.doc.VChartRgn doLayout()
        {

            genrap.reportschema.document.RSChart rsChart = chart.getChart();

            // initialize dim and pos
            long H_title = 0;
            long W_legend = 0;
            long H_legend = 0;
            // The plot starts one width-based title margin in from the left and two height-based
            // title margins down; W_chart is the width to the right of that start.
            long posX_chart = VCLayouterConfig.getDefTitleMargin(dim.getW());
            long posY_chart = (2 * VCLayouterConfig.getDefTitleMargin(dim.getH()));
            long W_chart = dim.getW() - posX_chart;
            // layout title
            bool autoScale = rsChart.getAutoscale();
            genrap.geom.chart.types.VCTitleRgn title = this.tryLayoutTitle(autoScale, rsChart.getTitle());
            // Without a title, H_title stays 0 and the plot keeps its starting Y.
            if (title != null)
            {
                long margin_Y = VCLayouterConfig.getDefTitleMargin(dim.getH());
                long margin_X = VCLayouterConfig.getDefTitleMargin(dim.getW());
                title = title.setX(margin_X).setY(margin_Y);
                H_title = title.getH();
                // The title sits one margin below the top, so the plot moves down by the title
                // height plus one more margin.
                posY_chart += H_title + margin_Y;
                
            }
            // layout legend
            genrap.geom.chart.types.VCLegendRgn legend = null;
            // With the legend hidden, W_legend and H_legend stay 0 and only the plot is sized
            // below.
            if (rsChart.getLegend().getVisible())
            {
                genrap.reportschema.document.RSChartLegendPos rsChartLegendPos = rsChart.getLegend().getPos();
                legend = this.tryLayoutLegend(H_title, shadowSize, rsChartLegendPos);

                if (legend != null)
                {
                    long margin = VCLayouterConfig.getDefLegendMargin(dim.getW());
                    W_legend = legend.getW();
                    H_legend = legend.getH();
                    // Left: the plot moves right past the legend and its margin, and W_chart loses
                    // only the margin because W_legend is still subtracted when chartDim is built;
                    // the legend keeps the vertically centred Y from tryLayoutLegend.
                    if (rsChartLegendPos.isLeft())
                    {
                        posX_chart += W_legend + margin;
                        W_chart -= margin;
                        legend = legend.setX(margin);
                        H_legend = 0;
                    }
                    else if (rsChartLegendPos.isRight())
                    {
                        // Right: the legend is right-aligned one margin in from the inner edge,
                        // the plot X is unchanged, and the kept W_legend is subtracted from the
                        // plot width later.
                        legend = legend.setX(dim.getW() - W_legend - margin);
                        W_chart -= margin;
                        H_legend = 0;
                    }
                    else if (rsChartLegendPos.isBottom())
                    {
                        // Bottom: the legend is centred horizontally and placed one margin above
                        // the bottom; H_legend reserves its height plus that margin, e.g. inner
                        // height 300, legend 40 and margin 10 put the legend at Y 250 and reserve
                        // 50.
                        posX_chart += margin;
                        W_chart -= margin;
                        W_legend = 0;
                        legend = legend.setX(dim.getW() / 2 - legend.getW() / 2);
                        legend = legend.setY(dim.getH() - legend.getH() - margin);
                        H_legend = legend.getH() + margin;
                    }
                    else if (rsChartLegendPos.isTop())
                    {
                        // Top: the legend goes just under the title band at margin + H_title, the
                        // plot moves down by the legend height, and only one margin is reserved at
                        // the bottom.
                        posX_chart += margin;
                        W_chart -= margin;
                        posY_chart += legend.getH();
                        W_legend = 0;
                        legend = legend.setX(dim.getW() / 2 - legend.getW() / 2);
                        legend = legend.setY(margin + H_title);
                        H_legend = margin;
                    }
                    else
                    {
                        // Any other legend position is rejected.
                        throw Err.errM(rsChartLegendPos);
                    }
                }
            }

            // layout chart
            genrap.geom.chart.types.Dim chartDim = Dim.create(W_chart - W_legend - VCLayouterConfig.getDefLegendMargin(dim.getW()),
                dim.getH() - posY_chart - VCLayouterConfig.getDefTitleMargin(dim.getH()) - H_legend );
            genrap.reportschema.document.RSChartType rsChartType = rsChart.getType();
            genrap.geom.chart.types.VCChartRgn chartRgn = this.layoutVCChartRgn(rsChartType, chartDim, posX_chart, posY_chart);

            // layout shadow
            genrap.geom.chart.types.VCShadow shadow = this.tryGetShadow(dim.getW(), dim.getH(), rsChart.getBackground().getBackground(),
                rsChart.getBackground().getBorderLine(), rsChart.getBackground().getShade());

            // create VC
            return genrap.geom.chart.intf.types.doc.VChartRgn.create(borderThickness/2, borderThickness/2, dim.getW(), dim.getH(),
                title, legend, chartRgn, rsChart.getBackground(), shadow);
        }

        private genrap.geom.chart.types.VCTitleRgn tryLayoutTitle(bool autoScale, genrap.reportschema.document.RSChartTitle title)
        {

            genrap.geom.chart.types.VCTitleRgn vcTitle = null;
            // With autoscale the title height is bounded by the default title height, otherwise by
            // the maximum title height; the result may be null, which doLayout handles.
            long maxH = autoScale ? VCLayouterConfig.getDefTitleH(dim.getH()) : VCLayouterConfig.getMaxTitleH(dim.getH());
            genrap.geom.chart.types.Dim titleDim = Dim.create(VCLayouterConfig.getDefTitleW(dim.getW()), maxH);
            vcTitle = impl.VCTitleLayouter.tryLayout(title, titleDim, tm, autoScale);
            return vcTitle;
        }

        private genrap.geom.chart.types.VCLegendRgn tryLayoutLegend(long titleHeight, long shadowSize, genrap.reportschema.document.RSChartLegendPos legendPos)
        {

            // try layout legend
            genrap.geom.chart.types.VCLegendRgn legend = null;
            genrap.geom.chart.types.Dim legendDim;
            // Left and right legends get the side-legend bounds, top and bottom legends their own;
            // both take the title height off the available height.
            if (legendPos.isLeft() || legendPos.isRight())
            {
                legendDim = Dim.create(VCLayouterConfig.getMaxLegendW(this.dim.getW()), VCLayouterConfig.getMaxLegendH(this.dim.getH() - titleHeight));
            }
            else if (legendPos.isBottom() || legendPos.isTop())
            {
                legendDim = Dim.create(VCLayouterConfig.getMaxLegendBottonTopW(this.dim.getW()),
                        VCLayouterConfig.getMaxLegendBottomTopH(this.dim.getH() - titleHeight));

            }
            else
            {
                throw Err.errM(legendPos);
            }

            // Legend layout may return null, in which case no position or shadow is set.
            legend = impl.VCLegendLayouter.tryLayout(this.chart, legendDim, tm, legendPos);

            if (legend != null)
            {

                // set y poz
                double offset = (dim.getH() - titleHeight - legend.getH()) / 2d;
                long offsetLong = Utilities.doubleToLong(offset);
                legend = legend.setY(titleHeight + offsetLong);
                // shadow
                legend = legend.setShadow(this.tryGetShadow(legend.getW(), legend.getH(),
                     legend.getBackground(), legend.getLineStyle(), this.chart.getChart().getLegend().getAreaStyle().getShade()));
            }
            return legend;
        }

        private genrap.geom.chart.types.VCShadow tryGetShadow(long w, long h, genrap.reportschema.document.RSChartBackground bg,
            genrap.reportschema.@base.RSBorderLine bgline, genrap.reportschema.@base.Shade shade)
        {

            genrap.geom.chart.types.VCShadow shadow;
            // No shade gives no shadow; a shade value that is neither none nor some is rejected.
            if (shade.isNone())
            {
                shadow = null;
            }
            else if (shade.isSome())
            {
                // Uses the shadowSize field computed in the constructor.
                shadow = impl.VCLayoutHelper.tryCreateShadowRect(0, 0, w, h, shadowSize, bg, bgline);
            }
            else
            {
                throw Err.errM(shade);
            }
            return shadow;
        }

        private genrap.geom.chart.types.VCChartRgn layoutVCChartRgn(genrap.reportschema.document.RSChartType r,
            genrap.geom.chart.types.Dim chartdim, long chartPosX, long chartPosY)
        {

            // Both counts are at least 1, so the division by paintSize when building lineDepth
            // never divides by zero.
            int paintSize = MathHelper.max(impl.VCLayoutHelper.getDataSize(this.chart.getData()), 1);
            int serieSize = MathHelper.max(impl.VCLayoutHelper.getSeriesSize(this.chart.getData()), 1);

            long x_depth = 0;
            long y_depth = 0;
            genrap.geom.chart.types.LineDepth lineDepth = null;
            // Depth sizes scale with the smaller inner side.
            long minSize = MathHelper.min(dim.getW(), dim.getH());
            if (is3D)
            {
                // Pies get no depth, so x_depth and y_depth stay 0; 2D charts of any type skip
                // this block the same way.
                if (r.isPie())
                {
                }
                else if (r.isBar())
                {
                    // Plain bars size their depth by the total bar count, points times series.
                    x_depth = VCLayouterConfig.getDefBarXDepth(minSize, paintSize * serieSize);
                    y_depth = VCLayouterConfig.getDefBarYDepth(minSize, paintSize * serieSize);
                }
                else if (r.isStackedBar())
                {
                    // Stacked bars size their depth by the series count only.
                    x_depth = VCLayouterConfig.getDefBarXDepth(minSize, serieSize);
                    y_depth = VCLayouterConfig.getDefBarYDepth(minSize, serieSize);
                }
                else if (r.isLine())
                {
                    x_depth = VCLayouterConfig.getDefLineXDepth(minSize, paintSize);
                    y_depth = VCLayouterConfig.getDefLineYDepth(minSize, paintSize);
                    // The per-point step is the total depth split over the points; e.g. an x depth
                    // of 60 over 12 points gives 5.
                    lineDepth = genrap.geom.chart.types.LineDepth.create(x_depth / paintSize, y_depth / paintSize);
                }
                else
                {
                    throw Err.errM(r);
                }
            }

            // The plot shrinks by the depth so the 3D extrusion fits inside chartDim.
            chartdim = chartdim.setW(chartdim.getW() - x_depth).setH(chartdim.getH() - y_depth);
            genrap.geom.chart.types.VCChartRgn chartRgn = impl.VCChartLayouter.layout(this.chart, chartdim, this.tm, 
                x_depth, y_depth, lineDepth, this.showHidden);

            // Moving the plot down by y_depth leaves the depth band above it; X is not shifted.
            chartRgn = chartRgn.setY(chartPosY + y_depth);
            chartRgn = chartRgn.setX(chartPosX);

            return chartRgn;
        }


    }
}
