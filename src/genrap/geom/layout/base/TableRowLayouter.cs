/*
 * Lays out one step of a table row on the current page and turns the result into the next layout
 * command. tryDoLayoutRow is the entry point. It reads the command's pointer and step, shrinks the
 * available height by what is already used, and calls tryLayoutRow. tryLayoutRow dispatches on the
 * step to the cell layouter, either for a normal row or for the spanned cells left over. nextRow,
 * tryGoToMissingCells and end then build the follow-up command, moving between row steps,
 * missing-span steps and an end step. Back in tryDoLayoutRow the row height is derived, and cells
 * are vertically aligned, positioned and given backgrounds. When a row was added, its height is
 * appended to the cell-height list carried by the commands.
 */
using System;
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.layout.types;
using genrap.geom.layout.typeset;
using genrap.geom.rdom.intf;
using genrap.geom.layout;
using genrap.geom.data.formating;
using genrap.reportschema;
using genrap.geom.arrays.types;
using genrap.geom.layout.helpers;

namespace genrap.geom.layout.@base
{
    public class TableRowLayouter
    {
        /// <summary>
        /// Dispatches on the step kind. A row step that fails returns null only when it is the
        /// step's first row; otherwise the pending spans are finished next. An end step returns
        /// null, and tryDoLayoutRow passes that on as nothing left to lay out.
        /// </summary>
        private static SingleTCellRgns tryLayoutRow(RDOM.TableNode node, LayDim layDim, TableSelAccessor sel, TableRowLinePtr start, TableLayoutCmdStep step, LongList cellWidths, CellHeights heights, long upperLineH, TableRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, BoolList colsVisible, BoolList rowsVisible)
        {
            SingleTCellRgns ret;
            if (step.isLayoutingRow())
            {
                LayoutingRowArg arg0 = step.asLayoutingRow();
                SingleSpannedTCellRgnArrayAndCellPtrs maybeRow = TableRowCellsLayouter.tryLayoutNormalRow(node, layDim, sel, start, cellWidths, heights, upperLineH, breakToFitOrNull, elemLayouter, showHidden, colsVisible, rowsVisible);
                if (maybeRow == null)
                {
                    ret = tryGoToMissingCells(start, arg0, heights);
                }
                else
                {
                    ret = nextRow(node, start, breakToFitOrNull, maybeRow, heights);
                }
            }
            else if (step.isLayoutingMissingSpans())
            {
                bool beginRow = step.asLayoutingMissingSpans().getBeginRow();
                if (beginRow)
                {
                    // At the start of a row's missing-span pass the available height is reduced to
                    // zero, so the leftover spans are laid out with no remaining height on this
                    // page.
                    layDim = layDim.decH(layDim.getH());
                }
                SingleSpannedTCellRgnArrayAndCellPtrs row = TableRowCellsLayouter.layoutMissingSpans(node, layDim, sel, start, cellWidths, heights, upperLineH, breakToFitOrNull, elemLayouter, showHidden, colsVisible, rowsVisible, beginRow);
                ret = end(node, start, heights, row);
            }
            else if (step.isEnd())
            {
                ret = null;
            }
            else
            {
                throw Err.errM(step);
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 for a hidden row and the row's set height when it fits the remaining height. A
        /// row that is too tall is clamped to the remaining height on an empty page and gives null
        /// otherwise. Example: a set height of 120 with 80 left gives 80 on an empty page and null
        /// on any other page.
        /// </summary>
        private static java.lang.Long tryGetPrefferedHeightOrNullIfTooBig(RDOM.TableNode node, LayDim layDim, TableRowLinePtr start, BoolList rowsVisible)
        {
            java.lang.Long pref;
            if (rowsVisible.get(start.getRow()))
            {
                long asInLay = getPrefferedHeight(node, start.getRow());
                if (asInLay > layDim.getH())
                {
                    if (layDim.isEmptyPage())
                    {
                        pref = new java.lang.Long(layDim.getH());
                    }
                    else
                    {
                        pref = null;
                    }
                }
                else
                {
                    pref = new java.lang.Long(asInLay);
                }
            }
            else
            {
                pref = new java.lang.Long(0);
            }
            return pref;
        }

        /// <summary>
        /// Handles a normal row that does not fit. For the step's first row, null tells the caller
        /// nothing fits here. Otherwise no cells are produced, and the next command starts a
        /// missing-span pass at the same pointer with beginRow true.
        /// </summary>
        private static SingleTCellRgns tryGoToMissingCells(TableRowLinePtr start, LayoutingRowArg arg, CellHeights heights)
        {
            bool first = arg.getFirst();
            if (first)
            {
                return null;
            }
            else
            {
                TableLayoutCmd next = TableLayoutCmd.create(TableRowItemPos.createPos(start), heights, TableLayoutCmdStep.mkLayoutingMissingSpans(true));
                return SingleTCellRgns.create(SingleTCellRgnArray.EMPTY, next, false, false);
            }
        }

        /// <summary>
        /// Finishes a missing-span pass. The pointer takes the cell-line pointers returned by the
        /// span layout, and the next command is an end step, so the following call returns null.
        /// The row is not added to the cell heights.
        /// </summary>
        private static SingleTCellRgns end(RDOM.TableNode node, TableRowLinePtr end, CellHeights heights, SingleSpannedTCellRgnArrayAndCellPtrs missingSpans)
        {
            end = end.setCellLines(missingSpans.getPtrs());
            TableLayoutCmd next = TableLayoutCmd.create(TableRowItemPos.createPos(end), heights, TableLayoutCmdStep.createEnd());
            return SingleTCellRgns.create(missingSpans.getCells(), next, false, false);
        }

		/// <summary>
		/// The addRow flag passed here is true, and it is the only place in this class where it is,
		/// so tryDoLayoutRow appends the row height to the cell heights only for a laid-out normal
		/// row.
		/// </summary>
		private static SingleTCellRgns nextRow(RDOM.TableNode node, TableRowLinePtr start, TableRowItemPos breakToFitOrNull, SingleSpannedTCellRgnArrayAndCellPtrs row, CellHeights heights)
		{
            SingleTCellRgns ret = SingleTCellRgns.create(row.getCells(), next(start, node, row, breakToFitOrNull, heights), false, true);
			return ret;
		}

        /// <summary>
        /// Layout moves on to the next row only when every cell of this row ended, the row was not
        /// the last one, no cell asked for a new page, and the row is not the one just before the
        /// break-to-fit row. In every other case the next command is a missing-span pass with
        /// beginRow false, at the position from createTableBreak.
        /// </summary>
        private static TableLayoutCmd next(TableRowLinePtr start, RDOM.TableNode node, SingleSpannedTCellRgnArrayAndCellPtrs row, TableRowItemPos breakToFitOrNull, CellHeights cellHeights)
        {
            int rowIx = start.getRow();
            bool isNextFromNewPage = TableRowLayouter.isNextFromNewPage(row.getCells());
            int numRows = node.getNumRows();
            if (!isWholeRowLayouted(row.getCells()) || rowIx == numRows - 1 || isNextFromNewPage || lastPageBreakRow(start, breakToFitOrNull))
            {
                TableRowItemPos nextItem = createTableBreak(node, row, rowIx, numRows, start);
                return TableLayoutCmd.create(nextItem, cellHeights, TableLayoutCmdStep.mkLayoutingMissingSpans(false));
            }
            else
            {
                TableRowLinePtr nextPtr = TableRowLineHelper.mkBeforeNextRow(start, node);
                return TableLayoutCmd.create(TableRowItemPos.createPos(nextPtr), cellHeights, TableLayoutCmdStep.mkLayoutingRow(false));
            }
        }

        /// <summary>
        /// A fully laid-out row breaks after itself: at the last row the position becomes the last
        /// marker, otherwise it is the pointer before the next row. A partly laid-out row keeps its
        /// row index with the cell pointers returned by the layout, so the cut cells resume where
        /// they stopped.
        /// </summary>
        private static TableRowItemPos createTableBreak(RDOM.TableNode node, SingleSpannedTCellRgnArrayAndCellPtrs row, int rowIx, int numRows, TableRowLinePtr start)
        {
            TableRowItemPos ret;
            if (isWholeRowLayouted(row.getCells()))
            {
                if (rowIx == numRows - 1)
                {
                    ret = TableRowItemPos.createLast();
                }
                else
                {
                    start = TableRowLineHelper.mkBeforeNextRow(start, node);
                    ret = TableRowItemPos.createPos(start);
                }
            }
            else
            {
                ret = TableRowItemPos.createPos(TableRowLinePtr.create(start.getRow(), row.getPtrs()));
            }
            return ret;
        }

        private static bool isNextFromNewPage(SingleTCellRgnArray row)
        {
            for (int i = 0, size = row.size(); i < size; i++)
            {
                if (row.get(i).getNextFromNewPage())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when the break-to-fit pointer sits at the beginning of a row and the current
        /// row is the one directly before it. Example: a break at the start of row 5 matches
        /// current row 4. A null break or a last-position break never matches.
        /// </summary>
        private static bool lastPageBreakRow(TableRowLinePtr ptr, TableRowItemPos breakToFitOrNull)
        {
            if (breakToFitOrNull == null)
            {
                return false;
            }
            else if (breakToFitOrNull.isPos())
            {
                TableRowLinePtr breakToFit = breakToFitOrNull.asPos();
                bool isBegin = TableRowLinePtrHelper.isBegin(breakToFit);
                return isBegin && ptr.getRow() == breakToFit.getRow() - 1;
            }
            else if (breakToFitOrNull.isLast())
            {
                return false;
            }
            else
            {
                throw Err.errM(breakToFitOrNull);
            }
        }

        /// <summary>
        /// A cell whose next option is a line still has lines to place, and none means the cell
        /// ended. Any other option kind raises an error. An empty row counts as whole.
        /// </summary>
        private static bool isWholeRowLayouted(SingleTCellRgnArray row)
        {
            for (int i = 0; i < row.size(); i++)
            {
                RSLinePtrOption next = row.get(i).getNext();
                if (next.isLine())
                {
                    return false;
                }
                else if (next.isNone())
                {
                    continue;
                }
                else
                {
                    throw GeomErr.err();
                }
            }
            return true;

        }

        /// <returns>null when the row doesn't fit or there is nothing left to layout</returns>
        public static SingleTCellRgnsAndHeight tryDoLayoutRow(
                TableLayoutCmd start,
                LongList cellWidths,
                BoolList colsVisible,
                BoolList rowsVisible,
                LongList cellX,
                bool showHidden,
                TableRowItemPos breakToFitOrNull,
                LayDim layDim,
                RDOM.TableNode node,
                ElemLayouter elemLayouter,
                TableSelAccessor sel,
                bool addBorderThickness, long curH)
        {
            TableRowItemPos ptr = start.getPtr();
            if (ptr.isPos())
            {
                TableRowLinePtr posStart = ptr.asPos();
                int rowIx = posStart.getRow();
                TableRowNode row = TableRowNode.createRow(node, rowIx);

                // The upper border counts only when the caller asks for it. Its thickness is that
                // of the thickest non-none line among the row's upper borders.
                long upperLineH = 0L;
                if (addBorderThickness)
                {
                    upperLineH = calcUpperLineH(row);
                }
                // curH is the height already used, so the cells see only the height that remains
                // below it.
                layDim = layDim.decH(curH);

                java.lang.Long prefferedOrNull = tryGetPrefferedHeightOrNullIfTooBig(node, layDim, posStart, rowsVisible);
                // A row too tall for a non-empty page gets zero height to lay out in.
                // prefferedOrNull stays null, so calcRowH then relies on the cell heights alone.
                if (prefferedOrNull == null)
                {
                    layDim = layDim.decH(layDim.getH());
                }
                SingleTCellRgns layouterRow = tryLayoutRow(node, layDim, sel, posStart, start.getStep(), cellWidths, start.getCellHeights(), upperLineH, breakToFitOrNull, elemLayouter, showHidden, colsVisible, rowsVisible);
                if (layouterRow == null)
                {
                    return null;
                }
                else
                {
                    // This list is read from the next command before this row's height is
                    // appended; the addRow branch below builds the updated list from it.
                    CellHeights heightsSoFar = layouterRow.getNextCmd().getCellHeights();

                    TableLayoutCmdStep step = start.getStep();
                    if (step.isLayoutingRow())
                    {
                    }
                    else if (step.isLayoutingMissingSpans())
                    {
                        // For a missing-span pass whose beginRow flag is false, the row index
                        // moves one forward; row steps and end steps keep it unchanged.
                        if (!step.asLayoutingMissingSpans().getBeginRow())
                        {
                            rowIx++;
                        }
                    }
                    else if (step.isEnd())
                    {
                    }
                    else
                    {
                        throw Err.errM(step);
                    }

                    // Alignment runs before positioning because updateCellsPos stretches short
                    // cells to the row height, after which no gap would be left to align within.
                    long rowH = calcRowH(layouterRow.getCells(), prefferedOrNull);
                    layouterRow = layouterRow.setCells(alignCells(node.getRS().getRows(), layouterRow.getCells(), posStart, heightsSoFar, rowIx, rowH));
                    layouterRow = layouterRow.setCells(updateCellsPos(layouterRow.getCells(), rowH, heightsSoFar, cellX, curH, rowIx));
                    // Missing-span results and empty no-fit results leave the heights list
                    // unchanged.
                    if (layouterRow.getAddRow())
                    {
                        layouterRow = layouterRow.setNextCmd(layouterRow.getNextCmd().setCellHeights(heightsSoFar.add(rowH)));
                    }

                    // Backgrounds are recomputed last so they cover each cell's final width and
                    // height.
                    layouterRow = layouterRow.setCells(updateBackgrounds(layouterRow.getCells()));

                    return SingleTCellRgnsAndHeight.create(layouterRow, rowH);
                }
            }
            else if (ptr.isLast())
            {
                return null;
            }
            else
            {
                throw Err.errM(ptr);
            }
        }

        /// <summary>
        /// Rebuilds each cell's background for a rectangle at 0,0 with the cell's own width and
        /// height, keeping the cell order.
        /// </summary>
        private static SingleTCellRgnArray updateBackgrounds(SingleTCellRgnArray cells)
        {
            SingleTCellRgnArray ret = SingleTCellRgnArray.EMPTY;
            for (int i = 0; i < cells.size(); i++)
            {
                SingleTCellRgn cell = cells.get(i);
                TCellRgn rgn = cells.get(i).getCell();
                GeomBackgroundStyle bg = BackgroundsLayouterHelper.updateBackground(rgn.getBgStyle(), 0, 0, rgn.getW(), rgn.getH());
                ret = ret.add(cell.setCell(rgn.setBgStyle(bg)));
            }
            return ret;
        }

        /// <summary>
        /// Gives the row's set height in logical pixels, or 0 when the row has none.
        /// </summary>
        private static long getPrefferedHeight(RDOM.TableNode node, int rowIx)
        {
            TableRowNode row = TableRowNode.createRow(node, rowIx);
            RSRowHeight height = row.tryGetRowHeight();
            long ret;
            if (height == null)
            {
                ret = 0;
            }
            else
            {
                Length length = height.getHeight();
                ret = LengthHelper.calcLogPx(length);
            }
            return ret;
        }

        /// <summary>
        /// Gives the largest thickness among the lines in logical pixels. Lines with style none
        /// count as 0, and an empty list gives 0. An unknown line style raises an error.
        /// </summary>
        private static long getMaxThickness(RSBorderLines lines)
        {
            long thickness = 0;
            for (int i = 0; i < lines.size(); i++)
            {
                RSBorderLine line = lines.get(i);
                LineStyle lineStyle = line.getLineStyle();

                long th;
                if (lineStyle.isNone())
                {
                    th = 0;
                }
                else if (lineStyle.isDashed() || lineStyle.isDotdash() || lineStyle.isDotted() || lineStyle.isSolid())
                {
                    th = LengthHelper.calcLogPx(line.getThickness());
                }
                else
                {
                    throw Err.err();
                }
                thickness = java.lang.Math.max(th, thickness);
            }
            return thickness;
        }

        private static long calcUpperLineH(TableRowNode row)
        {
			RSBorderLines upperLines = row.getUpperBorders();
            return getMaxThickness(upperLines);
        }

        /// <summary>
        /// For each cell, H minus its last height is the part spanned in earlier rows, and a cell
        /// shorter than that part plus rowH is stretched, with the extra added to its last height.
        /// Example: heights [30,10], H 40 and rowH 25 give an earlier part of 30, a new H of 55 and
        /// a last height of 25. Y is curH minus the earlier part, and X comes from cellX by column.
        /// </summary>
        private static SingleTCellRgnArray updateCellsPos(SingleTCellRgnArray row, long rowH, CellHeights cellHeights, LongList cellX, long curH, int rowPos)
        {
            int cellArray = 0;
            for (int i = 0, size = row.size(); i < size; i++)
            {
                SingleTCellRgn singleRgn = row.get(cellArray);
                TCellRgn rgn = singleRgn.getCell();
                long lastRowH = rgn.getH() - lastHeight(rgn.getRowsHeights());
                long newH = rowH + lastRowH;
                if (rgn.getH() < newH)
                {
                    rgn = rgn.setRowsHeights(setLastHeight(rgn.getRowsHeights(), lastHeight(rgn.getRowsHeights()) + newH - rgn.getH()));
                    rgn = rgn.setH(rowH + lastRowH);
                }

                rgn = rgn.setY(curH - lastRowH).setX(cellX.get(rgn.getCol()));

                singleRgn = singleRgn.setCell(rgn);

                row = row.put(cellArray, singleRgn);
                cellArray++;
            }
            return row;
        }

        /// <summary>
        /// Replaces the final entry of the heights list, so the list needs at least one entry.
        /// </summary>
        private static RowsHeights setLastHeight(RowsHeights rowsHeights, long l)
        {
			Heights heights = rowsHeights.getHeights();
            heights = heights.put(heights.size() - 1, l);
            return rowsHeights.setHeights(heights);
        }

		/// <summary>
		/// Example: last heights 20 and 35 with a preferred height of 30 give 35; with a preferred
		/// height of 50 they give 50.
		/// </summary>
		private static long calcRowH(SingleTCellRgnArray rowCells, java.lang.Long prefferedOrNull)
		{
			long rowH = 0;
            for (int i = 0; i < rowCells.size(); i++)
            {
                SingleTCellRgn cell = rowCells.get(i);
                long lastRowH = lastHeight(cell.getCell().getRowsHeights());
                rowH = java.lang.Math.max(rowH, lastRowH);
            }
            if (prefferedOrNull != null)
            {
                rowH = java.lang.Math.max(rowH, prefferedOrNull.longValue());
            }
			return rowH;
		}

		/// <summary>
		/// The cell's height in the current row is the final entry of its per-row heights.
		/// </summary>
		private static long lastHeight(RowsHeights rowsHeights)
		{
			Heights heights = rowsHeights.getHeights();
			long lastRowH = heights.get(heights.size() - 1);
			return lastRowH;
		}

        /// <summary>
        /// Only content is moved down, by ry. An empty continuation has nothing to move, and other
        /// content kinds raise an error.
        /// </summary>
        private static TCellRgn movePosition(TCellRgn rgn, long ry)
        {
            CellRgnContent content = rgn.getContent();
            TCellRgn ret;
            if (content.isContent())
            {
                ContentRgn cont = content.asContent();
                cont = cont.setY(cont.getY() + ry);
                ret = rgn.setContent(CellRgnContent.createContent(cont));
            }
            else if (content.isEmptyContinuation())
            {
                ret = rgn;
            }
            else
            {
                throw GeomErr.err();
            }
            return ret;
        }

        /// <summary>
        /// maxH is the height the cell should fill. Middle alignment shifts by half the gap,
        /// truncated, and bottom alignment by the whole gap. Example: maxH 50 and cell H 31 give a
        /// shift of 9 for middle and 19 for bottom.
        /// </summary>
        private static TCellRgn vertAlignCell(RSVAlign align, long maxH, TCellRgn rgn)
        {
            TCellRgn ret;
            if (align.isTop())
            {
                ret = rgn;
            }
            else if (align.isMiddle())
            {
                long ry = (maxH - rgn.getH()) / 2;
                ret = movePosition(rgn, ry);
            }
            else if (align.isBottom())
            {
                long ry = (maxH - rgn.getH());
                ret = movePosition(rgn, ry);
            }
            else
            {
                throw GeomErr.err();
            }
            return ret;
        }

		/// <summary>
		/// Only rows laid out from their beginning are aligned, and continuations come back
		/// unchanged. Cells whose next option is a line are skipped. Each finished cell is aligned
		/// within maxH plus its earlier-row part, which is its full spanned height. Covered or
		/// unknown schema cells raise an error.
		/// </summary>
		private static SingleTCellRgnArray alignCells(RSTableRows rows, SingleTCellRgnArray laytCells, TableRowLinePtr cellsStart, CellHeights heights, int rowPos, long maxH)
		{	
            bool isBegin = TableRowLinePtrHelper.isBegin(cellsStart);
            if (!isBegin)
            {
                return laytCells;
            }

            for (int cellIt = 0; cellIt < laytCells.size(); cellIt++)
            {
                SingleTCellRgn cell = laytCells.get(cellIt);
                RSLinePtrOption next = cell.getNext();
                if (next.isLine())
                {
                    continue;
                }
                else if (next.isNone())
                {
                    int row = cell.getCell().getRow();
                    int col = cell.getCell().getCol();
                    RSTableCellOption rsCell = rows.get(row).getCells().get(col);
                    if (rsCell.isTableCell())
                    {
                        TCellRgn newRgn = vertAlignCell(rsCell.asTableCell().getCell().getVAlign(),
                            maxH + cell.getCell().getH() - lastHeight(cell.getCell().getRowsHeights()), cell.getCell());
                        laytCells = laytCells.put(cellIt, cell.setCell(newRgn));
                    }
                    else if (rsCell.isCovered())
                    {
                        throw GeomErr.err();
                    }
                    else
                    {
                        throw GeomErr.errM(rsCell);
                    }
                }
                else
                {
                    throw GeomErr.err();
                }
            }

            return laytCells;
        }
    }
}
