/*
 * Groups rows held in memory, folds each group with SUM, AVG, COUNT, MAX or MIN, and also removes
 * duplicate rows and applies ORDER BY. getAggrSig reads the original query into a signature with
 * one element per select column: None, a grouping column, or an aggregate kind. removeAggrs
 * rewrites the query so that it returns plain rows in the same column positions. process then
 * takes those rows with the signature, sorts them on the grouping columns, splits them into runs
 * of equal rows and folds each run into one output row. doDinstinct and the public sort reuse the
 * same RowComparator, keyed on every column or on the ORDER BY columns.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {
    /// <summary>
    /// All members are static and keep no state between calls. The SQL types are updated only
    /// through the values their methods return, which the code stores back into its locals.
    /// </summary>
    public class AggregationProcessor {
        /// <summary>
        /// Must run on the original query, before removeAggrs: on the rewritten query no aggregate
        /// is left and GROUP BY is cleared, so every element would come out as None. If any select
        /// item is an aggregate, each column becomes its aggregate kind or a grouping element,
        /// whether or not GROUP BY is present. Otherwise all columns share one element, None
        /// without GROUP BY and grouping with it. SELECT a, SUM(b) gives [group, sum]; SELECT a, b
        /// GROUP BY a gives [group, group]; SELECT a, b gives [None, None].
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig getAggrSig(genrap.odl_sql.sql.types.QuerySpec spec) {
            genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig = genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig.EMPTY;
            genrap.odl_sql.sql.types.SelectList selectList = spec.getSelectList();
            int count = selectList.size();
            int i;
            genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem elem;
            int j;
            if (isAggr(selectList)) {
                for (i = 0; i < count; i++) {
                    if (isAggr(selectList.@get(i).getItem())) {
                        sig = sig.@add(genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem.createAggr(getKind(selectList.@get(i).getItem())));
                    } else {
                        sig = sig.@add(genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem.createGroupElem());
                    }
                }
            } else {
                if ((object)spec.tryGetGroupBy() == null) {
                    elem = genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem.createNone();
                } else {
                    elem = genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem.createGroupElem();
                }
                for (j = 0; j < count; j++) {
                    sig = sig.@add(elem);
                }
            }
            return sig;
        }
        /// <summary>
        /// Finds the kind through a plain column item or through the expression under an alias; any
        /// other body kind throws.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlAggrKind getKind(genrap.odl_sql.sql.types.SelectItemBody item) {
            if (item.isColumn()) {
                return getKind(item.asColumn());
            } else if (item.isColAlias()) {
                return getKind(item.asColAlias().getExpr());
            } else {
                throw ocean.common.Err.errM(item);
            }
        }
        /// <summary>
        /// A counted-rows item maps to the count kind and an aggregate item to its own kind. An
        /// expression item raises an internal error, and any other kind throws.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlAggrKind getKind(genrap.odl_sql.sql.types.ColumnItem item) {
            if (item.isExpr()) {
                throw ocean.common.Err.err("internal error");
            }
            if (item.isCountRows()) {
                return genrap.odl_sql.sql.types.SqlAggrKind.createCount();
            } else if (item.isAggrExpr()) {
                return item.asAggrExpr().getKind();
            } else {
                throw ocean.common.Err.errM(item);
            }
        }
        /// <summary>
        /// Same per-item test as the loop in isAggr(SelectList). A body that is neither a column
        /// nor an alias throws instead of returning false.
        /// </summary>
        private static bool isAggr(genrap.odl_sql.sql.types.SelectItemBody item) {
            if (item.isColumn()) {
                if (isAggr(item.asColumn())) {
                    return true;
                }
            } else if (item.isColAlias()) {
                if (isAggr(item.asColAlias().getExpr())) {
                    return true;
                }
            } else {
                throw ocean.common.Err.errM(item);
            }
            return false;
        }
        /// <summary>
        /// Returns true at the first aggregate item; an empty list gives false. A body of unknown
        /// kind throws only if it comes before any aggregate.
        /// </summary>
        private static bool isAggr(genrap.odl_sql.sql.types.SelectList list) {
            int count = list.size();
            int i;
            for (i = 0; i < count; i++) {
                genrap.odl_sql.sql.types.SelectItemBody item = list.@get(i).getItem();
                if (item.isColumn()) {
                    if (isAggr(item.asColumn())) {
                        return true;
                    }
                } else if (item.isColAlias()) {
                    if (isAggr(item.asColAlias().getExpr())) {
                        return true;
                    }
                } else {
                    throw ocean.common.Err.errM(item);
                }
            }
            return false;
        }
        /// <summary>
        /// Count-rows and aggregate items always qualify. An expression item qualifies only when
        /// isNullAggr accepts it.
        /// </summary>
        private static bool isAggr(genrap.odl_sql.sql.types.ColumnItem item) {
            if (item.isExpr()) {
                return isNullAggr(item.asExpr());
            } else if (item.isCountRows() || item.isAggrExpr()) {
                return true;
            } else {
                throw ocean.common.Err.errM(item);
            }
        }
        /// <summary>
        /// Only a predicate can qualify. Every listed non-predicate kind gives false and an
        /// unlisted kind throws, so a new expression kind must be added here and to the matching
        /// list in removeAggrs.
        /// </summary>
        private static bool isNullAggr(genrap.odl_sql.sql.types.SqlExpr expr) {
            if (expr.isPredicate()) {
                return isNullAggr(expr.asPredicate());
            } else if (expr.isConstant() || expr.isColumn() || expr.isParam() || expr.isScalarFunc() || expr.isCast() || expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr() || expr.isBinaryExpr() || expr.isCaseSimple() || expr.isCaseSearched() || expr.isKeyword() || expr.isExprWithKeyword() || expr.isClientSideSqlExpr()) {
                return false;
            } else {
                throw ocean.common.Err.errM(expr);
            }
        }
        /// <summary>
        /// A null-check predicate qualifies when its getNot flag is set. Every other listed
        /// predicate kind gives false, and an unlisted kind throws.
        /// </summary>
        private static bool isNullAggr(genrap.odl_sql.sql.types.Predicate predicate) {
            if (predicate.isCheckNull()) {
                return predicate.asCheckNull().getNot();
            } else if (predicate.isExpr() || predicate.isNegation() || predicate.isConjunction() || predicate.isAlternative() || predicate.isComparision() || predicate.isBelongsTo() || predicate.isExists()) {
                return false;
            } else {
                throw ocean.common.Err.errM(predicate);
            }
        }
        /// <summary>
        /// Returns true at the first element that is not None, and an empty signature gives false.
        /// getAggrSig yields either all None or no None, so true also means process can run:
        /// getAggrColumns and getGroupColumns throw on None.
        /// </summary>
        public static bool hasAggr(genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
            int count = sig.size();
            int i;
            for (i = 0; i < count; i++) {
                genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem elem = sig.@get(i);
                if (elem.isNone()) {
                    continue;
                }
                if (elem.isGroupElem() || elem.isAggr()) {
                    return true;
                }
                throw ocean.common.Err.errM(elem);
            }
            return false;
        }
        /// <summary>
        /// Each select item keeps its position, so column i of the fetched rows still matches
        /// element i of the signature. GROUP BY is cleared because process redoes the grouping in
        /// memory.
        /// </summary>
        public static genrap.odl_sql.sql.types.QuerySpec removeAggrs(genrap.odl_sql.sql.types.QuerySpec spec) {
            spec = spec.setSelectList(removeAggrs(spec.getSelectList()));
            spec = spec.setGroupBy(null);
            return spec;
        }
        private static genrap.odl_sql.sql.types.SelectList removeAggrs(genrap.odl_sql.sql.types.SelectList selectList) {
            int count = selectList.size();
            int i;
            for (i = 0; i < count; i++) {
                genrap.odl_sql.sql.types.SelectItem selectItem = selectList.@get(i);
                genrap.odl_sql.sql.types.SelectItemBody body = selectItem.getItem();
                if (body.isColumn()) {
                    body = genrap.odl_sql.sql.types.SelectItemBody.createColumn(removeAggrs(body.asColumn()));
                } else if (body.isColAlias()) {
                    genrap.odl_sql.sql.types.ColumnAliasItem alias = body.asColAlias();
                    alias = alias.setExpr(removeAggrs(alias.getExpr()));
                    body = genrap.odl_sql.sql.types.SelectItemBody.createColAlias(alias);
                } else {
                    throw ocean.common.Err.errM(body);
                }
                // The list returned by put is what the next pass and the caller see, so it
                // replaces selectList each time.
                selectList = selectList.put(i, selectItem.setItem(body));
            }
            return selectList;
        }
        /// <summary>
        /// An aggregate such as SUM(x) becomes the bare x, so the fetched column holds the values
        /// the aggregate will later fold. Expression items go through removeAggrs(SqlExpr).
        /// </summary>
        private static genrap.odl_sql.sql.types.ColumnItem removeAggrs(genrap.odl_sql.sql.types.ColumnItem item) {
            if (item.isExpr()) {
                return genrap.odl_sql.sql.types.ColumnItem.createExpr(removeAggrs(item.asExpr()));
            } else if (item.isCountRows()) {
                // A row count becomes the constant 1, which keeps the column present in each raw
                // row. That value is never null, so evaluateCount counts every row.
                return genrap.odl_sql.sql.types.ColumnItem.createExpr(genrap.odl_sql.sql.types.SqlExpr.createConstant(genrap.odl_sql.sql.types.SqlConstant.createNumberValue("1")));
            } else if (item.isAggrExpr()) {
                return genrap.odl_sql.sql.types.ColumnItem.createExpr(item.asAggrExpr().getExpr());
            } else {
                throw ocean.common.Err.errM(item);
            }
        }
        /// <summary>
        /// Non-predicate expressions come back unchanged. Predicates go to removeAggr, which
        /// unwraps only null checks.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr removeAggrs(genrap.odl_sql.sql.types.SqlExpr expr) {
            if (expr.isPredicate()) {
                return removeAggr(expr.asPredicate());
            } else if (expr.isConstant() || expr.isColumn() || expr.isParam() || expr.isScalarFunc() || expr.isCast() || expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr() || expr.isBinaryExpr() || expr.isCaseSimple() || expr.isCaseSearched() || expr.isKeyword() || expr.isExprWithKeyword() || expr.isClientSideSqlExpr()) {
                return expr;
            } else {
                throw ocean.common.Err.errM(expr);
            }
        }
        /// <summary>
        /// A null check is replaced by the expression it tests, whatever its getNot flag. Other
        /// listed predicates are rewrapped unchanged as expressions.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlExpr removeAggr(genrap.odl_sql.sql.types.Predicate predicate) {
            if (predicate.isCheckNull()) {
                genrap.odl_sql.sql.types.CheckNullPredicate checkNull = predicate.asCheckNull();
                return checkNull.getExpr();
            } else if (predicate.isExpr() || predicate.isNegation() || predicate.isConjunction() || predicate.isAlternative() || predicate.isComparision() || predicate.isBelongsTo() || predicate.isExists()) {
                return genrap.odl_sql.sql.types.SqlExpr.createPredicate(predicate);
            } else {
                throw ocean.common.Err.errM(predicate);
            }
        }
        /// <summary>
        /// Expects rows shaped by removeAggrs and a signature with no None element. Yields one row
        /// per group, with the groups in the order the grouping sort left them.
        /// </summary>
        public static genrap.odl_sql.sql.types.SqlRowset process(genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig, genrap.odl_sql.sql.types.SqlRowset ret) {
            genrap.odl_sql.sql.types.SqlRowsetArray groups = group(sig, ret);
            return computeAggrs(groups, sig);
        }
        /// <summary>
        /// Each group yields exactly one output row; an empty array of groups gives an empty
        /// rowset.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlRowset computeAggrs(genrap.odl_sql.sql.types.SqlRowsetArray rowsets, genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
            genrap.odl_sql.sql.types.SqlRowset result = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
            int count = rowsets.size();
            int i;
            for (i = 0; i < count; i++) {
                genrap.odl_sql.sql.types.SqlRow row = getAggrRow(rowsets.@get(i), sig);
                result = result.@add(row);
            }
            return result;
        }
        /// <summary>
        /// Builds the row in signature order. Grouping columns are copied from the first row of the
        /// group, which RowComparator found equal to every other row there. Aggregate columns are
        /// folded over the whole group. Any slot still null after both passes becomes a null
        /// scalar.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlRow getAggrRow(genrap.odl_sql.sql.types.SqlRowset rowset, genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
            genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray aggrColumns = getAggrColumns(sig);
            genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray groupColumns = getGroupColumns(sig);
            int size = sig.size();
            genrap.odl_sql.sql.types.SqlScalar[] values = new genrap.odl_sql.sql.types.SqlScalar[size];
            int count = groupColumns.size();
            int i;
            // An empty group arises only when there are no grouping columns, so skipping this loop
            // leaves no grouping slot unset.
            if (rowset.size() != 0) {
                genrap.odl_sql.sql.types.SqlRow firstRow = rowset.@get(0);
                for (i = 0; i < count; i++) {
                    int groupColumn = groupColumns.@get(i).getColumn();
                    values[groupColumn] = firstRow.@get(groupColumn);
                }
            }
            count = aggrColumns.size();
            for (i = 0; i < count; i++) {
                int aggrColumn = aggrColumns.@get(i).getColumn();
                // getAggrElem returns the kind and throws for grouping or None elements, which
                // getAggrColumns has already left out.
                genrap.odl_sql.sql.types.SqlScalar aggrValue = evaluateAggr(rowset, aggrColumn, getAggrElem(sig.@get(aggrColumn)));
                values[aggrColumn] = aggrValue;
            }
            genrap.odl_sql.sql.types.SqlRow row = genrap.odl_sql.sql.types.SqlRow.EMPTY;
            for (i = 0; i < size; i++) {
                genrap.odl_sql.sql.types.SqlScalar value = values[i];
                if (value == null) {
                    row = row.@add(genrap.odl_sql.sql.types.SqlScalar.create(null, false));
                } else {
                    row = row.@add(value);
                }
            }
            return row;
        }
        /// <summary>
        /// Dispatches on the kind. The distinct variants throw "not implemented", and any unknown
        /// kind throws too.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlScalar evaluateAggr(genrap.odl_sql.sql.types.SqlRowset rowset, int col, genrap.odl_sql.sql.types.SqlAggrKind aggrElem) {
            if (aggrElem.isSum()) {
                return evaluateSum(rowset, col);
            } else if (aggrElem.isAvg()) {
                return evaluateAvg(rowset, col);
            } else if (aggrElem.isCount()) {
                return evaluateCount(rowset, col);
            } else if (aggrElem.isMax()) {
                return evaluateMax(rowset, col);
            } else if (aggrElem.isMin()) {
                return evaluateMin(rowset, col);
            } else if (aggrElem.isSumDistinct() || aggrElem.isAvgDistinct() || aggrElem.isCountDistinct()) {
                throw ocean.common.Err.err("not implemented");
            }
            throw ocean.common.Err.errM(aggrElem);
        }
        /// <summary>
        /// Null values are skipped. String scalars compare in the Polish locale, and other scalars
        /// compare as decimals, with unparsable text ignored. Values "5", null, "3" give "3":
        /// minNum starts null, takes 5, then 3. An empty group gives a null scalar, and a column
        /// that is null in every row returns row 0's scalar.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlScalar evaluateMin(genrap.odl_sql.sql.types.SqlRowset rowset, int col) {
            if (rowset.size() == 0) {
                return genrap.odl_sql.sql.types.SqlScalar.create(null, false);
            } else {
                genrap.odl_sql.sql.types.SqlScalar min = rowset.@get(0).@get(col);
                ocean.common.BigNum minNum = null;
                int i;
                for (i = 0; i < rowset.size(); i++) {
                    genrap.odl_sql.sql.types.SqlScalar cur = rowset.@get(i).@get(col);
                    string curVal = cur.tryGetValue();
                    if (curVal == null) {
                        continue;
                    }
                    if (cur.getIsString()) {
                        if (isLessString(min.tryGetValue(), curVal)) {
                            min = cur;
                        }
                    } else {
                        ocean.common.BigNum curNum = ocean.common.BigNum.tryParseDecimal(curVal);
                        if (curNum != null && isLessNum(minNum, curNum)) {
                            minNum = curNum;
                            min = cur;
                        }
                    }
                }
                return min;
            }
        }
        /// <summary>
        /// True when no minimum exists yet or when the current number is strictly smaller, so among
        /// equal values the first one seen is kept.
        /// </summary>
        private static bool isLessNum(ocean.common.BigNum minNumOrNull, ocean.common.BigNum curNum) {
            if (minNumOrNull == null) {
                return true;
            } else if (ocean.common.BigNum.cmp(minNumOrNull, curNum) > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// True when no minimum text exists yet or when the current text orders strictly before it.
        /// The Polish-locale comparison decides.
        /// </summary>
        private static bool isLessString(string minValOrNull, string curVal) {
            if (minValOrNull == null) {
                return true;
            } else if (cmpStringPolish(minValOrNull, curVal) > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Mirrors evaluateMin with the comparisons reversed. Values "5", null, "12" give "12",
        /// because they compare as decimals and not as text.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlScalar evaluateMax(genrap.odl_sql.sql.types.SqlRowset rowset, int col) {
            if (rowset.size() == 0) {
                return genrap.odl_sql.sql.types.SqlScalar.create(null, false);
            } else {
                genrap.odl_sql.sql.types.SqlScalar max = rowset.@get(0).@get(col);
                ocean.common.BigNum maxNum = null;
                int i;
                for (i = 0; i < rowset.size(); i++) {
                    genrap.odl_sql.sql.types.SqlScalar cur = rowset.@get(i).@get(col);
                    string curVal = cur.tryGetValue();
                    if (curVal == null) {
                        continue;
                    }
                    if (cur.getIsString()) {
                        if (isGtrString(max.tryGetValue(), curVal)) {
                            max = cur;
                        }
                    } else {
                        ocean.common.BigNum curNum = ocean.common.BigNum.tryParseDecimal(curVal);
                        if (curNum != null && isGtrNum(maxNum, curNum)) {
                            maxNum = curNum;
                            max = cur;
                        }
                    }
                }
                return max;
            }
        }
        /// <summary>
        /// True when no maximum exists yet or when the current number is strictly larger; ties keep
        /// the first value seen.
        /// </summary>
        private static bool isGtrNum(ocean.common.BigNum maxNumOrNull, ocean.common.BigNum curNum) {
            if (maxNumOrNull == null) {
                return true;
            } else if (ocean.common.BigNum.cmp(maxNumOrNull, curNum) < 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// True when no maximum text exists yet or when the current text orders strictly after it
        /// in the Polish locale.
        /// </summary>
        private static bool isGtrString(string maxValOrNull, string curVal) {
            if (maxValOrNull == null) {
                return true;
            } else if (cmpStringPolish(maxValOrNull, curVal) < 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// A factory instance is created on each call. The callers read a positive result as s1
        /// ordering after s2.
        /// </summary>
        private static int cmpStringPolish(string s1, string s2) {
            int result = genrap.odl.ODLFactory.create().compareLocalePL(s1, s2);
            return result;
        }
        private static genrap.odl_sql.sql.types.SqlScalar evaluateCount(genrap.odl_sql.sql.types.SqlRowset rowset, int col) {
            // This counts the rows in the group whose value in col is not null. Three rows with
            // one null give "2", and an empty group gives "0".
            int n = 0;
            int i;
            for (i = 0; i < rowset.size(); i++) {
                if (rowset.@get(i).@get(col).tryGetValue() != null) {
                    n++;
                }
            }
            // The count becomes a non-string scalar holding its decimal text.
            return genrap.odl_sql.sql.types.SqlScalar.create("" + n, false);
        }
        /// <summary>
        /// Averages only non-null values that parse as decimals, and the divisor counts those
        /// alone. Values "2", "4", null, "x" give sum 6 and count 2, so "3".
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlScalar evaluateAvg(genrap.odl_sql.sql.types.SqlRowset rowset, int col) {
            ocean.common.BigNum sum = ocean.common.BigNum.ZERO;
            int size = rowset.size();
            int count = 0;
            int i;
            for (i = 0; i < size; i++) {
                genrap.odl_sql.sql.types.SqlScalar scalar = rowset.@get(i).@get(col);
                string value = scalar.tryGetValue();
                if (value != null) {
                    ocean.common.BigNum num = ocean.common.BigNum.tryParseDecimal(value);
                    if (num != null) {
                        count++;
                        sum = ocean.common.BigNum.add(sum, num);
                    }
                }
            }
            // With no numeric value the result is the text "0", not a null scalar.
            if (count == 0) {
                return genrap.odl_sql.sql.types.SqlScalar.create("0", false);
            } else {
                // count is at least 1 here. A null quotient from tryDiv raises an internal error.
                sum = ocean.common.BigNum.tryDiv(sum, ocean.common.BigNum.fromInt(count));
                if (sum == null) {
                    throw ocean.common.Err.err("internal error");
                }
                return genrap.odl_sql.sql.types.SqlScalar.create(ocean.common.BigNum.toStringDecimal(sum), false);
            }
        }
        /// <summary>
        /// Adds non-null values that parse as decimals and skips the rest. Values "2", null, "x",
        /// "3.5" give "5.5", and an empty group gives the sum of nothing, BigNum.ZERO as decimal
        /// text.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlScalar evaluateSum(genrap.odl_sql.sql.types.SqlRowset rowset, int col) {
            ocean.common.BigNum sum = ocean.common.BigNum.ZERO;
            int size = rowset.size();
            int i;
            for (i = 0; i < size; i++) {
                genrap.odl_sql.sql.types.SqlScalar scalar = rowset.@get(i).@get(col);
                string value = scalar.tryGetValue();
                if (value != null) {
                    ocean.common.BigNum num = ocean.common.BigNum.tryParseDecimal(value);
                    if (num != null) {
                        sum = ocean.common.BigNum.add(sum, num);
                    }
                }
            }
            return genrap.odl_sql.sql.types.SqlScalar.create(ocean.common.BigNum.toStringDecimal(sum), false);
        }
        /// <summary>
        /// Only aggregate elements are valid here. None and grouping elements raise an internal
        /// error, and any other element throws.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlAggrKind getAggrElem(genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem elem) {
            if (elem.isNone() || elem.isGroupElem()) {
                throw ocean.common.Err.err("internal error");
            }
            if (elem.isAggr()) {
                return elem.asAggr();
            }
            throw ocean.common.Err.errM(elem);
        }
        private static genrap.odl_sql.sql.types.SqlRowsetArray group(genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig, genrap.odl_sql.sql.types.SqlRowset rowset) {
            genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray groupColumns = getGroupColumns(sig);
            // With no grouping columns the whole rowset becomes a single group, which lets an
            // aggregate over zero rows produce a row. With grouping columns and no rows there are
            // no groups, which keeps getGroups' non-empty precondition.
            if (groupColumns.size() == 0) {
                return genrap.odl_sql.sql.types.SqlRowsetArray.EMPTY.@add(rowset);
            } else if (rowset.size() == 0) {
                return genrap.odl_sql.sql.types.SqlRowsetArray.EMPTY;
            } else {
                // Sorting on the grouping columns puts equal keys next to each other. getGroups
                // relies on that to split the rows into runs in one pass.
                RowComparator comparator = new RowComparator(groupColumns);
                rowset = sort(rowset, comparator);
                return getGroups(rowset, comparator);
            }
        }
        /// <summary>
        /// Copies the rows into an array, sorts it with ocean.common.Sorter and rebuilds a rowset
        /// in the sorted order.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlRowset sort(genrap.odl_sql.sql.types.SqlRowset rowset, RowComparator comparator) {
            genrap.odl_sql.sql.types.SqlRow[] rows = getAll(rowset);
            ocean.common.Sorter.sort(rows, comparator);
            rowset = fromAll(rows);
            return rowset;
        }
        /// <summary>
        /// Walks the sorted rows, comparing each row to the one before it, and starts a new group
        /// whenever the comparator reports a difference. Keys 1, 1, 2 give groups [1, 1] and [2].
        /// Row 0 seeds the first group, which is why the rowset must not be empty.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlRowsetArray getGroups(genrap.odl_sql.sql.types.SqlRowset rowset, RowComparator comparator) {
            genrap.odl_sql.sql.types.SqlRowsetArray groups = genrap.odl_sql.sql.types.SqlRowsetArray.EMPTY;
            int size = rowset.size();
            ocean.common.Err.ensure(rowset.size() > 0);
            genrap.odl_sql.sql.types.SqlRowset current = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
            genrap.odl_sql.sql.types.SqlRow row = rowset.@get(0);
            genrap.odl_sql.sql.types.SqlRow prevRow = row;
            current = current.@add(row);
            int i;
            for (i = 1; i < size; i++) {
                row = rowset.@get(i);
                if (comparator.compare(prevRow, row) != 0) {
                    groups = groups.@add(current);
                    current = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
                }
                current = current.@add(row);
                prevRow = row;
            }
            // The loop closes a group only on meeting a different row, so the last run is added
            // here.
            groups = groups.@add(current);
            return groups;
        }
        /// <summary>
        /// Each row goes through Err.errN before it is appended, in array order.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlRowset fromAll(genrap.odl_sql.sql.types.SqlRow[] rows) {
            genrap.odl_sql.sql.types.SqlRowset rowset = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
            int i;
            for (i = 0; i < rows.Length; i++) {
                genrap.odl_sql.sql.types.SqlRow row = rows[i];
                ocean.common.Err.errN(row);
                rowset = rowset.@add(row);
            }
            return rowset;
        }
        /// <summary>
        /// Copies the rows in rowset order into an array of the same length for Sorter.
        /// </summary>
        private static genrap.odl_sql.sql.types.SqlRow[] getAll(genrap.odl_sql.sql.types.SqlRowset rowset) {
            int size = rowset.size();
            genrap.odl_sql.sql.types.SqlRow[] rows = new genrap.odl_sql.sql.types.SqlRow[size];
            int i;
            for (i = 0; i < size; i++) {
                rows[i] = rowset.@get(i);
            }
            return rows;
        }
        /// <summary>
        /// Lists the positions that hold aggregates. getAggrRow reads only the column index from
        /// each entry, and a None element raises an internal error.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray getAggrColumns(genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
            genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns = genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray.EMPTY;
            int size = sig.size();
            int i;
            for (i = 0; i < size; i++) {
                genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem elem = sig.@get(i);
                if (elem.isNone()) {
                    throw ocean.common.Err.err("internal error");
                }
                if (elem.isGroupElem()) {
                    continue;
                }
                if (elem.isAggr()) {
                    columns = columns.@add(genrap.odl_sql.engine.impl.virtualdriver.types.ColumnOrder.create(i, true));
                } else {
                    throw ocean.common.Err.errM(elem);
                }
            }
            return columns;
        }
        /// <summary>
        /// Lists grouping positions, each sorted ascending. A None element raises an internal
        /// error, so the signature of a query with neither aggregates nor GROUP BY must not reach
        /// here.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray getGroupColumns(genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig) {
            genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns = genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray.EMPTY;
            int size = sig.size();
            int i;
            for (i = 0; i < size; i++) {
                genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem elem = sig.@get(i);
                if (elem.isNone()) {
                    throw ocean.common.Err.err("internal error");
                }
                if (elem.isGroupElem()) {
                    columns = columns.@add(genrap.odl_sql.engine.impl.virtualdriver.types.ColumnOrder.create(i, true));
                } else if (elem.isAggr()) {
                    continue;
                } else {
                    throw ocean.common.Err.errM(elem);
                }
            }
            return columns;
        }
        /// <summary>
        /// ALL gives false and DISTINCT gives true; any other kind throws.
        /// </summary>
        public static bool isDistinct(genrap.odl_sql.sql.types.MultiKind kind) {
            if (kind.isAll()) {
                return false;
            } else if (kind.isDistinct()) {
                return true;
            } else {
                throw ocean.common.Err.errM(kind);
            }
        }
        /// <summary>
        /// Removes duplicates by treating every column as a grouping key and keeping the first row
        /// of each group. The result follows the comparator's ascending order, not the input order.
        /// An empty rowset is returned at once, which also matters because the column count is read
        /// from row 0.
        /// </summary>
        public static genrap.odl_sql.sql.types.SqlRowset doDinstinct(genrap.odl_sql.sql.types.SqlRowset ret) {
            if (ret.size() == 0) {
                return ret;
            }
            int count = ret.@get(0).size();
            genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig = createFullSig(count);
            genrap.odl_sql.sql.types.SqlRowsetArray groups = group(sig, ret);
            ret = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
            count = groups.size();
            int i;
            for (i = 0; i < count; i++) {
                ret = ret.@add(groups.@get(i).@get(0));
            }
            return ret;
        }
        /// <summary>
        /// A signature of the given length in which every position is a grouping element, so group
        /// compares whole rows.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig createFullSig(int size) {
            genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig sig = genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig.EMPTY;
            int i;
            for (i = 0; i < size; i++) {
                sig = sig.@add(genrap.odl_sql.engine.impl.virtualdriver.types.AggrElem.createGroupElem());
            }
            return sig;
        }
        /// <summary>
        /// Sorts by the ORDER BY items, which refer to select-list positions counting from 1.
        /// </summary>
        public static genrap.odl_sql.sql.types.SqlRowset sort(genrap.odl_sql.sql.types.SqlRowset rowset, genrap.odl_sql.sql.types.OrderByClause order) {
            genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns = getColumns(order);
            RowComparator comparator = new RowComparator(columns);
            return sort(rowset, comparator);
        }
        private static genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray getColumns(genrap.odl_sql.sql.types.OrderByClause order) {
            genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns = genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray.EMPTY;
            int size = order.size();
            int i;
            for (i = 0; i < size; i++) {
                genrap.odl_sql.sql.types.OrderByItem item = order.@get(i);
                // Position 1 means column index 0, so ORDER BY 2 DESC becomes column 1 with asc
                // false.
                columns = columns.@add(genrap.odl_sql.engine.impl.virtualdriver.types.ColumnOrder.create(item.getSelectItem() - 1, item.getAsc()));
            }
            return columns;
        }
        /// <summary>
        /// Compares rows key by key in the given order and returns at the first difference; 0 means
        /// equal on every key. Two nulls count as equal. A null sorts after a non-null value when
        /// ascending and before it when descending.
        /// </summary>
        private class RowComparator : ocean.common.FullComparator {
            private readonly genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns;
            public RowComparator(genrap.odl_sql.engine.impl.virtualdriver.types.ColumnArray columns) {
                this.columns = columns;
            }
            public virtual int compare(object o1, object o2) {
                genrap.odl_sql.sql.types.SqlRow row1 = (genrap.odl_sql.sql.types.SqlRow)o1;
                genrap.odl_sql.sql.types.SqlRow row2 = (genrap.odl_sql.sql.types.SqlRow)o2;
                int count = columns.size();
                int i;
                for (i = 0; i < count; i++) {
                    genrap.odl_sql.engine.impl.virtualdriver.types.ColumnOrder order = columns.@get(i);
                    int column = order.getColumn();
                    genrap.odl_sql.sql.types.SqlScalar scalar1 = row1.@get(column);
                    genrap.odl_sql.sql.types.SqlScalar scalar2 = row2.@get(column);
                    string value1 = scalar1.tryGetValue();
                    string value2 = scalar2.tryGetValue();
                    if (value1 == null) {
                        if (value2 != null) {
                            return getRes(1, order.getAsc());
                        }
                    } else {
                        if (value2 == null) {
                            return getRes(-1, order.getAsc());
                        }
                        // When both scalars are non-string and both parse as decimals, numeric
                        // order decides, so "9" sorts before "10".
                        if (!scalar1.getIsString() && !scalar2.getIsString()) {
                            ocean.common.BigNum num1 = ocean.common.BigNum.tryParseDecimal(value1);
                            ocean.common.BigNum num2 = ocean.common.BigNum.tryParseDecimal(value2);
                            if (num1 != null && num2 != null) {
                                int numCmp = ocean.common.BigNum.cmp(num1, num2);
                                if (numCmp != 0) {
                                    return getRes(numCmp, order.getAsc());
                                }
                            }
                        }
                        // Strings, unparsable numbers and numerically equal numbers fall back to
                        // StringImpl.compareTo. So "1" and "1.0" still differ, and grouping and
                        // doDinstinct keep them apart.
                        int strCmp = com.ms.vjsharp.lang.StringImpl.compareTo(value1, value2);
                        if (strCmp != 0) {
                            return getRes(strCmp, order.getAsc());
                        }
                    }
                }
                return 0;
            }
            /// <summary>
            /// Negates the result for descending keys, so -1 becomes 1 when asc is false.
            /// </summary>
            private int getRes(int res, bool asc) {
                int result = !asc ? -res : res;
                return result;
            }
        }
    }
}
