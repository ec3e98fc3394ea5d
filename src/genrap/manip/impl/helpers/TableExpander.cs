/*
 * Grows a table's cell slots, column widths and border line lists together. expandTable adds
 * columns and trailing rows of blank 1x1 cells styled from the top-left cell, with new borders
 * styled from the first border but with no line style. expandTableRows and expandTableCols insert
 * rows or columns beside an index, widening spanning cells or copying the neighbour, and
 * duplicating neighbouring border entries. Each public method returns the table unchanged for a
 * zero count and throws ManipErrors.wrongData for a negative one.
 */
using genrap.manip.impl.err;
using genrap.reportschema.document;
using genrap.reportschema.@base;
namespace genrap.manip.impl.helpers
{
	public class TableExpander
	{
		public static RSTable expandTable(RSTable ta, int newColCount, int newRowCount, int beginCol, bool cross)
		{
			int num;
			RSTable rSTable;
			if (newColCount == 0 && newRowCount == 0)
			{
				rSTable = ta;
			}
			else
			{
				if (newColCount < 0 || newRowCount < 0)
				{
					throw ManipErrors.wrongData();
				}
				// num is the column count after expansion; it sizes the cell and border lists of
				// appended rows.
				num = ta.getCols().size() + newColCount;
				// With cross the new columns go after the last one; otherwise they go at beginCol,
				// after TableSpanSpliter.splitColumnAlong has processed that column.
				ta = TableExpander.expandRows(ta, newColCount, newRowCount, num, beginCol, cross);
				ta = ta.setCols(TableExpander.expandCols(ta.getCols(), newColCount, beginCol, cross));
				ta = ta.setHorizBorders(TableExpander.expandHorizBorders(ta.getHorizBorders(), newColCount, newRowCount, num, beginCol, cross));
				ta = ta.setVertBorders(TableExpander.expandVertBorders(ta.getVertBorders(), newColCount, newRowCount, num, beginCol, cross));
				rSTable = ta;
			}
			return rSTable;
		}

		public static RSTable expandTableRows(RSTable ta, int newRowCount, int beginRow, bool isInsertedUnder)
		{
			int size;
			RSTable rSTable;
			if (newRowCount == 0)
			{
				rSTable = ta;
			}
			else
			{
				if (newRowCount < 0)
				{
					throw ManipErrors.wrongData();
				}
				size = ta.getCols().size();
				ta = TableExpander.insertRows(ta, newRowCount, beginRow, isInsertedUnder);
				ta = ta.setHorizBorders(TableExpander.expandHorizBordersForNewRows(ta.getHorizBorders(), size, newRowCount, beginRow, isInsertedUnder));
				ta = ta.setVertBorders(TableExpander.expandVertBordersForNewRows(ta.getVertBorders(), size, newRowCount, beginRow));
				rSTable = ta;
			}
			return rSTable;
		}

		public static RSTable expandTableCols(RSTable ta, int newColCount, int beginCol, bool isColAfter)
		{
			int size;
			RSTable rSTable;
			if (newColCount == 0)
			{
				rSTable = ta;
			}
			else
			{
				if (newColCount < 0)
				{
					throw ManipErrors.wrongData();
				}
				size = ta.getRows().size();
				ta = TableExpander.insertCols(ta, newColCount, beginCol, isColAfter);
				ta = ta.setHorizBorders(TableExpander.expandHorizBordersForNewCols(ta.getHorizBorders(), size, newColCount, beginCol));
				ta = ta.setVertBorders(TableExpander.expandVertBordersForNewCols(ta.getVertBorders(), size, newColCount, beginCol));
				rSTable = ta;
			}
			return rSTable;
		}

		private static RSTable insertCols(RSTable ta, int newColCount, int beginCol, bool isColAfter)
		{
			return TableExpander.insertCols(ta, newColCount, beginCol, isColAfter, true);
		}

		private static RSTable insertRows(RSTable ta, int newRowCount, int beginRow, bool isRowUnder)
		{
			return TableExpander.insertCols(ta, newRowCount, beginRow, isRowUnder, false);
		}

		private static RSTable insertCols(RSTable ta, int newColCount, int beginCol, bool isColAfter, bool cols)
		{
			bool flag;
			MutableInt mutableInt;
			RSTableCells rSTableCell;
			flag = true;
			mutableInt = new MutableInt(0);
			// cols ^ true inverts the axis: inserting columns walks each row and inserting rows
			// walks each column. The shared MutableInt carries, from one line to the next, how
			// many following lines still lie under the span of the last cell handled.
			for (int i = 0; i < TableExpander.getColsSize(ta, cols ^ flag); i++)
			{
				rSTableCell = TableSpanHelper.getIxCol(ta, i, cols ^ flag);
				rSTableCell = TableExpander.insertOnlyCols(newColCount, beginCol, mutableInt, rSTableCell, isColAfter, cols);
				ta = TableSpanHelper.setIxCol(ta, rSTableCell, i, cols ^ flag);
			}
			if (cols)
			{
				ta = TableExpander.insertColWidths(ta, newColCount, beginCol);
			}
			return ta;
		}

		private static int getColsSize(RSTable table, bool cols)
		{
			int size = (!cols ? table.getRows().size() : table.getCols().size());
			return size;
		}

		private static RSTableCells insertOnlyCols(int newColCount, int beginCol, MutableInt b, RSTableCells cells, bool isColAfter, bool cols)
		{
			int num;
			RSTableCellOption tableCell;
			int ixLeft;
			RSTableCell rSTableCell;
			bool flag;
			num = 0;
			// num is 1 to insert after beginCol, 0 to insert before it.
			if (isColAfter)
			{
				num = 1;
			}
			if (b.get() == 0)
			{
				ixLeft = TableSpanHelper.findLeft(beginCol, cells);
				rSTableCell = TableCellHelper.asCell(cells.get(ixLeft));
				// The new slots fall inside the left cell when, inserting after, its span reaches
				// past beginCol+1, or, inserting before, it starts left of beginCol; then that
				// cell widens by newColCount and the new slots are covered.
				flag = (num == 1 ? ixLeft + TableSpanHelper.getColspan(cols, rSTableCell) > beginCol + num : ixLeft < beginCol + num);
				if (flag)
				{
					cells = cells.put(ixLeft, RSTableCellOption.createTableCell(TableSpanHelper.setColspan(cols, rSTableCell, TableSpanHelper.getColspan(cols, rSTableCell) + newColCount)));
					tableCell = RSTableCellOption.createCovered();
				}
				else
				{
					// Otherwise the new slots copy the cell with span 1 on the insertion axis and
					// empty content, keeping its span on the other axis.
					tableCell = RSTableCellOption.createTableCell(TableSpanHelper.setColspan(cols, rSTableCell, 1).setCell(rSTableCell.getCell().setContent(ContentHelper.createEmpty())));
				}
				// Lines within this cell's perpendicular span get covered slots: a span of 3 sets
				// 3, the decrement leaves 2, and the next two lines insert covered slots until the
				// counter is 0 again.
				b.set(TableSpanHelper.getRowspan(cols, rSTableCell));
			}
			else
			{
				tableCell = RSTableCellOption.createCovered();
			}
			b.set(b.get() - 1);
			// Every slot goes in at the same index, so all newColCount slots are the same
			// tableCell.
			for (int i = 0; i < newColCount; i++)
			{
				cells = cells.insert(beginCol + num, tableCell);
			}
			return cells;
		}

		private static RSTable insertColWidths(RSTable ta, int newColCount, int beginCol)
		{
			Length length;
			RSTableCols cols = ta.getCols();
			// Each new column takes the width of column beginCol and goes right after it, whatever
			// isColAfter is.
			length = cols.get(beginCol).tryGetWidth();
			for (int i = 0; i < newColCount; i++)
			{
				cols = cols.insert(beginCol + 1 + i, RSTableCol.create(length));
			}
			ta = ta.setCols(cols);
			return ta;
		}

		private static RSTable expandRows(RSTable ta, int newColCount, int newRowCount, int totalNewCols, int beginCol, bool cross)
		{
			RSTableRows rows;
			RSCell cell;
			RSTableCell tableCell;
			RSTableRow tableRow;
			RSTableCells cells;
			int num;
			RSTableCells tableCell2;
			RSTable rSTable;
			if (!cross)
			{
				ta = TableSpanSpliter.splitColumnAlong(beginCol, ta);
			}
			rows = ta.getRows();
			// Template for every new cell: 1x1, empty content, with the vertical alignment, margin
			// and background of the top-left cell; asCell throws if that slot is covered.
			cell = TableCellHelper.asCell(rows.get(0).getCells().get(0)).getCell();
			tableCell = RSTableCell.create(1, 1, RSCell.create(cell.getVAlign(), cell.tryGetMargin(), ContentHelper.createEmpty(), cell.getBackgroundStyle()));
			for (int i = 0; i < rows.size(); i++)
			{
				tableRow = rows.get(i);
				cells = tableRow.getCells();
				if (cross)
				{
					num = cells.size();
					// Ascending inserts at beginCol+k place the new cells in order ahead of the
					// old cell at beginCol.
					for (int j = num; j < num + newColCount; j++)
					{
						cells = cells.insert(j, RSTableCellOption.createTableCell(tableCell));
					}
				}
				else
				{
					for (int k = 0; k < newColCount; k++)
					{
						cells = cells.insert(k + beginCol, RSTableCellOption.createTableCell(tableCell));
					}
				}
				tableRow = tableRow.setCells(cells);
				rows = rows.put(i, tableRow);
			}
			if (newRowCount == 0)
			{
				rSTable = ta.setRows(rows);
			}
			else
			{
				tableCell2 = RSTableCells.EMPTY;
				// Each appended row gets totalNewCols template cells and a null height; the same
				// tableCell2 list is passed for every new row.
				for (int l = 0; l < totalNewCols; l++)
				{
					tableCell2 = tableCell2.add(RSTableCellOption.createTableCell(tableCell));
				}
				for (int m = 0; m < newRowCount; m++)
				{
					rows = rows.add(RSTableRow.create(tableCell2, (RSRowHeight)null));
				}
				rSTable = ta.setRows(rows);
			}
			return rSTable;
		}

		private static RSTableCols expandCols(RSTableCols cols, int newColCount, int beginCol, bool cross)
		{
			int num;
			if (cross)
			{
				num = cols.size();
				for (int i = num; i < num + newColCount; i++)
				{
					cols = cols.insert(i, RSTableCol.create((Length)null));
				}
			}
			else
			{
				for (int j = 0; j < newColCount; j++)
				{
					cols = cols.insert(j + beginCol, RSTableCol.create((Length)null));
				}
			}
			return cols;
		}

		private static RSBorderLinesArray expandHorizBordersForNewRows(RSBorderLinesArray array, int colCount, int newRowCount, int beginRow, bool isInsertedUnder)
		{
			RSBorderLines rSBorderLine;
			int num;
			RSBorderLinesArray rSBorderLinesArray;
			// Copies the first colCount entries of list beginRow (inserting under) or beginRow+1
			// (otherwise), then inserts newRowCount copies at that index, ahead of the source;
			// e.g. under, beginRow 2, two rows: copies at 2 and 3, source moves to 4.
			rSBorderLine = RSBorderLines.EMPTY;
			for (num = 0; num < colCount; num++)
			{
				if (isInsertedUnder)
				{
					rSBorderLine = rSBorderLine.add(array.get(beginRow).get(num));
				}
				else
				{
					rSBorderLine = rSBorderLine.add(array.get(beginRow + 1).get(num));
				}
			}
			for (int i = 0; i < newRowCount; i++)
			{
				if (isInsertedUnder)
				{
					array = array.insert(beginRow + i, rSBorderLine);
				}
				else
				{
					array = array.insert(beginRow + 1 + i, rSBorderLine);
				}
			}
			rSBorderLinesArray = array;
			return rSBorderLinesArray;
		}

		private static RSBorderLinesArray expandVertBordersForNewRows(RSBorderLinesArray array, int colCount, int newRowCount, int beginRow)
		{
			RSBorderLines rSBorderLine;
			int num;
			RSBorderLinesArray rSBorderLinesArray;
			rSBorderLine = RSBorderLines.EMPTY;
			// Copies colCount+1 entries of list beginRow and always inserts the copies right after
			// it.
			for (int i = 0; i < colCount + 1; i++)
			{
				rSBorderLine = rSBorderLine.add(array.get(beginRow).get(i));
			}
			for (num = 0; num < newRowCount; num++)
			{
				array = array.insert(beginRow + 1 + num, rSBorderLine);
			}
			rSBorderLinesArray = array;
			return rSBorderLinesArray;
		}

		private static RSBorderLinesArray expandHorizBordersForNewCols(RSBorderLinesArray array, int rowCount, int newColCount, int beginCol)
		{
			RSBorderLinesArray rSBorderLines;
			int num;
			RSBorderLines rSBorderLine;
			int num1;
			RSBorderLinesArray rSBorderLineArray;
			rSBorderLines = RSBorderLinesArray.EMPTY;
			for (num = 0; num < array.size(); num++)
			{
				rSBorderLine = array.get(num);
				// Every inserted entry is the entry at beginCol of the unmodified list, placed at
				// beginCol+1 onward.
				for (num1 = 0; num1 < newColCount; num1++)
				{
					rSBorderLine = rSBorderLine.insert(beginCol + 1 + num1, array.get(num).get(beginCol));
				}
				rSBorderLines = rSBorderLines.add(rSBorderLine);
			}
			rSBorderLineArray = rSBorderLines;
			return rSBorderLineArray;
		}

		private static RSBorderLinesArray expandVertBordersForNewCols(RSBorderLinesArray array, int rowCount, int newColCount, int beginCol)
		{
			RSBorderLinesArray rSBorderLines;
			int num;
			RSBorderLines rSBorderLine;
			int num1;
			RSBorderLinesArray rSBorderLineArray;
			rSBorderLines = RSBorderLinesArray.EMPTY;
			for (num = 0; num < array.size(); num++)
			{
				rSBorderLine = array.get(num);
				for (num1 = 0; num1 < newColCount; num1++)
				{
					rSBorderLine = rSBorderLine.insert(beginCol + 1 + num1, array.get(num).get(beginCol));
				}
				rSBorderLines = rSBorderLines.add(rSBorderLine);
			}
			rSBorderLineArray = rSBorderLines;
			return rSBorderLineArray;
		}

		private static RSBorderLinesArray expandHorizBorders(RSBorderLinesArray array, int newColCount, int newRowCount, int totalNewCols, int beginCol, bool cross)
		{
			// count is the length of the first list and marks where cross appends in every list.
			RSBorderLine line = array.get(0).get(0);
			int count = array.get(0).size();
			for (int i = 0; i < array.size(); i++)
			{
				RSBorderLines item = array.get(i);
				line = line.setLineStyle(LineStyle.createNone());
				if (cross)
				{
					for (int j = count; j < count + newColCount; j++)
					{
						item = item.insert(j, line);
					}
				}
				else
				{
					for (int k = 0; k < newColCount; k++)
					{
						item = item.insert(k + beginCol, line);
					}
				}
				array = array.put(i, item);
			}
			if (newRowCount == 0)
			{
				return array;
			}
			RSBorderLines items = RSBorderLines.EMPTY;
			line = line.setLineStyle(LineStyle.createNone());
			for (int l = 0; l < totalNewCols; l++)
			{
				items = items.add(line);
			}
			for (int m = 0; m < newRowCount; m++)
			{
				array = array.add(items);
			}
			return array;
		}

		private static RSBorderLinesArray expandVertBorders(RSBorderLinesArray array, int newColCount, int newRowCount, int totalNewCols, int beginCol, bool cross)
		{
			RSBorderLine line = array.get(0).get(0);
			line = line.setLineStyle(LineStyle.createNone());
			array = TableExpander.expandVertBorders(array, line, newColCount, newRowCount, totalNewCols, beginCol, cross);
			if (newRowCount == 0)
			{
				return array;
			}
			RSBorderLines items = RSBorderLines.EMPTY;
			line = line.setLineStyle(LineStyle.createNone());
			// Vertical lists for new rows hold totalNewCols+1 entries, one more than the column
			// count.
			for (int i = 0; i < totalNewCols + 1; i++)
			{
				items = items.add(line);
			}
			for (int j = 0; j < newRowCount; j++)
			{
				array = array.add(items);
			}
			return array;
		}

		private static RSBorderLinesArray expandVertBorders(RSBorderLinesArray array, RSBorderLine bl, int newColCount, int newRowCount, int totalNewCols, int beginCol, bool cross)
		{
			// num is the original column count, so with cross the new lines follow the right edge
			// at index num; e.g. 3 columns, 4 lines, 2 new: inserts at 4 and 5 give 6 lines.
			int num = totalNewCols - newColCount;
			for (int i = 0; i < array.size(); i++)
			{
				RSBorderLines item = array.get(i);
				if (cross)
				{
					for (int j = num + 1; j <= num + newColCount; j++)
					{
						item = item.insert(j, bl);
					}
				}
				else
				{
					item = TableExpander.expandVertBordersVLine(item, bl, beginCol, newColCount, totalNewCols);
				}
				array = array.put(i, item);
			}
			return array;
		}

		private static RSBorderLines expandVertBordersVLine(RSBorderLines bls, RSBorderLine bl, int beginCol, int newColCount, int totalNewCols)
		{
			// Since totalNewCols is the old count plus newColCount, the append branch runs only
			// when beginCol is at or past the old column count.
			RSBorderLine rSBorderLine = bls.get(beginCol);
			for (int i = 0; i < newColCount; i++)
			{
				if (beginCol == 0)
				{
					bls = bls.insert(beginCol, bl);
				}
				else if (beginCol + newColCount >= totalNewCols)
				{
					bls = bls.add(bl);
				}
				else if (i != 0)
				{
					// In the middle case the first pass inserts a copy of the line saved from
					// beginCol at beginCol+1, and later passes insert none-style lines at that
					// index, ahead of the copy; e.g. [a,b,c,d], beginCol 1, two new:
					// [a,b,n,b,c,d].
					bls = bls.insert(beginCol + 1, bl);
				}
				else
				{
					bls = bls.insert(beginCol + 1, rSBorderLine);
				}
			}
			return bls;
		}
	}
}
