/*
 * Rewrites conditional selections for a grid-cut operation on the grid at content position pos,
 * returning the adjusted selection or null when nothing of it survives. tryMap dispatches on the
 * selection kind. Grid and grid-cell selections on pos are trimmed by tryMapGridSel, then either
 * kept as grid selections or turned into table selections through map and getTableRowNumber.
 * Normal selections are first clipped by tryMapNormalSel and then redirected to table rows by the
 * private tryMap overload. The cut range comes from getStartPos and getEndPos, which read the
 * ConvertInfo flags in mapInfo and the rows gr has. tryGetFirstBefore and tryGetFirstAfter step to
 * the nearest position that still exists.
 */
using genrap;
using genrap.manip.impl;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip.intf;
using genrap.manip.impl.structmanip.mappers;
using genrap.manip.impl.types;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{
	/// <remarks>
	/// Mapper for RSGridCutManip on header/detail/footer
	/// </remarks>
	public class MapperGridHeadersCutCond : CondSelMapper
	{
		/// <summary>The position of a grid-element.</summary>
		private readonly int pos;
		/// <summary>Content elements</summary>
		private readonly RSContentElems elems;
		/// <summary>Grid</summary>
		private readonly RSGrid gr;
		/// <summary>Information about initial and resulting Grid</summary>
		private readonly GridCutMapperInfo mapInfo;
		/// <summary>Is Normal Selection</summary>
		private readonly bool isNormalSel;
		/// <summary>Constructor</summary>
		public MapperGridHeadersCutCond(int pos, RSGrid gr, RSContentElems elems, GridCutMapperInfo mapInfo, bool isNormalSel)
		{
			this.pos = pos;
			this.elems = elems;
			this.gr = gr;
			this.mapInfo = mapInfo;
			this.isNormalSel = isNormalSel;
		}

		/// <summary>
		/// Null yields null and table selections pass through untouched. A normal selection takes
		/// two steps: clipping out of the cut range, then remapping. It is dropped if the first
		/// step leaves nothing. Unknown kinds throw an inconsistent-schema error.
		/// </summary>
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			if (selOrNull.isGrid())
			{
				return tryMapGrid(selOrNull.asGrid());
			}
			if (selOrNull.isGridCells())
			{
				return tryMapGridCells(selOrNull.asGridCells());
			}
			if (selOrNull.isTable())
			{
				return selOrNull;
			}
			if (selOrNull.isNormal())
			{
				RSNormalCondSel normal = tryMapNormalSel(selOrNull.asNormal());
				// The second step is the private overload taking RSNormalCondSel, not this method.
				return normal != null ? tryMap(normal) : null;
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		private RSCondSel tryMapGrid(RSGridCondSel grid)
		{
			// Grid selections on other content elements are rewrapped without change.
			if (grid.getPos() != pos)
			{
				return RSCondSel.createGrid(grid);
			}
			grid = tryMapGridSel(grid);
			// When getCutedElemToTable is set, the trimmed selection stays a grid selection;
			// otherwise map turns it into a table selection at the same position.
			return grid == null ? null : mapInfo.getCutedElemToTable() ? RSCondSel.createGrid(grid) : map(grid);
		}

		private RSCondSel tryMapGridCells(RSGridCondSel gridCells)
		{
			if (gridCells.getPos() != pos)
			{
				return RSCondSel.createGridCells(gridCells);
			}
			gridCells = tryMapGridSel(gridCells);
			// Unlike tryMapGrid, a grid-cell selection on pos survives only when
			// getCutedElemToTable is set; otherwise it is dropped rather than converted.
			return gridCells != null && mapInfo.getCutedElemToTable() ? RSCondSel.createGridCells(gridCells) : null;
		}

		private RSCondSel tryMap(RSNormalCondSel normalSel)
		{
			// Without getRemainElemToTable the normal selection is kept as it is. Otherwise each
			// end that points into pos is re-expressed, and a failure at either end drops the
			// whole selection.
			if (!mapInfo.getRemainElemToTable())
			{
				return RSCondSel.createNormal(normalSel);
			}
			RSSelPtr begin = normalSel.getBegin();
			RSSelPtr end = normalSel.getEnd();
			if (begin.getPos() == pos)
			{
				begin = tryMapNormal(begin);
				if (begin == null)
				{
					return null;
				}
			}
			if (end.getPos() == pos)
			{
				end = tryMapNormal(end);
				if (end == null)
				{
					return null;
				}
			}
			// Both ends are written back together, so a pointer on another element keeps its
			// original value.
			normalSel = normalSel.setBegin(begin);
			normalSel = normalSel.setEnd(end);
			return RSCondSel.createNormal(normalSel);
		}

		private RSSelPtr tryMapNormal(RSSelPtr ptr)
		{
			RSSelElemPtr elemPtr = ptr.getElemPtr();
			// Paragraph, table-row, page-break and chart pointers yield null here; only grid rows
			// are translated.
			if (elemPtr.isPar() || elemPtr.isTableRow())
			{
				return null;
			}
			if (elemPtr.isGridRow())
			{
				// isNormalSel chooses between the local row-to-table-row translation and
				// MapperHelper.tryMap, which also receives the conversion info, the position and
				// the grid.
				return isNormalSel ? tryMapNormal(elemPtr.asGridRow()) : MapperHelper.tryMap(elemPtr.asGridRow(), mapInfo.getInfo(), pos, gr);
			}
			if (elemPtr.isPageBr() || elemPtr.isChart())
			{
				return null;
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		private RSSelPtr tryMapNormal(RSIterRow r)
		{
			// Header and page footer map to table row 0, while detail rows have no table row and
			// yield null.
			if (r.isHeader())
			{
				return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
			}
			if (r.isPageHeader())
			{
				int row = 0;
				// A page header lands on row 1 only when the header flag is set and the grid has a
				// normal header; with the flag set but no normal header it lands on row 0.
				if (mapInfo.getInfo().getIsHeader() && gr.tryGetNormalHeader() != null)
				{
					row = 1;
				}
				return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(row));
			}
			if (r.isDetail())
			{
				return null;
			}
			if (r.isPageFooter())
			{
				return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
			}
			if (r.isFooter())
			{
				int row = 0;
				// Likewise a footer lands on row 1 only when the page-footer flag is set and the
				// grid has a page footer.
				if (mapInfo.getInfo().getIsPageFooter() && gr.tryGetPageFooter() != null)
				{
					row = 1;
				}
				return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(row));
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		private RSCondSel map(RSGridCondSel res)
		{
			RSGridSelPtr newBegin = res.getBegin();
			RSGridSelPtr newEnd = res.getEnd();
			// Rows are renumbered through getTableRowNumber, while columns are carried over
			// unchanged.
			int newBeginRow = getTableRowNumber(newBegin.getRow(), mapInfo.getInfo(), gr);
			int newEndRow = getTableRowNumber(newEnd.getRow(), mapInfo.getInfo(), gr);
			return RSCondSel.createTable(RSTableCondSel.create(pos, RSTableSelPtr.create(newBeginRow, newBegin.getCol()), RSTableSelPtr.create(newEndRow, newEnd.getCol())));
		}

		private RSNormalCondSel tryMapNormalSel(RSNormalCondSel sel)
		{
			RSSelPtr begin = sel.getBegin();
			RSSelPtr end = sel.getEnd();
			// The begin pointer is pushed forward past the cut range and the end pointer pulled
			// back before it. If either cannot be placed, or the end ends up before the begin, the
			// selection is dropped.
			if (begin.getPos() == pos)
			{
				begin = tryMapLeftNormal(begin);
				if (begin == null)
				{
					return null;
				}
			}
			if (end.getPos() == pos)
			{
				end = tryMapRightNormal(end);
				if (end == null)
				{
					return null;
				}
			}
			if (!SelCompare.isLess(end, begin))
			{
				sel = sel.setBegin(begin);
				sel = sel.setEnd(end);
				return sel;
			}
			else
			{
				return null;
			}
		}

		private RSSelPtr tryMapRightNormal(RSSelPtr end)
		{
			RSSelElemPtr endElem = end.getElemPtr();
			// Pointers to non-grid elements are returned as they are.
			if (endElem.isPageBr() || endElem.isPar() || endElem.isTableRow() || endElem.isChart())
			{
				return end;
			}
			if (endElem.isGridRow())
			{
				RSIterRow row = endElem.asGridRow();
				int start = getStartPos();
				int fin = getEndPos();
				int curPos = PosHelper.getGridPos(row);
				// Only a row whose grid position falls inside the cut range from start to fin
				// needs moving.
				if (curPos < start || curPos > fin)
				{
					// no need to modify
					return end;
				}
				RSIterRow firstGoodRow = tryGetFirstBefore(start);
				// The end moves to the nearest existing row before start. When there is none, it
				// moves to the end of the previous content element at pos - 1, or the selection is
				// lost when pos is 0.
				return firstGoodRow != null ? end.setElemPtr(RSSelElemPtr.createGridRow(firstGoodRow)) : pos <= 0 ? null : SelHelper.createPtrToEndOfContentElem(elems.get(pos - 1), end.getPos() - 1);
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		private RSSelPtr tryMapLeftNormal(RSSelPtr begin)
		{
			RSSelElemPtr beginElem = begin.getElemPtr();
			if (beginElem.isPageBr() || beginElem.isPar() || beginElem.isTableRow() || beginElem.isChart())
			{
				return begin;
			}
			if (beginElem.isGridRow())
			{
				RSIterRow row = beginElem.asGridRow();
				int start = getStartPos();
				int fin = getEndPos();
				int curPos = PosHelper.getGridPos(row);
				if (curPos < start || curPos > fin)
				{
					// no need to modify
					return begin;
				}
				// Mirror of tryMapRightNormal: the begin moves to the nearest existing row after
				// fin, else to the start of element pos + 1, or null when pos is the last index of
				// elems.
				RSIterRow firstGoodRow = tryGetFirstAfter(fin);
				return firstGoodRow != null ? begin.setElemPtr(RSSelElemPtr.createGridRow(firstGoodRow)) : pos >= elems.size() - 1 ? null : SelHelper.createPtrToBeginOfContentElem(elems.get(pos + 1), begin.getPos() + 1);
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		private RSGridCondSel tryMapGridSel(RSGridCondSel sel)
		{
			RSGridSelPtr begin = sel.getBegin();
			begin = tryMapLeftGridSel(begin);
			if (begin == null)
			{
				return null;
			}
			RSGridSelPtr end = sel.getEnd();
			end = tryMapRightGridSel(end);
			if (end == null)
			{
				return null;
			}
			// check begin location and end location
			if (PosHelper.getGridPos(begin.getRow()) > PosHelper.getGridPos(end.getRow()))
			{
				// A begin row positioned after the end row leaves an empty selection, so it is
				// dropped.
				return null;
			}
			sel = sel.setBegin(begin);
			sel = sel.setEnd(end);
			return sel;
		}

		private RSGridSelPtr tryMapRightGridSel(RSGridSelPtr gsPtr)
		{
			RSIterRow row = gsPtr.getRow();
			int start = getStartPos();
			int fin = getEndPos();
			int curPos = PosHelper.getGridPos(row);
			if (curPos < start || curPos > fin)
			{
				// no need to modify
				return gsPtr;
			}
			// If PosHelper.getBegin(gr) is at or after start, no row lies before the cut range, so
			// the end cannot be pulled back and the selection is dropped.
			if (PosHelper.getBegin(gr) >= start)
			{
				return null;
			}
			RSIterRow firstGoodRow = tryGetFirstBefore(start);
			return firstGoodRow != null ? gsPtr.setRow(firstGoodRow) : null;
		}

		private RSGridSelPtr tryMapLeftGridSel(RSGridSelPtr gsPtr)
		{
			RSIterRow row = gsPtr.getRow();
			int start = getStartPos();
			int fin = getEndPos();
			int curPos = PosHelper.getGridPos(row);
			if (curPos < start || curPos > fin)
			{
				// no need to modify
				return gsPtr;
			}
			// Symmetrically, when PosHelper.getEnd(gr) is at or before fin, there is no row after
			// the cut range for the begin to move to.
			if (PosHelper.getEnd(gr) <= fin)
			{
				return null;
			}
			RSIterRow firstGoodRow = tryGetFirstAfter(fin);
			return firstGoodRow != null ? gsPtr.setRow(firstGoodRow) : null;
		}

		/// <summary>
		/// Calculation of the start of the table.
		/// </summary>
		/// <returns>The start of the table.</returns>
		private int getStartPos()
		{
			// The chain tests the flags in the order header, page header, details, page footer,
			// footer. For example, header set, page header clear and gr having a page header gives
			// 1, while all flags set gives 0.
			ConvertInfo info = mapInfo.getInfo();
			return !info.getIsHeader() ? 0 : !info.getIsPageHeader() ? gr.tryGetPageHeader() == null ? 0 : 1 : !info.getIsDetails() ? 2 : !info.getIsPageFooter() ? gr.tryGetPageFooter() == null ? 2 : 3 : !info.getIsFooter() ? gr.tryGetNormalFooter() == null ? gr.tryGetPageFooter() == null ? 2 : 3 : 4 : 0;
		}

		/// <summary>
		/// Calculation of the end of the table.
		/// </summary>
		/// <returns>The end of the table.</returns>
		private int getEndPos()
		{
			// The same chain read from the footer side. Footer clear gives 4; footer set, page
			// footer clear and gr having a page footer gives 3; all flags set gives 0.
			ConvertInfo info = mapInfo.getInfo();
			return !info.getIsFooter() ? 4 : !info.getIsPageFooter() ? gr.tryGetPageFooter() == null ? 4 : 3 : !info.getIsDetails() ? 2 : !info.getIsPageHeader() ? gr.tryGetPageHeader() == null ? 2 : 1 : !info.getIsHeader() ? gr.tryGetNormalHeader() == null ? gr.tryGetPageHeader() == null ? 2 : 1 : 0 : 0;
		}

		/// <summary>
		/// Searches for existing positions before pos.
		/// </summary>
		private RSIterRow tryGetFirstBefore(int pos)
		{
			do
			{
				// Here the parameter pos shadows the field pos. It is decremented before the first
				// check, so the starting position itself is never returned. For example, from 2
				// with 1 invalid and 0 valid, the row for 0 is returned; stepping below 0 gives
				// null.
				pos--;
				if (pos < 0)
				{
					return null;
				}
			}
			while (!PosHelper.isValidPosition(gr, pos));
			return PosHelper.setPos(pos);
		}

		/// <summary>
		/// Searches for existing positions after pos.
		/// </summary>
		private RSIterRow tryGetFirstAfter(int pos)
		{
			do
			{
				// Steps upward, likewise skipping the starting position, and gives null once it
				// passes 4.
				pos++;
				if (pos > 4)
				{
					return null;
				}
			}
			while (!PosHelper.isValidPosition(gr, pos));
			return PosHelper.setPos(pos);
		}

		/// <summary>Getting Table row number</summary>
		/// <returns>Number of table row</returns>
		public static int getTableRowNumber(RSIterRow row, ConvertInfo info, RSGrid grid)
		{
			// The row number counts the table rows that precede this section, using the flags
			// after MapperHelper.updateInfo adjusts them for the grid. For example, a footer with
			// the header and page-footer flags set and page header clear becomes row 2.
			info = MapperHelper.updateInfo(info, grid);
			int newRow = 0;
			if (row.isHeader())
			{
			}
			else if (row.isPageHeader())
			{
				if (info.getIsHeader())
				{
					newRow++;
				}
			}
			else if (row.isDetail())
			{
			}
			else if (row.isPageFooter())
			{
				if (info.getIsHeader())
				{
					newRow++;
				}
				if (info.getIsPageHeader())
				{
					newRow++;
				}
			}
			else if (row.isFooter())
			{
				if (info.getIsHeader())
				{
					newRow++;
				}
				if (info.getIsPageHeader())
				{
					newRow++;
				}
				if (info.getIsPageFooter())
				{
					newRow++;
				}
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return newRow;
		}
	}
}
