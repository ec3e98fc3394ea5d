/*
 * Restyles a chart description. createChartDescStyle copies the content of an existing ChartDesc:
 * type, size, series, title text, label text, axis label text, value range, limits, alignment,
 * indent, modifiers and sort order. It then builds a new ChartDesc that takes its title, labels,
 * background, data area, legend and axes from one of four style kinds. Each kind has its own
 * family of private create* helpers. Three of the families are built from the static constants
 * below, and the default family takes its pieces from ChartConfig instead. setAlpha sets the alpha
 * flag of every series fill: true for the three screen styles and false for printing.
 */
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.types;
using com.ms.vjsharp.lang;
namespace genrap.ui.appLogic.mgrs.charts{
/// <summary>
/// Holds no instance state; every member is static, and the parts shared by several styles are
/// built once as constants.
/// </summary>
public class ChartStyleConfig{
  /// <summary>
  /// These aliases reuse ChartConfig's defaults, so the fonts built here have the same strike,
  /// sub/superscript, underline, shade, density and background color as the default style.
  /// </summary>
  private static  readonly Color DEFAULT_BGCOLOR=ChartConfig.DEFAULT_BGCOLOR;
  private static  readonly Underline DEFAULT_UNDERLINE=ChartConfig.DEFAULT_UNDERLINE;
  private static  readonly Strike DEFAULT_STRIKE=ChartConfig.DEFAULT_STRIKE;
  private static  readonly SubSup DEFAULT_SUBSUP=ChartConfig.DEFAULT_SUBSUP;
  private static  readonly Shade DEFAULT_SHADE=ChartConfig.DEFAULT_SHADE;
  private static  readonly Length DEFAULT_DENSITY=ChartConfig.DEFAULT_DENSITY;
  private static  readonly LineStyle SOLID_LINE=LineStyle.createSolid();
  private const string BLACK_COLOR_STRING="#000000";
  private const string WHITE_COLOR_STRING="#ffffff";
  private static  readonly Color BLACK_COLOR=Color.createColor(BLACK_COLOR_STRING);
  private static  readonly Color WHITE_COLOR=Color.createColor(WHITE_COLOR_STRING);
  private static  readonly Color TRANSPARENT_COLOR=Color.createTransparent();
  private static  readonly Length ZERO_LENGTH=ChartConfig.ZERO_LENGTH;
  private static  readonly Length ONE_LENGTH=Length.create(1, LengthUnit.PX);
  private static  readonly RSBorderLine NO_LINE=ChartConfig.NO_LINE;
  /// <summary>
  /// A 1px solid black border. Every axis in the classic, turquoise and printing styles uses it,
  /// and so do the classic and printing fills.
  /// </summary>
  private static  readonly RSBorderLine BLACK_LINE=RSBorderLine.create(SOLID_LINE, ONE_LENGTH, BLACK_COLOR);
  private static  readonly RSChartBackground TRANSPARENT_BACKGROUND=RSChartBackground.createColor(TRANSPARENT_COLOR);
  private static  readonly RSChartBackground WHITE_BACKGROUND=RSChartBackground.createColor(WHITE_COLOR);
  private static  readonly Shade WITH_SHADE=Shade.createSome();
  private static  readonly Shade WITHOUT_SHADE=Shade.createNone();
  /// <summary>
  /// The three transparent fills differ only in border and shade. The first has no border and no
  /// shade and is used by the three custom titles. The second has a black border without shade and
  /// is used by the printing legend. The third has a black border with shade and is used by the
  /// classic legend.
  /// </summary>
  private static  readonly RSAreaFill TRANSPARENT_FILL=RSAreaFill.create(TRANSPARENT_BACKGROUND, NO_LINE, WITHOUT_SHADE);
  private static  readonly RSAreaFill TRANSPARENT_FILL_WITH_LINE_WITHOUT_SHADE=RSAreaFill.create(TRANSPARENT_BACKGROUND, BLACK_LINE, WITHOUT_SHADE);
  private static  readonly RSAreaFill TRANSPARENT_FILL_WITH_LINE_WITH_SHADE=RSAreaFill.create(TRANSPARENT_BACKGROUND, BLACK_LINE, WITH_SHADE);
  private static  readonly RSAreaFill WHITE_FILL=RSAreaFill.create(WHITE_BACKGROUND, BLACK_LINE, WITHOUT_SHADE);
  private const string FONTNAME_TIMES="Times New Roman";
  private static  readonly Length FONTLENGTH_18=Length.create(18, LengthUnit.PT);
  private static  readonly Length FONTLENGTH_12=Length.create(12, LengthUnit.PT);
  private static  readonly Length FONTLENGTH_16=Length.create(16, LengthUnit.PT);
  private static  readonly RSChartType BAR_CHART=RSChartType.createBar();
  private static  readonly LineStyle DEFAULT_GRID_LINESTYLE=SOLID_LINE;
  private static  readonly Color DEFAULT_GRID_BORDERLINE_COLOR=BLACK_COLOR;
  /// <summary>
  /// A public zero-width solid black line. The classic and printing data areas use it for both grid
  /// lines, and WHITE_FILL_WITH_LINE uses it as its border.
  /// </summary>
  public static  readonly RSBorderLine DEFAULT_GRID_LINE=RSBorderLine.create(DEFAULT_GRID_LINESTYLE, ZERO_LENGTH, DEFAULT_GRID_BORDERLINE_COLOR);
  private static  readonly ExprFormatKind DEFAULT_FORMATTING=ExprFormatKind.createPlain();
  /// <summary>
  /// The printing style's outer background: white, with the zero-width grid line as its border
  /// rather than BLACK_LINE, and no shade.
  /// </summary>
  private static  readonly RSAreaFill WHITE_FILL_WITH_LINE=RSAreaFill.create(WHITE_BACKGROUND, DEFAULT_GRID_LINE, WITHOUT_SHADE);
  /// <summary>
  /// TITLE_FONT (18pt) and LABEL_FONT (12pt) are both black Times New Roman. They take the same two
  /// false flags and the same defaults, so they differ only in size.
  /// </summary>
  private static  readonly RSFont TITLE_FONT=RSFont.create(FONTNAME_TIMES, FONTLENGTH_18, DEFAULT_DENSITY, BLACK_COLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
  private static  readonly RSFont LABEL_FONT=RSFont.create(FONTNAME_TIMES, FONTLENGTH_12, DEFAULT_DENSITY, BLACK_COLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
  private static  readonly Color CLASSIC_STYLE_BACKGROUND_COLOR=Color.createColor("#ffffcc");
  private static  readonly RSChartBackground CLASSIC_STYLE_BACKGROUND=RSChartBackground.createColor(CLASSIC_STYLE_BACKGROUND_COLOR);
  private const string STYLE_BACKGROUND_COLOR="#006699";
  /// <summary>
  /// The turquoise style's background, legend background and title font start here; the classic
  /// style uses its own background color above.
  /// </summary>
  private static  readonly RSChartBackground STYLE_BACKGROUND=RSChartBackground.createColor(Color.createColor("#006699"));
  private static  readonly RSChartBackground LEGEND_BACKGROUND=RSChartBackground.createColor(Color.createColor("#ffffff"));
  private const string FONTNAME_ARIAL="Arial Black";
  /// <summary>
  /// A 16pt white Arial Black title font, used only by createTitleStyle.
  /// </summary>
  private static  readonly RSFont STYLE_TITLE_FONT=RSFont.create("Arial Black", FONTLENGTH_16, DEFAULT_DENSITY, WHITE_COLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
  private static  readonly Color BORDERLINE_COLOR=Color.createColor("#ffffff");
  /// <summary>
  /// The turquoise background gets a 3pt border, while its legend border has zero width.
  /// </summary>
  private static  readonly RSBorderLine BACKGROUND_BORDERLINE=RSBorderLine.create(SOLID_LINE, Length.create(3, LengthUnit.PT), BORDERLINE_COLOR);
  private static  readonly RSBorderLine LEGEND_BORDERLINE=RSBorderLine.create(SOLID_LINE, ZERO_LENGTH, BORDERLINE_COLOR);
  private static  readonly Color GRID_BORDERLINE_COLOR=Color.createColor("#ffffff");
  /// <summary>
  /// Public 2pt solid grid lines, used for both grid directions of the turquoise data area.
  /// </summary>
  public static  readonly RSBorderLine GRID_LINE=RSBorderLine.create(SOLID_LINE, Length.create(2, LengthUnit.PT), GRID_BORDERLINE_COLOR);
  private static RSChartTitle createTitleForPrinting(string titleText)
  {
    // A visible title in TITLE_FONT over a borderless transparent fill. createTitleClassic builds
    // the same thing.
    RSChartTitle title=RSChartTitle.create(true, RSChartLabel.create(titleText, TITLE_FONT), TRANSPARENT_FILL);
    return title;
  }
  private static RSChartDataArea createDataAreaForPrinting()
  {
    // Both grid line arguments receive DEFAULT_GRID_LINE. The trailing true, false pair is the
    // same in all three custom data areas, which differ only in fill and grid line.
    RSChartDataArea dataArea=RSChartDataArea.create(TRANSPARENT_FILL, DEFAULT_GRID_LINE, DEFAULT_GRID_LINE, true, false);
    return dataArea;
  }
  private static RSChartLegend createLegendForPrinting()
  {
    // Visible and placed on the right, with a black border and no shade.
    RSChartLegend legend=RSChartLegend.create(true, RSChartLegendPos.createRight(), TRANSPARENT_FILL_WITH_LINE_WITHOUT_SHADE);
    return legend;
  }
  private static RSChartAxe createAxeForPrinting(string labelOrNull)
  {
    // With labelOrNull null, the axis keeps an empty, hidden label. Otherwise the text is shown:
    // createAxeForPrinting("Sales") gives text "Sales" with labelVisible true, and null gives ""
    // with false. The other styles reach the same result through setText on the empty label.
    RSChartLabel label=RSChartLabel.create("", LABEL_FONT);
    bool labelVisible=false;
    if (labelOrNull!=null){
      label=RSChartLabel.create(labelOrNull, LABEL_FONT);
      labelVisible=true;
    }
    RSChartAxe axe=RSChartAxe.create(true, label, BLACK_LINE, LABEL_FONT, labelVisible, DEFAULT_FORMATTING);
    return axe;
  }
  private static RSChartAxes createAxesForPrinting(string xLabelOrNull, string yLabelOrNull)
  {
    // X and Y are built separately from the same helper, so each one hides or shows its label on
    // its own.
    RSChartAxe X=createAxeForPrinting(xLabelOrNull);
    RSChartAxe Y=createAxeForPrinting(yLabelOrNull);
    RSChartAxes axes=RSChartAxes.create(X, Y);
    return axes;
  }
  private static ChartLabels createLabelsForPrinting(string labelsString)
  {
    // All four styles keep the labels text and force the labels color to BLACK_COLOR_STRING.
    ChartLabels labels=ChartLabels.create(labelsString, BLACK_COLOR_STRING);
    return labels;
  }
  private static RSAreaFill createBackgroundClassic()
  {
    // The classic outer background has its own color, a 1px black border and shade.
    RSAreaFill background=RSAreaFill.create(CLASSIC_STYLE_BACKGROUND, BLACK_LINE, WITH_SHADE);
    return background;
  }
  private static RSChartTitle createTitleClassic(string titleText)
  {
    RSChartTitle title=RSChartTitle.create(true, RSChartLabel.create(titleText, TITLE_FONT), TRANSPARENT_FILL);
    return title;
  }
  private static RSChartDataArea createDataAreaClassic()
  {
    // The classic data area is white and bordered by BLACK_LINE, so it stands out against the
    // classic background.
    RSChartDataArea dataArea=RSChartDataArea.create(WHITE_FILL, DEFAULT_GRID_LINE, DEFAULT_GRID_LINE, true, false);
    return dataArea;
  }
  private static RSChartLegend createLegendClassic()
  {
    // Matches the printing legend except that shade is switched on.
    RSChartLegend legend=RSChartLegend.create(true, RSChartLegendPos.createRight(), TRANSPARENT_FILL_WITH_LINE_WITH_SHADE);
    return legend;
  }
  private static RSChartAxe createAxeClassic(string labelOrNull)
  {
    RSChartLabel label=RSChartLabel.create("", LABEL_FONT);
    bool labelVisible=false;
    if (labelOrNull!=null){
      label=label.setText(labelOrNull);
      labelVisible=true;
    }
    RSChartAxe axe=RSChartAxe.create(true, label, BLACK_LINE, LABEL_FONT, labelVisible, DEFAULT_FORMATTING);
    return axe;
  }
  private static RSChartAxes createAxesClassic(string xLabelOrNull, string yLabelOrNull)
  {
    RSChartAxe X=createAxeClassic(xLabelOrNull);
    RSChartAxe Y=createAxeClassic(yLabelOrNull);
    RSChartAxes axes=RSChartAxes.create(X, Y);
    return axes;
  }
  private static ChartLabels createLabelsClassic(string labelsString)
  {
    ChartLabels labels=ChartLabels.create(labelsString, BLACK_COLOR_STRING);
    return labels;
  }
  private static RSAreaFill createBackgroundStyle()
  {
    // The turquoise outer background has a 3pt border and shade.
    RSAreaFill background=RSAreaFill.create(STYLE_BACKGROUND, BACKGROUND_BORDERLINE, WITH_SHADE);
    return background;
  }
  private static RSChartTitle createTitleStyle(string titleText)
  {
    RSChartTitle title=RSChartTitle.create(true, RSChartLabel.create(titleText, STYLE_TITLE_FONT), TRANSPARENT_FILL);
    return title;
  }
  private static RSChartDataArea createDataAreaStyle()
  {
    // A transparent data area lets the turquoise background show through behind the 2pt grid
    // lines.
    RSChartDataArea dataArea=RSChartDataArea.create(TRANSPARENT_FILL, GRID_LINE, GRID_LINE, true, false);
    return dataArea;
  }
  private static RSChartLegend createLegendStyle()
  {
    // The legend fill is built anew on each call through createLegendFill rather than held as a
    // constant.
    RSChartLegend legend=RSChartLegend.create(true, RSChartLegendPos.createRight(), createLegendFill());
    return legend;
  }
  private static RSAreaFill createLegendFill()
  {
    RSAreaFill legendFill=RSAreaFill.create(LEGEND_BACKGROUND, LEGEND_BORDERLINE, WITH_SHADE);
    return legendFill;
  }
  private static RSChartAxe createAxeStyle(string labelOrNull)
  {
    RSChartLabel label=RSChartLabel.create("", LABEL_FONT);
    bool labelVisible=false;
    if (labelOrNull!=null){
      label=label.setText(labelOrNull);
      labelVisible=true;
    }
    // The turquoise axes use the same BLACK_LINE and LABEL_FONT as the classic ones, so the axes
    // of the two styles match.
    RSChartAxe axe=RSChartAxe.create(true, label, BLACK_LINE, LABEL_FONT, labelVisible, DEFAULT_FORMATTING);
    return axe;
  }
  private static RSChartAxes createAxesStyle(string xLabelOrNull, string yLabelOrNull)
  {
    RSChartAxe X=createAxeStyle(xLabelOrNull);
    RSChartAxe Y=createAxeStyle(yLabelOrNull);
    RSChartAxes axes=RSChartAxes.create(X, Y);
    return axes;
  }
  private static ChartLabels createLabelsStyle(string labelsString)
  {
    ChartLabels labels=ChartLabels.create(labelsString, BLACK_COLOR_STRING);
    return labels;
  }
  private static RSAreaFill createBackgroundDefaultStyle()
  {
    // The default style takes its background, data area and legend from ChartConfig getters, and
    // its title font and fill from ChartConfig constants.
    RSAreaFill background=ChartConfig.getDefaultBackground();
    return background;
  }
  private static RSChartTitle createTitleDefaultStyle(string titleText)
  {
    RSChartTitle title=RSChartTitle.create(true, RSChartLabel.create(titleText, ChartConfig.DEFAULT_TITLE_FONT), ChartConfig.DEFAULT_TITLE_AREA_FILL);
    return title;
  }
  private static RSChartDataArea createDataAreaDefaultStyle()
  {
    RSChartDataArea dataArea=ChartConfig.getDefaultDataArea();
    return dataArea;
  }
  private static RSChartLegend createLegendDefaultStyle()
  {
    RSChartLegend legend=ChartConfig.getDefaultLegend();
    return legend;
  }
  private static RSChartAxe createAxeDefaultStyle(string labelOrNull)
  {
    // ChartConfig.DEFAULT_RSFONT serves as both the label font and the axis font, and
    // ChartConfig.DEFAULT_AXE_LINE replaces BLACK_LINE.
    RSChartLabel label=RSChartLabel.create("", ChartConfig.DEFAULT_RSFONT);
    bool labelVisible=false;
    if (labelOrNull!=null){
      label=label.setText(labelOrNull);
      labelVisible=true;
    }
    RSChartAxe axe=RSChartAxe.create(true, label, ChartConfig.DEFAULT_AXE_LINE, ChartConfig.DEFAULT_RSFONT, labelVisible, DEFAULT_FORMATTING);
    return axe;
  }
  private static RSChartAxes createAxesDefaultStyle(string xLabelOrNull, string yLabelOrNull)
  {
    RSChartAxe X=createAxeDefaultStyle(xLabelOrNull);
    RSChartAxe Y=createAxeDefaultStyle(yLabelOrNull);
    RSChartAxes axes=RSChartAxes.create(X, Y);
    return axes;
  }
  private static ChartLabels createLabelsDefaultStyle(string labelsString)
  {
    ChartLabels labels=ChartLabels.create(labelsString, BLACK_COLOR_STRING);
    return labels;
  }
  /// <summary>
  /// Returns a new ChartDesc and leaves desc unread after the field extraction. Plain values and
  /// objects from desc are passed straight through, while title, labels and axis labels are reduced
  /// to their text and rebuilt in the chosen style.
  /// </summary>
  public static ChartDesc createChartDescStyle(ChartDesc desc, ChartStyleKind styleKind)
  {
    string @base=desc.getBase();
    bool baseChanged=desc.getBaseChanged();
    Length height=desc.getHeight();
    Length width=desc.getWidth();
    Series series=desc.getSeries();
    // Only the text of the title, the labels and the axis labels survives, so their old fonts,
    // fills and visibility are replaced by the style's.
    string title=desc.getTitle().getTitle().getText();
    RSChartRange valueRange=desc.getValueRange();
    bool autoscale=desc.getAutoscale();
    ChartDataSizeLimit limit=desc.getLimit();
    string labels=desc.getLabels().getLabels();
    RSHAlign hAlign=desc.getHAlign();
    string xLabel=desc.getAxes().getX().getLabel().getText();
    string yLabel=desc.getAxes().getY().getLabel().getText();
    Length indent=desc.getIndent();
    ChartModifiers mods=desc.getModifiers();
    ChartDesc newDesc;
    // All four branches pass arguments in the same positional order, which must match
    // ChartDesc.create. The constant true and the two ChartConfig.getDefaultGridWall() calls are
    // the same in every branch, so any style change resets both grid walls to the default.
    if (styleKind.isDefault()){
      newDesc=ChartDesc.create(desc.getType(), createTitleDefaultStyle(title), width, height, @base, baseChanged, createLabelsDefaultStyle(labels), mods, setAlpha(series, true), createBackgroundDefaultStyle(), createDataAreaDefaultStyle(), createLegendDefaultStyle(), createAxesDefaultStyle(xLabel, yLabel), valueRange, autoscale, desc.getIs3D(), limit, true, ChartConfig.getDefaultGridWall(), ChartConfig.getDefaultGridWall(), hAlign, indent, desc.getSortOrder());
    }
    else
    if (styleKind.isClassic()){
      newDesc=ChartDesc.create(desc.getType(), createTitleClassic(title), width, height, @base, baseChanged, createLabelsClassic(labels), mods, setAlpha(series, true), createBackgroundClassic(), createDataAreaClassic(), createLegendClassic(), createAxesClassic(xLabel, yLabel), valueRange, autoscale, desc.getIs3D(), limit, true, ChartConfig.getDefaultGridWall(), ChartConfig.getDefaultGridWall(), hAlign, indent, desc.getSortOrder());
    }
    else
    if (styleKind.isTurquoise()){
      newDesc=ChartDesc.create(desc.getType(), createTitleStyle(title), width, height, @base, baseChanged, createLabelsStyle(labels), mods, setAlpha(series, true), createBackgroundStyle(), createDataAreaStyle(), createLegendStyle(), createAxesStyle(xLabel, yLabel), valueRange, autoscale, desc.getIs3D(), limit, true, ChartConfig.getDefaultGridWall(), ChartConfig.getDefaultGridWall(), hAlign, indent, desc.getSortOrder());
    }
    else
    if (styleKind.isForPrinting()){
      // Printing differs from the other three in two ways: setAlpha gets false, and the background
      // is the shared WHITE_FILL_WITH_LINE constant rather than a helper result.
      newDesc=ChartDesc.create(desc.getType(), createTitleForPrinting(title), width, height, @base, baseChanged, createLabelsForPrinting(labels), mods, setAlpha(series, false), WHITE_FILL_WITH_LINE, createDataAreaForPrinting(), createLegendForPrinting(), createAxesForPrinting(xLabel, yLabel), valueRange, autoscale, desc.getIs3D(), limit, true, ChartConfig.getDefaultGridWall(), ChartConfig.getDefaultGridWall(), hAlign, indent, desc.getSortOrder());
    }
    else {
      // A kind that matches none of the four predicates ends the call with the error built by
      // Err.errM from that kind.
      throw ocean.common.Err.errM(styleKind);
    }
    return newDesc;
  }
  /// <summary>
  /// Works through return values. setIsAlpha, setFillColor and put each return a value that is
  /// kept, and series is reassigned by index on each pass. For three series, index 0, 1 and 2 are
  /// each replaced once. An empty series is returned unchanged.
  /// </summary>
  private static Series setAlpha(Series series, bool isAlpha)
  {
    for (int i=0; i<series.size();i++){
      Serie serie=series.get(i);
      RSSerieStyle fillColor=serie.getFillColor();
      fillColor=fillColor.setIsAlpha(isAlpha);
      serie=serie.setFillColor(fillColor);
      series=series.put(i, serie);
    }
    Series newSeries=series;
    return newSeries;
  }
}
}
