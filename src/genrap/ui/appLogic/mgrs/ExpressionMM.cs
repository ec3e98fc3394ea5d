/*
 * Declares commands that change an expression, given by base and own ids, or its format.
 */
using System;

namespace genrap.ui.appLogic.mgrs
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ExpressionMM
	{
		void changeExpression(System.String baseExprId, System.String expr, System.String exprId);
		void changeFormat(genrap.ufn.intf.types.ExprFormat exprf);
	}
}
