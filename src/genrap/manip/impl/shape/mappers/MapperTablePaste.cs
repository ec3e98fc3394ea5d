/*
 * Adjusts line and caret pointers for a paste into one table, the element at position pos within
 * context. MappingWalker passes each top-level line pointer through EToplevel2 to mapToplevel, and
 * a table line at pos is rebuilt from scratch by mkBeforeRow, which lists the cell each column of
 * the row belongs to. Caret edges into the table are moved in one of two ways, chosen by cross. A
 * line paste shifts edges at or after ixCB right by the pasted width. A cross paste changes only
 * edges inside the pasted rectangle and moves their suffix to the start of the cell content.
 * MapperTablePasteHelper then adjusts each moved edge against table.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.shape.mappers
{
	public class MapperTablePaste : AllMapper
	{
        /// <summary>
        /// Pasted block bounds, all inclusive: columns ixCB to ixCE and rows ixRB to ixRE; the row
        /// bounds are read only by the cross caret mapping.
        /// </summary>
        private readonly int pos;
        private readonly int ixCB;
        private readonly int ixCE;
        private readonly int ixRB;
        private readonly int ixRE;
        private readonly RSReportContPtr context;

        /// <summary>
        /// true when the selected entities are overlappend acros the table
        /// </summary>
        private readonly bool cross;
        /// <summary>
        /// Table that cells, spans and content are read from, indexed by the rows and columns the
        /// mapped pointers name.
        /// </summary>
        private readonly RSTable table;
        public MapperTablePaste(RSReportContPtr context, int pos, int ixCB, int ixCE, int ixRB, int ixRE, bool cross, RSTable table)
		{
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
            this.context = context;
            this.ixRB = ixRB;
            this.ixRE = ixRE;
			this.cross = cross;
			this.table = table;
		}
		
		
        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
            RSLinePtr res = MappingWalker.map(pBrOrNull, context, new EToplevel2(this));
			return res;
		}

        public class EToplevel2:PBreakToplevelMapper
		{
			private MapperTablePaste outer;

			public EToplevel2(MapperTablePaste enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(MapperTablePaste enclosingInstance)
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
                // Pointers before the element pass unchanged; grid or paragraph lines at this
                // position are an internal error, other non-table lines an inconsistent schema.
                LineType line = pBr.getLine();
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
		/// The old cell list is discarded; only the row index is kept and the cells are listed
		/// afresh from table.
		/// </summary>
		private TableRowLinePtr map(TableRowLinePtr ptr)
		{
            TableRowLinePtr result = mkBeforeRow(table, ptr.getRow());
			return result;
		}
		
		/// <summary>
		/// Walks the row's columns left to right, adding one pointer per cell start and using
		/// colspan as a countdown so that columns covered by a spanning cell are skipped. For a
		/// column whose cell is covered, it climbs upward to the row holding the cell that spans
		/// into it.
		/// </summary>
		public static TableRowLinePtr mkBeforeRow(RSTable table, int row)
		{
            int colspan = 0;
            RSTableCells rowCells = table.getRows().get(row).getCells();
            CellLinePtrs cellLines = CellLinePtrs.EMPTY;
			for (int col = 0; col < rowCells.size(); col++)
			{
				if (colspan == 0)
				{
                    int r;
					// Stops at the nearest row at or above row whose cell in this column is not
					// covered, which is where a vertically spanning cell begins.
					for (r = row; r >= 0; r--)
					{
						if (!table.getRows().get(r).getCells().get(col).eq(RSTableCellOption.createCovered()))
						{
							break;
						}
					}

                    RSTableCellOption cell = table.getRows().get(r).getCells().get(col);
					if (cell.isTableCell())
					{
                        // A cell that starts in a row above gets an inside kind with no line, and
                        // a cell starting in this row gets the begin kind. Example: if row 1 has a
                        // two-wide cell at column 0 and column 2 is covered by a cell from row 0,
                        // the pointers are (1, 0, begin) and (0, 2, inside).
                        CellLinePtrKind kind = (row != r)?CellLinePtrKind.createInside(RSLinePtrOption.createNone()):CellLinePtrKind.createBegin();
						cellLines = cellLines.add(CellLinePtr.create(r, col, kind));
						colspan = cell.asTableCell().getColspan();
					}
					else if (cell.isCovered())
					{
						throw Err.err(); //bug
					}
					else
					{
						throw Err.errM(cell);
					}
				}
				// Counts down the current cell's span; it reaches zero at the first column after
				// the span, where the next cell is looked up.
				colspan -= 1;
			}
            TableRowLinePtr result = TableRowLinePtr.create(row, cellLines);
			return result;
		}
        /// <summary>
        /// Carets without an edge into this table are returned unchanged; otherwise cross picks the
        /// rectangle or the column-shift mapping.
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
                if (cross)
                {
                    caret = mapCaretCross(caret, edge);
                }
                else
                {
                    caret = mapCaretLine(caret, edge);
                }
                result = caret;
            }
            return result;
        }

        /// <summary>
        /// Edges left of ixCB are untouched, and rows are never changed here. An edge at or after
        /// ixCB moves right by ixCE - ixCB + 1; with ixCB 2 and ixCE 3, column 2 becomes 4 and
        /// column 5 becomes 7, before MapperTablePasteHelper adjusts it against table.
        /// </summary>
        private RSCaret mapCaretLine(RSCaret caret, RSContentEdge ce)
        {
            RSContentElemEdge elemEdge = ce.getElemEdge();
            RSCaret result;
            if (elemEdge.isTable())
            {
                RSTableEdge te = elemEdge.asTable();
                int teCol = te.getCol();
                if (teCol >= ixCB)
                {
                    te = te.setCol(teCol + ixCE - ixCB + 1);
                    te = MapperTablePasteHelper.map(te, table);
                    // The new edge is keyed by pos, and the caret's prefix becomes this mapper's
                    // context with that edge added.
                    ce = RSContentEdge.create(pos, RSContentElemEdge.createTable(te));
                    caret = caret.setPrefix(ContextHelper.addEdge(context, ce));
                }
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
            return result;
        }

        /// <summary>
        /// Only an edge whose row lies in ixRB to ixRE and whose column lies in ixCB to ixCE is
        /// changed. MapperTablePasteHelper maps it, the suffix moves to the start of the mapped
        /// cell's content, and the prefix is rebuilt as in the line case. Edges outside the
        /// rectangle leave the caret unchanged.
        /// </summary>
        private RSCaret mapCaretCross(RSCaret caret, RSContentEdge ce)
        {
            RSContentElemEdge elemEdge = ce.getElemEdge();
            RSCaret result;
            if (elemEdge.isTable())
            {
                RSTableEdge te = elemEdge.asTable();
                int teRow = te.getRow();
                int teCol = te.getCol();
                if (teRow >= ixRB && teRow <= ixRE && teCol >= ixCB && teCol <= ixCE)
                {
                    te = MapperTablePasteHelper.map(te, table);
                    ce = RSContentEdge.create(pos, RSContentElemEdge.createTable(te));
                    RSContent content = getEdgeContent(te);
                    caret = caret.setSufix(CaretHelper.createSuffixAtBeginOfContent(content));
                    caret = caret.setPrefix(ContextHelper.addEdge(context, ce));
                }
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
            return result;
        }

        /// <summary>
        /// Content of the cell at the edge's row and column in table, used to place the caret
        /// suffix.
        /// </summary>
        private RSContent getEdgeContent(RSTableEdge te)
        {
            RSContent result = TableCellHelper.asCell(table.getRows().get(te.getRow())
                       .getCells().get(te.getCol())).getCell().getContent();
            return result;
        }
	}
}
