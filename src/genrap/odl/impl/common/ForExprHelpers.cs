/*
 * Converts between ForExpr and the narrower GroupByForExpr, which covers only for-entity and
 * iter-group iterations. tryToGroupByForExpr returns null for error, join and group-by forms, and
 * toGroupByForExpr turns that null into an ODL error. toForExpr widens back, and an unrecognised
 * variant raises a general error in every direction.
 */
using genrap.odl.intf.types.expr;

namespace genrap.odl.impl.common
{
	public class ForExprHelpers {

		public static GroupByForExpr tryToGroupByForExpr(ForExpr expr) {
			if (expr.isForEntity()) {
				return GroupByForExpr.createForEntity(expr.asForEntity());
			} else if (expr.isIterGroup()) {
				return GroupByForExpr.createIterGroup(expr.asIterGroup());
			} else if (expr.isError() || expr.isForJoin() || expr.isGroupBy()) {
				return null;
			} else {
				throw ocean.common.Err.errM(expr);
			}
		}

		public static GroupByForExpr toGroupByForExpr(ForExpr expr) {
			GroupByForExpr res = tryToGroupByForExpr(expr);
			if (res == null) {
				throw ODLErr.err();
			}
			return res;
		}

		/// <summary>
		/// EnvUtils calls this when a group-by needs the appendix of its iterated source.
		/// </summary>
		public static ForExpr        toForExpr                 (GroupByForExpr expr) {
			if (expr.isForEntity()) {
				return ForExpr.createForEntity(expr.asForEntity());
			} else if (expr.isIterGroup()) {
				return ForExpr.createIterGroup(expr.asIterGroup());
			} else {
				throw ocean.common.Err.errM(expr);
			}
		}
	}
}
