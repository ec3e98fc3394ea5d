/*
 * Shifts row indices in line and caret pointers after rows are inserted into one table, the
 * element at position pos within context. MappingWalker sends each top-level line pointer through
 * EToplevel2 to mapToplevel, which renumbers only table lines at pos. Every row number, whether of
 * the row pointer, its cell pointers or a caret edge, goes through renumRow. Rows from the
 * insertion row on move down by rowCount, and isInsertedUnder makes that insertion row one lower.
 * Columns are never changed.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.shape.mappers
{
	public class MapperTableRowsAdd : AllMapper
	{
        private readonly int pos;
        /// <summary>
        /// Holds the constructor's ixCB argument; renumRow measures the insertion from this row.
        /// </summary>
        private readonly int ixRB;
        private readonly int rowCount;

        private readonly RSReportContPtr context;
		private readonly bool isInsertedUnder;
		public MapperTableRowsAdd(RSReportContPtr context, int pos, int ixCB, int rowCount, bool isInsertedUnder)
		{
			this.pos = pos;
			this.ixRB = ixCB;
			this.rowCount = rowCount;
            this.context = context;
			this.isInsertedUnder = isInsertedUnder;
		}
		
        /// <summary>
        /// A caret with no edge into the table is returned as is. A table edge keeps its column and
        /// gets its row through renumRow. The new edge is put into the caret's prefix pointer at
        /// the index equal to the length of this mapper's context pointer. Grid and any other edges
        /// are reported as an inconsistent schema.
        /// </summary>
        public virtual RSCaret map(RSCaret caret)
        {
            RSReportContPtr context = caret.getPrefix();
            RSContentElemPtr pos = RSContentElemPtr.create(this.context, this.pos);
            RSContentEdge ce = ContextHelper.tryGetEdge(context, pos);
            if (ce == null)
            {
                return caret;
            }
            else
            {
                RSContentElemEdge elemEdge = ce.getElemEdge();

                if (elemEdge.isTable())
                {
                    RSTableEdge te = elemEdge.asTable();
                    // The row index moves as renumRow moves a line pointer's row.
                    RSTableEdge te2 = RSTableEdge.create(renumRow(te.getRow()), te.getCol());
                    RSContentElemEdge elemEdge2 = RSContentElemEdge.createTable(te2);
                    RSContentEdge ce2 = RSContentEdge.create(this.pos, elemEdge2);
                    RSContentPtr cp = caret.getPrefix().getPtr().put(this.context.getPtr().size(), ce2);
                    RSReportContPtr context2 = context.setPtr(cp);
                    return caret.setPrefix(context2);
                }
                else if (elemEdge.isGrid())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }
        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
        {
            return MappingWalker.map(pBrOrNull, context, new EToplevel2(this));
        }

        public class EToplevel2:PBreakToplevelMapper
		{
			private MapperTableRowsAdd outer;

			public EToplevel2(MapperTableRowsAdd enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(MapperTableRowsAdd enclosingInstance)
			{
				this.outer = enclosingInstance;
			}

			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return outer.mapToplevel(pbreak);
			}
		}

        /// <summary>
        /// True exactly when renumRow would move row: row at or past fstRow, or strictly past it
        /// when the rows are inserted under.
        /// </summary>
        private bool changeRowLinePtr(int row, int fstRow)
        {
            return !((!isInsertedUnder && row < fstRow) || (isInsertedUnder && row <= fstRow));
        }
		
		private RSLinePtr mapToplevel(RSLinePtr pBr)
		{
            RSLinePtr res; 
			if (pBr.getPos() != pos)
			{
				// do nothing
				res = pBr;
			}
			else
			{
                // Only table lines are renumbered; pointers before the element and grid or
                // paragraph lines at this position pass through unchanged.
                LineType line = pBr.getLine();
				if (line.isBeforeElem())
				{
					res = pBr;
				}
				else if (line.isGridLine())
				{
					res = pBr;
				}
				else if (line.isPar())
				{
					res = pBr;
				}
				else if (line.isTableLine())
				{
                    TableRowLinePtr tr = renumRows(line.asTableLine());
					res = pBr.setLine(LineType.createTableLine(tr));
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return res;
		}
		
        private TableRowLinePtr renumRows(TableRowLinePtr ptr) 
        {
            return TableRowLinePtr.create(renumRow(ptr.getRow()), renumRows(ptr.getCellLines()));
        }
		
		/// <summary>
		/// Each put's result is assigned back to cellLines, so the returned list holds every cell
		/// pointer with its row renumbered.
		/// </summary>
		private CellLinePtrs renumRows(CellLinePtrs cellLines)
		{
			for (int i = 0; i < cellLines.size(); i++)
			{
				cellLines = cellLines.put(i, renumRow(cellLines.get(i)));
            }
            return cellLines;
		}
		
		
		private CellLinePtr renumRow(CellLinePtr ptr)
		{
            return ptr.setRow(renumRow(ptr.getRow()));
		}
		
		
		/// <summary>
		/// With ixRB 3 and rowCount 2: when inserted above, row 3 becomes 5 and row 2 stays. When
		/// inserted under, the first moved row is 4, so row 3 stays and row 4 becomes 6.
		/// </summary>
		private int renumRow(int row)
		{
			int f = ixRB;
			if (isInsertedUnder)
			{	f++; }

			if (row >= f)
			{
				row += rowCount;
			}
            int result = row;
			return result;
		}
	}
}
