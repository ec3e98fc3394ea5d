/*
 * Declares rewrites of stack references in query nodes and in value, for and link expressions.
 * Each method returns the same type it is given and takes dx and lb integers, and all but the link
 * variant also take an outer ForExpr.
 */
namespace genrap.odl.intf {
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Class representing an interface for changing environment stack references.
    /// </summary>
    [JavaInterface]
    public interface EnvStackRefChangerIntf {
        RSQueryNode changeNodeStackRefs(RSQueryNode node, ForExpr outerForExprOrNull, int dx, int lb);

        ValueExpr changeValueExprStackRefs(ValueExpr expr, ForExpr outerForExprOrNull, int dx, int lb);

        ForExpr changeForExprStackRefs(ForExpr expr, ForExpr outerForExprOrNull, int dx, int lb);

        LinkExpr changeLinkExprStackRefs(LinkExpr expr, int dx, int lb);
    }
}
