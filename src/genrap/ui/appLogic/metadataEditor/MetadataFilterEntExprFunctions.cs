/*
 * Declares printing, typing and parsing a ValueExpr, with the same signatures as the like-named
 * members of ExprTextIntf. It does not extend ExprTextIntf, so an object implementing one is not
 * usable as the other unless its class implements both.
 */
using System;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;

namespace genrap.ui.appLogic.metadataEditor
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface MetadataFilterEntExprFunctions
	{
		System.String tryPrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		genrap.odl.intf.types.datatypes.DataType tryGetDataType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env);
		genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(System.String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
	}
}
