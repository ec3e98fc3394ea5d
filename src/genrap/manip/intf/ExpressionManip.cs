/*
 * Declares expression services: checking expression text, parsing text into a ValueExpr, ForExpr,
 * ExprKind or LinkPath, printing these back as text, and rewriting a ValueExpr by remapping or
 * inlining. Most methods need the ERSchema, most also take the UFNames, and many take an
 * ExtendedEnv as the scope the text is read or printed in. No method here takes breaks or carets
 * or returns a ManipResult, so these calls read and build expressions rather than edit the report.
 */
using genrap;
using genrap.manip.intf;
namespace genrap.manip.intf {
[com.ms.vjsharp.cor.JavaInterface()]
public interface ExpressionManip
{
/// <summary>
/// The first checkExprCorrect overload works from a report and a selection, the second from an env
/// and a folioEnv passed in directly.
/// </summary>
genrap.manip.intf.types.ExprCorrectOption checkExprCorrect(string expr, genrap.reportschema.document.ReportSchema schema, genrap.odl.intf.types.erschema.ERSchema ers, genrap.reportschema.selAndPtrs.RSSel sel, genrap.ufn.intf.types.UFNames ufn);
genrap.manip.intf.types.ExprCorrectOption checkExprCorrect(string expr, genrap.odl.intf.types.erschema.ERSchema ers, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv);
genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er);
genrap.odl.intf.types.expr.ForExpr tryParseForExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema);
genrap.reportschema.document.ExprKind parseExprKind(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema);
/// <summary>
/// The prettyPrintExpr overloads order their arguments differently: the ExprKind and ExprHolder
/// forms take env and folioEnv before UFNames, while the ValueExpr form takes UFNames first and has
/// no folioEnv.
/// </summary>
string prettyPrintExpr(genrap.reportschema.document.ExprKind expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er);
string prettyPrintExpr(genrap.reportschema.ExprHolder expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er);
string prettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema);
/// <summary>
/// Builds an RSClipboard from a UFExpr and an EntityTail; unlike the other methods here, it takes a
/// NewElemStyle and no UFNames.
/// </summary>
genrap.reportschema.clipboard.RSClipboard tryGetUFExprContent(genrap.ufn.intf.types.UFExpr expr, genrap.reportschema.clipboard.EntityTail tail, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle elemStyle);
/// <summary>
/// Prints the expressions of the whole report in one call and returns them as an ExprsText rather
/// than a single string.
/// </summary>
genrap.reportschema.ExprsText prettyPrint(genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn);
string prettyPrintExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema er);
/// <summary>
/// prettyNicePrintExpr keeps the argument order of prettyPrintExpr for a ValueExpr, but
/// prettyNicePrintForExpr puts UFNames before env, the reverse of prettyPrintForExpr.
/// </summary>
string prettyNicePrintExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema er);
/// <summary>
/// isDefaultSortExpr and isFilterExpr look only at the Expr and need no schema or environment.
/// </summary>
bool isDefaultSortExpr(genrap.reportschema.document.Expr expr);
bool isFilterExpr(genrap.reportschema.document.Expr expr);
string prettyPrintLinkExpr(genrap.odl.intf.types.expr.LinkExpr expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema schema);
genrap.odl.intf.types.expr.LinkPath tryParseLinkPath(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er);
/// <summary>
/// remapExpr takes a QueryEnv rather than an ExtendedEnv, along with an EntityRef, an EnvRef and a
/// LinkPath. Neither remapExpr nor inline takes UFNames.
/// </summary>
genrap.odl.intf.types.expr.ValueExpr remapExpr(genrap.odl.intf.types.erschema.ERSchema ers, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path);
genrap.odl.intf.types.expr.ValueExpr inline(genrap.odl.intf.types.expr.ValueExpr vExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema schema);
/// <summary>
/// Turns a Functions value into text and needs no other context.
/// </summary>
string prettyPrintFunction(genrap.odl.intf.types.fixer.Functions function);
string prettyNicePrintForExpr(genrap.odl.intf.types.expr.ForExpr forExpr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema er);
}
}
