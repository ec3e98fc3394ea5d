/*
 * Removes or hides one chart element by rebuilding the chart and writing it back at the same
 * content position. doDeleteChartElem finds the chart, and getChartAfterDelete picks a del helper
 * by element kind. ContentManip then writes the new chart back at the same position. Most
 * deletions only hide an element or make it transparent. A series is the only element actually
 * removed, and then removeSerieModifiers drops and renumbers the modifiers that refer to series.
 */
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using genrap.reportschema.@base;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.err;

namespace genrap.manip.impl.chart
{
    public class DelChartElemManip
    {
        /// <summary>
        /// Only a chart element place changes the report. A none pointer returns the report as it
        /// is, and any other kind throws inconsistentSchema. The element at pos must be a chart, or
        /// getChart throws.
        /// </summary>
        public static NewManipResult doDeleteChartElem(ReportSchema report, RSChartElemPtr chartElemPtr)
        {
            if (chartElemPtr.isChartElemPlace())
            {
                RSReportContPtr reportContPtr = chartElemPtr.asChartElemPlace().getChartPtr().getContent();
                int pos = chartElemPtr.asChartElemPlace().getChartPtr().getPos();
                RSContent content = ReportManip.getContent(report, reportContPtr);
                RSChart chart = ChartManipUtils.getChart(content, pos);
                chart = getChartAfterDelete(chart, chartElemPtr.asChartElemPlace().getChartElemPtr());
                ContentManip cm = new ContentManip(content, chartElemPtr.asChartElemPlace().getChartPtr().getContent());
                // The rebuilt chart goes back at the same position pos, replacing the old chart
                // element.
                cm.replaceContentElemWithoutMapping(RSContentElem.createChart(chart), pos);
                // Unlike the chart-to-grid change, this result is built with createEmpty rather
                // than with a caret.
                return ResultHelper.createEmpty(ReportManip.changeRSContent(report, reportContPtr, cm.getResult()));
            }
            else if (chartElemPtr.isNone())
            {
                return ResultHelper.createEmpty(report);
            }
            else
                throw ManipErrors.inconsistentSchema();
        }


        /// <summary>
        /// Only hides the legend; its settings are kept.
        /// </summary>
        static RSChart delLegend(RSChart chart)
        {
            RSChartLegend legend = chart.getLegend();
            legend = legend.setVisible(false);
            chart = chart.setLegend(legend);
            return chart;
        }
        /// <summary>
        /// Hides the title and clears its text to the empty string, so showing the title again
        /// gives an empty title.
        /// </summary>
        static RSChart delTitle(RSChart chart)
        {
            RSChartTitle tit = chart.getTitle();
            tit = tit.setVisible(false);
            RSChartLabel label = tit.getTitle();
            label = label.setText("");
            tit = tit.setTitle(label);
            chart = chart.setTitle(tit);
            return chart;
        }
        /// <summary>
        /// Hides the X axis label and clears its text; the axis itself keeps its visibility.
        /// </summary>
        static RSChart delAxeXLabel(RSChart chart)
        {
            RSChartAxes axes = chart.getAxes();
            RSChartAxe axeX = axes.getX();
            axeX = axeX.setLabelVisible(false);
            RSChartLabel label = axeX.getLabel();
            label = label.setText("");
            axeX = axeX.setLabel(label);
            axes = axes.setX(axeX);
            chart = chart.setAxes(axes);
            return chart;
        }
        static RSChart delAxeYLabel(RSChart chart)
        {
            RSChartAxes axes = chart.getAxes();
            RSChartAxe axeY = axes.getY();
            axeY = axeY.setLabelVisible(false);
            RSChartLabel label = axeY.getLabel();
            label = label.setText("");
            axeY = axeY.setLabel(label);
            axes = axes.setY(axeY);
            chart = chart.setAxes(axes);
            return chart;
        }
        /// <summary>
        /// Hides the axis and its label but, unlike delAxeXLabel, keeps the label text.
        /// </summary>
        static RSChart delAxeX(RSChart chart)
        {
            RSChartAxes axes = chart.getAxes();
            RSChartAxe axeX = axes.getX();
            axeX = axeX.setVisible(false);
            axeX = axeX.setLabelVisible(false);
            axes = axes.setX(axeX);
            chart = chart.setAxes(axes);
            return chart;
        }
        static RSChart delAxeY(RSChart chart)
        {
            RSChartAxes axes = chart.getAxes();
            RSChartAxe axeY = axes.getY();
            axeY = axeY.setVisible(false);
            axeY = axeY.setLabelVisible(false);
            axes = axes.setY(axeY);
            chart = chart.setAxes(axes);
            return chart;
        }
        static RSChart delHGrid(RSChart chart)
        {
            RSChartDataArea dataArea = chart.getDataArea();
            dataArea = dataArea.setHGridVisible(false);
            chart = chart.setDataArea(dataArea);
            return chart;
        }
        static RSChart delVGrid(RSChart chart)
        {
            RSChartDataArea dataArea = chart.getDataArea();
            dataArea = dataArea.setVGridVisible(false);
            chart = chart.setDataArea(dataArea);
            return chart;
        }
        /// <summary>
        /// Sets the chart background to a transparent colour and replaces the border line with a
        /// transparent solid line of the same thickness.
        /// </summary>
        static RSChart delBackground(RSChart chart)
        {
            RSAreaFill fill = chart.getBackground();
            fill = fill.setBackground(RSChartBackground.createColor(Color.createTransparent()));
            Length len = fill.getBorderLine().getThickness();
            fill = fill.setBorderLine(RSBorderLine.create(LineStyle.createSolid(), len , Color.createTransparent()));
            chart = chart.setBackground(fill);
            return chart;
        }
        /// <summary>
        /// Does the same as delBackground, applied to the data area's fill.
        /// </summary>
        static RSChart delDataArea(RSChart chart)
        {
            RSChartDataArea chartDataArea = chart.getDataArea();
            RSAreaFill fill = chartDataArea.getBackground();
            fill = fill.setBackground(RSChartBackground.createColor(Color.createTransparent()));
            Length len = fill.getBorderLine().getThickness();
            fill = fill.setBorderLine(RSBorderLine.create(LineStyle.createSolid(), len, Color.createTransparent()));
            chartDataArea = chartDataArea.setBackground(fill);
            chart = chart.setDataArea(chartDataArea);
            return chart;
        }
        /// <summary>
        /// Maps each element kind to its deletion. The value-label kinds reuse delAxeX and delAxeY,
        /// so they also hide the axis and its label. A series is removed only while more than one
        /// remains. A border pointer returns the chart unchanged.
        /// </summary>
        static RSChart getChartAfterDelete(RSChart chart, ChartElemPtr chartElemPtr)
        {
            if (chartElemPtr.isTitle())
                chart = delTitle(chart);
            else if (chartElemPtr.isLegend())
                chart = delLegend(chart);
            else if (chartElemPtr.isAxeXLabel())
                chart = delAxeXLabel(chart);
            else if (chartElemPtr.isAxeYLabel())
                chart = delAxeYLabel(chart);
            else if (chartElemPtr.isAxeX())
                chart = delAxeX(chart);
            else if (chartElemPtr.isAxeY())
                chart = delAxeY(chart);
            else if (chartElemPtr.isHGridStyle())
                chart = delHGrid(chart);
            else if (chartElemPtr.isVGridStyle())
                chart = delVGrid(chart);
            else if (chartElemPtr.isSerie())
            {
                RSChartSerieArray array = chart.getSeries();
                RSChartModifierArray modifiers = chart.getModifiers();
                // A chart always keeps at least one series; with a single series this branch is
                // skipped and the chart stays as it is.
                if (array.size() > 1)
                {
                    array = array.remove(chartElemPtr.asSerie());
                    // The modifiers are updated with the same index, so the remaining modifiers
                    // still point at their own series after the shift.
                    modifiers = removeSerieModifiers(modifiers, chartElemPtr.asSerie());
                    chart = chart.setSeries(array).setModifiers(modifiers);
                }
            }
            else if (chartElemPtr.isBackground())
                chart = delBackground(chart);
            else if (chartElemPtr.isDataArea())
                chart = delDataArea(chart);
            else if (chartElemPtr.isXValueLabels())
                chart = delAxeX(chart);
            else if (chartElemPtr.isYValueLabels())
                chart = delAxeY(chart);
            else if (chartElemPtr.isVGridWall())
                chart = delVWall(chart);
            else if (chartElemPtr.isHGridWall())
                chart = delHWall(chart);
            else if (chartElemPtr.isBorder())
                return chart;
            else
                throw ManipErrors.inconsistentSchema();
            return chart;
        }

        /// <summary>
        /// Only the wall's fill colour is set transparent; its other settings stay.
        /// </summary>
        static RSChart delHWall(RSChart chart)
        {
            RSChartGridWall gw = chart.getHGridWall();
            gw = gw.setFillColor(gw.getFillColor().setColor(Color.createTransparent()));
            return chart.setHGridWall(gw);
        }

        static RSChart delVWall(RSChart chart)
        {
            RSChartGridWall gw = chart.getVGridWall();
            gw = gw.setFillColor(gw.getFillColor().setColor(Color.createTransparent()));
            return chart.setVGridWall(gw);
        }

        /// <summary>
        /// Walks the modifiers in order. Entries for serieNr are removed, and entries for later
        /// series have their index lowered by one; axis modifiers are left alone. For example,
        /// modifiers on series 0, 1 and 2 with serieNr 1 become modifiers on series 0 and 1, and
        /// the old series 2 is now numbered 1. Any other selection kind throws wrongData.
        /// </summary>
        static RSChartModifierArray removeSerieModifiers(RSChartModifierArray modifiers, int serieNr)
        {
           
            for (int i = 0; i < modifiers.size(); i++)
            {
                RSChartCondSel sel = modifiers.get(i).getSelection();
                if (sel.isXAxisSel() || sel.isYAxisSel())
                    continue;
                else if (sel.isSerieSel())
                {
                    if (sel.asSerieSel() == serieNr)
                    {
                        modifiers = modifiers.remove(i);
                        // Stepping back after a removal makes the loop look at index i again,
                        // which now holds the next modifier; without it that modifier would be
                        // skipped.
                        i--;
                    }
                    else if (sel.asSerieSel() > serieNr)
                    {
                        RSChartCondSel newSel = RSChartCondSel.createSerieSel(sel.asSerieSel() - 1);
                        RSChartModifier mod = modifiers.get(i).setSelection(newSel);
                        modifiers = modifiers.put(i, mod);
                    }
                }
                else
                    throw ManipErrors.wrongData();  
            }
            return modifiers;
        }
    }
}
