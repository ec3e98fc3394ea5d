/*
 * Adjusts conditional selections for the grid at content position pos. Grid and grid-cells
 * selections on pos are dropped by returning null, while those elsewhere and all table selections
 * pass through. Each endpoint of a normal selection that lies on pos is re-pointed to the grid's
 * detail row. Null yields null, and unknown kinds throw.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
namespace genrap.manip.impl.structmanip.mappers
{
public class MapperGroupByCondOutside
    : CondSelMapper
{
    private readonly int pos;

    public MapperGroupByCondOutside(int pos)
    {
        this.pos = pos;
    }

    /**
     * Usuwa sel, jeśli jest na nowej tabeli
     * Poprawia pozycję, jeżeli jest na starej tabeli
     * @param sel
     * @return 
     */
    public RSCondSel tryMap(RSCondSel selOrNull)
{return selOrNull != null ? tryMapSel(selOrNull) : null;}

    private RSCondSel tryMapSel(RSCondSel sel)
{
if (sel.isNormal())
{
RSNormalCondSel normalSel = sel.asNormal();
return RSCondSel.mkNormal(mapSelPtr(normalSel.getBegin()), mapSelPtr(normalSel.getEnd()));
}
else if (sel.isGrid())
{
RSGridCondSel gridSel = sel.asGrid();
return gridSel.getPos() == pos ? null : sel;
}
else if (sel.isTable())
{
return sel;
}
else if (sel.isGridCells())
{
RSGridCondSel gridSel = sel.asGridCells();
return gridSel.getPos() == pos ? null : sel;
}
else
{
throw ManipErrors.inconsistentSchema();
}
}

    private RSSelPtr mapSelPtr(RSSelPtr ptr)
{
// Keeps position pos and replaces only the element pointer; endpoints at other positions are
// returned as is.
return ptr.getPos() == pos ? ptr.setElemPtr(RSSelElemPtr.createGridRow(RSIterRow.createDetail())) : ptr;
}
}
}
