/*
 * Splits merged table cells along grid lines so that a rectangle, or one column or row line, no
 * longer cuts through a span, and shrinks a span lying across a column range. Each pass reads one
 * row or column through TableSpanHelper, edits it and writes it back. A MutableInt carried between
 * passes holds how many more lines the last spanning cell covers, so the lines it covers are
 * skipped. A bool picks whether colspans or rowspans are read and written.
 */
using genrap.manip.impl.err;
using genrap.manip.intf;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using genrap.manip.impl;
using ocean.common;
namespace genrap.manip.impl.helpers
{
	public class TableSpanSpliter
	{
		private static readonly RSTableCellOption COVERED = genrap.reportschema.document.RSTableCellOption.createCovered();

		/// <summary>
		/// With twoCols true each row is processed using colspans, with false each column using
		/// rowspans; ixCE is inclusive, so the second cut lies just after it.
		/// </summary>
		public static RSTable splitTwoColsAlongWithMerge(int ixCB, int ixCE, RSTable table, bool twoCols)
		{
			int cols = getColsSize(table, !twoCols);
			// begin and end count down the lines still covered by the span last found at each cut;
			// at zero the next line is examined afresh.
			MutableInt begin = new MutableInt(0); // begin is always inclusive
			MutableInt end = new MutableInt(0);

			for (int i = 0; i < cols; i++)
			{
				RSTableCells cells = TableSpanHelper.getIxCol(table, i, !twoCols);
				cells = splitTwoColsAlongWithMerge(ixCB, ixCE + 1, begin, end, cells, twoCols);
				table = TableSpanHelper.setIxCol(table, cells, i, !twoCols);
			}
			return table;
		}
		
		private static RSTableCells splitTwoColsAlongWithMerge(int begin, int afterLast, MutableInt b, MutableInt e, RSTableCells tc, bool col)
		{
			int left = - 1;
			int left2 = - 1;
			bool singleRow = true;
			
			// Cut at afterLast only when it lies inside the line and no span found earlier still
			// covers this line; the content moves to the right part.
			if (e.get() == 0)
			{
				// begin is always inclusive
				if (afterLast < tc.size())
				{
					int jl = TableSpanHelper.findLeft(afterLast, tc);
					e.set(TableSpanHelper.getRowspan(col, TableCellHelper.asCell(tc.get(jl))));
					tc = split(afterLast, tc, jl, col, false);
					left2 = jl;
				}
				else
				{
					singleRow = false;
				}
			}
			if (b.get() == 0)
			{
				// p == (0) at beginning of column
				int jl = TableSpanHelper.findLeft(begin, tc);
				b.set(TableSpanHelper.getRowspan(col, TableCellHelper.asCell(tc.get(jl))));
				tc = split(begin, tc, jl, col, true);
				left = jl;
			}
			else
			{
				singleRow = false;
			}
			
			// Merge only when one cell covered both cuts and started before begin. Example: a cell
			// at 0 with colspan 5, begin 1, afterLast 3: cutting at 3 gives span 3 (emptied) at 0
			// and span 2 (with content) at 3, cutting at 1 gives 1 at 0 and 2 at 1, and merging
			// yields 1+2+2-(3-1)=3 at 0 carrying the content.
			if (singleRow && left == left2 && left < begin)
			{
				tc = merge(tc, begin, afterLast, left, col);
			}
			
			b.set(b.get() - 1);
			e.set(e.get() - 1);
			
			return tc;
		}
		
		/// <summary>
		/// Rebuilds one cell at left whose span is the three parts' total minus the width of
		/// [begin, afterLast), reusing the content-bearing part from afterLast; both cut slots
		/// become covered.
		/// </summary>
		private static RSTableCells merge(RSTableCells tc, int begin, int afterLast, int left, bool colspans)
		{
			int span = TableSpanHelper.getColspan(colspans, TableCellHelper.asCell(tc.get(left))) + TableSpanHelper.getColspan(colspans, TableCellHelper.asCell(tc.get(begin))) + TableSpanHelper.getColspan(colspans, TableCellHelper.asCell(tc.get(afterLast))) - (afterLast - begin);
			
			tc = tc.put(left, RSTableCellOption.createTableCell(TableSpanHelper.setColspan(colspans, TableCellHelper.asCell(tc.get(afterLast)), span)));
			tc = tc.put(afterLast, COVERED);
			tc = tc.put(begin, COVERED);
			return tc;
		}
		
		/// <summary>
		/// The covering cell keeps coveredCol - coveringCol and a cell starting at coveredCol gets
		/// the remainder; e.g. colspan 4 at 1 cut at 3 gives 2 and 2. jumpContentToLeft picks which
		/// part keeps the content; the other gets empty content.
		/// </summary>
		private static RSTableCells split(int coveredCol, RSTableCells tc, int coveringCol, bool colspans, bool jumpContentToLeft)
		{
			if (coveredCol == coveringCol)
			{
				//nothing to split
				return tc;
			}
			
			RSTableCell coveringCell = TableCellHelper.asCell(tc.get(coveringCol));
			
			RSTableCell lowOne = TableSpanHelper.setColspan(colspans, coveringCell, coveredCol - coveringCol);
			RSTableCell highOne = TableSpanHelper.setColspan(colspans, coveringCell, TableSpanHelper.getColspan(colspans, coveringCell) - (coveredCol - coveringCol));
			
			RSCell emptyContent = coveringCell.getCell().setContent(ContentHelper.createEmpty());
			
			tc = tc.put(coveringCol, RSTableCellOption.createTableCell(!jumpContentToLeft?lowOne.setCell(emptyContent):lowOne));
			tc = tc.put(coveredCol, RSTableCellOption.createTableCell(!jumpContentToLeft?highOne:highOne.setCell(emptyContent)));
			return tc;
		}
		
		/// <summary>
		/// getRect normalises the selection; its inclusive ends become exclusive bounds.
		/// </summary>
		public static RSTable splitRightAndDown(RSTableSel sel, RSTable table)
		//throws ManipException
		{
			
			RSTableSelPtrs rect = SelectionHelper.getRect(sel.getBegin(), sel.getEnd(), table);
			return splitRightAndDown(rect.getBegin().getCol(), rect.getEnd().getCol() + 1, rect.getBegin().getRow(), rect.getEnd().getRow() + 1, table);
		}
		
		public static bool canSplitRightAndDown(RSTableSel sel, RSTable table)
		//throws ManipException
		{
			
			RSTableSelPtrs rect = SelectionHelper.getRect(sel.getBegin(), sel.getEnd(), table);
			return canSplitRightAndDown(rect.getBegin().getCol(), rect.getEnd().getCol() + 1, rect.getBegin().getRow(), rect.getEnd().getRow() + 1, table);
		}
		
		/// <summary>
		/// Checks the edges in the same order splitRightAndDown cuts them.
		/// </summary>
		private static bool canSplitRightAndDown(int colBegin, int afterEndCol, int rowBegin, int afterEndRow, RSTable table)
		//throws ManipException
		{
			
			if (!canSplitColumnAlong2(colBegin, rowBegin, afterEndRow, table, true))
				return false;
			if (!canSplitRowAlong2(rowBegin, colBegin, afterEndCol, table, true))
				return false;
			if (!canSplitColumnAlong2(afterEndCol, rowBegin, afterEndRow, table, false))
				return false;
			if (!canSplitRowAlong2(afterEndRow, colBegin, afterEndCol, table, false))
				return false;
			
			return true;
		}
		
		private static bool isCovered(RSTableCellOption to)
		//throws ManipException
		{
			
			if (to.isTableCell())
			{
				return false;
			}
			else
			{
				if (to.isCovered())
				{
					return true;
				}
			}
			throw Err.errM(to);
		}
		
		/// <summary>
		/// Cuts the left, top, right and bottom edges in turn; each cut leaves the content in the
		/// part lying outside the rectangle.
		/// </summary>
		public static RSTable splitRightAndDown(int colBegin, int afterEndCol, int rowBegin, int afterEndRow, RSTable table)
		//throws ManipException
		{
			table = splitColumnAlong(colBegin, rowBegin, afterEndRow, table, true);
			table = splitRowAlong(rowBegin, colBegin, afterEndCol, table, true);
			table = splitColumnAlong(afterEndCol, rowBegin, afterEndRow, table, false);
			table = splitRowAlong(afterEndRow, colBegin, afterEndCol, table, false);
			return table;
		}
		
		/// <summary>
		/// An edge past the last column needs no split. For the left edge the entry at rowBegin
		/// must be a real cell; for the right edge rowBegin climbs past covered entries, and the
		/// check fails if row 0 is still covered.
		/// </summary>
		private static bool canSplitColumnAlong2(int colAlong, int rowBegin, int rowAfterEnd, RSTable table, bool left)
		//throws ManipException
		{
			
			if (colAlong >= table.getCols().size())
			{
				return true;
			}
			
			if (left)
			{
				if (isCovered(table.getRows().get(rowBegin).getCells().get(colAlong)))
				{
					return false;
				}
			}
			else
			{
				while (isCovered(table.getRows().get(rowBegin).getCells().get(colAlong)))
				{
					if (rowBegin-- == 0)
						return false;
				}
			}
			return canSplitColumnAlong(colAlong, rowBegin, rowAfterEnd, table, true);
		}
		
		private static bool canSplitRowAlong2(int rowAlong, int colBegin, int colAfterEnd, RSTable table, bool up)
		//throws ManipException
		{
			
			if (rowAlong >= table.getRows().size())
			{
				return true;
			}
			
			if (up)
			{
				if (isCovered(table.getRows().get(rowAlong).getCells().get(colBegin)))
				{
					return false;
				}
			}
			else
			{
				while (isCovered(table.getRows().get(rowAlong).getCells().get(colBegin)))
				{
					if (colBegin-- == 0)
						return false;
				}
			}
			return canSplitColumnAlong(rowAlong, colBegin, colAfterEnd, table, false);
		}
		
		private static RSTable splitColumnAlong(int colAlong, int rowBegin, int rowAfterEnd, RSTable table, bool jumpContentToLeft)
		//throws ManipException
		{
			return splitColumnAlong(colAlong, rowBegin, rowAfterEnd, table, jumpContentToLeft, true);
		}
		
		private static RSTable splitRowAlong(int colAlong, int rowBegin, int rowAfterEnd, RSTable table, bool jumpContentToUp)
		//throws ManipException
		{
			return splitColumnAlong(colAlong, rowBegin, rowAfterEnd, table, jumpContentToUp, false);
		}
		
		/// <summary>
		/// Steps along the line by each real cell's span; meeting a covered entry means a span
		/// crosses the line, so the result is false. With columnAlong false, row and column indices
		/// swap roles.
		/// </summary>
		private static bool canSplitColumnAlong(int colAlong, int rowBegin, int rowAfterEnd, RSTable table, bool columnAlong)
		//throws ManipException
		{
			
			while (rowBegin < rowAfterEnd)
			{
				RSTableCellOption to = !columnAlong ? table.getRows().get(colAlong).getCells().get(rowBegin) : table.getRows().get(rowBegin).getCells().get(colAlong);
				
				if (to.isTableCell())
				{
					int rowspan = TableSpanHelper.getRowspan(columnAlong, to.asTableCell());
					
					rowBegin += rowspan;
				}
				else
				{
					if (to.isCovered())
					{
						return false;
					}
					throw Err.errM(to);
				}
			}
			return true;
		}
		
		private static RSTable splitColumnAlong(int colAlong, int rowBegin, int rowAfterEnd, RSTable table, bool jumpContentToLeft, bool columnAlong)
		//throws ManipException
		{
			
			if (colAlong >= getColsSize(table, columnAlong))
			{
				return table;
			}
			
			Err.ensure(rowBegin >= 0);
			Err.ensure(rowAfterEnd <= getColsSize(table, !columnAlong));
			
			MutableInt b = new MutableInt(0); // begin is always inclusive
			for (int i = 0; i < rowAfterEnd; i++)
			{
				
				RSTableCells tc = TableSpanHelper.getIxCol(table, i, !columnAlong);
				tc = splitAtCol(colAlong, b, tc, i, rowBegin, columnAlong, jumpContentToLeft);
				table = TableSpanHelper.setIxCol(table, tc, i, !columnAlong);
			}
			return table;
		}
		
		private static int getColsSize(RSTable table, bool cols)
		//throws ManipException
		{
			return !cols ? table.getRows().size() : table.getCols().size();
		}
		
		public static RSTable splitColumnAlong(int col, RSTable table)
		//throws ManipException
		{
			return splitColumnAlong(col, 0, table.getRows().size(), table, true);
		}
		
		public static RSTable splitRowAlong(int row, RSTable table, bool jumpContentToUp)
		//throws ManipException
		{
			return splitRowAlong(row, 0, table.getCols().size(), table, jumpContentToUp);
		}

		/// <summary>
		/// With no earlier span active, records the covering cell's span in b and splits it only if
		/// it reaches rowBegin: with rowBegin 2, a rowspan-2 cell in row 0 stays whole, while a
		/// rowspan-3 one is split.
		/// </summary>
		private static RSTableCells splitAtCol(int col, MutableInt b, RSTableCells tc, int rowNum, int rowBegin, bool cols, bool jumpContentToLeft)
		{
			if (b.get() == 0)
			{
				//p == 0 at beginning of column
				int left = TableSpanHelper.findLeft(col, tc);
				
				int span = TableSpanHelper.getRowspan(cols, TableCellHelper.asCell(tc.get(left)));
				b.set(span);
				if (rowNum + span > rowBegin)
				{
					tc = split(col, tc, left, cols, jumpContentToLeft);
				}
			}
			b.set(b.get() - 1);
			return tc;
		}
	}
}
