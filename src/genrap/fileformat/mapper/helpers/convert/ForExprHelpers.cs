/*
 * Converts iteration expressions between the general ForExpr union and the narrower GroupByForExpr
 * union, and reads an optional filter out of a ForExpr. IdenticalIdsFixVisitor walks a group-by's
 * nested iterator by calling toForExpr, walking the result, and converting back with
 * toGroupByForExpr. This round trip works because only ForEntity, IterGroupExt and unknown
 * variants pass through both directions.
 */
namespace genrap.fileformat.mapper.helpers.convert {
    using genrap.fileformat.types.datatypes;
    using genrap.fileformat.types.expr;
    using ocean.common;

    public class ForExprHelpers {
        /// <summary>
        /// Any variant that GroupByForExpr cannot hold throws. Error, ForJoin and GroupBy raise a
        /// plain RuntimeException, and any unrecognised variant goes through Err.errM.
        /// </summary>
        public static GroupByForExpr toGroupByForExpr(ForExpr expr) {
            GroupByForExpr groupByForExpr;
            if (expr.isForEntity()) {
                groupByForExpr = GroupByForExpr.createForEntity(expr.asForEntity());
            } else if (expr.isIterGroup()) {
                // A plain IterGroup has no GroupByForExpr form, so it is widened to an
                // IterGroupExt built with 0 and a constant boolean "true" filter.
                groupByForExpr = GroupByForExpr.createIterGroupExt(
                    IterGroupExpr.create(0,
                        ValueExpr.createConstVal(TypedValue.create("true",
                            DataType.createBoolean()))));
            } else if (expr.isIterGroupExt()) {
                groupByForExpr = GroupByForExpr.createIterGroupExt(expr.asIterGroupExt());
            } else if (expr.isError() || expr.isForJoin() || expr.isGroupBy()) {
                throw new java.lang.RuntimeException();
            } else if (expr.isUnknownVariant()) {
                groupByForExpr = GroupByForExpr.createUnknownVariant();
            } else {
                throw Err.errM(expr);
            }

            return groupByForExpr;
        }

        /// <summary>
        /// Returns null for Error, ForJoin and IterGroup, which carry no filter here. An unknown
        /// variant yields an unknown ValueExpr rather than null, so callers must handle both cases.
        /// </summary>
        public static ValueExpr tryGetFilter(ForExpr expr) {
            ValueExpr filter;
            if (expr.isForEntity()) {
                filter = expr.asForEntity().getFilter().getExpr();
            } else if (expr.isGroupBy()) {
                filter = expr.asGroupBy().getFilter();
            } else if (expr.isIterGroupExt()) {
                filter = expr.asIterGroupExt().getFilter();
            } else if (expr.isError() || expr.isForJoin() || expr.isIterGroup()) {
                filter = null;
            } else if (expr.isUnknownVariant()) {
                filter = ValueExpr.createUnknownVariant();
            } else {
                throw Err.errM(expr);
            }

            return filter;
        }

        /// <summary>
        /// This is the inverse of toGroupByForExpr for the three shared variants. Anything else
        /// throws.
        /// </summary>
        public static ForExpr toForExpr(GroupByForExpr expr) {
            ForExpr forExpr;
            if (expr.isForEntity()) {
                forExpr = ForExpr.createForEntity(expr.asForEntity());
            } else if (expr.isIterGroupExt()) {
                forExpr = ForExpr.createIterGroupExt(expr.asIterGroupExt());
            } else if (expr.isUnknownVariant()) {
                forExpr = ForExpr.createUnknownVariant();
            } else {
                throw Err.errM(expr);
            }

            return forExpr;
        }
    }
}
