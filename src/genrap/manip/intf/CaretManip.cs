/*
 * Produces starting carets. getStartCaret needs only the report. getStartHeadersCaret also takes a
 * page number, a page count and a HeaderOrFooter target given as dest.
 */
using genrap.manip.intf;
using com.ms.vjsharp.cor;

namespace genrap.manip.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface CaretManip
	{

		genrap.reportschema.selAndPtrs.RSCaret getStartCaret(genrap.reportschema.document.ReportSchema report);

		genrap.reportschema.selAndPtrs.RSCaret getStartHeadersCaret(genrap.reportschema.document.ReportSchema rs, int pageNo, int pagesCount, genrap.reportschema.selAndPtrs.HeaderOrFooter dest);

	}
}
