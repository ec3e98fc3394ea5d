/*
 * Removes columns ixCB through ixCE, inclusive, from the line and caret pointers that refer to one
 * table, the element at position pos within context. MappingWalker passes each top-level line
 * pointer through the nested EToplevel1 to mapToplevel, and only table lines at pos are rebuilt
 * cell by cell, while other positions pass through. Cell pointers left of the cut keep their
 * column and those right of it shift left by the cut width. A cell that starts inside the cut but
 * reaches past it lands on the first column after the cut. Column spans and cell content are read
 * from table using the old column indices.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.shape.mappers
{
	public class MapperTableColsCut : AllMapper
	{
		
		/// <summary>
		/// Every cell pointer kept by the cut gets this begin kind, whatever kind it had before.
		/// </summary>
		private static readonly CellLinePtrKind NONE = CellLinePtrKind.createBegin();
		
		
		/// <summary>
		/// First cut column; the cut is inclusive on both ends, so its width is ixCE + 1 - ixCB.
		/// </summary>
		private readonly int ixCB;
		
		private readonly int ixCE;

		/// <summary>
		/// Position of the table element inside context; only line pointers and caret edges at this
		/// position are changed.
		/// </summary>
		private readonly int pos;
		
		/// <summary>
		/// Table before the cut; colspans and cell content are looked up in it with the old row and
		/// column indices.
		/// </summary>
		private readonly RSTable table;
		
        private readonly RSReportContPtr context;


        public MapperTableColsCut(RSReportContPtr context, int pos, RSTable table, int ixCB, int ixCE)
		{
			this.ixCB = ixCB;
			this.ixCE = ixCE;
            this.context = context;
            this.pos = pos;
			this.table = table;
		}
		
		
        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
            RSLinePtr res = MappingWalker.map(pBrOrNull, context, new EToplevel1(this));
			return res;
		}

        /// <summary>
        /// Adapter that lets MappingWalker call back into mapToplevel for each top-level line
        /// pointer.
        /// </summary>
        public class EToplevel1:PBreakToplevelMapper
		{
			private MapperTableColsCut outer;

			public EToplevel1(MapperTableColsCut enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(MapperTableColsCut enclosingInstance)
			{
				this.outer = enclosingInstance;
			}

			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return outer.mapToplevel(pbreak);
			}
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
                LineType line = pBr.getLine();
				// Pointers before the element pass unchanged; a grid or paragraph line at the
				// table's position is an internal error, and any other non-table line is an
				// inconsistent schema.
				if (line.isBeforeElem())
				{
					res = pBr;
				}
				else if (line.isGridLine() || line.isPar())
				{
					throw ManipErrors.internalError();
				}
				else if (line.isTableLine())
				{
                    TableRowLinePtr tr = map(line.asTableLine());
					res = pBr.setLine(LineType.createTableLine(tr));
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return res;
		}
		/// <summary>
		/// Builds the row's cell list from empty, so cells that the per-cell map does not add drop
		/// out of the row pointer.
		/// </summary>
		private TableRowLinePtr map(TableRowLinePtr ptr)
		{
            CellLinePtrs res = CellLinePtrs.EMPTY;
            CellLinePtrs cpS = ptr.getCellLines();
			for (int i = 0; i < cpS.size(); i++)
			{
				res = map(res, cpS.get(i));
			}
            TableRowLinePtr result = ptr.setCellLines(res);
			return result;
		}
		
		
		/// <summary>
		/// A cell that lies wholly inside the cut adds nothing. Example with ixCB 2 and ixCE 4: a
		/// cell at column 1 stays at 1, one at column 6 moves to 3, and one at column 3 with
		/// colspan 3 ends at 5 and is placed at map(5) = 2.
		/// </summary>
		private CellLinePtrs map(CellLinePtrs res, CellLinePtr line)
		{
			int colBeg = line.getCol();
			if (isBefore(colBeg))
			{
				res = res.add(line.setKind(NONE));
			}
			else if (isWholeAfter(colBeg))
			{
				res = res.add(line.setCol(map(colBeg)).setKind(NONE));
			}
			else
			{
                int colEnd = colBeg + getColspan(line) - 1;
				if (isAfter(colEnd))
				{
					res = res.add(line.setCol(map(ixCE + 1)).setKind(NONE));
				}
			}
            CellLinePtrs result = res;
			return result;
		}
		
		
		/// <summary>
		/// Reads the colspan of the cell this pointer names, using its old row and column in table.
		/// </summary>
		private int getColspan(CellLinePtr line)
		{
            int result = TableCellHelper.asCell(table.getRows().get(line.getRow()).getCells().get(line.getCol())).getColspan();
			return result;
		}
		

		private int map(int col)
		{
            // Subtracts the cut width; with ixCB 2 and ixCE 4 the width is 3, so column 6 becomes
            // 3.
            int result = col - (ixCE + 1 - ixCB);
			return result;
		}
		
		private bool isAfter(int colEnd)
		{
            bool result = colEnd > ixCE;
			return result;
		}
		
		
		private bool isBefore(int colBeg)
		{
            bool result = colBeg < ixCB;
			return result;
		}
		
		
		
		private bool isWholeBefore(int colEnd)
		{
            bool result = colEnd < ixCB;
			return result;
		}
		
		
		private bool isWholeAfter(int colBeg)
		{
            bool result = colBeg > ixCE;
			return result;
		}

        /// <summary>
        /// A caret whose prefix has no edge into this table is returned as is. For a table edge,
        /// MapperTableColsCutHelper supplies the moved edge. If isCellSelected is true, the suffix
        /// is reset to the start of the content of the cell at the edge's old row and column. The
        /// prefix is then this mapper's context with the moved edge added.
        /// </summary>
        public virtual RSCaret map(RSCaret caret)
        {
            RSReportContPtr context = caret.getPrefix();
            RSContentElemPtr pos = RSContentElemPtr.create(this.context, this.pos);
            RSContentEdge edge = ContextHelper.tryGetEdge(context, pos);
            RSCaret result;
            if (edge == null)
            {
                result = caret;
            }
            else
            {
                RSContentElemEdge elemEdge = edge.getElemEdge();
                if (elemEdge.isTable())
                {
                    RSTableEdge te = elemEdge.asTable();
                    RSTableEdge edge2 = MapperTableColsCutHelper.map(te, table, ixCB, ixCE, true);
                    if (MapperTableColsCutHelper.isCellSelected(te, table, ixCB, ixCE, true))
                    {
                        RSContent content = getEdgeContent(te);
                        caret = caret.setSufix(CaretHelper.createSuffixAtBeginOfContent(content));
                    }
                    caret = caret.setPrefix(ContextHelper.addEdge(this.context, edge.setElemEdge(RSContentElemEdge.createTable(edge2))));
                    result = caret;
                }
                else if (elemEdge.isGrid())
                {
                    throw ManipErrors.internalError();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        private RSContent getEdgeContent(RSTableEdge te)
        {
            RSContent result = TableCellHelper.asCell(table.getRows().get(te.getRow())
                            .getCells().get(te.getCol())).getCell().getContent();
            return result;
        }
	}
}
