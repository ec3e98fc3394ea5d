/*
 * Checks a report schema document for structural consistency and collects every problem it finds
 * instead of stopping at the first. The public validate walks the main content and then the page
 * headers and footers. It descends through paragraphs, tables, grids and charts, and into the
 * content nested in table and grid cells. One ValidationErrors value is passed through every
 * helper, and each helper returns the collection its caller must reassign and pass on. Each error
 * records where it was found: a report part, a path of content edges that grows as the walk enters
 * cells, and an element position. Conditional selections in content modifiers are checked against
 * the content they point into, and isValid reduces the whole result to a boolean.
 */
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using System;


namespace genrap
{
    namespace validator
    {
        /// <summary>
        /// Only static methods. The private overloads of validate are picked by argument type, so
        /// changing a parameter type can silently route a call to a different check.
        /// </summary>
        public class ReportSchemaValidatorFunc
        {
            /// <summary>
            /// Returns true for a correct result and false for a bad one. A result that is neither
            /// makes it throw what Err.errM builds from that result, so callers cannot get a third
            /// state back as a boolean.
            /// </summary>
            public static bool isValid(genrap.reportschema.document.ReportSchema report)
            {
                // Runs the full walk first; the boolean is derived only from the finished result.
                ValidationResult r = ReportSchemaValidatorFunc.validate(report);

                if (r.isCorrect())
                {
                    return (true);
                }
                else if (r.isBad())
                {
                    return (false);
                }
                else
                {
                    throw Err.errM(r);
                }
            }

            /// <summary>
            /// Validates the main content first, then the header and footer sets. The result is
            /// correct only if neither pass added anything.
            /// </summary>
            public static ValidationResult validate(genrap.reportschema.document.ReportSchema report)
            {
                // Both passes start from these empty values. Every error location is built from
                // this root content path, extended only while the walk is inside table or grid
                // cells.
                genrap.reportschema.ValidationErrors err = genrap.reportschema.ValidationErrors.EMPTY;
                RSContentPtr RSContentPtr = genrap.reportschema.selAndPtrs.RSContentPtr.EMPTY;

                // The main content is tagged with the main-content part, so its errors can be told
                // apart from header and footer errors that share the same content paths.
                err = ReportSchemaValidatorFunc.validate(report.getContent(), err, genrap.reportschema.selAndPtrs.ReportElemPtr.createMainContent(), RSContentPtr);

                err = ReportSchemaValidatorFunc.validate(report.getHeaders(), err, RSContentPtr);

                // A single error of any kind, from either pass, makes the whole result bad.
                if (err.size() == 0)
                {
                    return (genrap.reportschema.ValidationResult.createCorrect());
                }
                else
                {
                    return (genrap.reportschema.ValidationResult.createBad(err));
                }
            }

            /// <summary>
            /// Checks each element of a paragraph independently, so one element can add both a font
            /// error and a size error. Each error carries the element's index i inside the
            /// paragraph as well as the paragraph's position elemPos in its content.
            /// </summary>
            private static ValidationErrors validatePar(RSPar par, ValidationErrors err, ReportElemPtr ReportElemPtr, int elemPos, RSContentPtr RSContentPtr)
            {
                for (int i = 0; i < par.getElems().size(); i++)
                {
                    RSParElem elem = par.getElems().get(i);

                    // A font counts as invalid when its size converts to zero or fewer
                    // centimetres. See isValid(RSFont).
                    if (!(ReportSchemaValidatorFunc.isValid(elem.getFont())))
                    {
                        err = ReportSchemaValidatorFunc.addParErr(err, i, genrap.reportschema.ParagraphErrorKind.createFont(), ReportElemPtr, elemPos, RSContentPtr);

                    }

                    // tryGetText returns null for every non-text kind (expressions, breaks, images
                    // and so on). Those kinds skip the length check entirely.
                    String s = ReportSchemaValidatorFunc.tryGetText(elem.getKind());
                    if (s != null)
                    {
                        // A text element whose string is empty is reported as a size error. Any
                        // non-empty text passes, whatever its content.
                        if (s.Length == 0)
                        {
                            err = ReportSchemaValidatorFunc.addParErr(err, i, genrap.reportschema.ParagraphErrorKind.createSize(), ReportElemPtr, elemPos, RSContentPtr);
                        }
                    }

                    
                }

                return (err);
            }

            /// <summary>
            /// Checks that the table's rows, cell counts and border arrays all agree with its row
            /// and column counts. Example with 2 rows and 3 columns: each row needs 3 cells, there
            /// must be 2 vertical border lists of 4 entries each, and 3 horizontal border lists of
            /// 3 entries each.
            /// </summary>
            private static ValidationErrors validateTable(RSTable table, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                int rowsSize = table.getRows().size();
                int colsSize = table.getCols().size();

                int i = 0;
                // Every row whose cell count differs from the column count adds its own size
                // error, so a table with three short rows gets three errors.
                while (i < rowsSize)
                {
                    if (table.getRows().get(i).getCells().size() != colsSize)
                    {
                        err = ReportSchemaValidatorFunc.addTableErr(err, genrap.reportschema.TableError.createSize(), part, elemPos, RSContentPtr);
                    }

                    i++;
                }

                // If the number of vertical border lists does not match the row count, the method
                // stops here with one border error. The per-list widths and all horizontal border
                // checks are then skipped.
                if (((table.getVertBorders().size())) != rowsSize)
                {
                    return (ReportSchemaValidatorFunc.addTableErr(err, genrap.reportschema.TableError.createBorders(), part, elemPos, RSContentPtr));

                }

                int j = 0;
                while (j < ((table.getVertBorders().size())))
                {
                    // Each vertical border list needs one entry more than there are columns. Each
                    // mismatching list adds a separate border error.
                    if (table.getVertBorders().get(j).size() != colsSize + 1)
                    {
                        err = ReportSchemaValidatorFunc.addTableErr(err, genrap.reportschema.TableError.createBorders(), part, elemPos, RSContentPtr);
                    }

                    j++;
                }

                // Horizontal border lists must number one more than the rows, one above each row
                // plus one below the last. A wrong count ends the check with a single error.
                if (table.getHorizBorders().size() != rowsSize + 1)
                {
                    return (ReportSchemaValidatorFunc.addTableErr(err, genrap.reportschema.TableError.createBorders(), part, elemPos, RSContentPtr));

                }

                int z = 0;
                while (z < table.getHorizBorders().size())
                {
                    // Each horizontal border list must have exactly one entry per column.
                    if (table.getHorizBorders().get(z).size() != colsSize)
                    {
                        err = ReportSchemaValidatorFunc.addTableErr(err, genrap.reportschema.TableError.createBorders(), part, elemPos, RSContentPtr);
                    }

                    z++;
                }

                return (err);
            }

            /// <summary>
            /// Checks the grid's column count, its four border arrays and its optional header and
            /// footer sections. Every early return adds exactly one error and skips the remaining
            /// checks.
            /// </summary>
            private static ValidationErrors validateGrid(RSGrid grid, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                int NumOfCol = grid.getColumns().size();

               
                genrap.reportschema.document.RSGridBorder RSGridBorder = grid.getBorder();

                // A grid with no columns gets one size error. Nothing else about it is checked
                // here, because every other size is compared against the column count.
                if (NumOfCol <= 0)
                {
                    return (ReportSchemaValidatorFunc.addGridErr(err, genrap.reportschema.GridError.createSize(), part, elemPos, RSContentPtr));

                }
                else
                {
                    // Bottom, middle and top borders need one entry per column and the vertical
                    // borders one more. With 3 columns that is 3, 3, 3 and 4. Only the first
                    // mismatch is reported.
                    if (RSGridBorder.getBottom().size() != NumOfCol)
                    {
                        return (ReportSchemaValidatorFunc.addGridErr(err, genrap.reportschema.GridError.createBorders(), part, elemPos, RSContentPtr));

                    }
                    else if (RSGridBorder.getMiddle().size() != NumOfCol)
                    {
                        return (ReportSchemaValidatorFunc.addGridErr(err, genrap.reportschema.GridError.createBorders(), part, elemPos, RSContentPtr));

                    }
                    else if (RSGridBorder.getTop().size() != NumOfCol)
                    {
                        return (ReportSchemaValidatorFunc.addGridErr(err, genrap.reportschema.GridError.createBorders(), part, elemPos, RSContentPtr));

                    }
                    else if (RSGridBorder.getVertical().size() != NumOfCol + 1)
                    //+1 bo po obu stronach musi byc pionowa kresa (jako border wlasnie)
                    {
                        return (ReportSchemaValidatorFunc.addGridErr(err, genrap.reportschema.GridError.createBorders(), part, elemPos, RSContentPtr));

                    }
                    else
                    {
                        // Reached only when all borders fit. Each present section is checked
                        // against the same column count and can add its own errors. Absent
                        // sections add nothing.
                        err = ReportSchemaValidatorFunc.validateGridHeader(grid.tryGetNormalFooter(), NumOfCol, err, part, elemPos, RSContentPtr);
                        err = ReportSchemaValidatorFunc.validateGridHeader(grid.tryGetNormalHeader(), NumOfCol, err, part, elemPos, RSContentPtr);
                        err = ReportSchemaValidatorFunc.validateGridPageHeader(grid.tryGetPageFooter(), NumOfCol, err, part, elemPos, RSContentPtr);
                        err = ReportSchemaValidatorFunc.validateGridPageHeader(grid.tryGetPageHeader(), NumOfCol, err, part, elemPos, RSContentPtr);

                        return (err);
                    }
                }
            }

            /// <summary>
            /// Page-level headers and footers wrap an ordinary grid header, so they are unwrapped
            /// and checked the same way. A null section is skipped.
            /// </summary>
            private static ValidationErrors validateGridPageHeader(RSGridPageHeader headerOrNull, int colCount, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                if (headerOrNull == null)
                {
                    return (err);
                }
                else
                {
                    return (ReportSchemaValidatorFunc.validateGridHeader(headerOrNull.getHeader(), colCount, err, part, elemPos, RSContentPtr));
                }
            }

            /// <summary>
            /// Checks one grid header or footer section against the grid's column count. The three
            /// checks are independent, so a single section can add up to three errors.
            /// </summary>
            private static ValidationErrors validateGridHeader(RSGridHeader ghOrNull, int colCount, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                if (ghOrNull == null)
                {
                    return (err);
                }
                else
                {
                    // The section needs one cell per grid column.
                    if (ghOrNull.getCells().size() != colCount)
                    {
                        err = ReportSchemaValidatorFunc.addGridErr(err, genrap.reportschema.GridError.createSize(), part, elemPos, RSContentPtr);
                    }

                    // Horizontal borders are counted per column, like the grid's own top, middle
                    // and bottom borders.
                    if (ghOrNull.getHorizBorders().size() != colCount)
                    {
                        err = ReportSchemaValidatorFunc.addGridErr(err, genrap.reportschema.GridError.createBorders(), part, elemPos, RSContentPtr);
                    }

                    if (ghOrNull.getVertBorders().size() != colCount + 1)
                    //+1 bo po obu stronach musi byc pionowa kresa (jako border wlasnie)
                    {
                        err = ReportSchemaValidatorFunc.addGridErr(err, genrap.reportschema.GridError.createBorders(), part, elemPos, RSContentPtr);
                    }

                    return (err);
                }
            }

            /// <summary>
            /// The normal header and footer pair goes through the same null-tolerant overload as
            /// the first-page and last-page pairs. Every pair gets its own HeadersPtr, so errors
            /// show which page variant they came from.
            /// </summary>
            private static ValidationErrors validate(RSReportHeaders headers, ValidationErrors err, RSContentPtr RSContentPtr)
            {
                err = ReportSchemaValidatorFunc.validate(headers.getNormal(), err, HeadersPtr.createNormal(0), RSContentPtr);
                err = ReportSchemaValidatorFunc.validate(headers.tryGetFirst(), err, HeadersPtr.createFirstPage(), RSContentPtr);
                err = ReportSchemaValidatorFunc.validate(headers.tryGetLast(), err, HeadersPtr.createLastPage(), RSContentPtr);

                return (err);
            }

            /// <summary>
            /// Checks the header content and then the footer content of one pair. Both use the same
            /// HeadersPtr, but different part pointers tell them apart. A null pair adds nothing.
            /// </summary>
            private static ValidationErrors validate(HeaderFooter hfOrNull, ValidationErrors err, HeadersPtr ptr, RSContentPtr RSContentPtr)
            {
                if (hfOrNull == null)
                {
                    return (err);
                }
                else
                {
                    err = ReportSchemaValidatorFunc.validate(hfOrNull.getHeader(), err, ReportElemPtr.createHeader(ptr), RSContentPtr);
                    err = ReportSchemaValidatorFunc.validate(hfOrNull.getFooter(), err, ReportElemPtr.createFooter(ptr), RSContentPtr);

                    return (err);
                }
            }

            /// <summary>
            /// Validates one block of content, either top-level or nested in a cell. Modifiers are
            /// checked first, against this block's elements; then each element is checked with its
            /// index as its position. Cells inside elements call back into this method with a
            /// longer content path.
            /// </summary>
            private static ValidationErrors validate(RSContent content, ValidationErrors err, ReportElemPtr part, RSContentPtr RSContentPtr)
            {
                // Modifier errors all point at position 0 of this block, whichever element the
                // faulty selection names. The error's title, not its position, identifies the
                // modifier.
                err = ReportSchemaValidatorFunc.validate(content, content.getContentModifiers(), err, RSContentElemPtr.create(RSReportContPtr.create(part, RSContentPtr), 0));

                for (int i = 0; i < content.getElems().size(); i++)
                {
                    RSContentElem elem = content.getElems().get(i);
                    err = ReportSchemaValidatorFunc.validate(elem, err, part, i, RSContentPtr);
                }

                return (err);
            }

            /// <summary>
            /// Dispatches on the element kind. Tables and grids first get their structural checks
            /// and are then walked cell by cell. The walk into cells still runs after a structural
            /// error, so nested content is reported even inside a malformed table or grid. Page
            /// breaks have nothing to check. An unknown kind throws.
            /// </summary>
            private static ValidationErrors validate(RSContentElem elem, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                if (elem.isGrid())
                {
                    err = ReportSchemaValidatorFunc.validateGrid(elem.asGrid(), err, part, elemPos, RSContentPtr);
                    err = ReportSchemaValidatorFunc.validate(elem.asGrid(), err, part, elemPos, RSContentPtr);
                }
                else if (elem.isPageBr())
                {
                }
                else if (elem.isPar())
                {
                    err = ReportSchemaValidatorFunc.validatePar(elem.asPar(), err, part, elemPos, RSContentPtr);
                }
                else if (elem.isTable())
                {
                    err = ReportSchemaValidatorFunc.validateTable(elem.asTable(), err, part, elemPos, RSContentPtr);
                    err = ReportSchemaValidatorFunc.validate(elem.asTable(), err, part, elemPos, RSContentPtr);
                }
                else if (elem.isChart())
                {
                    err = ReportSchemaValidatorFunc.validateChart(elem.asChart(), err, part, elemPos, RSContentPtr);
                }
                else
                {
                    throw Err.errM(elem);
                }

                return (err);
            }


            /// <summary>
            /// Checks both axes and every series for positive font sizes, and then checks that each
            /// modifier's serie selection names an existing series. Axis errors do not record which
            /// axis failed.
            /// </summary>
            private static ValidationErrors validateChart(RSChart chart, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                err = ReportSchemaValidatorFunc.validate(chart.getAxes().getX(), err, part, elemPos, RSContentPtr);
                err = ReportSchemaValidatorFunc.validate(chart.getAxes().getY(), err, part, elemPos, RSContentPtr);
                err = ReportSchemaValidatorFunc.validate(chart.getSeries(), err, part, elemPos, RSContentPtr);
                err = ReportSchemaValidatorFunc.validate(chart.getSeries(), chart.getModifiers(), err, part, elemPos, RSContentPtr);

                return (err);
            }


            /// <summary>
            /// Only serie selections are bounded here. Each failing modifier adds a chart error
            /// named by the modifier's title. Any selection kind other than X axis, Y axis or serie
            /// throws.
            /// </summary>
            private static ValidationErrors validate(RSChartSerieArray series, RSChartModifierArray modifiers, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                int serieCount = series.size();
                for (int i = 0; i < modifiers.size(); i++)
                {
                    RSChartModifier modifier = modifiers.get(i);
                    RSChartCondSel sel = modifier.getSelection();

                    if (sel.isXAxisSel())
                    {
                        continue;
                    }
                    else if (sel.isYAxisSel())
                    {
                        continue;
                    }
                    else if (sel.isSerieSel())
                    {
                        // A serie selection is reported only when its index is not less than the
                        // number of series in the chart; selections on the X or Y axis always pass
                        // here.
                        if (sel.asSerieSel() >= serieCount)
                        {
                            // Example: with 3 series, a selection of 3 or more adds an error, and
                            // 0 to 2 pass.
                            err = ReportSchemaValidatorFunc.addChartErr(err, genrap.reportschema.ChartError.createCondSel(CondSelName.create(modifier.getTitle())), part, elemPos, RSContentPtr);
                        }
                    }
                    else
                    {
                        throw Err.errM(sel);
                    }
                }

                return (err);
            }

            /// <summary>
            /// Each series whose label font size is not positive adds one serie error. The series'
            /// index is not recorded, only the chart's position.
            /// </summary>
            private static ValidationErrors validate(RSChartSerieArray series, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                for (int i = 0; i < series.size(); i++)
                {
                    RSChartSerie serie = series.get(i);

                    if (!ReportSchemaValidatorFunc.isValid(serie.getLabel().getFont()))
                    {
                        err = ReportSchemaValidatorFunc.addChartErr(err, genrap.reportschema.ChartError.createSerie(), part, elemPos, RSContentPtr);
                    }
                }

                return (err);
            }

            /// <summary>
            /// The axis label and its value-label style are checked separately, so one axis can add
            /// two identical axe errors.
            /// </summary>
            private static ValidationErrors validate(RSChartAxe axe, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {

                if (!ReportSchemaValidatorFunc.isValid(axe.getLabel()))
                {
                    err = ReportSchemaValidatorFunc.addChartErr(err, genrap.reportschema.ChartError.createAxe(), part, elemPos, RSContentPtr);
                }

                if (!ReportSchemaValidatorFunc.isValid(axe.getValueLabelStyle()))
                {
                    err = ReportSchemaValidatorFunc.addChartErr(err, genrap.reportschema.ChartError.createAxe(), part, elemPos, RSContentPtr);
                    return (err);
                }

                return (err);
            }

            /// <summary>
            /// A chart label is valid exactly when its font is. No other property of the label is
            /// checked.
            /// </summary>
            private static bool isValid(RSChartLabel label)
            {
                if (!ReportSchemaValidatorFunc.isValid(label.getFont()))
                {
                    return (false);
                }

                return true;

            }

            /// <summary>
            /// Converts the size to centimetres before comparing, so every length unit is judged
            /// the same way. For example, a zero size in any unit fails.
            /// </summary>
            private static bool isValid(RSFont font)
            {
                if (ReportSchemaValidatorFunc.isNegativeOrZero(font.getFontSize()))
                {
                    return (false);
                }

                return true;
            }


            /// <summary>
            /// Walks the table's rows only to reach their cells. Row and column counts were already
            /// compared in validateTable.
            /// </summary>
            private static ValidationErrors validate(RSTable table, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                for (int i = 0; i < table.getRows().size(); i++)
                {
                    err = ReportSchemaValidatorFunc.validate(table.getRows().get(i), err, i, part, elemPos, RSContentPtr);
                }

                return (err);
            }


            /// <summary>
            /// Before recursing into a real cell, the content path is extended with an edge holding
            /// the table's position and the cell's row and column. Errors inside the cell then
            /// point to it.
            /// </summary>
            private static ValidationErrors validate(RSTableRow row, ValidationErrors err, int rowPos, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                for (int i = 0; i < row.getCells().size(); i++)
                {
                    RSContentPtr RSContentPtr2 = RSContentPtr.add(RSContentEdge.create(elemPos, RSContentElemEdge.mkTable(rowPos, i)));
                    RSTableCellOption tcOrNull = row.getCells().get(i);
                    // Covered entries have no content of their own and are skipped. Any other
                    // option kind throws.
                    if (tcOrNull.isTableCell())
                    {
                        err = ReportSchemaValidatorFunc.validate2(tcOrNull.asTableCell(), err, part, RSContentPtr2);
                    }
                    else if (tcOrNull.isCovered())
                    {
                        continue;
                    }
                    else
                    {
                        throw Err.errM(tcOrNull);
                    };
                }

                return (err);
            }

            /// <summary>
            /// Unwraps the table cell to its inner cell, so table cells and grid cells share the
            /// same content recursion.
            /// </summary>
            private static ValidationErrors validate2(RSTableCell cell, ValidationErrors err, ReportElemPtr part, RSContentPtr RSContentPtr)
            {
                err = ReportSchemaValidatorFunc.validate(cell.getCell(), err, part, RSContentPtr);

                return (err);
            }


            /// <summary>
            /// Walks the optional sections and then the detail row. Each gets an iteration edge of
            /// its own kind with index 0, so cells in different sections get different content
            /// paths even in the same column.
            /// </summary>
            private static ValidationErrors validate(RSGrid grid, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                err = ReportSchemaValidatorFunc.validate(grid.tryGetNormalFooter(), err, part, elemPos, RSContentPtr, RSIterEdge.createFooter(0));
                err = ReportSchemaValidatorFunc.validate(grid.tryGetNormalHeader(), err, part, elemPos, RSContentPtr, RSIterEdge.createHeader(0));
                err = ReportSchemaValidatorFunc.validate(grid.tryGetPageFooter(), err, part, elemPos, RSContentPtr, RSIterEdge.createPageFooter(0));
                err = ReportSchemaValidatorFunc.validate(grid.tryGetPageHeader(), err, part, elemPos, RSContentPtr, RSIterEdge.createPageHeader(0));
                err = ReportSchemaValidatorFunc.validate(grid.getColumns(), err, part, elemPos, RSContentPtr, RSIterEdge.createDetail(0));

                return (err);
            }


            /// <summary>
            /// The detail row has one cell per column. Column i's path edge records the grid
            /// position, the column index and the detail-row edge.
            /// </summary>
            private static ValidationErrors validate(RSGridColumns cols, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr, RSIterEdge row)
            {
                for (int i = 0; i < cols.size(); i++)
                {
                    RSContentPtr RSContentPtr2 = RSContentPtr.add(RSContentEdge.create(elemPos, RSContentElemEdge.mkGrid(i, row)));
                    err = ReportSchemaValidatorFunc.validate(cols.get(i), err, part, RSContentPtr2);
                }

                return (err);
            }


            /// <summary>
            /// Delegates the column's detail to the overload that takes a part and a content path,
            /// which goes on to check the nested content.
            /// </summary>
            private static ValidationErrors validate(RSGridColumn col, ValidationErrors err, ReportElemPtr part, RSContentPtr RSContentPtr)
            {
                err = ReportSchemaValidatorFunc.validate(col.getDetail(), err, part, RSContentPtr);

                return (err);
            }


            /// <summary>
            /// Missing page sections add nothing. Present ones are unwrapped to their inner header
            /// and walked with the page row edge passed in.
            /// </summary>
            private static ValidationErrors validate(RSGridPageHeader hdOrNull, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr, RSIterEdge row)
            {
                if (hdOrNull == null)
                {
                    return (err);
                }
                else
                {
                    return (ReportSchemaValidatorFunc.validate(hdOrNull.getHeader(), err, part, elemPos, RSContentPtr, row));
                }
            }


            private static ValidationErrors validate(RSGridHeader hdOrNull, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr, RSIterEdge row)
            {
                if (hdOrNull == null)
                {
                    return (err);
                }
                else
                {
                    return (ReportSchemaValidatorFunc.validate(hdOrNull.getCells(), err, part, elemPos, RSContentPtr, row));
                }
            }

            /// <summary>
            /// Same path building as for grid columns. The row edge passed in decides which section
            /// the cell belongs to.
            /// </summary>
            private static ValidationErrors validate(RSCells cells, ValidationErrors err, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr, RSIterEdge row)
            {
                for (int i = 0; i < cells.size(); i++)
                {
                    RSContentPtr RSContentPtr2 = RSContentPtr.add(RSContentEdge.create(elemPos, RSContentElemEdge.mkGrid(i, row)));
                    err = ReportSchemaValidatorFunc.validate(cells.get(i), err, part, RSContentPtr2);
                }

                return (err);
            }

            /// <summary>
            /// This is where nested content re-enters validate(RSContent...). The path already
            /// contains every edge from the root, so errors deep in nested cells are fully located.
            /// </summary>
            private static ValidationErrors validate(RSCell cell, ValidationErrors err, ReportElemPtr part, RSContentPtr RSContentPtr)
            {
                err = ReportSchemaValidatorFunc.validate(cell.getContent(), err, part, RSContentPtr);

                return (err);
            }

            /// <summary>
            /// Checks every modifier in order. All their errors share the place given by the
            /// content block.
            /// </summary>
            private static ValidationErrors validate(RSContent content, RSContentModifierArray sels, ValidationErrors err, RSContentElemPtr place)
            {
                for (int i = 0; i < sels.size(); i++)
                {
                    err = ReportSchemaValidatorFunc.validate(content, sels.get(i), err, place);
                }

                return (err);
            }

            private static ValidationErrors validate(RSContent content, RSContentModifier modifier, ValidationErrors err, RSContentElemPtr place)
            {
                err = ReportSchemaValidatorFunc.validate(content, modifier.getSelection(), modifier.getTitle(), err, place);

                return (err);
            }

            /// <summary>
            /// Dispatches on the selection kind. An unknown kind throws instead of being reported
            /// as a validation error.
            /// </summary>
            private static ValidationErrors validate(RSContent content, RSCondSel sel, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (sel.isGrid())
                {
                    return (ReportSchemaValidatorFunc.validate(content, sel.asGrid(), title, err, place));
                }
                else if (sel.isGridCells())
                {
                    return (ReportSchemaValidatorFunc.validate(content, sel.asGridCells(), title, err, place));
                }
                else if (sel.isNormal())
                {
                    return (ReportSchemaValidatorFunc.validate(content, sel.asNormal(), title, err, place));
                }
                else if (sel.isTable())
                {
                    return (ReportSchemaValidatorFunc.validate(content, sel.asTable(), title, err, place));
                }
                else
                {
                    throw Err.errM(sel);
                }
            }

            /// <summary>
            /// A normal selection runs from a begin to an end element in this content. Example with
            /// 5 elements: begin 1 and end 4 pass; begin 3 and end 2, or end 5, add one error and
            /// stop.
            /// </summary>
            private static ValidationErrors validate(RSContent content, RSNormalCondSel sel, String title, ValidationErrors err, RSContentElemPtr place)
            {
                RSSelPtr begin = sel.getBegin();
                RSSelPtr end = sel.getEnd();

                if (begin.getPos() < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (begin.getPos() > end.getPos())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (end.getPos() >= content.getElems().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                // The in-element pointers of begin and end are checked separately, each against
                // its own element. One selection can therefore add two errors here.
                err = ReportSchemaValidatorFunc.validate(content.getElems().get(begin.getPos()), begin.getElemPtr(), title, err, place);

                err = ReportSchemaValidatorFunc.validate(content.getElems().get(end.getPos()), end.getElemPtr(), title, err, place);

                return (err);
            }

            /// <summary>
            /// Each pointer kind requires the element to be of the matching kind. Paragraph,
            /// table-row and grid-row pointers are checked further; page-break and chart pointers
            /// only need the kind to match. Falling through returns err unchanged.
            /// </summary>
            private static ValidationErrors validate(RSContentElem elem, RSSelElemPtr ptr, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (ptr.isPar())
                {
                    return (ReportSchemaValidatorFunc.validate(elem, ptr.asPar(), title, err, place));
                }
                else if (ptr.isTableRow())
                {
                    return (ReportSchemaValidatorFunc.validate(elem, ptr.asTableRow(), title, err, place));
                }
                else if (ptr.isGridRow())
                {
                    return (ReportSchemaValidatorFunc.validateGrid(elem, ptr.asGridRow(), title, err, place));
                }
                else if (ptr.isPageBr())
                {
                    if (!(ReportSchemaValidatorFunc.isPageBrCE(elem)))
                    {
                        return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                    }
                }
                else if (ptr.isChart())
                {
                    if (!(ReportSchemaValidatorFunc.isChartCE(elem)))
                    {
                        return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                    }
                }
                else
                {
                    throw Err.errM(ptr);
                }

                return (err);
            }

            /// <summary>
            /// A paragraph pointer into anything other than a paragraph is one selection error.
            /// </summary>
            private static ValidationErrors validate(RSContentElem elem, RSSelParPtr ptr, String title, ValidationErrors err, RSContentElemPtr place)
            {
                RSPar parOrNull = ReportSchemaValidatorFunc.tryGetPar(elem);
                if (parOrNull == null)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else
                {
                    err = ReportSchemaValidatorFunc.validate(parOrNull, ptr, title, err, place);

                    return (err);
                }
            }

            /// <summary>
            /// A pointer to the paragraph's end is always valid. Pointers to a text element or
            /// another element are checked for range and kind.
            /// </summary>
            private static ValidationErrors validate(RSPar par, RSSelParPtr ptr, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (ptr.isParEnd())
                {
                    return (err);
                }
                else if (ptr.isOtherElem())
                {
                    return (ReportSchemaValidatorFunc.validate(par, ptr.asOtherElem(), title, err, place));
                }
                else if (ptr.isTextElem())
                {
                    return (ReportSchemaValidatorFunc.validate(par, ptr.asTextElem(), title, err, place));
                }
                else
                {
                    throw Err.errM(ptr);
                }
            }

            /// <summary>
            /// A text pointer must name an existing paragraph element, that element must be text,
            /// and the character position must lie inside its string. Example: for "abc" the
            /// positions 0 to 2 pass and 3 fails. Empty text rejects every position.
            /// </summary>
            private static ValidationErrors validate(RSPar par, RSSelTextPtr ptr, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (ptr.getParElemPos() < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                else if (ptr.getParElemPos() >= par.getElems().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                String s = ReportSchemaValidatorFunc.tryGetText(par.getElems().get(ptr.getParElemPos()).getKind());
                if (s == null)
                {
                    // Pointing a text pointer at a non-text element, such as an image, is a
                    // selection error.
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (ptr.getCharPos() < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (ptr.getCharPos() >= s.Length)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else
                {
                    return (err);
                }

            }

            /// <summary>
            /// The opposite of the text case: the index must be in range and name a non-text
            /// element. Pointing at a text element adds an error.
            /// </summary>
            private static ValidationErrors validate(RSPar par, int ix, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (ix < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                if (ix >= par.getElems().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                String s = ReportSchemaValidatorFunc.tryGetText(par.getElems().get(ix).getKind());
                if (s != null)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                return (err);
            }

            /// <summary>
            /// A table-row pointer needs a table element and a row index within the table's rows.
            /// </summary>
            private static ValidationErrors validate(RSContentElem elem, int row, String title, ValidationErrors err, RSContentElemPtr place)
            {
                RSTable tableOrNull = ReportSchemaValidatorFunc.tryGetTable(elem);
                if (tableOrNull == null)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else
                {
                    err = ReportSchemaValidatorFunc.validate(tableOrNull, row, title, err, place);

                    return (err);
                }
            }

            /// <summary>
            /// A grid-row pointer needs a grid element, and the named row kind must exist in that
            /// grid.
            /// </summary>
            private static ValidationErrors validateGrid(RSContentElem elem, RSIterRow row, String title, ValidationErrors err, RSContentElemPtr place)
            {
                RSGrid gridOrNull = ReportSchemaValidatorFunc.tryGetGrid(elem);
                if (gridOrNull == null)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else
                {
                    err = ReportSchemaValidatorFunc.validate(gridOrNull, row, title, err, place);

                    return (err);
                }
            }


            /// <summary>
            /// The selection's position picks a content element, which must exist and be a table
            /// before the cell bounds are checked.
            /// </summary>
            private static ValidationErrors validate(RSContent content, RSTableCondSel sel, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (sel.getPos() < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                else if (sel.getPos() >= content.getElems().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                RSTable tableOrNull = ReportSchemaValidatorFunc.tryGetTable(content.getElems().get(sel.getPos()));
                if (tableOrNull == null)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else
                {
                    err = ReportSchemaValidatorFunc.validate(tableOrNull, sel.getBegin(), sel.getEnd(), title, err, place);

                    return (err);
                }
            }

            /// <summary>
            /// Only the begin's lower bounds and the end's upper bounds are compared. Example with
            /// 4 columns and 3 rows: an end at column 3 and row 2 passes, and an end at column 4
            /// fails. The first failing bound adds one error.
            /// </summary>
            private static ValidationErrors validate(RSTable table, RSTableSelPtr begin, RSTableSelPtr end, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (begin.getCol() < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (begin.getRow() < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (end.getCol() >= table.getCols().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (end.getRow() >= table.getRows().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                return (err);
            }


            /// <summary>
            /// The grid version of the table selection. The position must name a grid element
            /// before its columns and rows are checked.
            /// </summary>
            private static ValidationErrors validate(RSContent content, RSGridCondSel sel, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (sel.getPos() < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (sel.getPos() >= content.getElems().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                RSGrid gridOrNull = ReportSchemaValidatorFunc.tryGetGrid(content.getElems().get(sel.getPos()));
                if (gridOrNull == null)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else
                {
                    return (ReportSchemaValidatorFunc.validate(gridOrNull, sel.getBegin(), sel.getEnd(), title, err, place));
                }
            }

            /// <summary>
            /// Columns must satisfy 0 &lt;= begin &lt;= end &lt; column count. For example, with 3
            /// columns, begin 2 and end 1 fail. After that, the begin and end rows are each checked
            /// for existence and can add an error each.
            /// </summary>
            private static ValidationErrors validate(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (begin.getCol() < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (begin.getCol() > end.getCol())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }
                else if (end.getCol() >= grid.getColumns().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                err = ReportSchemaValidatorFunc.validate(grid, begin.getRow(), title, err, place);
                err = ReportSchemaValidatorFunc.validate(grid, end.getRow(), title, err, place);

                return (err);
            }

            /// <summary>
            /// Every grid has a detail row, so it always passes. The other four row kinds pass only
            /// if the grid has that optional section. An unknown row kind throws.
            /// </summary>
            private static ValidationErrors validate(RSGrid grid, RSIterRow row, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (row.isDetail())
                {
                }
                else if (row.isFooter())
                {
                    if (grid.tryGetNormalFooter() == null)
                    {
                        return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                    }
                }
                else if (row.isHeader())
                {
                    if (grid.tryGetNormalHeader() == null)
                    {
                        return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                    }
                }
                else if (row.isPageFooter())
                {
                    if (grid.tryGetPageFooter() == null)
                    {
                        return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                    }
                }
                else if (row.isPageHeader())
                {
                    if (grid.tryGetPageHeader() == null)
                    {
                        return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                    }
                }
                else
                {
                    throw Err.errM(row);
                }

                return (err);
            }

            /// <summary>
            /// Rows are checked against the table's row count only. Columns are not part of this
            /// pointer.
            /// </summary>
            private static ValidationErrors validate(RSTable table, int row, String title, ValidationErrors err, RSContentElemPtr place)
            {
                if (row < 0)
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                if (row >= table.getRows().size())
                {
                    return (ReportSchemaValidatorFunc.addCondSelErr(err, title, place));
                }

                return (err);
            }

            /// <summary>
            /// Builds the error location from the part, the current content path and the element's
            /// position, which is the same shape used by the grid, chart and paragraph helpers.
            /// </summary>
            private static ValidationErrors addTableErr(ValidationErrors errs, TableError err, ReportElemPtr part, int pos, RSContentPtr RSContentPtr)
            {
                errs = errs.add(ValidationError.create(RSContentElemPtr.create(RSReportContPtr.create(part, RSContentPtr), pos), ValidationErrorKind.createTable(err)));
                return (errs);
            }

            /// <summary>
            /// Paragraph errors record two positions: elemPos places the paragraph in its content,
            /// and pos is the element index inside the paragraph.
            /// </summary>
            private static ValidationErrors addParErr(ValidationErrors errs, int pos, genrap.reportschema.ParagraphErrorKind kind, ReportElemPtr part, int elemPos, RSContentPtr RSContentPtr)
            {
                errs = errs.add(ValidationError.create(RSContentElemPtr.create(RSReportContPtr.create(part, RSContentPtr), elemPos), ValidationErrorKind.createParagraph(ParagraphErrorDesc.create(pos, kind))));
                return (errs);
            }

            private static ValidationErrors addGridErr(ValidationErrors errs, GridError err, ReportElemPtr part, int pos, RSContentPtr RSContentPtr)
            {
                errs = errs.add(ValidationError.create(RSContentElemPtr.create(RSReportContPtr.create(part, RSContentPtr), pos), ValidationErrorKind.createGrid(err)));
                return (errs);

            }

            /// <summary>
            /// Unlike the other helpers, this one takes a ready-made location, the content block's
            /// position-0 pointer, and names the error by the modifier title.
            /// </summary>
            private static ValidationErrors addCondSelErr(ValidationErrors errs, String title, RSContentElemPtr place)
            {
                errs = errs.add(ValidationError.create(place, ValidationErrorKind.createCondSel(CondSelName.create(title))));
                return (errs);
            }

            private static ValidationErrors addChartErr(ValidationErrors errs, ChartError err, ReportElemPtr part, int pos, RSContentPtr RSContentPtr)
            {
                errs = errs.add(ValidationError.create(RSContentElemPtr.create(RSReportContPtr.create(part, RSContentPtr), pos), ValidationErrorKind.createChart(err)));
                return (errs);
            }

            /// <summary>
            /// LengthHelper.calcCm converts the length to centimetres, so the sign test works for
            /// any unit. Exactly zero counts as invalid.
            /// </summary>
            private static bool isNegativeOrZero(Length len)
            {
                double v = LengthHelper.calcCm(len);
                if (v <= 0.0)
                { return (true); }
                else
                { return (false); }
            }

            /// <summary>
            /// True only for a page break. The four other known kinds give false, and an
            /// unrecognised kind throws instead of returning false.
            /// </summary>
            private static bool isPageBrCE(RSContentElem elem)
            {
                if (elem.isPar())
                {
                    return (false);
                }
                else if (elem.isTable())
                {
                    return (false);
                }
                else if (elem.isGrid())
                {
                    return (false);
                }
                else if (elem.isPageBr())
                {
                    return (true);
                }
                else if (elem.isChart())
                {
                    return (false);
                }
                else
                {
                    throw Err.errM(elem);
                }
            }

            /// <summary>
            /// True only for a chart. The four other known kinds give false, and an unknown kind
            /// throws.
            /// </summary>
            private static bool isChartCE(RSContentElem elem)
            {
                if (elem.isPar())
                {
                    return (false);
                }
                else if (elem.isTable())
                {
                    return (false);
                }
                else if (elem.isGrid())
                {
                    return (false);
                }
                else if (elem.isPageBr())
                {
                    return (false);
                }
                else if (elem.isChart())
                {
                    return (true);
                }
                else
                {
                    throw Err.errM(elem);
                }
            }

            /// <summary>
            /// Returns the table, or null for any other known kind. Callers turn null into a
            /// selection error. Unknown kinds throw.
            /// </summary>
            private static RSTable tryGetTable(RSContentElem elem)
            {
                if (elem.isPar())
                {
                    return (null);
                }
                else if (elem.isTable())
                {
                    return (elem.asTable());
                }
                else if (elem.isGrid())
                {
                    return (null);
                }
                else if (elem.isPageBr())
                {
                    return (null);
                }
                else if (elem.isChart())
                {
                    return (null);
                }
                else
                {
                    throw Err.errM(elem);
                }
            }

            /// <summary>
            /// Returns the grid, or null for the four other known kinds, which callers report as a
            /// selection error.
            /// </summary>
            private static RSGrid tryGetGrid(RSContentElem elem)
            {
                if (elem.isPar())
                {
                    return (null);
                }
                else if (elem.isTable())
                {
                    return (null);
                }
                else if (elem.isGrid())
                {
                    return (elem.asGrid());
                }
                else if (elem.isPageBr())
                {
                    return (null);
                }
                else if (elem.isChart())
                {
                    return (null);
                }
                else
                {
                    throw Err.errM(elem);
                }
            }

            /// <summary>
            /// Only text elements give a string. The seven other known kinds give null, and an
            /// unknown kind throws. An empty string is still non-null, so callers can tell empty
            /// text from non-text elements.
            /// </summary>
            private static String tryGetText(RSParElemKind kind)
            {
                if (kind.isText())
                {
                    return (kind.asText());
                }
                else if (kind.isExpr())
                {
                    return (null);
                }
                else if (kind.isBr())
                {
                    return (null);
                }
                else if (kind.isHTab())
                {
                    return (null);
                }
                else if (kind.isNbsp())
                {
                    return (null);
                }
                else if (kind.isImage())
                {
                    return (null);
                }
                else if (kind.isAnchor())
                {
                    return (null);
                }
                else if (kind.isBarcode())
                {
                    return (null);
                }
                else
                {
                    throw Err.errM(kind);
                }
            }

            /// <summary>
            /// Returns the paragraph, or null for the other known kinds. An unknown kind throws.
            /// </summary>
            private static RSPar tryGetPar(RSContentElem elem)
            {
                if (elem.isPar())
                {
                    return (elem.asPar());
                }
                else if (elem.isTable())
                {
                    return (null);
                }
                else if (elem.isGrid())
                {
                    return (null);
                }
                else if (elem.isPageBr())
                {
                    return (null);
                }
                else if (elem.isChart())
                {
                    return (null);
                }
                else
                {
                    throw Err.errM(elem);
                }
            }
        }
    }
}
