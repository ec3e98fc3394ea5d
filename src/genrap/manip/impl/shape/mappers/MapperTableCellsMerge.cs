/*
 * Remaps line pointers and carets of the table at index pos in context after the cells from column
 * ixCB to ixCE and row ixRB to ixRE, bounds inclusive, are merged. tryMap goes through
 * MappingWalker and a ToplevelMapper into mapToplevel, which rewrites only the table line at pos.
 * In rows inside the range, the in-range cell lines are collapsed into a single line for the cell
 * at (ixRB, ixCB). Carets are remapped through MapperTableCellsMergeHelper. When a caret's edge
 * changes, it gets a suffix at the start of the target cell's content, which is read from the
 * table given at construction.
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
	/// <summary>Mapper metody TableCellsMerge</summary>
	public class MapperTableCellsMerge : AllMapper
	{
		private static readonly CellLinePtrKind NONE = CellLinePtrKind.createBegin();
		
		/// <summary>
		/// The corners arrive as ixCB, ixCE, ixRB, ixRE, an order that differs from the cut mapper.
		/// </summary>
		public MapperTableCellsMerge(RSReportContPtr context, int pos, int ixCB, int ixCE, int ixRB, int ixRE, RSTable table)
		{
			this.context = context;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.ixRB = ixRB;
			this.ixRE = ixRE;
			this.table = table;
		}
		
		private RSReportContPtr context;
		private int pos;
		private int ixCB;
		private int ixCE;
		private int ixRB;
		private int ixRE;
		private RSTable table;
		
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
			TableRowLinePtr newPtr;
			// Rows outside ixRB..ixRE are kept as they are. Rows inside the range are rebuilt by
			// the CellLinePtrs overload.
			if (ptr.getRow() < ixRB || ptr.getRow() > ixRE)
				newPtr = ptr;
			else
			{
				newPtr = ptr.setCellLines(this.map(ptr.getCellLines()));
			}
			return newPtr;
		}
		
		private CellLinePtrs map(CellLinePtrs cellLines)
		{
			// first records whether the merged cell's line has already been emitted for this row.
			bool first = false;
			CellLinePtrs result = CellLinePtrs.EMPTY;
			int i = 0; for (; i < cellLines.size(); i++)
			{
				CellLinePtr cellLineOpt = cellLines.get(i);
				int col = cellLineOpt.getCol();
				// Lines left or right of the range are copied, the first in-range line becomes a
				// line at (ixRB, ixCB) with kind NONE, and later in-range lines are dropped. With
				// columns 0..3 and ixCB=1, ixCE=2, the result holds lines for column 0, for (ixRB,
				// 1) and for column 3, even on rows below ixRB.
				if (col < ixCB || col > ixCE)
					// komorka poza zakresem mergowania list cell
					result = result.add(cellLineOpt);
				else if (!first)
				{
					result = result.add(CellLinePtr.create(ixRB, ixCB, NONE));
					first = true;
				}
			}
			
			return result;
		}
		
		public virtual RSCaret map(RSCaret caret)
		{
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
				// When the helper reports no change for this edge, the caret is returned
				// untouched, suffix included.
				if (!MapperTableCellsMergeHelper.contentChanged(te, ixCB, ixCE, ixRB, ixRE))
					newCaret = caret;
				else
				{
					te = MapperTableCellsMergeHelper.map(te, ixCB, ixCE, ixRB, ixRE);
					// The content is taken from the mapped edge's row and column in the table
					// given at construction, and the new suffix points at its start.
					RSContent edgeContent = this.getEdgeContent(te);
					caret = caret.setSufix(CaretHelper.createSuffixAtBeginOfContent(edgeContent));
					caret = caret.setPrefix(ContextHelper.addEdge(context, contEdgeOpt.setElemEdge(RSContentElemEdge.createTable(te))));
					newCaret = caret;
				}
			}
			else
			{
				if (contentElemEdge.isGrid())
					throw ManipErrors.internalError();
				else
					throw ManipErrors.inconsistentSchema();
			}
			return newCaret;
		}
		
		private RSContent getEdgeContent(RSTableEdge te)
		{
			// The table is indexed directly by the edge's row and column. asCell unwraps the
			// entry, and getCell().getContent() yields the cell's content.
			return TableCellHelper.asCell(this.table.getRows().get(te.getRow()).getCells().get(te.getCol())).getCell().getContent();
		}

		public class ToplevelMapper : PBreakToplevelMapper
		{
			private MapperTableCellsMerge owner;
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return owner.mapToplevel(pbreak);
			}
			public ToplevelMapper(MapperTableCellsMerge a)
			{
				owner = a;
			}
		}
	}
}
