/*
 * Declares checks and lookups on expressions. It validates expression text, reads the expression
 * with its environments, builds clipboard content for a UFExpr, finds environments by index pairs,
 * lists grid-accessible expressions and inlines a value expression against an ERSchema.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ExpressionIntf
	{
		genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(System.String expr);
		genrap.reportschema.ExprWithEnvs tryGetExprWithEnvs();
		genrap.reportschema.clipboard.RSClipboard tryGetUFExprClipboard(genrap.ufn.intf.types.UFExpr expr, genrap.reportschema.clipboard.EntityTail tail);
		genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx);
		genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForLink(int ix, int ixx);
		/// <summary>
		/// This overload of checkExprCorrect takes the environment and folio environment
		/// explicitly; the one-argument form takes the text alone.
		/// </summary>
		genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(System.String expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv);
		
		genrap.logic.intf.types.GridAccessibleExprs tryGetGridAccessibleExprs(genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv);
		genrap.odl.intf.types.expr.ValueExpr inline(genrap.odl.intf.types.expr.ValueExpr vExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema schema);
	}
}
