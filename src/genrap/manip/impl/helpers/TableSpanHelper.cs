using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.helpers
{
	/// <summary>
	/// Static helpers that treat a table either by columns or by rows, chosen by a bool flag, so
	/// span logic can be written once for both directions.
	/// </summary>
	public class TableSpanHelper
	{
		
		/// <summary>Sets {@link RSTableCell#colspan} or {@link RSTableCell#rowspan}
		/// depending on colspans
		/// </summary>
		/// <param name="tableCell">
		/// </param>
		/// <param name="colspan">
		/// </param>
		public static RSTableCell setColspan(bool colspans, RSTableCell tableCell, int colspan)
		{
			return !colspans ? tableCell.setRowspan(colspan) : tableCell.setColspan(colspan);
		}
		
		
		public static int getColspan(bool colspans, RSTableCell tableCell)
		{
			return !colspans ? tableCell.getRowspan() : tableCell.getColspan();
		}
		
		
		/// <summary>
		/// Returns the span across the other direction, so with colspans false this reads the
		/// colspan.
		/// </summary>
		public static int getRowspan(bool colspans, RSTableCell tableCell)
		{
			return !colspans ? tableCell.getColspan() : tableCell.getRowspan();
		}
		
		
		public static int findLeft(int begin, RSTableCells tc)
		{
			while (tc.get(begin).eq(RSTableCellOption.createCovered()))
			{
				begin--;
				Err.ensure(begin >= 0);
			}
			return begin;
		}

		public static RSTable setIxCol(RSTable ta, RSTableCells tc, int col)
		//throws ManipException
		{
			RSTableRows rows = ta.getRows();
			
			// Each entry of tc must have a matching row; rows beyond tc's length are left as they
			// are.
			for (int i = rows.size(); i < tc.size(); i++)
			{
				rows = rows.add(RSTableRow.create(RSTableCells.EMPTY, null));
			}
			
			for (int i = 0; i < tc.size(); i++)
			{
				RSTableRow row = rows.get(i);
				RSTableCells cells = row.getCells();
				
				// A row shorter than col gets the cell appended at its end, not at index col.
				if (col < cells.size())
				{
					cells = cells.put(col, tc.get(i));
				}
				else
				{
					cells = cells.add(tc.get(i));
				}
				
				rows = rows.put(i, row.setCells(cells));
			}
			
			return ta.setRows(rows);
		}
		
		public static RSTableCells getIxCol(RSTable ta, int i, bool col)
		//throws ManipException
		{
			return col ? getIxCol(ta, i) : getIxRow(ta, i);
		}
		
		public static RSBorderLines getIxColBorders(RSTable ta, int i, bool vert, bool col)
		//throws ManipException
		{
			return col ? getIxColBorders(ta, i, vert) : getIxRowBorders(ta, i, vert);
		}
		
		public static RSTable setIxCol(RSTable ta, RSTableCells tc, int col, bool isCol)
		//throws ManipException
		{
			return isCol ? setIxCol(ta, tc, col) : setIxRow(ta, tc, col);
		}
		
		public static RSTable setIxColBorders(RSTable ta, RSBorderLines tc, int col, bool vert, bool isCol)
		{
			return isCol ? setIxColBorders(ta, tc, col, vert) : setIxRowBorders(ta, tc, col, vert);
		}
		/// <summary> <param name="i">index of column from RSTable
		/// ret: RSTableCells - of one column from table of RSTable
		/// </param>
		/// </summary>
		private static RSTableCells getIxCol(RSTable table, int i)
		//throws ManipException
		{
			RSTableRows rows = table.getRows();
			
			RSTableCells cells = RSTableCells.EMPTY;
			for (int j = 0; j < rows.size(); j++)
			{
				RSTableCells rCell = rows.get(j).getCells();
				// Stops at the first row too short to reach column i, so the result can hold fewer
				// cells than there are rows.
				if (i >= rCell.size())
				{
					break;
				}
				cells = cells.add(rCell.get(i));
			}
			return cells;
		}
		
		/// <summary> <param name="i">index of row from RSTable
		/// </param>
		/// <side-effect> checked "throws ManipException" in all calling methods
		/// </side-effect>
		/// <returns> RSTableCells - from one row of table
		/// </returns>
		public static RSTableCells getIxRow(RSTable ta, int i)
		{
			return ta.getRows().get(i).getCells();
		}
		
		public static RSTable setIxRow(RSTable ta, RSTableCells cells, int i)
		{
			RSTableRows rows = ta.getRows();
			return ta = ta.setRows(rows.put(i, rows.get(i).setCells(cells)));
		}

		public static RSBorderLines getIxRowBorders(RSTable ta, int i, bool vert)
		//throws ManipException
		{
			RSBorderLinesArray tmp;
			
			if (vert)
			{
				tmp = ta.getVertBorders();
			}
			else
			{
				tmp = ta.getHorizBorders();
			}
			
			return tmp.get(i);
		}
		
		public static RSTable setIxRowBorders(RSTable ta, RSBorderLines cells, int i, bool vert)
		//throws ManipException
		{
			RSBorderLinesArray tmp;
			
			if (vert)
			{
				tmp = ta.getVertBorders();
			}
			else
			{
				tmp = ta.getHorizBorders();
			}
			
			tmp = tmp.put(i, cells);
			
			if (vert)
			{
				ta = ta.setVertBorders(tmp);
			}
			else
			{
				ta = ta.setHorizBorders(tmp);
			}
			
			return ta;
		}
		/// <summary> <param name="i">index of column from RSTable
		/// ret: RSBorderLines - of one column of borders from RSTable
		/// </param>
		/// </summary>
		public static RSBorderLines getIxColBorders(RSTable ta, int i, bool vert)
		//throws ManipException
		{
			RSBorderLinesArray rows;
			
			if (!vert)
			{
				rows = ta.getVertBorders();
			}
			else
			{
				rows = ta.getHorizBorders();
			}
			
			RSBorderLines borders = RSBorderLines.EMPTY;
			for (int j = 0; j < rows.size(); j++)
			{
				RSBorderLines rCell = rows.get(j);
				if (i >= rCell.size())
				{
					break;
				}
				borders = borders.add(rCell.get(i));
			}
			return borders;
		}
		
		public static RSTable setIxColBorders(RSTable ta, RSBorderLines tc, int col, bool vert)
		//throws ManipException
		{
			RSBorderLinesArray rows;
			
			if (!vert)
			{
				rows = ta.getVertBorders();
			}
			else
			{
				rows = ta.getHorizBorders();
			}
			
			// Pads with empty border lines so every index of tc has a line to write into.
			for (int i = rows.size(); i < tc.size(); i++)
			{
				rows = rows.add(RSBorderLines.EMPTY);
			}
			
			for (int i = 0; i < rows.size(); i++)
			{
				RSBorderLines row = rows.get(i);
				
				if (col < row.size())
				{
					row = row.put(col, tc.get(i));
				}
				else
				{
					row = row.add(tc.get(i));
				}
				
				rows = rows.put(i, row);
			}
			
			if (!vert)
			{
				ta = ta.setVertBorders(rows);
			}
			else
			{
				ta = ta.setHorizBorders(rows);
			}
			
			return ta;
		}
	}
}
