/*
 * Declares the text side of expressions: parsing strings into value, for, link-path and general
 * expression kinds, and printing them back to strings. It also reports a value expression's data
 * type, remaps a value expression, and supplies the ExtendedEnv contexts the other calls take. The
 * parse and print methods take an ExtendedEnv, and usually a UFNames as well. The tryGet...Env
 * methods here are the members that return an ExtendedEnv, so a caller can pass their result into
 * a parse or print call. Parameter order differs between methods, so check each signature before
 * passing env and ufn.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ExprTextIntf
	{
		genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(System.String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
		genrap.odl.intf.types.expr.ForExpr tryParseForExpr(System.String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
		genrap.reportschema.document.ExprKind tryParseExprKind(System.String text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
		genrap.odl.intf.types.datatypes.DataType tryGetDataType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env);
		/// <summary>
		/// Takes two environments, env and folioEnv, where the other print methods take one;
		/// folioEnv has the same ExtendedEnv type that tryGetCurrentFolioEnv returns.
		/// </summary>
		System.String tryPrettyPrintExpr(genrap.reportschema.document.ExprKind expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv, genrap.ufn.intf.types.UFNames ufn);
		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentExprEnv();
		genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnv(System.String id, bool isFolio);
		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(bool inside);
		genrap.odl.intf.types.query.ExtendedEnv tryGetDropExprEnv(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard);
		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentFilterlExprEnv();
		genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentFolioEnv();
		
		System.String tryPrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn);
		
		/// <summary>
		/// The order here is expression, ufn, env, the reverse of tryParseValueExpr's env, ufn;
		/// UFNames and ExtendedEnv are unrelated types, so the compiler rejects a swapped call.
		/// </summary>
		System.String tryPrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		
		System.String tryNicePrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		System.String tryNicePrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr forExpr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		System.String tryPrettyPrintLinkExpr(genrap.odl.intf.types.expr.LinkExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		genrap.odl.intf.types.expr.LinkPath tryParseLinkPath(System.String text, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env);
		
		/// <summary>
		/// Besides the expression and its env, this takes an entity reference, an environment
		/// reference and a link path, and returns a ValueExpr.
		/// </summary>
		genrap.odl.intf.types.expr.ValueExpr tryRemapExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.query.ExtendedEnv env);
		System.String prettyPrintFunction(genrap.odl.intf.types.fixer.Functions function);
	}
}
