/*
 * Applies editing operations to one table held as immutable values. Each public operation replaces
 * the table with an updated copy and appends a ManipAction describing the edit to the accumulated
 * shape. Most operations also wrap the current mapper in a MapperCombinerCond with a condition
 * mapper for that edit. Callers run operations in sequence on one instance, then read the final
 * table, shape and mapper through the getters. Cutting rows, cutting columns and merging cells can
 * leave rows or columns that TableCoveredRows reports as covered; those are then removed as extra
 * cut actions and mappers, recorded after the main one.
 */
namespace genrap.manip.impl.structmanip
{
    using System;
    using genrap.manip.impl.helpers;
    using genrap.manip.impl.structmanip.intf;
    using genrap.manip.impl.structmanip.mappers;
    using genrap.manip.impl.types;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;

    public class TableManip
    {
        /// <summary>
        /// Position of the table within its context. It goes into every recorded action and
        /// condition mapper, and into the edge built when pasting content.
        /// </summary>
        private readonly int pos;
        private RSTable table;
        /// <summary>
        /// Chain of condition mappers, grown by wrapping the previous mapper, so earlier edits stay
        /// inside later ones.
        /// </summary>
        private CondSelMapper mapper;
        /// <summary>
        /// Actions recorded so far, in the order the operations ran.
        /// </summary>
        private ManipShape shape;
        /// <summary>
        /// Neighbouring content elements, passed only to row-cut mappers.
        /// </summary>
        private readonly RSContentElem before;
        private readonly RSContentElem after;
        private readonly RSReportContPtr context;

        public TableManip(CondSelMapper mapper, RSReportContPtr context, int pos, RSTable table, RSContentElem before, RSContentElem after)
        {
            this.mapper = mapper;
            shape = ManipShape.EMPTY;
            this.context = context;
            this.pos = pos;
            this.table = table;
            this.before = before;
            this.after = after;
        }

        public virtual CondSelMapper getMapper()
        {
            return this.mapper;
        }

        public virtual RSTable getResult()
        {
            return this.table;
        }

        public virtual int getPos()
        {
            return this.pos;
        }

        public virtual ManipShape getShape()
        {
            return this.shape;
        }

        /// <summary>
        /// Empties the content of each cell inside the inclusive rectangle ixCB..ixCE by
        /// ixRB..ixRE, keeping the cells themselves. Positions the selection helper does not count
        /// as inside the rectangle are skipped. The mapper is left unchanged and only a cut action
        /// is recorded.
        /// </summary>
        public virtual void cutCells(int ixCB, int ixRB, int ixCE, int ixRE)
        {
            var rows = table.getRows();
            for (var row = ixRB; row <= ixRE; row++)
            {
                var tableRow = rows.get(row);
                var cells = tableRow.getCells();
                for (var col = ixCB; col <= ixCE; col++)
                {
                    if (!SelectionHelper.inSelection(RSTableSelPtrs.create(RSTableSelPtr.create(ixRB, ixCB), RSTableSelPtr.create(ixRE, ixCE)), row, col, table))
                        continue;
                    var tableCellOption = cells.get(col);
                    var tableCell = TableCellHelper.asCell(tableCellOption);
                    var cell = tableCell.getCell();
                    cell = cell.setContent(createEmptyContent());
                    cells = cells.put(col, RSTableCellOption.createTableCell(tableCell.setCell(cell.setContent(createEmptyContent()))));
                }

                // Each row is rebuilt with its original height, so only cell contents change.
                rows = rows.put(row, RSTableRow.create(cells, tableRow.tryGetHeight()));
            }

            table = table.setRows(rows);
            shape = shape.add(ManipAction.create(context, ActionKind.createTableCellsCut(TableCellsCutAction.create(pos, ixCB, ixRB, ixCE, ixRE))));
        }

        /// <summary>
        /// The condition mapper and the action are built from the table before the cut. Then the
        /// rows are removed, and any columns left covered are cut as further actions.
        /// </summary>
        public virtual void cutRows(int ixRB, int ixRE)
        {
            var cond = new MapperTableRowsCutCond(context, pos, ixRB, ixRE, table, before, after);
            mapper = new MapperCombinerCond(mapper, cond);
            shape = shape.add(ManipAction.create(context, ActionKind.createTableRowsCut(TableRowsCutAction.create(pos, ixRB, ixRE, table))));
            table = cutRows(table, ixRB, ixRE);
            removeCoveredCols();
        }

        /// <summary>
        /// Removes rows ixRB..ixRE inclusive after splitting spans that cross the range boundaries.
        /// Each pass removes at ixRB, because the later rows shift down into that index.
        /// </summary>
        public static RSTable cutRows(RSTable table, int ixRB, int ixRE)
        {
            table = TableSpanSpliter.splitTwoColsAlongWithMerge(ixRB, ixRE, table, false);
            var hborders = table.getHorizBorders();
            var vborders = table.getVertBorders();
            var rows = table.getRows();
            var isLast = ixRE == rows.size() - 1;
            for (var _bi = ixRB; _bi <= ixRE; _bi++)
            {
                // Horizontal border lines number rows plus one. When the range reaches the last
                // row, the line below the range is dropped instead of the one above, so the
                // range's top line becomes the new bottom edge. For example, cutting rows 1..2 of
                // 3 turns lines [0,1,2,3] into [0,1], while cutting row 1 of 3 gives [0,2,3].
                if (isLast)
                    hborders = hborders.remove(ixRB + 1);
                else
                    hborders = hborders.remove(ixRB);

                // Vertical borders are held per row, so one entry goes with each removed row.
                vborders = vborders.remove(ixRB);
                rows = rows.remove(ixRB);
            }

            table = table.setRows(rows);
            table = table.setHorizBorders(hborders);
            table = table.setVertBorders(vborders);
            return table;
        }

        /// <summary>
        /// Indices are inclusive. The split takes exclusive ends, hence ixCE + 1, and the merge
        /// takes a width and height; for example, columns 1..3 and rows 0..1 give 3 by 2. The
        /// action records the table before the merge.
        /// </summary>
        public virtual void mergeCells(int ixCB, int ixCE, int ixRB, int ixRE)
        {
            shape = shape.add(ManipAction.create(context, ActionKind.createTableCellsMerge(TableCellsMergeAction.create(pos, ixCB, ixCE, ixRB, ixRE, table))));
            mapper = new MapperCombinerCond(mapper, new MapperTableCellsMergeCond(context, pos, ixCB, ixCE, ixRB, ixRE));
            table = TableSpanSpliter.splitRightAndDown(ixCB, ixCE + 1, ixRB, ixRE + 1, table);
            table = TableCellsMerge.mergeCells(pos, context, table, ixCB, ixCE + 1 - ixCB, ixRB, ixRE + 1 - ixRB);
            removeCoveredCols();
            removeCoveredRows();
        }

        /// <summary>
        /// The action records the table before the split. The mapper receives both the old and the
        /// split table, so it is built after the split.
        /// </summary>
        public virtual void splitCell(int ixRB, int ixCB, int rowNums, int colNums)
        {
            var old = table;
            shape = shape.add(ManipAction.create(context, ActionKind.mkTableCellSplit(pos, ixCB, ixRB, rowNums, colNums, old)));
            table = TableSplit.splitCell(old, ixRB, ixCB, rowNums, colNums);
            mapper = new MapperCombinerCond(mapper, new MapperTableCellSplitCond(context, pos, ixRB, ixCB, rowNums, colNums, old, table));
        }

        /// <summary>
        /// Wraps the mapper once per range, in array order, using row-cut or column-cut conditions.
        /// Only row cuts receive before and after.
        /// </summary>
        private static CondSelMapper addRowsMappers(TableRowsColsCutActionArray arr, bool rows, RSContentElem before, RSContentElem after, CondSelMapper mapper, RSReportContPtr context)
        {
            for (var i = 0; i < arr.size(); i++)
            {
                var act = arr.get(i);
                CondSelMapper condMapper;
                if (rows)
                {
                    condMapper = new MapperTableRowsCutCond(context, act.getPos(), act.getIxRB(), act.getIxRE(), act.getTable(), before, after);
                }
                else
                {
                    condMapper = new MapperTableColsCutCond(context, act.getPos(), act.getIxRB(), act.getIxRE(), act.getTable());
                }

                mapper = new MapperCombinerCond(mapper, condMapper);
            }

            return mapper;
        }

        /// <summary>
        /// Turns each range into a row-cut or column-cut action with the same pos, bounds and
        /// table.
        /// </summary>
        public static ManipShape getRows(TableRowsColsCutActionArray arr, bool rows, RSReportContPtr context)
        {
            var shape = ManipShape.EMPTY;
            for (var i = 0; i < arr.size(); i++)
            {
                var act = arr.get(i);
                shape = shape.add(ManipAction.create(context, convert(act, rows)));
            }

            return shape;
        }

        private static ActionKind convert(TableRowsCutAction act, bool rows)
        {
            if (rows)
                return ActionKind.mkTableRowsCut(act.getPos(), act.getIxRB(), act.getIxRE(), act.getTable());
            else
                return ActionKind.mkTableColsCut(act.getPos(), act.getIxRB(), act.getIxRE(), act.getTable());
        }

        /// <summary>
        /// Column counterpart of cutRows: the mapper and action use the uncut table, then rows left
        /// covered are removed.
        /// </summary>
        public virtual void cutCols(int ixCB, int ixCE)
        {
            var cond = new MapperTableColsCutCond(context, pos, ixCB, ixCE, table);
            mapper = new MapperCombinerCond(mapper, cond);
            shape = shape.add(ManipAction.create(context, ActionKind.createTableColsCut(TableColsCutAction.create(pos, ixCB, ixCE, table))));
            table = cutCols(table, ixCB, ixCE);
            removeCoveredRows();
        }

        /// <summary>
        /// Removes columns ixCB..ixCE inclusive from every row's cells and border lists, from the
        /// final horizontal border line and from the column list. Each removal is at ixCB, since
        /// later columns shift left.
        /// </summary>
        public static RSTable cutCols(RSTable table, int ixCB, int ixCE)
        {
            table = TableSpanSpliter.splitTwoColsAlongWithMerge(ixCB, ixCE, table, true);
            var colums = table.getCols();
            var isLast = ixCE == table.getCols().size() - 1;
            var horiz = table.getHorizBorders();
            var vert = table.getVertBorders();
            var rows = table.getRows();
            var size = table.getRows().size();
            for (var i = 0; i < size ; i++)
            {
                var tbHoriz = horiz.get(i);
                var tbVert = vert.get(i);
                var tableRow = rows.get(i);
                var cells = tableRow.getCells();
                for (var _bi = ixCB; _bi <= ixCE; _bi++)
                {
                    cells = cells.remove(ixCB);
                    tbHoriz = tbHoriz.remove(ixCB);
                    // Each row holds columns plus one vertical border entries. When the range ends
                    // at the last column, the right-hand entry is dropped instead of the left one,
                    // matching the row case in cutRows.
                    if (isLast)
                        tbVert = tbVert.remove(ixCB + 1);
                    else
                        tbVert = tbVert.remove(ixCB);
                }

                tableRow = tableRow.setCells(cells);
                rows = rows.put(i, tableRow);
                horiz = horiz.put(i, tbHoriz);
                vert = vert.put(i, tbVert);
            }

            // Horizontal borders hold one line per row plus a bottom line at index size, which the
            // row loop does not reach.
            var last = horiz.get(size);
            for (var _bi = ixCB; _bi <= ixCE; _bi++)
            {
                last = last.remove(ixCB);
                colums = colums.remove(ixCB);
            }

            horiz = horiz.put(size, last);
            table = table.setRows(rows);
            table = table.setHorizBorders(horiz);
            table = table.setVertBorders(vert);
            table = table.setCols(colums);
            return table;
        }

        /// <summary>
        /// Cut actions and mappers for covered rows are added while the table still contains those
        /// rows; only then are the rows removed.
        /// </summary>
        public virtual void removeCoveredRows()
        {
            var coveredRows = TableCoveredRows.getCoveredRows(table);
            addRowsCutMappers(coveredRows, true);
            table = TableCoveredRows.removeCoveredRows(table, coveredRows);
        }

        public virtual void removeCoveredCols()
        {
            var coveredRows = TableCoveredRows.getCoveredCols(table);
            addRowsCutMappers(coveredRows, false);
            table = TableCoveredRows.removeCoveredCols(table, coveredRows);
        }

        /// <summary>
        /// Ranges are computed from the current table and added to shape and mapper before the
        /// caller removes the covered lines, so the recorded actions carry the table that still
        /// holds them.
        /// </summary>
        private void addRowsCutMappers(BoolArray coveredRows, bool rows)
        {
            var arr = removeCoveredRows(coveredRows, pos, table);
            shape = shape.concat(getRows(arr, rows, context));
            mapper = addRowsMappers(arr, rows, before, after, mapper, context);
        }

        /// <summary>
        /// Groups covered entries into ranges, scanning from the end. Trailing false entries are
        /// dropped, the run of true entries before them becomes one inclusive range, and this
        /// repeats until the array is empty. For [F,T,T,F,T] it yields 4..4 and then 1..2, highest
        /// first. All ranges carry the same table.
        /// </summary>
        private static TableRowsColsCutActionArray removeCoveredRows(BoolArray covered, int pos, RSTable table)
        {
            var res = TableRowsColsCutActionArray.EMPTY;
            for (; covered.size() > 0;)
            {
                int end = covered.size() - 1;
                for (; end >= 0; end--)
                {
                    if (!covered.get(end))
                        covered = covered.remove(end);
                    else
                        break;
                }

                if (end == -1)
                    return res;

                var last = end;
                end = covered.size() - 1;
                for (; end >= 0; end--)
                {
                    if (covered.get(end))
                        covered = covered.remove(end);
                    else
                        break;
                }

                var start = end + 1;
                res = res.add(TableRowsCutAction.create(pos, start, last, table));
            }

            return res;
        }

        private static RSContent createEmptyContent()
        {
            return ContentHelper.createEmpty();
        }


        /// <summary>
        /// Grows the table when needed so that (row, col) exists. With 3 columns and col 4, addCols
        /// is 1 + 4 - 3 = 2; negative counts become 0.
        /// </summary>
        public virtual void tablePaste(int row, int col, RSContent content)
        {
            var addCols = 1 + col - table.getCols().size();
            if (addCols < 0)
                addCols = 0;
            var addRows = 1 + row - table.getRows().size();
            if (addRows < 0)
                addRows = 0;
            table = TableExpander.expandTable(table, addCols, addRows, table.getCols().size(), false);
            var rows = table.getRows();
            var tableRow = rows.get(row);
            var cells = tableRow.getCells();
            var tableCellOption = cells.get(col);
            var tableCell = TableCellHelper.asCell(tableCellOption);
            var cell = tableCell.getCell();
            // Content edits run through a ContentManip whose context is extended with an edge to
            // this cell.
            var edge = RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(row, col)));
            var manip = new ContentManip(cell.getContent(), ContextHelper.addEdge(context, edge));
            var cond = new MapperTablePasteCond(pos, col, addCols, row, 0, true, table);
            // The paste action is recorded first; the actions of the content insertion are
            // appended after it.
            shape = shape.add(ManipAction.create(context, ActionKind.createTablePaste(TablePasteAction.create(pos, col, col, row, row, true, table))));
            var size = content.getElems().size();
            // Element i goes to index i, so the pasted elements come first in the cell, in their
            // original order, ahead of the existing content.
            for (var i = 0; i < size; i++)
                manip.insertContentElem(content.getElems().get(i), i);
            cell = cell.setContent(manip.getResult());
            shape = shape.concat(manip.getShape());
            cells = cells.put(col, RSTableCellOption.createTableCell(tableCell.setCell(cell)));
            tableRow = tableRow.setCells(cells);
            rows = rows.put(row, tableRow);
            table = table.setRows(rows);
            mapper = new MapperCombinerCond(mapper, cond);
        }

        /// <summary>
        /// Pastes pasteTable with its top-left corner at (row, col); endCol and endRow are
        /// inclusive. With cross, only columns beyond the current width are added; otherwise the
        /// full paste width is added. For example, 4 columns and a 3-column paste at col 2 give
        /// addCols 1 with cross and 3 without. Rows are added only for overflow.
        /// </summary>
        public virtual void tablePaste(int row, int col, RSTable pasteTable, bool cross)
        {
            var addCols = 0;
            var endCol = col + pasteTable.getCols().size() - 1;
            var endRow = row + pasteTable.getRows().size() - 1;
            if (cross)
            {
                addCols = pasteTable.getCols().size() + col - table.getCols().size();
                if (addCols < 0)
                    addCols = 0;
            }
            else
                addCols = pasteTable.getCols().size();

            var addRows = pasteTable.getRows().size() + row - table.getRows().size();
            if (addRows < 0)
                addRows = 0;
            if (cross)
            {
                // Spans are split over the overlap of the paste area with the existing table,
                // clamped to its size, before the table grows.
                var ce = Math.Min(col + pasteTable.getCols().size(), table.getCols().size());
                var re = Math.Min(row + pasteTable.getRows().size(), table.getRows().size());
                table = TableSpanSpliter.splitRightAndDown(col, ce, row, re, table);
            }

            table = TableExpander.expandTable(table, addCols, addRows, col, cross);
            // Cells and borders of the paste table overwrite the destination starting at (row,
            // col).
            table = pasteRows(table, pasteTable.getRows(), row, col);
            table = table.setVertBorders(pasteBorders(table.getVertBorders(), pasteTable.getVertBorders(), row, col));
            table = table.setHorizBorders(pasteBorders(table.getHorizBorders(), pasteTable.getHorizBorders(), row, col));
            var cond = new MapperTablePasteCond(pos, col, addCols, row, addRows, cross, table);
            mapper = new MapperCombinerCond(mapper, cond);
            shape = shape.add(ManipAction.create(context, ActionKind.createTablePaste(TablePasteAction.create(pos, col, endCol, row, endRow, cross, table))));
        }

        /// <summary>
        /// Copies each source line i into destination line row + i, and each entry j into position
        /// col + j. Entries outside that area are left unchanged.
        /// </summary>
        private RSBorderLinesArray pasteBorders(RSBorderLinesArray destarray, RSBorderLinesArray srcarray, int row, int col)
        {
            var hori = row;
            for (var i = 0; i < srcarray.size(); i++)
            {
                var src = srcarray.get(i);
                var dest = destarray.get(hori);
                var hor = col;
                for (var j = 0; j < src.size(); j++)
                {
                    dest = dest.put(hor, src.get(j));
                    hor++;
                }

                destarray = destarray.put(hori, dest);
                hori++;
            }

            return destarray;
        }

        /// <summary>
        /// Overwrites destination cells the same way, row by row, keeping each destination row's
        /// other cells and properties.
        /// </summary>
        private RSTable pasteRows(RSTable ta, RSTableRows rows, int row, int col)
        {
            var destrows = ta.getRows();
            var hori = row;
            for (var i = 0; i < rows.size(); i++)
            {
                var tbrow = rows.get(i);
                var desttbrow = destrows.get(hori);
                var cells = tbrow.getCells();
                var destcells = desttbrow.getCells();
                var hor = col;
                for (var j = 0; j < cells.size(); j++)
                {
                    destcells = destcells.put(hor, cells.get(j));
                    hor++;
                }

                desttbrow = desttbrow.setCells(destcells);
                destrows = destrows.put(hori, desttbrow);
                hori++;
            }

            ta = ta.setRows(destrows);
            return ta;
        }
    }
}
