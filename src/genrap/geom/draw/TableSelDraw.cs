/*
 * Turns a table selection into highlight rectangles for one laid-out page. The table is located by
 * its pointer, and each cell whose row and column fall inside the selection contributes its layout
 * rect to a SelectionArea.
 */
using genrap.renderschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using LPageObj = genrap.geom.ldom.intf.LDOM.LPageObj;
using ContentElemRegion = genrap.geom.ldom.intf.LDOM.ContentElemRegion;
using TCellRegion = genrap.geom.ldom.intf.LDOM.TCellRegion;
using TableRegion = genrap.geom.ldom.intf.LDOM.TableRegion;
using ContentRegionFinder = genrap.geom.caret.locator.ContentRegionFinder;
using TCellRgn = genrap.geom.geom_doc.TCellRgn;

namespace genrap.geom.draw
{
    public class TableSelDraw
    {
        /// <summary>
        /// Returns null when the table is not found on this page. A laid-out table with no selected
        /// cells gives an empty area instead.
        /// </summary>
        public static SelectionArea tryDrawSelection(LPageObj page, RSTableSel sel)
        {
            TableRegion tableRegion = tryFindTable(page, sel.getTablePtr());
            SelectionArea area;
            if (tableRegion == null)
                area = null;
            else
                area = drawSelection(tableRegion, sel.getBegin(), sel.getEnd());
            return area;
        }

       public static SelectionArea drawSelection(TableRegion table, RSTableSelPtr begin, RSTableSelPtr end)
        {
            // The begin and end pointers are resolved against the table's schema node once, then
            // reused for every cell test below.
            RSTableSelPtrs ptrs = SelectionHelper.getRect(begin, end, table.getNode().getRS());
            SelectionArea area = new SelectionArea();
            for (int i = 0; i < table.size(); i++)
            {
                TCellRegion cell = table.getCell(i);
                TCellRgn rgn = cell.getRgn();
                // Each matching cell's rect is converted and the result of add is assigned back,
                // so the area grows cell by cell.
                if (SelectionHelper.inSelection(ptrs, rgn.getRow(), rgn.getCol(), table.getNode().getRS()))
                    area = area.add(conv(cell.getRect()));
            }
            return area;
        }

        private static TableRegion tryFindTable(LPageObj page, RSContentElemPtr ptr)
        {
            ContentElemRegion region = ContentRegionFinder.tryFindContentElemRegion(page, ptr);
            TableRegion result;
            if (region == null)
                result = null;
            else
                result = region.asTable();
            return result;
        }

        private static Rect conv(genrap.geom.geom_doc.Rect rect)
        {
            return Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
        }
    }
}
