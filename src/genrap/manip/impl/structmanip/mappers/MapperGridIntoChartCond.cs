/*
 * Rewrites conditional selections when the grid at content position pos is turned into a chart.
 * Table selections, and grid selections on other elements, pass through unchanged. A grid or
 * grid-cell selection on pos survives only if it spans columns 0 to lastCol and a row range
 * covering the detail row; it then becomes a selection of the chart itself. For normal selections
 * touching pos, each end is either moved onto the chart or pushed to the neighbouring element,
 * nextOrNull or prevOrNull. The selection is dropped when that neighbour is absent.
 */
using genrap;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{
	public class MapperGridIntoChartCond : CondSelMapper
	{
		private readonly int pos;
		private readonly int lastCol;
		private readonly RSContentElem nextOrNull;
		private readonly RSContentElem prevOrNull;

		public MapperGridIntoChartCond(int pos, int lastCol, RSContentElem nextOrNull, RSContentElem prevOrNull)
		{
			this.pos = pos;
			this.lastCol = lastCol;
			this.nextOrNull = nextOrNull;
			this.prevOrNull = prevOrNull;
		}

		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			if (selOrNull.isNormal())
			{
				return tryMapNormal(selOrNull.asNormal());
			}
			if (selOrNull.isGrid())
			{
				return selOrNull.asGrid().getPos() == pos ? tryMapGridCondSel(selOrNull.asGrid()) : selOrNull;
			}
			if (selOrNull.isGridCells())
			{
				return selOrNull.asGridCells().getPos() == pos ? tryMapGridCondSel(selOrNull.asGridCells()) : selOrNull;
			}
			if (selOrNull.isTable())
			{
				return selOrNull;
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		private RSCondSel tryMapGridCondSel(RSGridCondSel gs)
		{
			RSNormalCondSel res = tryMapGrid(gs.getBegin(), gs.getEnd());
			return res == null ? null : RSCondSel.createNormal(res);
		}

		private RSCondSel tryMapNormal(RSNormalCondSel sel)
		{
			// Selections lying wholly before or wholly after pos are unaffected.
			if (sel.getEnd().getPos() < pos || sel.getBegin().getPos() > pos)
			{
				return RSCondSel.createNormal(sel);
			}
			if (sel.getBegin().getPos() == pos && sel.getEnd().getPos() == pos)
			{
				RSIterRow curRowBegin = getGridRow(sel.getBegin().getElemPtr());
				RSIterRow curRowEnd = getGridRow(sel.getEnd().getElemPtr());
				// A selection inside the grid survives only if its rows enclose the detail row,
				// and then it collapses to the chart alone.
				if (SelCompare.isLessOrEqual(curRowBegin, RSIterRow.createDetail()) && SelCompare.isGreaterOrEqual(curRowEnd, RSIterRow.createDetail()))
				{
					return RSCondSel.mkNormal(RSSelPtr.create(pos, RSSelElemPtr.createChart()), RSSelPtr.create(pos, RSSelElemPtr.createChart()));
				}
				return null;
			}
			if (sel.getBegin().getPos() == pos)
			{
				RSIterRow curRow = getGridRow(sel.getBegin().getElemPtr());
				// A begin at or before the detail row can start at the chart. A later begin skips
				// the chart, so a begin on a footer row moves to the start of element pos + 1.
				if (SelCompare.isLessOrEqual(curRow, RSIterRow.createDetail()))
				{
					sel = sel.setBegin(sel.getBegin().setElemPtr(RSSelElemPtr.createChart()));
				}
				else
				{
					RSContentElem next = nextOrNull;
					if (next == null)
					{
						return null;
					}
					sel = sel.setBegin(SelHelper.createPtrToBeginOfContentElem(next, pos + 1));
				}
			}
			if (sel.getEnd().getPos() == pos)
			{
				RSIterRow curRow = getGridRow(sel.getEnd().getElemPtr());
				// Symmetrically, an end at or after the detail row ends at the chart, and
				// otherwise at the end of element pos - 1.
				if (SelCompare.isGreaterOrEqual(curRow, RSIterRow.createDetail()))
				{
					sel = sel.setEnd(sel.getEnd().setElemPtr(RSSelElemPtr.createChart()));
				}
				else
				{
					RSContentElem prev = prevOrNull;
					if (prev == null)
					{
						return null;
					}
					sel = sel.setEnd(SelHelper.createPtrToEndOfContentElem(prev, pos - 1));
				}
			}
			return RSCondSel.createNormal(sel);
		}

		private RSIterRow getGridRow(RSSelElemPtr elemPtr)
		{
			// Any endpoint on pos must point at a grid row; other element kinds at that position
			// raise a wrong-data error.
			if (elemPtr.isChart() || elemPtr.isPageBr() || elemPtr.isPar() || elemPtr.isTableRow())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			if (elemPtr.isGridRow())
			{
				return elemPtr.asGridRow();
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		private RSNormalCondSel tryMapGrid(RSGridSelPtr begin, RSGridSelPtr end)
		{
			// Partial column or row ranges have no counterpart in the chart, so they are dropped.
			if (begin.getCol() == 0 && SelCompare.isLessOrEqual(begin.getRow(), RSIterRow.createDetail()) && end.getCol() == lastCol && SelCompare.isGreaterOrEqual(end.getRow(), RSIterRow.createDetail()))
			{
				return RSNormalCondSel.create(RSSelPtr.create(pos, RSSelElemPtr.createChart()), RSSelPtr.create(pos, RSSelElemPtr.createChart()));
			}
			return null;
		}
	}
}
