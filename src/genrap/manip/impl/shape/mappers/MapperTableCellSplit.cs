/*
 * Remaps line pointers and carets of the table at index pos in context after the cell at row ixRB,
 * column ixCB is split. tryMap hands each line pointer to MappingWalker with a ToplevelMapper,
 * which calls back into mapToplevel. Only a table line at pos is rewritten, and
 * MapperTableCellSplitHelper remaps its row and every cell line in it. Carets go through
 * map(RSCaret), which rewrites the table edge in the caret prefix with the same helper. Both paths
 * read the rowspan and colspan of the cell at (ixRB, ixCB) from the table given at construction,
 * so that table must hold such a cell.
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
	/// <summary>Mapper metody SplitTableCells</summary>
	public class MapperTableCellSplit : AllMapper
	{
		private static readonly CellLinePtrKind NONE = CellLinePtrKind.createBegin();
		
		/// <summary>
		/// Note the argument order: the column index ixCB comes before the row index ixRB. rows and
		/// cols are stored as rowNums and colNums and passed unchanged to every helper call.
		/// </summary>
		public MapperTableCellSplit(RSReportContPtr context, int pos, int ixCB, int ixRB, int rows, int cols, RSTable table)
		{
			this.context = context;
			this.pos = pos;
			this.ixRB = ixRB;
			this.ixCB = ixCB;
			this.rowNums = rows;
			this.colNums = cols;
			this.table = table;
		}
		
		private RSReportContPtr context;
		private int pos;
		private int ixRB;
		private int ixCB;
		private int rowNums;
		private int colNums;
		private RSTable table;
		
		/// <summary>
		/// The walker reaches mapToplevel through the nested ToplevelMapper, and its result is
		/// returned as is.
		/// </summary>
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private RSLinePtr mapToplevel(RSLinePtr pBr)
		{
			RSLinePtr newLineOpt;
			// Lines for any other element of the context pass through unchanged, because only the
			// element at pos is the table being split.
			if (pBr.getPos() != pos)
				newLineOpt = pBr;
			else
			{
				LineType line = pBr.getLine();
				if (line.isBeforeElem())
				{
					// lokalizacja w ramach tabeli wyznaczana jest w skutek
					// ewentualnego rozejścia się jej prefiksu z prefiksem
					// schematu
					newLineOpt = pBr;
				}
				else
				{
					// A grid or paragraph line at the table's position means the line and the
					// element disagree, so it is reported instead of mapped.
					if (line.isGridLine() || line.isPar())
					{
						// zgodnie z założeniami e-manipulacje BLOCK powinny skutkować
						// schematami o ramkach
						throw ManipErrors.internalError();
					}
					else
					{
						if (line.isTableLine())
						{
							TableRowLinePtr tableLineOpt = map(line.asTableLine());
							newLineOpt = pBr.setLine(LineType.createTableLine(tableLineOpt));
						}
						else
						{
							// możliwości musiałyby zostać rozszerzone wraz z modyfikacją
							// składni BNF
							throw ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			
			return newLineOpt;
		}
		
		private TableRowLinePtr map(TableRowLinePtr ptr)
		{
			MapperTableCellSplit m = this;
			CellLinePtrs cellLines = ptr.getCellLines();
			// Spans are read once, before the loop, so every cell line in this row is remapped
			// against the same rowSpan and colSpan.
			RSTableCell mainCell = m.getCell(ixRB, ixCB);
			int rowSpan = mainCell.getRowspan();
			int colSpan = mainCell.getColspan();
			CellLinePtrs result = CellLinePtrs.EMPTY;
			int row = ptr.getRow();
			// The row index of the line itself is remapped first, and mapLine below receives this
			// remapped value rather than the original row.
			row = MapperTableCellSplitHelper.map(row, ixRB, rowSpan, this.rowNums);
			for (int i = 0; i < cellLines.size(); i++)
			{
				CellLinePtr cellLine = cellLines.get(i);
				int col = cellLine.getCol();
				int r = cellLine.getRow();
				// Every other cell line is remapped one for one. The split cell's own line is
				// replaced by the sequence mapLine builds, so the result can hold more entries
				// than the input.
				if (col != ixCB || r != ixRB)
					result = result.add(MapperTableCellSplitHelper.map(cellLine, ixRB, ixCB, rowSpan, colSpan, this.rowNums, this.colNums));
				else
				{
					CellLinePtrs cl = MapperTableCellSplitHelper.mapLine(row, ixRB, ixCB, rowSpan, colSpan, this.rowNums, this.colNums);
					result = result.concat(cl);
				}
			}
			return TableRowLinePtr.create(row, result);
		}
		
		public virtual RSCaret map(RSCaret caret)
		{
			MapperTableCellSplit m = this;
			RSReportContPtr prefix = caret.getPrefix();
			RSContentElemPtr elemPtr = RSContentElemPtr.create(context, pos);
			RSContentEdge contEdgeOpt = ContextHelper.tryGetEdge(prefix, elemPtr);
			if (contEdgeOpt == null)
				return caret;
			RSContentElemEdge contentElemEdge = contEdgeOpt.getElemEdge();
			RSCaret newCaret;
			if (contentElemEdge.isTable())
			{
				RSTableEdge te = contentElemEdge.asTable();
				// Spans here come from the split cell, and are passed to the helper with the
				// split origin.
				RSTableCell mainCell = m.getCell(ixRB, ixCB);
				int colSpan = mainCell.getColspan();
				int rowSpan = mainCell.getRowspan();
				te = MapperTableCellSplitHelper.map(te, ixRB, ixCB, rowSpan, colSpan, this.rowNums, this.colNums);
				// The new prefix is built from context and the rewritten edge, not from the old
				// prefix. The caret suffix is kept.
				caret = caret.setPrefix(ContextHelper.addEdge(context, contEdgeOpt.setElemEdge(RSContentElemEdge.createTable(te))));
				newCaret = caret;
			}
			else
			{
				// An edge that is not a table is either a grid, an internal error, or any other
				// kind, an inconsistent schema. No caret is returned in either case.
				if (contentElemEdge.isGrid())
					throw ManipErrors.internalError();
				else
					throw ManipErrors.inconsistentSchema();
			}
			return newCaret;
		}
		
		private RSTableCell getCell(int row, int col)
		{
			// Rows and then cells are indexed directly by position, so row and col must lie within
			// the table. asCell turns the stored entry into an RSTableCell.
			return TableCellHelper.asCell(this.table.getRows().get(row).getCells().get(col));
		}

		/// <summary>
		/// Adapter that lets MappingWalker call the private mapToplevel of its owner.
		/// </summary>
		public class ToplevelMapper : PBreakToplevelMapper
		{
			private MapperTableCellSplit owner;
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return owner.mapToplevel(pbreak);
			}
			public ToplevelMapper(MapperTableCellSplit a)
			{
				owner = a;
			}
		}
	}
}
