/*
 * Keeps line pointers and carets valid after the cells in columns ixCB through ixCE are emptied
 * within a range of bands of the grid at pos. The constructor turns the five band flags into a
 * range of band positions, ixRB to ixRE, through PosHelper. tryMap sends pointers through
 * MappingWalker and the nested ToplevelMapper into mapToplevel and updateCols, which replace the
 * cleared columns' options with empty ones. map moves a caret that sits in a cleared cell to an
 * empty-content position in that cell.
 */
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;

using ocean.common;

namespace genrap.manip.impl.shape.mappers
{
	public class  MapperGridFillEmptyCells : AllMapper
	{
		public class  ToplevelMapper : PBreakToplevelMapper
		{
			
			private genrap.manip.impl.shape.mappers.MapperGridFillEmptyCells parent;
			public ToplevelMapper(genrap.manip.impl.shape.mappers.MapperGridFillEmptyCells parent) : base()
			{
				this.parent = parent;
			}
			public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pbreak)
			{
				return this.parent.mapToplevel(pbreak);
			}
		} //class ToplevelMapper
		
		private genrap.reportschema.selAndPtrs.RSReportContPtr context;
		private int pos;
		private int ixCB;
		private int ixCE;
		private int ixRB;
		private int ixRE;
		public  MapperGridFillEmptyCells(genrap.reportschema.selAndPtrs.RSReportContPtr context, int pos, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
		{
			this.context = context;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			// ixRB and ixRE bound the selected bands as positions that are compared with
			// PosHelper.getGridPos and getIterPos.
			this.ixRB = genrap.manip.impl.helpers.PosHelper.getBegin(isHead, isPageHead, isDetail, isFoot, isPageFoot);
			this.ixRE = genrap.manip.impl.helpers.PosHelper.getEnd(isHead, isPageHead, isDetail, isFoot, isPageFoot);
		} //MapperGridFillEmptyCells
		
		public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private genrap.reportschema.RSLinePtr mapToplevel(genrap.reportschema.RSLinePtr pBr)
		{
			MapperGridFillEmptyCells _this = this;
			genrap.reportschema.RSLinePtr result;
			// Pointers at other positions or before the element pass through; a table or paragraph
			// at pos raises an internal error.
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
					if (line.isTableLine() || line.isPar())
					{
						throw genrap.manip.impl.err.ManipErrors.internalError();
					}
					if (line.isGridLine())
					{
						genrap.reportschema.GridRowLinePtr rowPtr = _this.updateCols(line.asGridLine());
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
		
		private genrap.reportschema.GridRowLinePtr updateCols(genrap.reportschema.GridRowLinePtr ptr)
		{
			genrap.reportschema.GridRowLinePtr result;
			if (ptr.isInsideRow())
			{
				genrap.reportschema.InsideRowPtr row = ptr.asInsideRow();
				// Row pointers are cleared only when the selected band range includes the detail
				// position; otherwise they are returned unchanged.
				int iterPos = genrap.manip.impl.helpers.PosHelper.getIterPos(genrap.reportschema.document.RSIterRow.createDetail());
				if (this.ixRB <= iterPos && this.ixRE >= iterPos)
				{
					genrap.reportschema.RSLinePtrOptions newCols = MapperGridFillEmptyCells.clearCols(row.getCols(), this.ixCB, this.ixCE);
					result = genrap.reportschema.GridRowLinePtr.createInsideRow(row.setCols(newCols));
				}
				else
				{
					result = ptr;
				}
			}
			else if (ptr.isBeforeRow())
			{
				result = ptr;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}
		
		private static genrap.reportschema.RSLinePtrOptions clearCols(genrap.reportschema.RSLinePtrOptions cols, int fstCol, int lastCol)
		{
			// Each cleared column is replaced rather than removed, so the option count stays the
			// same. Example: [a,b,c,d] with fstCol 1 and lastCol 2 gives [a,none,none,d].
			for (int i = fstCol; i <= lastCol; ++i)
			{
				cols = cols.put(i, genrap.reportschema.RSLinePtrOption.createNone());
			}
			return cols;
		}
		
		public virtual genrap.reportschema.selAndPtrs.RSCaret map(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			genrap.reportschema.selAndPtrs.RSReportContPtr newContext = caret.getPrefix();
			genrap.reportschema.selAndPtrs.RSContentElemPtr elemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(this.context, this.pos);
			genrap.reportschema.selAndPtrs.RSContentEdge elemEdge = genrap.manip.impl.helpers.ContextHelper.tryGetEdge(newContext, elemPtr);
			genrap.reportschema.selAndPtrs.RSCaret result;
			if (elemEdge == null)
			{
				result = caret;
			}
			else
			{
				genrap.reportschema.selAndPtrs.RSContentElemEdge gridEdge = elemEdge.getElemEdge();
				if (gridEdge.isGrid())
				{
					genrap.reportschema.selAndPtrs.RSGridEdge grid = gridEdge.asGrid();
					int iterPos = genrap.manip.impl.helpers.PosHelper.getGridPos(grid.getRow());
					// The caret moves only when both its column and its band position fall inside
					// the cleared ranges; otherwise it is returned unchanged.
					if (this.ixCB <= grid.getCol() && grid.getCol() <= this.ixCE && this.ixRB <= iterPos && iterPos <= this.ixRE)
					{
						// The prefix is rebuilt from this.context plus the caret's grid edge. The
						// suffix becomes an empty-content pointer because the cell's options were
						// cleared.
						newContext = genrap.manip.impl.helpers.ContextHelper.addEdge(this.context, elemEdge);
						caret = caret.setSufix(genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true));
						caret = caret.setPrefix(newContext);
					}
					result = caret;
				}
				else
				{
					// A table edge is an internal error, and any other kind is an inconsistent
					// schema.
					if (gridEdge.isTable())
					{
						throw genrap.manip.impl.err.ManipErrors.internalError();
					}
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return result;
		}
	} //class MapperGridFillEmptyCells
	
 //namespace
}
