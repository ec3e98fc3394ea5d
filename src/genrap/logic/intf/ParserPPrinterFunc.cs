/*
 * Parses and pretty-prints For and value expressions. Each call takes the same context in the same
 * order: an ExtendedEnv, UFNames and an ERSchema. The two prettyPrintExpr overloads differ only in
 * expression type, so tryParseForExpr pairs with the ForExpr overload and tryParseValueExpr with
 * the ValueExpr one.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface ParserPPrinterFunc
	{

		genrap.odl.intf.types.expr.ForExpr tryParseForExpr(string forExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er);

		string prettyPrintExpr(genrap.odl.intf.types.expr.ForExpr forExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er);

		string prettyPrintExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er);

		genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(string expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er);

	}
}
