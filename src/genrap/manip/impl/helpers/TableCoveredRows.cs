/*
 * Finds rows or columns of a table in which every slot equals a covered marker, and removes them.
 * getCoveredRows and getCoveredCols return one flag per row or column. removeCoveredRows and
 * removeCoveredCols take such flags, first shrink the spans of real cells by the number of flagged
 * indices each span crosses, then drop the flagged rows or columns with their border entries. map
 * converts an index of the original table to its index after removal with the same flags.
 */
using ocean.common;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.@base;
namespace genrap.manip.impl.helpers
{
	public class TableCoveredRows
	{
		public static BoolArray getCoveredRows(RSTable table)
		{
			return getCovered(table, true);
		}

		public static BoolArray getCoveredCols(RSTable table)
		{
			return getCovered(table, false);
		}

		private static BoolArray getCovered(RSTable table, bool areRows)
		{
			BoolArray @covered;
			int num;
			@covered = BoolArray.EMPTY;
			num = (areRows ? table.getRows().size() : table.getCols().size());
			for (int i = 0; i < num; i++)
			{
				@covered = @covered.add(TableCoveredRows.isCovered(table, i, areRows));
			}
			return @covered;
		}

		/// <summary>
		/// Compares each slot across row n (or down column n) with a fresh covered marker; if the
		/// other axis has no slots, the loop never runs and the result is true.
		/// </summary>
		private static bool isCovered(RSTable table, int n, bool areRows)
		{
			int num;
			int col;
			int row;
			num = (areRows ? table.getCols().size() : table.getRows().size());
			for (int i = 0; i < num; i++)
			{
				col = (areRows ? i : n);
				row = (areRows ? n : i);
				if (!table.getRows().get(row).getCells().get(col).eq(RSTableCellOption.createCovered()))
				{
					return false;
				}
			}
			return true;
		}

		public static RSTable removeCoveredRows(RSTable table, BoolArray covered)
		{
			return TableCoveredRows.removeCovered(table, true, covered);
		}

		public static RSTable removeCoveredCols(RSTable table, BoolArray covered)
		{
			return TableCoveredRows.removeCovered(table, false, covered);
		}

		/// <summary>
		/// Spans are adjusted while indices still match the flags; removing first would shift the
		/// positions that count checks.
		/// </summary>
		private static RSTable removeCovered(RSTable table, bool areRows, BoolArray covered)
		{
			table = TableCoveredRows.updateSpan(table, areRows, covered);
			if (areRows)
			{
				table = TableCoveredRows.removeRows(table, covered);
			}
			else
			{
				table = TableCoveredRows.removeCols(table, covered);
			}
			return table;
		}

		private static RSTable removeRows(RSTable table, BoolArray covered)
		{
			RSTableRows rows = table.getRows();
			RSBorderLinesArray horizBorders = table.getHorizBorders();
			RSBorderLinesArray vertBorders = table.getVertBorders();
			// Walks the flags from last to first so each removal leaves lower indices pointing at
			// the same rows; the horizontal and vertical border lists at the same index go with
			// the row.
			for (int i = covered.size() - 1; i >= 0; i += -1)
			{
				if (!covered.get(i))
				{
					continue;
				}
				horizBorders = horizBorders.remove(i);
				vertBorders = vertBorders.remove(i);
				rows = rows.remove(i);
			}
			return table.setRows(rows).setHorizBorders(horizBorders).setVertBorders(vertBorders);
		}

		private static RSTable removeCols(RSTable table, BoolArray covered)
		{
			RSTableRow row;
			RSBorderLines horizBorders;
			RSBorderLines horizBorders1;
			RSBorderLines vertBorders;
			RSTableCells cells;
			int i;
			table = table.setCols(TableCoveredRows.removeWidths(table.getCols(), covered));
			for (int j = 0; j < table.getRows().size(); j++)
			{
				horizBorders = table.getHorizBorders().get(j + 1);
				horizBorders1 = table.getHorizBorders().get(j);
				vertBorders = table.getVertBorders().get(j);
				row = table.getRows().get(j);
				cells = row.getCells();
				for (i = covered.size() - 1; i >= 0; i += -1)
				{
					if (!covered.get(i))
					{
						continue;
					}
					// The border list above row j is trimmed only for the first row; for later
					// rows it is the list below the previous row, already trimmed and stored in
					// the previous pass, so trimming it again would drop extra entries.
					if (j == 0)
					{
						horizBorders1 = horizBorders1.remove(i);
					}
					horizBorders = horizBorders.remove(i);
					vertBorders = vertBorders.remove(i);
					cells = cells.remove(i);
				}
				row = row.setCells(cells);
				table = table.setHorizBorders(table.getHorizBorders().put(j, horizBorders1));
				table = table.setHorizBorders(table.getHorizBorders().put(j + 1, horizBorders));
				table = table.setVertBorders(table.getVertBorders().put(j, vertBorders));
				table = table.setRows(table.getRows().put(j, row));
			}
			return table;
		}

		private static RSTableCols removeWidths(RSTableCols cols, BoolArray covered)
		{
			int i;
			for (i = covered.size() - 1; i >= 0; i += -1)
			{
				if (covered.get(i))
				{
					cols = cols.remove(i);
				}
			}
			return cols;
		}

		private static RSTable updateSpan(RSTable table, bool rows, BoolArray covered)
		{
			RSTableRow row;
			for (int i = 0; i < table.getRows().size(); i++)
			{
				row = table.getRows().get(i);
				for (int j = 0; j < table.getCols().size(); j++)
				{
					row = row.setCells(row.getCells().put(j, TableCoveredRows.updateSpan(i, j, row.getCells().get(j), rows, covered)));
				}
				table = table.setRows(table.getRows().put(i, row));
			}
			return table;
		}

		private static RSTableCellOption updateSpan(int row, int col, RSTableCellOption cell, bool rows, BoolArray covered)
		{
			RSTableCell cell1;
			int colspan;
			int rowspan;
			RSTableCellOption oSTableCellOption;
			// Covered slots pass through unchanged; any other non-cell option throws.
			if (!cell.isTableCell())
			{
				if (!cell.isCovered())
				{
					throw Err.errM(cell);
				}
				else
				{
					oSTableCellOption = cell;
					return oSTableCellOption;
				}
			}
			else
			{
				cell1 = cell.asTableCell();
				// colspan holds the span on the axis being removed and rowspan the cell's start
				// index on it; e.g. rowspan 3 from row 1 with flags F,F,T,F finds one flag in
				// 1..3, giving rowspan 2.
				colspan = (rows ? cell1.getRowspan() : cell1.getColspan());
				rowspan = (rows ? row : col);
				colspan = colspan - TableCoveredRows.count(covered, rowspan, colspan);
				oSTableCellOption = RSTableCellOption.createTableCell((rows ? cell1.setRowspan(colspan) : cell1.setColspan(colspan)));
				return oSTableCellOption;
			}
		}

		/// <summary>
		/// Counts flagged indices from start up to but not including start+span.
		/// </summary>
		private static int count(BoolArray covered, int start, int span)
		{
			int num = 0;
			for (int i = start; i < start + span; i++)
			{
				if (covered.get(i))
				{
					num++;
				}
			}
			int num1 = num;
			return num1;
		}

		/// <summary>
		/// Subtracts the number of flagged indices from 0 through row; e.g. flags T,F,T,F and row 3
		/// give 1. Err.ensure rejects a result below zero.
		/// </summary>
		public static int map(int row, BoolArray covered)
		{
			for (int i = row; i >= 0; i += -1)
			{
				if (covered.get(i))
				{
					row += -1;
				}
			}
			Err.ensure(row >= 0);
			int row1 = row;
			return row1;
		}
	}
}
