/*
 * Shifts grid and grid-cell selections on the grid at content position pos after newCols columns
 * are pasted at column col. Normal and table selections, and grid selections on other positions,
 * pass through unchanged.
 */
using genrap;
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.manip.impl.structmanip.mappers;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{
	/// <remarks>
	/// Mapper of selections intended for RSGridPasteManip.
	/// </remarks>
	public class MapperGridPasteCond : CondSelMapper
	{
		private readonly int pos;
		private readonly int col;
		private readonly int newCols;

		public MapperGridPasteCond(int pos, int col, int newCols)
		{
			this.pos = pos;
			this.col = col;
			this.newCols = newCols;
		}

		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			if (selOrNull.isTable() || selOrNull.isNormal())
			{
				return selOrNull;
			}
			if (selOrNull.isGrid())
			{
				return RSCondSel.createGrid(mapGrid(selOrNull.asGrid()));
			}
			if (selOrNull.isGridCells())
			{
				return RSCondSel.createGridCells(mapGrid(selOrNull.asGridCells()));
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		private RSGridCondSel mapGrid(RSGridCondSel gridSel)
		{
			if (gridSel.getPos() == pos)
			{
				RSGridSelPtr newBegin = mapBeginGridPtr(gridSel.getBegin());
				RSGridSelPtr newEnd = mapEndGridPtr(gridSel.getEnd());
				gridSel = gridSel.setBegin(newBegin);
				gridSel = gridSel.setEnd(newEnd);
			}
			return gridSel;
		}

		private RSGridSelPtr mapEndGridPtr(RSGridSelPtr end)
		{
			int curCol = end.getCol();
			// Columns at or after col move right by newCols. With col 2 and newCols 3, an end at
			// column 4 becomes 7, while a begin at column 1 stays 1.
			if (curCol >= col)
			{
				end = end.setCol(curCol + newCols);
			}
			return end;
		}

		private RSGridSelPtr mapBeginGridPtr(RSGridSelPtr begin)
		{
			int curCol = begin.getCol();
			if (curCol >= col)
			{
				begin = begin.setCol(curCol + newCols);
			}
			return begin;
		}
	}
}
