/*
 * Declares a check and an edit for an advanced expression of a given AdvExprKind at a caret.
 * canAddExpr takes the same report, caret and kind as insertExpr, but not the style, breaks or
 * carets.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface ExprMakerManip
{
bool canAddExpr(genrap.reportschema.document.ReportSchema rs, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.AdvExprKind kind);
genrap.manip.intf.types.ManipResult insertExpr(genrap.reportschema.document.ReportSchema rs, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets, genrap.manip.intf.types.AdvExprKind kind);
}
}
