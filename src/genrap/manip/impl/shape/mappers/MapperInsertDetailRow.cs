/*
 * Remaps lines and carets when the contents of a row in the grid at pos inside context are wrapped
 * in a table. Every column of an inside row is folded into one table row, which is held in a
 * single column. tryMap walks lines through MappingWalker to mapToplevel, mapLine and
 * mapInsideRow. map rebuilds a caret prefix that passes through the grid so that it goes through a
 * table edge for the caret's old column instead.
 */
namespace genrap.manip.impl.shape.mappers
{
	using genrap.manip.impl.shape.intf;

	using genrap.reportschema;
	using genrap.reportschema.selAndPtrs;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	using Err = ocean.common.Err;
	
	public class MapperInsertDetailRow : genrap.manip.impl.shape.intf.AllMapper
	{
		
		private RSReportContPtr context;
		private int pos;
		
		public MapperInsertDetailRow(RSReportContPtr context, int pos)
		{
			this.context = context;
			this.pos = pos;
		}
		
		
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			public ToplevelMapper(MapperInsertDetailRow enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(MapperInsertDetailRow enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MapperInsertDetailRow enclosingInstance;
			public MapperInsertDetailRow Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return Enclosing_Instance.mapToplevel(pbreak);
			}
		}
		
		
		private RSLinePtr mapToplevel(RSLinePtr pbreak)
		{
			LineType line = pbreak.getLine();
			
			RSLinePtr retVal;
			// Only a line of the grid at pos is remapped; lines of other elements stay as they are.
			if (pbreak.getPos() != pos)
				retVal = pbreak;
			else if (line.isGridLine())
				retVal = pbreak.setLine(LineType.createGridLine(mapLine(line.asGridLine())));
			else if (line.isTableLine() || line.isPar())
				throw genrap.manip.impl.err.ManipErrors.internalError();
			else if (line.isBeforeElem())
				retVal = pbreak;
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			return retVal;	
		}

		/// <summary>
		/// Only an inside-row pointer carries columns to fold; a before-row pointer is kept, and
		/// any other kind is reported through Err.errM.
		/// </summary>
		private GridRowLinePtr mapLine(GridRowLinePtr ptr)
		{
			GridRowLinePtr retVal;
			if (ptr.isInsideRow())
			{
				retVal = GridRowLinePtr.createInsideRow(mapInsideRow(ptr.asInsideRow()));
			}
			else if (ptr.isBeforeRow())
				retVal = ptr;
			else
				throw Err.errM(ptr);
			return retVal;
		}

		/// <summary>
		/// Each column option becomes a cell built with 0 and its column index i, keeping its
		/// option. For example, cols [None, L, None] give three cells, and because L is a line the
		/// result is one column holding a table line at position 0. If every option is None, the
		/// single column is None instead of a table line.
		/// </summary>
		private InsideRowPtr mapInsideRow(InsideRowPtr ptr)
		{
			RSLinePtrOptions cols = ptr.getCols();
			CellLinePtrs newElems = CellLinePtrs.EMPTY;
            bool allIsNone = true;
			for (int i = 0; i < cols.size(); i++)
			{
				RSLinePtrOption orUnit = cols.get(i);
				if (orUnit.isLine())
				{
                    allIsNone = false;
				}
				else if (!orUnit.isNone())
				{
					throw Err.errM(orUnit);
				}
				newElems = newElems.add(CellLinePtr.create(0, i, CellLinePtrKind.createInside(orUnit)));
			}

            RSLinePtrOption newCellOpt;
			if (allIsNone)
            {
                newCellOpt = RSLinePtrOption.createNone();
			}
            else
            {
                RSLinePtr tblPtr = RSLinePtr.create(0, LineType.createTableLine(TableRowLinePtr.create(0, newElems)));
                newCellOpt = RSLinePtrOption.createLine(tblPtr);
			}
			
            InsideRowPtr retVal = ptr.setCols(RSLinePtrOptions.EMPTY.add(newCellOpt));

            return retVal;

		}
		
		
		public virtual RSCaret map(RSCaret caret)
		{
			RSReportContPtr prefix = caret.getPrefix();
			RSContentEdge edge = ContextHelper.tryGetEdge(prefix, context);
			if (edge == null || edge.getPos() != pos)
				return caret;
			
			// The edges below the grid are kept, and the column the caret was in becomes the
			// column of a new table edge appended to context.
			RSContentPtr wholeCaretElemPtr = getInsidePrefix(prefix.getPtr(), context.getPtr().size());
			int col = getCol(edge);
			RSReportContPtr tablePrefix = context.setPtr(context.getPtr().add(RSContentEdge.create(0, RSContentElemEdge.mkTable(0, col))));
			return caret.setPrefix(ContextHelper.concatEdges(tablePrefix, wholeCaretElemPtr));
		}

		private int getCol(RSContentEdge edge)
		{
			RSContentElemEdge el = edge.getElemEdge();
			if (el.isTable()) throw genrap.manip.impl.err.ManipErrors.internalError();
			if (el.isGrid()) return el.asGrid().getCol();
			throw Err.errM(el);
		}

		/// <summary>
		/// Removes the first i+1 edges, which are the context's edges plus the grid edge: with i 2
		/// and a five-edge pointer, the last two edges remain.
		/// </summary>
		private RSContentPtr getInsidePrefix(RSContentPtr ptr, int i)
		{
			for (int x = 0; x <= i; x++)
			{
				ptr = ptr.remove(0);
			}
			
			return ptr;
		}
	}
}
