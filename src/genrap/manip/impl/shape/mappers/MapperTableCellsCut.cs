/*
 * Remaps line pointers and carets of the table at index pos in context after the cells in the
 * rectangle from row ixRB, column ixCB to row ixRE, column ixCE have their content cut. tryMap
 * runs MappingWalker with a ToplevelMapper that calls back into mapToplevel, which rewrites only
 * the table line at pos. There, updateCols gives each inside cell line in the rectangle the kind
 * held in NONE. A caret whose table edge lies in the rectangle gets an empty-content suffix. Row
 * and column indices are never changed.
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
	/// <summary>Metoda mapująca komórki tabeli</summary>
	public class MapperTableCellsCut : AllMapper
	{
		/// <summary>
		/// Kind created by createBegin(). setNone writes it over inside cell lines, so after the
		/// cut those lines carry the same kind as a begin line.
		/// </summary>
		private static readonly CellLinePtrKind NONE = CellLinePtrKind.createBegin();
		
		private readonly int ixCB;
		private readonly int ixRB;
		private readonly int ixCE;
		private readonly int ixRE;
		
		private readonly RSReportContPtr context;
		private readonly int pos;
		
		/// <summary>
		/// Both corners are passed column first: ixCB, ixRB, then ixCE, ixRE.
		/// </summary>
		public MapperTableCellsCut(RSReportContPtr context, int pos, int ixCB, int ixRB, int ixCE, int ixRE)
		{
			this.ixCB = ixCB;
			this.ixRB = ixRB;
			this.ixCE = ixCE;
			this.ixRE = ixRE;
			
			this.context = context;
			this.pos = pos;
		}
		
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private RSLinePtr mapToplevel(RSLinePtr pBr)
		{
			RSLinePtr newLineOpt;
			// Pointers at other positions of the context are returned as they are.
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
							TableRowLinePtr tableLineOpt = updateCols(line.asTableLine());
							newLineOpt = pBr.setLine(LineType.createTableLine(tableLineOpt));
						}
						else
						{
							// możliwości musiałyby zostać rozszerzone wraz z
							// modyfikacją składni BNF
							throw ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			
			return newLineOpt;
		}
		
		private TableRowLinePtr updateCols(TableRowLinePtr ptr)
		{
			CellLinePtrs cellLines = ptr.getCellLines();
			// put replaces the entry at i, so the count and the loop index stay valid. The column
			// and row of each entry are left alone.
			int i = 0; for (; i < cellLines.size(); i++)
			{
				CellLinePtr cellLine = cellLines.get(i);
				int col = cellLine.getCol();
				int row = cellLine.getRow();
				// Both bounds are inclusive. With ixCB=1, ixCE=2 and ixRB=ixRE=0, only the lines
				// at row 0, columns 1 and 2 are changed.
				if ((col >= ixCB && col <= ixCE) && (row >= ixRB && row <= ixRE))
					cellLines = cellLines.put(i, setNone(cellLine));
			}
			return ptr.setCellLines(cellLines);
		}
		
		/// <summary>
		/// Begin lines are returned unchanged and inside lines get the NONE kind. Any other kind
		/// throws through Err.errM, which is given the offending kind.
		/// </summary>
		private static CellLinePtr setNone(CellLinePtr cellLine)
		{
			CellLinePtrKind kind = cellLine.getKind();
			CellLinePtr newCellLine;
			if (kind.isBegin())
				newCellLine = cellLine;
			else if (kind.isInside())
				newCellLine = cellLine.setKind(NONE);
			else
			{
				throw Err.errM(kind);
			}
			
			return newCellLine;
		}
		
		public virtual RSCaret map(RSCaret caret)
		{
			RSReportContPtr prefix = caret.getPrefix();
			RSContentElemPtr elemPtr = RSContentElemPtr.create(context, pos);
			RSContentEdge contEdge = ContextHelper.tryGetEdge(prefix, elemPtr);
			if (contEdge == null)
				return caret;
			RSContentElemEdge elemEdge = contEdge.getElemEdge();
			RSCaret newCaret;
			if (elemEdge.isTable())
			{
				// gdy zarówno schemat jak i caret wskazuje obiekt typu table
				RSTableEdge te = elemEdge.asTable();
				// This is the same inclusive rectangle test as in updateCols, applied to the
				// caret's table edge. A caret outside the rectangle keeps both its prefix and its
				// suffix.
				if ((ixCB <= te.getCol() && te.getCol() <= ixCE) && (ixRB <= te.getRow() && te.getRow() <= ixRE))
				{
					// caret jest ustawiony w komurce tabeli przeznaczonej do
					// wymazania, dlatego zawartość caret musi zostać ustawiona na
					// pustą
					prefix = context;
					// The prefix is rebuilt from context plus the existing edge, so the caret
					// stays on the same table cell.
					prefix = ContextHelper.addEdge(prefix, contEdge);
					caret = caret.setSufix(RSCaretPtr.createEmptyContent(true));
					caret = caret.setPrefix(prefix);
				}
				
				newCaret = caret;
			}
			else
			{
				// A grid edge is an internal error, and any other non-table edge means an
				// inconsistent schema.
				if (elemEdge.isGrid())
					throw ManipErrors.internalError();
				else
					throw ManipErrors.inconsistentSchema();
			}
			return newCaret;
		}

		public class ToplevelMapper : PBreakToplevelMapper
		{
			private MapperTableCellsCut owner;
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return owner.mapToplevel(pbreak);
			}
			public ToplevelMapper(MapperTableCellsCut a)
			{
				owner = a;
			}
		}
	}
}
