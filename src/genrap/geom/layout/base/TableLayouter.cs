/*
 * Lays out a table, or the part of it that fits, as one region by laying out row after row from a
 * start pointer. The constructor precomputes row and column visibility, column widths, column x
 * positions and the total row width from the available width. The row loop hands each row command
 * to TableRowLayouter with the height used so far, gathers the returned cells, and stops at the
 * first row that does not fit. The result records the table position where the next layout must
 * resume.
 */
using ocean.common;
using genrap.geom.arrays.types;
using genrap.geom.common;
using genrap.geom.data.formating;
using genrap.geom.geom_doc;
using genrap.geom.intf.types;
using genrap.geom.layout.@base;
using genrap.geom.layout.helpers;
using genrap.geom.layout.typeset;
using genrap.geom.layout.types;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using genrap.reportschema;
using genrap.reportschema.@base;
namespace genrap.geom.layout.@base
{

	public class TableLayouter
	{
		/// <summary>
		/// Column widths in logical pixels; cellX holds the matching x offsets and rowW their
		/// total, all derived from the same length array so they agree.
		/// </summary>
		private readonly LongList cellWidths;
		private readonly BoolList colsVisible;
		private readonly BoolList rowsVisible;

		/// <summary>
		/// Index of the rightmost visible column, or 0 when none is visible.
		/// </summary>
		private readonly int lastNotHiddenCol;

		private readonly LongList cellX;

		private readonly long rowW;

		private readonly bool showHidden;

		private readonly TableRowItemPos breakToFitOrNull;

		private readonly LayDim layDim;

		private readonly RDOM.TableNode node;

		private readonly ElemLayouter elemLayouter;

		private readonly TableSelAccessor sel;

		private readonly bool addBorderThickness;

		/// <summary>
		/// Height of the rows laid out so far; reset by each layout run and passed to every row
		/// layout as the height already used.
		/// </summary>
		private long curH;

		public static SingleTableRgn tryLayout(RDOM.TableNode node, LayDim dim, 
		TableSelAccessor sel, TableRowLinePtr start, TableRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, 
		bool showHidden)
		{
			TableValidator.validate(start);
			TableLayouter layouter = new TableLayouter(node, dim, sel, breakToFitOrNull, elemLayouter, showHidden);
			return layouter.tryDoLayout(start, node.getBgStyle());
		}
		
		private TableLayouter(RDOM.TableNode node, LayDim layDim, TableSelAccessor sel, 
		TableRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden)
		{
			this.node = node;
			// Columns and rows use one visibility routine; with showHidden every entry is true.
			colsVisible = calculateColsVisibility(node, sel, showHidden, false);
			rowsVisible = calculateColsVisibility(node, sel, showHidden, true);
			lastNotHiddenCol = calculateLastNotHiddenCol(colsVisible);
			LengthArray lengths = ColumnWidths.calcCellWidths(node.getRS(), layDim.getW(), colsVisible);
			cellWidths = ColumnWidths.asLogPx(lengths);
			cellX = ColumnWidths.calcX(lengths);
			rowW = ColumnWidths.totalSum(lengths);
			this.sel = sel;
			this.breakToFitOrNull = breakToFitOrNull;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			addBorderThickness = node.getRS().getAddBorderThickness();
			this.layDim = layDim;
		}
		
		/// <summary>
		/// Keeps the index of the last true entry: [true, false, true, false] gives 2; with no
		/// visible column it stays 0, the same as when only column 0 is visible.
		/// </summary>
		private static int calculateLastNotHiddenCol(BoolList cellVisible)
		{
			int res = 0;
			for (int i = 0; i < cellVisible.size(); i++)
			{
				if (cellVisible.get(i))
				{
					res = i;
				}
			}
			return res;
		}
		
		private static BoolList calculateColsVisibility(RDOM.TableNode node, TableSelAccessor sel, bool showHidden, bool rows)
		{
            bool NEG_RES = true;
			BoolList res = BoolList.EMPTY;
		    int rowsOrCols = rows ? node.getNumRows() : node.getNumCols();
			for (int i = 0; i < rowsOrCols; i++)
			{
				if (showHidden)
				{
					res = res.add(true);
					continue;
				}

			    RSContentModifierArray mod = rows ? sel.getWholeRowModifiers(node.getRS(), i) : sel.getWholeColModifiers(node.getRS(), i);
				// XOR with true negates, so an entry is true when the row or column is not hidden;
				// a hidden column 1 of three gives [true, false, true].
				res = res.add(node.isHidden(mod, sel.getSelValues()) ^ NEG_RES);
			}
			return res;
		}
		
		private SingleTableRgn tryDoLayout(TableRowLinePtr start, BackgroundStyle bgStyle)
		{
		    TableLayouter layout = this;
            curH = 0L;
			TCellRgns cells = TCellRgns.EMPTY;

            TableLayoutCmd cmd = TableLayoutCmd.create(
                TableRowItemPos.createPos(start),
                CellHeights.EMPTY,
                TableLayoutCmdStep.mkLayoutingRow(true));

			SingleTCellRgnsAndHeight row = tryDoLayoutRow(cmd);
			// If not even the first row fits, the table produces no region here.
			if (row == null)
			{
				return null;
			}
			int firstRow = start.getRow();
			int rowsAdded = 0;
			SingleTCellRgns rows;
			// Each pass keeps the last successful row in rows, so after the loop its next command
			// gives the resume position; the failed attempt adds nothing.
			do
			{
				rows = row.getContent();
				cmd = rows.getNextCmd();
				cells = concat(cells, rows.getCells());
				// Only rows flagged as added are counted, so rowsAdded can be smaller than the
				// number of passes.
				if (row.getContent().getAddRow())
				{
					rowsAdded++;
				}
				// curH grows before the next row is tried, because the row layouter receives it as
				// the height already consumed.
				curH = curH + row.getHeight();
				row = layout.tryDoLayoutRow(cmd);
			} while (row != null);
			layout.fixedBreakReached(rows.getNextCmd().getPtr());

		    SingleTableRgn res = layout.tryGetResult(rows.getNextCmd().getPtr(), rows, cells, firstRow, 
				rowsAdded, start, rows.getNextFromNewPage(), bgStyle);
			return res;
		}
		
		private SingleTCellRgnsAndHeight tryDoLayoutRow(TableLayoutCmd start)
		{
			SingleTCellRgnsAndHeight res = TableRowLayouter.tryDoLayoutRow(start, cellWidths, colsVisible, rowsVisible, cellX, showHidden, 
				breakToFitOrNull, layDim, node, elemLayouter, sel, addBorderThickness, curH);
			return res;
		}
		
		private SingleTableRgn tryGetResult(TableRowItemPos next, SingleTCellRgns rowOrNull, TCellRgns allCells, int firstRow, int rowsAdded, 
			TableRowLinePtr start, bool nextFromNewPage, BackgroundStyle bgStyle)
		{
		    TableLayouter layout = this;
            SingleTableRgn res = null;
			if (rowOrNull != null)
			{
                res = layout.result(allCells, next, firstRow, rowsAdded, layout.isTableBegin(start), 
					layout.isTableEnd(next), nextFromNewPage, bgStyle);
			}
			return res;
		}

		/// <summary>
		/// A last position means nothing is left and a position means more rows follow; any other
		/// kind raises GeomErr.
		/// </summary>
		private bool isTableEnd(TableRowItemPos next)
		{
		    if (next.isLast())
            {
                return true;
            }

            if (next.isPos())
            {
                return false;
            }
            throw GeomErr.err();
		}
		
		/// <summary>
		/// Only a start in row 0 can be the table begin; the helper then decides from the cell
		/// pointers.
		/// </summary>
		private bool isTableBegin(TableRowLinePtr start)
		{
		    if (start.getRow() > 0)
            {
                return false;
            }
            return TableRowLinePtrHelper.isBegin(start);
		}

		/// <summary>
		/// Converts a row's set height to logical pixels, 0 when the row has none.
		/// </summary>
		private static long getPreferedMinimalRowH(TableRowNode rowNode)
		{
			RSRowHeight rowHeight = rowNode.tryGetRowHeight();
			return rowHeight == null ? 0L : LengthHelper.calcLogPx(rowHeight.getHeight());
		}

        private TCellRgn expandCell(long maxH, TCellRgn cell)
        {
            cell = cell.setH(maxH);
            return cell;
        }

		/// <summary>
		/// With no fixed break there is nothing to compare. Otherwise the comparison is negated by
		/// XOR with true before going to Err.errB, so a mismatch is passed as true.
		/// </summary>
		private bool fixedBreakReached(TableRowItemPos pos)
		{
		    bool NEG_RES = true;
			TableRowItemPos fixedBreak = breakToFitOrNull;
		    if (fixedBreak == null)
		    {
		        return true;
		    }
		    bool eq = fixedBreak.eq(pos);
		    Err.errB(eq ^ NEG_RES);
			return eq;
		}
		
		private static TCellRgns concat(TCellRgns allCells, SingleTCellRgnArray row)
		{
			for (int i = 0; i < row.size(); i++)
			{
				allCells = allCells.add(row.get(i).getCell());
			}
			return allCells;
		}
		
		/// <summary>
		/// Builds the region at origin 0,0 with the full row width and accumulated height; the
		/// before and after signs exist only when this part holds the table begin or end.
		/// </summary>
		private SingleTableRgn result(TCellRgns cells, TableRowItemPos nextBreak, 
			int rowNo, int rowsAdded, bool isTableBegin, bool isTableEnd, bool nextFromNewPage, BackgroundStyle bgStyle)
		{
			DelimitingSign mayEnd = null;
			if (isTableEnd)
			{
				mayEnd = CommonSigns.mkAfterElemSign(rowW, curH, layDim);
			}
			DelimitingSign mayBegin = null;
			if (isTableBegin)
			{
				mayBegin = CommonSigns.mkBeforeElemSign(rowW, curH, layDim);
			}
			int index = node.getParent().getContentPos();
		    bool hidden = node.isHidden(sel.getWholeElemModifiers(node.getRS()), sel.getSelValues());
		    const long x = 0L;
		    const long y = 0L;
		    long w = rowW;
		    long h = curH;
		    SingleTableRgn single = SingleTableRgn.create(
                TableRgn.create(x, y, w, h, index, cells, mayBegin, mayEnd, hidden, rowNo, rowsAdded, lastNotHiddenCol, 
                    BackgroundsLayouterHelper.toGeomBackgroundStyle(bgStyle, x, y, w, h)),
				nextBreak, nextFromNewPage);
			return single;
		}
    }
}
