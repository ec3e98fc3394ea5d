/*
 * Keeps line pointers and carets valid after colCount empty columns are inserted into the grid at
 * position pos of context. tryMap passes each pointer to MappingWalker with a nested
 * ToplevelMapper, which calls back into mapToplevel. Only pointers at pos that sit inside a grid
 * row are changed: addCols inserts empty column options into them. map shifts a caret whose grid
 * edge lies at or right of the insertion point. Both addCols and map derive the insertion index
 * from ixCB and isInsertedAfter in the same way, so pointers and carets stay in step.
 */
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

using ocean.common;

namespace genrap.manip.impl.shape.mappers
{
	public class  MapperGridColsAdd : AllMapper
	{
		/// <summary>
		/// Adapter that lets MappingWalker reach the private mapToplevel of the owning mapper.
		/// </summary>
		public class  ToplevelMapper : PBreakToplevelMapper
		{
			
			private genrap.manip.impl.shape.mappers.MapperGridColsAdd parent;
			public ToplevelMapper(genrap.manip.impl.shape.mappers.MapperGridColsAdd parent) : base()
			{
				this.parent = parent;
			}
			public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pbreak)
			{
				return this.parent.mapToplevel(pbreak);
			}
		} //class ToplevelMapper
		
		private int pos;
		private int ixCB;
		private int colCount;
		private genrap.reportschema.selAndPtrs.RSReportContPtr context;
		/// <summary>
		/// When true the new columns go after column ixCB, otherwise before it.
		/// </summary>
		private bool isInsertedAfter;
		public  MapperGridColsAdd(genrap.reportschema.selAndPtrs.RSReportContPtr context, int pos, int ixCB, int colCount, bool isInsertedAfter)
		{
			this.context = context;
			this.pos = pos;
			this.ixCB = ixCB;
			this.colCount = colCount;
			this.isInsertedAfter = isInsertedAfter;
		} //MapperGridColsAdd
		
		/// <summary>
		/// When no columns go in the caret's column index is unaffected, so the caret is
		/// returned as is.
		/// </summary>
		public virtual genrap.reportschema.selAndPtrs.RSCaret map(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			genrap.reportschema.selAndPtrs.RSCaret result;
			if (this.colCount == 0)
			{
				result = caret;
			}
			else
			{
				// The caret's grid edge is looked up relative to the grid at pos in this.context.
				// A null edge means the caret is not inside that grid and needs no change.
				genrap.reportschema.selAndPtrs.RSReportContPtr context = caret.getPrefix();
				genrap.reportschema.selAndPtrs.RSContentPtr elemPtr = context.getPtr();
				genrap.reportschema.selAndPtrs.RSContentElemPtr ptr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(this.context, this.pos);
				genrap.reportschema.selAndPtrs.RSContentEdge edge = genrap.manip.impl.helpers.ContextHelper.tryGetEdge(context, ptr);
				if (edge == null)
				{
					result = caret;
				}
				else
				{
					genrap.reportschema.selAndPtrs.RSContentElemEdge gridEdge = edge.getElemEdge();
					if (gridEdge.isGrid())
					{
						// A caret at or right of the insertion point shifts colCount columns right;
						// the row edge is kept.
						int col = gridEdge.asGrid().getCol();
						// Example: with ixCB 2, colCount 2 and columns inserted before,
						// firstShifted is 2, so a caret in column 2 moves to 4 and one in column 1
						// stays. With columns inserted after, firstShifted is 3 and column 2
						// stays.
						int firstShifted = this.isInsertedAfter ? this.ixCB + 1 : this.ixCB;
						if (col >= firstShifted)
						{
							col += this.colCount;
						}
						genrap.reportschema.selAndPtrs.RSIterEdge row = gridEdge.asGrid().getRow();
						genrap.reportschema.selAndPtrs.RSGridEdge gridEdge2 = genrap.reportschema.selAndPtrs.RSGridEdge.create(col, row);
						genrap.reportschema.selAndPtrs.RSContentElemEdge elemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(gridEdge2);
						genrap.reportschema.selAndPtrs.RSContentEdge edge2 = genrap.reportschema.selAndPtrs.RSContentEdge.create(this.pos, elemEdge);
						// The rebuilt edge replaces the last edge of the caret's content pointer;
						// the rest of the prefix is kept.
						genrap.reportschema.selAndPtrs.RSContentPtr newElemPtr = elemPtr.put(elemPtr.size() - 1, edge2);
						genrap.reportschema.selAndPtrs.RSReportContPtr newContext = context.setPtr(newElemPtr);
						result = caret.setPrefix(newContext);
					}
					else
					{
						// A table edge at this position raises an internal error, and any other
						// element kind raises an inconsistent-schema error.
						if (gridEdge.isTable())
						{
							throw genrap.manip.impl.err.ManipErrors.internalError();
						}
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			return result;
		}
		
		public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private genrap.reportschema.RSLinePtr mapToplevel(genrap.reportschema.RSLinePtr pBr)
		{
			genrap.reportschema.RSLinePtr result;
			// Pointers to other elements of the context are returned unchanged, as are pointers
			// placed before the element.
			if (pBr.getPos() != pos)
			{
				result = pBr;
			}
			else
			{
				genrap.reportschema.LineType line = pBr.getLine();
				if (line.isBeforeElem())
				{
					result = pBr;
				}
				else
				{
					// A table or paragraph at pos is an internal error; any other kind that is not
					// a grid is an inconsistent schema.
					if (line.isTableLine() || line.isPar())
					{
						throw genrap.manip.impl.err.ManipErrors.internalError();
					}
					if (line.isGridLine())
					{
						genrap.reportschema.GridRowLinePtr rowPtr = this.addCols(line.asGridLine(), ixCB, colCount);
						result = pBr.setLine(genrap.reportschema.LineType.createGridLine(rowPtr));
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// newColCount empty options are inserted at the insertion point; a pointer
		/// before the row is returned as is.
		/// </summary>
		private genrap.reportschema.GridRowLinePtr addCols(genrap.reportschema.GridRowLinePtr ptr, int fstCol, int newColCount)
		{
			genrap.reportschema.GridRowLinePtr result;
			if (ptr.isInsideRow())
			{
				genrap.reportschema.InsideRowPtr row = ptr.asInsideRow();
				genrap.reportschema.RSLinePtrOptions cols = row.getCols();
				int at = this.isInsertedAfter ? fstCol + 1 : fstCol;
				genrap.reportschema.RSLinePtrOptions newCols = cols;
				// Each insert uses the same index, so the new options end up at at through
				// at+newColCount-1 and the existing ones shift right. Example: [a,b,c,d] with
				// fstCol 1 and two columns inserted after gives at 2 and [a,b,none,none,c,d].
				for (int i = 0; i < newColCount; i++)
				{
					newCols = newCols.insert(at, genrap.reportschema.RSLinePtrOption.createNone());
				}
				result = genrap.reportschema.GridRowLinePtr.createInsideRow(row.setCols(newCols));
			}
			else if (ptr.isBeforeRow())
			{
				result = ptr;
			}
			else
			{
				// A grid row pointer that is neither inside nor before a row is an inconsistent
				// schema.
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}
	} //class MapperGridColsAdd
	
 //namespace
}
