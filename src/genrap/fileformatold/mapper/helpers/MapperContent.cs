/*
 * Converts a report document's content tree from the genrap.fileformat types into the matching
 * genrap.fileformatold types, building a new old-format object for each node. The public
 * map(RSContentElem) picks the element variant and hands it to a private map overload; C# chooses
 * that overload from the static type of the argument, and the overloads call each other down
 * through tables, grids, iterators, charts and paragraphs. Lists are rebuilt by starting from the
 * target type's EMPTY value and adding each converted item in source order. Shared pieces such as
 * lengths, colors, fonts and alignment go to MapperHelper, base references to MapperQuery,
 * expressions to MapperExpression, and nested content back out to MapperReportSchema. Every member
 * is static and no field is shared, so calls need no setup or ordering, and a variant that no
 * branch recognises ends in a throw of the value built by ocean.common.Err.errM.
 */
namespace genrap.fileformatold.mapper.helpers  {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.fileformatold.types.document;

    /// <summary>
    /// Has no fields or instance members; callers use the static map entry point directly.
    /// </summary>
    public class MapperContent {
        /// <summary>
        /// Checks the variants one at a time in a fixed order and returns on the first match, so
        /// each source element yields exactly one old-format element of the same kind. A page break
        /// carries no data and is rebuilt from nothing. The unknown-variant branch and the final
        /// else both throw the same Err.errM value, so an element matching none of the listed kinds
        /// never returns.
        /// </summary>
        public static RSContentElem map(genrap.fileformat.types.document.RSContentElem elem) {
            if (elem.isPar())
                return RSContentElem.createPar(map(elem.asPar()));
            else if (elem.isTable())
                return RSContentElem.createTable(map(elem.asTable()));
            else if (elem.isGrid())
                return RSContentElem.createGrid(map(elem.asGrid()));
            else if (elem.isIter())
                return RSContentElem.createIter(map(elem.asIter()));
            else if (elem.isChart())
                return RSContentElem.createChart(map(elem.asChart()));
            else if (elem.isVchart())
                return RSContentElem.createVchart(map(elem.asVchart()));
            else if (elem.isPageBr())
                return RSContentElem.createPageBr();
            else if (elem.isUnknownVariant())
                throw ocean.common.Err.errM(elem);
            else
                throw ocean.common.Err.errM(elem);
        }

        /// <summary>
        /// Builds the old table in one call. Alignment, indent, margin and both border sets go
        /// through MapperHelper, columns and rows go through the overloads below, and the extra
        /// border thickness value is passed along unchanged.
        /// </summary>
        private static RSTable map(genrap.fileformat.types.document.RSTable table) {
            return RSTable.create(MapperHelper.map(table.getHAlign()), MapperHelper.map(table.getIndent()),
                                  MapperHelper.map(table.getMargin()), MapperHelper.map(table.getHorizBorders()),
                                  MapperHelper.map(table.getVertBorders()), map(table.getCols()),
                                  map(table.getRows()), table.getAddBorderThickness());
        }

        private static RSTableCols map(genrap.fileformat.types.document.RSTableCols cols) {
            // Starts from EMPTY and reassigns result after every add, because add returns the
            // collection to keep using. A source with zero columns therefore yields EMPTY, and
            // three columns yield EMPTY.add(c0).add(c1).add(c2), in the original order.
            RSTableCols result = RSTableCols.EMPTY;
            for (int i = 0; i < cols.size(); i++)
                result = result.add(map(cols.get(i)));
            return result;
        }

        private static RSTableCol map(genrap.fileformat.types.document.RSTableCol col) {
            // The width is optional (tryGetWidth), so it goes through MapperHelper.tryMap instead
            // of map, and a column with no width is still created.
            return RSTableCol.create(MapperHelper.tryMap(col.tryGetWidth()));
        }

        private static RSTableRows map(genrap.fileformat.types.document.RSTableRows rows) {
            // Uses the same fold as the column list: begin with EMPTY, add each converted row by
            // index and keep the returned collection.
            RSTableRows result = RSTableRows.EMPTY;
            for (int i = 0; i < rows.size(); i++)
                result = result.add(map(rows.get(i)));
            return result;
        }

        private static RSTableRow map(genrap.fileformat.types.document.RSTableRow row) {
            // A row holds only its cells, so converting the row means converting its cell list.
            return RSTableRow.create(map(row.getCells()));
        }

        private static RSTableCells map(genrap.fileformat.types.document.RSTableCells cells) {
            // Cells are converted and added in index order, which keeps their left-to-right
            // position within the row.
            RSTableCells result = RSTableCells.EMPTY;
            for (int i = 0; i < cells.size(); i++)
                result = result.add(map(cells.get(i)));
            return result;
        }

        private static RSTableCell map(genrap.fileformat.types.document.RSTableCell cell) {
            // The current and the deprecated colspan and rowspan values are all copied as given,
            // with no reconciling between them. The cell body goes through the RSCell overload,
            // which reaches MapperReportSchema and so may contain further nested content.
            return RSTableCell.create(cell.getColspan(), cell.getRowspan(), cell.getDeprecatedColspan(),
                                      cell.getDeprecatedRowspan(), map(cell.getCell()));
        }

        private static RSGrid map(genrap.fileformat.types.document.RSGrid grid) {
            // The four header and footer values come from tryGet getters and may be absent, so
            // they go through the tryMap overloads, which return null for a null input. Which
            // tryMap runs for each one depends on the static type its getter returns. The
            // row-breaking flag and the border thickness value are copied unchanged.
            RSGrid result = RSGrid.create(MapperQuery.map(grid.getBaseRef()), MapperHelper.map(grid.getHAlign()),
                                          MapperHelper.map(grid.getIndent()), MapperHelper.map(grid.getMargin()),
                                          grid.getAvoidBreakingRows(), map(grid.getBorder()), map(grid.getColumns()),
                                          tryMap(grid.tryGetNormalHeader()), tryMap(grid.tryGetNormalFooter()),
                                          tryMap(grid.tryGetPageHeader()), tryMap(grid.tryGetPageFooter()),
                                          grid.getAddBorderThickness());
            return result;
        }

        private static RSGridBorder map(genrap.fileformat.types.document.RSGridBorder border) {
            // Converts the top, middle, bottom and vertical border lines separately through
            // MapperHelper, in that order, so all four are kept.
            return RSGridBorder.create(MapperHelper.map(border.getTop()), MapperHelper.map(border.getMiddle()),
                                       MapperHelper.map(border.getBottom()), MapperHelper.map(border.getVertical()));
        }

        private static RSGridColumns map(genrap.fileformat.types.document.RSGridColumns columns) {
            // Converts the grid columns in index order onto EMPTY. The order matters because each
            // column is later matched to cells by position.
            RSGridColumns result = RSGridColumns.EMPTY;
            for (int i = 0; i < columns.size(); i++)
                result = result.add(map(columns.get(i)));
            return result;
        }

        private static RSGridColumn map(genrap.fileformat.types.document.RSGridColumn column) {
            // Takes an optional width, as the table column does, plus a detail cell list that is
            // always converted.
            return RSGridColumn.create(MapperHelper.tryMap(column.tryGetWidth()), map(column.getDetail()));
        }

        /// <summary>
        /// Returns null for null and otherwise calls the RSGridHeader map, so a grid without this
        /// header keeps null rather than an empty header.
        /// </summary>
        private static RSGridHeader tryMap(genrap.fileformat.types.document.RSGridHeader headerOrNull) {
            return headerOrNull == null ? null : map(headerOrNull);
        }

        /// <summary>
        /// Same null-in, null-out guard as the normal header overload, but for the page-level
        /// header type.
        /// </summary>
        private static RSGridPageHeader tryMap(genrap.fileformat.types.document.RSGridPageHeader headerOrNull) {
            return headerOrNull == null ? null : map(headerOrNull);
        }

        private static RSGridPageHeader map(genrap.fileformat.types.document.RSGridPageHeader header) {
            // Keeps the always flag as given and converts the wrapped plain grid header through
            // its own overload.
            return RSGridPageHeader.create(header.getAlways(), map(header.getHeader()));
        }

        private static RSGridHeader map(genrap.fileformat.types.document.RSGridHeader header) {
            // A grid header is a cell list plus its own horizontal and vertical border settings,
            // each converted separately.
            return RSGridHeader.create(map(header.getCells()), MapperHelper.map(header.getHorizBorders()),
                                       MapperHelper.map(header.getVertBorders()));
        }

        private static RSCells map(genrap.fileformat.types.document.RSCells cells) {
            // Uses the same EMPTY-then-add fold as the other lists, here for the RSCells used by
            // grid columns and headers.
            RSCells result = RSCells.EMPTY;
            for (int i = 0; i < cells.size(); i++)
                result = result.add(map(cells.get(i)));
            return result;
        }

        private static RSCell map(genrap.fileformat.types.document.RSCell cell) {
            // The vertical alignment uses the RSVAlign overload below and the background color
            // uses MapperHelper. The content is passed to MapperReportSchema, so arbitrary nested
            // report content inside a cell is converted there, outside this class.
            return RSCell.create(map(cell.getVAlign()), MapperHelper.map(cell.getBgColor()),
                                 MapperReportSchema.map(cell.getContent()));
        }

        private static RSVAlign map(genrap.fileformat.types.document.RSVAlign align) {
            // Supports top, bottom and middle only. Any other variant, including the explicit
            // unknown one, throws.
            if (align.isTop())
                return RSVAlign.createTop();
            else if (align.isBottom())
                return RSVAlign.createBottom();
            else if (align.isMiddle())
                return RSVAlign.createMiddle();
            else if (align.isUnknownVariant())
                throw ocean.common.Err.errM(align);
            else
                throw ocean.common.Err.errM(align);
        }

        private static RSIter map(genrap.fileformat.types.document.RSIter iter) {
            // An iterator keeps its base reference, converted by MapperQuery, its body content,
            // converted by MapperReportSchema, and its header settings, converted through
            // RSIterHeaders.
            return RSIter.create(MapperQuery.map(iter.getBaseRef()), MapperReportSchema.map(iter.getContent()),
                                 map(iter.getHeaders()));
        }

        private static RSIterHeaders map(genrap.fileformat.types.document.RSIterHeaders headers) {
            // Splits the iterator headers into the normal pair and the page pair, and each goes
            // through its own overload.
            return RSIterHeaders.create(map(headers.getNormal()), map(headers.getPage()));
        }

        private static RSHeaderFooter map(genrap.fileformat.types.document.RSHeaderFooter normal) {
            // Header and footer are each optional, so both go through tryMap(RSContent), and a
            // missing one stays null.
            return RSHeaderFooter.create(tryMap(normal.tryGetHeader()), tryMap(normal.tryGetFooter()));
        }

        private static RSContent tryMap(genrap.fileformat.types.document.RSContent contentOrNull) {
            // Null gives null, and anything else is handed to MapperReportSchema, the same route
            // used for non-optional content.
            return contentOrNull == null ? null : MapperReportSchema.map(contentOrNull);
        }

        private static RSPageHeaderFooter map(genrap.fileformat.types.document.RSPageHeaderFooter page) {
            // Mirrors the normal header/footer overload but uses the RSPageHeader tryMap, which
            // also carries the always flag.
            return RSPageHeaderFooter.create(tryMap(page.tryGetHeader()), tryMap(page.tryGetFooter()));
        }

        private static RSPageHeader tryMap(genrap.fileformat.types.document.RSPageHeader headerOrNull) {
            // Builds the page header inline instead of through a separate map overload. The always
            // flag is copied and the inner header content is converted by MapperReportSchema.
            return headerOrNull == null
                       ? null
                       : RSPageHeader.create(headerOrNull.getAlways(), MapperReportSchema.map(headerOrNull.getHeader()));
        }

        private static RSChart map(genrap.fileformat.types.document.RSChart chart) {
            // The title, the plain width and height, and the labels-visible flag are copied
            // unchanged. Width and height are also passed in their length form through
            // MapperHelper, so both representations reach the old chart. Type, series, labels,
            // title style, background, legend, axes and value range each use their own overload.
            return RSChart.create(chart.getTitle(), chart.getWidth(), chart.getHeight(), map(chart.getType()),
                                  MapperQuery.map(chart.getBaseRef()), map(chart.getSeries()), map(chart.getXLabels()),
                                  map(chart.getExtendedTitle()), map(chart.getBackground()), map(chart.getLegend()),
                                  map(chart.getAxes()), MapperHelper.map(chart.getWidthLength()),
                                  MapperHelper.map(chart.getHeightLength()), map(chart.getValueRange()),
                                  chart.getLabelsVisible(), MapperHelper.map(chart.getHAlign()),
                                  MapperHelper.map(chart.getIndentLength()));
        }

        private static RSChartSerieArray map(genrap.fileformat.types.document.RSChartSerieArray series) {
            // Keeps the series in source order by adding each converted serie onto the EMPTY
            // array.
            RSChartSerieArray result = RSChartSerieArray.EMPTY;
            for (int i = 0; i < series.size(); i++)
                result = result.add(map(series.get(i)));
            return result;
        }

        private static RSChartSerie map(genrap.fileformat.types.document.RSChartSerie serie) {
            // The series expression goes through MapperExpression, the name is copied, and the
            // color uses the default-or-custom RSChartSerieColor overload.
            return RSChartSerie.create(MapperExpression.map(serie.getExpr()), serie.getName(), map(serie.getColor()));
        }

        private static RSChartLabels map(genrap.fileformat.types.document.RSChartLabels labels) {
            // Only the label expression is converted; the label color is copied as given.
            return RSChartLabels.create(MapperExpression.map(labels.getExpr()), labels.getLabelsColor());
        }

        private static RSChartTitle map(genrap.fileformat.types.document.RSChartTitle extendedTitle) {
            // Copies the visibility flag and the title color without change.
            return RSChartTitle.create(extendedTitle.getVisible(), extendedTitle.getTitleColor());
        }

        private static RSChartBackground map(genrap.fileformat.types.document.RSChartBackground background) {
            // A color background passes its value through unchanged, while an image background is
            // rebuilt through the RSChartImage overload. Anything else throws.
            if (background.isColor())
                return RSChartBackground.createColor(background.asColor());
            else if (background.isImage())
                return RSChartBackground.createImage(map(background.asImage()));
            else if (background.isUnknownVariant())
                throw ocean.common.Err.errM(background);
            else
                throw ocean.common.Err.errM(background);
        }

        private static RSChartLegend map(genrap.fileformat.types.document.RSChartLegend legend) {
            // Keeps the visibility flag and converts the legend position through RSChartLegendPos.
            return RSChartLegend.create(legend.getVisible(), map(legend.getPos()));
        }

        private static RSChartAxes map(genrap.fileformat.types.document.RSChartAxes axes) {
            // Converts the x and y axis labels through the default-or-custom label overload and
            // copies the visibility flag and the axes color.
            return RSChartAxes.create(axes.getVisible(), map(axes.getXLabel()), map(axes.getYLabel()),
                                      axes.getAxesColor());
        }

        private static RSChartAxisLabel map(genrap.fileformat.types.document.RSChartAxisLabel label) {
            // A default label carries no data, and a custom label passes its value through
            // unchanged. Any other variant throws.
            if (label.isDefault())
                return RSChartAxisLabel.createDefault();
            else if (label.isCustom())
                return RSChartAxisLabel.createCustom(label.asCustom());
            else if (label.isUnknownVariant())
                throw ocean.common.Err.errM(label);
            else
                throw ocean.common.Err.errM(label);
        }

        private static RSValueRange map(genrap.fileformat.types.document.RSValueRange valueRange) {
            // Auto carries no data, and a range is rebuilt from its minimum and maximum through
            // RSRange. Any other variant throws.
            if (valueRange.isAuto())
                return RSValueRange.createAuto();
            else if (valueRange.isRange())
                return RSValueRange.createRange(map(valueRange.asRange()));
            else if (valueRange.isUnknownVariant())
                throw ocean.common.Err.errM(valueRange);
            else
                throw ocean.common.Err.errM(valueRange);
        }

        private static RSRange map(genrap.fileformat.types.document.RSRange range) {
            // Copies the minimum and maximum exactly as given, with no check that the minimum is
            // below the maximum.
            return RSRange.create(range.getMin(), range.getMax());
        }

        private static RSVChart map(genrap.fileformat.types.document.RSVChart chart) {
            // Unlike RSChart, the width and height here go only through MapperHelper. The
            // autoscale flag, the 3D flag and the rotation are copied unchanged, and the series,
            // labels, background, data area, legend, axes, range, limit and both grid walls each
            // use their own overload.
            return RSVChart.create(map(chart.getTitle()), MapperHelper.map(chart.getWidth()),
                                   MapperHelper.map(chart.getHeight()), map(chart.getType()),
                                   MapperQuery.map(chart.getBaseRef()), map(chart.getSeries()),
                                   map(chart.getXLabels()), map(chart.getBackground()), map(chart.getDataArea()),
                                   map(chart.getLegend()), map(chart.getAxes()), map(chart.getValueRange()),
                                   chart.getAutoscale(), chart.getIs3D(), map(chart.getLimit()), chart.getRotation(),
                                   map(chart.getVGridWall()), map(chart.getHGridWall()),
                                   MapperHelper.map(chart.getHAlign()), MapperHelper.map(chart.getIndent()));
        }

        private static ChartDataSizeLimit map(genrap.fileformat.types.document.ChartDataSizeLimit limit) {
            // No-limit carries no data, and a limit passes its value through unchanged. Any other
            // variant throws.
            if (limit.isNolimit())
                return ChartDataSizeLimit.createNolimit();
            else if (limit.isLimit())
                return ChartDataSizeLimit.createLimit(limit.asLimit());
            else if (limit.isUnknownVariant())
                throw ocean.common.Err.errM(limit);
            else
                throw ocean.common.Err.errM(limit);
        }

        private static RSVGridWall map(genrap.fileformat.types.document.RSVGridWall gridWall) {
            // Converts the wall fill through RSVChartSerieColor and the line through the
            // border-line overload, and copies the transparency flag.
            return RSVGridWall.create(map(gridWall.getFillColor()), map(gridWall.getLineStyle()),
                                      gridWall.getTransparent());
        }

        private static RSVChartLegend map(genrap.fileformat.types.document.RSVChartLegend legend) {
            // Converts the position with the same overload used by RSChartLegend and adds an area
            // style made of a background and a border line.
            return RSVChartLegend.create(legend.getVisible(), map(legend.getPos()), map(legend.getAreaStyle()));
        }

        private static RSChartLegendPos map(genrap.fileformat.types.document.RSChartLegendPos pos) {
            if (pos.isRight())
                return RSChartLegendPos.createRight();
            else if (pos.isLeft())
                return RSChartLegendPos.createLeft();
            else if (pos.isBottom())
                return RSChartLegendPos.createRight();
            else if (pos.isTop())
                return RSChartLegendPos.createRight();
            else if (pos.isUnknownVariant())
                throw ocean.common.Err.errM(pos);
            else
                throw ocean.common.Err.errM(pos);
        }

        private static RSVChartAxes map(genrap.fileformat.types.document.RSVChartAxes axes) {
            // Converts the x and y axes through the same RSVChartAxe overload.
            return RSVChartAxes.create(map(axes.getX()), map(axes.getY()));
        }

        private static RSVChartAxe map(genrap.fileformat.types.document.RSVChartAxe axe) {
            // The axis label is optional and goes through tryMap(RSVChartLabel), so it stays null
            // when absent. The value-label style goes through MapperHelper, and both visibility
            // flags are copied.
            return RSVChartAxe.create(axe.getVisible(), tryMap(axe.tryGetLabel()), map(axe.getLineStyle()),
                                      MapperHelper.map(axe.getValueLabelStyle()), axe.getLabelVisible());
        }

        private static RSVChartLabel tryMap(genrap.fileformat.types.document.RSVChartLabel labelOrNull) {
            // Null gives null, and anything else is converted through the RSVChartLabel overload.
            return labelOrNull == null ? null : map(labelOrNull);
        }

        private static RSVRange map(genrap.fileformat.types.document.RSVRange valueRange) {
            // Converts minimum, maximum and unit separately, so each of them may be auto or a
            // fixed value on its own.
            return RSVRange.create(map(valueRange.getMin()), map(valueRange.getMax()), map(valueRange.getUnit()));
        }

        private static RSVRangeValue map(genrap.fileformat.types.document.RSVRangeValue unit) {
            // Auto carries no data, and a fixed value passes through unchanged. Any other variant
            // throws.
            if (unit.isAuto())
                return RSVRangeValue.createAuto();
            else if (unit.isValue())
                return RSVRangeValue.createValue(unit.asValue());
            else if (unit.isUnknownVariant())
                throw ocean.common.Err.errM(unit);
            else
                throw ocean.common.Err.errM(unit);
        }

        private static RSVChartDataArea map(genrap.fileformat.types.document.RSVChartDataArea dataArea) {
            // Converts the background through the RSVChartBackground overload and both grid line
            // styles through the border-line overload, and copies the two grid visibility flags.
            return RSVChartDataArea.create(map(dataArea.getBackground()), map(dataArea.getHGridStyle()),
                                           map(dataArea.getVGridStyle()), dataArea.getHGridVisible(),
                                           dataArea.getVGridVisible());
        }

        private static RSVChartLabels map(genrap.fileformat.types.document.RSVChartLabels labels) {
            // Only the label expression is carried over, converted by MapperExpression.
            return RSVChartLabels.create(MapperExpression.map(labels.getExpr()));
        }

        private static RSVChartSerieArray map(genrap.fileformat.types.document.RSVChartSerieArray series) {
            // Converts the series in index order onto EMPTY.
            RSVChartSerieArray result = RSVChartSerieArray.EMPTY;
            for (int i = 0; i < series.size(); i++)
                result = result.add(map(series.get(i)));
            return result;
        }

        private static RSVChartSerie map(genrap.fileformat.types.document.RSVChartSerie serie) {
            // Converts each serie's expression, line style, fill color and label through their own
            // overloads; none of them is optional here.
            return RSVChartSerie.create(MapperExpression.map(serie.getExpr()), map(serie.getLineStyle()),
                                        map(serie.getFillColor()), map(serie.getLabel()));
        }

        private static RSVChartSerieColor map(genrap.fileformat.types.document.RSVChartSerieColor fillColor) {
            // Converts the inner color through the overload matching its static type and copies
            // the alpha flag.
            return RSVChartSerieColor.create(map(fillColor.getColor()), fillColor.getIsAlpha());
        }

        private static RSChartSerieColor map(genrap.fileformat.types.document.RSChartSerieColor color) {
            // A default color carries no data, and a custom color passes its value through
            // unchanged. Any other variant throws.
            if (color.isDefault())
                return RSChartSerieColor.createDefault();
            else if (color.isCustom())
                return RSChartSerieColor.createCustom(color.asCustom());
            else if (color.isUnknownVariant())
                throw ocean.common.Err.errM(color);
            else
                throw ocean.common.Err.errM(color);
        }

        private static RSChartType map(genrap.fileformat.types.document.RSChartType type) {
            // Supports pie, bar, stacked bar and line. The same overload serves RSChart and
            // RSVChart, so any other variant throws for both.
            if (type.isPie())
                return RSChartType.createPie();
            else if (type.isBar())
                return RSChartType.createBar();
            else if (type.isStackedBar())
                return RSChartType.createStackedBar();
            else if (type.isLine())
                return RSChartType.createLine();
            else if (type.isUnknownVariant())
                throw ocean.common.Err.errM(type);
            else
                throw ocean.common.Err.errM(type);
        }

        private static RSVChartTitle map(genrap.fileformat.types.document.RSVChartTitle title) {
            // Keeps the visibility flag and converts the title text and the area style through
            // their overloads.
            return RSVChartTitle.create(title.getVisible(), map(title.getTitle()), map(title.getAreaStyle()));
        }

        private static RSVChartLabel map(genrap.fileformat.types.document.RSVChartLabel title) {
            // Copies the text and converts the font through MapperHelper.
            return RSVChartLabel.create(title.getText(), MapperHelper.map(title.getFont()));
        }

        private static RSAreaFill map(genrap.fileformat.types.document.RSAreaFill areaStyle) {
            // An area fill is a background plus a border line, and each goes through its own
            // overload.
            return RSAreaFill.create(map(areaStyle.getBackground()), map(areaStyle.getBorderLine()));
        }

        private static RSVChartBackground map(genrap.fileformat.types.document.RSVChartBackground background) {
            // Differs from the RSChartBackground overload in two ways: the color goes through
            // MapperHelper instead of being copied, and a gradient variant is also supported. Any
            // other variant throws.
            if (background.isColor())
                return RSVChartBackground.createColor(MapperHelper.map(background.asColor()));
            else if (background.isGradient())
                return RSVChartBackground.createGradient(map(background.asGradient()));
            else if (background.isImage())
                return RSVChartBackground.createImage(map(background.asImage()));
            else if (background.isUnknownVariant())
                throw ocean.common.Err.errM(background);
            else
                throw ocean.common.Err.errM(background);
        }

        private static Gradient map(genrap.fileformat.types.document.Gradient gradient) {
            // Copies both gradient colors in order, so the start and end colors stay in place.
            return Gradient.create(gradient.getColor1(), gradient.getColor2());
        }

        private static RSChartImage map(genrap.fileformat.types.document.RSChartImage image) {
            // Copies width, height and data as given. The getHeigth getter name is used as the
            // source type spells it.
            return RSChartImage.create(image.getWidth(), image.getHeigth(), image.getData());
        }

        /// <summary>
        /// Uses full namespace names because RSBorderLine belongs to the types.@base namespaces,
        /// which the using directives do not import. Line style, thickness and color go through
        /// MapperHelper.
        /// </summary>
        private static genrap.fileformatold.types.@base.RSBorderLine map(genrap.fileformat.types.@base.RSBorderLine borderLine) {
            return genrap.fileformatold.types.@base.RSBorderLine.create(MapperHelper.map(borderLine.getLineStyle()),
                                                                        MapperHelper.map(borderLine.getThickness()),
                                                                        MapperHelper.map(borderLine.getColor()));
        }

        private static RSPar map(genrap.fileformat.types.document.RSPar par) {
            // Passes both the deprecated margin and the current margin through MapperHelper, so
            // both reach the old paragraph. Tab positions, border, alignment, direction, spacing,
            // indent and elements use the overloads below, and the border thickness value is
            // copied.
            return RSPar.create(MapperHelper.map(par.getFont()), map(par.getHTabPos()),
                                MapperHelper.map(par.getMarginDeprecated()), MapperHelper.map(par.getMargin()),
                                map(par.getBorder()), map(par.getAlign()), map(par.getDirection()),
                                map(par.getLineSpacing()), map(par.getIndent()), map(par.getElems()),
                                par.getAddBorderThickness());
        }

        private static RSParElems map(genrap.fileformat.types.document.RSParElems elems) {
            // Adds the paragraph elements in source order, which keeps the sequence of text,
            // breaks and images.
            RSParElems result = RSParElems.EMPTY;
            for (int i = 0; i < elems.size(); i++)
                result = result.add(map(elems.get(i)));
            return result;
        }

        private static RSParElem map(genrap.fileformat.types.document.RSParElem elem) {
            // Each element keeps its own font, converted by MapperHelper, alongside its converted
            // kind.
            return RSParElem.create(MapperHelper.map(elem.getFont()), map(elem.getKind()));
        }

        private static RSParElemKind map(genrap.fileformat.types.document.RSParElemKind kind) {
            // Text is copied, an expression goes through MapperExpression, and images and anchors
            // use their own overloads. Break, tab and non-breaking space carry no data. A barcode
            // is not thrown on; it becomes whatever MapperHelper.createUnknown returns. Any other
            // variant throws.
            if (kind.isText())
                return RSParElemKind.createText(kind.asText());
            else if (kind.isExpr())
                return RSParElemKind.createExpr(MapperExpression.map(kind.asExpr()));
            else if (kind.isBr())
                return RSParElemKind.createBr();
            else if (kind.isHTab())
                return RSParElemKind.createHTab();
            else if (kind.isNbsp())
                return RSParElemKind.createNbsp();
            else if (kind.isImage())
                return RSParElemKind.createImage(map(kind.asImage()));
            else if (kind.isAnchor())
                return RSParElemKind.createAnchor(map(kind.asAnchor()));
            else if (kind.isBarcode())
                return MapperHelper.createUnknown();
            else if (kind.isUnknownVariant())
                throw ocean.common.Err.errM(kind);
            else
                throw ocean.common.Err.errM(kind);
        }

        private static genrap.fileformatold.types.@base.RSImage map(genrap.fileformat.types.@base.RSImage image) {
            // Width, height, data and the optional scale values are passed through as given. The
            // optional horizontal and vertical sizes go through MapperHelper.tryMap, so a missing
            // size stays missing.
            return genrap.fileformatold.types.@base.RSImage.create(image.getWidth(), image.getHeigth(),
                                                                   image.tryGetHorizontalScale(),
                                                                   image.tryGetVerticalScale(),
                                                                   MapperHelper.tryMap(image.tryGetHorizontalSize()),
                                                                   MapperHelper.tryMap(image.tryGetVerticalSize()),
                                                                   image.getData());
        }

        private static RSAnchorData map(genrap.fileformat.types.document.RSAnchorData data) {
            // Only the label is carried over.
            return RSAnchorData.create(data.getLabel());
        }

        private static RSTextIndent map(genrap.fileformat.types.document.RSTextIndent indent) {
            // None carries no data. First-line and hanging indents convert their length through
            // MapperHelper. Any other variant throws.
            if (indent.isNone())
                return RSTextIndent.createNone();
            else if (indent.isFirstLine())
                return RSTextIndent.createFirstLine(MapperHelper.map(indent.asFirstLine()));
            else if (indent.isHanging())
                return RSTextIndent.createHanging(MapperHelper.map(indent.asHanging()));
            else if (indent.isUnknownVariant())
                throw ocean.common.Err.errM(indent);
            else
                throw ocean.common.Err.errM(indent);
        }

        private static RSLineSpacing map(genrap.fileformat.types.document.RSLineSpacing lineSpacing) {
            // A multiple passes its value through unchanged, while accurate and at-least spacing
            // convert their length through MapperHelper. Any other variant throws.
            if (lineSpacing.isMultiple())
                return RSLineSpacing.createMultiple(lineSpacing.asMultiple());
            else if (lineSpacing.isAccurate())
                return RSLineSpacing.createAccurate(MapperHelper.map(lineSpacing.asAccurate()));
            else if (lineSpacing.isAtLeast())
                return RSLineSpacing.createAtLeast(MapperHelper.map(lineSpacing.asAtLeast()));
            else if (lineSpacing.isUnknownVariant())
                throw ocean.common.Err.errM(lineSpacing);
            else
                throw ocean.common.Err.errM(lineSpacing);
        }

        private static RSDirection map(genrap.fileformat.types.document.RSDirection direction) {
            // Supports left-to-right and right-to-left only. Any other variant throws.
            if (direction.isLeftToRight())
                return RSDirection.createLeftToRight();
            else if (direction.isRightToLeft())
                return RSDirection.createRightToLeft();
            else if (direction.isUnknownVariant())
                throw ocean.common.Err.errM(direction);
            else
                throw ocean.common.Err.errM(direction);
        }

        private static RSParBorder map(genrap.fileformat.types.document.RSParBorder border) {
            // Converts each of the four sides separately through MapperHelper, in left, right,
            // top, bottom order.
            return RSParBorder.create(MapperHelper.map(border.getLeft()), MapperHelper.map(border.getRight()),
                                      MapperHelper.map(border.getTop()), MapperHelper.map(border.getBottom()));
        }

        private static RSTextAlign map(genrap.fileformat.types.document.RSTextAlign align) {
            // Supports left, center, right and justify. Any other variant throws.
            if (align.isLeft())
                return RSTextAlign.createLeft();
            else if (align.isCenter())
                return RSTextAlign.createCenter();
            else if (align.isRight())
                return RSTextAlign.createRight();
            else if (align.isJustify())
                return RSTextAlign.createJustify();
            else if (align.isUnknownVariant())
                throw ocean.common.Err.errM(align);
            else
                throw ocean.common.Err.errM(align);
        }

        private static RSHTabPosArray map(genrap.fileformat.types.document.RSHTabPosArray tabPos) {
            // Converts the tab stops in index order onto EMPTY, so their order in the paragraph is
            // kept.
            RSHTabPosArray result = RSHTabPosArray.EMPTY;
            for (int i = 0; i < tabPos.size(); i++)
                result = result.add(map(tabPos.get(i)));
            return result;
        }

        private static RSHTabPos map(genrap.fileformat.types.document.RSHTabPos pos) {
            // A tab stop pairs its type, converted through RSHPosType, with a position length,
            // converted through MapperHelper.
            return RSHTabPos.create(map(pos.getKind()), MapperHelper.map(pos.getPos()));
        }

        private static RSHPosType map(genrap.fileformat.types.document.RSHPosType kind) {
            // Supports left, right and center. Any other variant throws.
            if (kind.isLeft())
                return RSHPosType.createLeft();
            else if (kind.isRight())
                return RSHPosType.createRight();
            else if (kind.isCenter())
                return RSHPosType.createCenter();
            else if (kind.isUnknownVariant())
                throw ocean.common.Err.errM(kind);
            else
                throw ocean.common.Err.errM(kind);
        }
    }
}
