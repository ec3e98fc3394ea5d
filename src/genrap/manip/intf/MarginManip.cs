/*
 * Declares a read of the margin shared by the cells of a selection, as a CommonMargin, and an edit
 * that applies a MarginModify to the table or grid cells of that selection.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface MarginManip
{
genrap.manip.intf.types.CommonMargin getCellSelCommonMargin(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel);
genrap.manip.intf.types.ManipResult applyTableGridCellMarginModify(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.MarginModify margin);
}
}
