/*
 * Moves carets out of a grid header or footer band that is being cut from the grid at position pos
 * of context, while tryMap returns line pointers unchanged. map checks whether the caret's grid
 * edge lies in the cut band, which is chosen by isHeader and isPage through PosHelper.getPos. If
 * it does, the caret is placed at the start of the same column in the band that toDetailEdge picks
 * from gr.
 */
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.shape.mappers
{
	public class  MapperGridHeadersCut : AllMapper
	{
		private int cutPos;
		private int pos;
		private genrap.reportschema.document.RSGrid gr;
		private genrap.reportschema.selAndPtrs.RSReportContPtr context;
		private bool isHeader;
		private bool isPage;
		public  MapperGridHeadersCut(genrap.reportschema.selAndPtrs.RSReportContPtr context, int pos, genrap.reportschema.document.RSGrid gr, bool isHeader, bool isPage)
		{
			this.pos = pos;
			this.isHeader = isHeader;
			this.isPage = isPage;
			this.gr = gr;
			this.context = context;
			this.cutPos = genrap.manip.impl.helpers.PosHelper.getPos(isHeader, isPage);
		} //MapperGridHeadersCut
		
		public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pBrOrNull)
		{
			return pBrOrNull;
		}
		
		public virtual genrap.reportschema.selAndPtrs.RSCaret map(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			MapperGridHeadersCut _this = this;
			genrap.reportschema.selAndPtrs.RSContentElemPtr elemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr.create(this.context, this.pos);
			genrap.reportschema.selAndPtrs.RSReportContPtr newContext = caret.getPrefix();
			genrap.reportschema.selAndPtrs.RSContentEdge elemEdge = genrap.manip.impl.helpers.ContextHelper.tryGetEdge(newContext, elemPtr);
			genrap.reportschema.selAndPtrs.RSCaret result;
			if (elemEdge == null)
			{
				result = caret;
			}
			else
			{
				// The edge found for the grid at pos should carry that same position; a mismatch
				// raises an internal error.
				if (elemEdge.getPos() != this.pos)
				{
					throw genrap.manip.impl.err.ManipErrors.internalError();
				}
				genrap.reportschema.selAndPtrs.RSContentElemEdge gridEdge = elemEdge.getElemEdge();
				if (gridEdge.isGrid())
				{
					genrap.reportschema.selAndPtrs.RSGridEdge grid = gridEdge.asGrid();
					genrap.reportschema.selAndPtrs.RSIterEdge iterEdge = grid.getRow();
					// Only carets in the band being cut move; carets in other bands keep their
					// place.
					if (genrap.manip.impl.helpers.PosHelper.getGridPos(iterEdge) == genrap.manip.impl.helpers.PosHelper.getPos(this.isHeader, this.isPage))
					{
						result = genrap.manip.impl.helpers.CaretHelper.createCaretAtBeginOfGridCell(this.context, this.gr, this.pos, grid.getCol(), _this.toDetailEdge(iterEdge));
					}
					else
					{
						result = caret;
					}
				}
				else
				{
					if (gridEdge.isTable())
					{
						// A table edge raises a wrong-data error, and any other element kind
						// raises an inconsistent-schema error.
						throw genrap.manip.impl.err.ManipErrors.wrongData();
					}
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return result;
		}
		
		/// <summary>
		/// Chooses the replacement band and keeps the edge's index. A header goes to the page
		/// header if gr has one, a footer to the page footer, a page header to the normal header
		/// and a page footer to the normal footer. When that band is absent, and for detail edges,
		/// the result is a detail edge.
		/// </summary>
		private genrap.reportschema.selAndPtrs.RSIterEdge toDetailEdge(genrap.reportschema.selAndPtrs.RSIterEdge ie)
		{
			int iterPos;
			genrap.reportschema.selAndPtrs.RSIterEdge newIterEdge;
			if (ie.isDetail())
			{
				iterPos = ie.asDetail();
			}
			else if (ie.isHeader())
			{
				iterPos = ie.asHeader();
				if (this.gr.tryGetPageHeader() != null)
				{
					newIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge.createPageHeader(iterPos);
					return newIterEdge;
				}
			}
			else if (ie.isFooter())
			{
				iterPos = ie.asFooter();
				if (this.gr.tryGetPageFooter() != null)
				{
					newIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(iterPos);
					return newIterEdge;
				}
			}
			else if (ie.isPageHeader())
			{
				iterPos = ie.asPageHeader();
				if (this.gr.tryGetNormalHeader() != null)
				{
					newIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(iterPos);
					return newIterEdge;
				}
			}
			else if (ie.isPageFooter())
			{
				iterPos = ie.asPageFooter();
				if (this.gr.tryGetNormalFooter() != null)
				{
					newIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(iterPos);
					return newIterEdge;
				}
			}
			else
			{
				// Any other edge kind is reported through Err.errM.
				throw ocean.common.Err.errM(ie);
			}
			newIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(iterPos);
			return newIterEdge;
		}
	} //class MapperGridHeadersCut
	
 //namespace
}
