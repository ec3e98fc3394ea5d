/*
 * Re-indexes conditional selections after one content element is inserted at position pos. Any
 * selection or endpoint at pos or later moves up by one, and earlier ones stay. Null yields null,
 * and unknown kinds throw an inconsistent-schema error.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.structmanip.mappers
{
/**
 * Odwzorowanie selekcji po wklejeniu pasty
 */
public class MapperInsertContentElemCond
    : CondSelMapper
{
    /** 
     * Pozycja całej linii
     */
    private readonly int pos;

    /**
     * Context
     */
    private readonly RSReportContPtr context;

    public MapperInsertContentElemCond(RSReportContPtr context, int pos)
{
        this.pos = pos;
        this.context = context;
    }

    public RSCondSel tryMap(RSCondSel selOrNull)
{
        if (selOrNull == null)
{
            return null;
        }
        else if (selOrNull.isGrid())
{
            return RSCondSel.createGrid(mapGrid(selOrNull.asGrid()));
        }
        else if (selOrNull.isGridCells())
{
            return RSCondSel.createGridCells(mapGrid(selOrNull.asGridCells()));
        }
        else if (selOrNull.isNormal())
{
            return RSCondSel.createNormal(mapNormal(selOrNull.asNormal()));
        }
        else if (selOrNull.isTable())
{
            return RSCondSel.createTable(mapTable(selOrNull.asTable()));
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    private RSNormalCondSel mapNormal(RSNormalCondSel sel)
{
        // Endpoints are mapped independently, so a selection spanning the insertion grows: with
        // pos 4, begin 2 and end 6 become 2 and 7.
        sel = sel.setBegin(mapNormalPtr(sel.getBegin()));
        sel = sel.setEnd(mapNormalPtr(sel.getEnd()));
        return sel;
    }

    private RSSelPtr mapNormalPtr(RSSelPtr ptr)
{
        // The comparison is >=, so a pointer exactly at pos moves with the displaced element: with
        // pos 4, position 4 becomes 5 while 3 stays.
        if (ptr.getPos() >= pos)
{
            return ptr.setPos(ptr.getPos() + 1);
        }
        else
{
            return ptr;
        }
    }

    private RSTableCondSel mapTable(RSTableCondSel sel)
{
        if (sel.getPos() >= pos)
{
            return sel.setPos(sel.getPos() + 1);
        }
        else
{
            return sel;
        }
    }

    /// <summary>
    /// Grid and grid-cells selections share this method and follow the same rule as tables.
    /// </summary>
    private RSGridCondSel mapGrid(RSGridCondSel sel)
{
        if (sel.getPos() >= pos)
{
            return sel.setPos(sel.getPos() + 1);
        }
        else
{
            return sel;
        }
    }
}
}
