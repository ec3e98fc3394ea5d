/*
 * Rewrites a query tree, or a single group item, so that references to one grouped item are
 * replaced by that item's content. The grouped item is identified by a local stack index and an
 * item index. Each map overload handles one node kind: it rebuilds the node through its setters
 * and recurses into the children. It passes a depth d that grows by one inside each nested scope,
 * so a reference matches only when its stack index equals stackRef + d. Matching value references
 * become the group item's expression, and matching link, attribute and identifier references are
 * rebased onto the group item's entity path.
 */
namespace genrap.odl.impl.utils
{
    using ocean.common;
    using genrap.odl.impl.common;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;

    public class GroupItemInliner
    {
        /// <summary>
        /// Stack index of the grouped item as seen from the starting node, that is, at depth zero.
        /// </summary>
        private readonly int stackRef;
        private readonly int itemRef;
        /// <summary>
        /// The item that replaces matching references: an expression item replaces value
        /// references, and an entity item extends link paths.
        /// </summary>
        private readonly GroupItem grpItem;

        /// <summary>
        /// Private: callers go through one of the static inlineGroupItem entry points, which build
        /// an inliner and start the walk at depth zero.
        /// </summary>
        private GroupItemInliner(int stackRef, int itemRef, GroupItem grpItem)
        {
            this.stackRef = stackRef;
            this.itemRef = itemRef;
            this.grpItem = grpItem;
        }

        /// <summary>
        /// Depth starts at 0, so stackRef is compared as given against references in the top node's
        /// own variables and iterators.
        /// </summary>
        public static RSQueryNode inlineGroupItem(RSQueryNode node, int stackRef, int itemRef, GroupItem grpItem)
        {
            GroupItemInliner inl = new GroupItemInliner(stackRef, itemRef, grpItem);
            return inl.map(node, 0);
        }

        /// <summary>
        /// Same walk as the query overload, applied to a single group item, also from depth zero.
        /// </summary>
        public static GroupItem inlineGroupItem(GroupItem expr, int stackRef, int itemRef, GroupItem grpItem)
        {
            GroupItemInliner inl = new GroupItemInliner(stackRef, itemRef, grpItem);
            return inl.map(expr, 0);
        }

        /// <summary>
        /// Returns null for an expression group item, which tells map(LinkExpr) to leave link
        /// references untouched. For an entity item it builds a link from local slot (0,0) along
        /// the entity's path, and map(LinkExpr) then shifts that link by the current depth. An item
        /// of any other kind raises Err.errM.
        /// </summary>
        private LinkExpr tryGetGrpLinkExpr()
        {
            GroupItem giGI = grpItem;

            // rozpatrujemy dwa przypadki
            if (giGI.isExpr())                    // jezeli grupujemy jakies wyradzenie ...
            {
                return null;
            }
            else if (giGI.isEntity())          // wpp. musimy miec do czynienia z grupowaniem po linkexprzie...
            {
                // tworzymy przykladowy expr... I to na tym poziomie zagniezdzenia (poziomie zerowym)
                return LinkExpr.create(EnvRef.mkLocal(0, 0), giGI.asEntity());
            }
            // nigdy w zyciu tutaj nie dojdziemy...
            throw Err.errM(giGI);
        }

        /// <summary>
        /// Example: with stackRef 1 and itemRef 2, at depth 1 a reference to local(2,2) matches and
        /// is replaced, while local(1,2) does not and null is returned, so the caller keeps the
        /// original. The replacement's stack references are changed through EnvStackRefChanger
        /// using d, because the substituted expression now sits d scopes deeper than the group
        /// item.
        /// </summary>
        private ValueExpr tryMapValueRef(LocalEnvRef giRef, int d)
        {
            GroupItemInliner _this = this;

            if (giRef.getStackIx() == stackRef + d && giRef.getItemIx() == itemRef)    // do we have a hit to one of group items?..
            {
                // tutaj musimy zamienic go w wyrazenei i przesunaic w wyrazeniu "adresy" zmiennych...
                ValueExpr ve = _this.asExpr(grpItem);
                return EnvStackRefChanger.changeStackRefs(ve, null, d, 0);
            }
            return null;
        }

        /// <summary>
        /// Only an expression group item can stand in for a value reference. An entity item raises
        /// ODLErr, and an item of neither kind raises Err.errM.
        /// </summary>
        private ValueExpr asExpr(GroupItem grpItem)
        {
            if (grpItem.isExpr())
                return grpItem.asExpr();

            if (grpItem.isEntity())
                // nieodwzorowane...
                throw ODLErr.err();

            throw Err.errM(grpItem);
        }

        /// <summary>
        /// On a match with an entity group item, the result takes the group item's base reference
        /// shifted by d. Its path is the group item's path followed by the original path, so a
        /// reference g.x over a group path p becomes p.x from the group's base. With an expression
        /// group item, or with no match, the link is returned as given.
        /// </summary>
        private LinkExpr map(LinkExpr expr, int d)
        {
            GroupItemInliner _this = this;

            LinkExpr ret;
            if (_this.isToBeInlined(expr.getEnvRef(), d))          // sprawdzamy, czy przypadkiem bedziemy grupowali ten wlanie link
            {
                // tak, bedziemy grupowali...
                LinkExpr giLE = _this.tryGetGrpLinkExpr();
                if (giLE == null)
                    ret = expr;
                else
                {
                    EnvRef envRef = giLE.getEnvRef();
                    envRef = EnvStackRefChanger.changeStackRef(envRef, d, 0);
                    LinkPath linkPath = giLE.getLinkPath();
                    linkPath = linkPath.concat(expr.getLinkPath());
                    ret = giLE.setEnvRef(envRef).setLinkPath(linkPath);
                }
            }
            else
            {
                // nie grupujemy takiego linku
                ret = expr;
            }
            return ret;
        }

        /// <summary>
        /// Parameter references never match. A local reference matches only at stack stackRef + d
        /// and item itemRef. Any other reference kind raises Err.errM.
        /// </summary>
        private bool isToBeInlined(EnvRef @ref, int d)
        {
            bool ret;
            if (@ref.isParam())
                ret = false;
            else if (@ref.isLocal())
            {
                LocalEnvRef er = @ref.asLocal();

                ret = er.getStackIx() == (stackRef + d) && er.getItemIx() == itemRef;
            }
            else
                throw Err.errM(@ref);
            return ret;
        }
        /// <summary>
        /// Wraps the attribute's reference and path in a temporary LinkExpr so the link rule
        /// applies, then copies the resulting reference and path back onto the attribute.
        /// </summary>
        private AttrValueExpr map(AttrValueExpr expr, int d)
        /* podobnie postepujemy w przypadku AttrValueExpr */
        {
            GroupItemInliner _this = this;

            LinkExpr re = _this.map(LinkExpr.create(expr.getEnvRef(), expr.getLinkPath()), d);
            AttrValueExpr ret = expr.setEnvRef(re.getEnvRef()).setLinkPath(re.getLinkPath());

            return ret;
        }

        /// <summary>
        /// Variables are mapped at the node's own depth. For each iteration, the iterator
        /// expression is also mapped at d, while its nested node is mapped at d plus getDepth
        /// because it sees one more scope.
        /// </summary>
        private RSQueryNode map(RSQueryNode node, int d)
        {
            GroupItemInliner _this = this;

            QueryVars vars = node.getVars();
            for (int i = 0; i < vars.size(); i++)
            {
                QueryVar v = vars.get(i);
                QueryVarExpr qve = _this.map(v.getExpr(), d);
                v = v.setExpr(qve);
                vars = vars.put(i, v);
            }

            QueryIters iters = node.getIters();
            for (int i = 0; i < iters.size(); i++)
            {
                QueryIter it = iters.get(i);
                // Depth is taken from the iterator before it is mapped.
                int depth = _this.getDepth(it.getExpr().getIter());
                it = it.setExpr(_this.map(it.getExpr(), d));
                it = it.setNode(_this.map(it.getNode(), d + depth));
                iters = iters.put(i, it);
            }

            RSQueryNode ret = node.setVars(vars).setIters(iters);

            return ret;
        }

        private QueryVarExpr map(QueryVarExpr expr, int d)
        {
            GroupItemInliner _this = this;

            if (expr.isValueExpr())
                return QueryVarExpr.createValueExpr(_this.map(expr.asValueExpr(), d));

            if (expr.isIdentExpr())
                return QueryVarExpr.createIdentExpr(_this.map(expr.asIdentExpr(), d));

            throw Err.errM(expr);
        }

        /// <summary>
        /// Uses the same temporary-LinkExpr approach as the attribute overload, so identifiers
        /// follow the link rule too.
        /// </summary>
        private IdentExpr map(IdentExpr expr, int d)
        {
            GroupItemInliner _this = this;

            LinkExpr re = _this.map(LinkExpr.create(expr.getEnvRef(), expr.getLinkPath()), d);
            IdentExpr ret = expr.setEnvRef(re.getEnvRef()).setLinkPath(re.getLinkPath());

            return ret;
        }

        /// <summary>
        /// The sort order is evaluated inside the iteration, so it is mapped one level deeper than
        /// the iterator.
        /// </summary>
        private OrderedForExpr map(OrderedForExpr expr, int d)
        {
            GroupItemInliner _this = this;

            int depth = _this.getDepth(expr.getIter());
            expr = expr.setIter(_this.map(expr.getIter(), d));
            expr = expr.setSortOrder(_this.map(expr.getSortOrder(), (d + depth)));

            return expr;
        }

        private SortOrder map(SortOrder order, int d)
        {
            GroupItemInliner _this = this;

            for (int i = 0; i < order.size(); i++)
            {
                OrderExpr oe = order.get(i);
                oe = oe.setExpr(_this.map(oe.getExpr(), d));
                order = order.put(i, oe);
            }

            return order;
        }

        private ForExpr map(ForExpr expr, int d)
        {
            GroupItemInliner _this = this;

            if (expr.isForEntity())
                return ForExpr.createForEntity(_this.map(expr.asForEntity(), d));

            if (expr.isForJoin())
                return ForExpr.createForJoin(_this.map(expr.asForJoin(), d));

            if (expr.isGroupBy())
                return ForExpr.createGroupBy(_this.map(expr.asGroupBy(), d));

            if (expr.isIterGroup())
                return ForExpr.createIterGroup(_this.map(expr.asIterGroup(), d));

            throw Err.errM(expr);
        }

        /// <summary>
        /// The filter runs inside the group iteration, hence d + 1.
        /// </summary>
        private IterGroupExpr map(IterGroupExpr iter, int d)
        {
            GroupItemInliner _this = this;

            return iter.setFilter(_this.map(iter.getFilter(), (d + 1)));
        }

        /// <summary>
        /// The domain is evaluated outside the iteration at d, and the filter inside it at d + 1.
        /// </summary>
        private ForEntity map(ForEntity iter, int d)
        {
            GroupItemInliner _this = this;

            iter = iter.setDomain(_this.map(iter.getDomain(), d));
            iter = iter.setFilter(_this.map(iter.getFilter(), (d + 1)));

            return iter;
        }

        /// <summary>
        /// Where conditions and user-function arguments are mapped at the same depth as the domain.
        /// An 'all' domain holds no references and is returned unchanged.
        /// </summary>
        private DomainExpr map(DomainExpr expr, int d)
        {
            GroupItemInliner _this = this;

            if (expr.isLink())
                return DomainExpr.createLink(_this.map(expr.asLink(), d));

            if (expr.isAll())
                return expr;

            if (expr.isWhere())
            {
                WhereDomain wd = expr.asWhere();
                return DomainExpr.createWhere(wd.setCondition(_this.map(wd.getCondition(), d)));
            }

            if (expr.isUserFunct())
            {
                UserFunct uf = expr.asUserFunct();
                uf = uf.setArgs(_this.map(uf.getArgs(), d));
                return DomainExpr.createUserFunct(uf);
            }

            throw Err.errM(expr);
        }

        /// <summary>
        /// Element i of a join is mapped at d + i, so each later element sees one more scope for
        /// every element before it; for example, with d = 0 the third element is mapped at depth 2.
        /// </summary>
        private ForEntities map(ForEntities iters, int d)
        {
            GroupItemInliner _this = this;

            for (int i = 0; i < iters.size(); i++)
                iters = iters.put(i, _this.map(iters.get(i), d + i));

            return iters;
        }

        /// <summary>
        /// Group items and the filter are evaluated inside the grouped iteration, so both use d +
        /// 1, while the iterator stays at d.
        /// </summary>
        private GroupByExpr map(GroupByExpr expr, int d)
        {
            GroupItemInliner _this = this;

            expr = expr.setIter(_this.map(expr.getIter(), d));
            expr = expr.setGroupItems(_this.map(expr.getGroupItems(), d + 1));
            expr = expr.setFilter(_this.map(expr.getFilter(), d + 1));

            return expr;
        }

        private GroupByForExpr map(GroupByForExpr expr, int d)
        {
            GroupItemInliner _this = this;

            // Reuses the ForExpr dispatch by converting to ForExpr and back.
            return ForExprHelpers.toGroupByForExpr(_this.map(ForExprHelpers.toForExpr(expr), d));
        }

        private GroupItems map(GroupItems items, int d)
        {
            GroupItemInliner _this = this;

            for (int i = 0; i < items.size(); i++)
                items = items.put(i, _this.map(items.get(i), d));

            return items;
        }

        /// <summary>
        /// An entity item is wrapped as a link from local (0,0) so it can pass through the link
        /// rule; that reference matches only when stackRef + d is 0 and itemRef is 0. If the mapped
        /// link still refers to stack 0, the result is an entity item with the new path. Otherwise
        /// the original item is returned.
        /// </summary>
        private GroupItem map(GroupItem item, int d)
        {
            GroupItemInliner _this = this;

            if (item.isExpr())
                return GroupItem.createExpr(_this.map(item.asExpr(), d));

            if (item.isEntity())
            {
                EnvRef envRef = EnvRef.mkLocal(0, 0);
                LinkPath pth = item.asEntity();
                LinkExpr le = _this.map(LinkExpr.create(envRef, pth), d);
                if (isTopRef(le.getEnvRef()))
                    return GroupItem.createEntity(le.getLinkPath());
                else
                    return item;
            }

            throw Err.errM(item);
        }

        /// <summary>
        /// Parameters are never at the top, and locals are at the top only at stack index 0. Other
        /// reference kinds raise Err.errM.
        /// </summary>
        private static bool isTopRef(EnvRef @ref)
        {
            if (@ref.isParam())
                return false;

            if (@ref.isLocal())
                return @ref.asLocal().getStackIx() == 0;

            throw Err.errM(@ref);
        }

        /// <summary>
        /// Every iterator kind counts as exactly one scope level, whatever the argument.
        /// </summary>
        private int getDepth(ForExpr expr)
        {
            return 1;
        }

        /// <summary>
        /// Constants, value parameters, special SQL, expression references and errors hold nothing
        /// to rewrite and are returned as is. A kind not handled here raises Err.errM.
        /// </summary>
        private ValueExpr map(ValueExpr expr, int d)
        {
            GroupItemInliner _this = this;

            // nie za bardzo widze tutaj co sensownego z tym mozna by zrobic...
            if (expr.isConstVal())
                return expr;

            if (expr.isParentheses())
                return ValueExpr.createParentheses(_this.map(expr.asParentheses(), d));

            // (i ten raczej tez)...
            if (expr.isValueParam())
                return expr;

            if (expr.isUnary())
                return ValueExpr.createUnary(_this.map(expr.asUnary(), d));

            if (expr.isBinaryExpr())
                return ValueExpr.createBinaryExpr(_this.map(expr.asBinaryExpr(), d));

            if (expr.isMultiExpr())
                return ValueExpr.createMultiExpr(_this.map(expr.asMultiExpr(), d));

            if (expr.isAttribute())
                return ValueExpr.createAttribute(_this.map(expr.asAttribute(), d));

            if (expr.isValueRef())
            {
                // A null from tryMapValueRef means no match, so the original reference is kept.
                ValueExpr ret = _this.tryMapValueRef(expr.asValueRef(), d);  /* wpierw szukamy... mozliwe,
																	 *  ze przypadkiem odnajdziemy element... */
                return ret == null ? expr : ret;
            }

            if (expr.isAggregationWithRef())
                return ValueExpr.createAggregationWithRef(_this.map(expr.asAggregationWithRef(), d));

            if (expr.isExistsWithRef())
                return ValueExpr.createExistsWithRef(_this.map(expr.asExistsWithRef(), d));

            if (expr.isCountWithRef())
                return ValueExpr.createCountWithRef(_this.map(expr.asCountWithRef(), d));

            if (expr.isSpecialSql() || expr.isExprRef() || expr.isError())
                return expr;
            throw Err.errM(expr);
        }

        private UnaryValueExpr map(UnaryValueExpr expr, int d)
        {
            GroupItemInliner _this = this;

            UnaryValueExpr ret = expr.setExpr(_this.map(expr.getExpr(), d));

            return ret;
        }

        private BinaryValueExpr map(BinaryValueExpr expr, int d)
        {
            GroupItemInliner _this = this;

            expr = expr.setE1(_this.map(expr.getE1(), d));
            expr = expr.setE2(_this.map(expr.getE2(), d));

            return expr;
        }

        private MultiValueExpr map(MultiValueExpr expr, int d)
        {
            GroupItemInliner _this = this;

            MultiValueExpr ret = expr.setExprs(_this.map(expr.getExprs(), d));

            return ret;
        }

        private ValueExprs map(ValueExprs exprs, int d)
        {
            GroupItemInliner _this = this;

            for (int i = 0; i < exprs.size(); i++)
                exprs = exprs.put(i, _this.map(exprs.get(i), d));

            return exprs;
        }

        /// <summary>
        /// The aggregated expression is evaluated per element of the iteration, so it is mapped at
        /// d + 1, while the iterator stays at d.
        /// </summary>
        private AggregationWithRefExpr map(AggregationWithRefExpr expr, int d)
        {
            GroupItemInliner _this = this;

            expr = expr.setIter(_this.map(expr.getIter(), d));
            expr = expr.setExpr(_this.map(expr.getExpr(), (d + 1)));

            return expr;
        }

        private ForExprVal map(ForExprVal iter, int d)
        {
            GroupItemInliner _this = this;

            if (iter.isForExpr())
                return ForExprVal.createForExpr(_this.map(iter.asForExpr(), d));

            // A reference iterator holds no nested expression and is kept unchanged.
            if (iter.isRef())
                return iter;

            throw Err.errM(iter);
        }
    }
}
