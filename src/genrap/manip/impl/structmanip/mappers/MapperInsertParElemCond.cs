/*
 * Re-indexes normal selections after one element is inserted into the paragraph at content
 * position pos, before that paragraph's element parPos. Only endpoints inside that paragraph that
 * point at element parPos or later shift by one. Paragraph-end pointers, endpoints at other
 * positions, and grid, table and grid-cells selections are returned unchanged. Null yields null.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.structmanip.mappers
{
public class MapperInsertParElemCond
    : CondSelMapper
{
    private readonly int pos;

    private readonly int parPos;

    private readonly RSReportContPtr context;

    /**
     * Do wzrusza, tfu, do tworzenia pojedynczo
     * @param context
     * @param pos - pozycja Para
     * @param parPos - pozycja elementu para przed którym wkleimy, no... tego
     */
    public MapperInsertParElemCond(RSReportContPtr context, int pos, int parPos)
{
        this.pos = pos;
        this.parPos = parPos;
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
            return mapNormal(selOrNull.asNormal());
        }
        else if (selOrNull.isGrid())
{
            return selOrNull;
        }
        else if (selOrNull.isTable())
{
            return selOrNull;
        }
        else if (selOrNull.isGridCells())
{
            return selOrNull;
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    private RSCondSel mapNormal(RSNormalCondSel sel)
{
        return RSCondSel.createNormal(sel.setBegin(mapSelPtr(sel.getBegin())).setEnd(mapSelPtr(sel.getEnd())));
    }

    private RSSelPtr mapSelPtr(RSSelPtr begin)
{
        if (begin.getPos() != pos)
{
            return begin;
        }
        else
{
            RSSelElemPtr elemPtr = begin.getElemPtr();
            // An endpoint at pos must point into a paragraph; anything else raises a wrong-data
            // error.
            if (!elemPtr.isPar())
{
                throw ManipErrors.wrongData();
            }
            RSSelParPtr parPtr = elemPtr.asPar();
            // The paragraph-end marker is still at the end after the insertion, so it needs no
            // shift.
            if (parPtr.isParEnd())
{
                return begin;
            }
            else
{
                int elemPos = CaretHelper.getPtrPos(parPtr);
                // Elements before the insertion point keep their index: with parPos 2, element 1
                // stays and element 2 becomes 3.
                if (elemPos < parPos)
{
                    return begin;
                }
                else
{
                    return shiftParElem(parPtr);
                }
            }
        }
    }

    private RSSelPtr shiftParElem(RSSelParPtr ptr)
{
        if (ptr.isOtherElem())
{
            return RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ptr.asOtherElem() + 1)));
        }
        else if (ptr.isTextElem())
{
            // A text pointer keeps its character offset; only its paragraph element index grows by
            // one.
            return RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(ptr.asTextElem().setParElemPos(ptr.asTextElem().getParElemPos() + 1))));
        }
        else
{
            // Pointers of neither kind raise an internal error.
            throw ManipErrors.internalError();
        }
    }
}
}
