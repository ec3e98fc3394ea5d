/*
 * Lays out the cells of one table row, taking each cell's row span into account. Each cell pointer
 * names the cell's origin row and column and where its content resumes; a cell is laid out in the
 * last row it spans, with the heights of the earlier spanned rows added to its available height
 * and the spanned column widths summed. A second entry finishes cells whose span still covers a
 * row when layout stops and requires a cell for each. Both entries return the cells with updated
 * pointers, and a fixed break, if given, limits how far each cell's content goes.
 */
using System;
using ocean.common;
using genrap.geom.arrays.types;
using genrap.geom.common;
using genrap.geom.data.formating;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.layout.@base;
using genrap.geom.layout.typeset;
using genrap.geom.layout.types;
using genrap.geom.rdom.intf;
using genrap.reportschema;
using genrap.reportschema.document;
namespace genrap.geom.layout.@base
{


	public class TableRowCellsLayouter
	{

		private static readonly RSLinePtrOption BEFORE_ELEM = RSLinePtrOption.createLine(RSLinePtr.create(0, LineType.createBeforeElem()));
		
		private readonly RDOM.TableNode node;
		
		private readonly LayDim layDim;
		
		private readonly LongList cellWidths;
		
		/// <summary>
		/// Heights of rows already laid out; the last entries are the rows a spanning cell covers
		/// above the current one.
		/// </summary>
		private readonly CellHeights heights;
		
		private readonly long upperLineH;
		
		private readonly TableRowItemPos breakToFitOrNull;
		
		private readonly ElemLayouter elemLayouter;
		
		private readonly bool showHidden;
		
		private readonly BoolList colsVisible;

		private readonly TableSelAccessor sel;
    
		private readonly BoolList rowsVisible;


		/// <summary>
		/// Entry for closing a row: every cell whose span covers the target row is laid out even if
		/// its content does not fit.
		/// </summary>
		public static SingleSpannedTCellRgnArrayAndCellPtrs layoutMissingSpans(RDOM.TableNode node, LayDim layDim, TableSelAccessor sel, 
		TableRowLinePtr start, LongList cellWidths, CellHeights heights, long upperLineH, 
		TableRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, BoolList colsVisible, 
		BoolList rowsVisible, bool beginRow)
		{
			TableRowCellsLayouter layouter = new TableRowCellsLayouter(node, layDim, sel, cellWidths, heights, upperLineH, breakToFitOrNull, elemLayouter, showHidden, colsVisible, rowsVisible);
			return layouter.layoutMissingSpans(start, beginRow);
		}


		/// <summary>
		/// Entry for a regular row; returns null when any cell due in this row does not fit.
		/// </summary>
		public static SingleSpannedTCellRgnArrayAndCellPtrs tryLayoutNormalRow(RDOM.TableNode node, LayDim layDim, TableSelAccessor sel, 
		TableRowLinePtr start, LongList cellWidths, CellHeights heights, long upperLineH, TableRowItemPos breakToFitOrNull, 
		ElemLayouter elemLayouter, bool showHidden, BoolList colsVisible, BoolList rowsVisible)
		{
			TableRowCellsLayouter layouter = new TableRowCellsLayouter(node, layDim, sel, cellWidths, heights, upperLineH, breakToFitOrNull, elemLayouter, showHidden, colsVisible, rowsVisible);
			return layouter.tryNormalLayoutRow(start);
		}
		
		private TableRowCellsLayouter(RDOM.TableNode node, LayDim layDim, TableSelAccessor sel, LongList cellWidths, 
		CellHeights heights, long upperLineH, TableRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, 
		bool showHidden, BoolList colsVisible, BoolList rowsVisible)
		{
			this.node = node;
			this.layDim = layDim;
			this.sel = sel;
			this.cellWidths = cellWidths;
			this.heights = heights;
			this.upperLineH = upperLineH;
			this.breakToFitOrNull = breakToFitOrNull;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			this.colsVisible = colsVisible;
			this.rowsVisible = rowsVisible;
		}
		
		private SingleSpannedTCellRgnArrayAndCellPtrs layoutMissingSpans(TableRowLinePtr end, bool rowBegin)
		{
            TableRowCellsLayouter layout = this;
			CellLinePtrs starts = end.getCellLines();
			SingleSpannedTCellRgnArrayAndCellPtrs res = SingleSpannedTCellRgnArrayAndCellPtrs.create(SingleTCellRgnArray.EMPTY, end.getCellLines());
			
			// With rowBegin the target is the pointer's own row, otherwise the row after it.
			int row = end.getRow();
			if (!rowBegin)
			{
				row++;
			}
			for (int i = 0; i < starts.size(); i++)
			{
				res = layout.layoutMissingSpan(row, starts.get(i), res, i, rowBegin);
			}
			return res;
		}
		
		private SingleSpannedTCellRgnArrayAndCellPtrs layoutMissingSpan(int row, CellLinePtr ptr, SingleSpannedTCellRgnArrayAndCellPtrs res, 
		int index, bool rowBegin)
		{
			CellInfo info = getCellInfo(node, ptr);
			// Skips cells whose span does not reach the target row: origin row 2 with rowspan 3
			// covers rows 2 to 4, so row 5 gives 3 and is skipped, while row 3 gives 1 and is laid
			// out.
			if (row - ptr.getRow() >= info.getRowSpan())
			{
				return res;
			}
			// layoutAnyway is true here, so a missing result is raised through GeomErr.
			res = tryLayout(row, ptr, res, index, info, true, rowBegin);
			GeomErr.errN(res);
			return res;
		}
		
		private SingleSpannedTCellRgnArrayAndCellPtrs tryNormalLayoutRow(TableRowLinePtr start)
		{
		    TableRowCellsLayouter layout = this;
            SingleSpannedTCellRgnArrayAndCellPtrs res = SingleSpannedTCellRgnArrayAndCellPtrs.create(SingleTCellRgnArray.EMPTY, start.getCellLines());
			
			CellLinePtrs starts = start.getCellLines();
			for (int i = 0; i < starts.size(); i++)
			{
				CellLinePtr ptr = starts.get(i);
				CellInfo info = getCellInfo(node, ptr);
				// A cell is laid out only in the last row of its span: origin row 2 with rowspan 3
				// is laid out at row 4, since 4 - 2 equals 3 - 1.
				if (start.getRow() - ptr.getRow() == info.getRowSpan() - 1)
				{
					res = layout.tryLayout(start.getRow(), ptr, res, i, info, false, true);
					if (res == null)
					{
						return null;
					}
					continue;
				}
				
				// Cells still waiting for their last row are marked as started at the
				// before-element line, so later rows treat them as inside rather than at begin.
				if (ptr.getKind().eq(CellLinePtrKind.createBegin()))
				{
					ptr = ptr.setKind(CellLinePtrKind.createInside(RSLinePtrOption.createLine(RSLinePtr.create(0, LineType.createBeforeElem()))));
					res = res.setPtrs(res.getPtrs().put(i, ptr));
				}
			}
			return res;
		}
		
		private SingleSpannedTCellRgnArrayAndCellPtrs tryLayout(int rowIx, CellLinePtr ptr, SingleSpannedTCellRgnArrayAndCellPtrs res, 
		int index, CellInfo info, bool layoutAnyway, bool rowBegin)
		{
		    TableRowCellsLayouter layout = this;
            CellLinePtr next;
			ContentSelAccessor selCell = sel.getContentAccessor(ptr.getRow(), ptr.getCol());
			if (showHidden || !node.isHidden(selCell.getParentModifiers(), selCell.getSelValues()))
			{
				SingleTCellRgn cell = layout.tryLayoutCell(selCell, ptr, index, rowIx, layoutAnyway, info, rowBegin);
				// In a normal row a cell that does not fit makes the whole row fail with null;
				// when laying out anyway a missing cell is an error.
				if (layoutAnyway)
				{
					GeomErr.errN(cell);
				}
				else if (cell == null)
				{
					return null;
				}
				// The pointer moves inside the cell to where its content stopped, so the next part
				// resumes there.
				next = ptr.setKind(CellLinePtrKind.createInside(cell.getNext()));
				res = res.setCells(res.getCells().add(cell));
			}
			else
			{
				// A hidden cell still gets an empty region when its span touches at least one
				// visible column and one visible row; its pointer becomes inside with no line,
				// marking its content as done.
				if (layout.intersectWithShownRowOrCol(ptr, info))
				{
					SingleTCellRgn _cell = layout.tryLayoutCell(selCell, ptr.setKind(
                        CellLinePtrKind.createInside(RSLinePtrOption.createNone())), index, rowIx, layoutAnyway, info, rowBegin);
					GeomErr.errN(_cell);
					res = res.setCells(res.getCells().add(_cell));
				}
				next = ptr.setKind(CellLinePtrKind.createInside(RSLinePtrOption.createNone()));
			}
			res = res.setPtrs(res.getPtrs().put(index, next));
			return res;
		}
		
		private bool intersectWithShownRowOrCol(CellLinePtr ptr, CellInfo info)
		{
			return countVisibleCols(colsVisible, ptr.getCol(), info.getColSpan()) > 0 
				&& countVisibleCols(rowsVisible, ptr.getRow(), info.getRowSpan()) > 0;
		}

		/// <summary>
		/// Counts true entries in the span starting at colIx; also used for rows. [true, false,
		/// true] from index 1 with span 2 gives 1.
		/// </summary>
		public static int countVisibleCols(BoolList cellVisible, int colIx, int colspan)
		{
			int show = 0;
			for (int i = 0; i < colspan; i++)
			{
				if (cellVisible.get(colIx + i))
				{
					show++;
				}
			}
			return show;
		}
		
		/// <summary>
		/// A cell at begin starts at the before-element line; a cell inside resumes at its stored
		/// option, which may be none.
		/// </summary>
		private static RSLinePtrOption getCellStart(CellLinePtrKind kind)
		{
		    if (kind.isBegin())
		    {
		        return BEFORE_ELEM;
		    }
            if (kind.isInside())
            {
                return kind.asInside();
            }
			throw Err.errM(kind);
		}
		
		private static CellInfo getCellInfo(RDOM.TableNode node, CellLinePtr ptr)
		{
			TableCellNode cell = TableRowNode.createRow(node, ptr.getRow()).getCell(ptr.getCol());
			return CellInfo.create(cell.getRowspan(), cell.getColspan());
		}
		
		/// <summary>
		/// Takes the last up entries as the heights of the spanned rows above, plus the row they
		/// start at. With five heights, row 7 and up 2, entries 3 and 4 are used starting at row 5;
		/// if up exceeds the list size, all entries are used and the start moves back only by the
		/// size.
		/// </summary>
		private static RowsHeights calcCellHeight(int row, CellHeights cellHeights, int up)
		{
			Heights res = Heights.EMPTY;
			for (int i = Math.Max(0, cellHeights.size() - up); i < cellHeights.size(); i++)
			{
				res = res.add(cellHeights.get(i));
			}
			return RowsHeights.create(row - Math.Min(up, cellHeights.size()), res);
		}

		private SingleTCellRgn tryLayoutCell(ContentSelAccessor selCell, CellLinePtr ptr, int index, int row, bool layoutAnyway, CellInfo info, bool rowBegin)
		{
			ColsWidths widths = getColsWidth(cellWidths, ptr.getCol(), info.getColSpan());
			LayDim layDim = this.layDim;
			// up is the number of rows between the cell's origin and the current row.
			RowsHeights heights = calcCellHeight(row, this.heights, row - ptr.getRow());
			TableCellNode cellNode = new TableCellNode(node, ptr.getRow(), ptr.getCol());

			// Available height grows by the earlier spanned rows and width becomes the sum of the
			// spanned columns: widths [100, 50, 80] at column 1 with colspan 2 give 130.
			layDim = layDim.incH(sum(heights));
			layDim = layDim.setW(sum(widths));
			RSLinePtrOption cellStart = getCellStart(ptr.getKind());

        	SingleTCellRgn cell = tryLayoutCell(selCell, ptr, index, row, rowBegin, widths, layDim, heights, cellNode, cellStart);
			// When content must be placed but does not fit, an empty cell is used instead and
			// resumes at the before-element line.
			if (layoutAnyway && cell == null)
			{
				BackgroundStyle bgStyle = cellNode.tryGetCellBgStyle(selCell);
				GeomErr.errN(bgStyle);
				var emptyCell = TableCellLayouter.createEmptyCell(cellNode, layDim, bgStyle, heights, widths);
				cell = emptyCell.setNext(BEFORE_ELEM);
			}
			return cell;
		}

		private SingleTCellRgn tryLayoutCell(ContentSelAccessor selCell, CellLinePtr ptr, int index, int row, bool rowBegin, ColsWidths widths, LayDim layDim, RowsHeights heights, 
		TableCellNode cellNode, RSLinePtrOption cellStart)
		{
		    BackgroundStyle bgStyle;
			if (cellStart.isLine())
			{
                TableRowCellsLayouter layout = this;
				// The row matched against the fixed break is the current row when the row begins,
				// otherwise the one before.
				return layout.tryLayoutCell(ptr, index, cellNode, layDim, heights, widths, selCell, cellStart.asLine(), rowBegin ? row : row - 1);
			}
            // A none start means the cell has no content left, so it becomes an empty cell.
            if (cellStart.isNone())
            {
                bgStyle = cellNode.tryGetCellBgStyle(selCell);
                GeomErr.errN(bgStyle);
                return TableCellLayouter.createEmptyCell(cellNode, layDim, bgStyle, heights, widths);
            }
			throw GeomErr.err();
		}
		
		private static long sum(RowsHeights height)
		{
            long res = 0L;
            for (int i = 0; i < height.getHeights().size(); i++)
			{
				res = res + height.getHeights().get(i);
			}
			return res;
		}
		
		private static long sum(ColsWidths w)
		{
            long res = 0L;
            for (int i = 0; i < w.size(); i++)
			{
				res = res + w.get(i);
			}
			return res;
		}

		private static ColsWidths getColsWidth(LongList cellWidths, int colIx, int colspan)
		{
			ColsWidths res = ColsWidths.EMPTY;
			for (int i = 0; i < colspan; i++)
			{
				res = res.add(cellWidths.get(colIx + i));
			}
			return res;
		}
		
		private SingleTCellRgn tryLayoutCell(CellLinePtr ptr, int index, TableCellNode cellNode, LayDim cellLayDim, RowsHeights heights, 
		ColsWidths widths, ContentSelAccessor sel, RSLinePtr cellStart, int row)
		{
			LBreak cellEnd = tryGetCellEnd(breakToFitOrNull, ptr, index, row);
			BackgroundStyle bgStyle = cellNode.tryGetCellBgStyle(sel);
			GeomErr.errN(bgStyle);

		    if (cellEnd != null && cellEnd.eq(LBreak.createBreak(RSLinePtr.create(0, LineType.createBeforeElem()))))
		    {
		        var emptyCell = TableCellLayouter.createEmptyCell(cellNode, cellLayDim, bgStyle, heights, widths);
		        return emptyCell.setNext(BEFORE_ELEM);
		    }
            return TableCellLayouter.tryLayout(cellNode, cellLayDim, upperLineH, sel, cellStart, cellEnd, elemLayouter, 
					showHidden, bgStyle, heights, widths);
		}
		
		/// <summary>
		/// Turns the fixed break into an end limit for one cell: null with no break, a full end
		/// when the break lies in a later row or is the last position, otherwise the line of the
		/// break's cell pointer at the same index.
		/// </summary>
		private static LBreak tryGetCellEnd(TableRowItemPos breakToFitOrNull, CellLinePtr ptr, int index, int row)
		{
			if (breakToFitOrNull == null)
			{
				return null;
			}
			if (breakToFitOrNull.isPos())
			{
				TableRowLinePtr fixedBreakPtr = breakToFitOrNull.asPos();
				if (fixedBreakPtr.getRow() > row)
				{
					return LBreak.createEnd();
				}
				// A break in an earlier row than the one being laid out means it was passed over,
				// raised as an error.
				if (fixedBreakPtr.getRow() < row)
				{
					throw GeomErr.err("next fixed break passed");
				}
				CellLinePtr cellPtr = fixedBreakPtr.getCellLines().get(index);
				// The pointer at the same index must belong to a cell with the same origin row.
				GeomErr.ensure(cellPtr.getRow() == ptr.getRow());
				RSLinePtrOption cellEnd = getCellStart(cellPtr.getKind());
				if (cellEnd.isLine())
				{
					return LBreak.createBreak(cellEnd.asLine());
				}
			    if (cellEnd.isNone())
			    {
			        return LBreak.createEnd();
			    }
			    throw GeomErr.err();
			}

		    if (breakToFitOrNull.isLast())
		    {
		        return LBreak.createEnd();
		    }
		    throw GeomErr.err();
		}
    }
}
