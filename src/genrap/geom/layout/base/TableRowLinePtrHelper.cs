/*
 * Builds the begin pointer set for one table row and tests whether a pointer set still sits wholly
 * at cell beginnings. Both walk their list in column order and throw through Err on any cell or
 * pointer kind they do not handle.
 */
using genrap.reportschema.document;
using genrap.reportschema;
using genrap.geom.rdom.intf;
using genrap.geom.layout.typeset;
using ocean.common;

namespace genrap.geom.layout.@base
{
    public class TableRowLinePtrHelper
    {
        /// <summary>
        /// Only real cells get begin pointers; covered positions are skipped, so pointers stay
        /// ordered by column.
        /// </summary>
        public static TableRowLinePtr mkBeforeRow(RDOM.TableNode table, int row)
        {
            RSTableCells cells = table.getRS().getRows().get(row).getCells();
            CellLinePtrs cellPtrs = CellLinePtrs.EMPTY;
            for (int i = 0; i < cells.size(); i++)
            {
                RSTableCellOption cell = cells.get(i);
                if (cell.isTableCell())
                {
                    // The loop index is the column, so covered columns leave gaps rather than
                    // shifting later columns down.
                    cellPtrs = cellPtrs.add(CellLinePtr.create(row, i, CellLinePtrKind.createBegin()));
                }
                else if (cell.isCovered())
                {
                }
                else
                {
                    throw Err.errM(cell);
                }
            }

            // A row whose columns are all covered still gets its row index with an empty list,
            // which isBegin then reports as a beginning.
            return TableRowLinePtr.create(row, cellPtrs);
        }

        /// <summary>
        /// True only when every pointer is at a beginning; an empty list counts as beginning.
        /// </summary>
        public static bool isBegin(TableRowLinePtr start)
        {
            CellLinePtrs cellPtrs = start.getCellLines();
            for (int i = 0; i < cellPtrs.size(); i++)
            {
                CellLinePtrKind kind = cellPtrs.get(i).getKind();
                if (kind.isBegin())
                {
                    continue;
                }
                else if (kind.isInside())
                {
                    // One inside pointer means a cell is already partly laid out, so the scan
                    // stops at the first one.
                    return false;
                }
                else
                {
                    throw Err.errM(kind);
                }
            }
            return true;
        }
    }
}
