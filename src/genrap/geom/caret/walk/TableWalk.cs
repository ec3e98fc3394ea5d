/*
 * Moves a caret one step left, right, up or down from a selection in a table, in a grid, or in a
 * row range of a normal selection. Each public static entry point builds a short-lived instance
 * that holds the layout page and pages iterator, then hands off to the private method for that
 * selection kind. Table and grid moves first try to step to a neighbouring cell and get back a
 * TableMoveResult. That result either carries the new caret or says the step left the element.
 * Leaving a table goes through CharWalk or GeomWalk, while leaving a grid gives a caret just
 * before or just after the grid element.
 */
using ArrayList = System.Collections.ArrayList;

using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
using RSCaretElemPtr = genrap.reportschema.selAndPtrs.RSCaretElemPtr;
using RSCaretInsidePtr = genrap.reportschema.selAndPtrs.RSCaretInsidePtr;
using RSCaretPtr = genrap.reportschema.selAndPtrs.RSCaretPtr;
using RSContentEdge = genrap.reportschema.selAndPtrs.RSContentEdge;
using RSContentElemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge;
using RSContentElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr;
using RSContentPtr = genrap.reportschema.selAndPtrs.RSContentPtr;
using RSGridEdge = genrap.reportschema.selAndPtrs.RSGridEdge;
using RSGridSel = genrap.reportschema.selAndPtrs.RSGridSel;
using RSIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge;
using RSNormalSel = genrap.reportschema.selAndPtrs.RSNormalSel;
using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
using RSTableEdge = genrap.reportschema.selAndPtrs.RSTableEdge;
using RSTableSel = genrap.reportschema.selAndPtrs.RSTableSel;

using ContentElemNode = genrap.geom.rdom.intf.RDOM.ContentElemNode;
using ContentNode = genrap.geom.rdom.intf.RDOM.ContentNode;
using GridNode = genrap.geom.rdom.intf.RDOM.GridNode;
using TableNode = genrap.geom.rdom.intf.RDOM.TableNode;

using GeomErr = genrap.geom.common.GeomErr;
using TextMetrics = genrap.geom.common.TextMetrics;
using NormalTableRowSelHelper = genrap.geom.common.NormalTableRowSelHelper;

using CaretCmpResult = genrap.geom.intf.types.CaretCmpResult;
using CaretPos = genrap.geom.intf.types.CaretPos;
using DirectionMoveCmd = genrap.geom.intf.types.DirectionMoveCmd;

using RSIterRow = genrap.reportschema.document.RSIterRow;
using RSSelElemPtr = genrap.reportschema.document.RSSelElemPtr;
using RSSelPtr = genrap.reportschema.document.RSSelPtr;
using RSTable = genrap.reportschema.document.RSTable;
using RSTableCell = genrap.reportschema.document.RSTableCell;
using RSTableCellOption = genrap.reportschema.document.RSTableCellOption;
using RSTableSelPtr = genrap.reportschema.document.RSTableSelPtr;


using Err = ocean.common.Err;



namespace genrap.geom.caret.walk
{
	public class TableWalk
	{
		/// <summary>
		/// Its RDOM supplies every table, grid, cell and content node looked up here.
		/// </summary>
		readonly private genrap.geom.ldom.intf.LDOM.LPageObj layt;
		/// <summary>
		/// Used only when passed on to GeomWalk for vertical moves out of an element.
		/// </summary>
		readonly private PagesIterator pagesIter;

		private TableWalk(genrap.geom.ldom.intf.LDOM.LPageObj layt, PagesIterator pagesIter)
		{
			this.layt = layt;
			this.pagesIter = pagesIter;
		}


		/// <summary>
		/// Returns null when the caret end is not inside a cell of the selected table.
		/// </summary>
		public static RSCaret tryMoveTableSel(genrap.geom.ldom.intf.LDOM.LPageObj layt, RSTableSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm, PagesIterator pagesIter)
		{
			var model = new TableWalk(layt, pagesIter);
			return model.tryMoveTableSel(sel, caret, move, tm);
		}


		public static RSCaret tryMoveGridSel(genrap.geom.ldom.intf.LDOM.LPageObj layt, RSGridSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm, PagesIterator pagesIter)
		{
			var model = new TableWalk(layt, pagesIter);
			return model.tryMoveGridSel(sel, caret, move, tm);
		}


		public static RSCaret tryMoveNormalSel(genrap.geom.ldom.intf.LDOM.LPageObj layt, RSNormalSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm, PagesIterator pagesIter)
		{
			var model = new TableWalk(layt, pagesIter);
			return model.tryMoveNormalSel(sel, caret, move, tm);
		}


		/// <summary>
		/// Works out which table row or grid row the caret end lies in, then steps one row. If
		/// there is no next row, the caret leaves the whole element.
		/// </summary>
		private RSCaret tryMoveNormalSel(RSNormalSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm)
		{
			// True when the caret end is at or before its beginning. It picks the row start over
			// the row end in asSel and steers the next-row and previous-row lookup.
			bool isFwdPrev = convert(genrap.geom.caret.ptr.CaretCompare.cmpCaret(caret.getEnd(), caret.getBeg()));

			// Null when the caret end is not nested below the selection's context, so there is no
			// element to move out of.
			var selPtr = tryFindNonParSelPtr(sel.getContext(), caret.getEnd(), isFwdPrev);
			if (selPtr == null)
				return null;

			var elemPtr = RSContentElemPtr.create(sel.getContext(), selPtr.getPos());

			var selElem = selPtr.getElemPtr();
			if (selElem.isPar())
				return null;
			else if (selElem.isTableRow())
			{
				var tableNode = getTableNode(elemPtr);
				var table = tableNode.getRS();

				var row = selElem.asTableRow();

				RSTableSelPtr nextRowOrNull;
				if (getFwd(move))
					nextRowOrNull = NormalTableRowSelHelper.tryGetNextRow(table, row, isFwdPrev);
				else
					nextRowOrNull = NormalTableRowSelHelper.tryGetPreviousRow(table, row, isFwdPrev);

				// With no neighbouring row, control falls through to tryMoveOutsideElem at the end
				// of the method.
				if (nextRowOrNull != null)
				{
					// tryGetCell takes the column first and the row second, the reverse of
					// getCell.
					var cellNode = tableNode.tryGetCell(nextRowOrNull.getCol(), nextRowOrNull.getRow());
					
					GeomErr.ensure(cellNode != null);

					return getCaretPtrInsideCell(cellNode);
				}
			}
			else if (selElem.isGridRow())
			{
				// Null when the caret end is not in this grid, or is in a table instead.
				var gridCellPtrOrNullOrLess = tryGetGridCellPtr(elemPtr, caret.getEnd());
				if (gridCellPtrOrNullOrLess == null)
					return null;

				var edge = gridCellPtrOrNullOrLess.getRow();

				var grid = getGridNode(elemPtr);
				if (getFwd(move))
					edge = tryIncreaseRow(edge, grid);
				else
					edge = tryDecreaseRow(edge, grid);

				// A null edge means there is no section beyond the current one in that direction.
				// The grid is then left through moveOutsideGrid, never through tryMoveOutsideElem.
				if (edge != null)
				{
					var gridAfter = getGridNode(elemPtr);
					if (isInside(gridAfter, edge))
					{
						// Entering a grid row from a normal selection always lands in column 0.
						return getCaretPtrInsideCell(getCell(gridAfter, 0, edge));
					}
				}

				return moveOutsideGrid(elemPtr, move, tm);
			}
			else if (selElem.isPageBr() || selElem.isChart())
			{ ;
			}
			else
				throw GeomErr.errM(selElem);


			return tryMoveOutsideElem(elemPtr, move, tm);
		}


		/// <summary>
		/// Less and equal both map to true, and greater maps to false. Any other comparison result
		/// throws.
		/// </summary>
		private static bool convert(CaretCmpResult cmp)
		{
			if (cmp.isLess())
				return true;
			else if (cmp.isEqual())
				return true;
			else if (cmp.isGreater())
				return false;
			else
				throw Err.errM(cmp);
		}
		/// <summary>
		/// Detail rows are always present. Header, footer, page header and page footer count only
		/// if the grid has that section.
		/// </summary>
		private bool isInside(GridNode gridNode, RSIterEdge row)
		{
			if (row.isHeader())
				return gridNode.hasHeader();
			else if (row.isFooter())
				return gridNode.hasFooter();
			else if (row.isPageHeader())
				return gridNode.hasPageHeader(false);
			else if (row.isPageFooter())
				return gridNode.hasPageFooter(false);
			else if (row.isDetail())
				return true;
			else
				throw GeomErr.errM(row);
		}
		/// <summary>
		/// Left and up are backward, and right and down are forward. Any other command throws.
		/// </summary>
		private static bool getFwd(DirectionMoveCmd move)
		{
			if (move.isLeft())
				return false;
			else if (move.isRight())
				return true;
			else if (move.isUp())
				return false;
			else if (move.isDown())
				return true;
			else
				throw GeomErr.errM(move);
		}


		/// <summary>
		/// Null from tryMoveInsideTable means the caret end is not in a cell of this table. A
		/// result with neither a caret nor the outside flag also yields null.
		/// </summary>
		private RSCaret tryMoveTableSel(RSTableSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm)
		{
			var res = tryMoveInsideTable(sel, caret, move);
			if (res == null)
				return null;

			var caretOrNull = res.caretOrNull;
			if (caretOrNull != null)
				return caretOrNull;

			if (res.outside)
				return tryMoveOutsideTable(sel, caret, move, tm);

			return null;
		}
		private RSCaret tryMoveOutsideTable(RSTableSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm)
		{
			return tryMoveOutsideElem(sel.getTablePtr(), move, tm);
		}
		/// <summary>
		/// Left and right start from a caret just before or just after the element and walk one
		/// character with CharWalk. Up and down start from the element's first or last caret bound
		/// and walk one line with GeomWalk. In each call the last flag is true only for the forward
		/// directions.
		/// </summary>
		private RSCaret tryMoveOutsideElem(RSContentElemPtr elemPtr, DirectionMoveCmd move, TextMetrics tm)
		{
			if (move.isLeft())
				return CharWalk.tryMoveChar(layt, mkBefore(elemPtr), true, false);
			if (move.isRight())
				return CharWalk.tryMoveChar(layt, mkAfter(elemPtr), true, true);

			if (move.isUp())
				return GeomWalk.tryMoveLineVert(layt, mkFirst(elemPtr), true, move.asUp(), false, tm, pagesIter);
			if (move.isDown())
				return GeomWalk.tryMoveLineVert(layt, mkLast(elemPtr), true, move.asDown(), true, tm, pagesIter);

			throw GeomErr.errM(move);
		}
		/// <summary>
		/// Differs from mkLast only in the flag given to Bounds: true here, false there.
		/// </summary>
		private RSCaret mkFirst(RSContentElemPtr elemPtr)
		{
			var report = layt.getRdom();
			return new genrap.geom.caret.helper.Bounds(report, true).getBound(getCElemNode(report ,elemPtr));
		}
		private RSCaret mkLast(RSContentElemPtr elemPtr)
		{
			var report = layt.getRdom();
			return new genrap.geom.caret.helper.Bounds(report, false).getBound(getCElemNode(report, elemPtr));
		}
		/// <summary>
		/// Finds the content node that holds the element, then the element at its position.
		/// </summary>
		private static ContentElemNode getCElemNode(genrap.geom.rdom.@base.Report report, RSContentElemPtr elemPtr)
		{
			return report.getContentNode(elemPtr.getContent()).getElem(elemPtr.getPos());
		}
		private RSCaret mkBefore(RSContentElemPtr elemPtr)
		{
			return genrap.geom.common.CaretBuilder.mkCaret(elemPtr.getContent(), genrap.geom.common.CaretBuilder.mkBeforeElem(elemPtr.getPos()));
		}
		private RSCaret mkAfter(RSContentElemPtr elemPtr)
		{
			return genrap.geom.common.CaretBuilder.mkCaret(elemPtr.getContent(), genrap.geom.common.CaretBuilder.mkAfterElem(elemPtr.getPos()));
		}


		/// <summary>
		/// Computes the target cell from the cell that holds the caret end, then maps it to the
		/// cell whose span covers it. Left from column 0 goes up one row and stays in column 0, so
		/// from row 0, column 0 it reaches row -1 and reports outside. Down adds the current cell's
		/// rowspan, so from row 2 with rowspan 3 it tries row 5.
		/// </summary>
		private TableMoveResult tryMoveInsideTable(RSTableSel sel, CaretPos caret, DirectionMoveCmd move)
		{
			var begPtrOrNull = tryGetTableCellPtr(sel.getTablePtr(), caret.getBeg());
			var endPtrOrNullOrLess = tryGetTableCellPtr(sel.getTablePtr(), caret.getEnd());
			if (endPtrOrNullOrLess == null)
				return null;

			var table = getTableNode(sel.getTablePtr());
			int row = endPtrOrNullOrLess.getRow();
			int col = endPtrOrNullOrLess.getCol();

			if (move.isLeft())
			{
				if (col > 0)
					col--;
				else
					row--;
			}
			else if (move.isRight())
			{
				// Right steps over the whole colspan, so from a cell at column 1 with colspan 2 it
				// lands on column 3. Only when the span reaches the last column does it go down
				// by the rowspan instead.
				if (col + getCell(table.getRS(), row, col).getColspan() < table.getNumCols())
					col += getCell(table.getRS(), row, col).getColspan();
				else
					row += getCell(table.getRS(), row, col).getRowspan();
			}
			else if (move.isUp())
			{
				row--;
			}
			else if (move.isDown())
			{
				row += getCell(table.getRS(), row, col).getRowspan();
			}
			else
				throw GeomErr.errM(move);

			if (isInsideTable(table, col, row))
			{
				// A target position covered by a spanning cell resolves to that spanning cell's
				// anchor row and column before the node is looked up.
				var anchor = genrap.reportschema.document.SpanHelper.getCovering(table.getRS(), row, col);
				row = anchor.getRow();
				col = anchor.getCol();

				var node = table.tryGetCell(col, row);
				Err.errN(node);

				// For a horizontal step whose caret beginning already lies in the target cell, the
				// caret goes to the cell's suffix edge instead of the Bounds position.
				if (isHoriz(move) && begPtrOrNull != null && begPtrOrNull.eq(RSTableSelPtr.create(row, col)))
				{
					return TableMoveResult.mkCaret(RSCaret.create(node.getPtr(), createSuffixEdge(node)));
				}
				return TableMoveResult.mkCaret(getCaretPtrInsideCell(node));
			}
			// Outside covers any row or column past the table edges, including -1 after moving up
			// from row 0.
			return TableMoveResult.mkOutside();
		}
		/// <summary>
		/// Reads the option at the given row and column. It throws if that slot is covered by a
		/// spanning cell, so callers must pass an anchor position.
		/// </summary>
		private static RSTableCell getCell(RSTable table, int row, int col)
		{
			var option = table.getRows().get(row).getCells().get(col);
			RSTableCell tableCell;
			if (option.isTableCell())
				tableCell = option.asTableCell();
			else if (option.isCovered())
				throw Err.err();
			else
				throw Err.errM(option);

			return tableCell;
		}
		/// <summary>
		/// Uses the same Bounds flag as mkLast.
		/// </summary>
		private RSCaret getCaretPtrInsideCell(ContentNode cellNode)
		{
			return new genrap.geom.caret.helper.Bounds(layt.getRdom(), false).getBound(cellNode);
		}


		private RSCaret tryMoveGridSel(RSGridSel sel, CaretPos caret, DirectionMoveCmd move, TextMetrics tm)
		{
			var res = tryMoveInsideGrid(sel, caret, move);
			if (res == null)
				return null;

			var caretOrNull = res.caretOrNull;
			if (caretOrNull != null)
				return caretOrNull;

			if (res.outside)
				return moveOutsideGrid(sel.getGridPtr(), move, tm);

			return null;
		}
		/// <summary>
		/// Unlike tables, no walking happens here: left and up both give the caret just before the
		/// grid, and right and down both give the caret just after it.
		/// </summary>
		private RSCaret moveOutsideGrid(RSContentElemPtr elemPtr, DirectionMoveCmd move, TextMetrics tm)
		{
			if (move.isLeft())
				return mkBefore(elemPtr);
			if (move.isRight())
				return mkAfter(elemPtr);

			if (move.isUp())
				return mkBefore(elemPtr);
			if (move.isDown())
				return mkAfter(elemPtr);
			
			throw GeomErr.errM(move);
		}

		/// <summary>
		/// Columns wrap to a new row section: left from column 0 moves to the previous section and
		/// keeps column 0. Right from the last column moves to the next section and keeps that last
		/// column.
		/// </summary>
		private TableMoveResult tryMoveInsideGrid(RSGridSel sel, CaretPos caret, DirectionMoveCmd move)
		{
			var endPtrOrNullOrLess = tryGetGridCellPtr(sel.getGridPtr(), caret.getEnd());
			if (endPtrOrNullOrLess == null)
				return null;

			int col = endPtrOrNullOrLess.getCol();
			var rowOrNull = endPtrOrNullOrLess.getRow();

			var node = getGridNode(sel.getGridPtr());
			if (move.isLeft())
			{
				if (col > 0)
					col--;
				else
					rowOrNull = tryDecreaseRow(rowOrNull, getGridNode(sel.getGridPtr()));
			}
			else if (move.isRight())
			{
				if (col < node.getNumCols() - 1)
					col++;
				else
					rowOrNull = tryIncreaseRow(rowOrNull, getGridNode(sel.getGridPtr()));
			}
			else if (move.isUp())
			{
				rowOrNull = tryDecreaseRow(rowOrNull, getGridNode(sel.getGridPtr()));
			}
			else if (move.isDown())
			{
				rowOrNull = tryIncreaseRow(rowOrNull, getGridNode(sel.getGridPtr()));
			}
			else
				throw GeomErr.errM(rowOrNull);

			return moveInsideGrid(rowOrNull, sel, col, caret, move);
		}
		/// <summary>
		/// A null row means no section exists in that direction, and the result is outside.
		/// </summary>
		private TableMoveResult moveInsideGrid(RSIterEdge rowOrNull, RSGridSel sel, int col, CaretPos caret, DirectionMoveCmd move)
		{
			var begPtrOrNull = tryGetGridCellPtr(sel.getGridPtr(), caret.getBeg());

			var node = getGridNode(sel.getGridPtr());
			if (rowOrNull != null && isInsideGrid(node, col, rowOrNull))
			{
				// The row for the suffix cell is read from the caret beginning, which is known to
				// be deep enough because begPtrOrNull is non-null.
				if (isHoriz(move) && begPtrOrNull != null && begPtrOrNull.eq(RSGridEdge.create(col, rowOrNull)))
				{
					var edge = getGridRowEdge(sel.getGridPtr(), caret.getBeg());
					var cellNode = node.getCell(col, edge);
					return TableMoveResult.mkCaret(RSCaret.create(cellNode.getPtr(), createSuffixEdge(cellNode)));
				}
				else
				{
					var cellNode = getCell(node, col, rowOrNull);
					return TableMoveResult.mkCaret(getCaretPtrInsideCell(cellNode));
				}
			}
			else
			{
				return TableMoveResult.mkOutside();
			}
		}

		/// <summary>
		/// An empty cell gets an empty-content pointer. A cell with 3 elements gets the position
		/// after element 2, its last one.
		/// </summary>
		private RSCaretPtr createSuffixEdge(ContentNode cellNode)
		{
			if (cellNode.size() == 0)
				return RSCaretPtr.createEmptyContent(false);
			else
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(cellNode.size() - 1, RSCaretElemPtr.createAfterElem()));
		}
		private bool isHoriz(DirectionMoveCmd move)
		{
			if (move.isLeft())
				return true;
			if (move.isRight())
				return true;
			if (move.isUp())
				return false;
			if (move.isDown())
				return false;

			throw Err.errM(move);
		}


		/// <summary>
		/// The prefix entry at the containing content's depth must refer to this element's
		/// position. It then yields the cell's row and column; a grid edge yields null.
		/// </summary>
		private RSTableSelPtr tryGetTableCellPtr(RSContentElemPtr ptr, RSCaret caret)
		{
			var pos = ptr.getContent().getPtr().size();
			if (caret.getPrefix().getPtr().size() <= pos)
				return null; // current caret occupies the whole table - no selection

			var _ptr = caret.getPrefix().getPtr().get(pos);
			if (_ptr.getPos() != ptr.getPos())
				return null; // selection has ended in the other side of the element

			var edge = _ptr.getElemEdge();
			if (edge.isTable())
			{
				var table = edge.asTable();
				return RSTableSelPtr.create(table.getRow(), table.getCol());
			}
			else if (edge.isGrid())
				return null; // not table but 'grid'
			else
				throw Err.errM(edge);
		}
		

		/// <summary>
		/// The depth of the context pointer is the index of the caret prefix entry that names the
		/// element directly under the context.
		/// </summary>
		private RSSelPtr tryFindNonParSelPtr(RSReportContPtr context, RSCaret caret, bool begin)
		{
			int depth = getDepth(context);

			if (getDepth(caret) <= depth)
				return null; // 'selection' occupies the whole element

			var edge = getEdge(caret, depth);
			var ptr = RSContentElemPtr.create(context, edge.getPos());

			return RSSelPtr.create(edge.getPos(), asSel(ptr, edge.getElemEdge(), begin));
		}
		private static RSContentEdge getEdge(RSCaret caret, int depth)
		{
			return caret.getPrefix().getPtr().get(depth);
		}

		private static int getDepth(RSReportContPtr context)
		{
			return context.getPtr().size();
		}
		private static int getDepth(RSCaret caret)
		{
			return getDepth(caret.getPrefix());
		}
		/// <summary>
		/// For a table edge, begin chooses between the start row and the end row of the range
		/// holding the cell. For a grid edge, only the row kind is kept.
		/// </summary>
		private RSSelElemPtr asSel(RSContentElemPtr ptr, RSContentElemEdge edge, bool begin)
		{
			if (edge.isTable())
			{
				var table = edge.asTable();
				var realTable = getTableNode(ptr).getRS();
				int row = begin ? NormalTableRowSelHelper.getRowStart(realTable, table.getRow(), table.getCol()) : NormalTableRowSelHelper.getRowEnd(realTable, table.getRow(), table.getCol());
				return RSSelElemPtr.createTableRow(row);
			}
			else if (edge.isGrid())
				return RSSelElemPtr.createGridRow(asSel(edge.asGrid().getRow()));

			throw GeomErr.errM(edge);
		}


		/// <summary>
		/// Only checks the table's row and column counts; span coverage is resolved later by
		/// SpanHelper.getCovering.
		/// </summary>
		private bool isInsideTable(TableNode node, int col, int row)
		{
			if (col < 0 || col >= node.getNumCols())
				return false;
			if (row < 0 || row >= node.getNumRows())
				return false;

			return true;
		}
		private TableNode getTableNode(RSContentElemPtr ptr)
		{
			return layt.getRdom().getContentNode(ptr.getContent()).getElem(ptr.getPos()).asTable();
		}


		private ContentNode getCell(GridNode node, int col, RSIterEdge row)
		{
			return node.getCell(col, row);
		}
		/// <summary>
		/// The sections run header, page header, detail, page footer, footer, and each step skips
		/// sections the grid lacks. Header, page header and detail edges use index 0, and footer
		/// kinds use the last row index: a grid with 5 rows goes from footer to page footer 4.
		/// </summary>
		private RSIterEdge tryDecreaseRow(RSIterEdge row, GridNode node)
		{
			int lastFooterRow = node.getNumRows() - 1;

			if (row.isHeader())
				return null;
			else if (row.isPageHeader())
			{
				if (node.hasHeader())
				{
					return RSIterEdge.createHeader(0);
				}
				return null;
			}
			else if (row.isDetail())
			{
				if (node.hasPageHeader(true))
				{
					return RSIterEdge.createPageHeader(0);
				}
				else if (node.hasHeader())
				{
					return RSIterEdge.createHeader(0);
				}
				return null;
			}
			else if (row.isPageFooter())
				return RSIterEdge.createDetail(0);
			else if (row.isFooter())
			{
				if (node.hasPageFooter(true))
				{
					return RSIterEdge.createPageFooter(lastFooterRow);
				}

				return RSIterEdge.createDetail(0);
			}
			else
				throw Err.errM(row);
		}

		/// <summary>
		/// Mirrors tryDecreaseRow going forward. Header reaches page header or detail; detail
		/// reaches page footer, then footer, else null; footer always gives null.
		/// </summary>
		private RSIterEdge tryIncreaseRow(RSIterEdge row, GridNode node)
		{
			int lastFooterRow = node.getNumRows() - 1;

			if (row.isHeader())
			{
				if (node.hasPageHeader(true))
				{
					return RSIterEdge.createPageHeader(0);
				}

				return RSIterEdge.createDetail(0);
			}
			else if (row.isPageHeader())
			    return RSIterEdge.createDetail(0);
			else if (row.isDetail())
			{
				if (node.hasPageFooter(true))
				{
					return RSIterEdge.createPageFooter(lastFooterRow);
				}
				else if (node.hasFooter())
				{
					return RSIterEdge.createFooter(lastFooterRow);
				}
				else if (node.hasPageFooter(false))
				{
					return null;
				}
				else
				{
					return null;
				}
			}
			else if (row.isPageFooter())
			{
				if (node.hasFooter())
				{
					return RSIterEdge.createFooter(lastFooterRow);
				}
				return null;
			}
			else if (row.isFooter())
				return null;
			else
				throw Err.errM(row);
		}
		/// <remarks>
		/// Basically returns normalized form of getGridRowS/getGridRowE - forces row exclusively (not caret ptr) 
		/// </remarks>
		private RSIterEdge getGridRowEdge(RSContentElemPtr ptr, RSCaret caret)
		{
			var pos = ptr.getContent().getPtr().size();
			var edge = getEdge(caret, pos);

			var edge0 = edge.getElemEdge();
			if (edge0.isTable())
				throw GeomErr.err();

			RSIterEdge rower;
			if (edge0.isGrid())
				rower = edge0.asGrid().getRow();
			else
				throw Err.errM(edge0);

			return rower;
		}
		/// <summary>
		/// Same depth and position checks as tryGetTableCellPtr, but it returns the grid edge and
		/// gives null for a table edge.
		/// </summary>
		private RSGridEdge tryGetGridCellPtr(RSContentElemPtr ptr, RSCaret caret)
		{
			var pos = ptr.getContent().getPtr().size();
			if (getDepth(caret) <= pos)
				return null; // current caret occupies the whole table - no selection

			var edge = getEdge(caret, pos);

			if (edge.getPos() != ptr.getPos())
				return null; // selection has ended in the other side of the element

			var edge0 = edge.getElemEdge();
			if (edge0.isTable())
				return null; // not grid but 'table'
			else if (edge0.isGrid())
				return edge0.asGrid();
			else
				throw Err.errM(edge0);
		}

		/// <summary>
		/// Keeps only the kind of the row edge and drops its index; any unknown kind throws.
		/// </summary>
		private static RSIterRow asSel(RSIterEdge edge)
		{
			if (edge.isDetail())
				return RSIterRow.createDetail();
			if (edge.isFooter())
				return RSIterRow.createFooter();
			if (edge.isHeader())
				return RSIterRow.createHeader();
			if (edge.isPageFooter())
				return RSIterRow.createPageFooter();
			if (edge.isPageHeader())
				return RSIterRow.createPageHeader();

			throw GeomErr.err();
		}
		/// <summary>
		/// Rows are not checked by index; a row only has to belong to a section the grid has.
		/// </summary>
		private bool isInsideGrid(GridNode node, int col, RSIterEdge row)
		{
			if (col < 0 || col >= node.getNumCols())
				return false;
			if (row.isDetail())
				return true;
			if (row.isFooter())
				return node.hasFooter();
			if (row.isHeader())
				return node.hasHeader();
			if (row.isPageFooter())
				return node.hasPageFooter(false);
			if (row.isPageHeader())
				return node.hasPageHeader(false);

			throw GeomErr.errM(row);
		}
		private GridNode getGridNode(RSContentElemPtr ptr)
		{
			return layt.getRdom().getContentNode(ptr.getContent()).getElem(ptr.getPos()).asGrid();
		}


		/// <summary>
		/// Has three states: a caret to use, outside to leave the element, or neither, which
		/// callers turn into null.
		/// </summary>
		private sealed class TableMoveResult
		{
			readonly public bool outside;
			readonly public RSCaret caretOrNull;


			private TableMoveResult(RSCaret caretOrNull, bool outside)
			{
				this.caretOrNull = caretOrNull;
				this.outside = outside;
			}
			public static TableMoveResult mkCaret(RSCaret caret)
			{
				return new TableMoveResult(caret, false);
			}
			public static TableMoveResult mkOutside()
			{
				return new TableMoveResult(null, true);
			}
			public static TableMoveResult mkInsideCell()
			{
				return new TableMoveResult(null, false);
			}

		}
	}
}
