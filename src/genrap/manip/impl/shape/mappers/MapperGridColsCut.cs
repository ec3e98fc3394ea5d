/*
 * Keeps line pointers and carets valid after columns ixCB through ixCE, inclusive, are removed
 * from the grid at position pos of context. tryMap routes pointers through MappingWalker and the
 * nested ToplevelMapper to mapToplevel, which drops the removed column options from pointers
 * inside a row of that grid. map moves carets: those in a removed column land at the start of a
 * neighbouring surviving cell, those to the right shift left, and the rest stay. getEdgeContent
 * reads that neighbouring cell from grid using column indices counted before the removal.
 */
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

using ocean.common;

namespace genrap.manip.impl.shape.mappers
{
	public class  MapperGridColsCut : AllMapper
	{
		public class  ToplevelMapper : PBreakToplevelMapper
		{
			
			private genrap.manip.impl.shape.mappers.MapperGridColsCut parent;
			public ToplevelMapper(genrap.manip.impl.shape.mappers.MapperGridColsCut parent) : base()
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
		private int colCount;
		/// <summary>
		/// Used by getEdgeContent to find the cell a displaced caret moves into; its columns are
		/// indexed as before the cut.
		/// </summary>
		private genrap.reportschema.document.RSGrid grid;
		public  MapperGridColsCut(genrap.reportschema.selAndPtrs.RSReportContPtr context, int pos, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE, int colCount)
		{
			this.context = context;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.colCount = colCount;
			this.grid = grid;
		} //MapperGridColsCut
		
		public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		/// <summary>
		/// Only grid-line pointers at pos are changed. Pointers elsewhere or before the element
		/// pass through, and a table or paragraph raises an internal error.
		/// </summary>
		private genrap.reportschema.RSLinePtr mapToplevel(genrap.reportschema.RSLinePtr pBr)
		{
			genrap.reportschema.RSLinePtr result;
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
						genrap.reportschema.GridRowLinePtr rowPtr = MapperGridColsCut.removeCols(line.asGridLine(), ixCB, ixCE);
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
		
		private static genrap.reportschema.GridRowLinePtr removeCols(genrap.reportschema.GridRowLinePtr ptr, int fstCol, int lastCol)
		{
			genrap.reportschema.GridRowLinePtr result;
			if (ptr.isInsideRow())
			{
				genrap.reportschema.InsideRowPtr row = ptr.asInsideRow();
				genrap.reportschema.RSLinePtrOptions cols = row.getCols();
				// Removing at fstCol repeatedly takes out one entry per column in the range,
				// because each removal shifts the later entries down. Example: [a,b,c,d,e] with
				// fstCol 1 and lastCol 3 gives [a,e].
				for (int i = fstCol; i <= lastCol; ++i)
				{
					cols = cols.remove(fstCol);
				}
				result = genrap.reportschema.GridRowLinePtr.createInsideRow(row.setCols(cols));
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
		
		public virtual genrap.reportschema.selAndPtrs.RSCaret map(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			MapperGridColsCut _this = this;
			genrap.reportschema.selAndPtrs.RSReportContPtr newContext = caret.getPrefix();
			genrap.reportschema.selAndPtrs.RSContentElemPtr elemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(this.context, this.pos);
			// A null edge means the caret lies outside the grid at pos, so it is returned
			// unchanged.
			genrap.reportschema.selAndPtrs.RSContentEdge elemEdge = genrap.manip.impl.helpers.ContextHelper.tryGetEdge(newContext, elemPtr);
			genrap.reportschema.selAndPtrs.RSCaret result;
			if (elemEdge == null)
			{
				result = caret;
			}
			else
			{
				genrap.reportschema.selAndPtrs.RSContentElemEdge contentElemEdge = elemEdge.getElemEdge();
				if (contentElemEdge.isGrid())
				{
					genrap.reportschema.selAndPtrs.RSGridEdge gridEdge = contentElemEdge.asGrid();
					// Carets in cells left of the removed range keep their column index; those right
					// of it move left by the number of removed columns.
					if (gridEdge.getCol() >= this.ixCB && gridEdge.getCol() <= this.ixCE)
					{
						// Example: with ixCB 2 and ixCE 3, a caret in column 3 moves to column 1.
						// With ixCB 0 it goes to column 0, which after the cut is the first
						// surviving column.
						int newCol = -1;
						if (this.ixCB == 0)
						{
							newCol = 0;
						}
						else
						{
							newCol = this.ixCB - 1;
						}
						gridEdge = gridEdge.setCol(newCol);
						genrap.reportschema.document.RSContent newContent = _this.getEdgeContent(gridEdge.getRow());
						// The caret's position inside the removed cell no longer exists. Its
						// suffix is therefore reset to the start of the new cell's content, and
						// its prefix is rebuilt from this.context plus the changed grid edge.
						caret = caret.setSufix(genrap.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContent(newContent));
						caret = caret.setPrefix(genrap.manip.impl.helpers.ContextHelper.addEdge(this.context, elemEdge.setElemEdge(genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(gridEdge))));
					}
					else if (gridEdge.getCol() > this.ixCE)
					{
						// Example: with ixCB 1 and ixCE 2, a caret in column 5 moves to column 3.
						// setElemEdge keeps the rest of the caret's prefix.
						gridEdge = gridEdge.setCol(gridEdge.getCol() - (this.ixCE - this.ixCB + 1));
						caret = caret.setPrefix(genrap.manip.impl.helpers.ContextHelper.setElemEdge(newContext, elemPtr, elemEdge.setElemEdge(genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(gridEdge))));
					}
					result = caret;
				}
				else
				{
					// A table edge is an internal error, and any other element kind is an
					// inconsistent schema.
					if (contentElemEdge.isTable())
					{
						throw genrap.manip.impl.err.ManipErrors.internalError();
					}
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return result;
		}
		
		private genrap.reportschema.document.RSContent getEdgeContent(genrap.reportschema.selAndPtrs.RSIterEdge edge)
		{
			// Index, in the pre-cut grid, of the cell that becomes the caret's new cell. It is the
			// column left of the range, or, when ixCB is 0, the first column right of it, since
			// that column becomes column 0.
			int prevCol = -1;
			if (this.ixCB == 0)
			{
				prevCol = this.ixCE + 1;
			}
			else
			{
				prevCol = this.ixCB - 1;
			}
			genrap.reportschema.document.RSGridHeader h = null;
			genrap.reportschema.document.RSContent result;
			// Detail rows read the column's detail content. Header and footer rows read the
			// matching header object, and a missing one raises a wrong-data error.
			if (edge.isDetail())
			{
				result = this.grid.getColumns().get(prevCol).getDetail().getContent();
			}
			else
			{
				if (edge.isHeader())
				{
					h = this.grid.tryGetNormalHeader();
				}
				else if (edge.isPageHeader())
				{
					if (this.grid.tryGetPageHeader() == null)
					{
						h = null;
					}
					else
					{
						h = this.grid.tryGetPageHeader().getHeader();
					}
				}
				else if (edge.isPageFooter())
				{
					if (this.grid.tryGetPageFooter() == null)
					{
						h = null;
					}
					else
					{
						h = this.grid.tryGetPageFooter().getHeader();
					}
				}
				else if (edge.isFooter())
				{
					h = this.grid.tryGetNormalFooter();
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
				if (h == null)
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				result = h.getCells().get(prevCol).getContent();
			}
			return result;
		}
	} //class MapperGridColsCut
	
 //namespace
}
