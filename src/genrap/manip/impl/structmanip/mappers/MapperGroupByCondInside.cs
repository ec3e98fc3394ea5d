/*
 * Keeps only grid and grid-cell selections on the element at content position pos, rewriting their
 * position to 1. Normal and table selections, and grid selections on any other position, become
 * null. An unrecognised selection kind throws an inconsistent-schema error.
 */
using genrap;
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{
	public class MapperGroupByCondInside : CondSelMapper
	{
		private readonly int pos;

		public MapperGroupByCondInside(int pos)
		{
			this.pos = pos;
		}

		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			return (selOrNull == null) ? null : tryMapSel(selOrNull);
		}

		private RSCondSel tryMapSel(RSCondSel sel)
		{
			if (sel.isNormal())
			{
				return null;
			}
			else if (sel.isGrid())
			{
				RSGridCondSel grid = sel.asGrid();
				if (grid.getPos() == pos)
				{
					return RSCondSel.createGrid(grid.setPos(1));
				}
			}
			else if (sel.isTable())
			{
				return null;
			}
			else if (sel.isGridCells())
			{
				RSGridCondSel grid = sel.asGridCells();
				if (grid.getPos() == pos)
				{
					return RSCondSel.createGridCells(grid.setPos(1));
				}
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return null;
		}
	}
}
