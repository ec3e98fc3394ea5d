/*
 * Maps selection pointers and edges to their places after the band ixCB..ixCE is cut from a table.
 * That band is columns when isCol is true and rows when it is false, since getCol and setCol
 * choose the axis. Pointers before the band stay. Pointers after it shift back by the band's
 * width. A pointer whose cell lies wholly inside the band is moved to a neighbouring column and
 * resolved to its covering cell. A pointer whose cell starts in the band but reaches past it lands
 * at ixCB. tryMapTable drops a selection whose two ends both lie on cut cells.
 */
using genrap;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.helpers
{
    public class MapperTableColsCutHelper
    {
        /// <summary>
        /// The else branch handles a cell that starts inside the band but extends past ixCE.
        /// Passing ixCE+1 to moveLeft yields ixCB, where the cell's remainder starts after the cut.
        /// </summary>
        static RSTableSelPtr map(RSTableSelPtr ptr, RSTable t, int ixCB, int ixCE, bool toLeft, bool isCol) 
        {
            int col = getCol(ptr, isCol);
            RSTableSelPtr result;
            if (col < ixCB) 
            {
                result = ptr;
            }
            else if (col > ixCE) 
            {
                result = moveLeft(ptr, ixCB, ixCE, isCol, col);
            }
            else if (isCellSelected(ptr, t, ixCB, ixCE, isCol)) 
            {
                // When the axis is rows, the last index comes from the row count.
                int lastCol = (!isCol ? t.getRows().size() : t.getCols().size()) - 1;
                int colNew = getNewCol(ixCB, ixCE, toLeft, lastCol);
                ptr = setCol(ptr, colNew, isCol);
                // The neighbour is resolved to the origin of the cell covering it. That origin may
                // itself lie inside the band when one cell spans the neighbour and the cut, so it
                // is forced to ixCE+1, which then maps to ixCB.
                ptr = SpanHelper.getCovering(t, ptr.getRow(), ptr.getCol());
                col = getCol(ptr, isCol);
                if (col >= ixCB && col <= ixCE) 
                {
                    col = ixCE + 1;
                }
                if (col > ixCE) 
                {
                    result = moveLeft(ptr, ixCB, ixCE, isCol, col);
                }
                else 
                {
                    result = ptr;
                }
            }
            else 
            {
                result = moveLeft(ptr, ixCB, ixCE, isCol, ixCE + 1);
            }
            return result;
        }
	
        /// <summary>
        /// Picks the neighbour that survives the cut. It goes left when the band reaches the last
        /// column and right when the band starts at 0; otherwise toLeft decides. Cutting every
        /// column (ixCB=0, ixCE=lastCol) gives -1 and fails the first ensure.
        /// </summary>
        static int getNewCol(int ixCB, int ixCE, bool toLeft, int lastCol) 
        {
            int result;
            if (ixCE == lastCol) 
            {
                result = ixCB - 1;
            }
            else if (ixCB == 0) 
            {
                result = ixCE + 1;
            }
            else if (toLeft) 
            {
                result = ixCB - 1;
            }
            else 
            {
                result = ixCE + 1;
            }
            Err.ensure(result >= 0);
            Err.ensure(result <= lastCol);
            int r = result;
            return r;
        }
	
        /// <summary>
        /// Shifts by the band width. For example, cutting columns 2..4 moves column 7 to 7-3 = 4.
        /// </summary>
        static RSTableSelPtr moveLeft(RSTableSelPtr ptr, int ixCB, int ixCE, bool isCol, int col) 
        {
            return setCol(ptr, col - (ixCE - ixCB + 1), isCol);
        }
	
        static RSTableSelPtr setCol(RSTableSelPtr ptr, int c, bool isCol) 
        {
            return !isCol ? ptr.setRow(c) : ptr.setCol(c);
        }
	
        static int getCol(RSTableSelPtr ptr, bool isCol) 
        {
            int result = !isCol ? ptr.getRow() : ptr.getCol();
            return result;
        }
	
        /// <summary>
        /// True only when the pointer's column is in the band and its cell, spanning colspan along
        /// the axis, ends by ixCE.
        /// </summary>
        static bool isCellSelected(RSTableSelPtr ptr, RSTable t, int ixCB, int ixCE, bool isCol) 
        {
            int col = getCol(ptr, isCol);
            if (col < ixCB) 
            {
                return false;
            }
            if (col > ixCE) 
            {
                return false;
            }
            RSTableCell c = getCell(ptr, t);
            int colspan = !isCol ? c.getRowspan() : c.getColspan();
            return (col >= ixCB) && (col + colspan - 1 <= ixCE);
        }
	
        static RSTableCell getCell(RSTableSelPtr ptr, RSTable t) 
        {
            return TableCellHelper.asCell(t.getRows().get(ptr.getRow()).getCells().get(ptr.getCol()));
        }
	
        /// <summary>
        /// The begin end is pushed right (toLeft false) and the end is pushed left, so a partly cut
        /// selection shrinks onto the surviving cells. The ends are then swapped if their rows end
        /// up reversed. The result is null when both ends sit on wholly cut cells.
        /// </summary>
        public static RSTableCondSel tryMapTable(RSTableCondSel sel, int pos, RSTable table, int ixCB, int ixCE, bool isCol) 
        {
            RSTableCondSel result;
            if (sel.getPos() != pos) 
            {
                result = sel;
            }
            else 
            {
                RSTableSelPtr b = sel.getBegin();
                RSTableSelPtr e = sel.getEnd();
                if (isCellSelected(b, table, ixCB, ixCE, isCol) && isCellSelected(e, table, ixCB, ixCE, isCol)) 
                {
                    result = null;
                }
                else 
                {
                    RSTableSelPtr b2 = map(b, table, ixCB, ixCE, false, isCol);
                    RSTableSelPtr e2 = map(e, table, ixCB, ixCE, true, isCol);
                    if (b2.getRow() > e2.getRow()) 
                    {
                        RSTableSelPtr tmp = b2;
                        b2 = e2;
                        e2 = tmp;
                    }
                    result = sel.setBegin(b2).setEnd(e2);
                }
            }
            return result;
        }
	
        public static bool isCellSelected(RSTableEdge t, RSTable table, int ixCB, int ixCE, bool b) 
        {
            return isCellSelected(RSTableEdgeHelper.convert(t), table, ixCB, ixCE, b);
        }
	
        /// <summary>
        /// Edges always use the leftward neighbour.
        /// </summary>
        public static RSTableEdge map(RSTableEdge te, RSTable table, int ixCB, int ixCE, bool isCol) 
        {
            return RSTableEdgeHelper.convert(map(RSTableEdgeHelper.convert(te), table, ixCB, ixCE, true, isCol));
        }
    }
}
