/*
 * Turns an expression option into the info shown for it. The info pairs an identifier with
 * pretty-printed text, a value or entity kind and an optional error. Printing goes through
 * ManipInfo using the option's query environments, the user function names and the ER schema.
 */
using genrap.logic.intf.types;
using genrap.logic.reportinfo;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.ufn.intf.types;

using ocean.common;
using genrap.odl.intf;

namespace genrap.logic.impl {
    public class ExprOptionConverter
    {
        public static ExprInfoOption convertToExprInfoOption(ExprOption exprOpt, ManipInfo manip, ERSchema erSchema, UFNames ufNames, ExprErrorKind errorOrNull) {
	  ExprInfoOption ret;
	  if (exprOpt.isNone()) {
		// A missing expression with no error stays none. With an error it becomes an info with
		// empty code and text, so the error can still be reported.
		if (errorOrNull == null) {
		  ret = ExprInfoOption.createNone();
		} else {
		  ret = ExprInfoOption.mkExprInfo("", "", ExprTypeKind.createValue(), errorOrNull, null);
		}
	  } else if (exprOpt.isExpr()) {
		// wyra¾enie
		ExprWithEnvs exprWithEnvs = exprOpt.asExpr();
		QueryEnv env = exprWithEnvs.getEnv();
		QueryEnv folioEnv = exprWithEnvs.getFolioEnv();
		ExprHolder exprHolder = exprWithEnvs.getExpr();
		if (exprHolder.isExpr()) {
		  FormatExpr formatExpr = exprHolder.asExpr();
		  Expr expr = formatExpr.getExpr();
		  string code = expr.getId();
		  // The main and folio environments are each extended with the same expression list before
		  // printing.
		  string formatString = manip.prettyPrintExpr(expr.getExpr(), ExtendedEnv.create(env, exprWithEnvs.getExprs()), ExtendedEnv.create(folioEnv, exprWithEnvs.getExprs()), ufNames, erSchema);
		  ret = ExprInfoOption.createExprInfo(ExprInfo.create(code, formatString, ExprTypeKind.createValue(), errorOrNull, formatExpr));
		} else if (exprHolder.isBaseRef()) {
		  string ident = exprHolder.asBaseRef().getIdent();

		  // A base reference is printed from its query's iterator in the main environment only.
		  // Its info has entity kind and no FormatExpr.
		  string formatString = manip.prettyPrintForExpr(exprHolder.asBaseRef().getQuery().getExpr().getIter(), ExtendedEnv.create(env, exprWithEnvs.getExprs())
		  , ufNames, erSchema);

		  ret = ExprInfoOption.createExprInfo(ExprInfo.create(ident, formatString, ExprTypeKind.createEntity(), errorOrNull, null));
		} else {
		  // Expression holders of any other kind, and options that are neither none nor
		  // expression, throw.
		  throw Err.err();
		}
	  } else {
		throw Err.err();
	  }

	  return ret;
	}
    }
}
