/*
 * Resolves a value expression's data type by first inlining the named expressions it uses from the
 * environment's dictionary, then asking the ODL factory; a null result means unresolved, which
 * AccessibleExpr.getValueRef replaces with an error type.
 */
using genrap.odl;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_rs;

namespace genrap.logic.impl.expr
{

    public class ExpressionHelper
    {
        public static DataType tryResolveType(ExtendedEnv env, ValueExpr expr, ERSchema schema) {
            ValueExpr inlinedExpr = OdlRsFunc.inlineExpr(env.getEnv(), expr, env.getExprs(), schema);
            return ODLFactory.create().tryResolveType(inlinedExpr, env.getEnv(), schema);
        }
    }
}
