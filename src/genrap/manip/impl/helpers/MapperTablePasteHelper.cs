using genrap;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.helpers
{
    /// <summary>
    /// After a paste, pointers snap to the anchor of the merged cell that covers them.
    /// </summary>
    public class MapperTablePasteHelper
    {
        public static RSTableEdge map(RSTableEdge te, RSTable table) 
        {
            RSTableEdge result = RSTableEdgeHelper.convert(map(te.getRow(), te.getCol(), table));
            return result;
        }
	
        public static RSTableSelPtr map(RSTableSelPtr ptr, RSTable table) 
        {
            RSTableSelPtr result = map(ptr.getRow(), ptr.getCol(), table);
            return result;
        }
	
        static RSTableSelPtr map(int row, int col, RSTable table) 
        {
            RSTableSelPtr result = SpanHelper.getCovering(table, row, col);
            return result;
        }
    }
}
