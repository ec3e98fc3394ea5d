/*
 * Converts between the general ForExpr variant and the narrower GroupByForExpr, which is built
 * here only from for-entity and iter-group cases. It also reads the filter out of whichever
 * ForExpr case has one. Each method branches on the variant's kind tests and throws Err.errM for
 * any kind it does not list.
 */
using System;

using ocean.common;

using genrap.odl.intf.types.expr;

namespace genrap.odl.helpers {
  public class ForExprHelpers {
    /** returns null if not a GroupByForEntry, error if not converted */
    public static GroupByForExpr tryToGroupByForExpr(ForExpr expr) {
      GroupByForExpr result;
      if (expr.isForEntity()) {
        result = GroupByForExpr.createForEntity(expr.asForEntity());
      }
      else if (expr.isIterGroup()) {
        result = GroupByForExpr.createIterGroup(expr.asIterGroup());
      }
      else if (expr.isError() || expr.isForJoin() || expr.isGroupBy()) {
        // Error, join and group-by iterators have no group-by form, so the try variant returns
        // null for them instead of failing.
        result = null;
      }
      else {
        throw Err.errM(expr);
      }
      return result;
    }

    //------------------------------------------------------------
    public static GroupByForExpr toGroupByForExpr(ForExpr expr) {
      GroupByForExpr result = tryToGroupByForExpr(expr);
      if (result == null) {
        // Turns the null from the try variant into a plain exception, so only for-entity and
        // iter-group inputs succeed here.
        throw new Exception();
      }
      return result;
    }

    //============================================================
    public static ValueExpr tryGetFilter(ForExpr expr) {
      ValueExpr result;
      if (expr.isForEntity()) {
        result = expr.asForEntity().getFilter();
      }
      else if (expr.isGroupBy()) {
        result = expr.asGroupBy().getFilter();
      }
      else if (expr.isIterGroup()) {
        result = expr.asIterGroup().getFilter();
      }
      else if (expr.isError() || expr.isForJoin()) {
        // Error and join expressions carry no single filter and yield null.
        result = null;
      }
      else {
        throw Err.errM(expr);
      }
      return result;
    }

    //============================================================
    public static ForExpr toForExpr(GroupByForExpr expr) {
      ForExpr result;
      if (expr.isForEntity()) {
        result = ForExpr.createForEntity(expr.asForEntity());
      }
      else if (expr.isIterGroup()) {
        result = ForExpr.createIterGroup(expr.asIterGroup());
      }
      else {
        throw Err.errM(expr);
      }
      return result;
    }
  }
}
