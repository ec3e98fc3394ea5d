/*
 * Applies one style change to a single element of a chart inside a report and returns the
 * rewritten report with a caret placed after the chart. The public entry point finds the chart
 * from the place's content pointer and position, then picks one private modifier based on which
 * element the pointer names. Each modifier reads the part it needs, merges in only the fields the
 * ChartStyleModify supplies, and writes the part back through setters whose return values are
 * reassigned up the chain. The updated chart then replaces the old content element at the same
 * position, and the result is assembled from the changed content, its shape and a new caret.
 */
using System;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;

using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.err;
using genrap.reportschema.@base;
using genrap.manip.impl.types;

namespace genrap.manip.impl.chart
{
    public class ModifyChartElemManip
    {
        /// <summary>
        /// The caret is built from the place before any change, because its prefix is needed twice:
        /// to tell ContentManip where the content lives and to put the changed content back into
        /// the report. An unknown element kind throws inconsistentSchema before anything is
        /// replaced. A border pointer leaves the chart as read, yet the chart is still written back
        /// and a new result is built.
        /// </summary>
        public static NewManipResult doChangeChartElemStyle(ReportSchema report,
                RSChartElemPlace rsChartElemPlace, ChartStyleModify chartModify) {
            RSReportContPtr rsReportContPtr;
            int pos = 0;
            RSCaret caret = ChartManipUtils.buildCaret(rsChartElemPlace);
            rsReportContPtr = rsChartElemPlace.getChartPtr().getContent();
            pos = rsChartElemPlace.getChartPtr().getPos();
            RSContent content = ReportManip.getContent(report, rsReportContPtr);
            RSChart chart = ChartManipUtils.getChart(content, pos);
            ChartElemPtr chartElemPtr = rsChartElemPlace.getChartElemPtr();

            if (chartElemPtr.isTitle()) {
                chart = modifyChartTitle(chart, chartModify);
            } else if (chartElemPtr.isSerie()) {
                chart = modifyChartSerie(chart, chartModify, chartElemPtr.asSerie());
            } else if (chartElemPtr.isXValueLabels()) {
                chart = modifyChartXValueLabes(chart, chartModify);
            } else if (chartElemPtr.isYValueLabels()) {
                chart = modifyChartYValueLabes(chart, chartModify);
            } else if (chartElemPtr.isBackground()) {
                chart = modifyChartBackground(chart, chartModify);
            } else if (chartElemPtr.isDataArea()) {
                chart = modifyChartDataArea(chart, chartModify);
            } else if (chartElemPtr.isHGridStyle()) {
                chart = modifyChartHGridStyle(chart, chartModify);
            } else if (chartElemPtr.isVGridStyle()) {
                chart = modifyChartVGridStyle(chart, chartModify);
            } else if (chartElemPtr.isLegend()) {
                chart = modifyChartLegend(chart, chartModify);
            } else if (chartElemPtr.isAxeX()) {
                chart = modifyChartAxeX(chart, chartModify);
            } else if (chartElemPtr.isAxeY()) {
                chart = modifyChartAxeY(chart, chartModify);
            } else if (chartElemPtr.isAxeXLabel()) {
                chart = modifyXAxisLabel(chart, chartModify);
            } else if (chartElemPtr.isAxeYLabel()) {
                chart = modifyYAxisLabel(chart, chartModify);
            } else if (chartElemPtr.isVGridWall()) {
                chart = modifyChartVGridWall(chart, chartModify);
            } else if (chartElemPtr.isHGridWall()) {
                chart = modifyChartHGridWall(chart, chartModify);
            } else if (chartElemPtr.isBorder()) {
                //tutaj nic nie ma do zmiany
            } else {
                throw ManipErrors.inconsistentSchema();
            }
            // Replacing without mapping puts the rebuilt chart in the same slot, so the position
            // read earlier still names the chart when the caret suffix is placed after that
            // content element.
            ContentManip manip = new ContentManip(content, caret.getPrefix());
            manip.replaceContentElemWithoutMapping(RSContentElem.createChart(chart), pos);
            return
                ResultHelper.createWithCaret(
                    ReportManip.changeRSContent(report, caret.getPrefix(), manip.getResult()),
                    manip.getShape(),
                    caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(manip.getResult(), pos)));
        }

        /// <summary>
        /// Reads the X axis, changes its title label through modifyAxisLabelStyle and stores it
        /// back, so the Y axis and the other chart parts stay as they were.
        /// </summary>
        private static RSChart modifyXAxisLabel(RSChart chart, ChartStyleModify chartModify) {
            RSChartAxe chartAxe;
            chartAxe = chart.getAxes().getX();
            chartAxe = modifyAxisLabelStyle(chartAxe, chartModify);
            chart = chart.setAxes(chart.getAxes().setX(chartAxe));
            return chart;
        }

        private static RSChart modifyYAxisLabel(RSChart chart, ChartStyleModify chartModify) {
            RSChartAxe chartAxe;
            chartAxe = chart.getAxes().getY();
            chartAxe = modifyAxisLabelStyle(chartAxe, chartModify);
            chart = chart.setAxes(chart.getAxes().setY(chartAxe));
            return chart;
        }

        /// <summary>
        /// The font, the text and the visibility of the axis label are each changed only when the
        /// modifier supplies them. The label is set back on the axis before the visibility flag is
        /// applied. If the modifier supplies none of them, the same label is set back unchanged.
        /// </summary>
        private static RSChartAxe modifyAxisLabelStyle(RSChartAxe axis,
                ChartStyleModify chartModify) {
            RSChartLabel chartLabel = axis.getLabel();
            RSStyleModifier styleModifier = chartModify.tryGetModifyTextStyle();
            if (styleModifier != null) {
                chartLabel = chartLabel.setFont(modifyFont(chartLabel.getFont(), styleModifier.getFontStyle()));
            }
            String text = chartModify.tryGetModifyText();
            if (text != null) {
                chartLabel = chartLabel.setText(text);
            }
            axis = axis.setLabel(chartLabel);
            java.lang.Boolean visible = chartModify.tryGetModifyVisible();
            if (visible != null) {
                axis = axis.setLabelVisible(visible.booleanValue());
            }
            return axis; 
        }

        /// <summary>
        /// The vertical wall goes through the same helper as the horizontal one, so both take their
        /// fill and line from the same modifier fields.
        /// </summary>
        private static RSChart modifyChartVGridWall(RSChart chart,
                ChartStyleModify chartModify) {
            chart = chart.setVGridWall(modifyGridWall(chart.getVGridWall(), chartModify));
            return chart;
        }

        private static RSChart modifyChartHGridWall(RSChart chart,
                ChartStyleModify chartModify) {
            chart = chart.setHGridWall(modifyGridWall(chart.getHGridWall(), chartModify));
            return chart;
        }

        /// <summary>
        /// When a wall background is supplied, a new wall color is created from its color and alpha
        /// flag rather than storing the supplied value itself. The wall's line always passes
        /// through modifyBorderLine, which leaves it unchanged if no border line is given.
        /// </summary>
        private static RSChartGridWall modifyGridWall(RSChartGridWall wall, ChartStyleModify chartModify) {
            RSChartWallColor wallColor = chartModify.tryGetModifyWallBackground();
            if (wallColor != null) {
                wall = wall.setFillColor(RSChartWallColor.create(wallColor.getColor(), wallColor.getIsAlpha()));
            }
            wall = wall.setLineStyle(modifyBorderLine(wall.getLineStyle(), chartModify));
            return wall;
        }

        /// <summary>
        /// The visibility flag and the line style of the horizontal grid are both kept on the data
        /// area, so the chart gets a new data area carrying both changes at once.
        /// </summary>
        private static RSChart modifyChartHGridStyle(RSChart chart,
                ChartStyleModify chartModify) {
            RSChartDataArea dataArea = chart.getDataArea();
            RSBorderLine hGridStyle = dataArea.getHGridStyle();
            java.lang.Boolean visible = chartModify.tryGetModifyVisible();
            if (visible != null) {
                dataArea = dataArea.setHGridVisible(visible.booleanValue());
            }
            dataArea = dataArea.setHGridStyle(modifyBorderLine(hGridStyle, chartModify));
            chart = chart.setDataArea(dataArea);
            return chart;
        }

        /// <summary>
        /// Mirrors the horizontal grid handling but uses the vertical visibility flag and line
        /// style of the data area.
        /// </summary>
        private static RSChart modifyChartVGridStyle(RSChart chart,
                ChartStyleModify chartModify) {
            RSChartDataArea dataArea = chart.getDataArea();
            RSBorderLine vGridStyle = dataArea.getVGridStyle();
            java.lang.Boolean visible = chartModify.tryGetModifyVisible();
            if (visible != null) {
                dataArea = dataArea.setVGridVisible(visible.booleanValue());
            }
            dataArea = dataArea.setVGridStyle(modifyBorderLine(vGridStyle, chartModify));
            chart = chart.setDataArea(dataArea);
            return chart;
        }

        /// <summary>
        /// Only the text style is applied, to the label font of the series at serieNr. The series
        /// array is written back even when no style is given. The index is not checked here; the
        /// legend modifier calls this only when at least one series exists.
        /// </summary>
        private static RSChart modifyChartSerieName(RSChart chart,
                ChartStyleModify chartModify, int serieNr) {
            RSChartSerieArray series = chart.getSeries();
            RSStyleModifier textStyleModifier = chartModify.tryGetModifyTextStyle();
            RSChartSerie serie = series.get(serieNr);
            if (textStyleModifier != null) {
                RSChartLabel chartLabel = serie.getLabel();
                RSFont modifiedFont = modifyFont(chartLabel.getFont(), textStyleModifier.getFontStyle());
                serie = serie.setLabel(chartLabel.setFont(modifiedFont));
            }
            series = series.put(serieNr, serie);
            chart = chart.setSeries(series);
            return chart;
        }

        /// <summary>
        /// serieNr comes from the element pointer. The series line style always passes through
        /// modifyBorderLine. A supplied series background is rebuilt with create from its color,
        /// alpha and description flags, and its description flag is also set on the series itself,
        /// so the two stay equal.
        /// </summary>
        private static RSChart modifyChartSerie(RSChart chart,
                ChartStyleModify chartModify, int serieNr) {
            RSChartSerieArray series = chart.getSeries();
            RSSerieStyle serieBg = chartModify.tryGetModifySerieBackground();
            RSChartSerie serie = series.get(serieNr);
            RSBorderLine lineBg = serie.getLineStyle();
            serie = serie.setLineStyle(modifyBorderLine(lineBg, chartModify));
            if (serieBg != null) {
                RSSerieStyle rsSerieBg =
                    RSSerieStyle.create(serieBg.getColor(), serieBg.getIsAlpha(), serieBg.getHasDesc());
                serie = serie.setFillColor(rsSerieBg);
                serie = serie.setHasDesc(serieBg.getHasDesc());
            }
            series = series.put(serieNr, serie);
            chart = chart.setSeries(series);
            return chart;
        }

        /// <summary>
        /// The label font and the number format of the Y value labels are handled one after the
        /// other. The format step reads the axes again from the chart, so it sees the font change
        /// made just before.
        /// </summary>
        private static RSChart modifyChartYValueLabes(RSChart chart, ChartStyleModify chartModify) {
            RSStyleModifier textStyleModifier = chartModify.tryGetModifyTextStyle();
            if (textStyleModifier != null) {
                RSChartAxe yAxe = chart.getAxes().getY();
                RSFont yLabelStyle = yAxe.getValueLabelStyle();
                yAxe = yAxe.setValueLabelStyle(modifyFont(yLabelStyle, textStyleModifier.getFontStyle()));
                RSChartAxes axes = chart.getAxes();
                axes = axes.setY(yAxe);
                chart = chart.setAxes(axes);
            }
            ExprFormatKind exprFormat = chartModify.tryGetModifyExprFormat();
            if (exprFormat != null) {
                chart = chart.setAxes(modifyChartYValueLabelFormat(chart.getAxes(), exprFormat));
            }
            return chart;
        }

        /// <summary>
        /// Replaces only the value label format on the Y axis and returns the axes with that axis
        /// swapped in.
        /// </summary>
        private static RSChartAxes modifyChartYValueLabelFormat(RSChartAxes axes, ExprFormatKind formatting) {
            RSChartAxe yAxis = axes.getY();
            yAxis = yAxis.setValueLabelFormat(formatting);
            return axes.setY(yAxis);
        }
        
        /// <summary>
        /// Same steps as for the Y value labels but on the X axis: the font is merged first, then
        /// the format is set on the axes read back from the updated chart.
        /// </summary>
        private static RSChart modifyChartXValueLabes(RSChart chart, ChartStyleModify chartModify) {
            RSStyleModifier textStyleModifier = chartModify.tryGetModifyTextStyle();
            if (textStyleModifier != null) {
                RSChartAxe xAxe = chart.getAxes().getX();
                RSFont xLabelStyle = xAxe.getValueLabelStyle();
                xAxe = xAxe.setValueLabelStyle(modifyFont(xLabelStyle, textStyleModifier.getFontStyle()));
                RSChartAxes axes = chart.getAxes();
                axes = axes.setX(xAxe);
                chart = chart.setAxes(axes);
            }
            ExprFormatKind exprFormat = chartModify.tryGetModifyExprFormat();
            if (exprFormat != null) {
                chart = chart.setAxes(modifyChartXValueLabelFormat(chart.getAxes(), exprFormat));
            }
            return chart;
        }

        /// <summary>
        /// Replaces only the value label format on the X axis and returns the axes with that axis
        /// swapped in.
        /// </summary>
        private static RSChartAxes modifyChartXValueLabelFormat(RSChartAxes axes, ExprFormatKind formatting) {
            RSChartAxe xAxis = axes.getX();
            xAxis = xAxis.setValueLabelFormat(formatting);
            return axes.setX(xAxis);
        }
        
        /// <summary>
        /// The axis changes (value label font, visibility, line) are applied first. A supplied
        /// range is set on the chart itself, not on the axis, so choosing the X axis or the Y axis
        /// writes the same chart value range. The format step runs last, on the axes read back from
        /// the updated chart.
        /// </summary>
        private static RSChart modifyChartAxeX(RSChart chart, ChartStyleModify chartModify) {
            RSChartAxes axes = chart.getAxes();
            RSChartAxe xAxe = axes.getX();
            axes = axes.setX(modifyChartAxis(xAxe, chartModify));
            chart = chart.setAxes(axes);
            RSChartRange range = chartModify.tryGetModifyRange();
            if (range != null) {
                chart = chart.setValueRange(range);
            }
            ExprFormatKind exprFormat = chartModify.tryGetModifyExprFormat();
            if (exprFormat != null) {
                chart = chart.setAxes(modifyChartXValueLabelFormat(chart.getAxes(), exprFormat));
            }
            return chart;
        }

        /// <summary>
        /// Shared by both axis modifiers. It changes the value label font rather than the axis
        /// title label, sets visibility only when a flag is given, and always passes the axis line
        /// through modifyBorderLine.
        /// </summary>
        private static RSChartAxe modifyChartAxis(RSChartAxe axis, ChartStyleModify chartModify) {
            RSStyleModifier textStyleModifier = chartModify.tryGetModifyTextStyle();
            if (textStyleModifier != null) {
                RSFont modifiedFont =
                    modifyFont(axis.getValueLabelStyle(), textStyleModifier.getFontStyle());
                axis = axis.setValueLabelStyle(modifiedFont);
            }
            java.lang.Boolean visible = chartModify.tryGetModifyVisible();
            if (visible != null) {
                axis = axis.setVisible(visible.booleanValue());
            }
            RSBorderLine lineStyle = axis.getLineStyle();
            axis = axis.setLineStyle(modifyBorderLine(lineStyle, chartModify));
            return axis;
        }

        /// <summary>
        /// Merges field by field: a border line with only a color set, for example, changes the
        /// color and keeps the old style and thickness. With no border line in the modifier, the
        /// input line is returned as it was.
        /// </summary>
        private static RSBorderLine modifyBorderLine(RSBorderLine line, ChartStyleModify chartModify) {
            RSStyleBorderLine borderLine = chartModify.tryGetModifyBorderLine();
            if (borderLine != null) {
                LineStyle lineStyle = borderLine.tryGetLineStyle();
                Length thikness = borderLine.tryGetThisckness();
                Color color = borderLine.tryGetColor();

                if (lineStyle != null) {
                    line = line.setLineStyle(lineStyle);
                }

                if (thikness != null) {
                    line = line.setThickness(thikness);
                }

                if (color != null) {
                    line = line.setColor(color);
                }
            }
            return line;
        }

        /// <summary>
        /// Mirrors modifyChartAxeX for the Y axis. A supplied range again goes to the chart-level
        /// value range shared with the X axis path.
        /// </summary>
        private static RSChart modifyChartAxeY(RSChart chart, ChartStyleModify chartModify) {
            RSChartAxes axes = chart.getAxes();
            RSChartAxe yAxe = axes.getY();
            axes = axes.setY(modifyChartAxis(yAxe, chartModify));
            chart = chart.setAxes(axes);
            RSChartRange range = chartModify.tryGetModifyRange();
            if (range != null) {
                chart = chart.setValueRange(range);
            }
            ExprFormatKind  exprFormat = chartModify.tryGetModifyExprFormat();
            if (exprFormat != null) {
                chart = chart.setAxes(modifyChartYValueLabelFormat(chart.getAxes(), exprFormat));
            }
            return chart;
        }

        /// <summary>
        /// The title label is read again before the text is set, so a font change made just before
        /// is kept when the text also changes. Visibility goes on the title object, not on its
        /// label, and the title's area style always passes through modifyChartAreaFill.
        /// </summary>
        private static RSChart modifyChartTitle(RSChart chart, ChartStyleModify chartModify) {
            RSChartTitle title = chart.getTitle();
            RSStyleModifier textStyleModifier = chartModify.tryGetModifyTextStyle();
            if (textStyleModifier != null) {
                RSChartLabel titleLabel = title.getTitle();
                RSFont modifiedFont = modifyFont(titleLabel.getFont(), textStyleModifier.getFontStyle());
                titleLabel = titleLabel.setFont(modifiedFont);
                title = title.setTitle(titleLabel);
            }
            String text = chartModify.tryGetModifyText();
            if (text != null) {
                RSChartLabel titleLabel = title.getTitle();
                titleLabel = titleLabel.setText(text);
                title = title.setTitle(titleLabel);
            }
            java.lang.Boolean visible = chartModify.tryGetModifyVisible();
            if (visible != null) {
                title = title.setVisible(visible.booleanValue());
            }
            RSAreaFill areaFill = title.getAreaStyle();
            title = title.setAreaStyle(modifyChartAreaFill(areaFill, chartModify));
            chart = chart.setTitle(title);
            return chart;
        }

        /// <summary>
        /// Only the background area fill of the data area changes here; its grid settings are left
        /// to the grid modifiers.
        /// </summary>
        private static RSChart modifyChartDataArea(RSChart chart, ChartStyleModify chartModify) {
            RSChartDataArea dataArea = chart.getDataArea();
            RSAreaFill background = dataArea.getBackground();
            dataArea = dataArea.setBackground(modifyChartAreaFill(background, chartModify));
            chart = chart.setDataArea(dataArea);
            return chart;
        }

        /// <summary>
        /// The text style is merged into the label font of the first series. That whole resulting
        /// font is then copied to every other series label, so all series names end up with one
        /// font. Example: with three series and a modifier that sets only bold, series 0 keeps its
        /// own name and size and becomes bold, while series 1 and 2 take series 0's font in full.
        /// With no series, only the legend box changes.
        /// </summary>
        private static RSChart modifyChartLegend(RSChart chart, ChartStyleModify chartModify) {
            if (chart.getSeries().size() > 0) {
                chart = modifyChartSerieName(chart, chartModify, 0);
                RSChartSerieArray series = chart.getSeries();
                RSChartSerie serie = series.get(0);
                RSFont nameFont = serie.getLabel().getFont();
                for (int i = 1; i < chart.getSeries().size(); i++) {
                    RSChartSerie chSerie = series.get(i);
                    RSChartLabel label = chSerie.getLabel();
                    label = label.setFont(nameFont);
                    chSerie = chSerie.setLabel(label);
                    series = series.put(i, chSerie);
                }
                chart = chart.setSeries(series);
            }
            
            // The legend's area style always passes through modifyChartAreaFill. Visibility and
            // position are applied afterwards, each only when supplied, and each reads the legend
            // again from the chart.
            RSChartLegend chartLegend = chart.getLegend();
            RSAreaFill areaFill = chartLegend.getAreaStyle();
            chartLegend = chartLegend.setAreaStyle(modifyChartAreaFill(areaFill, chartModify));
            chart = chart.setLegend(chartLegend);
            java.lang.Boolean visible = chartModify.tryGetModifyVisible();
            if (visible != null) {
                chart = chart.setLegend(chart.getLegend().setVisible(visible.booleanValue()));
            }
            ChartStyleModifyLegend chartLegendStyleModifier = chartModify.tryGetLegend();
            if (chartLegendStyleModifier != null) {
                RSChartLegendPos chartLegendPos = chartLegendStyleModifier.tryGetPos();
                if (chartLegendPos != null) {
                    chart = chart.setLegend(chart.getLegend().setPos(chartLegendPos));
                }
            }
            return chart;
        }

        /// <summary>
        /// Visibility is shown through the fill's shade: true sets Shade.createSome and false sets
        /// Shade.createNone. The area fill merge runs after this, and that merge does not touch the
        /// shade.
        /// </summary>
        private static RSChart modifyChartBackground(RSChart chart, ChartStyleModify chartModify) {
            RSAreaFill chartAreaFill = chart.getBackground();
            java.lang.Boolean visible = chartModify.tryGetModifyVisible();
            if (visible != null) {
                if (visible.booleanValue()) {
                    chartAreaFill = chartAreaFill.setShade(Shade.createSome());
                } else {
                    chartAreaFill = chartAreaFill.setShade(Shade.createNone());
                }
            }
            chart = chart.setBackground(modifyChartAreaFill(chartAreaFill, chartModify));
            return chart;
        }

        /// <summary>
        /// A supplied background replaces the fill's background as a whole. The border line is
        /// always merged field by field through modifyBorderLine.
        /// </summary>
        private static RSAreaFill modifyChartAreaFill(RSAreaFill areaFill, ChartStyleModify chartModify) {
            RSChartBackground background = chartModify.tryGetModifyBackground();
            if (background != null) {
                areaFill = areaFill.setBackground(background);
            }
            RSBorderLine borderLine = areaFill.getBorderLine();
            areaFill = areaFill.setBorderLine(modifyBorderLine(borderLine, chartModify));
            return areaFill;
        }

        /// <summary>
        /// Each font property takes the modifier's value when one is set and keeps the current
        /// value otherwise. Example: a font with name A, size 10 and bold on, given a modifier that
        /// sets only size 12, comes out as name A, size 12, bold on.
        /// </summary>
        private static RSFont modifyFont(RSFont font, RSFontModifier fontModifier) {
            font = font.setFontName(modifyFontName(font.getFontName(), fontModifier));
            font = font.setFontSize(modifyFontSize(font.getFontSize(), fontModifier));
            font = font.setBgColor(modifyBgColor(font.getBgColor(), fontModifier));
            font = font.setBold(modifyBold(font.getBold(), fontModifier));
            font = font.setColor(modifyColor(font.getColor(), fontModifier));
            font = font.setDensity(modifyDensity(font.getDensity(), fontModifier));
            font = font.setItalic(modifyItalic(font.getItalic(), fontModifier));
            font = font.setStrike(modifyStrike(font.getStrike(), fontModifier));
            font = font.setUnderline(modifyUnderline(font.getUnderline(), fontModifier));
            font = font.setSubSup(modifySubSup(font.getSubSup(), fontModifier));
            font = font.setShade(modifyShade(font.getShade(), fontModifier));
            return font;
        }

        /// <summary>
        /// Takes the modifier's font name when one is set, otherwise keeps the current name.
        /// </summary>
        private static System.String modifyFontName(System.String fontName,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            String modifyFontName = fontModifier.tryGetFontName();
            return modifyFontName != null ? modifyFontName : fontName;
        }

        /// <summary>
        /// Takes the modifier's size when one is set, otherwise keeps the current size.
        /// </summary>
        private static Length modifyFontSize(Length fontSize,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            Length modifyFontSize = fontModifier.tryGetFontSize();
            return modifyFontSize != null ? modifyFontSize : fontSize;
        }

        /// <summary>
        /// Takes the modifier's sub/superscript setting when one is set, otherwise keeps the
        /// current one.
        /// </summary>
        private static SubSup modifySubSup(genrap.reportschema.@base.SubSup subSup,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetSubSup() == null
                ? subSup : fontModifier.tryGetSubSup();
        }

        /// <summary>
        /// The underline from the modifier wins when set, otherwise the current one is kept.
        /// </summary>
        private static Underline modifyUnderline(Underline underline,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetUnderline() == null
                ? underline : fontModifier.tryGetUnderline();
        }

        /// <summary>
        /// The strike setting from the modifier wins when set, otherwise the current one is kept.
        /// </summary>
        private static Strike modifyStrike(Strike strike,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetStrike() == null
                ? strike : fontModifier.tryGetStrike();
        }

        /// <summary>
        /// The modifier's shade wins when set. This is the font's shade, separate from the chart
        /// background shade.
        /// </summary>
        private static Shade modifyShade(Shade shade,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetShade() == null
                ? shade : fontModifier.tryGetShade();
        }

        /// <summary>
        /// The modifier gives a nullable boolean. Null keeps the current italic flag, and any other
        /// value is unwrapped with booleanValue.
        /// </summary>
        private static bool modifyItalic(bool italic,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetItalic() == null
                ? italic : fontModifier.tryGetItalic().booleanValue();
        }

        /// <summary>
        /// The density from the modifier wins when set, otherwise the current density is kept.
        /// </summary>
        private static Length modifyDensity(Length density,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetDensity() == null
                ? density : fontModifier.tryGetDensity();
        }

        /// <summary>
        /// The text color from the modifier wins when set. The background color is handled
        /// separately by modifyBgColor.
        /// </summary>
        private static Color modifyColor(Color color,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetColor() == null
                ? color : fontModifier.tryGetColor();
        }

        /// <summary>
        /// A null bold value keeps the current flag. Otherwise the wrapped boolean is unwrapped, so
        /// an explicit false turns bold off.
        /// </summary>
        private static bool modifyBold(bool bold,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetBold() == null
                ? bold : fontModifier.tryGetBold().booleanValue();
        }

        /// <summary>
        /// The modifier's background color wins when set, otherwise the font's current background
        /// color is kept.
        /// </summary>
        private static Color modifyBgColor(Color bgColor,
                genrap.reportschema.document.RSFontModifier fontModifier) {
            return fontModifier.tryGetBgColor() == null
                ? bgColor : fontModifier.tryGetBgColor();
        }
    }
}
