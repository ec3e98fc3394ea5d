/*
 * Rewrites conditional selections after the element at pos turns into a grid, so that selections
 * reaching that element point into the grid. Normal selections go through mapNormal, grid, table
 * and grid-cell selections pass through unchanged, and any other kind throws inconsistentSchema.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{
    public class MapperChartIntoGridCond : CondSelMapper
    {
        private readonly int pos;
        private readonly int lastCol;

        public MapperChartIntoGridCond(int pos, int lastCol)
        {
            this.pos = pos;
            this.lastCol = lastCol;
        }

        public virtual RSCondSel tryMap(RSCondSel selOrNull)
        {
            RSNormalCondSel asNormal;
            RSCondSel mapNormal;
            if (selOrNull == null)
            {
                mapNormal = null;
            }
            else if (selOrNull.isNormal())
            {
                asNormal = selOrNull.asNormal();
                mapNormal = this.mapNormal(asNormal);
            }
            else if (!selOrNull.isGrid())
            {
                if (selOrNull.isTable())
                    mapNormal = selOrNull;
                else if (selOrNull.isGridCells())
                    mapNormal = selOrNull;
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else
            {
                mapNormal = selOrNull;
            }

            return mapNormal;
        }

        private RSCondSel mapNormal(RSNormalCondSel sel)
        {
            RSCondSel pair;
            // Selections that end before pos or begin after it do not touch the element and stay
            // as they are.
            if (sel.getEnd().getPos() < pos || sel.getBegin().getPos() > pos)
            {
                pair = RSCondSel.createNormal(sel);
            }
            else if (sel.getBegin().getPos() == pos && sel.getEnd().getPos() == pos)
            {
                // A selection lying only on that element becomes a grid selection from column 0 of
                // the header row to lastCol of the detail row.
                pair = RSCondSel.mkGrid(pos, 
                    RSGridSelPtr.create(0, RSIterRow.createHeader()), 
                    RSGridSelPtr.create(lastCol, RSIterRow.createDetail()));
            }
            else
            {
                // A selection crossing pos keeps its other end; an end at pos is pointed at the
                // header row for a begin and at the detail row for an end.
                if (sel.getBegin().getPos() == pos)
                {
                    sel = sel.setBegin(sel.getBegin().setElemPtr(RSSelElemPtr.createGridRow(RSIterRow.createHeader())));
                }

                if (sel.getEnd().getPos() == pos)
                {
                    sel = sel.setEnd(sel.getEnd().setElemPtr(RSSelElemPtr.createGridRow(RSIterRow.createDetail())));
                }

                pair = RSCondSel.createNormal(sel);
            }

            return pair;
        }
    }
}
