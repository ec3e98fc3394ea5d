/*
 * Converts a file-format report document into the report schema model and validates the result.
 * map(ReportSchema) first rewrites the document's expressions, then builds each part through the
 * overloaded map and tryMap methods here and in the helper mappers, and finally wraps either the
 * validated schema or its error. Each private tryMap here returns null for null input and
 * otherwise calls the matching map. Collections are rebuilt from an EMPTY value by carrying
 * forward what each add or put returns, in source order. Variant types are matched case by case:
 * an unknown variant gets a fixed default, and any other case is raised through Err.errM.
 */
using ocean.common;
using genrap.fileformat.mapper.helpers.convert;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.validator;


namespace genrap.fileformat.mapper.helpers
{
    /**
   * Mapper from File format 2006-07.10 to ReportSchema.
   */
    public class MapperRSFromFF
    {

        /// <summary>
        /// Entry point for a whole document: the schema is fully built first and only then
        /// validated, so an invalid document yields an error result rather than a report.
        /// </summary>
        public static ReportSchemaOrError map(genrap.fileformat.types.document.ReportSchema r)
        {
            // Expression conversion runs before any mapping and the parameter is reassigned, so
            // every getter below reads the converted document, not the input.
            r = ExpressionConverter.convert(r);

            // Prompts are mapped from the optional prompting settings and also receive the entity
            // parameters; the result is passed last to create.
            ParameterPrompts parameterPrompts = MapperRSFromFFHelperTwo.tryMap(r.tryGetPromptingSettings(), r.getEntityParams());


            var rs = ReportSchema.create(
                                        map(r.getPageSize()),
                                        MapperRSFromFFHelperOne.map(r.getMargin()),
                                        map(r.getContent()),
                                        map(r.getHeaders()),
                                        map(r.getEntityParams()),
                                        map(r.getSeed()),
                                        MapperBaseFromFF.map(r.getDefHTabSize()),
                                        MapperRSQueryFromFF.map(r.getValueParams()),
                                        parameterPrompts);
            // Validation has three outcomes: correct wraps the schema, bad wraps the bad result as
            // an error, and a result that is neither raises through Err.errM.
            ValidationResult v = ReportSchemaValidatorFunc.validate(rs);
            ReportSchemaOrError result;
            if (v.isCorrect())
            {
                result = ReportSchemaOrError.createReport(rs);
            }
            else
            {
                if (v.isBad())
                {
                    result = ReportSchemaOrError.createError(v.asBad());
                }
                else
                {
                    throw Err.errM(v);
                }
            }
            return result;
        }

        /// <summary>
        /// Clipboard properties carry only page size, margin, headers and default tab size; a null
        /// input gives null, not an empty properties object.
        /// </summary>
        public static ReportProperties tryMap(genrap.fileformat.types.clipboard.ReportProperties rpOrNull)
        {
            ReportProperties repProp = null;
            if (rpOrNull != null)
            {
                repProp = ReportProperties.create(map(rpOrNull.getPageSize()),
                                                  MapperRSFromFFHelperOne.map(rpOrNull.getMargin()),
                                                  map(rpOrNull.getHeaders()),
                                                  MapperBaseFromFF.map(rpOrNull.getDefHTabSize()));
            }
            return repProp;
        }

        private static PageDim map(genrap.fileformat.types.document.PageDim p)
        {
            // Width and height go through the base mapper, and orientation goes through the
            // overload below.
            return PageDim.create(MapperBaseFromFF.map(p.getWidth()), MapperBaseFromFF.map(p.getHeight()), map(p.getOrient()));
        }

        /// <summary>
        /// Portrait and landscape map one to one; an unknown variant falls back to portrait, and
        /// any other case is raised through Err.errM.
        /// </summary>
        private static RSPageOrient map(genrap.fileformat.types.document.RSPageOrient r)
        {
            RSPageOrient result;
            if (r.isPortrait())
            {
                result = RSPageOrient.createPortrait();
            }
            else
            {
                if (r.isLandscape())
                {
                    result = RSPageOrient.createLandscape();
                }
                else
                {
                    if (r.isUnknownVariant())
                    {
                        result = RSPageOrient.createPortrait();
                    }
                    else
                    {
                        throw Err.errM(r);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The title is copied unchanged and the reference is mapped by MapperErschemaFromFF.
        /// </summary>
        private static RSEntityParam map(genrap.fileformat.types.document.RSEntityParam r)
        {
            return RSEntityParam.create(r.getTitle(), MapperErschemaFromFF.map(r.getRef()));
        }

        /// <summary>
        /// Walks the entries in the order getAll returns them, skips null entries and keeps each
        /// put's return value as the running result; with no non-null entries the result is
        /// RSEntityParams.EMPTY.
        /// </summary>
        public static RSEntityParams map(genrap.fileformat.types.document.RSEntityParams r)
        {
            var rOut = RSEntityParams.EMPTY;
            foreach (genrap.fileformat.types.document.RSEntityParams.Entry e in r.getAll())
            {
                if (e != null)
                {
                    rOut = rOut.put(e.key, map(e.value));
                }
            }
            return rOut;
        }

        private static RSReportHeaders map(genrap.fileformat.types.document.RSReportHeaders r)
        {
            // Top and bottom space and the normal header/footer pair are always mapped; the first
            // and last pairs are optional and become null when absent.
            return RSReportHeaders.create(MapperBaseFromFF.map(r.getTopSpace()), MapperBaseFromFF.map(r.getBottomSpace()), tryMap(r.tryGetFirst()), tryMap(r.tryGetLast()), map(r.getNormal()));
        }

        private static HeaderFooter tryMap(genrap.fileformat.types.document.HeaderFooter pOrNull)
        {
            HeaderFooter result;
            if (pOrNull == null)
            {
                result = null;
            }
            else
            {
                result = map(pOrNull);
            }
            return result;
        }

        private static HeaderFooter map(genrap.fileformat.types.document.HeaderFooter h)
        {
            return HeaderFooter.create(map(h.getHeader()), map(h.getFooter()));
        }

        /// <summary>
        /// Prefix and index are copied unchanged into the schema seed.
        /// </summary>
        private static IdentGenSeed map(genrap.fileformat.types.document.IdentGenSeed i)
        {
            return IdentGenSeed.create(i.getPrefix(), i.getIx());
        }

        /// <summary>
        /// Public null-passing wrapper around map(RSContent) for callers that hold optional
        /// content.
        /// </summary>
        public static RSContent tryMap(genrap.fileformat.types.document.RSContent pOrNull)
        {
            RSContent result;
            if (pOrNull == null)
            {
                result = null;
            }
            else
            {
                result = map(pOrNull);
            }
            return result;
        }

        public static RSContent map(genrap.fileformat.types.document.RSContent r)
        {
            // Content modifiers, links and elements are each mapped by the first helper mapper;
            // this method only assembles them.
            var result = RSContent.create(MapperRSFromFFHelperOne.map(r.getContentModifiers()),
                                      MapperRSFromFFHelperOne.map(r.getLinks()),
                                      MapperRSFromFFHelperOne.map(r.getElems()));
            return result;
        }

        /// <summary>
        /// Base reference, alignment, indent, margin, border and columns are always mapped; the
        /// four header and footer slots are optional and stay null when absent, and the two boolean
        /// flags are copied as they are.
        /// </summary>
        public static RSGrid map(genrap.fileformat.types.document.RSGrid r)
        {
            RSGrid result = RSGrid.create(MapperRSFromFFHelperOne.map(r.getBaseRef()),
                                      MapperRSFromFFHelperOne.map(r.getHAlign()),
                                      MapperBaseFromFF.map(r.getIndent()),
                                      MapperRSFromFFHelperOne.map(r.getMargin()),
                                      r.getAvoidBreakingRows(),
                                      map(r.getBorder()),
                                      map(r.getColumns()),
                                      tryMap(r.tryGetNormalHeader()),
                                      tryMap(r.tryGetNormalFooter()),
                                      tryMap(r.tryGetPageHeader()),
                                      tryMap(r.tryGetPageFooter()),
                                      r.getAddBorderThickness(),
                                      MapperRSFromFFHelperOne.map(r.getBackgroundStyle()));
            return result;
        }

        /// <summary>
        /// The top, middle, bottom and vertical border lines are each mapped by the first helper
        /// mapper.
        /// </summary>
        private static RSGridBorder map(genrap.fileformat.types.document.RSGridBorder r)
        {
            return RSGridBorder.create(MapperRSFromFFHelperOne.map(r.getTop()), MapperRSFromFFHelperOne.map(r.getMiddle()), MapperRSFromFFHelperOne.map(r.getBottom()), MapperRSFromFFHelperOne.map(r.getVertical()));
        }

        /// <summary>
        /// The index loop keeps column order, so output column i matches input column i; an empty
        /// input gives RSGridColumns.EMPTY.
        /// </summary>
        private static RSGridColumns map(genrap.fileformat.types.document.RSGridColumns r)
        {
            RSGridColumns result = RSGridColumns.EMPTY;
            for (int i = 0; i < r.size(); i++)
            {
                result = result.add(map(r.get(i)));
            }
            return result;
        }

        private static RSGridColumn map(genrap.fileformat.types.document.RSGridColumn r)
        {
            // Width is optional and goes through the base tryMap, while the detail header is
            // always mapped.
            return RSGridColumn.create(MapperBaseFromFF.tryMap(r.tryGetWidth()), map(r.getDetail()));
        }

        private static RSGridPageHeader tryMap(genrap.fileformat.types.document.RSGridPageHeader pOrNull)
        {
            RSGridPageHeader result;
            if (pOrNull == null)
            {
                result = null;
            }
            else
            {
                result = map(pOrNull);
            }
            return result;
        }

        private static RSGridPageHeader map(genrap.fileformat.types.document.RSGridPageHeader r)
        {
            // The always flag is copied unchanged, and the wrapped header goes through the grid
            // header overload.
            return RSGridPageHeader.create(r.getAlways(), map(r.getHeader()));
        }

        private static RSGridHeader tryMap(genrap.fileformat.types.document.RSGridHeader pOrNull)
        {
            RSGridHeader result;
            if (pOrNull == null)
            {
                result = null;
            }
            else
            {
                result = map(pOrNull);
            }
            return result;
        }

        private static RSGridHeader map(genrap.fileformat.types.document.RSGridHeader r)
        {
            // Cells are mapped in order; the horizontal and vertical border settings go through
            // the first helper mapper.
            return RSGridHeader.create(map(r.getCells()), MapperRSFromFFHelperOne.map(r.getHorizBorders()), MapperRSFromFFHelperOne.map(r.getVertBorders()));
        }

        private static RSCells map(genrap.fileformat.types.document.RSCells r)
        {
            RSCells result = RSCells.EMPTY;
            for (int i = 0; i < r.size(); i++)
            {
                result = result.add(map(r.get(i)));
            }
            return result;
        }

        /// <summary>
        /// Chooses the background style handed on to the cell. A transparent solid fill is replaced
        /// by the cell's own bgColor, a solid colour is rebuilt as a solid fill of that colour, and
        /// gradient and image backgrounds pass through unchanged. An unknown variant of either the
        /// style or the colour becomes a transparent solid fill, and any other case is raised
        /// through Err.errM.
        /// </summary>
        private static RSCell map(genrap.fileformat.types.document.RSCell bgStyle)
        {
            //background not in legacy so for converted it is set to its default transparent
            var bgSolid = bgStyle.getBackgroundStyle();
            RSCell rsCell;

            if (bgSolid.isSolidFill())
            {
                genrap.fileformat.types.@base.Color color = bgSolid.asSolidFill();

                if (color.isTransparent())
                {
                    // Example: a cell whose style is a transparent solid fill but whose bgColor
                    // holds a colour ends up with a solid fill of that bgColor.
                    rsCell = mapCellColorBackground(bgStyle, bgStyle.getBgColor());
                }
                else if (color.isColor())
                {
                    rsCell = mapCellColorBackground(bgStyle, genrap.fileformat.types.@base.Color.createColor(color.asColor()));
                }
                else if (color.isUnknownVariant())
                {
                    rsCell = mapCellColorBackground(bgStyle, genrap.fileformat.types.@base.Color.createTransparent());
                }
                else
                {
                    throw Err.errM(color);
                }
            }
            else if (bgSolid.isGradientFill() || bgSolid.isImageBackground())
            {
                rsCell = mapCell(bgStyle, bgSolid);
            }
            else if (bgSolid.isUnknownVariant())
            {
                rsCell = mapCellColorBackground(bgStyle, genrap.fileformat.types.@base.Color.createTransparent());
            }
            else
            {
                throw Err.errM(bgSolid);
            }
            return rsCell;
        }

        /// <summary>
        /// Wraps a colour into a file-format solid-fill background, so colour and non-colour
        /// backgrounds share the same mapCell path.
        /// </summary>
        private static RSCell mapCellColorBackground(genrap.fileformat.types.document.RSCell r, genrap.fileformat.types.@base.Color clr)
        {
            return mapCell(r, genrap.fileformat.types.document.BackgroundStyle.createSolidFill(clr));
        }

        private static RSCell mapCell(genrap.fileformat.types.document.RSCell r, genrap.fileformat.types.document.BackgroundStyle backgroundStyle)
        {
            // Vertical alignment and the final background style go through the first helper
            // mapper, the optional margin through its tryMap, and the content through
            // map(RSContent).
            return RSCell.create(MapperRSFromFFHelperOne.map(r.getVAlign()), MapperRSFromFFHelperOne.tryMap(r.tryGetMargin()), map(r.getContent()), MapperRSFromFFHelperOne.map(backgroundStyle));
        }

        public static RSTable map(genrap.fileformat.types.document.RSTable r)
        {
            // The table's border lists, columns and rows are mapped from the file format, and the
            // border thickness flag is copied as it is.
            RSTable result = RSTable.create(MapperRSFromFFHelperOne.map(r.getHAlign()),
                                            MapperBaseFromFF.map(r.getIndent()),
                                            MapperRSFromFFHelperOne.map(r.getMargin()),
                                            MapperRSFromFFHelperOne.map(r.getHorizBorders()),
                                            MapperRSFromFFHelperOne.map(r.getVertBorders()),
                                            map(r.getCols()),
                                            map(r.getRows()),
                                            r.getAddBorderThickness(),
                                            MapperRSFromFFHelperOne.map(r.getBackgroundStyle()));
            return result;
        }

        private static RSTableCols map(genrap.fileformat.types.document.RSTableCols r)
        {
            RSTableCols result = RSTableCols.EMPTY;
            for (int i = 0; i < r.size(); i++)
            {
                result = result.add(map(r.get(i)));
            }
            return result;
        }

        private static RSTableRows map(genrap.fileformat.types.document.RSTableRows r)
        {
            RSTableRows result = RSTableRows.EMPTY;
            for (int i = 0; i < r.size(); i++)
            {
                result = result.add(map(r.get(i)));
            }
            return result;
        }

        /// <summary>
        /// Covered cells are added as well, so the output has as many entries as the input row.
        /// </summary>
        private static RSTableCells map(genrap.fileformat.types.document.RSTableCells r)
        {
            RSTableCells result = RSTableCells.EMPTY;
            for (int i = 0; i < r.size(); i++)
            {
                result = result.add(map(r.get(i)));
            }
            return result;
        }

        /// <summary>
        /// A cell with a zero colspan or rowspan becomes a covered entry, and its content is not
        /// mapped. Example: colspan 2 and rowspan 1 give a table cell spanning two columns, while
        /// colspan 0 and rowspan 3 give a covered entry.
        /// </summary>
        private static RSTableCellOption map(genrap.fileformat.types.document.RSTableCell r)
        {
            RSTableCellOption result;
            if (r.getColspan() == 0 || r.getRowspan() == 0)
            {
                result = RSTableCellOption.createCovered();
            }
            else
            {
                result = RSTableCellOption.mkTableCell(r.getColspan(), r.getRowspan(), map(r.getCell()));
            }
            return result;
        }

        private static RSTableCol map(genrap.fileformat.types.document.RSTableCol r)
        {
            // Width goes through the base tryMap because it is optional in the file format.
            return RSTableCol.create(MapperBaseFromFF.tryMap(r.tryGetWidth()));
        }

        private static RSTableRow map(genrap.fileformat.types.document.RSTableRow r)
        {
            // Cells are mapped in order, and the optional row height goes through the second
            // helper mapper's tryMap.
            return RSTableRow.create(map(r.getCells()), MapperRSFromFFHelperTwo.tryMap(r.tryGetHeight()));
        }
    }
}
