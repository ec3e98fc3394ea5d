/*
 * Declares two grid edits, toggling break rows and inserting a detail row. Both find the grid by a
 * selection, take breaks and carets, and return a ManipResult.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface GridManip
{
genrap.manip.intf.types.ManipResult toggleBreakRows(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
genrap.manip.intf.types.ManipResult insertDetailRow(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
}
}
