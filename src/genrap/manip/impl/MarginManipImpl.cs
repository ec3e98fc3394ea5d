/*
 * Reads and changes the cell margins of a selected block in a table or a grid inside a report
 * schema. Both public entry points turn the selection into a table or grid selection (a caret
 * counts when it sits inside one), look the element up through its content pointer and work on it.
 * Every setter's return value is reassigned, and the changed element is written back into its
 * content list, and that list into the report. Reading feeds each selected cell's margin, or the
 * container margin when the cell has none, into a MarginJoiner. Writing overlays only the sides
 * the MarginModify sets, and a modify with no sides clears cell margins.
 */
using com.ms.vjsharp.cor;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape;
using genrap.manip.impl.simple;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;
using genrap.manip.impl.validator;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl
{
	/// <summary>
	/// Manipulation impl for margin changing.
	/// </summary>
	public class MarginManipImpl : MarginManip
	{
		
		/// <summary>
		/// Resolves the selection to a table or grid selection and returns the joined margin of its
		/// selected cells. A caret inside neither a table nor a grid, or a normal selection, raises
		/// wrongData; any other selection kind raises inconsistentSchema.
		/// </summary>
		public virtual CommonMargin getCellSelCommonMargin(ReportSchema report, RSSel sel)
		{
			CommonMargin result;
			if (sel.isCaret())
			{
				if (SelHelper.selInTable(sel.asCaret()))
				{
					result = getCommonMargin(report, SelHelper.asTableSel(sel.asCaret()));
				}
				else if (SelHelper.selInGrid(sel.asCaret()))
				{
					result = getCommonMargin(report, SelHelper.asGridSel(sel.asCaret()));
				}
				else
				{
					throw ManipErrors.wrongData();
				}
			}
			else if (sel.isGrid())
			{
				result = getCommonMargin(report, sel.asGrid());
			}
			else if (sel.isTable())
			{
				result = getCommonMargin(report, sel.asTable());
			}
			else
			{
				if (sel.isNormal())
				{
					throw ManipErrors.wrongData();
				}
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}
		
		/// <summary>
		/// Finds the table the selection points to and delegates to the static overload that joins
		/// the selected cells' margins.
		/// </summary>
		private CommonMargin getCommonMargin(ReportSchema report, RSTableSel sel)
		{
			//
			// cList = report.contents[sel.tablePtr.content]
			//
			RSContent cList = ReportManip.getContent(report, sel.getTablePtr().getContent());
			//
			// table = cList[sel.tablePtr.pos]
			//
			RSTable table = SelHelper.getTableFromSel(cList, sel);
			// 
			// return getCommonMargin(table, sel)
			//
			return getCommonMargin(table, sel);
		}
		
		private CommonMargin getCommonMargin(ReportSchema report, RSGridSel sel)
		{
			//
			// cList = report.contents[sel.gridPtr.content]
			//
			RSContent cList = ReportManip.getContent(report, sel.getGridPtr().getContent());
			//
			// grid = cList[sel.gridPtr.pos]
			//
			RSGrid grid = SelHelper.getGridFromSel(cList, sel);
			// 
			// return getCommonMargin(grid, sel)
			//
			return getCommonMargin(grid, sel);
		}
		
		/// <summary>
		/// Uses the same selection dispatch and errors as getCellSelCommonMargin but rewrites
		/// margins. The result carries the new report with an empty shape and the unchanged
		/// selection, and is then converted with the given line breaks and carets.
		/// </summary>
		public virtual ManipResult applyTableGridCellMarginModify(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, MarginModify modify)
		{
			if (sel.isCaret())
			{
				if (SelHelper.selInTable(sel.asCaret()))
				{
					report = applyMarginOnTable(modify, report, SelHelper.asTableSel(sel.asCaret()));
				}
				else if (SelHelper.selInGrid(sel.asCaret()))
				{
					report = applyMarginOnGrid(modify, report, SelHelper.asGridSel(sel.asCaret()));
				}
				else
				{
					throw ManipErrors.wrongData();
				}
			}
			else if (sel.isGrid())
			{
				report = applyMarginOnGrid(modify, report, sel.asGrid());
			}
			else if (sel.isTable())
			{
				report = applyMarginOnTable(modify, report, sel.asTable());
			}
			else
			{
				if (sel.isNormal())
				{
					throw ManipErrors.wrongData();
				}
				throw ManipErrors.inconsistentSchema();
			}
			return ResultConverter.convert(ResultHelper.createWithSel(report, ManipShape.EMPTY, sel), breaks, carets);
		}
		
		/// <summary>
		/// Rebuilds the path from the report down to the table: the modified table replaces the
		/// element at the pointer's position, and the new content list replaces the old one in the
		/// report. Without either write-back the returned report would not contain the change.
		/// </summary>
		private static ReportSchema applyMarginOnTable(MarginModify modify, ReportSchema report, RSTableSel sel)
		{
			//
			// cList = report.contents[sel.tablePtr.content]
			//
			RSContent cList = ReportManip.getContent(report, sel.getTablePtr().getContent());
			//
			// table = cList[sel.tablePtr.pos]
			//
			RSTable table = SelHelper.getTableFromSel(cList, sel);
			//
			// table = applyModifyOnTable(modify, table, sel)
			//
			table = applyModifyOnTable(modify, table, sel);
			//
			// cList := cList[sel.tablePtr.pos] := table
			//
			cList = cList.setElems(cList.getElems().put(sel.getTablePtr().getPos(), RSContentElem.createTable(table)));
			//
			// report := report[sel.tablePtr.content] := cList
			//
			return ReportManip.changeRSContent(report, sel.getTablePtr().getContent(), cList);
		}
		
		private static ReportSchema applyMarginOnGrid(MarginModify modify, ReportSchema report, RSGridSel sel)
		{
			//
			// cList = report.contents[sel.gridPtr.content]
			//
			RSContent cList = ReportManip.getContent(report, sel.getGridPtr().getContent());
			//
			// grid = cList[sel.gridPtr.pos]
			//
			RSGrid grid = SelHelper.getGridFromSel(cList, sel);
			// A fully selected grid gets its own margin changed and its cell margins cleared. A
			// partial selection instead stores margins on the selected cells only.
			if (SelHelper.isGridSelectedCompletly(grid, sel))
			{
				grid = applyModifyOnWholeGrid(modify, grid);
			}
			else
			{
				grid = applyModifyOnPartOfGrid(modify, grid, sel);
			}
			//
			// cList := cList[sel.gridPtr.pos] := grid
			//
			cList = cList.setElems(cList.getElems().put(sel.getGridPtr().getPos(), RSContentElem.createGrid(grid)));
			//
			// report := report[sel.gridPtr.content] := cList
			//
			return ReportManip.changeRSContent(report, sel.getGridPtr().getContent(), cList);
		}

		/// <summary>
		/// Walks every row and column but only touches cells inside the rectangle built from the
		/// selection's begin and end. The cells list, the row and the rows list are rebuilt from
		/// the returned values before the new table is returned.
		/// </summary>
		private static RSTable applyModifyOnTable(MarginModify modify, RSTable table, RSTableSel sel)
		{

			RSTableSelPtrs trPtr = SelectionHelper.getRect(sel.getBegin(), sel.getEnd(), table);
			RSTableRows rows = table.getRows();
			RSMargin defMargin = table.getMargin();

			for (int i = 0; i < table.getRows().size(); i++)
			{
				RSTableRow row = rows.get(i);
				RSTableCells cells = row.getCells();

				for (int j = 0; j < table.getCols().size(); j++)
				{
					if (SelectionHelper.inSelection(trPtr, i, j, table))
					{
						RSTableCell trCell = TableCellHelper.asCell(cells.get(j));
						RSCell rsCell = trCell.getCell();
						// Example: the table margin is (1,1,1,1), the cell has no margin of its
						// own, and the modify sets only top to 3, so the cell now stores
						// (1,1,3,1). With an empty modify the cell margin becomes null and follows
						// the table margin again.
						rsCell = rsCell.setMargin(tryApplyModify(modify, rsCell.tryGetMargin(), defMargin));
						trCell = trCell.setCell(rsCell);
						cells = cells.put(j, RSTableCellOption.createTableCell(trCell));
					}
				}

				row = row.setCells(cells);
				rows = rows.put(i, row);

			}
			return table.setRows(rows);
		}

		/// <summary>
		/// Changes the grid's own margin, then sets every header, footer and detail cell margin to
		/// null so that all cells take the new grid margin. Margins stored on cells are dropped,
		/// including the sides the modify leaves untouched.
		/// </summary>
		private static RSGrid applyModifyOnWholeGrid(MarginModify modify, RSGrid grid)
		{
			// applyModify only overwrites the sides the modify sets, so an empty modify keeps the
			// grid margin as it was.
			grid = grid.setMargin(applyModify(modify, grid.getMargin()));

			RSGridHeader normalHeader = grid.tryGetNormalHeader();
			RSGridPageHeader pHeader = grid.tryGetPageHeader();
			RSGridPageHeader pFooter = grid.tryGetPageFooter();
			RSGridHeader normalFooter = grid.tryGetNormalFooter();

			// remove modify on header cells
			grid = grid.setNormalHeader(tryRemoveModifyOnHeader(modify, normalHeader));
			grid = grid.setPageHeader(tryRemoveModifyOnHeader(modify, pHeader));
			grid = grid.setPageFooter(tryRemoveModifyOnHeader(modify, pFooter));
			grid = grid.setNormalFooter(tryRemoveModifyOnHeader(modify, normalFooter));

			RSGridColumns columns = grid.getColumns();

			for (int i = 0; i < columns.size(); i++)
			{
				RSGridColumn column = columns.get(i);
				RSCell detail = column.getDetail();
				// With a null margin the detail cell falls back to the grid margin when read.
				detail = detail.setMargin(null);
				column = column.setDetail(detail);
				columns = columns.put(i, column);
			}
			return grid.setColumns(columns);
		}

		/// <summary>
		/// Applies margin modification on total or parts of grid.
		/// </summary>
		/// <param name="modify">Margin that will be applied on modified gridSel</param>
		/// <param name="grid">Grid on which we make modification</param>
		/// <param name="sel">Modified gridSel</param>
		/// <returns>Modified grid</returns>
		private static RSGrid applyModifyOnPartOfGrid(MarginModify modify, RSGrid grid, RSGridSel sel)
		{
			// Columns run from the begin column to the end column inclusive. Rows are row
			// iterators, visited from the begin row up to and including the end row.
			int ixCB = sel.getBegin().getCol();
			int ixCE = sel.getEnd().getCol();
			RSIterRow ixRB = sel.getBegin().getRow();
			RSIterRow ixRE = sel.getEnd().getRow();
			RSIterRow i = ixRB;

			while (GridRowHelper.isBeforeOrEqual(i, ixRE))
			{
				grid = applyModifyForRowOfGrid(modify, grid, ixCB, ixCE, i);
				// A null from tryGetNext means there is no next row, so the walk stops there.
				i = GridRowHelper.tryGetNext(i);
				if (i == null)
				{
					break;
				}
			}
			return grid;
		}

		/// <summary>
		/// Applies the modify to columns ixCB through ixCE of one row. Header and footer rows go
		/// through tryApplyModifyOnHeader, which keeps a missing one as null. A detail row changes
		/// the detail cell of each column in range. The grid margin serves as the fallback for
		/// cells without their own margin, and an unknown row kind raises inconsistentSchema.
		/// </summary>
		private static RSGrid applyModifyForRowOfGrid(MarginModify modify, RSGrid grid, 
													int ixCB, int ixCE, RSIterRow row)
		{
			RSGridHeader normalHeader = grid.tryGetNormalHeader();
			RSGridPageHeader pHeader = grid.tryGetPageHeader();
			RSGridPageHeader pFooter = grid.tryGetPageFooter();
			RSGridHeader normalFooter = grid.tryGetNormalFooter();
			RSMargin gridMargin = grid.getMargin();

			if (row.isHeader())
			{
				grid = grid.setNormalHeader(tryApplyModifyOnHeader(modify, normalHeader, gridMargin, ixCB, ixCE));
			}
			else if (row.isPageHeader())
			{
				grid = grid.setPageHeader(tryApplyModifyOnHeader(modify, pHeader, gridMargin, ixCB, ixCE));
			}
			else if (row.isPageFooter())
			{
				grid = grid.setPageFooter(tryApplyModifyOnHeader(modify, pFooter, gridMargin, ixCB, ixCE));
			}
			else if (row.isFooter())
			{
				grid = grid.setNormalFooter(tryApplyModifyOnHeader(modify, normalFooter, gridMargin, ixCB, ixCE));
			}
			else if (row.isDetail())
			{
				RSGridColumns cols = grid.getColumns();
				for (int i = ixCB; i <= ixCE; i++)
				{
					RSGridColumn column = cols.get(i);
					RSCell gridCell = column.getDetail();
					gridCell = gridCell.setMargin(tryApplyModify(modify, gridCell.tryGetMargin(), gridMargin));
					column = column.setDetail(gridCell);
					cols = cols.put(i, column);
				}
				grid = grid.setColumns(cols);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return grid;
		}

		/// <summary>
		/// Unwraps the header of a page header or footer, applies the modify and wraps the result
		/// again. A missing page header or footer stays null.
		/// </summary>
		private static RSGridPageHeader tryApplyModifyOnHeader
			(MarginModify modify, RSGridPageHeader pHeaderOrNull, RSMargin gridMargin, int ixCB, int ixCE)
		{
			RSGridPageHeader rslt;
			if (pHeaderOrNull == null)
			{
				rslt = null;
			}
			else
			{
				RSGridHeader header = pHeaderOrNull.getHeader();
				header = tryApplyModifyOnHeader(modify, header, gridMargin, ixCB, ixCE);
				if (header == null)
				{
					rslt = null;
				}
				else
				{
					rslt = pHeaderOrNull.setHeader(header);
				}
			}
			return rslt;
		}

		/// <summary>
		/// Updates the margins of header cells ixCB through ixCE inclusive through tryApplyModify,
		/// with the grid margin as the fallback.
		/// </summary>
		private static RSGridHeader tryApplyModifyOnHeader
			(MarginModify modify, RSGridHeader headerOrNull, RSMargin gridMargin, int ixCB, int ixCE)
		{
			RSGridHeader rslt;
			if (headerOrNull == null)
			{
				rslt = null;
			}
			else
			{
				RSCells cells = headerOrNull.getCells();
				for (int i = ixCB; i <= ixCE; i++)
				{
					RSCell cell = cells.get(i);
					cell = cell.setMargin(tryApplyModify(modify, cell.tryGetMargin(), gridMargin));
					cells = cells.put(i, cell);
				}
				headerOrNull = headerOrNull.setCells(cells);
				rslt = headerOrNull.setCells(cells);
			}
			return rslt;
		}

		/// <summary>
		/// Clears the margin of every cell in the header by passing the full range 0 to size - 1.
		/// An empty header gives the range 0 to -1, so no cell is touched.
		/// </summary>
		private static RSGridHeader tryRemoveModifyOnHeader(MarginModify modify, RSGridHeader headerOrNull)
		{
			RSGridHeader rslt;
			if (headerOrNull == null)
			{
				rslt = null;
			}
			else
			{
				rslt = tryRemoveModifyOnHeader(modify, headerOrNull, 0, headerOrNull.getCells().size() - 1);
			}
			return rslt;
		}

		/// <summary>
		/// Page header and footer variant: clears the wrapped header's cell margins and wraps it
		/// again, keeping null as null.
		/// </summary>
		private static RSGridPageHeader tryRemoveModifyOnHeader(MarginModify modify, RSGridPageHeader pHeaderOrNull)
		{
			RSGridPageHeader rslt;
			if (pHeaderOrNull == null)
			{
				rslt = null;
			}
			else
			{
				RSGridHeader header = pHeaderOrNull.getHeader();
				header = tryRemoveModifyOnHeader(modify, header);
				if (header == null)
				{
					rslt = null;
				}
				else
				{
					rslt = pHeaderOrNull.setHeader(header);
				}
			}
			return rslt;
		}

		/// <summary>
		/// Sets the margin of cells ixCB through ixCE inclusive to null.
		/// </summary>
		private static RSGridHeader tryRemoveModifyOnHeader(MarginModify modify,
			RSGridHeader headerOrNull, int ixCB, int ixCE)
		{
			RSGridHeader rslt;
			if (headerOrNull == null)
			{
				rslt = null;
			}
			else
			{
				RSCells cells = headerOrNull.getCells();
				for (int i = ixCB; i <= ixCE; i++)
				{
					RSCell cell = cells.get(i);
					cell = cell.setMargin(null);
					cells = cells.put(i, cell);
				}
				rslt = headerOrNull.setCells(cells);
			}
			return rslt;
		}

		/// <summary>
		/// Overlays each side the modify sets onto margin, which is dereferenced as soon as any
		/// side is set. Example: margin (1,1,1,1) with a modify setting only left to 2 gives
		/// (2,1,1,1).
		/// </summary>
		private static RSMargin applyModify(MarginModify modify, RSMargin margin)
		{
			Length loc = modify.tryGetLeft();
			if (loc != null)
			{
				margin = margin.setLeft(loc);
			}

			Length roc = modify.tryGetRight();
			if (roc != null)
			{
				margin = margin.setRight(roc);
			}

			Length toc = modify.tryGetTop();
			if (toc != null)
			{
				margin = margin.setTop(toc);
			}

			Length boc = modify.tryGetBottom();
			if (boc != null)
			{
				margin = margin.setBottom(boc);
			}
			return margin;
		}

		/// <summary>
		/// Returns the margin to store on a cell. An empty modify returns null, which removes the
		/// cell's own margin. Otherwise it starts from the cell margin, or from the default when
		/// the cell has none, and overwrites each side the modify sets, so the stored margin holds
		/// all four sides.
		/// </summary>
		private static RSMargin tryApplyModify(MarginModify modify, RSMargin cellMarginOrNull, RSMargin defaultCellMargin)
		{
			RSMargin rslt;
			if (isEmpty(modify))
			{
				rslt = null;
			}
			else
			{
				if (cellMarginOrNull == null)
				{
					cellMarginOrNull = defaultCellMargin;
				}
				Length loc = modify.tryGetLeft();
				if (loc != null)
				{
					cellMarginOrNull = cellMarginOrNull.setLeft(loc);
				}

				Length roc = modify.tryGetRight();
				if (roc != null)
				{
					cellMarginOrNull = cellMarginOrNull.setRight(roc);
				}

				Length toc = modify.tryGetTop();
				if (toc != null)
				{
					cellMarginOrNull = cellMarginOrNull.setTop(toc);
				}

				Length boc = modify.tryGetBottom();
				if (boc != null)
				{
					cellMarginOrNull = cellMarginOrNull.setBottom(boc);
				}

				rslt = cellMarginOrNull;
			}
			return rslt;
		}

		/// <summary>
		/// Returns the cell's own margin, or margin when the cell has none, as used when reading
		/// grid cells.
		/// </summary>
		private static RSMargin applyCellMargin(RSMargin cellMarginOrNull, RSMargin margin)
		{
			RSMargin rslt;
			if (cellMarginOrNull == null)
			{
				rslt = margin;
			}
			else
			{
				rslt = cellMarginOrNull;
			}
			return rslt;
		}

		private static CommonMargin getCommonMargin
			(RSTable table, RSTableSel sel)
		{
			//
			// trPtr = getRect(sel.begin, sel.end, table)
			//
			RSTableSelPtrs trPtr = SelectionHelper.getRect(sel.getBegin(), sel.getEnd(), table);
			//
			// margin = table.margin
			//
			RSMargin margin = table.getMargin();

			// common = new Common()
			//
			// for i in [0, getRows(table).size())
			//   for j in [0, getCols(table).size())
			//     if inSelection(trPtr, i, j)
			//     	 cellCell = cast(RSTableCell, table.rows[i].cells[j])
			//       margin = cellCell.cell.margin
			//       if margin == null
			//         margin = table.margin
			//       commont.joinMargin(margin);
			// return common

			MarginJoiner common = new MarginJoiner();
			// Only cells in the rectangle count. A cell without a margin contributes the table
			// margin, so the joined result reflects the margin each cell effectively has.
			for (int i = 0; i < table.getRows().size(); i++)
			{
				for (int j = 0; j < table.getCols().size(); j++)
				{
					if (SelectionHelper.inSelection(trPtr, i, j, table))
					{
						RSTableCell cellCell = TableCellHelper.asCell(table.getRows().get(i).getCells().get(j));
						RSMargin cellMargin = cellCell.getCell().tryGetMargin();
						if (cellMargin == null)
						{
							cellMargin = margin;
						}
						common.joinMargin(cellMargin);
					}
				}
			}

			

			return common.getResult();
		}
		
		private static CommonMargin getCommonMargin(RSGrid grid, RSGridSel sel)
		{
			//
			// cells = getSelectedGridCells(grid, sel)
			//
			RSCells cells = getSelectedGridCells(grid, sel);
			//
			// common = new Common()
			//
			// for i in [0, cells.size)
			//   cell = cells[i]
			//   margin = applyCellMargin(cell.margin, grid.margin)
			//   common.joinMargin(margin)
			// return common
			//
			MarginJoiner common = new MarginJoiner();
			for (int i = 0; i < cells.size(); i++)
			{
				RSCell cell = cells.get(i);
				RSMargin margin = applyCellMargin(cell.tryGetMargin(), grid.getMargin());
				common.joinMargin(margin);
			}
			return common.getResult();
		}
		
		/// <summary>
		/// Collects the selected cells row by row in order, with each row giving columns ixCB to
		/// ixCE inclusive. Header or footer rows that are missing add no cells.
		/// </summary>
		private static RSCells getSelectedGridCells(RSGrid grid, RSGridSel sel)
		{
			RSCells cells = new RSCells();
			//
			// ixCB := sel.begin.col
			// ixCE := sel.end.col
			// ixRB := sel.begin.row
			// ixRE := sel.end.row
			//
			int ixCB = sel.getBegin().getCol();
			int ixCE = sel.getEnd().getCol();
			RSIterRow ixRB = sel.getBegin().getRow();
			RSIterRow ixRE = sel.getEnd().getRow();
			
			// for i := ixRB; i <= ixRE; i += 1
			//   cells = concat(cells, getCellsForRowOfGrid(grid, ixCB, ixCE, i))
			// return cells
			//
			RSIterRow i = ixRB;

			while (GridRowHelper.isBeforeOrEqual(i, ixRE))
			{
				cells = cells.concat(getCellsForRowOfGrid(grid, ixCB, ixCE, i));
				i = GridRowHelper.tryGetNext(i);
				if (i == null)
				{
					break;
				}
			}
			return cells;
		}
		
		/// <summary>
		/// Header and footer rows take their cells from the matching header, and a missing page
		/// header or footer leaves the result empty. A detail row takes the detail cell of each
		/// column in range.
		/// </summary>
		private static RSCells getCellsForRowOfGrid(RSGrid grid, int ixCB, int ixCE, RSIterRow row)
		{
			RSCells cells = RSCells.EMPTY;
			if (row.isHeader())
			{
				cells = getHeaderCells(grid.tryGetNormalHeader(), ixCB, ixCE);
			}
			else if (row.isPageHeader())
			{
			RSGridPageHeader pHeader = grid.tryGetPageHeader();
			if (pHeader != null)
			{
			cells = getHeaderCells(pHeader.getHeader(), ixCB, ixCE);
			}
			}
			else if (row.isPageFooter())
			{
			RSGridPageHeader pFooter = grid.tryGetPageFooter();
			if (pFooter != null)
			{
			cells = getHeaderCells(pFooter.getHeader(), ixCB, ixCE);
			}
			}
			else if (row.isFooter())
			{
			cells = getHeaderCells(grid.tryGetNormalFooter(), ixCB, ixCE);
			}
			else if (row.isDetail())
			{
			for (int i = ixCB; i <= ixCE; i++) 
			{
			cells = cells.add(grid.getColumns().get(i).getDetail());
			}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return cells;
		}
		
		/// <summary>
		/// Copies header cells ixCB through ixCE into a new list. A null header gives
		/// RSCells.EMPTY.
		/// </summary>
		private static RSCells getHeaderCells(RSGridHeader headerOrNull, int ixCB, int ixCE)
		{
			RSCells rslt;
			if (headerOrNull == null)
			{
				rslt = RSCells.EMPTY;
			}
			else
			{
				RSCells cells = new RSCells();
				for (int i = ixCB; i <= ixCE; i++)
				{
					cells = cells.add(headerOrNull.getCells().get(i));
				}
				rslt = cells;
			}
			return rslt;
		}

		/// <summary>
		/// True when the modify sets none of the four sides. tryApplyModify then clears the cell
		/// margin instead of overlaying sides.
		/// </summary>
		private static bool isEmpty(MarginModify modify)
		{
			bool rslt;
			if (modify.tryGetLeft() == null && modify.tryGetRight() == null
			    && modify.tryGetTop() == null && modify.tryGetBottom() == null)
			{
				rslt = true;
			}
			else
			{
				rslt = false;
			}
			return rslt;
		}

	}
}
