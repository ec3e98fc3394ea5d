/*
 * Declares group-by lookups: the group-by expression, items taken from the selection, and a
 * base-reference change check.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface GroupByIntf
	{
		genrap.odl.intf.types.expr.GroupByExpr tryGetGroupByExpr();
		
		/// <summary>
		/// Returns a boxed java.lang.Boolean, which can be null as well as true or false.
		/// </summary>
		java.lang.Boolean tryCanChangeBaseRefGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr expr);
		
		genrap.odl.intf.types.expr.GroupByExpr tryGetGroupItemsFromSelection();
		genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection();
	}
}
