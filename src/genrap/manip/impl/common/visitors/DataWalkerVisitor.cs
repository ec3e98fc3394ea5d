/*
 * Visitor over report elements. Each method receives the QueryEnv in force and one element (a
 * grid, an identified expression, an expression, a chart or a prompt) and returns an element of
 * the same type, so an implementation can substitute what it visits. The Expr overload also
 * receives a folio environment and the ExprOrigin of the expression.
 */
using genrap.manip.impl.common.visitors;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.common.visitors
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface DataWalkerVisitor
	{

		genrap.reportschema.document.RSGrid walkGrid(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSGrid grid);

		genrap.odl.intf.types.query.IdentExpr walkExpr(genrap.odl.intf.types.query.QueryEnv env, string id, genrap.odl.intf.types.query.IdentExpr expr);

		genrap.reportschema.document.Expr walkExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.QueryEnv folioEnv, genrap.reportschema.document.Expr expr, genrap.odl.intf.types.query.ExprOrigin origin);

		genrap.reportschema.document.RSChart walkChart(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSChart chart);

		genrap.reportschema.document.ParamPrompt walkPrompt(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.ParamPrompt prompt);

	}
}
