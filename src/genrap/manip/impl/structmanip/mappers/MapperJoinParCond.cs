/*
 * Re-indexes conditional selections after the paragraph at content position pos+1 is joined onto
 * the paragraph at pos, which removes one content element. Positions up to pos stay, and positions
 * beyond pos+1 drop by one. Endpoints in the absorbed paragraph move to pos with their element
 * index raised by parLen, which places them after the elements already there. Null yields null,
 * and unknown kinds throw.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.structmanip.mappers
{
public class MapperJoinParCond
    : CondSelMapper
{
    private readonly int pos;

    private readonly int parLen;

    private readonly RSReportContPtr context;

    /**
     * 
     * @param context
     * @param pos - pozycja postoleśmy pisma
     * @param parLen - długość sklejanego parazagrafu
     * 
     */
    public MapperJoinParCond(RSReportContPtr context, int pos, int parLen)
{
        this.pos = pos;
        this.parLen = parLen;
        this.context = context;
    }

    public RSCondSel tryMap(RSCondSel selOrNull)
{
        if (selOrNull == null)
{
            return null;
        }
        else if (selOrNull.isNormal())
{
            return RSCondSel.createNormal(mapNormal(selOrNull.asNormal()));
        }
        else if (selOrNull.isGrid())
{
            return RSCondSel.createGrid(mapGrid(selOrNull.asGrid()));
        }
        else if (selOrNull.isGridCells())
{
            return RSCondSel.createGridCells(mapGrid(selOrNull.asGridCells()));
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
        return sel.setBegin(mapSelPtr(sel.getBegin())).setEnd(mapSelPtr(sel.getEnd()));
    }

    private RSSelPtr mapSelPtr(RSSelPtr begin)
{
        // Worked case with pos 3 and parLen 4: an endpoint at 3 stays, one at 6 becomes 5, and a
        // text endpoint at 4 on element 1 becomes position 3, element 5.
        if (begin.getPos() <= pos)
{
            return begin;
        }
        else if (begin.getPos() > pos + 1)
{
            return begin.setPos(begin.getPos() - 1);
        }
        else
{
            return begin.setPos(pos).setElemPtr(mapElemPtr(begin.getElemPtr()));
        }
    }

    private RSSelElemPtr mapElemPtr(RSSelElemPtr elemPtr)
{
        // An endpoint in the absorbed paragraph must point into a paragraph; otherwise a
        // wrong-data error is raised.
        if (!elemPtr.isPar())
{
            throw ManipErrors.wrongData();
        }
        RSSelParPtr parPtr = elemPtr.asPar();
        // A paragraph-end pointer is kept as is and, now at pos, marks the end of the joined
        // paragraph.
        if (parPtr.isParEnd())
{
            return elemPtr;
        }
        else if (parPtr.isOtherElem())
{
            return RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(parPtr.asOtherElem() + parLen));
        }
        else if (parPtr.isTextElem())
{
            return RSSelElemPtr.createPar(RSSelParPtr.createTextElem(parPtr.asTextElem().setParElemPos(parPtr.asTextElem().getParElemPos() + parLen)));
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    private RSTableCondSel mapTable(RSTableCondSel sel)
{
        // Tables after pos move down one; a table at pos itself raises an inconsistent-schema
        // error.
        if (sel.getPos() < pos)
{
            return sel;
        }
        else if (sel.getPos() > pos)
{
            return sel.setPos(sel.getPos() - 1);
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    private RSGridCondSel mapGrid(RSGridCondSel sel)
{
        // Grid and grid-cells selections follow the same rule as tables.
        if (sel.getPos() < pos)
{
            return sel;
        }
        else if (sel.getPos() > pos)
{
            return sel.setPos(sel.getPos() - 1);
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }
}
}
