/*
 * Declares one lookup that turns a pointer to an expression in the report into a DataPtr.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface DataManip
{
genrap.manip.intf.types.DataPtr tryGetDataPtr(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSExprPtr exprPtr);
}
}
