/*
 * Turns a call to a parameterless function into an expression node. createEmpty first rejects any
 * arguments with an error option, then dispatches on the kind to createE or createPi. Each of
 * those builds a new kind value and wraps it in a value expression. A kind that is neither E nor
 * Pi throws.
 */
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.expr.common;
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;


namespace genrap.manip.impl.expr.parser {

  public class EmptyFunctionParser {
    /// <summary> The createEmpty() function.</summary>
    public static ValueExprOption/*!null*/ createEmpty(ValueExprsWithPos/*!null*/ params_, string/*!null*/ expr, EmptyValueExpr/*!null*/ kind) {
      // Any argument count above zero, such as one argument, returns an error option at the
      // argument list's position instead of throwing.
      if (params_.getValExprs().size() != 0) {
        return ExprCreateHelper.createValueExprOptError(expr, params_.getIx(), ErrorMessages.PARSE_ERR_EXPECT_EXACT_0_PARS);
      } else if (kind.isE()) {
        return createE(params_, expr);
      } else if (kind.isPi()) {
        return createPi(params_, expr);
      }
      throw ManipErrors.inconsistentSchema();
    }

    /// <summary> The createE() function.</summary>
    private static ValueExprOption/*!null*/ createE(ValueExprsWithPos/*!null*/ params_, string/*!null*/ expr) {
      EmptyValueExpr eve0 = EmptyValueExpr.createE();
      ValueExpr ve0 = ValueExpr.createEmpty(eve0);
      // The node takes the argument list's position, as it has no token of its own.
      return ValueExprOption.createExpr(ValueExprWithPos.create(ve0, params_.getIx()));
    }

    /// <summary> The createPi() function.</summary>
    private static ValueExprOption/*!null*/ createPi(ValueExprsWithPos/*!null*/ params_, string/*!null*/ expr) {
      EmptyValueExpr eve0 = EmptyValueExpr.createPi();
      ValueExpr ve0 = ValueExpr.createEmpty(eve0);
      return ValueExprOption.createExpr(ValueExprWithPos.create(ve0, params_.getIx()));
    }
  }
}
