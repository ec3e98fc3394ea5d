/*
 * Computes carets placed at the very beginning of a report's main content, or of the header or
 * footer that applies to a given page. Both public calls build a ReportElemPtr and pair it with an
 * empty content path as the caret prefix. CaretHelper then places the suffix at the start of that
 * content.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl
{
    [JavaInterfaces("1;genrap/manip/intf/CaretManip;")]
    public class CaretManipImpl : CaretManip
    {
        
        public virtual RSCaret getStartCaret(ReportSchema report)
        {
            return getStartCaret(report, ReportElemPtr.createMainContent());
        }
        
        private RSCaret getStartCaret(ReportSchema report, ReportElemPtr kind)
        {
            RSContentPtr sufix = RSContentPtr.EMPTY;
            RSReportContPtr prefix = RSReportContPtr.create(kind, sufix);
            RSContent content = ContentHelper.getContent(report, kind);
            RSCaretPtr caretPtr = CaretHelper.createSuffixAtBeginOfContent(content);
            return RSCaret.create(prefix, caretPtr);
        }
        
        public virtual RSCaret getStartHeadersCaret(ReportSchema rs, int pageNo, int pagesCount, HeaderOrFooter dest)
        {
            HeadersPtr headersKind = getHeadersKind(pageNo, pagesCount, rs.getHeaders());
            ReportElemPtr kind;
            if (dest.isHeader())
            {
                kind = ReportElemPtr.createHeader(headersKind);
            }
            else if (dest.isFooter())
            {
                kind = ReportElemPtr.createFooter(headersKind);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return getStartCaret(rs, kind);
        }
        
        /// <summary>
        /// Pages count from zero. Page 0 uses the first-page headers when they exist. Otherwise, a
        /// page at or past pagesCount - 1 uses the last-page headers when present, and every other
        /// page gets normal headers for its own number. With pagesCount 5, page 4 picks the
        /// last-page set and page 0 the first-page set, even if both exist. With pagesCount 0, any
        /// non-negative page passes the last-page test.
        /// </summary>
        private HeadersPtr getHeadersKind(int pageNo, int pagesCount, RSReportHeaders headers)
        {
            HeadersPtr res;
            if ((headers.tryGetFirst() != null) && (pageNo == 0))
            {
                res = HeadersPtr.createFirstPage();
            }
            else if ((headers.tryGetLast() != null) && (pageNo >= pagesCount - 1))
            {
                res = HeadersPtr.createLastPage();
            }
            else
            {
                res = HeadersPtr.createNormal(pageNo);
            }
            return res;
        }

        public CaretManipImpl()
            : base()
        {
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

    }
}
