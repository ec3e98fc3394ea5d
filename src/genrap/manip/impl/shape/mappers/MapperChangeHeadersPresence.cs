/*
 * Maps pointers across a change in which headers and footers the report has, given the new schema
 * and its page count. Page breaks pass through unchanged, and carets in the main content keep
 * their place. A caret in a header or footer is moved to the start of the header or footer that
 * now covers its page in the new schema.
 */
namespace genrap.manip.impl.shape.mappers
{
    using AllMapper   = genrap.manip.impl.shape.intf.AllMapper;
    using RSCaret     = genrap.reportschema.selAndPtrs.RSCaret;
    using RSLinePtr   = genrap.reportschema.RSLinePtr;
    using HeadersPtr  = genrap.reportschema.selAndPtrs.HeadersPtr;
    using ReportElemPtr    = genrap.reportschema.selAndPtrs.ReportElemPtr;
    using RSReportContPtr  = genrap.reportschema.selAndPtrs.RSReportContPtr;
    using RSContentPtr     = genrap.reportschema.selAndPtrs.RSContentPtr;
    using RSCaretPtr       = genrap.reportschema.selAndPtrs.RSCaretPtr;
    using ReportSchema     = genrap.reportschema.document.ReportSchema;

	[com.ms.vjsharp.cor.JavaInterfaces( "1;genrap/manip/impl/shape/intf/AllMapper;" )]
	public class MapperChangeHeadersPresence : AllMapper
	{
		private readonly ReportSchema newRS;
		private readonly int pagesCount;

		public MapperChangeHeadersPresence( ReportSchema newRS, int pagesCount )
		{
			this.newRS = newRS;
			this.pagesCount  = pagesCount;
		}

		public virtual RSLinePtr tryMap( RSLinePtr pBrOrNull )
		{
			return pBrOrNull;
		}

		/// <summary>
		/// Any header or footer caret is replaced, even when its page keeps the same header kind,
		/// because tryFigureHeadersCaret returns null only for main-content carets.
		/// </summary>
		public virtual RSCaret map( RSCaret caret )
		{
			RSCaret caretFailOrNull = tryFigureHeadersCaret( caret.getPrefix().getKind(), newRS, pagesCount );
			if ( caretFailOrNull != null )
			{
				return caretFailOrNull;
			}
			else
			{
				return caret;
			}
		}

		/// <summary>
		/// Resolves the page that the old header or footer served and picks the new header kind for
		/// that page. It keeps the side, header or footer, through wrap, and places the caret at
		/// the beginning of that content in newRS.
		/// </summary>
		private RSCaret tryFigureHeadersCaret( ReportElemPtr oldCaretKind, ReportSchema newRS, int pagesCount )
		{
			MapperChangeHeadersPresence thisObj = this;
			HeadersPtr oldKind;
			if ( oldCaretKind.isMainContent() == true )
			{
				return null;
			}
			else
			{
				if ( oldCaretKind.isFooter() == true )
				{
					oldKind = oldCaretKind.asFooter();
				}
				else if ( oldCaretKind.isHeader() == true )
				{
					oldKind = oldCaretKind.asHeader();
				}
				else
				{
					throw ocean.common.Err.errM( oldCaretKind );
				}
				HeadersPtr headers   = thisObj.figureHeadersCaretKind( oldKind, newRS, pagesCount );
				ReportElemPtr kind = thisObj.wrap( headers, oldCaretKind );
				return thisObj.getStartCaret( newRS, kind );
			}
		}

		/// <summary>
		/// Builds a caret with an empty content path under the given element, with its suffix at
		/// the beginning of that element's content in report.
		/// </summary>
		private RSCaret getStartCaret( ReportSchema report, ReportElemPtr kind )
		{
            RSReportContPtr context     = RSReportContPtr.create( kind, RSContentPtr.EMPTY  );
			genrap.reportschema.document.RSContent content     = genrap.manip.impl.helpers.ContentHelper.getContent( report, kind );
			RSCaretPtr suffix  = genrap.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContent( content );
			return RSCaret.create( context, suffix );
		}

		private ReportElemPtr wrap( HeadersPtr newKind, ReportElemPtr oldCaretKind )
		{
			if ( oldCaretKind.isMainContent() == true )
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			else if ( oldCaretKind.isFooter() == true )
			{
				return ReportElemPtr.createFooter( newKind );
			}
			else if ( oldCaretKind.isHeader() == true )
			{
				return ReportElemPtr.createHeader( newKind );
			}
			else
			{
				throw ocean.common.Err.errM( oldCaretKind );
			}
		}

		/// <summary>
		/// Example with pagesCount 5, so lastPageNo is 4: a caret in the last-page header gives
		/// pageNo 4, and if the new schema has no last-page header it becomes Normal(4). The
		/// first-page kind wins when both apply, as in a one-page report where page 0 is also the
		/// last page.
		/// </summary>
		private HeadersPtr figureHeadersCaretKind( HeadersPtr curCaretKind, ReportSchema rs, int pagesCount )
		{
			MapperChangeHeadersPresence thisObj = this;
			int lastPageNo = pagesCount - 1;
			int pageNo     = thisObj.getPageNumber( curCaretKind, lastPageNo );
			if ( thisObj.hasFirstPageHF( rs ) == true && pageNo == 0 )
			{
				return HeadersPtr.createFirstPage();
			}
			else if ( thisObj.hasLastPageHF( rs ) == true && pageNo >= lastPageNo )
			{
				return HeadersPtr.createLastPage();
			}
			else
			{
				return HeadersPtr.createNormal( pageNo );
			}
		}

		/// <summary>
		/// The first page maps to 0 and the last page to pagesCount - 1, so the caret keeps the
		/// page it was shown on.
		/// </summary>
		private int getPageNumber( HeadersPtr curCaretKind, int lastPageNo )
		{
			if ( curCaretKind.isNormal() == true )
			{
				return curCaretKind.asNormal();
			}
			else if ( curCaretKind.isFirstPage() == true )
			{
				return 0;
			}
			else if ( curCaretKind.isLastPage() == true )
			{
				return lastPageNo;
			}
			else
			{
				throw ocean.common.Err.errM( curCaretKind );
			}
		}

		private bool hasFirstPageHF( ReportSchema rs )
		{
			return ( rs.getHeaders().tryGetFirst() == null ) ? ( false ) : ( true );
		}

		private bool hasLastPageHF( ReportSchema rs )
		{
			return ( rs.getHeaders().tryGetLast() == null ) ? ( false ) : ( true );
		}
	}
}
