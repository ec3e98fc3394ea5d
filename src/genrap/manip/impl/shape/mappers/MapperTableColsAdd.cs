/*
 * Remaps line pointers and carets of the table at index pos in context after colCount new columns
 * are inserted next to column ixCB: before it, or after it when isInsertedAfter is set. tryMap
 * hands each line pointer to MappingWalker with a ToplevelMapper that calls mapToplevel. Only the
 * table line at pos changes: its cell line columns are shifted and one line is added or marked for
 * the first inserted column. map(RSCaret) shifts a caret's table column by the same rule and
 * replaces the last edge of its prefix. The column count of the table passed in decides whether
 * the insertion falls at the table's right end.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.shape.mappers
{
	/// <summary>Mapper metody TableColsAdd</summary>
	public class MapperTableColsAdd : AllMapper
	{
		private int pos;
		private int ixCB;
		private int colCount;
		private RSReportContPtr context;
		private bool isInsertedAfter;
		/// <summary>
		/// Kind from createBegin(), given to the cell line that marks the first inserted column.
		/// </summary>
		private static readonly CellLinePtrKind NONE = CellLinePtrKind.createBegin();
		
		public MapperTableColsAdd(RSReportContPtr context, int pos, int ixCB, int colCount, bool isInsertedAfter, genrap.reportschema.document.RSTable table)
		{
			this.context = context;
			this.pos = pos;
			this.ixCB = ixCB;
			this.colCount = colCount;
			this.isInsertedAfter = isInsertedAfter;
			this.table = table;
		}
		
		private genrap.reportschema.document.RSTable table;
		
		public virtual RSCaret map(RSCaret caret)
		{
			RSReportContPtr prefix = caret.getPrefix();
			RSContentPtr prefixPtr = prefix.getPtr();
			RSContentElemPtr elemPtr = RSContentElemPtr.create(context, pos);
			RSContentEdge contEdge = ContextHelper.tryGetEdge(prefix, elemPtr);
			if (contEdge == null)
				return caret;
			RSContentElemEdge elemEdge = contEdge.getElemEdge();
			RSCaret newCaret;
			if (elemEdge.isTable())
			{
				int row = elemEdge.asTable().getRow();
				// A caret at or right of the first inserted column is shifted by the number of
				// inserted columns, as renum does for line pointers.
				int col = elemEdge.asTable().getCol();
				// Example: with ixCB=2, colCount=3 and isInsertedAfter true, the threshold is 3. A
				// caret in column 3 moves to column 6, and one in column 2 stays.
				if (col >= (isInsertedAfter ? ixCB + 1 : ixCB))
					col += colCount;
				RSTableEdge te = RSTableEdge.create(row, col);
				RSContentElemEdge ct = RSContentElemEdge.createTable(te);
				RSContentEdge thisTab = RSContentEdge.create(this.pos, ct);
				// The new edge, built with pos as its position, replaces the final entry of the
				// prefix pointer. The caret suffix is kept.
				RSContentPtr newPtr = prefixPtr.put(prefixPtr.size() - 1, thisTab);
				RSReportContPtr newPrefix = prefix.setPtr(newPtr);
				newCaret = caret.setPrefix(newPrefix);
			}
			else
			{
				if (elemEdge.isGrid())
					throw ManipErrors.internalError();
				else
					throw ManipErrors.inconsistentSchema();
			}
			return newCaret;
		}

		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private RSLinePtr mapToplevel(RSLinePtr pBr)
		{
			RSLinePtr newLineOpt;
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
							TableRowLinePtr tableLineOpt = addCols(line.asTableLine(), this.ixCB, this.colCount, this.isInsertedAfter);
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
		
		private TableRowLinePtr addCols(TableRowLinePtr ptr, int fstCol, int newColCount, bool isInsertedAfter)
		{
			// Insertion after ixCB starts the new columns one past it: ixCB=2 gives fstCol=3.
			if (isInsertedAfter)
				fstCol++;
			return ptr.setCellLines(this.addCols(ptr.getRow(), fstCol, ptr.getCellLines()));
		}
		
		private CellLinePtrs renum(CellLinePtrs ptrs, int fstCol, int colCount)
		{
			// The loop body is empty. Each step stores the renumbered entry back at i through put.
			for (int i = 0; i < ptrs.size(); ptrs = ptrs.put(i, renum(ptrs.get(i), fstCol, colCount)), i++)
			{
			}
			return ptrs;
		}
		
		private CellLinePtr renum(CellLinePtr ptr, int fstCol, int colCount)
		{
			int col = ptr.getCol();
			// Columns at or past fstCol move right by colCount. With fstCol=3 and colCount=2,
			// columns 3 and 4 become 5 and 6, while column 2 stays.
			if (col >= fstCol)
				col += colCount;
			return ptr.setCol(col);
		}
		
		private CellLinePtrs addCols(int row, int fstCol, CellLinePtrs oldCellLines)
		{
			// Renumbering is done first, but the search below runs on oldCellLines, so ix and tmp
			// refer to columns before the shift. Position ix is the same in both lists.
			CellLinePtrs tmpRes = this.renum(oldCellLines, fstCol, this.colCount);
			CellLinePtrs newCellLines;
			// When fstCol equals the table's column count, the columns are added at the right end,
			// and a new line at fstCol is appended last.
			if (fstCol == table.getCols().size())
				newCellLines = tmpRes.add(CellLinePtr.create(row, fstCol, NONE));
			else
			{
				int ix = findCol(oldCellLines, fstCol);
				CellLinePtr tmp = oldCellLines.get(ix);
				// If a line starts exactly at fstCol, the new line is inserted before it.
				// Otherwise fstCol falls inside a line that starts further left; its column is
				// below fstCol and so was not shifted, and that entry in tmpRes is replaced by it
				// with kind NONE.
				if (tmp.getCol() == fstCol)
					newCellLines = tmpRes.insert(ix, CellLinePtr.create(row, fstCol, NONE));
				else
					newCellLines = tmpRes.put(ix, tmp.setKind(NONE));
			}
			return newCellLines;
		}
		
		private static int findCol(CellLinePtrs cellPtrs, int col)
		{
			// Finds the index of the line with the largest column not above col. Columns 0, 2, 5
			// with col=4 give index 1. If every column exceeds col, res stays -1 and checkData
			// receives false.
			int maxSmallestNearest = -1;
			int res = -1;
			for (int i = 0; i < cellPtrs.size(); i++)
			{
				int cel = cellPtrs.get(i).getCol();
				if (cel <= col && cel > maxSmallestNearest)
				{
					// jezeli wartosc "cel" jest mniejsza badz rowna szukanej kolumnie oraz
					// jest wieksza niz dotychczas najmniejsza wartosc
					
					maxSmallestNearest = cel;
					res = i;
				}
			}
			ManipErrors.checkData(res >= 0);
			int tmp_2 = res;
			return tmp_2;
		}

		/// <summary>
		/// Adapter that lets MappingWalker call the private mapToplevel of its owner.
		/// </summary>
		public class ToplevelMapper : PBreakToplevelMapper
		{
			private MapperTableColsAdd owner;
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return owner.mapToplevel(pbreak);
			}
			public ToplevelMapper(MapperTableColsAdd a)
			{
				owner = a;
			}
		}
	}
}
