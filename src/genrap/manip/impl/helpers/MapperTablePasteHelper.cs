/*
 * Maps edges and selection pointers to the origin of the cell covering that row and column, using
 * SpanHelper.getCovering.
 */
using genrap;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.helpers
{
    public class MapperTablePasteHelper
    {
        public static RSTableEdge map(RSTableEdge te, RSTable table) 
        {
            return RSTableEdgeHelper.convert(map(te.getRow(), te.getCol(), table));
        }
	
        public static RSTableSelPtr map(RSTableSelPtr ptr, RSTable table) 
        {
            return map(ptr.getRow(), ptr.getCol(), table);
        }
	
        static RSTableSelPtr map(int row, int col, RSTable table) 
        {
            return SpanHelper.getCovering(table, row, col);
        }
    }
}
