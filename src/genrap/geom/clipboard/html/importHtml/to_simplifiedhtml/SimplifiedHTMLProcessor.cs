/*
 * Normalizes the tables in a simplified HTML node so that every row has the same number of cells,
 * with each position of a row or column span holding its own cell.
 * setEqualNumberOfColumnsInEveryRow walks the node's elements, keeps text elements, drops tables
 * with no cells and rebuilds every other table in three passes. expandColAndRowSpans inserts
 * covered placeholder cells for span positions, addCellsIfNecessary pads short rows with uncovered
 * cells, and processCellContents runs the whole process again on each cell's content, so nested
 * tables are normalized too. Table parts are changed through setters and put calls whose results
 * are reassigned.
 */
namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
    using genrap.geom.clipboard.html.importHtml.types;
    using genrap.reportschema.@base;

    public class SimplifiedHTMLProcessor
    {
        /// <summary>
        /// Filler for grid positions that no source cell reaches; it has no style, empty content
        /// and a covered flag of false.
        /// </summary>
        private static readonly SimplifiedHTMLTableCell UNCOVERED_CELL =
            SimplifiedHTMLTableCell.create(null, SimplifiedHTMLNode.EMPTY, false);

        /// <summary>
        /// Placeholder for a position taken by another cell's colspan or rowspan; the same as
        /// UNCOVERED_CELL except that the covered flag is true.
        /// </summary>
        private static readonly SimplifiedHTMLTableCell COVERED_CELL =
            SimplifiedHTMLTableCell.create(null, SimplifiedHTMLNode.EMPTY, true);

        static public SimplifiedHTMLNode setEqualNumberOfColumnsInEveryRow(SimplifiedHTMLNode node)
        {
            SimplifiedHTMLNode result = SimplifiedHTMLNode.EMPTY;
            int i;
            for (i = 0; i < node.size(); i++)
            {
                var elem = node.get(i);
                SimplifiedHTMLElem resultElem = trySetEqualNumberOfColumnsInEveryRow(elem);
                if (resultElem != null)
                    result = result.add(resultElem);
            }
            return result;
        }

        private static SimplifiedHTMLElem trySetEqualNumberOfColumnsInEveryRow(SimplifiedHTMLElem elem)
        {
            SimplifiedHTMLElem result;
            // Tables with no cells come back as null, and the node-level caller drops them; any
            // element that is neither a table nor text throws.
            if (elem.isTable())
            {
                SimplifiedHTMLTable table = trySetEqualNumberOfColumnsInEveryRow(elem.asTable());
                if (table == null)
                    result = null;
                else
                    result = SimplifiedHTMLElem.createTable(table);
            }
            else if (elem.isText())
                result = elem;
            else
                throw ocean.common.Err.errM(elem);
            return result;
        }

        private static SimplifiedHTMLTable trySetEqualNumberOfColumnsInEveryRow(SimplifiedHTMLTable table)
        {
            SimplifiedHTMLTable result;
            if (isTableEmpty(table))
                result = null;
            else
            {
                // Spans must be expanded before padding, because the real row widths are only
                // known once the covered cells are inserted.
                table = expandColAndRowSpans(table);
                table = addCellsIfNecessary(table);
                table = processCellContents(table);
                result = table;
            }
            return result;
        }
        
        private static int getRowspan(SimplifiedHTMLTableCell c)
        {
            int result = getRowColSpan(c, true);
            return result;
        }

        private static int getColspan(SimplifiedHTMLTableCell c)
        {
            int result = getRowColSpan(c, false);
            return result;
        }

        /// <summary>
        /// Either span is 1 when the cell has no style or the style has no value for that span.
        /// </summary>
        private static int getRowColSpan(SimplifiedHTMLTableCell c, bool row)
        {
            SimplifiedHTMLTableCellStyle style = c.tryGetStyle();
            java.lang.Integer i;
            int result;
            if (style == null)
                result = 1;
            else
            {
                i = row ? style.tryGetRowspan() : style.tryGetColspan();
                if (i == null)
                    result = 1;
                else
                    result = i.intValue();
            }
            return result;
        }

        private static bool isTableEmpty(SimplifiedHTMLTable table)
        {
            var result = true;
            int i;
            // A table counts as empty when it has no rows or when every row has zero cells.
            if (table.getCells().size() == 0)
                result = true;
            else
            {
                for (i = 0; i < table.getCells().size(); i++)
                {
                    if (table.getCells().get(i).getCells().size() == 0)
                        continue;
                    result = false;
                    break;
                }
            }
            return result;
        }

        private static SimplifiedHTMLTable expandColAndRowSpans(SimplifiedHTMLTable table)
        {
            // arr holds, for each grid column, how many rows (the current one included) are still
            // taken by a rowspan; expandRow reads and sets it, and it is decremented after each
            // row.
            var arr = new VariableSizeIntArray();
            int rowIx;
            for (rowIx = 0; rowIx < table.getCells().size(); rowIx++)
            {
                var row = table.getCells().get(rowIx);
                row = row.setCells(expandRow(arr, row.getCells()));
                table = table.setCells(table.getCells().put(rowIx, row));
                // Trace: a first-row cell with rowspan 2 sets its column to 2, and the decrement
                // here makes it 1. The next row then gets a covered cell inserted at that column,
                // and its own cells shift right.
                arr.decGreaterThanZeros();
                // Rows inserted here make getCells() longer, so the loop also visits them and
                // fills them with covered and uncovered cells.
                table = addEmptyRowIfNeccessary(table, arr, rowIx);    
            }
            return table;
        }

        private static SimplifiedHTMLTable addEmptyRowIfNeccessary(SimplifiedHTMLTable table, VariableSizeIntArray arr, int rowIx)
        {
            // An empty row is inserted after rowIx when getMin() reports a count above zero, or
            // when this is the last row and getMax() does. This way a rowspan larger than the
            // number of remaining rows still gets rows to cover.
            if (arr.getMin() > 0 || (rowIx == table.getCells().size() - 1 && arr.getMax() > 0))
            {
                table = table.setCells(table.getCells().insert(rowIx + 1, SimplifiedHTMLTableRow.create(SimplifiedHTMLTableCells.EMPTY, null)));
            }
            return table;
        }

        /// <summary>
        /// Walks the source cells and the column counters together, so i is a grid column and not a
        /// source index. A free column (counter 0) takes the next source cell and records its
        /// rowspan for it and for the colspan - 1 covered cells inserted after it. A taken column
        /// gets a covered cell inserted in front, which moves the source cell to i + 1. For
        /// example, colspan 3 at column 0 yields the cell plus covered cells at columns 1 and 2.
        /// </summary>
        private static SimplifiedHTMLTableCells expandRow(VariableSizeIntArray arr, SimplifiedHTMLTableCells row)
        {
            int i;
            for (i = 0; i < row.size(); i++)
            {
                if (arr.get(i) == 0)
                {
                    var cell = row.get(i);
                    int cols = getColspan(cell);
                    int rows = getRowspan(cell);
                    arr.put(i, rows);
                    int j;
                    for (j = 0; j < cols - 1; j++)
                    {
                        i++;
                        row = row.insert(i, COVERED_CELL);
                        arr.put(i, rows);
                    }
                }
                else
                    row = row.insert(i, COVERED_CELL);
            }

            // Columns that are known from earlier rows but lie past this row's last cell are
            // filled: covered where a span still reaches them, uncovered otherwise.
            for (; i < arr.size(); i++)
            {
                if (arr.get(i) == 0)
                    row = row.add(UNCOVERED_CELL);
                else
                    row = row.add(COVERED_CELL);
            }
            return row;
        }

        /// <summary>
        /// Clears the width in one cell's style and writes the changed cell, row and row list back
        /// up to the table; a cell with no style leaves the table as it is.
        /// </summary>
        private static SimplifiedHTMLTable removeWidthFromCell(SimplifiedHTMLTable table, int r, int c)
        {
            var rows = table.getCells();
            var cells = rows.get(r).getCells();
            var cell = cells.get(c);
            var style = cell.tryGetStyle();
            if (style == null)
                return table;
            style = style.setWidth(null);
            cell = cell.setStyle(style);
            cells = cells.put(c, cell);
            rows = rows.put(r, rows.get(r).setCells(cells));
            table = table.setCells(rows);
            return table;
        }

        private static int getMaxRowWidth(SimplifiedHTMLTable table)
        {
            int result = 0;
            var rows = table.getCells();
            int i;
            for (i = 0; i < rows.size(); i++)
                if (rows.get(i).getCells().size() > result)
                    result = rows.get(i).getCells().size();
            return result;
        }

        private static SimplifiedHTMLTable addCellsIfNecessary(SimplifiedHTMLTable table)
        {
            // Pads every row with uncovered cells up to the widest row; for example, rows of 3, 1
            // and 2 cells all end up with 3.
            int nCols = findMaxRowSize(table);
            var rows = SimplifiedHTMLTableRows.EMPTY;
            int i;
            for (i = 0; i < table.getCells().size(); i++)
            {
                SimplifiedHTMLTableRow row = table.getCells().get(i);
                SimplifiedHTMLTableCells cells = row.getCells();
                int j;
                for (j = cells.size(); j < nCols; j++)
                    cells = cells.add(UNCOVERED_CELL);
                rows = rows.add(row.setCells(cells));
            }
            return table.setCells(rows);
        }

        private static SimplifiedHTMLTable processCellContents(SimplifiedHTMLTable table)
        {
            // Rows are rebuilt with each row's style kept, along with the table's style and column
            // groups; only the cell contents change.
            var rows = SimplifiedHTMLTableRows.EMPTY;
            int i;
            for (i = 0; i < table.getCells().size(); i++)
            {
                var cells = SimplifiedHTMLTableCells.EMPTY;
                int j;
                for (j = 0; j < table.getCells().get(i).getCells().size(); j++)
                {
                    var cell = table.getCells().get(i).getCells().get(j);
                    var newCell = setEqualNumberOfColumnsInEveryRow(cell);
                    cells = cells.add(newCell);
                }
                rows = rows.add(SimplifiedHTMLTableRow.create(cells, table.getCells().get(i).tryGetStyle()));
            }
            return SimplifiedHTMLTable.create(table.getStyle(), table.getColGroups(), rows);
        }

        private static SimplifiedHTMLTableCell setEqualNumberOfColumnsInEveryRow(SimplifiedHTMLTableCell tableCell)
        {
            // The content goes through the node overload, so a table nested in a cell gets the
            // same treatment; null content stays null, and the style and covered flag are kept.
            var node = tableCell.tryGetContent();
            if(node != null)
                node = setEqualNumberOfColumnsInEveryRow(node);
            return SimplifiedHTMLTableCell.create(tableCell.tryGetStyle(), node, tableCell.getCovered());
        }

        private static int findMaxRowSize(SimplifiedHTMLTable table)
        {
            int result = 0;
            int i;
            for (i = 0; i < table.getCells().size(); i++)
            {
                int n = table.getCells().get(i).getCells().size();
                if (result < n)
                    result = n;
            }
            return result;
        }
    }
}
