using genrap.manip.impl.err;
using genrap.manip.impl.types;
using genrap.reportschema.document;
namespace genrap.manip.impl.structmanip.mappers
{
/// <summary>
/// Converts grid rows and grid selections into table rows, where rows exist only for the header,
/// page header, page footer and footer the grid actually has.
/// </summary>
public class MapperHelper
{
    /**
     * Funkcja mapuje RSIterRow na RSSelPtr
     * @param r wiersz do zamapowania
     * @param info informcje o tym, co włączamy
     * @param pos pozycja na liście elementów contentu, na której znajduje się grid 
     * @param grid grid
     * @return 
     */
    public static RSSelPtr tryMap(RSIterRow r, ConvertInfo info, int pos, RSGrid grid)
{
// Flags are cleared for parts the grid lacks, so the row counts below skip missing parts.
info = updateInfo(info, grid);
    if (r.isHeader())
{
return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
}
    else if (r.isPageHeader())
{
// With a header present the page header is table row 1, otherwise row 0.
int row = 1;
    if (!info.getIsHeader())
{
row = 0;
}
return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(row));
}
    else if (r.isDetail())
{
// Detail rows have no table row, so the caller gets null.
return null;
}
    else if (r.isPageFooter())
{
// Starts from the index with all earlier parts present and subtracts one per missing part.
// Example: no header, page header present gives row 1.
int row = 2;
    if (!info.getIsHeader())
{
--row;
}
    if (!info.getIsPageHeader())
{
--row;
}
return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(row));
}
    else if (r.isFooter())
{
// Footer index is 3 minus one for each missing header, page header and page footer; with none of
// them it is row 0.
int row = 3;
    if (!info.getIsHeader())
{
--row;
}
    if (!info.getIsPageHeader())
{
--row;
}
    if (!info.getIsPageFooter())
{
--row;
}
return RSSelPtr.create(pos, RSSelElemPtr.createTableRow(row));
}
    else
{
throw ManipErrors.inconsistentSchema();
}
}

    /**
     * Zmniejsza odpowiednio flagi
     * @param grid
     * @param info
     * @return 
     */
    public static ConvertInfo updateInfo(ConvertInfo info, RSGrid grid)
{
// Only clears flags, never sets them, so a part already turned off in info stays off.
info = grid.tryGetNormalHeader() != null ? info : info.setIsHeader(false);
info = grid.tryGetPageHeader() != null ? info : info.setIsPageHeader(false);
info = grid.tryGetPageFooter() != null ? info : info.setIsPageFooter(false);
info = grid.tryGetNormalFooter() != null ? info : info.setIsFooter(false);
return info;
}

    /**
     * Zwraca grid zawarty w contencie lub nulla, gdy go tam nie ma
     * @param elem
     * @return 
     */
    public static RSGrid tryGetGrid(RSContentElem elem)
{
// Only a grid yields a result; other known kinds give null and unknown kinds throw.
if (elem.isPar())
{
}
    else if (elem.isTable())
{
}
    else if (elem.isGrid())
{
return elem.asGrid();
}
    else if (elem.isPageBr())
{
}
    else if (elem.isChart())
{
}
    else
{
throw ManipErrors.inconsistentSchema();
}
return null;
}

    /**
     * Mapuje selekcje na grupie
     * @param gs
     * @param r
     * @param info
     * @return 
     */
    public static RSCondSel tryMap(RSGridCondSel gs, RSIterRow r, ConvertInfo info)
{
    if (r.isHeader())
{
return tryMap(gs.getPos(), gs.getBegin(), gs.getEnd());
}
    else if (r.isPageHeader())
{
// Here info is read as given, not passed through updateInfo.
int row = 0;
    if (!info.getIsHeader())
{
row = 1;
}
return RSCondSel.createTable(RSTableCondSel.create(gs.getPos(), RSTableSelPtr.create(row, gs.getBegin().getCol()), RSTableSelPtr.create(row, gs.getEnd().getCol())));
}
    else if (r.isDetail())
{
// A selection on the detail row is dropped.
return null;
}
    else if (r.isPageFooter())
{
return tryMap(gs.getPos(), gs.getBegin(), gs.getEnd());
}
    else if (r.isFooter())
{
int row = 0;
    if (!info.getIsPageFooter())
{
row = 1;
}
return RSCondSel.createTable(RSTableCondSel.create(gs.getPos(), RSTableSelPtr.create(row, gs.getBegin().getCol()), RSTableSelPtr.create(row, gs.getEnd().getCol())));
}
    else
{
throw ManipErrors.inconsistentSchema();
}
}

    /**
     * Mapuje selekcje z grupy
     * @param pos
     * @param begin
     * @param end
     * @return 
     */
    private static RSCondSel tryMap(int pos, RSGridSelPtr begin, RSGridSelPtr end)
{
RSIterRow endRow = end.getRow();
    if (endRow.isHeader())
{
return RSCondSel.createTable(RSTableCondSel.create(pos, RSTableSelPtr.create(0, begin.getCol()), RSTableSelPtr.create(0, end.getCol())));
}
    else if (endRow.isPageHeader())
{
return RSCondSel.createTable(RSTableCondSel.create(pos, RSTableSelPtr.create(0, begin.getCol()), RSTableSelPtr.create(1, end.getCol())));
}
    else if (endRow.isDetail())
{
return null;
}
    else if (endRow.isPageFooter())
{
return RSCondSel.createTable(RSTableCondSel.create(pos, RSTableSelPtr.create(0, begin.getCol()), RSTableSelPtr.create(0, end.getCol())));
}
    else if (endRow.isFooter())
{
return RSCondSel.createTable(RSTableCondSel.create(pos, RSTableSelPtr.create(0, begin.getCol()), RSTableSelPtr.create(1, end.getCol())));
}
    else
{
throw ManipErrors.inconsistentSchema();
}
}
}
}
