/*
 * Turns the chart at the caret into an equivalent grid and puts that grid at the same content
 * position. doChangeChartIntoGrid finds the chart through ChartManipUtils and builds the grid with
 * createGridFromChart. The grid has one column for the X labels plus one per series, and a header
 * row holding the chart title and the series labels. ContentManip then replaces the chart element
 * with the grid. Chart colours become cell and grid backgrounds, and each chart modifier moves
 * onto the column whose cell it targets. ChartManipUtils also holds lookups and a default
 * paragraph builder used by other chart manipulations.
 */
using System;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.@base;
using ocean.common;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.err;
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;


namespace genrap.manip.impl.chart
{
    /// <summary>
    /// Holds no state; every operation is static.
    /// </summary>
    public class ChartIntoGridManip
    {
        public ChartIntoGridManip()
        {
        }

        /// <summary>
        /// The caret prefix must name a content and its suffix must point inside an element of it,
        /// or getChartPos throws; getChart also throws if that element is not a chart. The returned
        /// caret sits at the end of the new grid, which takes the chart's old position pos.
        /// </summary>
        public static NewManipResult doChangeChartIntoGrid(ReportSchema report, RSCaret caret, NewElemStyle style)
        {
            RSContent content = ReportManip.getContent(report, caret.getPrefix());

            int pos = ChartManipUtils.getChartPos(caret);
            RSChart chart = ChartManipUtils.getChart(content, pos);

            // The grid is built before the content manipulator is created, so a chart whose
            // backgrounds or modifiers cannot be mapped throws before the manipulator is created.
            RSGrid grid = createGridFromChart(report, caret, style, chart);

            ContentManip content2Manip = new ContentManip(content, caret.getPrefix());
            content2Manip.changeChartIntoGrid(pos, grid);
            // The same content2Manip.getResult() feeds both the report update and the caret
            // suffix, so the caret is computed against the content that now holds the grid.
            NewManipResult result = ResultHelper.createWithCaret(
                    ReportManip.changeRSContent(report, caret.getPrefix(), content2Manip.getResult()),
                    content2Manip.getShape(),
                    caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(content2Manip.getResult(), pos)));
            return result;
        }

        /// <summary>
        /// Sets the background of the whole grid. A colour becomes a solid fill, a gradient stays a
        /// gradient fill, and an image is converted and stretched over the grid. Any other kind
        /// throws through Err.errM.
        /// </summary>
        private static BackgroundStyle createGridBackgroundStyleFromChart(RSChart chart)
        {
            RSChartBackground background = chart.getBackground().getBackground();
            if (background.isColor())
                return BackgroundStyle.createSolidFill(background.asColor());
            else if (background.isGradient())
                return BackgroundStyle.createGradientFill(background.asGradient());
            else if (background.isImage())
            {
                RSImage image = ImageConverter.RSChartImageToRSImage(background.asImage());
                return BackgroundStyle.createImageBackground(RSWallpaper.create(image, Positioning.createStretched()));
            }
            throw Err.errM(background);
        }
        


        /// <summary>
        /// max counts one X-label column plus one column per series; 3 series give 4 columns. The
        /// header row and the border arrays are sized from the same series count, so they line up
        /// with the columns.
        /// </summary>
        static RSGrid createGridFromChart(ReportSchema report, RSCaret caret, NewElemStyle style, RSChart chart)
        {
            int max = chart.getSeries().size() + 1;
            // The header row comes from the chart title and the series labels; the other header
            // and page-header slots are passed as null.
            RSGrid grid = RSGrid.create(
                    chart.getBaseRef(),
                    RSHAlign.createLeft(),
                    createDefaultGridIndent(),
                    createDefaultGridMargin(),
                    createDefaultAvoidBreaking(),
                    createDefaultGridBorder(max),
                    createGridColumns(chart.getXLabels(), chart.getAxes(), chart.getSeries(), style, getGridBackground(chart.getBackground().getBackground()), chart.getModifiers()),
                    createGridHeader(chart.getTitle(), chart.getSeries(), chart.getLegend(), style),
                    (RSGridHeader)null,
                    (RSGridPageHeader)null,
                    (RSGridPageHeader)null,
                    true,
                    createGridBackgroundStyleFromChart(chart));
            return grid;
        }

        /// <summary>
        /// Picks one colour for the data cells. Transparent stays transparent, a plain colour is
        /// copied, and a gradient is reduced to its first colour. An image falls back to
        /// transparent, because createCell fills the cell with a solid colour. Unknown kinds throw
        /// inconsistentSchema.
        /// </summary>
        private static Color getGridBackground(RSChartBackground background)
        {
            if (background.isColor())
            {
                Color color = background.asColor();
                if (color.isTransparent())
                    return Color.createTransparent();
                else if (color.isColor())
                    return Color.createColor(color.asColor());
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else if (background.isGradient())
                return Color.createColor(background.asGradient().getColor1());
            else if (background.isImage())
                return Color.createTransparent();
            else
                throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Builds one header cell per grid column: first the chart title, then each series label in
        /// series order, so header cell i+1 sits above the column of series i. The title cell uses
        /// the title area colour, and every series cell uses the legend area colour.
        /// </summary>
        private static RSGridHeader createGridHeader(RSChartTitle title, RSChartSerieArray array, RSChartLegend legend, NewElemStyle style)
        {
            RSCells cells = RSCells.EMPTY;
            RSBorderLines lines = RSBorderLines.EMPTY;

            // getDefaultPar leaves the paragraph empty when the title text is null or empty, so a
            // chart without a title still gets a header cell and the column count is kept.
            RSPar par = ChartManipUtils.getDefaultPar(title.getTitle().getText(), title.getTitle().getFont());
            cells = cells.add(createHeaderCell(par, getFillColor(title.getAreaStyle())));
            lines = lines.add(createEmptyBorderLine());

            for (int i = 0; i < array.size(); i++)
            {
                RSChartLabel l = array.get(i).getLabel();
                RSPar p = ChartManipUtils.getDefaultPar(l.getText(), l.getFont());
                cells = cells.add(createHeaderCell(p, getFillColor(legend.getAreaStyle())));
                lines = lines.add(createEmptyBorderLine());
            }

            // lines has one entry per cell; the third argument gets the same list with one extra
            // empty line, so 4 cells give 4 and 5 lines.
            RSGridHeader header = RSGridHeader.create(
                    cells,
                    lines,
                    lines.add(createEmptyBorderLine()));
            return header;
        }

        /// <summary>
        /// Uses the same mapping as getGridBackground, here applied to an area fill's background
        /// for the title and legend header cells.
        /// </summary>
        private static Color getFillColor(RSAreaFill areaFill)
        {
            RSChartBackground background = areaFill.getBackground();
            if (background.isColor())
            {
                Color color = background.asColor();
                if (color.isTransparent())
                    return Color.createTransparent();
                else if (color.isColor())
                    return Color.createColor(color.asColor());
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else if (background.isGradient())
                return Color.createColor(background.asGradient().getColor1());
            else if (background.isImage())
                return Color.createTransparent();
            else
                throw ManipErrors.inconsistentSchema();
        }
        
        /// <summary>
        /// Wraps the paragraph in a one-element content inside a top-aligned cell with no explicit
        /// margin and a solid fill of fillColor.
        /// </summary>
        private static RSCell createHeaderCell(RSPar name, Color fillColor)
        {
            RSContentElems cElems = RSContentElems.EMPTY;
            cElems = cElems.add(RSContentElem.createPar(name));
            RSContent content = ContentHelper.createWith(cElems);
            RSCell cell = RSCell.create(
                    RSVAlign.createTop(),
                    (RSMargin)null,
                    content,
                    BackgroundStyle.createSolidFill(fillColor));
            return cell;
        }

        /// <summary>
        /// Column 0 shows the X label expression with the X axis value-label format and font. Each
        /// series i then gets column i+1 with its own expression and formatting and the Y axis
        /// value-label font. Each column receives only the chart modifiers remapped to its index.
        /// </summary>
        private static RSGridColumns createGridColumns(RSChartLabels labels, RSChartAxes axes, RSChartSerieArray series, NewElemStyle style, Color bg, RSChartModifierArray chartModifiers)
        {
            RSGridColumns result = RSGridColumns.EMPTY;

            RSFont font1 = axes.getX().getValueLabelStyle();
            RSFont font2 = axes.getY().getValueLabelStyle();


            RSContentModifierArray modifiers = remapColumnModifiers(chartModifiers, 0);
            result = result.add(RSGridColumn.create((Length)null,
                    createCell(labels.getExpr(), Formatting.create(ExprFormat.create(axes.getX().getValueLabelFormat(), BreakSymbolFormat.createNone())),
                                    font1, bg, modifiers)));

            for (int i = 0; i < series.size(); i++)
            {
                modifiers = remapColumnModifiers(chartModifiers, i+1);

                FormatExpr fe = series.get(i).getExpr();
                
                result = result.add(RSGridColumn.create((Length)null, createCell(fe.getExpr(), fe.getFormatting(), font2, bg, modifiers)));
            }

            return result;
        }

        /// <summary>
        /// A data cell holds one paragraph whose only element is the expression.
        /// remapColumnModifiers depends on this, because its selections point at element 0 of
        /// paragraph 0. The paragraph is transparent, and the cell carries the colour bg.
        /// </summary>
        private static RSCell createCell(Expr expr, Formatting formatting, RSFont font, Color bg, RSContentModifierArray modifiers)
        {
            RSParElem parElem = RSParElem.create(font, RSParElemKind.mkExpr(expr, formatting));
            RSParElems pElems = RSParElems.EMPTY;
            pElems = pElems.add(parElem);
            RSPar par = RSPar.create(font,
                    new RSHTabPosArray(),
                    ChartConfig.DEFAULT_MARGIN,
                    ChartConfig.DEFAULT_BORDER,
                    ChartConfig.DEFAULT_VALUE_LABEL_ALIGN,
                    RSDirection.createLeftToRight(),
                    ChartConfig.DEFAULT_LINE_SPACING,
                    ChartConfig.DEFAULT_TEXT_INDENT,
                    pElems,
                    false,
                    DEFAULT_BACKGROUND_STYLE);

            RSContentElems cElems = RSContentElems.EMPTY;
            cElems = cElems.add(RSContentElem.createPar(par));
            RSContent content = ContentHelper.createWith(cElems).setContentModifiers(modifiers);
            RSCell cell = RSCell.create(
                    RSVAlign.createTop(),
                    (RSMargin)null,
                    content,
                    BackgroundStyle.createSolidFill(bg));
            return cell;
        }

        /// <summary>
        /// Transparent background for the paragraph inside every data cell.
        /// </summary>
        static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE = BackgroundStyle.createSolidFill(Color.createTransparent());
        /// <summary>
        /// A zero-thickness, transparent, solid line; createEmptyBorderLine returns this single
        /// shared instance for every border and header line.
        /// </summary>
        static readonly RSBorderLine EMPTY_BORDER = RSBorderLine.create(LineStyle.createSolid(), Length.create(0, LengthUnit.PT), Color.createTransparent());
        /// <summary>
        /// Zero margin on all four sides of the grid.
        /// </summary>
        static readonly RSMargin DEFAULT_GRID_MARGINS = RSMargin.create(Length.create(0, LengthUnit.PT), Length.create(0, LengthUnit.PT), Length.create(0, LengthUnit.PT),
                Length.create(0, LengthUnit.PT));
        const Boolean DEFAULT_AVOID_BREAKING_ROWS = false;
        static readonly Length DEFAULT_GRID_INDENT = Length.create(0, LengthUnit.PX);

        /// <summary>
        /// Gives each of the first three border arrays max empty lines and the last array max+1; 4
        /// columns give 4, 4, 4 and 5 lines.
        /// </summary>
        static RSGridBorder createDefaultGridBorder(int max)
        {
            RSBorderLines arr = RSBorderLines.EMPTY;            
            for (int i = 0; i < max; i++)
            {
                arr = arr.add(createEmptyBorderLine());
            }
            RSGridBorder border = RSGridBorder.create(
                    arr,
                    arr,
                    arr,
                    arr.add(createEmptyBorderLine()));
            return border;
        }
        static RSBorderLine createEmptyBorderLine()
        {
            return EMPTY_BORDER;
        }

        static RSMargin createDefaultGridMargin()
        {
            return DEFAULT_GRID_MARGINS;
        }



        static Length createDefaultGridIndent()
        {
            return DEFAULT_GRID_INDENT;
        }

        static Boolean createDefaultAvoidBreaking()
        {
            return DEFAULT_AVOID_BREAKING_ROWS;
        }

        /// <summary>
        /// Picks the chart modifiers that belong to column colNr and points them at that cell's
        /// content. An X axis selection maps to column 0, a Y axis selection to column 1, and
        /// series k to column k+1, so Y axis modifiers and series 0 modifiers both land on column
        /// 1. For example, colNr 3 keeps only the modifiers on series 2. A selection of any other
        /// kind throws wrongData, whatever colNr is.
        /// </summary>
        static RSContentModifierArray remapColumnModifiers(RSChartModifierArray arr, int colNr)
        {
            RSContentModifierArray result = RSContentModifierArray.EMPTY;
            for (int i = 0; i < arr.size(); i++)
            {
                RSChartModifier chMod = arr.get(i);
                RSChartCondSel chSel = chMod.getSelection();
                int col;
                if (chSel.isXAxisSel())
                    col = 0;
                else if (chSel.isYAxisSel())
                    col = 1;
                else if (chSel.isSerieSel())
                    col = chSel.asSerieSel() + 1;
                else
                    throw ManipErrors.wrongData();

                if (colNr == col)
                {
                    // Both ends of the selection point at element 0 of the first paragraph, which
                    // is the single expression placed by createCell.
                    RSCondSel sel = RSCondSel.mkNormal(RSSelPtr.create(0, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(0))),
                            RSSelPtr.create(0, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(0))));

                    result = result.add(RSContentModifier.create(chMod.getTitle(), chMod.getExpr(), sel, chMod.getModifier()));
                }
            }
            return result;
        }

    }

    /// <summary>
    /// Static helpers used by chart manipulations to find a chart and to build default paragraphs.
    /// </summary>
    public class ChartManipUtils
    {
        /// <summary>
        /// A known non-chart kind throws wrongData, while an unrecognised kind throws
        /// inconsistentSchema.
        /// </summary>
        public static RSChart getChart(RSContent content, int pos)
        {
            RSContentElem ce = content.getElems().get(pos);

            if (ce.isChart())
                return ce.asChart();
            else if (ce.isPar() || ce.isTable() || ce.isGrid() || ce.isPageBr())
                throw ManipErrors.wrongData();
            else
                throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Takes the chart position from the caret suffix. An empty-content suffix throws
        /// wrongData, and only an inside pointer yields a position.
        /// </summary>
        public static int getChartPos(RSCaret caret)
        {
            RSCaretPtr cptr = caret.getSufix();
            if (cptr.isEmptyContent())
                throw ManipErrors.wrongData();

            int pos;
            if (cptr.isInside())
                pos = cptr.asInside().getPos();
            else
                throw ManipErrors.inconsistentSchema();

            return pos;
        }

        /// <summary>
        /// Places the caret in the chart's content, inside the chart's position and after the
        /// element.
        /// </summary>
        public static RSCaret buildCaret(RSChartElemPlace chartPlace)
        {
            RSReportContPtr contptr = chartPlace.getChartPtr().getContent();
            int chartPos = chartPlace.getChartPtr().getPos();

            RSCaretPtr parCaretPtr = RSCaretPtr.mkInside(chartPos, RSCaretElemPtr.createAfterElem());
            return RSCaret.create(contptr, parCaretPtr);
        }

        /// <summary>
        /// Returns false for the other known element kinds and throws on an unrecognised kind, so
        /// an unknown pointer is never treated as a non-chart.
        /// </summary>
        public static Boolean isChart(RSSelElemPtr elemPtr)
        {
            if (elemPtr.isPar() || elemPtr.isTableRow() || elemPtr.isGridRow() || elemPtr.isPageBr())
                return false;
            else if (elemPtr.isChart())
                return true;
            else
                throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Uses the ChartConfig defaults with the general text alignment, whereas createCell uses
        /// the value-label alignment. The text element is added only when the text is non-null and
        /// non-empty.
        /// </summary>
        public static RSPar getDefaultPar(String textOrNull, RSFont font)
        {
            RSMargin margin = ChartConfig.DEFAULT_MARGIN;
            RSParBorder border = ChartConfig.DEFAULT_BORDER;
            RSTextAlign alignment = ChartConfig.DEFAULT_ALIGN;
            RSDirection direction = RSDirection.createLeftToRight();
            RSParElems pElems = RSParElems.EMPTY;
            if(textOrNull!=null && textOrNull.Length>0)
                pElems = pElems.add(RSParElem.create(font, RSParElemKind.createText(textOrNull)));
            RSPar par = RSPar.create(font,
                    new RSHTabPosArray(),
                    margin,
                    border,
                    alignment,
                    direction,
                    ChartConfig.DEFAULT_LINE_SPACING,
                    ChartConfig.DEFAULT_TEXT_INDENT,
                    pElems,
                    false,
                    BackgroundStyle.createSolidFill(Color.createTransparent()));
            return par;
        }
    }
        

}
