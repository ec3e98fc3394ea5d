/*
 * Decides whether two RSQuery values are structurally equal. It compares parameters, value
 * parameters, then the root node's variables and iterators, recursing through iterator nodes,
 * ordered for-expressions, group-bys, domains and value expressions. Each check tests the kind of
 * its first argument with isX predicates and calls the matching comparison only when the second
 * argument has the same kind; a kind mismatch falls through to false. Variables and iterators are
 * matched by key through dictionaries built from the second collection, so their order need not
 * match. Sort orders, group items and expression lists are compared position by position. An
 * unrecognised kind in the first argument throws the error built by Err.errM.
 */
namespace genrap.ui.appLogic.updaters {
    using System;
    
    
    public class RSQueryHelper {
        
        /// <summary>
        /// Identical references, including both null, count as equal, and exactly one null counts
        /// as unequal. Otherwise the result is true only if parameters, value parameters and the
        /// root node all match, checked in that order.
        /// </summary>
        public static bool eq(genrap.odl.intf.types.query.RSQuery query1OrNull, genrap.odl.intf.types.query.RSQuery query2OrNull) {
            if ((query1OrNull == query2OrNull)) {
                return true;
            }
            if (((query1OrNull == null) 
                        || (query2OrNull == null))) {
                return false;
            }
            // The || short-circuits, so value parameters are compared only after the parameters
            // have matched.
            if ((!(checkParams(query1OrNull.getParams(), query2OrNull.getParams()))
                        || !(checkVParams(query1OrNull.getValueParams(), query2OrNull.getValueParams())))) {
                return false;
            }
            if (!(checkRoot(query1OrNull.getRoot(), query2OrNull.getRoot()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Delegates to RSQueryParams.eq; params1 is dereferenced, so it must be non-null once the
        /// queries themselves are non-null.
        /// </summary>
        private static bool checkParams(genrap.odl.intf.types.query.RSQueryParams params1, genrap.odl.intf.types.query.RSQueryParams params2) {
            return params1.eq(params2);
        }
        
        /// <summary>
        /// Same delegation for value parameters, through RSQueryValueParams.eq.
        /// </summary>
        private static bool checkVParams(genrap.odl.intf.types.query.RSQueryValueParams valueParams1, genrap.odl.intf.types.query.RSQueryValueParams valueParams2) {
            return valueParams1.eq(valueParams2);
        }
        
        /// <summary>
        /// Two nodes match when their variables match and then their iterators match. checkIters
        /// calls checkRoot again for each iterator's child node, so these two methods walk the
        /// whole node tree of both queries depth first and stop at the first difference.
        /// </summary>
        private static bool checkRoot(genrap.odl.intf.types.query.RSQueryNode root1, genrap.odl.intf.types.query.RSQueryNode root2) {
            if (!(checkVars(root1.getVars(), root2.getVars()))) {
                return false;
            }
            if (!(checkIters(root1.getIters(), root2.getIters()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Matches iterators by key, not by position. After the size test it indexes iters2 by key
        /// and requires each iterator of iters1 to find a same-key entry whose ordered expression
        /// and child node also match. Example: iters1 [a, b] against iters2 [b, a] with equal
        /// contents gives true, while iters1 [a, b] against iters2 [a, c] gives false once b is not
        /// found.
        /// </summary>
        private static bool checkIters(genrap.odl.intf.types.query.QueryIters iters1, genrap.odl.intf.types.query.QueryIters iters2) {
            // Identical references skip the walk.
            if ((iters1 == iters2)) {
                return true;
            }
            // The size test is what makes the key lookup sufficient. The loop only looks up keys
            // of iters1 in iters2, so without it, extra iterators in iters2 would pass unnoticed.
            if ((iters1.size() != iters2.size())) {
                return false;
            }
            genrap.ui.appLogic.updaters.types.QueryIterDict d2 = getQueryItersDict(iters2);
            {
                int intr = 0;
                for (; (intr < iters1.size()); intr = (intr + 1)) {
                    genrap.odl.intf.types.query.QueryIter j = iters1.get(intr);
                    // A null lookup means iters2 has no iterator with this key.
                    genrap.ui.appLogic.updaters.types.QueryIterItem t1 = d2.tryGet(j.getKey());
                    if ((t1 == null)) {
                        return false;
                    }
                    // Each matched pair must agree on both the ordered expression and the nested
                    // node.
                    if (!(checkOrdered(j.getExpr(), t1.getExpr()))) {
                        return false;
                    }
                    if (!(checkRoot(j.getNode(), t1.getNode()))) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// An ordered for-expression matches when its iteration source matches under checkForExpr
        /// and its sort order matches position by position; identical references skip both checks.
        /// </summary>
        private static bool checkOrdered(genrap.odl.intf.types.query.OrderedForExpr expr1, genrap.odl.intf.types.query.OrderedForExpr expr2) {
            if ((expr1 == expr2)) {
                return true;
            }
            if (!(checkForExpr(expr1.getIter(), expr2.getIter()))) {
                return false;
            }
            if (!(checkSort(expr1.getSortOrder(), expr2.getSortOrder()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Sort keys compare by index: the counts must be equal, then each index needs the same
        /// ascending flag and matching expressions. Example: [x ascending, y descending] against [y
        /// descending, x ascending] gives false at index 0, where the flags already differ.
        /// </summary>
        private static bool checkSort(genrap.odl.intf.types.query.SortOrder sort1, genrap.odl.intf.types.query.SortOrder sort2) {
            if ((sort1.size() != sort2.size())) {
                return false;
            }
            {
                int intr = 0;
                for (; (intr < sort1.size()); intr = (intr + 1)) {
                    genrap.odl.intf.types.query.OrderExpr i = sort1.get(intr);
                    genrap.odl.intf.types.query.OrderExpr j = sort2.get(intr);
                    if ((i.getAscending() != j.getAscending())) {
                        return false;
                    }
                    if (!(checkExpr(i.getExpr(), j.getExpr()))) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Compares iteration sources by the kind of iter1. Entity iterations compare filter and
        /// domain, group-bys and iterator groups recurse into their own checks, and two error kinds
        /// always count as equal. When iter2 is of another kind, control leaves the if chain and
        /// reaches the final return false.
        /// </summary>
        private static bool checkForExpr(genrap.odl.intf.types.expr.ForExpr iter1, genrap.odl.intf.types.expr.ForExpr iter2) {
            if (iter1.isForEntity()) {
                if (iter2.isForEntity()) {
                    return checkForEntity(iter1.asForEntity(), iter2.asForEntity());
                }
            }
            else {
                if (iter1.isForJoin()) {
                    ocean.common.Err.info("not implemented");
                    return false;
                }
                else {
                    if (iter1.isGroupBy()) {
                        if (iter2.isGroupBy()) {
                            return checkGroupBy(iter1.asGroupBy(), iter2.asGroupBy());
                        }
                    }
                    else {
                        if (iter1.isIterGroup()) {
                            if (iter2.isIterGroup()) {
                                return checkIterGroup(iter1.asIterGroup(), iter2.asIterGroup());
                            }
                        }
                        else {
                            if (iter1.isError()) {
                                if (iter2.isError()) {
                                    return true;
                                }
                            }
                            else {
                                // Throws the error from Err.errM, so any new ForExpr kind must be
                                // added to this chain.
                                throw ocean.common.Err.errM(iter1);
                            }
                        }
                    }
                }
            }
            // Reached when iter1 has a handled kind that iter2 does not share.
            return false;
        }
        
        /// <summary>
        /// A group-by matches when its grouped iteration source, its group items by position and
        /// its filter expression all match, checked in that order.
        /// </summary>
        private static bool checkGroupBy(genrap.odl.intf.types.expr.GroupByExpr expr1, genrap.odl.intf.types.expr.GroupByExpr expr2) {
            if (!(checkGroupIter(expr1.getIter(), expr2.getIter()))) {
                return false;
            }
            if (!(checkGoupItems(expr1.getGroupItems(), expr2.getGroupItems()))) {
                return false;
            }
            if (!(checkExpr(expr1.getFilter(), expr2.getFilter()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Positional: the counts must be equal, then item i of each list is compared, so reordered
        /// group items count as different.
        /// </summary>
        private static bool checkGoupItems(genrap.odl.intf.types.expr.GroupItems items1, genrap.odl.intf.types.expr.GroupItems items2) {
            if ((items1.size() != items2.size())) {
                return false;
            }
            {
                int intr = 0;
                for (; (intr < items1.size()); intr = (intr + 1)) {
                    if (!(checkGroupItem(items1.get(intr), items2.get(intr)))) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// A group item is either an expression, compared structurally by checkExpr, or an entity,
        /// compared by its own eq. Differing kinds give false, and an item1 of neither kind throws.
        /// </summary>
        private static bool checkGroupItem(genrap.odl.intf.types.expr.GroupItem item1, genrap.odl.intf.types.expr.GroupItem item2) {
            if (item1.isExpr()) {
                if (item2.isExpr()) {
                    return checkExpr(item1.asExpr(), item2.asExpr());
                }
            }
            else {
                if (item1.isEntity()) {
                    if (item2.isEntity()) {
                        return item1.asEntity().eq(item2.asEntity());
                    }
                }
                else {
                    throw ocean.common.Err.errM(item1);
                }
            }
            return false;
        }
        
        /// <summary>
        /// A group-by may iterate over an entity or over an iterator group only. The dispatch
        /// follows checkForExpr, so a kind mismatch gives false and any other kind of iter1 throws.
        /// </summary>
        private static bool checkGroupIter(genrap.odl.intf.types.expr.GroupByForExpr iter1, genrap.odl.intf.types.expr.GroupByForExpr iter2) {
            if (iter1.isForEntity()) {
                if (iter2.isForEntity()) {
                    return checkForEntity(iter1.asForEntity(), iter2.asForEntity());
                }
            }
            else {
                if (iter1.isIterGroup()) {
                    if (iter2.isIterGroup()) {
                        return checkIterGroup(iter1.asIterGroup(), iter2.asIterGroup());
                    }
                }
                else {
                    throw ocean.common.Err.errM(iter1);
                }
            }
            return false;
        }
        
        /// <summary>
        /// Iterator groups match when their getRef values compare equal and their filters match
        /// structurally.
        /// </summary>
        private static bool checkIterGroup(genrap.odl.intf.types.expr.IterGroupExpr expr1, genrap.odl.intf.types.expr.IterGroupExpr expr2) {
            if ((expr1.getRef() != expr2.getRef())) {
                return false;
            }
            if (!(checkExpr(expr1.getFilter(), expr2.getFilter()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// An entity iteration matches when its filter expression and then its domain match.
        /// </summary>
        private static bool checkForEntity(genrap.odl.intf.types.expr.ForEntity entity1, genrap.odl.intf.types.expr.ForEntity entity2) {
            if (!(checkExpr(entity1.getFilter(), entity2.getFilter()))) {
                return false;
            }
            if (!(checkDomain(entity1.getDomain(), entity2.getDomain()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Domains have four handled kinds: a link, compared by checkLink, and all, where and
        /// user-function domains, each compared with its own eq. Different kinds give false through
        /// the final return, and a domain1 of any other kind throws.
        /// </summary>
        private static bool checkDomain(genrap.odl.intf.types.expr.DomainExpr domain1, genrap.odl.intf.types.expr.DomainExpr domain2) {
            if (domain1.isLink()) {
                if (domain2.isLink()) {
                    return checkLink(domain1.asLink(), domain2.asLink());
                }
            }
            else {
                if (domain1.isAll()) {
                    if (domain2.isAll()) {
                        return domain1.asAll().eq(domain2.asAll());
                    }
                }
                else {
                    if (domain1.isWhere()) {
                        if (domain2.isWhere()) {
                            return domain1.asWhere().eq(domain2.asWhere());
                        }
                    }
                    else {
                        if (domain1.isUserFunct()) {
                            if (domain2.isUserFunct()) {
                                return domain1.asUserFunct().eq(domain2.asUserFunct());
                            }
                        }
                        else {
                            throw ocean.common.Err.errM(domain1);
                        }
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Links match when their environment reference and link path are equal under their eq
        /// methods, checked in that order.
        /// </summary>
        private static bool checkLink(genrap.odl.intf.types.expr.LinkExpr expr1, genrap.odl.intf.types.expr.LinkExpr expr2) {
            if (!(expr1.getEnvRef().eq(expr2.getEnvRef()))) {
                return false;
            }
            if (!(expr1.getLinkPath().eq(expr2.getLinkPath()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Uses the keyed strategy of checkIters: identical references return true, sizes must
        /// agree, vars2 is indexed by key, and each variable of vars1 must find a same-key entry
        /// with a matching expression. Example: vars1 {k: constant 1} against vars2 {k: constant 2}
        /// reaches checkVar, then checkExpr, and gives false if the two constants are unequal under
        /// their eq.
        /// </summary>
        private static bool checkVars(genrap.odl.intf.types.query.QueryVars vars1, genrap.odl.intf.types.query.QueryVars vars2) {
            if ((vars1 == vars2)) {
                return true;
            }
            if ((vars1.size() != vars2.size())) {
                return false;
            }
            genrap.ui.appLogic.updaters.types.QueryVarDict d2 = getQueryVarDict(vars2);
            {
                int intr = 0;
                for (; (intr < vars1.size()); intr = (intr + 1)) {
                    genrap.odl.intf.types.query.QueryVar j = vars1.get(intr);
                    // No entry under this key means vars2 lacks the variable.
                    genrap.ui.appLogic.updaters.types.QueryVarItem t1 = d2.tryGet(j.getKey());
                    if ((t1 == null)) {
                        return false;
                    }
                    if (!(checkVar(j.getExpr(), t1.getExpr()))) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// A variable expression is either a value expression, compared structurally, or an
        /// identifier, compared by its eq. Mismatched kinds give false, and an unknown kind of
        /// expr1 throws.
        /// </summary>
        private static bool checkVar(genrap.odl.intf.types.query.QueryVarExpr expr1, genrap.odl.intf.types.query.QueryVarExpr expr2) {
            if (expr1.isValueExpr()) {
                genrap.odl.intf.types.expr.ValueExpr i = expr1.asValueExpr();
                if (expr2.isValueExpr()) {
                    return checkExpr(i, expr2.asValueExpr());
                }
            }
            else {
                if (expr1.isIdentExpr()) {
                    genrap.odl.intf.types.query.IdentExpr i = expr1.asIdentExpr();
                    if (expr2.isIdentExpr()) {
                        return i.eq(expr2.asIdentExpr());
                    }
                }
                else {
                    throw ocean.common.Err.errM(expr1);
                }
            }
            return false;
        }

        /// <summary>
        /// Structural comparison of value expressions, dispatching on the kind of expr1 in the
        /// order of the chain below. Constants, empty values, value references and errors use their
        /// eq, while value parameters, expression references and special SQL use Equals.
        /// Parentheses, unary, binary, multi-operand, attribute, aggregation, exists and count
        /// expressions recurse. When expr2 is of a different kind the chain falls through to false.
        /// Example: a parenthesised a against a bare a gives false, since parentheses are only
        /// unwrapped when both sides have them.
        /// </summary>
        private static bool checkExpr(genrap.odl.intf.types.expr.ValueExpr expr1, genrap.odl.intf.types.expr.ValueExpr expr2) {
            if ((expr1 == expr2)) {
                return true;
            }
            if (expr1.isConstVal()) {
                if (expr2.isConstVal()) {
                    return expr1.asConstVal().eq(expr2.asConstVal());
                }
            }
            else {
                if (expr1.isEmpty()) {
                    if (expr2.isEmpty()) {
                        return expr1.asEmpty().eq(expr2.asEmpty());
                    }
                }
                else {
                    if (expr1.isParentheses()) {
                        if (expr2.isParentheses()) {
                            return checkExpr(expr1.asParentheses(), expr2.asParentheses());
                        }
                    }
                    else {
                        if (expr1.isValueParam()) {
                            if (expr2.isValueParam()) {
                                // Equals, not eq, so the result depends on how the parameter type
                                // overrides Equals.
                                return expr1.asValueParam().Equals(expr2.asValueParam());
                            }
                        }
                        else {
                            if (expr1.isUnary()) {
                                if (expr2.isUnary()) {
                                    return checkUnaryExpr(expr1.asUnary(), expr2.asUnary());
                                }
                            }
                            else {
                                if (expr1.isBinaryExpr()) {
                                    if (expr2.isBinaryExpr()) {
                                        return checkBinaryExpr(expr1.asBinaryExpr(), expr2.asBinaryExpr());
                                    }
                                }
                                else {
                                    if (expr1.isMultiExpr()) {
                                        if (expr2.isMultiExpr()) {
                                            return checkMultiExpr(expr1.asMultiExpr(), expr2.asMultiExpr());
                                        }
                                    }
                                    else {
                                        if (expr1.isAttribute()) {
                                            if (expr2.isAttribute()) {
                                                return checkAttribute(expr1.asAttribute(), expr2.asAttribute());
                                            }
                                        }
                                        else {
                                            if (expr1.isValueRef()) {
                                                if (expr2.isValueRef()) {
                                                    return expr1.asValueRef().eq(expr2.asValueRef());
                                                }
                                            }
                                            else {
                                                if (expr1.isExprRef()) {
                                                    if (expr2.isExprRef()) {
                                                        return expr1.asExprRef().Equals(expr2.asExprRef());
                                                    }
                                                }
                                                else {
                                                    if (expr1.isError()) {
                                                        if (expr2.isError()) {
                                                            return expr1.asError().eq(expr2.asError());
                                                        }
                                                    }
                                                    else {
                                                        if (expr1.isSpecialSql()) {
                                                            if (expr2.isSpecialSql()) {
                                                                return expr1.asSpecialSql().Equals(expr2.asSpecialSql());
                                                            }
                                                        }
                                                        else {
                                                            if (expr1.isAggregationWithRef()) {
                                                                if (expr2.isAggregationWithRef()) {
                                                                    return checkAggregation(expr1.asAggregationWithRef(), expr2.asAggregationWithRef());
                                                                }
                                                            }
                                                            else {
                                                                if (expr1.isExistsWithRef()) {
                                                                    if (expr2.isExistsWithRef()) {
                                                                        // Exists and count both yield a ForExprVal, compared
                                                                        // by checkForExprVal.
                                                                        return checkForExprVal(expr1.asExistsWithRef(), expr2.asExistsWithRef());
                                                                    }
                                                                }
                                                                else {
                                                                    if (expr1.isCountWithRef()) {
                                                                        if (expr2.isCountWithRef()) {
                                                                            return checkForExprVal(expr1.asCountWithRef(), expr2.asCountWithRef());
                                                                        }
                                                                    }
                                                                    else {
                                                                        // An expression kind missing from this chain throws,
                                                                        // so new kinds must be added here.
                                                                        throw ocean.common.Err.errM(expr1);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when expr2's kind differs from the kind matched for expr1.
            return false;
        }
        
        /// <summary>
        /// A unary expression matches when its operand and then its operator kind match.
        /// </summary>
        private static bool checkUnaryExpr(genrap.odl.intf.types.expr.UnaryValueExpr expr1, genrap.odl.intf.types.expr.UnaryValueExpr expr2) {
            if (!(checkExpr(expr1.getExpr(), expr2.getExpr()))) {
                return false;
            }
            if (!(expr1.getKind().eq(expr2.getKind()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Operands compare by position, so a + b against b + a gives false even for commutative
        /// operators; the operator kind is checked last.
        /// </summary>
        private static bool checkBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr expr1, genrap.odl.intf.types.expr.BinaryValueExpr expr2) {
            if (!(checkExpr(expr1.getE1(), expr2.getE1()))) {
                return false;
            }
            if (!(checkExpr(expr1.getE2(), expr2.getE2()))) {
                return false;
            }
            if (!(expr1.getKind().eq(expr2.getKind()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Operand lists are compared by position through checkExprs, then the operator kind is
        /// compared.
        /// </summary>
        private static bool checkMultiExpr(genrap.odl.intf.types.expr.MultiValueExpr expr1, genrap.odl.intf.types.expr.MultiValueExpr expr2) {
            if (!(checkExprs(expr1.getExprs(), expr2.getExprs()))) {
                return false;
            }
            if (!(expr1.getKind().eq(expr2.getKind()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The counts must be equal, then element i is compared against element i; two empty lists
        /// are equal.
        /// </summary>
        private static bool checkExprs(genrap.odl.intf.types.expr.ValueExprs exprs1, genrap.odl.intf.types.expr.ValueExprs exprs2) {
            if ((exprs1.size() != exprs2.size())) {
                return false;
            }
            {
                int intr = 0;
                for (; (intr < exprs1.size()); intr = (intr + 1)) {
                    if (!(checkExpr(exprs1.get(intr), exprs2.get(intr)))) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// An attribute reference matches when its environment reference, attribute reference and
        /// link path all match under their eq.
        /// </summary>
        private static bool checkAttribute(genrap.odl.intf.types.expr.AttrValueExpr expr1, genrap.odl.intf.types.expr.AttrValueExpr expr2) {
            if (!(expr1.getEnvRef().eq(expr2.getEnvRef()))) {
                return false;
            }
            if (!(expr1.getAttrRef().eq(expr2.getAttrRef()))) {
                return false;
            }
            if (!(expr1.getLinkPath().eq(expr2.getLinkPath()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// An aggregation matches when its iteration source, its aggregated expression and its
        /// aggregation function match, checked in that order.
        /// </summary>
        private static bool checkAggregation(genrap.odl.intf.types.expr.AggregationWithRefExpr aggr1, genrap.odl.intf.types.expr.AggregationWithRefExpr aggr2) {
            if (!(checkForExprVal(aggr1.getIter(), aggr2.getIter()))) {
                return false;
            }
            if (!(checkExpr(aggr1.getExpr(), aggr2.getExpr()))) {
                return false;
            }
            if (!(aggr1.getAggrFunc().eq(aggr2.getAggrFunc()))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// An iteration source is either an inline for-expression, compared structurally by
        /// checkForExpr, or a reference, compared with Equals. Mismatched kinds give false, and an
        /// unknown kind of iter1 throws.
        /// </summary>
        private static bool checkForExprVal(genrap.odl.intf.types.expr.ForExprVal iter1, genrap.odl.intf.types.expr.ForExprVal iter2) {
            if (iter1.isForExpr()) {
                if (iter2.isForExpr()) {
                    return checkForExpr(iter1.asForExpr(), iter2.asForExpr());
                }
            }
            else {
                if (iter1.isRef()) {
                    if (iter2.isRef()) {
                        return iter1.asRef().Equals(iter2.asRef());
                    }
                }
                else {
                    throw ocean.common.Err.errM(iter1);
                }
            }
            return false;
        }
        
        /// <summary>
        /// Builds a key lookup from QueryVars, starting at EMPTY and reassigning res after each
        /// put, since put returns the dictionary to continue with. Only the key and expression are
        /// stored, which are the parts checkVars reads.
        /// </summary>
        private static genrap.ui.appLogic.updaters.types.QueryVarDict getQueryVarDict(genrap.odl.intf.types.query.QueryVars vars) {
            genrap.ui.appLogic.updaters.types.QueryVarDict res = genrap.ui.appLogic.updaters.types.QueryVarDict.EMPTY;
            {
                int intr = 0;
                for (; (intr < vars.size()); intr = (intr + 1)) {
                    genrap.odl.intf.types.query.QueryVar v = vars.get(intr);
                    {
                        res = res.put(genrap.ui.appLogic.updaters.types.QueryVarItem.create(v.getKey(), v.getExpr()));
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Same construction for iterators, storing key, ordered expression and child node, the
        /// three parts checkIters reads.
        /// </summary>
        private static genrap.ui.appLogic.updaters.types.QueryIterDict getQueryItersDict(genrap.odl.intf.types.query.QueryIters iters) {
            genrap.ui.appLogic.updaters.types.QueryIterDict res = genrap.ui.appLogic.updaters.types.QueryIterDict.EMPTY;
            {
                int intr = 0;
                for (; (intr < iters.size()); intr = (intr + 1)) {
                    genrap.odl.intf.types.query.QueryIter v = iters.get(intr);
                    {
                        res = res.put(genrap.ui.appLogic.updaters.types.QueryIterItem.create(v.getKey(), v.getExpr(), v.getNode()));
                    }
                }
            }
            return res;
        }
    }
}
