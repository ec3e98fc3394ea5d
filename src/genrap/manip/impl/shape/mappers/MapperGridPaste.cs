/*
 * Widens one grid element by empty columns and moves carets so they stay on the same cells. tryMap
 * hands each line pointer to MappingWalker with the context and a nested mapper, which calls back
 * into mapToplevel for the element at pos, and insertCols adds None options to an inside row's
 * column list. map shifts a caret's grid column edge by the same rule, and both paths read the
 * context, pos, col and newCols given at construction.
 */
namespace genrap.manip.impl.shape.mappers
{
	using genrap.manip.impl.shape.intf;

	using genrap.reportschema;
	using genrap.reportschema.selAndPtrs;
	using ocean.common;
	
	public class MapperGridPaste : genrap.manip.impl.shape.intf.AllMapper
	{
		private int pos;
		private int col;
		private int newCols;
		private RSReportContPtr context;
		
		public MapperGridPaste(RSReportContPtr context, int pos, int col, int newCols)
		{
			this.pos = pos;
			this.col = col;
			this.newCols = newCols;
			this.context = context;
		}
		
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			public ToplevelMapper(MapperGridPaste enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(MapperGridPaste enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MapperGridPaste enclosingInstance;
			public MapperGridPaste Enclosing_Instance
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
		
		private RSLinePtr mapToplevel(RSLinePtr pBr)
		{
			RSLinePtr retVal;
			// Lines of other elements, and the before-element line of this one, pass through
			// unchanged; only a grid element is expected at pos, so table and paragraph lines
			// raise an internal error.
			if (pBr.getPos() != pos)
				return pBr;
			
			LineType line = pBr.getLine();
			if (line.isBeforeElem())
				return pBr;
			
			if (line.isTableLine() || line.isPar())
				throw genrap.manip.impl.err.ManipErrors.internalError();
			
			if (line.isGridLine())
			{
				GridRowLinePtr newGridPtr = insertCols(line.asGridLine(), col, newCols);
				retVal = pBr.setLine(LineType.createGridLine(newGridPtr));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return retVal;
		}
		
		
		
		/// <summary>
		/// Inserts howMany None options one at a time at whereIx, whereIx+1 and so on: cols [a,b,c]
		/// with whereIx 1 and howMany 2 become [a,None,b,c] and then [a,None,None,b,c]. A
		/// before-row pointer has no columns and is returned as is; any other kind is an
		/// inconsistent schema.
		/// </summary>
		private static GridRowLinePtr insertCols(GridRowLinePtr ptr, int whereIx, int howMany)
		{
			GridRowLinePtr retVal;
			if (ptr.isInsideRow())
			{
				InsideRowPtr insideRow = ptr.asInsideRow();
				RSLinePtrOptions cols = insideRow.getCols();
				RSLinePtrOption newCol = RSLinePtrOption.createNone();
				for (int i = 0; i < howMany; i++)
				{
					cols = cols.insert(whereIx + i, newCol);
				}
				retVal = GridRowLinePtr.createInsideRow(insideRow.setCols(cols));
			}
			else if (ptr.isBeforeRow())
				retVal = ptr;
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			
			return retVal;
		}
		
		
		
		public virtual RSCaret map(RSCaret caret)
		{
			RSReportContPtr prefix = caret.getPrefix();
			
			RSContentElemPtr elemPtr = RSContentElemPtr.create(context, pos);
			RSContentEdge edge = genrap.manip.impl.helpers.ContextHelper.tryGetEdge(prefix, elemPtr);
			// A caret whose prefix does not lead through the element at pos is returned untouched.
			if (edge == null)
				return caret;
			
			RSContentElemEdge elemEdge = edge.getElemEdge();
			if (elemEdge.isGrid())
			{
				RSGridEdge gridEdge = elemEdge.asGrid();
				// A caret at column col or to its right moves right by newCols, so col 2 with
				// newCols 3 turns column 2 into 5 and column 4 into 7, while column 1 stays; the
				// prefix is then rebuilt from context and the shifted edge.
				if (gridEdge.getCol() >= col)
				{
					gridEdge = gridEdge.setCol(gridEdge.getCol() + newCols);
					caret = caret.setPrefix(genrap.manip.impl.helpers.ContextHelper.addEdge(context, edge.setElemEdge(RSContentElemEdge.createGrid(gridEdge))));
				}
				return caret;
			}
			else if (elemEdge.isTable())
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
	}
}
