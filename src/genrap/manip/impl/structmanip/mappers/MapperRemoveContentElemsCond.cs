// Maps conditional selections over the removal of content elements from..to (ContentManip.removeContentElems).
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.structmanip.mappers
{
/**
 * Odwzorowanie selekcji po usunieciu elementow from..to z tresci
 */
public class MapperRemoveContentElemsCond
    : CondSelMapper
{
    private readonly RSReportContPtr context;
    private readonly int from;
    private readonly int to;
    /**
     * Elementy tresci sprzed usuniecia
     */
    private readonly RSContentElems elems;

    public MapperRemoveContentElemsCond(RSReportContPtr context, int from, int to, RSContentElems elems)
{
        // The precondition allows an empty range with from == to + 1 (for example from 3, to 2),
        // in which case nothing counts as removed and map shifts by zero; to must be a valid index
        // into the elements from before the removal.
        ManipErrors.checkData(from >= 0 && from <= to + 1 && to < elems.size());
        this.context = context;
        this.from = from;
        this.to = to;
        this.elems = elems;
    }

    /**
     * A selection with an end on a removed element is dropped; one after the removed elements
     * moves back by their number.
     */
    public RSCondSel tryMap(RSCondSel selOrNull)
{
        if (selOrNull == null)
{
            return null;
        }
        else if (selOrNull.isGrid())
{
            // A grid selection sits at a single content position, so it is either dropped with its
            // element or moved to the shifted position; table and grid-cell selections are handled
            // the same way below.
            return isRemoved(selOrNull.asGrid().getPos()) ? null : RSCondSel.createGrid(selOrNull.asGrid().setPos(map(selOrNull.asGrid().getPos())));
        }
        else if (selOrNull.isGridCells())
{
            return isRemoved(selOrNull.asGridCells().getPos()) ? null : RSCondSel.createGridCells(selOrNull.asGridCells().setPos(map(selOrNull.asGridCells().getPos())));
        }
        else if (selOrNull.isNormal())
{
            RSNormalCondSel sel = selOrNull.asNormal();
            // The selection is dropped if either end lies in the removed range, but one spanning
            // the range with both ends outside it is kept, with its end shifted back.
            if (isRemoved(sel.getBegin().getPos()) || isRemoved(sel.getEnd().getPos()))
{
                return null;
            }
            sel = sel.setBegin(sel.getBegin().setPos(map(sel.getBegin().getPos())));
            sel = sel.setEnd(sel.getEnd().setPos(map(sel.getEnd().getPos())));
            return RSCondSel.createNormal(sel);
        }
        else if (selOrNull.isTable())
{
            return isRemoved(selOrNull.asTable().getPos()) ? null : RSCondSel.createTable(selOrNull.asTable().setPos(map(selOrNull.asTable().getPos())));
        }
        else
{
            // Any other selection kind throws.
            throw ManipErrors.inconsistentSchema();
        }
    }

    private bool isRemoved(int pos)
{
        // Both bounds are inclusive.
        return pos >= from && pos <= to;
    }

    private int map(int pos)
{
        // Example: with from 2 and to 4, three elements go, so position 7 becomes 4 while position
        // 1 stays; tryMap checks isRemoved first, so a removed position never reaches this.
        return pos > to ? pos - (to - from + 1) : pos;
    }
}
}
