/*
 * Merges a rectangle of table cells into its top-left cell. The content of every other real cell
 * in the rectangle is appended to the top-left content, those slots become covered, the top-left
 * cell takes the spans, and the border lines inside the rectangle become covered lines. Appending
 * goes through a ContentManip bound to the top-left cell's pointer, so pasted conditional
 * selections are remapped against the growing content.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip
{
	public class TableCellsMerge
	{
		public static RSTable mergeCells(int pos, RSReportContPtr context, RSTable table, int col, int colspan, int row, int rowspan)
		{
			table = mergeCellsOnly(pos, context, table, col, colspan, row, rowspan);
			return mergeBorders(table, col, colspan, row, rowspan);
		}

		/// <summary>
		/// Covered slots in the rectangle are skipped, and any other non-cell option is a schema
		/// error. topLeftSize tracks where each cell's elements land: with 2 elements in the
		/// top-left and 3 in the next cell, that cell is pasted at offset 2 and the size becomes 5.
		/// </summary>
		private static RSTable mergeCellsOnly(int pos, RSReportContPtr context, RSTable table, int col, int colspan, int row, int rowspan)
		{
			RSTableRows rows = table.getRows();
			RSTableCell topLeft = TableCellHelper.asCell(rows.get(row).getCells().get(col));
			RSContent topLeftContent = topLeft.getCell().getContent();
			int topLeftSize = topLeftContent.getElems().size();
			ContentManip topLeftManip = new ContentManip(topLeftContent, ContextHelper.addEdge(context, RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(row, col)))));
			int r;
			for(r = row; r < row + rowspan; r++)
			{
				RSTableRow currow = rows.get(r);
				RSTableCells cells = currow.getCells();
				int c;
				for(c = col; c < col + colspan; c++)
				{
					if(!(r == row && c == col))
					{
						RSTableCellOption option = cells.get(c);
						if(option.isTableCell())
						{
							topLeftSize +=  copyContentElems(topLeftSize, topLeftManip, option.asTableCell());
						}
						else
						{
							if(!(option.isCovered()))
							{
								throw ManipErrors.inconsistentSchema();
							}
						}

						cells = cells.put(c, RSTableCellOption.createCovered());
					}
				}

				currow = currow.setCells(cells);
				rows = rows.put(r, currow);
			}

			// The merged content is read from the manipulator only after every cell has been
			// appended.
			topLeft = setColspanRowspanContent(topLeft, colspan, rowspan, topLeftManip.getResult());
			rows = putCell(rows, row, col, topLeft);
			table = table.setRows(rows);
			return table;
		}

		private static RSTableCell setColspanRowspanContent(RSTableCell cell, int colspan, int rowspan, RSContent content)
		{
			cell = cell.setColspan(colspan).setRowspan(rowspan);
			cell = cell.setCell(cell.getCell().setContent(content));
			return cell;
		}

		/// <summary>
		/// Returns how many elements were appended so the caller can advance the offset.
		/// </summary>
		private static int copyContentElems(int topLeftSize, ContentManip topLeftManip, RSTableCell tc)
		{
			RSCell own = tc.getCell();
			RSContent content = own.getContent();
			int size = content.getElems().size();
			int i;
			for(i = 0; i < size; i++)
			{
				topLeftManip.addContentElem(content.getElems().get(i));
			}
			topLeftManip.mapPasteCondSels(content, topLeftSize);
			return size;
		}

		private static RSTableRows putCell(RSTableRows rows, int row, int col, RSTableCell cell)
		{
			RSTableRow currow = rows.get(row);
			RSTableCells cells = currow.getCells();
			cells = cells.put(col, RSTableCellOption.createTableCell(cell));
			currow = currow.setCells(cells);
			return rows.put(row, currow);
		}

		private static RSTable mergeBorders(RSTable table, int col, int colspan, int row, int rowspan)
		{
			RSBorderLinesArray hba = table.getHorizBorders();
			RSBorderLinesArray vba = table.getVertBorders();
			int imod;
			for(imod = row; imod < row + rowspan; imod++)
			{
				RSBorderLines hborder = hba.get(imod);
				RSBorderLines vborder = vba.get(imod);
				int i;
				for(i = col; i < col + colspan; i++)
				{
					if(imod != row)
					{
						hborder = hborder.put(i, genrap.manip.impl.structmanip.TableSplit.COVERED_LINE);
					}

					if(i != col)
					{
						vborder = vborder.put(i, genrap.manip.impl.structmanip.TableSplit.COVERED_LINE);
					}
				}

				hba = hba.put(imod, hborder);
				vba = vba.put(imod, vborder);
			}

			table = table.setHorizBorders(hba);
			table = table.setVertBorders(vba);
			return table;
		}
	}
}
