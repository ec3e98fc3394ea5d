/*
 * Converts a report table into a spreadsheet conversion grid and handles cells that span several
 * table rows. The static entry point builds an instance that holds the data context, selection
 * accessor and text metrics, then walks the table one row at a time. Each row's cells become
 * positioned span-cells that carry their style. Cells that reach past the current row wait in a
 * pending list. When a row closes, each of them is split: the part that fits the row's height in
 * discrete rows is emitted now, and the remainder is carried forward. A cell spanning several
 * columns is written as the cell followed by empty filler cells with the same style, and the
 * column schema is updated from every emitted row.
 */
namespace genrap.geom.converter.xls {
    public class XlsTableConverter {
        private readonly genrap.geom.data.DataContext dataContext;
        private readonly genrap.geom.data.formating.TableSelAccessor curSelAcc;
        private readonly genrap.geom.common.TextMetrics tm;
        /// <summary>
        /// Entry point. Each call builds a new converter, so one conversion's state never reaches
        /// another.
        /// </summary>
        public static genrap.convertschema.ConvertGrid RSTableXLSWalker(genrap.reportschema.document.RSTable table, genrap.geom.data.formating.TableSelAccessor curSelAcc, genrap.geom.data.DataContext dataContext, genrap.geom.common.TextMetrics tm) {
            XlsTableConverter converter = new XlsTableConverter(dataContext, curSelAcc, tm);
            return converter.convert(table);
        }
        private XlsTableConverter(genrap.geom.data.DataContext dataContext, genrap.geom.data.formating.TableSelAccessor curSelAcc, genrap.geom.common.TextMetrics tm) {
            this.dataContext = dataContext;
            this.curSelAcc = curSelAcc;
            this.tm = tm;
        }
        private genrap.convertschema.ConvertGrid convert(genrap.reportschema.document.RSTable table) {
            XlsTableConverter converter = this;
            // The schema starts with one empty entry per table column and is widened as rows are
            // added.
            genrap.convertschema.ColSchema colSchema = XlsHelper.createEmptyColSchema(table.getCols().size());
            genrap.convertschema.ConvertGridRowArray rows = genrap.convertschema.ConvertGridRowArray.EMPTY;
            genrap.convertschema.ConvertGridSRow pending = genrap.convertschema.ConvertGridSRow.EMPTY;
            // The table background is resolved once and becomes the fallback for cells whose own
            // colour is transparent.
            genrap.reportschema.@base.Color tableColor = genrap.geom.converter.helper.BackgroundStyleHelper.getColorFromBackgroundStyle(table.getBackgroundStyle());
            genrap.convertschema.ConvertColor tableCnvColor = XlsHelper.convertColor(tableColor);
            int rowIdx;
            genrap.convertschema.ConvertGridSRow current, merged;
            int discreteRows;
            genrap.convertschema.ConvertGridRow gridRow;
            for (rowIdx = 0; rowIdx < table.getRows().size(); rowIdx++) {
                current = converter.convert2(table.getRows().@get(rowIdx), table.getHorizBorders(), table.getVertBorders(), rowIdx, pending, tableCnvColor);
                // Both lists are ordered by column, so the merged list stays ordered and later
                // cuts and extraction keep cells left to right.
                merged = merge(pending, current);
                // Only cells whose last row is this one decide the row's height.
                current = cutMissing(merged, rowIdx, false);
                // The height is the tallest ending cell. If cell A ends here with 3 discrete rows
                // and cell B with 1, the row gets 3.
                discreteRows = getDiscreteRowsNo(current);
                pending = cutMissing(merged, rowIdx, true);
                // Cells still spanning downward give up the part that fits into these rows. With a
                // 5-row inner grid and a height of 3, three rows go here.
                current = merge(current, cutDiscreteRowsNo(pending, discreteRows, true));
                // The remainder stays pending with its content shrunk. In that example, two rows
                // are left for later table rows.
                pending = cutDiscreteRowsNo(pending, discreteRows, false);
                gridRow = genrap.convertschema.ConvertGridRow.create(extract(current), discreteRows);
                colSchema = XlsHelper.updateColSchema(colSchema, gridRow);
                rows = rows.@add(gridRow);
            }
            // Every span must end by the last table row. Any content still pending here would
            // never be emitted.
            ocean.common.Err.ensure(pending.size() == 0);
            return genrap.convertschema.ConvertGrid.create(rows, colSchema);
        }
        /// <summary>
        /// Flattens span-cells into plain cells in column order, so each column index gets exactly
        /// one cell.
        /// </summary>
        private static genrap.convertschema.ConvertCellArray extract(genrap.convertschema.ConvertGridSRow row) {
            genrap.convertschema.ConvertCellArray cells = genrap.convertschema.ConvertCellArray.EMPTY;
            int idx;
            genrap.convertschema.ConvertGridSCell cell;
            int spanIdx;
            for (idx = 0; idx < row.size(); idx++) {
                cell = row.@get(idx);
                cells = cells.@add(cell.getCell());
                // Colspan 1 adds nothing. Colspan 3 adds two empty paragraph cells with the same
                // style, so background and borders continue across the span.
                for (spanIdx = 0; spanIdx < cell.getColspan() - 1; spanIdx++) {
                    cells = cells.@add(genrap.convertschema.ConvertCell.create(genrap.convertschema.ConvertCellContent.mkPar("", ""), cell.getCell().tryGetStyle()));
                }
            }
            return cells;
        }
        /// <summary>
        /// Applies the cell-level cut to each span-cell in turn. Row, column and span values are
        /// left unchanged.
        /// </summary>
        private static genrap.convertschema.ConvertGridSRow cutDiscreteRowsNo(genrap.convertschema.ConvertGridSRow row, int rowNo, bool cut) {
            genrap.convertschema.ConvertGridSRow result = genrap.convertschema.ConvertGridSRow.EMPTY;
            int idx;
            for (idx = 0; idx < row.size(); idx++) {
                result = result.@add(cutDiscreteRowsNo(row.@get(idx), rowNo, cut));
            }
            return result;
        }
        private static genrap.convertschema.ConvertGridSCell cutDiscreteRowsNo(genrap.convertschema.ConvertGridSCell cell, int rowNo, bool cut) {
            return cell.setCell(cutDiscreteRowsNo(cell.getCell(), rowNo, cut));
        }
        /// <summary>
        /// With missing true, keeps cells that continue past rowNo; with missing false, keeps those
        /// ending exactly at rowNo. A cell at row 1 with rowspan 3 has lastRow 3, so it is pending
        /// at rowNo 2 and ends at rowNo 3.
        /// </summary>
        private static genrap.convertschema.ConvertGridSRow cutMissing(genrap.convertschema.ConvertGridSRow row, int rowNo, bool missing) {
            genrap.convertschema.ConvertGridSRow result = genrap.convertschema.ConvertGridSRow.EMPTY;
            int idx;
            genrap.convertschema.ConvertGridSCell cell;
            int lastRow;
            for (idx = 0; idx < row.size(); idx++) {
                cell = row.@get(idx);
                lastRow = cell.getRow() + cell.getRowspan() - 1;
                if (missing && lastRow > rowNo || !missing && lastRow == rowNo) {
                    result = result.@add(cell);
                }
            }
            return result;
        }
        /// <summary>
        /// A standard two-way merge by column. Both inputs must already be sorted by column.
        /// </summary>
        private static genrap.convertschema.ConvertGridSRow merge(genrap.convertschema.ConvertGridSRow first, genrap.convertschema.ConvertGridSRow second) {
            genrap.convertschema.ConvertGridSRow result = genrap.convertschema.ConvertGridSRow.EMPTY;
            int firstIdx = 0;
            int secondIdx = 0;
            genrap.convertschema.ConvertGridSCell firstCell, secondCell;
            while (firstIdx < first.size() && secondIdx < second.size()) {
                firstCell = first.@get(firstIdx);
                secondCell = second.@get(secondIdx);
                // On equal columns the cell from second is taken first.
                if (firstCell.getCol() < secondCell.getCol()) {
                    firstIdx++;
                    result = result.@add(firstCell);
                } else {
                    secondIdx++;
                    result = result.@add(secondCell);
                }
            }
            for (; firstIdx < first.size(); firstIdx++) {
                result = result.@add(first.@get(firstIdx));
            }
            for (; secondIdx < second.size(); secondIdx++) {
                result = result.@add(second.@get(secondIdx));
            }
            return result;
        }
        /// <summary>
        /// Builds the span-cells that start in this table row.
        /// </summary>
        private genrap.convertschema.ConvertGridSRow convert2(genrap.reportschema.document.RSTableRow row, genrap.reportschema.document.RSBorderLinesArray horizBorders, genrap.reportschema.document.RSBorderLinesArray vertBorders, int rowNum, genrap.convertschema.ConvertGridSRow missing, genrap.convertschema.ConvertColor cnvClr) {
            XlsTableConverter converter = this;
            genrap.convertschema.ConvertGridSRow result = genrap.convertschema.ConvertGridSRow.EMPTY;
            int cellIdx;
            genrap.reportschema.document.RSTableCellOption option;
            genrap.convertschema.ConvertGridSCell gridCell;
            for (cellIdx = 0; cellIdx < row.getCells().size(); cellIdx++) {
                option = row.getCells().@get(cellIdx);
                if (option.isTableCell()) {
                    // The column index is the position in the row's cell list, covered slots
                    // included, so indices line up with table columns.
                    gridCell = converter.getCell(option.asTableCell(), horizBorders, vertBorders, rowNum, cellIdx, cnvClr);
                    result = result.@add(gridCell);
                } else {
                    // A covered slot belongs to a span that started in an earlier row or column,
                    // so it produces no cell. Any other kind of option throws.
                    if (option.isCovered()) {
                        continue;
                    }
                    throw ocean.common.Err.errM((object)option);
                }
            }
            return result;
        }
        /// <summary>
        /// Resolves the cell's style (border, background, font, alignment) and wraps the converted
        /// content with its position and spans.
        /// </summary>
        private genrap.convertschema.ConvertGridSCell getCell(genrap.reportschema.document.RSTableCell cell, genrap.reportschema.document.RSBorderLinesArray horizBorders, genrap.reportschema.document.RSBorderLinesArray vertBorders, int rowNum, int colNum, genrap.convertschema.ConvertColor tableClr) {
            XlsTableConverter converter = this;
            genrap.convertschema.ConvertCellBorder border = XlsHelper.createCellBorder(horizBorders, vertBorders, rowNum, colNum);
            genrap.geom.data.formating.ContentSelAccessor contentAcc = curSelAcc.getContentAccessor(rowNum, colNum);
            // Background from data-driven formatting takes precedence over the cell's static
            // background style.
            genrap.reportschema.@base.Color bgColor = dataContext.tryFormatBgColor(contentAcc.getParentModifiers(), contentAcc.getSelValues());
            if ((object)bgColor == null) {
                bgColor = genrap.geom.converter.helper.BackgroundStyleHelper.getColorFromBackgroundStyle(cell.getCell().getBackgroundStyle());
            }
            genrap.convertschema.ConvertColor cnvColor = XlsHelper.convertColor(bgColor);
            // A transparent cell shows the table colour. Any other value that is not a colour is
            // rejected.
            if (cnvColor.isTransparent()) {
                cnvColor = tableClr;
            } else if (!cnvColor.isColor()) {
                throw ocean.common.Err.errM((object)cnvColor);
            }
            genrap.convertschema.ConvertFont font = XlsHelper.tryConvertFont(cell.getCell().getContent());
            genrap.convertschema.ConvertAlignment alignment = XlsHelper.convertAlignment(cell.getCell().getContent());
            genrap.convertschema.ConvertCell cnvCell = converter.RSTableCellXLSWalker(cell.getCell());
            // The assembled style is set on the converted content here, after content conversion.
            cnvCell = cnvCell.setStyle(genrap.convertschema.ConvertCellStyle.create(alignment, cnvColor, font, border));
            return genrap.convertschema.ConvertGridSCell.create(cnvCell, rowNum, colNum, cell.getRowspan(), cell.getColspan());
        }
        private genrap.convertschema.ConvertCell RSTableCellXLSWalker(genrap.reportschema.document.RSCell cell) {
            return XlsContentConverter.convertRSContentToConvertCell(cell.getContent(), dataContext, tm);
        }
        /// <summary>
        /// A paragraph cannot be split. It stays with the cut part when at least one row fits, and
        /// goes to the remainder when none fit. The other side gets an empty paragraph, so a
        /// paragraph ends up in exactly one part.
        /// </summary>
        private static genrap.convertschema.ConvertCell cutDiscreteRowsNo(genrap.convertschema.ConvertCell cell, int discreteRowsNo, bool cut) {
            genrap.convertschema.ConvertCellStyle style = cell.tryGetStyle();
            genrap.convertschema.ConvertCellContent content = cell.getContent();
            genrap.convertschema.ConvertCell result;
            if (content.isPar()) {
                if (cut && discreteRowsNo > 0) {
                    result = cell;
                } else if (!cut && discreteRowsNo == 0) {
                    result = cell;
                } else {
                    result = cell.setContent(genrap.convertschema.ConvertCellContent.mkPar("", ""));
                }
            } else if (content.isGrid()) {
                // Grid content is split row by row, and the cell's style is carried over.
                result = cutDiscreteRowsNo(content.asGrid(), discreteRowsNo, style, cut);
            } else {
                throw ocean.common.Err.errM((object)content);
            }
            return result;
        }
        /// <summary>
        /// With cut true, returns the inner rows that fit in discreteRowsNo; with cut false,
        /// returns the rest. Rows fit while their running total stays within the limit. The row
        /// that crosses it is split once: its cells are cut at the rows that still fit, and the new
        /// row is sized to those rows when cut and to the overflow otherwise.
        /// </summary>
        private static genrap.convertschema.ConvertCell cutDiscreteRowsNo(genrap.convertschema.ConvertGrid grid, int discreteRowsNo, genrap.convertschema.ConvertCellStyle styleOrNull, bool cut) {
            // The result keeps the inner grid's column schema, so both parts have the same column
            // layout.
            genrap.convertschema.ConvertGrid result = genrap.convertschema.ConvertGrid.create(genrap.convertschema.ConvertGridRowArray.EMPTY, grid.getColSchema());
            int rowsSoFar = 0;
            bool splitDone = false;
            int rowIdx;
            genrap.convertschema.ConvertGridRow gridRow;
            genrap.convertschema.ConvertCellArray cells;
            int remaining, fits, cellIdx;
            genrap.convertschema.ConvertCell innerCell;
            for (rowIdx = 0; rowIdx < grid.getRows().size(); rowIdx++) {
                gridRow = grid.getRows().@get(rowIdx);
                rowsSoFar += gridRow.getDiscreteRowsNo();
                if (discreteRowsNo >= rowsSoFar) {
                    if (cut) {
                        result = result.setRows(result.getRows().@add(gridRow));
                    }
                } else if (!splitDone) {
                    cells = genrap.convertschema.ConvertCellArray.EMPTY;
                    // Example: inner heights 2, 3, 1 with a limit of 4. Row 0 fits (total 2). Row
                    // 1 pushes the total to 5, so remaining is 1 and fits is 2.
                    remaining = rowsSoFar - discreteRowsNo;
                    fits = gridRow.getDiscreteRowsNo() - remaining;
                    for (cellIdx = 0; cellIdx < gridRow.getCells().size(); cellIdx++) {
                        innerCell = gridRow.getCells().@get(cellIdx);
                        // Inner cells are cut recursively at the same boundary, so nested grids
                        // split consistently.
                        cells = cells.@add(cutDiscreteRowsNo(innerCell, fits, cut));
                    }
                    // Continuing the example, the cut part gets heights 2 and 2 (4 in total), and
                    // the rest gets 1 and then row 2's 1.
                    result = result.setRows(result.getRows().@add(genrap.convertschema.ConvertGridRow.create(cells, cut ? fits : remaining)));
                    splitDone = true;
                } else if (!cut) {
                    // After the split, all later rows belong only to the remainder.
                    result = result.setRows(result.getRows().@add(gridRow));
                }
            }
            return genrap.convertschema.ConvertCell.create(genrap.convertschema.ConvertCellContent.createGrid(result), styleOrNull);
        }
        /// <summary>
        /// Height of a row in discrete rows: the largest total among its cells, or 0 for an empty
        /// row.
        /// </summary>
        private static int getDiscreteRowsNo(genrap.convertschema.ConvertGridSRow row) {
            int max = 0;
            int idx;
            genrap.convertschema.ConvertGridSCell cell;
            for (idx = 0; idx < row.size(); idx++) {
                cell = row.@get(idx);
                max = System.Math.Max(max, XlsHelper.getTotalDiscreteRows(cell.getCell()));
            }
            int total = max;
            return total;
        }
    }
}
