/*
 * Returns the normal form of a conditional selection, null for a table, grid or grid-cells
 * selection, and throws Err.errM(sel) for any other kind.
 */
using ocean.common;
using genrap.geom.common;
using genrap.geom.data;
using genrap.reportschema.document;

namespace genrap.geom.data.formating
{
    public class CondSelHelper
    {
        public static RSNormalCondSel tryGetNormalSelection(RSCondSel sel)
        {
            if (sel.isNormal())
            {
                return sel.asNormal();
            }
            else
            {
                if (sel.isTable() || sel.isGrid() || sel.isGridCells())
                {
                    return null;
                }
            }
            throw Err.errM(sel);
        }
    }
}
