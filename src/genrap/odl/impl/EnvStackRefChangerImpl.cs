/*
 * Implements EnvStackRefChangerIntf by forwarding each method to an overload of the static
 * EnvStackRefChanger.changeStackRefs. The static type of the first argument picks the overload.
 * The dx and lb integers go through unchanged and in the same order, and the overload's result is
 * returned as is. Three of the four methods also forward an enclosing ForExpr that, as its name
 * says, may be null.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace genrap.odl.impl
{
    using EnvStackRefChanger = genrap.odl.impl.utils.EnvStackRefChanger;
    using EnvStackRefChangerIntf = genrap.odl.intf.EnvStackRefChangerIntf;
    using ForExpr = genrap.odl.intf.types.expr.ForExpr;
    using LinkExpr = genrap.odl.intf.types.expr.LinkExpr;
    using RSQueryNode = genrap.odl.intf.types.query.RSQueryNode;
    using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
    [JavaInterfaces("1;genrap/odl/intf/EnvStackRefChangerIntf;")]
    public class EnvStackRefChangerImpl : EnvStackRefChangerIntf
    {
        /// <summary>
        /// Overload resolution happens at compile time. A node passed here always reaches the
        /// RSQueryNode overload, even if other overloads exist for its runtime subtypes.
        /// </summary>
        public virtual RSQueryNode changeNodeStackRefs(RSQueryNode node, ForExpr outerForExprOrNull, int dx, int lb)
        {
            return EnvStackRefChanger.changeStackRefs(node, outerForExprOrNull, dx, lb);
        }
        public virtual ForExpr changeForExprStackRefs(ForExpr expr, ForExpr outerForExprOrNull, int dx, int lb)
        {
            return EnvStackRefChanger.changeStackRefs(expr, outerForExprOrNull, dx, lb);
        }
        /// <summary>
        /// The only method without an enclosing ForExpr, so it binds to the three-argument
        /// overload.
        /// </summary>
        public virtual LinkExpr changeLinkExprStackRefs(LinkExpr expr, int dx, int lb)
        {
            return EnvStackRefChanger.changeStackRefs(expr, dx, lb);
        }
        public virtual ValueExpr changeValueExprStackRefs(ValueExpr expr, ForExpr outerForExprOrNull, int dx, int lb)
        {
            return EnvStackRefChanger.changeStackRefs(expr, outerForExprOrNull, dx, lb);
        }
        public EnvStackRefChangerImpl()
        {
        }
        /// <summary>
        /// Calls ObjectImpl.clone(this) and discards its result, then returns
        /// Object.MemberwiseClone's shallow copy.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
