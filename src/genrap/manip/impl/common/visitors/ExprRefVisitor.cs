/*
 * Visitor over expression references: variable refs, attribute value expressions, environment refs
 * and identified For expressions. Each receives a QueryEnv, and the VarRef and ForExpr visits also
 * receive an EnvStack. The two visitSimple methods map an id string to a string with no
 * environment.
 */
using genrap.manip.impl.common.visitors;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.common.visitors
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface ExprRefVisitor
	{

		genrap.odl.intf.types.expr.ValueExpr visit(genrap.reportschema.document.VarRef @ref, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvStack stack);

		genrap.odl.intf.types.expr.ValueExpr visit(genrap.odl.intf.types.expr.AttrValueExpr expr, genrap.odl.intf.types.query.QueryEnv env);

		genrap.odl.intf.types.expr.EnvRef visit(genrap.odl.intf.types.expr.EnvRef @ref, genrap.odl.intf.types.query.QueryEnv env);

		genrap.odl.intf.types.expr.ForExprVal visit(string id, genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvStack stack);

		string visitSimpleExprRef(string id);

		string visitSimpleBaseRef(string id);

	}
}
