using System;
using genrap.geom.arrays.types;
using genrap.geom.common;
using genrap.geom.data.formating;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.layout.helpers;
using genrap.geom.layout.types;
using genrap.geom.layout.typeset;
using genrap.geom.rdom.intf;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.layout.@base
{

	/// <summary>
	/// GridRowLayouter lays out NEW row
	/// Creating GENERAL types
	/// </summary>
	public sealed class GridRowLayouter
	{
		/// <summary>
		/// Used when no cell starts are given (a new row): every visible cell is laid out from the
		/// start of its content.
		/// </summary>
		private static readonly RSLinePtrOption CELL_START = RSLinePtrOption.createLine(RSLinePtr.create(0, LineType.createBeforeElem()));
		/// <summary>
		/// Cell nodes (RDOM)</summary>
		private readonly RDOM.GridCellNodes nodes;

		/// <summary>
		/// Height reserved above the cell content; passed to each laid-out cell, not to empty ones.
		/// </summary>
		private readonly long upperLineH;
		/// <summary>
		/// Table columns count</summary>
		private readonly int numCols;
		/// <summary>
		/// Cell width</summary>
		private readonly LongList colWidths;
		/// <summary>
		/// Cell X positions</summary>
		private readonly LongList colX;
		/// <summary>
		/// Indexed by column; a hidden column produces no entry in the row, so row entries are
		/// indexed only by visible columns.
		/// </summary>
		private readonly BoolList cellVisible;

		/// <summary>
		/// Layouting dimension</summary>
		private readonly LayDim layDim;
		/// <summary>
		/// To layout hidden Elements</summary>
		private readonly bool showHidden;
		/// <summary>
		/// Selection accessor
		/// </summary>
		private readonly GridSelAccessor sel;
		/// <summary>
		/// Element layouter
		/// Creates elements (geoms)</summary>
		private readonly ElemLayouter elemLayouter;
		/// <summary>
		/// To break cells content to fit table height</summary>
		private readonly GridRowItemPos breakToFitOrNull;

		/// <summary>
		/// Layouts single row element
		/// Includes layouting all cells in the row
		/// </summary>
		/// <param name="cellStarts">Cell start positions</param>
		/// <param name="nodes">Rows from RDOM </param>
		/// <param name="layDim">To default widths and heights</param>
		/// <param name="sel">Selection - values and formats</param>
		/// <param name="numCol">Number of columns</param>
		/// <param name="colW">Cell widths</param>
		/// <param name="colX">Cell X positions</param>
		/// <param name="breakToFitOrNull">Positions -  rows, cols</param>
		/// <param name="elemLayouter">Element layouter -- creates singleElem</param>
		/// <param name="showHidden">Layout hidden</param>
		/// <param name="tableW">Table width</param>
		/// <param name="upperLineH">Border height</param>
		/// <returns> Cells of the row, or null</returns>
		public static SingleGCellRgns tryLayoutRow(RSLinePtrOptions cellStarts, RDOM.GridCellNodes nodes, LayDim layDim, GridSelAccessor sel, int numCol, LongList colW, LongList colX, long tableW,  GridRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, long upperLineH, BoolList cellVisible)
		{
			GridRowLayouter rowLayouter = new GridRowLayouter(nodes, layDim, sel, numCol, colW, colX, tableW, breakToFitOrNull, elemLayouter, showHidden, upperLineH, cellVisible);
			return rowLayouter.tryDoLayout(cellStarts);
		}

		/// <summary>
		/// Overload without cell starts: every visible cell starts at its content's start (see CELL_START).
		/// </summary>
		public static SingleGCellRgns tryLayoutRow(RDOM.GridCellNodes nodes, LayDim layDim, GridSelAccessor sel, int numCol, LongList colW, LongList colX, long tableW,  GridRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, long upperLineH, BoolList cellVisible)
		{
			GridRowLayouter rowLayouter = new GridRowLayouter(nodes, layDim, sel, numCol, colW, colX, tableW, breakToFitOrNull, elemLayouter, showHidden, upperLineH, cellVisible);
			return rowLayouter.tryDoLayout(null);
		}

		/// <summary>
		/// Constructor </summary>
		private GridRowLayouter(RDOM.GridCellNodes nodes, LayDim layDim, GridSelAccessor sel, int numCol, LongList colW, LongList colX, long tableW,  GridRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, long upperLineH, BoolList cellVisible)
		{
			this.nodes = nodes;
			this.layDim = layDim;
			this.upperLineH = upperLineH;
			this.numCols = numCol;
			this.colWidths = colW;
			this.colX = colX;
			this.sel = sel;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			this.breakToFitOrNull = breakToFitOrNull;
			this.cellVisible = cellVisible;
		}

		/// <summary>
		/// Process the row layouting </summary>
		/// <returns> SingleGridCellRgns (a row of singleGCellRgn) </returns>
		private SingleGCellRgns tryDoLayout(RSLinePtrOptions cellStartsOrNull)
		{
			// The row holds only visible cells, in column order; later passes rely on this to map
			// columns to row entries.
			SingleGCellRgns row = SingleGCellRgns.EMPTY;
			// Layout all cells in the row
			for (int colIx = 0; colIx < numCols; colIx++)
			{
				if (cellVisible.get(colIx))
				{
					RDOM.GridCellNode node = getNode(colIx);
					LayDim layDim = this.layDim.setW(colWidths.get(colIx));
					RSLinePtrOption start = getCellStart(colIx, cellStartsOrNull);

					// Copy of selAccessor for a cell
					GridSelAccessor sel = this.sel.removeUsedExpressions();
					// Check expressions using in cell and inserts them into the selAccessor
					sel = sel.updateSelValues(node.prapareGridCells(sel));
					// Finds the value of the cell based on the currently found expressions
					ContentSelAccessor cellSel = sel.getCellContent(colIx);
					// Taken after the selection update so the background can depend on the cell's
					// own expression values.
					BackgroundStyle bgStyle = node.getBgStyle(sel);

					SingleGCellRgn cellRgn;
					if (start.isLine())
					{
						cellRgn = tryLayoutCell(node, layDim, upperLineH, cellSel, start.asLine(), breakToFitOrNull, elemLayouter, showHidden, bgStyle);
						if (cellRgn == null)
						{
							// One cell failing to fit fails the whole row; no partial row is
							// returned.
							return null;
						}
					}
					else if (start.isNone())
					{
						cellRgn = GridCellLayouter.createEmptyCell(node, layDim, bgStyle);
					}
					else
					{
						// A cell start is either a line or none; anything else is a broken state.
						throw GeomErr.err();
					}
					row = row.add(cellRgn);
				}
			}
			// Row height is the tallest cell, so it must be known before alignment and stretching.
			long rowH = calcRowH(row);
			// Alignment runs before stretching: it measures each cell's original height against
			// the row height, which would be zero offset once cells are set to the row height.
			row = alignVertCellsPos(row, rowH);
			SingleGCellRgns updatedValue = updateCellsPos(row, rowH);
			// Backgrounds go last because they are sized to the final, stretched cell width and
			// height.
			updatedValue = updateBackgrounds(updatedValue);
			return updatedValue;
		}

		private SingleGCellRgns updateBackgrounds(SingleGCellRgns cells)
		{
			SingleGCellRgns updatedValue = SingleGCellRgns.EMPTY;
			for (int i = 0; i < cells.size(); i++)
			{
				SingleGCellRgn cell = cells.get(i);
				GCellRgn gCell = cell.getCell();
				GeomBackgroundStyle geomBgStyle = BackgroundsLayouterHelper.updateBackground(gCell.getBgStyle(), 0, 0, gCell.getW(), gCell.getH());
				updatedValue = updatedValue.add(cell.setCell(gCell.setBgStyle(geomBgStyle)));
			}
			return updatedValue;
		}

		private RSLinePtrOption getCellStart(int colIx, RSLinePtrOptions cellsOrNull)
		{
			// Without a start list every column uses the same none start.
			return cellsOrNull != null ? cellsOrNull.get(colIx) : CELL_START;
		}

		/// <summary>
		/// Gets node from RDOM </summary>
		/// <param name="colIx"> index of cell in node</param>
		/// <returns> single node </returns>
		private RDOM.GridCellNode getNode(int colIx)
		{
			return nodes.get(colIx);
		}

		private static SingleGCellRgn tryLayoutCell(RDOM.GridCellNode node, LayDim layDim, long upperLineH, ContentSelAccessor sel, RSLinePtr start, GridRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, BackgroundStyle bgStyle)
		{
			// Null here means the cell is laid out with no forced end.
			LBreak lineEnd = tryGetCellEnd(breakToFitOrNull, node.getEdge());
			// Layout a cell in a grid
			return GridCellLayouter.tryLayout(node, layDim, upperLineH, sel, start, lineEnd, elemLayouter, showHidden, bgStyle);
		}

		private static LBreak tryGetCellEnd(GridRowItemPos breakToFitOrNull, RSGridEdge edge)
		{
			if (breakToFitOrNull == null)
			{
				return null;
			}
			RSIterEdge row = edge.getRow();
			// Only detail rows take part in break-to-fit; headers and footers are never cut.
			if (row.isDetail())
			{
				int rowIx = row.asDetail();
				int colIx = edge.getCol();
				return getCellEnd(breakToFitOrNull, rowIx, colIx);
			}
			else if (row.isHeader() || row.isFooter() || row.isPageHeader() || row.isPageFooter())
			{
				return null;
			}
			else
			{
				throw GeomErr.err();
			}
		}

		private static LBreak getCellEnd(GridRowItemPos breakToFit, int rowIx, int colIx)
		{
			if (breakToFit.isPos())
			{
				GridRowLinePtr pos = breakToFit.asPos();
				// Cell is breakable due to fixed breaks, and maybe last row
				if (pos.isInsideRow())
				{
					InsideRowPtr row = pos.asInsideRow();
					// The break point may not lie above the current row.
					GeomErr.ensure(rowIx <= row.getRow());
					if (rowIx < row.getRow())
					{ // End upper rows before last one
						// Rows above the break row are closed completely.
						return LBreak.createEnd();
					}
					else if (rowIx == row.getRow())
					{ // there are positions at the last row
						RSLinePtrOption colPos = row.getCols().get(colIx);
						if (colPos.isLine())
						{ // fixed break in the last row
							// The break row ends each cell at its own fixed line.
							return LBreak.createBreak(colPos.asLine());
						}
						else if (colPos.isNone())
						{ // no line ptr avaliable - before the row
							// A column with no position in the break row ends before any content
							// of that row.
							return LBreak.createEnd();
						}
						else
						{
							throw GeomErr.err();
						}
					}
					else
					{
						throw GeomErr.err("next fixed break passed");
					}
				}
				else if (pos.isBeforeRow())
				{
					// When the break lies before a row, only rows strictly above it may reach
					// here, and they end completely.
					GeomErr.ensure(rowIx < pos.asBeforeRow());
					return LBreak.createEnd();
				}
				else
				{
					throw GeomErr.err();
				}
			}
			else if (breakToFit.isLast())
			{
				// The last position closes every cell.
				return LBreak.createEnd();
			}
			else
			{
				throw GeomErr.err();
			}
		}

		/// <summary>
		/// Moves row inner cell position for real layuting </summary>
		/// <param name="row"> Row </param>
		/// <param name="rowH"> Row height </param>
		/// <returns> Updated row </returns>
		private SingleGCellRgns updateCellsPos(SingleGCellRgns row, long rowH)
		{
			SingleGCellRgns rowWithPos = SingleGCellRgns.EMPTY;
			int lastIx = 0;
			for (int i = 0; i < numCols; i++)
			{
				if (cellVisible.get(i))
				{
					// lastIx walks the compacted row while i walks all columns, so X comes from
					// the real column index.
					SingleGCellRgn cellRgn = row.get(lastIx);
					GCellRgn cell = cellRgn.getCell();
					// Cells are only stretched, never shrunk, to the row height.
					if (cell.getH() < rowH)
					{
						cell = cell.setH(rowH);
					}
					cell = cell.setX(colX.get(i));
					rowWithPos = rowWithPos.add(cellRgn.setCell(cell));
					lastIx++;
				}
			}
			return rowWithPos;
		}

		/// <summary>
		/// Sets values for vertical impact </summary>
		/// <param name="row"> Row </param>
		/// <param name="rowH"> Row height </param>
		/// <returns> Row </returns>
		private SingleGCellRgns alignVertCellsPos(SingleGCellRgns row, long rowH)
		{
			SingleGCellRgns newRow = SingleGCellRgns.EMPTY;
			int lastIx = 0;
			for (int i = 0; i < numCols; i++)
			{
				if (cellVisible.get(i))
				{
					RDOM.GridCellNode node = getNode(i);
					// Same visible-column mapping as updateCellsPos: lastIx counts only visible
					// cells.
					SingleGCellRgn cellRgn = row.get(lastIx);
					GCellRgn cell = cellRgn.getCell();
					cell = vertAlignCell(node.getVAlign(), rowH, cell);
					newRow = newRow.add(cellRgn.setCell(cell));
					lastIx++;
				}
			}
			return newRow;
		}

		/// <summary>
		/// Moves position </summary>
		/// <param name="rgn"> Grid cell region </param>
		/// <param name="rx"> Horizontal offset </param>
		/// <param name="ry"> Vertical offset </param>
		/// <returns> Moved cell </returns>
		private static GCellRgn movePosition(GCellRgn rgn, long rx, long ry)
		{
			CellRgnContent content = rgn.getContent();
			if (content.isContent())
			{
				ContentRgn r = content.asContent();
				r = r.setX(r.getX() + rx);
				// Horizontally the content is shifted and shrunk symmetrically, e.g. rx 5 moves X by
				// 5 and cuts W by 10; vertically it is only shifted.
				r = r.setW(r.getW() - 2 * rx);
				r = r.setY(r.getY() + ry);
				return rgn.setContent(CellRgnContent.createContent(r));
			}
			else if (content.isEmptyContinuation())
			{
				// A continuation with no content has nothing to move.
				return rgn;
			}
			else
			{
				throw GeomErr.err();
			}
		}

		/// <summary>
		/// Align positions vertically </summary>
		/// <param name="align"> Alignment </param>
		/// <param name="maxH"> Max height </param>
		/// <param name="rgn"> Grid cell field </param>
		/// <returns> Grid cell field </returns>
		private static GCellRgn vertAlignCell(RSVAlign align, long maxH, GCellRgn rgn)
		{
			if (align.isTop())
			{
				return rgn;
			}
			else if (align.isMiddle())
			{
				// Integer division: rowH 11 and cell height 4 give an offset of 3.
				long ry = (maxH - rgn.getH()) / 2;
				return movePosition(rgn, 0, ry);
			}
			else if (align.isBottom())
			{
				long ry = maxH - rgn.getH();
				return movePosition(rgn, 0, ry);
			}
			else
			{
				throw GeomErr.err();
			}
		}

		/// <summary>
		/// Calculates row height. 
		/// Takes all cells and find the hieghest value</summary>
		/// <param name="rowCells"> Grid's cells of one row </param>
		/// <returns> Cell row height </returns>
		private static long calcRowH(SingleGCellRgns rowCells)
		{
			// An empty row, with all columns hidden, gets height 0.
			long rowH = 0;
			for (int i = 0; i < rowCells.size(); i++)
			{
				rowH = Math.Max(rowH, rowCells.get(i).getCell().getH());
			}
			return rowH;
		}
	}
}
