/*
 * Declares grid header and footer edits on a selection, each taking breaks and carets and
 * returning a ManipResult.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface HeaderManip
{
	/// <summary>
	/// showGridHeader and removeGridHeader take an RSIterEdge row that picks the iteration edge,
	/// while the first-page-header and last-page-footer methods take no row.
	/// </summary>
	genrap.manip.intf.types.ManipResult showGridHeader(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSIterEdge row, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
	genrap.manip.intf.types.ManipResult removeGridHeader(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSIterEdge row, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
	genrap.manip.intf.types.ManipResult showHideGridFirstPageHeader(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
	genrap.manip.intf.types.ManipResult showHideGridLastPageFooter(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
}
}
