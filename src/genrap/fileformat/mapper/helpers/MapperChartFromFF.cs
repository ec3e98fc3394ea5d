using System;
using RS = genrap.reportschema.document;
using FF = genrap.fileformat.types.document;
using RSBase = genrap.reportschema.@base;
using FFBase = genrap.fileformat.types.@base;

namespace genrap.fileformat.mapper.helpers
{
/// <summary>
/// All members are static and stateless. Because most converters share the name map, the
/// compile-time FF type of an argument alone picks the overload, so a new FF part needs a map with
/// a distinct parameter type.
/// </summary>
public class MapperChartFromFF
{
    /// <summary>
    /// Argument order must match RS.RSChart.create, the same order used by the other entry point
    /// below. The x axis gets its formatting from the x labels' expression formatting, reached
    /// through a chain of getters that must all return objects. The y axis gets whatever
    /// r.getYLabels() supplies as its formatting.
    /// </summary>
    public static RS.RSChart map(FF.RSVChart r)
    {
      RS.RSChart result = RS.RSChart.create(
        map(r.getTitle()),
        MapperBaseFromFF.map(r.getWidth()),
        MapperBaseFromFF.map(r.getHeight()),
        map(r.getType()),
        MapperRSFromFFHelperOne.map(r.getBaseRef()),
        map(r.getSeries()),
        map(r.getXLabels()),
        map(r.getModifiers()),
        map(r.getBackground()),
        map(r.getDataArea()),
        map(r.getLegend()),
        map(r.getAxes(), r.getXLabels().getExpr().getFormatting().getFormat(), r.getYLabels()),
        map(r.getValueRange()),
        r.getAutoscale(),
        r.getIs3D(),
        map(r.getLimit()),
        r.getRotation(),
        map(r.getVGridWall()),
        map(r.getHGridWall()),
        map(r.getHAlign()),
        MapperBaseFromFF.map(r.getIndent())
      );
      return result;
    
    }

    /// <summary>
    /// An unknown variant falls back to left alignment. A value that fails every check is raised
    /// through Err.errM rather than defaulted.
    /// </summary>
    private static RS.RSHAlign map(FF.RSHAlign align)
    {
      RS.RSHAlign result;
      if (align.isLeft()) 
        result = RS.RSHAlign.createLeft();
      else if (align.isCenter())
        result = RS.RSHAlign.createCenter();
      else if (align.isRight())
        result = RS.RSHAlign.createRight();
      else if (align.isUnknownVariant())
        result = RS.RSHAlign.createLeft();
      else
        throw ocean.common.Err.errM(align);
      return result;
    }

    /// <summary>
    /// The transparent flag overrides the fill color completely. Otherwise a default or unknown
    /// color becomes the same fixed hex color. The alpha flag is still read from the fill color in
    /// both cases.
    /// </summary>
    private static RS.RSChartGridWall map(FF.RSVGridWall wall)
    {
      RSBase.Color color;
      if (wall.getTransparent())
        color = RSBase.Color.createTransparent();
      else
      {
        FF.RSChartSerieColor c = wall.getFillColor().getColor();
        if (c.isDefault())
          color = RSBase.Color.createColor("#DCDCDC");
        else if (c.isCustom())
          color = RSBase.Color.createColor(c.asCustom());
        else if (c.isUnknownVariant())
          color = RSBase.Color.createColor("#DCDCDC");
        else
          throw ocean.common.Err.errM(c);
      }          
                      
      RS.RSChartGridWall result = RS.RSChartGridWall.create(
                                 RS.RSChartWallColor.create(color, wall.getFillColor().getIsAlpha()),
                                 MapperBaseFromFF.map(wall.getLineStyle())
                                );
      return result;          
    }

    /// <summary>
    /// An unknown variant is treated as no limit, so an unreadable limit never truncates data.
    /// </summary>
    private static RS.ChartDataSizeLimit map(FF.ChartDataSizeLimit limit)
    {
      RS.ChartDataSizeLimit result;
      if (limit.isNolimit())
        result = RS.ChartDataSizeLimit.createNolimit();
      else if (limit.isLimit())   
        result = RS.ChartDataSizeLimit.createLimit(limit.asLimit());
      else if (limit.isUnknownVariant())   
        result = RS.ChartDataSizeLimit.createNolimit();
      else
        throw ocean.common.Err.errM(limit);
      return result;
    }

    /// <summary>
    /// An unknown variant falls back to automatic, the same as an explicit auto.
    /// </summary>
    private static RS.RSChartRangeValue map(FF.RSVRangeValue valueRange)
    {
      RS.RSChartRangeValue result;
      if (valueRange.isAuto())
        result = RS.RSChartRangeValue.createAuto();
      else if (valueRange.isValue())
        result = RS.RSChartRangeValue.createValue(valueRange.asValue());
      else if (valueRange.isUnknownVariant())
        result = RS.RSChartRangeValue.createAuto();
      else
        throw ocean.common.Err.errM(valueRange);

      return result;
    }

    /// <summary>
    /// Min, max and unit are each converted independently by the range-value overload, so each may
    /// be auto or a value on its own.
    /// </summary>
    private static RS.RSChartRange map(FF.RSVRange range)
    {
      return RS.RSChartRange.create(map(range.getMin()), map(range.getMax()), map(range.getUnit()));
    }

    private static RS.RSChartDataArea map(FF.RSVChartDataArea dataArea)
    {
      // The argument order is background, horizontal grid style, vertical grid style, then
      // horizontal and vertical visibility. getDefaultDataArea relies on the same order.
      RS.RSChartDataArea result = RS.RSChartDataArea.create(
        map(dataArea.getBackground()),
        MapperBaseFromFF.map(dataArea.getHGridStyle()),
        MapperBaseFromFF.map(dataArea.getVGridStyle()),
        dataArea.getHGridVisible(),
        dataArea.getVGridVisible()
        );
      return result;
    }

    /// <summary>
    /// The background goes through the RSVChartBackground converter, so gradients and images are
    /// kept. Border line and shade are converted by MapperBaseFromFF.
    /// </summary>
    private static RS.RSAreaFill map(FF.RSAreaFill areaFill)
    {
      RS.RSAreaFill result = RS.RSAreaFill.create(
                            map(areaFill.getBackground()),
                            MapperBaseFromFF.map(areaFill.getBorderLine()),
                            MapperBaseFromFF.map(areaFill.getShade())
                          );
      return result;
    }

    private static RS.RSChartTitle map(FF.RSVChartTitle title)
    {
      // Text and font both come from the nested title label. The surrounding area uses the title's
      // own area style, not a default.
      RS.RSChartTitle result = RS.RSChartTitle.create(
                              title.getVisible(),
                              RS.RSChartLabel.create(title.getTitle().getText(), MapperRSFromFFHelperOne.map(title.getTitle().getFont())),
                              map(title.getAreaStyle())
                            );

      return result;
    }

    /// <summary>
    /// Converts one axis of an RSVChart. Formatting is supplied by the caller rather than read from
    /// the axis, so the x and y axes can take it from different sources.
    /// </summary>
    private static RS.RSChartAxe map(FF.RSVChartAxe chartAxe, FF.ExprFormat formatting)
    {
      RS.RSChartLabel labelExpr;
      bool is_lablel_visible = false;     
      
      FF.RSVChartLabel label = chartAxe.tryGetLabel();
      // The cast to object makes this a plain reference check that bypasses any overloaded ==
      // operator on the label type.
      if(((object)label !=null))
         {
            labelExpr = RS.RSChartLabel.create
                        (
                          label.getText(),
                          MapperRSFromFFHelperOne.map(label.getFont())
                        );
            // Label visibility is honoured only when a label exists. With no label, it stays false
            // whatever getLabelVisible would report.
            is_lablel_visible = chartAxe.getLabelVisible();
          }
          else
            labelExpr = RS.RSChartLabel.create("",ChartConfig.DEFAULT_LABEL_FONT);
          

      RS.RSChartAxe result = RS.RSChartAxe.create
        (
          chartAxe.getVisible(),
          labelExpr,
          MapperBaseFromFF.map(chartAxe.getLineStyle()),
          MapperRSFromFFHelperOne.map(chartAxe.getValueLabelStyle()),
          is_lablel_visible,
          MapperRSFromFFExprFormatHelper.map(formatting)
        );
      return result;
    }

    private static RS.RSChartAxes map(FF.RSVChartAxes axes, FF.ExprFormat xFormatting, FF.ExprFormat yFormatting)
    {
      // Each axis is paired with its own formatting: the x axis with xFormatting and the y axis
      // with yFormatting.
      RS.RSChartAxes result = RS.RSChartAxes.create(
                             map(axes.getX(), xFormatting), 
                             map(axes.getY(), yFormatting)
                           );
      return result;
    }

    private static RS.RSChartLegend map(FF.RSVChartLegend legend)
    {
      RS.RSChartLegend result = RS.RSChartLegend.create(
                               legend.getVisible(), 
                               map(legend.getPos()), 
                               map(legend.getAreaStyle())
                             );
      return result;
    }

    /// <summary>
    /// An unknown position falls back to the right side, the same as an explicit right.
    /// </summary>
    private static RS.RSChartLegendPos map(FF.RSChartLegendPos pos)
    {
      RS.RSChartLegendPos result;
      if (pos.isRight())
        result = RS.RSChartLegendPos.createRight();
      else if (pos.isLeft())
        result = RS.RSChartLegendPos.createLeft();
      else if (pos.isTop())
        result = RS.RSChartLegendPos.createTop();
      else if (pos.isBottom())
        result = RS.RSChartLegendPos.createBottom();
      else if (pos.isUnknownVariant())
        result = RS.RSChartLegendPos.createRight();
      else 
        throw ocean.common.Err.errM(pos);
      return result;
    }

    /// <summary>
    /// Colors go through MapperBaseFromFF, while gradients and images use the overloads in this
    /// class. An unknown variant becomes a transparent color.
    /// </summary>
    private static RS.RSChartBackground map(FF.RSVChartBackground background)
    {
      RS.RSChartBackground result;
      if (background.isColor())
        result = RS.RSChartBackground.createColor(MapperBaseFromFF.map(background.asColor()));
      else if (background.isGradient())    
        result = RS.RSChartBackground.createGradient(map(background.asGradient()));
      else if (background.isImage())    
        result = RS.RSChartBackground.createImage(map(background.asImage()));
      else if (background.isUnknownVariant())
        result = RS.RSChartBackground.createColor(RSBase.Color.createTransparent());
      else 
        throw ocean.common.Err.errM(background);
      return result;
    }

    private static RS.Gradient map(FF.Gradient gradient)
    {
      // The two gradient colors are passed through without conversion.
      return RS.Gradient.create(gradient.getColor1(), gradient.getColor2());
    }

    /// <summary>
    /// An unknown chart type is rendered as a bar chart.
    /// </summary>
    private static RS.RSChartType map(FF.RSChartType type)
    {
      RS.RSChartType result;
      if (type.isPie())
        result = RS.RSChartType.createPie();
      else if (type.isBar())
        result = RS.RSChartType.createBar();
      else if (type.isStackedBar())
        result = RS.RSChartType.createStackedBar();
      else if (type.isLine())
        result = RS.RSChartType.createLine();
      else if (type.isUnknownVariant())
        result = RS.RSChartType.createBar();
      else
        throw ocean.common.Err.errM(type);
      return result;
    }

    /// <summary>
    /// Modifiers whose selection cannot be mapped are dropped rather than failing. For example,
    /// three modifiers where the middle one has an unknown selection yield a two-element array in
    /// the original order. The size is read once, before the loop.
    /// </summary>
    private static RS.RSChartModifierArray map(FF.RSVChartModifierArray modifiers)
    {
      // The value returned by add is reassigned on each pass, so the accumulator always refers to
      // the latest array.
      RS.RSChartModifierArray mycieciwo = RS.RSChartModifierArray.EMPTY;
      for (int i = 0, j = modifiers.size(); i < j; i++)
      {
        RS.RSChartModifier mappedModifier = tryMap(modifiers.get(i));
        if ((object)mappedModifier != null)
          mycieciwo = mycieciwo.add(mappedModifier);
      }
      return mycieciwo;
    }

    /// <summary>
    /// Returns null when the selection has no RS equivalent. The caller treats that as "skip this
    /// modifier", so the title, expression and modifier payload are converted only for kept
    /// modifiers.
    /// </summary>
    private static RS.RSChartModifier tryMap(FF.RSVChartModifier modifier)
    {
      RS.RSChartCondSel condSel = tryMap(modifier.getSelection());
      RS.RSChartModifier result;
      if ((object)condSel == null)
        result = null;
      else
        result = RS.RSChartModifier.create(modifier.getTitle(), MapperRSFromFFHelperOne.map(modifier.getExpr()), condSel, MapperRSFromFFHelperTwo.map(modifier.getModifier()));
      return result;
    }

    /// <summary>
    /// Unlike the other variant converters, an unknown variant here yields null instead of a
    /// default. That lets the modifier converter discard the whole modifier.
    /// </summary>
    private static RS.RSChartCondSel tryMap(FF.RSVChartCondSel condSel)
    {
      RS.RSChartCondSel result;
      if (condSel.isXAxisSel())
        result = RS.RSChartCondSel.createXAxisSel();
      else if (condSel.isYAxisSel())
        result = RS.RSChartCondSel.createYAxisSel();
      else if (condSel.isSerieSel())
        result = RS.RSChartCondSel.createSerieSel(condSel.asSerieSel());
      else if (condSel.isUnknownVariant())
        result = null;
      else
        throw ocean.common.Err.errM(condSel);
      return result;
    }

    private static RS.RSChartSerieArray map(FF.RSVChartSerieArray series)
    {
      RS.RSChartSerieArray result = RS.RSChartSerieArray.EMPTY;
      // Each series is converted by MapperRSFromFFHelperOne, and the order of the source array is
      // kept.
      for (int i = 0; i < series.size(); i++)
      {
        FF.RSVChartSerie serie = series.get(i);
        result = result.add(MapperRSFromFFHelperOne.map(serie));
      }
      return result;
    }

    /// <summary>
    /// Used by the simple series converter. A default or unknown color becomes the RS default
    /// color. The color is always wrapped in a style with the fixed flags true and false.
    /// </summary>
    private static RS.RSSerieStyle map(FF.RSChartSerieColor color)
    {
      RS.RSChartSerieColor mycieciwo;
      if (color.isDefault())
        mycieciwo = RS.RSChartSerieColor.createDefault();
      else if (color.isCustom())
        mycieciwo = RS.RSChartSerieColor.createCustom(color.asCustom());
      else if (color.isUnknownVariant())
        mycieciwo = RS.RSChartSerieColor.createDefault();
      else
        throw ocean.common.Err.errM(color);
      return RS.RSSerieStyle.create(mycieciwo, true, false);
    }

    private static RS.RSChartLabels map(FF.RSVChartLabels labels)
    {
      // Only the inner expression is mapped. The formatting attached to the x labels is consumed
      // separately, as the x-axis formatting in the RSVChart entry point.
      return RS.RSChartLabels.create(MapperRSFromFFHelperOne.map(labels.getExpr().getExpr()));
    }

    private static RS.RSChartImage map(FF.RSChartImage image)
    {
      // Width, height and image data are handed over unchanged.
      return RS.RSChartImage.create(image.getWidth(), image.getHeigth(), image.getData());
    }
    
    /// <summary>
    /// Only title, size, type, base reference, series, labels, background colour or image, legend
    /// visibility and position, axes, value range, alignment and indent come from the source.
    /// Modifiers are empty, the data area is the default, autoscale and rotation are on, 3D is off,
    /// and the limit and both grid walls come from ChartConfig. The indent falls back to zero
    /// pixels.
    /// </summary>
    public static RS.RSChart map(FF.RSChart rsChart)
    {
      RS.RSChart result = RS.RSChart.create
      (
        map(rsChart.getExtendedTitle(), rsChart.getTitle()),
        mapChartLength(rsChart.getWidthLength(), rsChart.getWidth()),
        mapChartLength(rsChart.getHeightLength(), rsChart.getHeight()),
        map(rsChart.getType()),
        MapperRSFromFFHelperOne.map(rsChart.getBaseRef()),
        map(rsChart.getSeries(), rsChart.getLabelsVisible()),
        map(rsChart.getXLabels()),
        RS.RSChartModifierArray.EMPTY,
        createBackground(rsChart.getBackground()),
        getDefaultDataArea(),
        map(rsChart.getLegend()),
        map(rsChart.getAxes(), rsChart.getXLabels(), rsChart.getYLabels()),
        map(rsChart.getValueRange()),
        true,
        false,
        ChartConfig.getDefaultDataLimit(),
        true,
        ChartConfig.getDefaultGridWall(),
        ChartConfig.getDefaultGridWall(),
        map(rsChart.getHAlign()),
        mapChartLength(rsChart.getIndentLength(), 0)
      );

      return result;
    }
    
    /// <summary>
    /// A converted length that compares greater than or equal to zero is kept, including an exact
    /// zero. A negative one is replaced by pxLen pixels. For example, if the width length maps
    /// below zero and getWidth() returns 400, the result is 400 px.
    /// </summary>
    private static RSBase.Length mapChartLength(FFBase.Length length, int pxLen)
    {
      RSBase.Length rsChartWidth = MapperBaseFromFF.map(length);
      RSBase.Length result;
      if(RSBase.LengthHelper.cmp(rsChartWidth, RSBase.LengthHelper.createZero()) >= 0)
        result = rsChartWidth;
      else
        result = RSBase.LengthHelper.createPx(pxLen);
      return result;
    }

    private static RS.RSChartTitle map(FF.RSChartTitle chartTitle, String titleText)
    {
      // The default title font is recoloured through setColor, and its return value is kept. Only
      // the color comes from the source, and every other font property stays at its default.
      RS.RSFont titleFont = ChartConfig.DEFAULT_CHART_TITLE_FONT;
      titleFont = titleFont.setColor(RSBase.Color.createColor(chartTitle.getTitleColor()));

      // The title text comes from the separate string argument. Background and border are fixed
      // defaults with no shade.
      RS.RSChartTitle result = RS.RSChartTitle.create(
        chartTitle.getVisible(),
        RS.RSChartLabel.create(titleText, titleFont),
        RS.RSAreaFill.create(
          ChartConfig.DEFAULT_TITLE_BACKGROUND,
          ChartConfig.DEFAULT_TITLE_BORDERLINE,
          ChartConfig.WITHOUT_SHADE
          )
        );
      return result;
    }

    private static RS.RSChartSerieArray map(FF.RSChartSerieArray chartSerieArray, bool labelsVisible)
    {
      RS.RSChartSerieArray result = RS.RSChartSerieArray.EMPTY;
      // The single labelsVisible flag is applied to every series, so label visibility cannot
      // differ between series in this format.
      for(int i = 0; i < chartSerieArray.size(); i++)
        result = result.add(map(chartSerieArray.get(i), labelsVisible));      
      return result;
    }

    private static RS.RSChartSerie map(FF.RSChartSerie chartSerie, bool labelsVisible)
    {
      // The series expression is always paired with the default formatting, and the border uses a
      // default value. The series name becomes a label in the default series font.
      RS.RSChartSerie result = RS.RSChartSerie.create(
        RS.FormatExpr.create(MapperRSFromFFHelperOne.map(chartSerie.getExpr()), ChartConfig.DEFAULT_FORMATTING),
        ChartConfig.DEFAULT_SERIE_BORDERLINE,
        map(chartSerie.getColor()),
        RS.RSChartLabel.create(chartSerie.getName(), ChartConfig.DEFAULT_SERIE_FONT),
        labelsVisible);
      return result;
    }

    private static RS.RSChartLabels map(FF.RSChartLabels chartLabels)
    {
      // Unlike the RSVChartLabels overload, the expression is read directly from the labels
      // object.
      return RS.RSChartLabels.create(MapperRSFromFFHelperOne.map(chartLabels.getExpr()));
    }

    /// <summary>
    /// Builds the whole background area, not just the fill. Color strings are converted with
    /// createColor. An unknown variant becomes transparent. The result is always framed with the
    /// default border line and shade.
    /// </summary>
    private static RS.RSAreaFill createBackground(FF.RSChartBackground chartBackground)
    {
      RS.RSChartBackground newBackground;
      if (chartBackground.isColor())
        newBackground = RS.RSChartBackground.createColor(RSBase.Color.createColor(chartBackground.asColor()));
      else if (chartBackground.isImage())
        newBackground = RS.RSChartBackground.createImage(map(chartBackground.asImage()));
      else if (chartBackground.isUnknownVariant())
        newBackground = RS.RSChartBackground.createColor(RSBase.Color.createTransparent());
      else
        throw ocean.common.Err.errM(chartBackground);
      return RS.RSAreaFill.create(newBackground, ChartConfig.DEFAULT_BACKGROUND_BORDERLINE, ChartConfig.WITH_SHADE);
    }

    private static RS.RSChartLegend map(FF.RSChartLegend chartLegend)
    {
      // Only visibility and position come from the source. The legend area always uses the default
      // legend background, border and shade.
      RS.RSChartLegend result = RS.RSChartLegend.create(
        chartLegend.getVisible(),
        map(chartLegend.getPos()),
        RS.RSAreaFill.create(ChartConfig.DEFAULT_LEGEND_BACKGROUND, ChartConfig.DEFAULT_LEGEND_BORDERLINE, ChartConfig.WITH_SHADE)
        );
      return result;
    }

    /// <summary>
    /// Both axes share one border line recoloured with the axes color. They also share one
    /// value-label font recoloured with the x labels' color, so the y axis takes that color too.
    /// The same visibility flag controls both the axis line and its label. The x axis uses
    /// ChartConfig.DEFAULT_FORMAT, while the y axis uses the supplied formatting.
    /// </summary>
    private static RS.RSChartAxes map(FF.RSChartAxes chartAxes, FF.RSChartLabels xLabel, FF.ExprFormat yFormatting)
    {
      RS.RSFont labelFont = ChartConfig.DEFAULT_LABEL_FONT;
      labelFont = labelFont.setColor(RSBase.Color.createColor(xLabel.getLabelsColor()));

      RSBase.RSBorderLine axeBorderLine = ChartConfig.DEFAULT_AXE_BORDERLINE;
      axeBorderLine = axeBorderLine.setColor(RSBase.Color.createColor(chartAxes.getAxesColor()));

      RS.RSChartAxe xAxe = RS.RSChartAxe.create(
                          chartAxes.getVisible(),
                          getLabelName(chartAxes.getXLabel(), ChartConfig.DEFAULT_LABEL_FONT),
                          axeBorderLine,
                          labelFont,
                          chartAxes.getVisible(),
                          ChartConfig.DEFAULT_FORMAT
                        );

      RS.RSChartAxe yAxe = RS.RSChartAxe.create(
                          chartAxes.getVisible(),
                          getLabelName(chartAxes.getYLabel(), ChartConfig.DEFAULT_LABEL_FONT),
                          axeBorderLine,
                          labelFont,
                          chartAxes.getVisible(),
                          MapperRSFromFFExprFormatHelper.map(yFormatting)
                        );

      return RS.RSChartAxes.create(xAxe, yAxe);
    }

    /// <summary>
    /// A default or unknown label yields empty text, so the caller always receives a label object.
    /// Only a custom label carries text.
    /// </summary>
    private static RS.RSChartLabel getLabelName(FF.RSChartAxisLabel axisLabel, RS.RSFont labelFont)
    {
      RS.RSChartLabel result;
      if (axisLabel.isDefault())
        result = RS.RSChartLabel.create("", labelFont);
      else if (axisLabel.isCustom())
        result = RS.RSChartLabel.create(axisLabel.asCustom(), labelFont);
      else if (axisLabel.isUnknownVariant())
        result = RS.RSChartLabel.create("", labelFont);
      else
        throw ocean.common.Err.errM(axisLabel);
      return result;
    }

    private static RS.RSChartDataArea getDefaultDataArea()
    {
      // Following the data-area argument order, the horizontal grid is shown and the vertical grid
      // is hidden. The area fill uses the data-area defaults with no shade.
      RS.RSChartDataArea result = RS.RSChartDataArea.create(
                                 RS.RSAreaFill.create(
                                   ChartConfig.DEFAULT_DATA_AREA_BACKGROUND,
                                   ChartConfig.DEFAULT_DATA_AREA_BORDERLINE,
                                   ChartConfig.WITHOUT_SHADE
                                 ),
                                 ChartConfig.DEFAULT_HGRID_BORDERLINE,
                                 ChartConfig.DEFAULT_VGRID_BORDERLINE,
                                 true,
                                 false
                               );
      return result;
    }

    private static RS.RSChartRange map(FF.RSValueRange range)
    {
      RS.RSChartRange result;
      // An explicit auto and an unknown variant both make min, max and unit all automatic.
      if (range.isAuto() || range.isUnknownVariant())
        result = RS.RSChartRange.create(RS.RSChartRangeValue.createAuto(), RS.RSChartRangeValue.createAuto(), RS.RSChartRangeValue.createAuto());
      else if (range.isRange())
      {
        FF.RSRange rsRange = range.asRange();
        // Only min and max are fixed, and the unit stays automatic. For example, a range of 0 to
        // 100 becomes Value(0), Value(100), Auto.
        result = RS.RSChartRange.create(RS.RSChartRangeValue.createValue(rsRange.getMin()), RS.RSChartRangeValue.createValue(rsRange.getMax()), RS.RSChartRangeValue.createAuto());
      }
      else
        throw ocean.common.Err.errM(range);
      return result;
    }
}
}
