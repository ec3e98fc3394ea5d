/*
 * Declares page header and footer operations: setting which special headers are present, changing
 * the header and footer style, and inserting a page number.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface PageHeadresManip
{
genrap.manip.intf.types.ManipResult setSpecialHeaders(genrap.manip.intf.types.ManipSpecialHeadersPresence headersPresence, int pagesCount, genrap.reportschema.selAndPtrs.RSReportContPtr context, genrap.reportschema.document.ReportSchema report, genrap.reportschema.RSLinePtrs pageBreaks, genrap.manip.intf.types.RSDualCaretArray carets);
/// <summary>
/// Unlike the other methods here, it returns a ReportSchema instead of a ManipResult and takes no
/// breaks or carets.
/// </summary>
genrap.reportschema.document.ReportSchema changeHeaderFooterStyle(genrap.manip.intf.types.ManipHeaderFooterStyle style, genrap.reportschema.document.ReportSchema report);
/// <summary>
/// setSpecialHeaders and insertPageNumber both take a page count and find the target by an
/// RSReportContPtr. insertPageNumber takes carets before pageBreaks, the opposite order to
/// setSpecialHeaders.
/// </summary>
genrap.manip.intf.types.ManipResult insertPageNumber(genrap.manip.intf.types.PageNumberPlace headerOrFooterPlace, genrap.manip.intf.types.FirstLastInsertPgNr nr, int pageCount, genrap.reportschema.selAndPtrs.RSReportContPtr context, genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.RSDualCaretArray caretsArray, genrap.reportschema.RSLinePtrs pageBreaks, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style);
}
}
