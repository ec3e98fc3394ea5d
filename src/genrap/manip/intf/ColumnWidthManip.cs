/*
 * Declares one edit that applies a TableHDims to the table found by a container pointer and a
 * position, returning a ManipResult.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface ColumnWidthManip
{
	genrap.manip.intf.types.ManipResult setColumnWidth(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, genrap.reportschema.TableHDims hDims, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets);
}
}
