/*
 * Declares filter lookups for the filter expressions, the available fields and the current
 * expression. It also converts between FilterExpr and ValueExpr in both directions.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface FilterIntf
	{
		
		genrap.logic.intf.types.FilterExprsOption tryGetFilterExpr();
		
		genrap.logic.intf.types.FilterAvailableFields tryGetAvailableFilds();
		genrap.logic.intf.types.ValueRefExpr tryGetCurrentExprForFilter();
		genrap.odl.intf.types.expr.ValueExpr tryConvertFilterExpr(genrap.logic.intf.types.FilterExpr filterExpr);
		/// <summary>
		/// This is the reverse of tryConvertFilterExpr by type: it reads a ValueExpr back as a
		/// FilterExpr, given an ERSchema and env.
		/// </summary>
		genrap.logic.intf.types.FilterExpr tryExtractValueExprForFilter(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.expr.ValueExpr expr);
	}
}
