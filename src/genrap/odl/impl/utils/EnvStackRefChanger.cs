/*
 * Shifts local-stack indices inside query trees by a fixed amount and leaves parameter references
 * as they are. Each public entry point builds one instance holding the shift, the lower bound and
 * an optional outer ForExpr, then starts a recursive map at depth 0. The map overloads dispatch on
 * each node's variant and rebuild it from its mapped children, keeping the objects the setters
 * return. The depth argument counts the stack slots pushed by enclosing iterators inside the
 * walked tree, so the bound that decides whether an index moves rises as the walk enters each
 * scope. An unknown variant throws the error built by Err.errM.
 */
namespace genrap.odl.impl.utils
{

using Err = ocean.common.Err;
using ForExprHelpers = genrap.odl.impl.common.ForExprHelpers;
using AggregationWithRefExpr = genrap.odl.intf.types.expr.AggregationWithRefExpr;
using AttrValueExpr = genrap.odl.intf.types.expr.AttrValueExpr;
using BinaryValueExpr = genrap.odl.intf.types.expr.BinaryValueExpr;
using DomainExpr = genrap.odl.intf.types.expr.DomainExpr;
using EnvRef = genrap.odl.intf.types.expr.EnvRef;
using ForEntities = genrap.odl.intf.types.expr.ForEntities;
using ForEntity = genrap.odl.intf.types.expr.ForEntity;
using ForExpr = genrap.odl.intf.types.expr.ForExpr;
using ForExprVal = genrap.odl.intf.types.expr.ForExprVal;
using GroupByExpr = genrap.odl.intf.types.expr.GroupByExpr;
using GroupByForExpr = genrap.odl.intf.types.expr.GroupByForExpr;
using GroupItem = genrap.odl.intf.types.expr.GroupItem;
using GroupItems = genrap.odl.intf.types.expr.GroupItems;
using IterGroupExpr = genrap.odl.intf.types.expr.IterGroupExpr;
using LinkExpr = genrap.odl.intf.types.expr.LinkExpr;
using LocalEnvRef = genrap.odl.intf.types.expr.LocalEnvRef;
using MultiValueExpr = genrap.odl.intf.types.expr.MultiValueExpr;
using UnaryValueExpr = genrap.odl.intf.types.expr.UnaryValueExpr;
using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
using ValueExprs = genrap.odl.intf.types.expr.ValueExprs;
using WhereDomain = genrap.odl.intf.types.expr.WhereDomain;
using UserFunct = genrap.odl.intf.types.expr.UserFunct;
using OrderExpr = genrap.odl.intf.types.query.OrderExpr;
using OrderedForExpr = genrap.odl.intf.types.query.OrderedForExpr;
using QueryIter = genrap.odl.intf.types.query.QueryIter;
using QueryIters = genrap.odl.intf.types.query.QueryIters;
using QueryVar = genrap.odl.intf.types.query.QueryVar;
using QueryVarExpr = genrap.odl.intf.types.query.QueryVarExpr;
using QueryVars = genrap.odl.intf.types.query.QueryVars;
using RSQueryNode = genrap.odl.intf.types.query.RSQueryNode;
using SortOrder = genrap.odl.intf.types.query.SortOrder;
using IdentExpr = genrap.odl.intf.types.query.IdentExpr;

/// <summary>
/// Класс, который осуществляет замены ссылок на стэк
/// Все замены осуществляются только для ссылок только на локальные переменные.
/// Ссылки на параметры (ParamEnvRef) не заменяются.
/// </summary>
public class EnvStackRefChanger
{

	/// <summary>
	/// Amount added to every local index at or above the current bound; the entry points describe
	/// it as a positive offset.
	/// </summary>
	private readonly int dx;
	/// <summary>
	/// Threshold at depth 0; an index below lowerBound plus the current depth keeps its value.
	/// </summary>
	private readonly int lowerBound;

	/// <summary>
	/// Replacement for a group reference whose mapped index is negative, used only outside a
	/// group-by; null when the caller passes none.
	/// </summary>
	private readonly ForExpr outerForExprOrNull;

	/// <summary>
	/// Private, so instances come only from the static entry points, and the readonly fields keep
	/// the settings fixed for the whole walk.
	/// </summary>
	private EnvStackRefChanger(ForExpr outerForExprOrNull, int dx, int lb)
	{
		this.dx = dx;
		this.lowerBound = lb;
		this.outerForExprOrNull = outerForExprOrNull;
	}

	/// <summary>
	/// изменить ссылки на стэк для компонент запроса RSQueryNode
	/// </summary>
	/// <param name="node"> AND_OR_ALL КЭ Аргумента</param>
	/// <param name="outerForExprOrNull"> внешний компонент AND_OR_ALL, может быть NULL </param>
	/// <param name="dx"> положительное смещение</param>
	/// <param name="lb"> ссылки до этого индекса не заменяются</param>
	public static RSQueryNode changeStackRefs(RSQueryNode node, ForExpr outerForExprOrNull, int dx, int lb)
	{
		EnvStackRefChanger changer = new EnvStackRefChanger(outerForExprOrNull, dx, lb);
		// The walk starts at depth 0, so the first threshold is just lb.
		return changer.map(node, 0);
	}

	/// <summary>
	/// изменить ссылки на стэк для компонент запроса ValueExpr
	/// </summary>
	/// <param name="expr">выражение</param>
	/// <param name="outerForExprOrNull"> внешний компонент AND_OR_ALL, может быть NULL </param>
	/// <param name="dx"> положительное смещение</param>
	/// <param name="lb"> ссылки до этого индекса не заменяются</param>
	public static ValueExpr changeStackRefs(ValueExpr expr, ForExpr outerForExprOrNull, int dx, int lb)
	{
		EnvStackRefChanger changer = new EnvStackRefChanger(outerForExprOrNull, dx, lb);
		return changer.map(expr, 0);
	}

	/// <summary>
	/// изменить ссылки на стэк для компонент запроса ForExpr
	/// </summary>
	/// <param name="expr"> итератор</param>
	/// <param name="outerForExprOrNull"> внешний компонент AND_OR_ALL, может быть NULL </param>
	/// <param name="dx"> положительное смещение</param>
	/// <param name="lb"> ссылки до этого индекса не заменяются</param>
	public static ForExpr changeStackRefs(ForExpr expr, ForExpr outerForExprOrNull, int dx, int lb)
	{
		EnvStackRefChanger changer = new EnvStackRefChanger(outerForExprOrNull, dx, lb);
		return changer.map(expr, 0);
	}

	/// <summary>
	/// изменить ссылки на стэк для компонент запроса LinkExpr
	/// </summary>
	/// <param name="expr"> ссылка</param>
	/// <param name="dx"> положительное смещение</param>
	/// <param name="lb"> ссылки до этого индекса не заменяются</param>
	public static LinkExpr changeStackRefs(LinkExpr expr, int dx, int lb)
	{
		// Passing null is harmless here: link and EnvRef mapping never reaches the group-reference
		// case that reads the outer ForExpr.
		EnvStackRefChanger changer = new EnvStackRefChanger(null, dx, lb);
		return changer.map(expr, 0);
	}

	/// <summary>
	/// изменить ссылки на стэк для EnvRef
	/// </summary>
	/// <param name="envRef"> значение ссылки</param>
	/// <param name="dx"> положительное смещение</param>
	/// <param name="lb"> ссылки до этого индекса не заменяются</param>
	public static EnvRef changeStackRef(EnvRef envRef, int dx, int lb)
	{
		EnvStackRefChanger changer = new EnvStackRefChanger(null, dx, lb);
		return changer.map(envRef, 0);
	}

	/// <summary>
	/// An index moves by dx only if it is at or above lowerBound + d. With lowerBound 2, dx 3 and d
	/// 1, index 3 meets the bound 3 and becomes 6, while index 2 is below it and stays 2.
	/// </summary>
	private int map(int ix, int d)
	{
		int result;
		if (ix >= lowerBound + d)
		{
			result = ix + dx;
		}
		else
		{
			result = ix;
		}
		return result;
	}

	/// <summary>
	/// Parameter references pass through unchanged, local references are rebuilt with a shifted
	/// index, and any other kind throws.
	/// </summary>
	private EnvRef map(EnvRef @ref, int d)
	{
		EnvStackRefChanger t = this;
		EnvRef result;
		if (@ref.isParam())
		{
			result = @ref;
		}
		else if (@ref.isLocal())
		{
			result = EnvRef.createLocal(t.map(@ref.asLocal(), d));
		}
		else
		{
			throw Err.errM(@ref);
		}
		return result;
	}

	/// <summary>
	/// Applies the same index rule to a LocalEnvRef, rebuilt through setStackIx.
	/// </summary>
	private LocalEnvRef map(LocalEnvRef giRef, int d)
	{
		EnvStackRefChanger t = this;
		return giRef.setStackIx(t.map(giRef.getStackIx(), d));
	}

	/// <summary>
	/// All variable expressions are mapped at depth d. Each iterator's own ForExpr is also mapped
	/// at d, and only its nested node sees d plus the iterator's width, so iterators in the same
	/// list do not raise each other's depth.
	/// </summary>
	private RSQueryNode map(RSQueryNode node, int d)
	{
		EnvStackRefChanger this_ = this;
		QueryVars vars = node.getVars();
		int n;
		QueryVar ri;
		for (n = 0; n < vars.size(); n++)
		{
			ri = vars.get(n);
			QueryVarExpr make_dup = this_.map(ri.getExpr(), d);
			ri = ri.setExpr(make_dup);
			// put returns the updated list, which replaces vars so that setVars at the end sees
			// every remapped entry.
			vars = vars.put(n, ri);
		}
		QueryIters iters = node.getIters();
		int i;
		QueryIter it;
		int width;
		for (i = 0; i < iters.size(); i++)
		{
			it = iters.get(i);
			// The width is taken from the iterator before it is remapped. Because remapping does not
			// change the number of entities, the order does not affect the result.
			width = this_.getDepth(it.getExpr().getIter());
			it = it.setExpr(this_.map(it.getExpr(), d));
			// The nested node runs with the iterator's slots pushed: a three-entity join raises
			// the depth by 3, any other iterator by 1.
			it = it.setNode(this_.map(it.getNode(), d + width));
			iters = iters.put(i, it);
		}
		return node.setVars(vars).setIters(iters);
	}

	/// <summary>
	/// Dispatches on the two QueryVarExpr forms; anything else throws.
	/// </summary>
	private QueryVarExpr map(QueryVarExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		QueryVarExpr result;
		if (expr.isValueExpr())
		{
			result = QueryVarExpr.createValueExpr(t.map(expr.asValueExpr(), d));
		}
		else if (expr.isIdentExpr())
		{
			result = QueryVarExpr.createIdentExpr(t.map(expr.asIdentExpr(), d));
		}
		else
		{
			throw Err.errM(expr);
		}
		return result;
	}

	private IdentExpr map(IdentExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		IdentExpr result;
		expr = expr.setEnvRef(t.map(expr.getEnvRef(), d));
		result = expr;
		return result;
	}

	/// <summary>
	/// The sort keys see the iterator's variables, so they are mapped at d plus the width taken
	/// before remapping.
	/// </summary>
	private OrderedForExpr map(OrderedForExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		int width = t.getDepth(expr.getIter());
		expr = expr.setIter(t.map(expr.getIter(), d));
		expr = expr.setSortOrder(t.map(expr.getSortOrder(), d + width));
		OrderedForExpr result;
		result = expr;
		return result;
	}

	/// <summary>
	/// Sort keys push no slots, so each one is mapped at the same depth.
	/// </summary>
	private SortOrder map(SortOrder order, int d)
	{
		EnvStackRefChanger t = this;
		int n;
		OrderExpr ri;
		for (n = 0; n < order.size(); n++)
		{
			ri = order.get(n);
			ri = ri.setExpr(t.map(ri.getExpr(), d));
			order = order.put(n, ri);
		}
		SortOrder result;
		result = order;
		return result;
	}

	/// <summary>
	/// Dispatches on the iterator kind. A group reference goes to the IterGroupExpr overload with
	/// insideGroupBy false, which may return the outer ForExpr instead of a group.
	/// </summary>
	private ForExpr map(ForExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		ForExpr result;
		if (expr.isForEntity())
		{
			result = ForExpr.createForEntity(t.map(expr.asForEntity(), d));
		}
		else if (expr.isForJoin())
		{
			result = ForExpr.createForJoin(t.map(expr.asForJoin(), d));
		}
		else if (expr.isGroupBy())
		{
			result = ForExpr.createGroupBy(t.map(expr.asGroupBy(), d));
		}
		else if (expr.isIterGroup())
		{
			result = t.map(expr.asIterGroup(), false, d);
		}
		else
		{
			throw Err.errM(expr);
		}
		return result;
	}

	/// <summary>
	/// A mapped reference of zero or more is rebuilt with its filter at d + 1. A negative one is
	/// replaced by the outer ForExpr when one was given and the call is not inside a group-by;
	/// otherwise the expression is kept. With lowerBound 0 and d 0, a reference of -1 stays -1 and
	/// takes the negative branch.
	/// </summary>
	private ForExpr map(IterGroupExpr expr, bool insideGroupBy, int d)
	{
		EnvStackRefChanger t = this;
		int mapRef = t.map(expr.getRef(), d);
		ForExpr outerLocal = outerForExprOrNull;
		ForExpr result;
		if (mapRef >= 0)
		{
			result = ForExpr.createIterGroup(IterGroupExpr.create(mapRef, t.map(expr.getFilter(), d + 1)));
		}
		else
		{
			if ((object)outerLocal != null && !insideGroupBy)
			{
				result = outerLocal;
			}
			else
			{
				result = ForExpr.createIterGroup(expr); // не итератор, а группа - оставляем.
			}
		}
		return result;
	}

	/// <summary>
	/// The domain is mapped at d because it is read before the entity variable exists; the filter
	/// sees the entity and uses d + 1.
	/// </summary>
	private ForEntity map(ForEntity iter, int d)
	{
		EnvStackRefChanger t = this;
		iter = iter.setDomain(t.map(iter.getDomain(), d));
		iter = iter.setFilter(t.map(iter.getFilter(), d + 1));
		ForEntity result;
		result = iter;
		return result;
	}

	/// <summary>
	/// ALL holds no references and is returned as is; a link, a where-condition and user-function
	/// arguments are all mapped at d.
	/// </summary>
	private DomainExpr map(DomainExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		WhereDomain wd;
		UserFunct uf;
		DomainExpr result;
		if (expr.isLink())
		{
			result = DomainExpr.createLink(t.map(expr.asLink(), d));
		}
		else if (expr.isAll())
		{
			result = expr;
		}
		else if (expr.isWhere())
		{
			wd = expr.asWhere();
			result = DomainExpr.createWhere(wd.setCondition(t.map(expr.asWhere().getCondition(), d)));
		}
		else if (expr.isUserFunct())
		{
			uf = expr.asUserFunct();
			uf = uf.setArgs(t.map(uf.getArgs(), d));
			result = DomainExpr.createUserFunct(uf);
		}
		else
		{
			throw Err.errM(expr);
		}
		return result;
	}

	private LinkExpr map(LinkExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		return expr.setEnvRef(t.map(expr.getEnvRef(), d));
	}

	/// <summary>
	/// Join entities are mapped in order, and entity n uses d + n because each earlier entity has
	/// pushed a slot: with d 2, the third entity (n 2) uses depth 4. The loop body is empty, and
	/// put in the increment writes entry n before n advances.
	/// </summary>
	private ForEntities map(ForEntities iters, int d)
	{
		EnvStackRefChanger t = this;
		int n;
		for (n = 0; n < iters.size(); iters = iters.put(n, t.map(iters.get(n), d + n)), n++)
		{
		}
		ForEntities result;
		result = iters;
		return result;
	}

	/// <summary>
	/// The source iterator is mapped at d; the group items and the group filter both use d + 1, one
	/// slot deeper.
	/// </summary>
	private GroupByExpr map(GroupByExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		expr = expr.setIter(t.map(expr.getIter(), d));
		expr = expr.setGroupItems(t.map(expr.getGroupItems(), d + 1));
		expr = expr.setFilter(t.map(expr.getFilter(), d + 1));
		GroupByExpr result;
		result = expr;
		return result;
	}

	/// <summary>
	/// Inside a group-by, a group reference is mapped with insideGroupBy true, so it is never
	/// replaced by the outer ForExpr, and the result is converted back into a GroupByForExpr.
	/// </summary>
	private GroupByForExpr map(GroupByForExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		GroupByForExpr result;
		if (expr.isForEntity())
		{
			result = GroupByForExpr.createForEntity(t.map(expr.asForEntity(), d));
		}
		else if (expr.isIterGroup())
		{
			result = ForExprHelpers.toGroupByForExpr(t.map(expr.asIterGroup(), true, d));
		}
		else
		{
			throw Err.errM(expr);
		}
		return result;
	}

	/// <summary>
	/// Every item is mapped at the same depth, since items push no slots.
	/// </summary>
	private GroupItems map(GroupItems items, int d)
	{
		EnvStackRefChanger t = this;
		int n;
		for (n = 0; n < items.size(); items = items.put(n, t.map(items.get(n), d)), n++)
		{
		}
		GroupItems result;
		result = items;
		return result;
	}

	private GroupItem map(GroupItem item, int d)
	{
		EnvStackRefChanger t = this;
		GroupItem result;
		// Entity items carry no expression and are kept; only expression items are walked.
		if (item.isExpr())
		{
			result = GroupItem.createExpr(t.map(item.asExpr(), d));
		}
		else if (item.isEntity())
		{
			result = item;
		}
		else
		{
			throw Err.errM(item);
		}
		return result;
	}

	/// <summary>
	/// получить размер для ПЕРЕМЕННЫХ локального стэка
	/// </summary>
	private int getDepth(ForExpr expr)
	{
		int result;
		// A join pushes one slot per entity; every other iterator kind, a group reference
		// included, counts as one slot.
		if (expr.isForJoin())
		{
			result = expr.asForJoin().size();
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Constants, value parameters, special SQL, expression references and error nodes are returned
	/// unchanged. Every other form is rebuilt from its parts mapped at the same depth, and an
	/// unknown form throws.
	/// </summary>
	private ValueExpr map(ValueExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		ValueExpr result;
		if (expr.isConstVal())
		{
			result = expr;
		}
		else if (expr.isParentheses())
		{
			result = ValueExpr.createParentheses(t.map(expr.asParentheses(), d));
		}
		else if (expr.isValueParam())
		{
			result = expr;
		}
		else if (expr.isUnary())
		{
			result = ValueExpr.createUnary(t.map(expr.asUnary(), d));
		}
		else if (expr.isBinaryExpr())
		{
			result = ValueExpr.createBinaryExpr(t.map(expr.asBinaryExpr(), d));
		}
		else if (expr.isMultiExpr())
		{
			result = ValueExpr.createMultiExpr(t.map(expr.asMultiExpr(), d));
		}
		else if (expr.isAttribute())
		{
			result = ValueExpr.createAttribute(t.map(expr.asAttribute(), d));
		}
		else if (expr.isValueRef())
		{
			result = ValueExpr.createValueRef(t.map(expr.asValueRef(), d));
		}
		else if (expr.isAggregationWithRef())
		{
			result = ValueExpr.createAggregationWithRef(t.map(expr.asAggregationWithRef(), d));
		}
		else if (expr.isExistsWithRef())
		{
			result = ValueExpr.createExistsWithRef(t.map(expr.asExistsWithRef(), d));
		}
		else if (expr.isCountWithRef())
		{
			result = ValueExpr.createCountWithRef(t.map(expr.asCountWithRef(), d));
		}
		else if (expr.isSpecialSql())
		{
			result = expr;
		}
		else if (expr.isExprRef())
		{
			result = expr;
		}
		else if (expr.isError())
		{
			result = expr;
		}
		else
		{
			throw Err.errM(expr);
		}
		return result;
	}

	private int getOffset(EnvRef envRef)
	{
		int result;
		if (envRef.isParam())
		{
			result = 0;
		}
		else if (envRef.isLocal())
		{
			result = envRef.asLocal().getStackIx();
		}
		else
		{
			throw Err.errM(envRef);
		}
		return result;
	}

	private UnaryValueExpr map(UnaryValueExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		return expr.setExpr(t.map(expr.getExpr(), d));
	}

	/// <summary>
	/// Both operands are mapped at the same depth.
	/// </summary>
	private BinaryValueExpr map(BinaryValueExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		expr = expr.setE1(t.map(expr.getE1(), d));
		expr = expr.setE2(t.map(expr.getE2(), d));
		BinaryValueExpr result;
		result = expr;
		return result;
	}

	private MultiValueExpr map(MultiValueExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		return expr.setExprs(t.map(expr.getExprs(), d));
	}

	private ValueExprs map(ValueExprs exprs, int d)
	{
		EnvStackRefChanger t = this;
		int n;
		// The loop body is empty: put in the increment writes entry n before n advances, and every
		// entry uses depth d.
		for (n = 0; n < exprs.size(); exprs = exprs.put(n, t.map(exprs.get(n), d)), n++)
		{
		}
		ValueExprs result;
		result = exprs;
		return result;
	}

	private AttrValueExpr map(AttrValueExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		AttrValueExpr result;
		// Only the EnvRef of an attribute access is shifted.
		expr = expr.setEnvRef(t.map(expr.getEnvRef(), d));
		result = expr;
		return result;
	}

	private AggregationWithRefExpr map(AggregationWithRefExpr expr, int d)
	{
		EnvStackRefChanger t = this;
		AggregationWithRefExpr result;
		// The iterator is mapped at d; the aggregated expression sees its variables and goes one
		// width deeper.
		expr = expr.setIter(t.map(expr.getIter(), d));
		// getIter is read after it has been remapped. Because remapping does not change the number
		// of entities, this gives the same width as the original.
		expr = expr.setExpr(t.map(expr.getExpr(), d + t.getDepth(expr.getIter())));
		result = expr;
		return result;
	}

	/// <summary>
	/// Same as the ForExpr overload for an inline iterator; a reference takes one slot.
	/// </summary>
	private int getDepth(ForExprVal iter)
	{
		int result = iter.isForExpr() ? this.getDepth(iter.asForExpr()) : 1;
		return result;
	}

	private ForExprVal map(ForExprVal iter, int d)
	{
		EnvStackRefChanger t = this;
		ForExprVal result;
		// An iterator given by reference is returned unchanged; only inline ForExpr iterators are
		// walked.
		if (iter.isForExpr())
		{
			result = ForExprVal.createForExpr(t.map(iter.asForExpr(), d));
		}
		else if (iter.isRef())
		{
			result = iter;
		}
		else
		{
			throw Err.errM(iter);
		}
		return result;
	}
}
}
