/*
 * Splits one table cell, which may span several rows and columns, into a grid of rowNums by
 * colNums pieces. splitCell works out factors for each axis. updateSpans then widens every cell
 * that overlaps the split rows or columns, expandColsAndRows inserts covered cells, borders and
 * column entries, and span finally carves the enlarged cell into sub-cells with their borders. The
 * steps must run in this order, because span reads the target cell's spans as updateSpans left
 * them. Every put, insert and set result is reassigned, so each step hands its new table to the
 * next.
 */
using System;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.reportschema.document;
using genrap.reportschema.@base;


namespace genrap.manip.impl.structmanip
{
    
    public class TableSplit
    {
        /// <summary>
        /// Border used for line positions that fall inside a spanned area: no line style, zero
        /// width in points and a transparent color.
        /// </summary>
        public static readonly RSBorderLine COVERED_LINE = genrap.reportschema.@base.RSBorderLine.create(genrap.reportschema.@base.LineStyle.createNone(), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Color.createTransparent());
        
        /// <summary>
        /// Each axis is handled one of two ways: if the count is at least the span, the span must
        /// divide it and new lines are inserted; if the count is smaller, no lines are added and
        /// the span is cut into pieces. Example: a 1x1 cell split 2 by 3 gives rowChange 2,
        /// colChange 3 and ratios 0, while a cell with rowspan 4 split into 2 rows gives rowChange
        /// 0 and rowRatio 2.
        /// </summary>
        public static RSTable splitCell(RSTable table, int row, int col, int rowNums, int colNums)
        {
            RSTableRows rows = table.getRows();
            RSTableCell cellOpt = TableCellHelper.asCell(rows.get(row).getCells().get(col));
            RSCell cell = cellOpt.getCell();
            cell = cell.setContent(ContentHelper.createEmpty());
            int colspan = cellOpt.getColspan();
            int rowspan = cellOpt.getRowspan();
            // How many times each spanned row is multiplied, 0 when rowNums is below rowspan; the
            // check requires an exact multiple, so rowspan 2 cannot be split into 3.
            int rowChange = rowNums / rowspan;
            if (rowChange > 0)
            {
                ManipErrors.checkData(rowNums % rowspan == 0);
            }

            int colChange = colNums / colspan;
            if (colChange > 0)
            {
                ManipErrors.checkData(colNums % colspan == 0);
            }

            // Rows each piece spans when the count is below the span; integer division gives 0
            // when rowNums exceeds rowspan, and span later turns that into 1.
            int rowRatio = rowspan / rowNums;
            int colRatio = colspan / colNums;
            // Spans are widened before any insertion, while cell indexes still match the original
            // layout.
            table = updateSpans(table, row, col, rows, colspan, rowspan, rowChange, colChange);
            return expandColsAndRows(table, row, col, colspan, rowspan, colChange, rowChange, rowRatio, colRatio);
        }

        /// <summary>
        /// Arguments arrive by position from splitCell, so colRatio and rowRatio carry the
        /// multiplication factors and rowDiv and colDiv the piece sizes. A factor of 0 or 1 gives
        /// an insert count of at most zero, so the insert loops do nothing.
        /// </summary>
        private static RSTable expandColsAndRows(RSTable table, int row, int col, int colspan, int rowspan, int colRatio, int rowRatio, int rowDiv, int colDiv)
        {
            table = expandCols(table, col, colspan, colRatio - 1, false);
            table = expandColWidths(table, col, colspan, colRatio - 1);
            table = expandCols(table, row, rowspan, rowRatio - 1, true);
            table = span(table, row, col, rowDiv, colDiv);
            return table;
        }


        /// <summary>
        /// Visits every row when isCol is false and every column when it is true, inserting
        /// rowsToExpand positions after each index of [row, row + rowspan) into the cell list and
        /// its border lists.
        /// </summary>
        private static RSTable expandCols(RSTable table, int row, int rowspan, int rowsToExpand, bool isCol)
        {
            int n = isCol ? table.getCols().size() : table.getRows().size();
            for (int i = 0; i < n; i++)
            {
                RSTableCells cells = TableSpanHelper.getIxCol(table, i, isCol);
                RSBorderLines horiz = TableSpanHelper.getIxColBorders(table, i, true, isCol);
                RSBorderLines vertLeft = TableSpanHelper.getIxColBorders(table, i, false, isCol);
                // Only the last line also owns the closing border at index n, so that list is
                // fetched for i == n - 1 and null otherwise.
                RSBorderLines vertRight = i != n - 1 ? null : TableSpanHelper.getIxColBorders(table, i + 1, false, isCol);
                
                // expand cells
                cells = expandCells(row, rowspan, rowsToExpand, cells);

                // expand verts
                vertLeft = expandVertsLeft(row, rowspan, rowsToExpand, vertLeft);
                vertRight = tryExpandVertsRight(row, rowspan, rowsToExpand, vertRight);

                // expand horiz
                horiz = expandHorizes(row, rowspan, rowsToExpand, horiz);

                // put back
                table = TableSpanHelper.setIxCol(table, cells, i, isCol);
                table = TableSpanHelper.setIxColBorders(table, horiz, i, true, isCol);
                table = TableSpanHelper.setIxColBorders(table, vertLeft, i, false, isCol);

                // if it was the lastone, ie. last column of all
                if (vertRight != null)
                {
                    table = TableSpanHelper.setIxColBorders(table, vertRight, i + 1, false, isCol);
                }
            }
            return table;
        }

        /// <summary>
        /// Inserts from the highest index down, so earlier insertions do not shift positions still
        /// to be handled. Within a group every insert but the last is COVERED_LINE, and the last
        /// copies whatever line sits at j at that moment; with rowsToExpand 1 the line at j is
        /// duplicated.
        /// </summary>
        private static RSBorderLines expandHorizes(int row, int rowspan, int rowsToExpand, RSBorderLines horiz)
        {
            for (int j = row + rowspan; j > row; j--)
            {
                for (int ratioI = 0; ratioI < rowsToExpand; ratioI++)
                {
                    horiz = insertInHoriz(rowsToExpand, horiz, j, horiz.get(j), ratioI);
                }
            }
            return horiz;
        }

        /// <summary>
        /// Null means this is not the last line and is passed through unchanged.
        /// </summary>
        private static RSBorderLines tryExpandVertsRight(int row, int rowspan, int rowsToExpand, RSBorderLines vertRightOrNull)
        {
            if (vertRightOrNull == null)
            {
                return null;
            }
            for (int j = row + rowspan; j > row; j--)
            {
                for (int ratioI = 0; ratioI < rowsToExpand; ratioI++)
                {
                    vertRightOrNull = vertRightOrNull.insert(j, vertRightOrNull.get(j - 1));
                }
            }
            return vertRightOrNull;
        }


        /// <summary>
        /// Each new position copies the border at j - 1, the position it extends, so a widened span
        /// keeps its outer line.
        /// </summary>
        private static RSBorderLines expandVertsLeft(int row, int rowspan, int rowsToExpand, RSBorderLines vertLeft)
        {
            for (int j = row + rowspan; j > row; j--)
            {
                for (int ratioI = 0; ratioI < rowsToExpand; ratioI++)
                {
                    vertLeft = vertLeft.insert(j, vertLeft.get(j - 1));
                }
            }
            return vertLeft;
        }

        /// <summary>
        /// Covered placeholders fill the new positions; span overwrites those inside the split
        /// cell, and elsewhere they stay under the spans updateSpans widened.
        /// </summary>
        private static RSTableCells expandCells(int row, int rowspan, int rowsToExpand, RSTableCells cells)
        {
            for (int j = row + rowspan; j > row; j--)
            {
                for (int ratioI = 0; ratioI < rowsToExpand; ratioI++)
                {
                    // we must insert the cells before spanning, because this
                    // procedure expands the spanned cells and then splits them.
                    cells = cells.insert(j, RSTableCellOption.createCovered());
                }
            }
            return cells;
        }

        private static RSBorderLines insertInHoriz(int rowsToExpand, RSBorderLines horiz, int j, RSBorderLine horizLine, int ratioI)
        {
            RSBorderLines newHoriz;
            if (ratioI == rowsToExpand - 1)
            {
                newHoriz = horiz.insert(j, horizLine);
            }
            else
            {
                newHoriz = horiz.insert(j, COVERED_LINE);
            }

            return newHoriz;
        }

        /// <summary>
        /// The top-left cell keeps its content and takes the new spans, every other block anchor
        /// gets a copy with empty content, and all other positions become covered.
        /// </summary>
        private static RSTable span(RSTable table, int row, int col, int rowDiv, int colDiv)
        {
            RSTableCell cellOpt = TableCellHelper.asCell(table.getRows().get(row).getCells().get(col));
            // A zero size means the count exceeded the span; those lines were already multiplied,
            // so each piece is one line.
            if (rowDiv == 0)
            {
                rowDiv = 1;
            }

            if (colDiv == 0)
            {
                colDiv = 1;
            }

            RSTableCellOption newCell = RSTableCellOption.createTableCell(RSTableCell.create(colDiv, rowDiv, cellOpt.getCell().setContent(ContentHelper.createEmpty())));
            // Read after updateSpans, so these are the widened spans that the loop below walks.
            int colspan = cellOpt.getColspan();
            int rowspan = cellOpt.getRowspan();
            RSTableCellOption leftUp = RSTableCellOption.createTableCell(cellOpt.setColspan(colDiv).setRowspan(rowDiv));
            RSBorderLine upLine = table.getHorizBorders().get(row).get(col);
            RSBorderLine leftLine = table.getVertBorders().get(row).get(col);
            for (int i = row; i < row + rowspan; i++)
            {
                RSTableCells cells = TableSpanHelper.getIxRow(table, i);
                RSBorderLines horiz = TableSpanHelper.getIxColBorders(table, i, false, false);
                RSBorderLines vert = TableSpanHelper.getIxColBorders(table, i, true, false);
                cells = spanCells(row, col, rowDiv, colDiv, newCell, colspan, leftUp, i, cells);
                horiz = spanHorizes(row, col, rowDiv, colspan, upLine, i, horiz);
                vert = spanVerts(col, colDiv, colspan, leftLine, vert);
                table = TableSpanHelper.setIxRow(table, cells, i);
                table = TableSpanHelper.setIxColBorders(table, horiz, i, false, false);
                table = TableSpanHelper.setIxColBorders(table, vert, i, true, false);
            }
            return table;
        }

        /// <summary>
        /// A position anchors a block when its offsets from (row, col) are multiples of both rowDiv
        /// and colDiv; only offset (0, 0) receives leftUp.
        /// </summary>
        private static RSTableCells spanCells(int row, int col, int rowDiv, int colDiv, RSTableCellOption newCell, int colspan, RSTableCellOption leftUp, int i, RSTableCells cells)
        {
            for (int j = col; j < col + colspan; j++)
            {
                bool up = getUp(row, rowDiv, i);
                bool left = getUp(col, colDiv, j);
                if (left && up)
                {
                    if (i - row == 0 && j - col == 0)
                    {
                        cells = cells.put(j, leftUp);
                    }
                    else
                    {
                        cells = cells.put(j, newCell);
                    }
                }
                else
                {
                    cells = cells.put(j, RSTableCellOption.createCovered());
                }
            }
            return cells;
        }

        /// <summary>
        /// The leading edge of each block column gets leftLine and the positions between get
        /// COVERED_LINE, the same for every row.
        /// </summary>
        private static RSBorderLines spanVerts(int col, int colDiv, int colspan, RSBorderLine leftLine, RSBorderLines vert)
        {
            for (int j = col; j < col + colspan; j++)
            {
                bool left = getUp(col, colDiv, j);
                if (left)
                {
                    vert = vert.put(j, leftLine);
                }
                else
                {
                    vert = vert.put(j, COVERED_LINE);
                }
            }
            return vert;
        }

        private static RSBorderLines spanHorizes(int row, int col, int rowDiv, int colspan, RSBorderLine upLine, int i, RSBorderLines horiz)
        {
            for (int j = col; j < col + colspan; j++)
            {
                bool up = getUp(row, rowDiv, i);
                if (up)
                {
                    horiz = horiz.put(j, upLine);
                }
                else
                {
                    horiz = horiz.put(j, COVERED_LINE);
                }
            }
            return horiz;
        }

        /// <summary>
        /// True when i lies a multiple of rowDiv from row; used for both axes, e.g. row 2 and
        /// rowDiv 2 give true for 2, 4 and 6.
        /// </summary>
        private static bool getUp(int row, int rowDiv, int i)
        {
            return (i - row) % rowDiv == 0;
        }

        /// <summary>
        /// Inserts colsToExpand copies of each spanned column entry right after it, working from
        /// the last column down so that inserts do not move columns still to be copied.
        /// </summary>
        private static RSTable expandColWidths(RSTable table, int col, int colspan, int colsToExpand)
        {
            RSTableCols cols = table.getCols();
            for (int j = col + colspan; j > col; j--)
            {
                RSTableCol lastCol = cols.get(j - 1);
                for (int ratioJ = 0; ratioJ < colsToExpand; ratioJ++)
                {
                    cols = cols.insert(j, lastCol);
                }
            }
            return table.setCols(cols);
        }


        /// <summary>
        /// Widens every real cell whose span overlaps the split range; factors of 0 or 1 leave
        /// spans as they are. Covered cells are skipped, and any other kind throws
        /// inconsistentSchema.
        /// </summary>
        private static RSTable updateSpans(RSTable table, int row, int col, RSTableRows rows, int colspan, int rowspan, int rowRatio, int colRatio)
        {
            RSTableRows newRows = table.getRows();
            for (int i = 0; i < newRows.size(); i++)
            {
                RSTableRow rowI = newRows.get(i);
                RSTableCells cellsI = rowI.getCells();
                for (int j = 0; j < table.getCols().size(); j++)
                {
                    RSTableCellOption cellOpt = cellsI.get(j);
                    if (cellOpt.isTableCell())
                    {
                        RSTableCell cell = cellOpt.asTableCell();
                        
                        if (rowRatio > 1)
                        {
                            cell = cell.setRowspan(getNewSpan(i, cell.getRowspan(), row, rowspan, rowRatio));
                        }
                        
                        if (colRatio > 1)
                        {
                            cell = cell.setColspan(getNewSpan(j, cell.getColspan(), col, colspan, colRatio));
                        }
                        
                        cellOpt = RSTableCellOption.createTableCell(cell);
                    }
                    else
                    {
                        // nothing to change
                        if (cellOpt.isCovered())
                        {
                            continue;
                        }

                        throw ManipErrors.inconsistentSchema();
                    }
                    
                    cellsI = cellsI.put(j, cellOpt);
                }
                rowI = rowI.setCells(cellsI);
                newRows = newRows.put(i, rowI);
                table = table.setRows(newRows);
            }
            return table;
        }

        /// <summary>
        /// Each line in the overlap of [beg, beg + begSpan - 1] with the split range becomes ratio
        /// lines. Example: a cell on rows 1 to 3 with the split cell on row 2 and ratio 2 overlaps
        /// by 1, so its span grows from 3 to 4. The split cell itself becomes rowspan * ratio, and
        /// a cell with no overlap keeps its span.
        /// </summary>
        private static int getNewSpan(int beg, int begSpan, int splittedBeg, int splitedtSpan, int ratio)
        {
            int begI = Math.Max(beg, splittedBeg);
            int endI = Math.Min(beg + begSpan - 1, splittedBeg + splitedtSpan - 1);
            int newSpan;
            if (begI > endI)
            {
                newSpan = begSpan;
            }
            else
            {
                newSpan = begSpan + (endI - begI + 1) * (ratio - 1);
            }

            return newSpan;
        }
    }

}
