using genrap.odl_rs.impl;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;

namespace genrap.odl_rs
{
public class OdlRsFunc
{
    /** Extracts query from report schema. */
    public static RSQuery extractQuery(ReportSchema rs, ERSchema er)
    {
        return RSQueryExtractorST.extractQuery(rs, er);
    }

    /** Fixes TD adding virtual layouts. */
    public static TreeData fixTreeData(TreeData td, ReportSchema rs)
    {
        return TreeDataFixerFunc.fix(td, rs);
    }

    /**
     *  Inlines expression returning a number. Please, use resulting expression immediatelly as this
     * function may reuse existing nodes.*/
    public static ValueExpr inlineExpr(QueryEnv env, ValueExpr expr, ExprDict exprs, ERSchema schema)
    {
        return ExprInlinerST.inline(env, expr, exprs, schema);
    }
}

}
