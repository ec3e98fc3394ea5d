/*
 * Converts a report-schema chart into its file-format counterpart, part by part. The public map
 * builds every argument of RSVChart.create from the source chart. Private overloads, chosen by the
 * C# compiler from each parameter's source type, handle the sub-objects, and the code hands fonts,
 * line styles, series, expressions and formats to the other mapper helpers. Each variant type is
 * converted through a chain of is-checks, one factory per variant, and a value that matches no
 * check is thrown as the result of Err.errM. The methods are static and keep no state between
 * calls.
 */
using ocean.common;
using genrap.fileformat.types.document;

namespace genrap.fileformat.mapper.helpers {
    public class MapperChartToFF {
    public MapperChartToFF() { }
    /// <summary>
    /// Arguments are produced in the parameter order of RSVChart.create, so reordering them here
    /// silently swaps fields. The axis value-label formats are split up: the X axis format is
    /// merged into the x-label expression, while the Y axis format is converted on its own and
    /// passed last. The axis mapping itself ignores both formats.
    /// </summary>
    public static RSVChart map(genrap.reportschema.document.RSChart chart) {
        RSVChart v = RSVChart.create(
            map(chart.getTitle()),
            MapperBaseToFF.map(chart.getWidth()),
            MapperBaseToFF.map(chart.getHeight()),
            map(chart.getType()),
            MapperRSToFFHelperTwo.map(chart.getBaseRef()),
            map(chart.getSeries()),
            map(chart.getXLabels().getExpr(), chart.getAxes().getX().getValueLabelFormat()),
            map(chart.getModifiers()),
            map(chart.getBackground()),
            map(chart.getDataArea()),
            map(chart.getLegend()),
            map(chart.getAxes()),
            map(chart.getValueRange()),
            chart.getAutoscale(),
            chart.getIs3D(),
            map(chart.getLimit()),
            chart.getRotation(),
            map(chart.getVGridWall()),
            map(chart.getHGridWall()),
            map(chart.getHAlign()),
            MapperBaseToFF.map(chart.getIndent()),
            MapperRSToFFExprFormatHelper.convert(chart.getAxes().getY().getValueLabelFormat())
        );
        return v;
    }

    /// <summary>
    /// Only left, center and right are recognised; any other alignment is thrown rather than
    /// defaulted.
    /// </summary>
    private static RSHAlign map(genrap.reportschema.document.RSHAlign align) {
        RSHAlign result;
        if (align.isLeft()) {
            result = RSHAlign.createLeft();
        } else if (align.isCenter()) {
            result = RSHAlign.createCenter();
        } else if (align.isRight()) {
            result = RSHAlign.createRight();
        } else {
            throw Err.errM(align);
        }
        return result;
    }

    /// <summary>
    /// The custom fill colour always gets a colour string. For a transparent colour the placeholder
    /// "#000000" fills that slot, and the transparency itself travels in the third create argument.
    /// The alpha flag is copied from the fill colour in both cases.
    /// </summary>
    private static RSVGridWall map(genrap.reportschema.document.RSChartGridWall wall) {
        genrap.reportschema.@base.Color color = wall.getFillColor().getColor();
        bool isTransparent;
        string asColor;
        if (color.isTransparent()) {
            isTransparent = true;
            asColor = "#000000";
        } else if (color.isColor()) {
            isTransparent = false;
            asColor = color.asColor();
        } else {
            throw Err.errM(color);
        }

        RSVGridWall result = RSVGridWall.create(
                RSVChartSerieColor.create(
                        RSChartSerieColor.createCustom(asColor),
                        wall.getFillColor().getIsAlpha()),
            MapperBaseToFF.map(wall.getLineStyle()),
            isTransparent);
        return result;
    }

    /// <summary>
    /// The no-limit variant maps with no payload, while a limit copies its value through asLimit.
    /// </summary>
    private static ChartDataSizeLimit map(genrap.reportschema.document.ChartDataSizeLimit limit) {
        ChartDataSizeLimit result;
        if (limit.isNolimit()) {
            result = ChartDataSizeLimit.createNolimit();
        } else if (limit.isLimit()) {
            result = ChartDataSizeLimit.createLimit(limit.asLimit());
        } else {
            throw Err.errM(limit);
        }
        return result;
    }

    /// <summary>
    /// Min, max and unit are each converted by the overload matching their source type, in that
    /// order.
    /// </summary>
    private static RSVRange map(genrap.reportschema.document.RSChartRange range) {
        RSVRange result = RSVRange.create(
            map(range.getMin()),
            map(range.getMax()),
            map(range.getUnit())
        );
        return result;
    }

    /// <summary>
    /// Auto carries no payload, and an explicit value is copied through asValue.
    /// </summary>
    private static RSVRangeValue map(genrap.reportschema.document.RSChartRangeValue valueRange) {
        RSVRangeValue result;
        if (valueRange.isAuto()) {
            result = RSVRangeValue.createAuto();
        } else if (valueRange.isValue()) {
            result = RSVRangeValue.createValue(valueRange.asValue());
        } else {
            throw Err.errM(valueRange);
        }
        return result;
    }

    /// <summary>
    /// Grid line styles go to MapperBaseToFF, while the two visibility flags are copied as they
    /// are.
    /// </summary>
    private static RSVChartDataArea map(genrap.reportschema.document.RSChartDataArea chartDataArea) {
        RSVChartDataArea result = RSVChartDataArea.create(
            map(chartDataArea.getBackground()),
            MapperBaseToFF.map(chartDataArea.getHGridStyle()),
            MapperBaseToFF.map(chartDataArea.getVGridStyle()),
            chartDataArea.getHGridVisible(),
            chartDataArea.getVGridVisible()
        );
        return result;
    }

    /// <summary>
    /// Background, border line and shade are converted separately, and the result is built from
    /// those three values.
    /// </summary>
    private static RSAreaFill map(genrap.reportschema.document.RSAreaFill areaFill) {
        RSAreaFill result = RSAreaFill.create(
            map(areaFill.getBackground()),
            MapperBaseToFF.map(areaFill.getBorderLine()),
            MapperBaseToFF.map(areaFill.getShade())
        );
        return result;
    }

    private static RSVChartAxes map(genrap.reportschema.document.RSChartAxes axes) {
        RSVChartAxes result = RSVChartAxes.create(
            map(axes.getX()),
            map(axes.getY())
        );
        return result;
    }

    /// <summary>
    /// The axis label text and font are wrapped into one RSVChartLabel before the axis is built.
    /// </summary>
    private static RSVChartAxe map(genrap.reportschema.document.RSChartAxe chartAxis) {
        genrap.reportschema.document.RSChartLabel chartLabel = chartAxis.getLabel();
        RSVChartLabel labelFF = RSVChartLabel.create(
            chartLabel.getText(),
            MapperRSToFFHelperTwo.map(chartLabel.getFont())
        );
        RSVChartAxe result = RSVChartAxe.create(
            chartAxis.getVisible(),
            labelFF,
            MapperBaseToFF.map(chartAxis.getLineStyle()),
            MapperRSToFFHelperTwo.map(chartAxis.getValueLabelStyle()),
            chartAxis.getLabelVisible()
        );
        return result;
    }

    private static RSVChartLegend map(genrap.reportschema.document.RSChartLegend legend) {
        RSVChartLegend result = RSVChartLegend.create(
            legend.getVisible(),
            map(legend.getPos()),
            map(legend.getAreaStyle())
        );
        return result;
    }

    /// <summary>
    /// The source value is tested as right, left, top and then bottom, and a value matching none of
    /// them is thrown.
    /// </summary>
    private static RSChartLegendPos map(genrap.reportschema.document.RSChartLegendPos pos) {
        RSChartLegendPos result;
        if (pos.isRight()) {
            result = RSChartLegendPos.createRight();
        } else if (pos.isLeft()) {
            result = RSChartLegendPos.createLeft();
        } else if (pos.isTop()) {
            result = RSChartLegendPos.createTop();
        } else if (pos.isBottom()) {
            result = RSChartLegendPos.createBottom();
        } else {
            throw Err.errM(pos);
        }
        return result;
    }

    /// <summary>
    /// Text and font of the nested title label are wrapped together, like an axis label, and the
    /// visibility flag is copied.
    /// </summary>
    private static RSVChartTitle map(genrap.reportschema.document.RSChartTitle title) {
        RSVChartTitle result = RSVChartTitle.create(
            title.getVisible(),
            RSVChartLabel.create(
                title.getTitle().getText(),
                MapperRSToFFHelperTwo.map(title.getTitle().getFont())),
            map(title.getAreaStyle())
        );
        return result;
    }

    /// <summary>
    /// A colour goes to MapperBaseToFF, while a gradient or an image uses the local overloads
    /// below.
    /// </summary>
    private static RSVChartBackground map(genrap.reportschema.document.RSChartBackground background) {
        RSVChartBackground result;
        if (background.isColor()) {
            result = RSVChartBackground.createColor(MapperBaseToFF.map(background.asColor()));
        } else if (background.isGradient()) {
            result = RSVChartBackground.createGradient(map(background.asGradient()));
        } else if (background.isImage()) {
            result = RSVChartBackground.createImage(map(background.asImage()));
        } else {
            throw Err.errM(background);
        }
        return result;
    }

    /// <summary>
    /// Both gradient colours are passed to the factory exactly as read, with no colour conversion.
    /// </summary>
    private static Gradient map(genrap.reportschema.document.Gradient gradient) {
        return Gradient.create(gradient.getColor1(), gradient.getColor2());
    }

    /// <summary>
    /// Width, height and data are handed straight to the factory.
    /// </summary>
    private static RSChartImage map(genrap.reportschema.document.RSChartImage image) {
        return RSChartImage.create(image.getWidth(), image.getHeigth(), image.getData());
    }

    /// <summary>
    /// Only pie, bar, stacked bar and line are recognised, and any other chart type is thrown.
    /// </summary>
    private static RSChartType map(genrap.reportschema.document.RSChartType type) {
        RSChartType result;
        if (type.isPie()) {
            result = RSChartType.createPie();
        } else if (type.isBar()) {
            result = RSChartType.createBar();
        } else if (type.isStackedBar()) {
            result = RSChartType.createStackedBar();
        } else if (type.isLine()) {
            result = RSChartType.createLine();
        } else {
            throw Err.errM(type);
        }
        return result;
    }

    /// <summary>
    /// Starts from EMPTY and keeps the array returned by each add, so source order is preserved and
    /// an empty source gives EMPTY.
    /// </summary>
    private static RSVChartSerieArray map(genrap.reportschema.document.RSChartSerieArray series) {
        RSVChartSerieArray result = RSVChartSerieArray.EMPTY;
        for (int seriesIx = 0; seriesIx < series.size(); seriesIx++) {
            genrap.reportschema.document.RSChartSerie rsChartSerie = series.get(seriesIx);
            result = result.add(MapperRSToFFHelperOne.map(rsChartSerie));
        }
        return result;
    }

    /// <summary>
    /// The label expression and its converted format are combined into one FormatExpr, with the
    /// break symbol always set to none.
    /// </summary>
    private static RSVChartLabels map(genrap.reportschema.document.Expr expr, genrap.reportschema.document.ExprFormatKind format) {
        FormatExpr formatExpr = FormatExpr.create(
                MapperRSToFFHelperOne.map(expr),
                genrap.fileformat.types.document.Formatting.create(
                    MapperRSToFFExprFormatHelper.convert(format),
                    genrap.fileformat.types.document.BreakSymbolFormat.createNone()));
        return RSVChartLabels.create(formatExpr);
    }

    /// <summary>
    /// The size is read once before the loop, and each converted modifier is appended in source
    /// order.
    /// </summary>
    private static RSVChartModifierArray map(genrap.reportschema.document.RSChartModifierArray modifiers) {
        RSVChartModifierArray result = RSVChartModifierArray.EMPTY;
        for (int i = 0, n = modifiers.size(); i < n; i++) {
            result = result.add(map(modifiers.get(i)));
        }
        return result;
    }

    /// <summary>
    /// The title is copied, the expression and the inner modifier go to other helpers, and the
    /// selection uses the overload below.
    /// </summary>
    private static RSVChartModifier map(genrap.reportschema.document.RSChartModifier modifier) {
        RSVChartModifier result = RSVChartModifier.create(
            modifier.getTitle(),
            MapperRSToFFHelperOne.map(modifier.getExpr()),
            map(modifier.getSelection()),
            MapperRSToFF.map(modifier.getModifier())
        );
        return result;
    }

    /// <summary>
    /// The X and Y axis selections carry no payload, while a series selection copies its value from
    /// asSerieSel.
    /// </summary>
    private static RSVChartCondSel map(genrap.reportschema.document.RSChartCondSel condSel) {
        RSVChartCondSel result;
        if (condSel.isXAxisSel()) {
            result = RSVChartCondSel.createXAxisSel();
        } else if (condSel.isYAxisSel()) {
            result = RSVChartCondSel.createYAxisSel();
        } else if (condSel.isSerieSel()) {
            result = RSVChartCondSel.createSerieSel(condSel.asSerieSel());
        } else {
            throw Err.errM(condSel);
        }
        return result;
    }

}

}
