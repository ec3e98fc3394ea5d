#pragma warning disable 108

namespace genrap.fileformat.mapper.helpers
{
    /// <summary>
    /// Keeps no state: every member is static and builds its result only from its argument, so
    /// calls may come in any order and repeated calls on the same input rebuild new output.
    /// </summary>
    public class MapperRSToFFHelperOne
    {
        /// <summary>
        /// Public entry point for a whole content list. Each element goes through the private
        /// RSContentElem overload, which recurses into paragraphs, tables and grids.
        /// </summary>
        public static genrap.fileformat.types.document.RSContentElems map(genrap.reportschema.document.RSContentElems a)
        {
            // Starts from the shared EMPTY value and reassigns r after each add, so the code keeps
            // whatever add returns. An empty source therefore gives back EMPTY itself. With three
            // source elements, r holds one mapped element after i=0 and three after i=2, in source
            // order.
            genrap.fileformat.types.document.RSContentElems r = genrap.fileformat.types.document.RSContentElems.EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                r = r.@add(MapperRSToFFHelperOne.map(a.@get(i)));
            }
            return r;
        }

        /// <summary>
        /// Picks the file-format wrapper by testing the source element's kind. The mapped payload
        /// is passed to the matching create factory.
        /// </summary>
        private static genrap.fileformat.types.document.RSContentElem map
            (genrap.reportschema.document.RSContentElem r)
        {
            genrap.fileformat.types.document.RSContentElem rv;
            if (r.isPar())
            {
                rv = genrap.fileformat.types.document.RSContentElem.createPar(map(r.asPar()));
            }
            else
            {
                if (r.isTable())
                {
                    rv = genrap.fileformat.types.document.RSContentElem.createTable(map(r.asTable()));
                }
                else
                {
                    if (r.isGrid())
                    {
                        rv = genrap.fileformat.types.document.RSContentElem.createGrid(map(r.asGrid()));
                    }
                    else
                    {
                        if (r.isPageBr())
                        {
                            // A page break has no payload, so nothing is read from the source
                            // here.
                            rv = genrap.fileformat.types.document.RSContentElem.createPageBr();
                        }
                        else
                        {
                            if (r.isChart())
                            {
                                // Chart conversion is handed to MapperChartToFF, and the result is
                                // wrapped with createVchart.
                                rv = genrap.fileformat.types.document.RSContentElem
                                    .createVchart(MapperChartToFF.map(r.asChart()));
                            }
                            else
                            {
                                // Reached by any kind not tested above. The source element goes to
                                // Err.errM, and the exception it returns is thrown, so mapping
                                // never produces a partial element.
                                throw ocean.common.Err.errM(r);
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Builds a paragraph from its font, tab stops, margins, border, alignment, direction, line
        /// spacing, indent, child elements, extra border thickness flag and background.
        /// </summary>
        private static genrap.fileformat.types.document.RSPar map(genrap.reportschema.document.RSPar r)
        {
            // One zero-length value in "cm" serves as all four sides of the margin built on the
            // next line, so that margin is 0 cm on left, right, top and bottom whatever the source
            // holds.
            genrap.fileformat.types.@base.Length length = genrap.fileformat.types.@base.Length.create(0d, "cm");
            genrap.fileformat.types.document.RSMargin rSMargin = genrap.fileformat.types.document.RSMargin.create
                (length, length, length, length);
            // The fixed zero margin is passed as the third argument, and the source paragraph's
            // own margin, converted by map(RSMargin), follows as the fourth. Swapping them would
            // change which slot of RSPar.create receives the real margin.
            genrap.fileformat.types.document.RSPar rv = genrap.fileformat.types.document.RSPar.create(
                MapperRSToFFHelperTwo.map(r.getFont()), map(r.getHTabPos()), rSMargin,
                map(r.getMargin()), MapperRSToFFHelperTwo.map(r.getBorder()),
                MapperRSToFFHelperTwo.map(r.getAlign()), MapperRSToFFHelperTwo.map(r.getDirection()),
                MapperRSToFFHelperTwo.map(r.getLineSpacing()), MapperRSToFFHelperTwo.map(r.getIndent()),
                map(r.getElems()), r.getAddBorderThickness(), map(r.getBackgroundStyle()));
            return rv;
        }

        /// <summary>
        /// Converts the three background forms: solid fill, gradient and image. Any other form
        /// throws.
        /// </summary>
        private static genrap.fileformat.types.document.BackgroundStyle map
            (genrap.reportschema.document.BackgroundStyle backgroundStyle)
        {
            genrap.fileformat.types.document.BackgroundStyle rv;
            if (backgroundStyle.isSolidFill())
            {
                // The solid-fill colour goes through MapperBaseToFF.map.
                rv = genrap.fileformat.types.document.BackgroundStyle
                    .createSolidFill(MapperBaseToFF.map(backgroundStyle.asSolidFill()));
            }
            else
            {
                if (backgroundStyle.isGradientFill())
                {
                    genrap.reportschema.document.Gradient gradient = backgroundStyle.asGradientFill();
                    // Unlike the solid fill, the two gradient colours are passed to
                    // Gradient.create as read from the source, with no MapperBaseToFF call.
                    genrap.fileformat.types.document.Gradient gradientFF = genrap.fileformat.types.document
                        .Gradient.create(gradient.getColor1(), gradient.getColor2());
                    rv = genrap.fileformat.types.document.BackgroundStyle.createGradientFill(gradientFF);
                }
                else
                {
                    if (backgroundStyle.isImageBackground())
                    {
                        genrap.reportschema.document.RSWallpaper wallpaper = backgroundStyle.asImageBackground();
                        // The image is converted by MapperBaseToFF, and its
                        // stretched/centered/tiled placement by the Positioning overload below.
                        genrap.fileformat.types.document.RSWallpaper wallpaperFF = genrap.fileformat.types
                            .document.RSWallpaper.create(MapperBaseToFF.map(wallpaper.getImage()),
                            map(wallpaper.getPositioning()));
                        rv = genrap.fileformat.types.document.BackgroundStyle.createImageBackground(wallpaperFF);
                    }
                    else
                    {
                        throw ocean.common.Err.errM(backgroundStyle);
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Maps the wallpaper placement. Only stretched, centered and tiled are handled, and
        /// anything else throws with the source value.
        /// </summary>
        private static genrap.fileformat.types.document.Positioning map
            (genrap.reportschema.document.Positioning positioning)
        {
            genrap.fileformat.types.document.Positioning ff;
            if (positioning.isStretched())
            {
                ff = genrap.fileformat.types.document.Positioning.createStretched();
            }
            else
            {
                if (positioning.isCentered())
                {
                    ff = genrap.fileformat.types.document.Positioning.createCentered();
                }
                else
                {
                    if (positioning.isTiled())
                    {
                        ff = genrap.fileformat.types.document.Positioning.createTiled();
                    }
                    else
                    {
                        throw ocean.common.Err.errM(positioning);
                    }
                }
            }
            return ff;
        }

        /// <summary>
        /// Same EMPTY-and-add fold as the content list, applied to a paragraph's child elements.
        /// Each child goes through the public RSParElem overload.
        /// </summary>
        private static genrap.fileformat.types.document.RSParElems map
            (genrap.reportschema.document.RSParElems a)
        {
            genrap.fileformat.types.document.RSParElems r = genrap.fileformat.types.document.RSParElems.EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                r = r.@add(MapperRSToFFHelperOne.map(a.@get(i)));
            }
            return r;
        }

        /// <summary>
        /// Rebuilds a paragraph's tab stops in source order. Zero tab stops give the EMPTY array.
        /// </summary>
        private static genrap.fileformat.types.document.RSHTabPosArray map
            (genrap.reportschema.document.RSHTabPosArray a)
        {
            genrap.fileformat.types.document.RSHTabPosArray r = genrap.fileformat
                .types.document.RSHTabPosArray.EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                r = r.@add(map(a.@get(i)));
            }
            return r;
        }

        /// <summary>
        /// Each tab stop keeps its kind (left, right or center via the RSHPosType overload) and its
        /// position, converted by MapperBaseToFF.
        /// </summary>
        private static genrap.fileformat.types.document.RSHTabPos map
            (genrap.reportschema.document.RSHTabPos r)
        {
            genrap.fileformat.types.document.RSHTabPos rv = genrap.fileformat.types.document.RSHTabPos.create(
                map(r.getKind()), MapperBaseToFF.map(r.getPos()));
            return rv;
        }

        /// <summary>
        /// Maps the tab-stop kind. The test order is left, right, center, and any other value
        /// throws.
        /// </summary>
        private static genrap.fileformat.types.document.RSHPosType map
            (genrap.reportschema.document.RSHPosType r)
        {
            genrap.fileformat.types.document.RSHPosType rv;
            if (r.isLeft())
            {
                rv = genrap.fileformat.types.document.RSHPosType.createLeft();
            }
            else
            {
                if (r.isRight())
                {
                    rv = genrap.fileformat.types.document.RSHPosType.createRight();
                }
                else
                {
                    if (r.isCenter())
                    {
                        rv = genrap.fileformat.types.document.RSHPosType.createCenter();
                    }
                    else
                    {
                        throw ocean.common.Err.errM(r);
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Public so a single paragraph element can be converted on its own. It pairs the element's
        /// font, converted by MapperRSToFFHelperTwo, with its mapped kind.
        /// </summary>
        public static genrap.fileformat.types.document.RSParElem map
            (genrap.reportschema.document.RSParElem r)
        {
            genrap.fileformat.types.document.RSParElem rv = genrap.fileformat.types.document.RSParElem.create(
                MapperRSToFFHelperTwo.map(r.getFont()), map(r.getKind()));
            return rv;
        }

        /// <summary>
        /// Matches the paragraph element kind in a fixed order: text, expression, line break, tab,
        /// non-breaking space, image, anchor and barcode. The first test that succeeds decides the
        /// result.
        /// </summary>
        private static genrap.fileformat.types.document.RSParElemKind map
            (genrap.reportschema.document.RSParElemKind r)
        {
            genrap.fileformat.types.document.RSParElemKind rv;
            if (r.isText())
            {
                // Text is passed straight through from asText, with no conversion.
                rv = genrap.fileformat.types.document.RSParElemKind.createText(r.asText());
            }
            else
            {
                if (r.isExpr())
                {
                    // Expressions go through MapperRSToFFHelperTwo, not through this class's Expr
                    // overload.
                    rv = genrap.fileformat.types.document.RSParElemKind.createExpr(MapperRSToFFHelperTwo.map(r
                        .asExpr()));
                }
                else
                {
                    if (r.isBr())
                    {
                        rv = genrap.fileformat.types.document.RSParElemKind.createBr();
                    }
                    else
                    {
                        if (r.isHTab())
                        {
                            rv = genrap.fileformat.types.document.RSParElemKind.createHTab();
                        }
                        else
                        {
                            if (r.isNbsp())
                            {
                                rv = genrap.fileformat.types.document.RSParElemKind.createNbsp();
                            }
                            else
                            {
                                if (r.isImage())
                                {
                                    rv = genrap.fileformat.types.document.RSParElemKind.createImage(MapperBaseToFF
                                        .map(r.asImage()));
                                }
                                else
                                {
                                    if (r.isAnchor())
                                    {
                                        rv = genrap.fileformat.types.document.RSParElemKind.createAnchor(map(r
                                            .asAnchor()));
                                    }
                                    else
                                    {
                                        if (r.isBarcode())
                                        {
                                            // Barcodes are converted by MapperBarcodeToFF.
                                            rv = genrap.fileformat.types.document.RSParElemKind
                                                .createBarcode(MapperBarcodeToFF.map(r.asBarcode()));
                                        }
                                        else
                                        {
                                            // Any element kind outside the eight handled above
                                            // throws here with the source element.
                                            throw ocean.common.Err.errM(r);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// An anchor carries only its label, which is copied as read.
        /// </summary>
        private static genrap.fileformat.types.document.RSAnchorData map
            (genrap.reportschema.document.RSAnchorData elem)
        {
            genrap.fileformat.types.document.RSAnchorData rv = genrap.fileformat.types.document.
                RSAnchorData.create(elem.getLabel());
            return rv;
        }

        /// <summary>
        /// Builds a grid from its base reference, horizontal alignment, indent, margin,
        /// row-breaking flag, border, columns, the four optional header and footer parts, border
        /// thickness flag and background.
        /// </summary>
        private static genrap.fileformat.types.document.RSGrid map(genrap.reportschema.document.RSGrid r)
        {
            // The headers and footers are read with tryGet and passed through tryMap, so a part
            // the source lacks reaches RSGrid.create as null rather than causing a failure.
            genrap.fileformat.types.document.RSGrid rv = genrap.fileformat.types.document.RSGrid.create(
                MapperRSToFFHelperTwo.map(r.getBaseRef()), map(r.getHAlign()), MapperBaseToFF.map(r.getIndent()),
                map(r.getMargin()), r.getAvoidBreakingRows(), map(r.getBorder()), map(r.getColumns()),
                tryMap(r.tryGetNormalHeader()), tryMap(r.tryGetNormalFooter()), tryMap(r.tryGetPageHeader()),
                tryMap(r.tryGetPageFooter()), r.getAddBorderThickness(), map(r.getBackgroundStyle()));
            return rv;
        }

        /// <summary>
        /// A grid border has four line groups: top, middle, bottom and vertical. Each one is
        /// rebuilt by the RSBorderLines overload.
        /// </summary>
        private static genrap.fileformat.types.document.RSGridBorder map
            (genrap.reportschema.document.RSGridBorder r)
        {
            genrap.fileformat.types.document.RSGridBorder rv = genrap.fileformat.types.document.RSGridBorder
                .create(map(r.getTop()), map(r.getMiddle()), map(r.getBottom()), map(r.getVertical()));
            return rv;
        }

        /// <summary>
        /// Rebuilds the column list in source order. An empty column list gives EMPTY.
        /// </summary>
        private static genrap.fileformat.types.document.RSGridColumns map
            (genrap.reportschema.document.RSGridColumns a)
        {
            genrap.fileformat.types.document.RSGridColumns r = genrap.fileformat.types.document.RSGridColumns.EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                r = r.@add(map(a.@get(i)));
            }
            return r;
        }

        private static genrap.fileformat.types.document.RSGridColumn map
            (genrap.reportschema.document.RSGridColumn r)
        {
            // Width is optional and goes through MapperBaseToFF.tryMap. The column detail is
            // mapped with the RSGridHeader overload, the same way as the grid's headers.
            genrap.fileformat.types.document.RSGridColumn rv = genrap.fileformat.types.document.RSGridColumn
                .create(MapperBaseToFF.tryMap(r.tryGetWidth()), map(r.getDetail()));
            return rv;
        }

        /// <summary>
        /// Null-tolerant wrapper: null in gives null out, and any other value goes to map. The cast
        /// to object makes the test a plain reference comparison, so an == operator defined on the
        /// type is not used.
        /// </summary>
        private static genrap.fileformat.types.document.RSGridPageHeader tryMap
            (genrap.reportschema.document.RSGridPageHeader pOrNull)
        {
            genrap.fileformat.types.document.RSGridPageHeader r;
            if ((object)pOrNull == null)
            {
                r = null;
            }
            else
            {
                r = map(pOrNull);
            }
            return r;
        }

        /// <summary>
        /// Keeps the source's always flag and maps the wrapped header with the RSGridHeader
        /// overload.
        /// </summary>
        private static genrap.fileformat.types.document.RSGridPageHeader map
            (genrap.reportschema.document.RSGridPageHeader r)
        {
            genrap.fileformat.types.document.RSGridPageHeader rv = genrap.fileformat.types.document
                .RSGridPageHeader.create(r.getAlways(), map(r.getHeader()));
            return rv;
        }

        /// <summary>
        /// Same null pass-through as the page-header tryMap, for plain grid headers.
        /// </summary>
        private static genrap.fileformat.types.document.RSGridHeader tryMap
            (genrap.reportschema.document.RSGridHeader pOrNull)
        {
            genrap.fileformat.types.document.RSGridHeader r;
            if ((object)pOrNull == null)
            {
                r = null;
            }
            else
            {
                r = map(pOrNull);
            }
            return r;
        }

        /// <summary>
        /// A grid header is a cell list plus its horizontal and vertical border line arrays.
        /// </summary>
        private static genrap.fileformat.types.document.RSGridHeader map
            (genrap.reportschema.document.RSGridHeader r)
        {
            genrap.fileformat.types.document.RSGridHeader rv = genrap.fileformat.types.document.RSGridHeader
                .create(map(r.getCells()), map(r.getHorizBorders()), map(r.getVertBorders()));
            return rv;
        }

        /// <summary>
        /// Rebuilds a cell list in source order through the public RSCell overload.
        /// </summary>
        private static genrap.fileformat.types.document.RSCells map(genrap.reportschema.document.RSCells a)
        {
            genrap.fileformat.types.document.RSCells r = genrap.fileformat.types.document.RSCells.EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                r = r.@add(map(a.@get(i)));
            }
            return r;
        }

        /// <summary>
        /// Public so single cells can be converted elsewhere. Cell content is handed to
        /// MapperRSToFF.map, which is how nested content inside a cell gets converted.
        /// </summary>
        public static genrap.fileformat.types.document.RSCell map(genrap.reportschema.document.RSCell r)
        {
            // The background style is read twice. BackgroundStyleHelper first derives a single
            // colour from it, which MapperBaseToFF converts. The full style is then also mapped,
            // so the result carries both forms. The margin is optional and stays null when the
            // source has none.
            genrap.fileformat.types.document.RSCell rv = genrap.fileformat.types.document.RSCell.create(
                MapperRSToFFHelperTwo.map(r.getVAlign()), tryMap(r.tryGetMargin()),
                MapperBaseToFF.map(BackgroundStyleHelper.getColorFromBackgroundStyle(r.getBackgroundStyle())),
                MapperRSToFF.map(r.getContent()), map(r.getBackgroundStyle()));
            return rv;
        }

        /// <summary>
        /// Builds a table from its alignment, indent, margin, border line arrays, column and row
        /// definitions, border thickness flag and background. Columns and rows are converted by
        /// MapperRSToFFHelperTwo.
        /// </summary>
        private static genrap.fileformat.types.document.RSTable map(genrap.reportschema.document.RSTable r)
        {
            genrap.fileformat.types.document.RSTable rv = genrap.fileformat.types.document.RSTable.create(
                map(r.getHAlign()), MapperBaseToFF.map(r.getIndent()), map(r.getMargin()), map(r.getHorizBorders()),
                map(r.getVertBorders()), MapperRSToFFHelperTwo.map(r.getCols()), MapperRSToFFHelperTwo
                    .map(r.getRows()), r.getAddBorderThickness(), map(r.getBackgroundStyle()));
            return rv;
        }

        /// <summary>
        /// An array of border line groups. Each group is rebuilt by the RSBorderLines overload,
        /// keeping the outer order.
        /// </summary>
        private static genrap.fileformat.types.document.RSBorderLinesArray map
            (genrap.reportschema.document.RSBorderLinesArray a)
        {
            genrap.fileformat.types.document.RSBorderLinesArray r = genrap.fileformat.types.document
                .RSBorderLinesArray.EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                r = r.@add(map(a.@get(i)));
            }
            return r;
        }

        /// <summary>
        /// Innermost level of border conversion: each single line is converted by MapperBaseToFF
        /// and added in order.
        /// </summary>
        private static genrap.fileformat.types.document.RSBorderLines map
            (genrap.reportschema.document.RSBorderLines a)
        {
            genrap.fileformat.types.document.RSBorderLines r = genrap.fileformat.types.document.RSBorderLines
                .EMPTY;
            for (int i = 0; i < a.size(); i++)
            {
                r = r.@add(MapperBaseToFF.map(a.@get(i)));
            }
            return r;
        }

        /// <summary>
        /// Each of the four sides is converted separately by MapperBaseToFF, in left, right, top,
        /// bottom order. That order matches the fixed zero margin in the paragraph overload.
        /// </summary>
        public static genrap.fileformat.types.document.RSMargin map(genrap.reportschema.document.RSMargin r)
        {
            genrap.fileformat.types.document.RSMargin rv = genrap.fileformat.types.document.RSMargin.create
                (MapperBaseToFF.map(r.getLeft()), MapperBaseToFF.map(r.getRight()), MapperBaseToFF.map(r.getTop()),
                MapperBaseToFF.map(r.getBottom()));
            return rv;
        }

        /// <summary>
        /// MapperRSToFFHelperTwo converts the expression, and the result is wrapped with
        /// createExprWithId.
        /// </summary>
        public static genrap.fileformat.types.document.Expr map(genrap.reportschema.document.Expr e)
        {
            genrap.fileformat.types.document.Expr rv = genrap.fileformat.types.document.Expr.
                createExprWithId(MapperRSToFFHelperTwo.map(e));
            return rv;
        }

        /// <summary>
        /// A formatted expression is its expression, wrapped by the overload above, plus formatting
        /// converted by MapperRSToFFHelperTwo.
        /// </summary>
        public static genrap.fileformat.types.document.FormatExpr map(genrap.reportschema.document.FormatExpr e)
        {
            genrap.fileformat.types.document.FormatExpr rv = genrap.fileformat.types.document.FormatExpr.create
                (map(e.getExpr()), MapperRSToFFHelperTwo.map(e.getFormatting()));
            return rv;
        }

        /// <summary>
        /// Flattens the source series into the file-format series. The inner expression and its
        /// formatting come from the series' formatted expression and are passed as two separate
        /// arguments, not one FormatExpr.
        /// </summary>
        public static genrap.fileformat.types.document.RSVChartSerie map
            (genrap.reportschema.document.RSChartSerie chartSerie)
        {
            // The label is rebuilt inline from its text, copied as read, and its font, converted
            // by MapperRSToFFHelperTwo. The hasDesc flag is copied unchanged.
            genrap.fileformat.types.document.RSVChartSerie rv = genrap.fileformat.types.document.RSVChartSerie
                .create(map(chartSerie.getExpr().getExpr()),
                MapperRSToFFHelperTwo.map(chartSerie.getExpr().getFormatting()),
                MapperBaseToFF.map(chartSerie.getLineStyle()), map(chartSerie.getFillColor()),
                genrap.fileformat.types.document.RSVChartLabel.create(chartSerie.getLabel().getText(),
                MapperRSToFFHelperTwo.map(chartSerie.getLabel().getFont())), chartSerie.getHasDesc());
            return rv;
        }

        /// <summary>
        /// Converts a series style into a colour value plus its alpha flag, which is copied
        /// unchanged.
        /// </summary>
        public static genrap.fileformat.types.document.RSVChartSerieColor map
            (genrap.reportschema.document.RSSerieStyle chartSerieColor)
        {
            genrap.reportschema.document.RSChartSerieColor entryChartSerieColor = chartSerieColor.getColor();
            genrap.fileformat.types.document.RSChartSerieColor rvChartSerieColor;
            if (entryChartSerieColor.isDefault())
            {
                rvChartSerieColor = genrap.fileformat.types.document.RSChartSerieColor.createDefault();
            }
            else
            {
                if (entryChartSerieColor.isCustom())
                {
                    // A custom colour is passed on exactly as asCustom returns it.
                    rvChartSerieColor = genrap.fileformat.types.document
                        .RSChartSerieColor.createCustom(entryChartSerieColor.asCustom());
                }
                else
                {
                    // The error reports the whole series style, not only the unrecognised colour
                    // inside it.
                    throw ocean.common.Err.errM(chartSerieColor);
                }
            }

            genrap.fileformat.types.document.RSVChartSerieColor rv = genrap.fileformat.types.document
                .RSVChartSerieColor.create(rvChartSerieColor, chartSerieColor.getIsAlpha());
            return rv;
        }

        /// <summary>
        /// Public null-tolerant form of the alignment mapping. A null argument returns null, and
        /// anything else goes to map.
        /// </summary>
        public static genrap.fileformat.types.document.RSHAlign tryMap
            (genrap.reportschema.document.RSHAlign pOrNull)
        {
            genrap.fileformat.types.document.RSHAlign r;
            if ((object)pOrNull == null)
            {
                r = null;
            }
            else
            {
                r = map(pOrNull);
            }
            return r;
        }

        /// <summary>
        /// Matches left, center and right in that order. Any other alignment throws with the source
        /// value.
        /// </summary>
        public static genrap.fileformat.types.document.RSHAlign map(genrap.reportschema.document.RSHAlign r)
        {
            genrap.fileformat.types.document.RSHAlign rv;
            if (r.isLeft())
            {
                rv = genrap.fileformat.types.document.RSHAlign.createLeft();
            }
            else
            {
                if (r.isCenter())
                {
                    rv = genrap.fileformat.types.document.RSHAlign.createCenter();
                }
                else
                {
                    if (r.isRight())
                    {
                        rv = genrap.fileformat.types.document.RSHAlign.createRight();
                    }
                    else
                    {
                        throw ocean.common.Err.errM(r);
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Public null-tolerant form of the margin mapping. The cell overload uses it for its
        /// optional margin.
        /// </summary>
        public static genrap.fileformat.types.document.RSMargin tryMap
            (genrap.reportschema.document.RSMargin pOrNull)
        {
            genrap.fileformat.types.document.RSMargin r;
            if ((object)pOrNull == null)
            {
                r = null;
            }
            else
            {
                r = map(pOrNull);
            }
            return r;
        }
    }
}
