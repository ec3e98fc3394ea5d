/*
 * Maps positions in a table to where they land after the spanned cell at (ixRB, ixCB), covering
 * rowspan by colspan, is split into rowNums by colNums cells. Each axis goes through the static
 * map on its own. Indexes before the block stay put. Indexes inside it are scaled. Indexes after
 * it shift by rowNums minus rowspan, but only when the split adds rows or columns. The public
 * entry points build an instance holding the block geometry, then convert edges, cell-line
 * pointers or selection pointers to RSTableSelPtr and back around that mapping. A selection with
 * an end on the block's top-left corner is widened to one of the new block's corners.
 */
using System;
using genrap;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.helpers
{
    public class MapperTableCellSplitHelper
    {
        /// <summary>
        /// Geometry of the block: its top-left origin (ixRB, ixCB), its span in the old table, and
        /// the number of parts it is split into on each axis.
        /// </summary>
        readonly int ixRB;
        readonly int rowspan;
        readonly int colspan;
        readonly int rowNums;
        readonly int colNums;
        readonly int ixCB;
	
        MapperTableCellSplitHelper(int ixRB, int ixCB, int rowspan, int colspan, int rowNums, int colNums) 
        {
            this.ixRB = ixRB;
            this.ixCB = ixCB;
            this.rowspan = rowspan;
            this.colspan = colspan;
            this.rowNums = rowNums;
            this.colNums = colNums;
        }
	
        /// <summary>
        /// Maps row and column independently through the same per-axis rule.
        /// </summary>
        RSTableSelPtr map(RSTableSelPtr s) 
        {
            int row = map(s.getRow(), ixRB, rowspan, rowNums);
            int col = map(s.getCol(), ixCB, colspan, colNums);
            return RSTableSelPtr.create(row, col);
        }
	
        /// <summary>
        /// True when a mapped pointer sits on the block's top-left corner, which is where any
        /// pointer that lay anywhere inside the old block's first part ends up.
        /// </summary>
        bool isSpanned(RSTableSelPtr s) 
        {
            return (s.getRow() == ixRB) && (s.getCol() == ixCB);
        }
	
        /// <summary>
        /// Per-axis mapping. When rowNums is not greater than rowspan, the parts reuse existing
        /// rows, so no index moves. Otherwise indexes inside the block are scaled and indexes after
        /// it are shifted down.
        /// </summary>
        public static int map(int row, int ixRB, int rowspan, int rowNums) 
        {
            int result;
            if (row < ixRB) 
            {
                result = row;
            }
            else if (rowNums <= rowspan) 
            {
                result = row;
            }
            else if (row < ixRB + rowspan) 
            {
                // Example: ixRB=2, rowspan=2, rowNums=4 maps row 3 to (1*4)/2+2 = 4. The scale
                // reaches this branch only when rowNums > rowspan.
                result = (row - ixRB) * rowNums / rowspan + ixRB;
            }
            else 
            {
                // Example: ixRB=2, rowspan=2, rowNums=4 maps row 4 to 4-2+4 = 6, which is two rows
                // lower because the block grew by two.
                result = row - rowspan + rowNums;
            }
            return result;
        }
	
        /// <summary>
        /// Gives the starting index of the last part along one axis. When the split adds rows, that
        /// is the block's new last row. Otherwise each part spans rowspan/rowNums rows, and the
        /// result is the first row of the final part.
        /// </summary>
        static int getBound(int ixRB, int rowspan, int rowNums) 
        {
            int result;
            if (rowNums > rowspan) 
            {
                result = ixRB + rowNums - 1;
            }
            else 
            {
                // Example: ixRB=2, rowspan=4, rowNums=2 gives 2+4-2 = 4, and parts start at rows 2
                // and 4. Integer division here throws DivideByZeroException if rowNums is 0.
                result = ixRB + rowspan - rowspan / rowNums;
            }
            return result;
        }
	
        public static RSTableEdge map(RSTableEdge te, int ixRB, int ixCB, int rowspan, int colspan, int rowNums, int colNums) 
        {
            MapperTableCellSplitHelper helper = new MapperTableCellSplitHelper(ixRB, ixCB, rowspan, colspan, rowNums, colNums);
            return helper.map(te);
        }
	
        /// <summary>
        /// Edges are mapped by converting to a selection pointer, mapping, and converting back.
        /// </summary>
        RSTableEdge map(RSTableEdge te) 
        {
            MapperTableCellSplitHelper helper = this;
            return RSTableEdgeHelper.convert(helper.map(RSTableEdgeHelper.convert(te)));
        }
	
        /// <summary>
        /// Only the selection at pos is remapped; others are returned unchanged. The column index
        /// comes before the row index in this signature.
        /// </summary>
        public static RSTableCondSel mapTable(RSTableCondSel sel, int pos, int ixCB, int ixRB, int rowNums, int colNums, RSTable table, RSTable newTable) 
        {
            RSTableCondSel result;
            if (sel.getPos() != pos) 
            {
                result = sel;
            }
            else 
            {
                // The span is read from the old table, so this must run against the table as it
                // was before the split.
                RSTableCell c = TableCellHelper.asCell(table.getRows().get(ixRB).getCells().get(ixCB));
                int rowspan = c.getRowspan();
                int colspan = c.getColspan();
                MapperTableCellSplitHelper helper = new MapperTableCellSplitHelper(ixRB, ixCB, rowspan, colspan, rowNums, colNums);
                result = helper.mapTable(pos, sel.getBegin(), sel.getEnd(), newTable);
            }
            return result;
        }
	
        /// <summary>
        /// The ends are mapped first. Then the case is chosen by which mapped ends hit the block
        /// corner. If one end does, the selection is widened from the best block corner toward the
        /// other end. If both do, the whole new block is selected. If neither does, the ends are
        /// only ordered.
        /// </summary>
        RSTableCondSel mapTable(int pos, RSTableSelPtr selBegin, RSTableSelPtr selEnd, RSTable newTable) 
        {
            MapperTableCellSplitHelper helper = this;
            RSTableSelPtr b = helper.map(selBegin);
            RSTableSelPtr e = helper.map(selEnd);
            bool sb = helper.isSpanned(b);
            bool se = helper.isSpanned(e);
            RSTableCondSel result;
            if (sb && !se) 
            {
                result = helper.convertSpanned(pos, b, e, newTable);
            }
            else if (se && !sb) 
            {
                result = helper.convertSpanned(pos, e, b, newTable);
            }
            else if (sb && se) 
            {
                result = convert(pos, helper.getLeftUp(), helper.getRightDown());
            }
            else 
            {
                result = convert(pos, b, e);
            }
            return result;
        }
	
        /// <summary>
        /// Builds the rectangle from each of the four new block corners to the ok pointer in the
        /// new table and keeps the corner whose rectangle is largest by getSize. Ties go to left-up
        /// first, then right-up, then left-down, then right-down.
        /// </summary>
        RSTableCondSel convertSpanned(int pos, RSTableSelPtr spaned, RSTableSelPtr ok, RSTable newTable) 
        {
            MapperTableCellSplitHelper helper = this;
            RSTableSelPtrs rectLU = SelectionHelper.getRect(helper.getLeftUp(), ok, newTable);
            RSTableSelPtrs rectLD = SelectionHelper.getRect(helper.getLeftDown(), ok, newTable);
            RSTableSelPtrs rectRU = SelectionHelper.getRect(helper.getRightUp(), ok, newTable);
            RSTableSelPtrs rectRD = SelectionHelper.getRect(helper.getRightDown(), ok, newTable);
            int max = -1;
            max = helper.getMax(rectLU, max);
            max = helper.getMax(rectRU, max);
            max = helper.getMax(rectLD, max);
            max = helper.getMax(rectRD, max);
            RSTableCondSel result;
            if (max == helper.getSize(rectLU)) 
            {
                result = convert(pos, helper.getLeftUp(), ok);
            }
            else if (max == helper.getSize(rectRU)) 
            {
                result = convert(pos, helper.getRightUp(), ok);
            }
            else if (max == helper.getSize(rectLD)) 
            {
                result = convert(pos, helper.getLeftDown(), ok);
            }
            else if (max == helper.getSize(rectRD)) 
            {
                result = convert(pos, helper.getRightDown(), ok);
            }
            else 
            {
                throw Err.err();
            }
            return result;
        }
	
        int getMax(RSTableSelPtrs a, int max) 
        {
            MapperTableCellSplitHelper helper = this;
            int size = helper.getSize(a);
            if (size > max) 
            {
                max = size;
            }
            int result = max;
            return result;
        }
	
        /// <summary>
        /// The size is width difference plus height difference, not an area. For example, begin
        /// (1,1) and end (3,4) give 3+2 = 5.
        /// </summary>
        int getSize(RSTableSelPtrs rect) 
        {
            int size = rect.getEnd().getCol() - rect.getBegin().getCol() + (rect.getEnd().getRow() - rect.getBegin().getRow());
            return size;
        }
	
        RSTableSelPtr getRightDown() 
        {
            int row = getBound(ixRB, rowspan, rowNums);
            int col = getBound(ixCB, colspan, colNums);
            return RSTableSelPtr.create(row, col);
        }
	
        RSTableSelPtr getLeftDown() 
        {
            RSTableSelPtr result = RSTableSelPtr.create(getBound(ixRB, rowspan, rowNums), 
                                                        ixCB);
            return result;
        }
	
        RSTableSelPtr getRightUp() 
        {
            RSTableSelPtr result = RSTableSelPtr.create(ixRB, 
                                                        getBound(ixCB, colspan, colNums));
            return result;
        }
	
        RSTableSelPtr getLeftUp() 
        {
            RSTableSelPtr result = RSTableSelPtr.create(ixRB, 
                                                        ixCB);
            return result;
        }
	
        /// <summary>
        /// Orders the ends so that begin has the smaller row. Columns are not reordered on their
        /// own.
        /// </summary>
        static RSTableCondSel convert(int pos, RSTableSelPtr begin, RSTableSelPtr end) 
        {
            RSTableCondSel result;
            if (begin.getRow() > end.getRow()) 
            {
                result = convert(pos, end, begin);
            }
            else 
            {
                result = RSTableCondSel.create(pos, begin, end);
            }
            return result;
        }
	
        /// <summary>
        /// The pointer's kind is kept; only its row and column are mapped.
        /// </summary>
        public static CellLinePtr map(CellLinePtr cellLine, int ixRB, int ixCB, int rowspan, int colspan, int rowNums, int colNums) 
        {
            CellLinePtrKind kind = cellLine.getKind();
            MapperTableCellSplitHelper h = new MapperTableCellSplitHelper(ixRB, ixCB, rowspan, colspan, rowNums, colNums);
            return convert(h.map(convert(cellLine)), kind);
        }
	
        static RSTableSelPtr convert(CellLinePtr c) 
        {
            return RSTableSelPtr.create(c.getRow(), c.getCol());
        }
	
        static CellLinePtr convert(RSTableSelPtr c, CellLinePtrKind kind) 
        {
            return CellLinePtr.create(c.getRow(), c.getCol(), kind);
        }
	
        /// <summary>
        /// Builds one inside line pointer per part along the row that lies at the top of the part
        /// containing rowLine.
        /// </summary>
        public static CellLinePtrs mapLine(int rowLine, int ixRB, int ixCB, int rowspan, int colspan, int rowNums, int colNums) 
        {
            int unitWidth = getUnit(colspan, colNums);
            int unitHight = getUnit(rowspan, rowNums);
            // Snaps rowLine down to the start of its part. For example, ixRB=2 with unit height 2
            // maps rowLine 5 to (3/2)*2+2 = 4.
            int cur = (rowLine - ixRB) / unitHight * unitHight + ixRB;
            CellLinePtrs result = CellLinePtrs.EMPTY;
            // Example: colspan=6, colNums=3 gives unitWidth 2, so pointers are made at ixCB,
            // ixCB+2 and ixCB+4.
            for (int i = ixCB; i < ixCB + Math.Max(colspan, colNums); i += unitWidth) 
            {
                result = result.add(CellLinePtr.create(cur, i, CellLinePtrKind.createInside(RSLinePtrOption.createNone())));
            }
            return result;
        }
	
        /// <summary>
        /// Gives the width of one part. It is 1 when the split adds columns, so each new cell is
        /// one column wide; otherwise it is colspan/colNums.
        /// </summary>
        static int getUnit(int colspan, int colNums) 
        {
            int result;
            if (colNums > colspan) 
            {
                result = 1;
            }
            else 
            {
                result = colspan / colNums;
            }
            return result;
        }
    }
}
