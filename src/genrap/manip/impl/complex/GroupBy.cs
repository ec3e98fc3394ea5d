/*
 * Turns a grid report element into a grouped one and back again, and adds or removes group items
 * on a grid whose iterator is already a group-by. performGroupBy inlines the expressions cut from
 * under the grid into its base query and the new group items, and shifts the grid's environment
 * references one level deeper. It then builds the outer group-by query, swaps the grid into its
 * content, and hands that content to ContentManip to nest the grid in a group grid under a header
 * paragraph. ungroup runs the same steps in reverse with a shift of -1. Every setter's result is
 * reassigned, and the report value is threaded from step to step, so later steps see earlier
 * updates only through those reassignments.
 */
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using genrap.odl.intf.types.expr;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.err;
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;
using genrap.odl.intf.types.query;
using genrap.manip.impl.types;
using genrap.manip.impl.data;
using genrap.manip.impl.structmanip;
using genrap.odl;
using genrap.manip.intf.types;

using genrap.manip.impl.helpers;



namespace genrap.manip.impl.complex
{
	using genrap.manip.impl.expr;
	using genrap.odl.helpers;

	using genrap.reportschema;

	using genrap.manip.impl.types;
	using genrap.odl.intf.types.expr;
	using genrap.odl.intf.types.datatypes;

	using genrap.reportschema.document;
	using genrap.manip.impl.structmanip;



	using genrap.reportschema.selAndPtrs;
	using genrap.manip.impl.helpers;
	using genrap.manip.impl.err;
	using genrap.odl;
	using genrap.manip.impl.common.visitors;
	using genrap.manip.intf.types;
	using genrap.manip.impl.common.helpers;
	using genrap.manip.impl.data;

	using genrap.odl.intf.types.erschema;
	using Stratification = genrap.manip.impl.types.Stratification;

	public class GroupBy
	{
		/// <summary>
		/// Paragraphs, tables, page breaks and charts raise an internal error, a grid is returned
		/// as is, and any other element kind is treated as an inconsistent schema.
		/// </summary>
		private static RSGrid toGrid(RSContentElem elem)
		{
			if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart())
			{
				throw ManipErrors.internalError();
			}
			else if (elem.isGrid())
			{
				return elem.asGrid();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
		private static RSContentElem toContentElem(RSGrid grid)
		{
			return RSContentElem.createGrid(grid);
		}
		/// <summary>
		/// Resolves the content the pointer names, takes the element at the pointer's position and
		/// requires it to be a grid.
		/// </summary>
		private static RSGrid getGrid(ReportSchema rs, RSContentElemPtr ptr)
		{
			RSContent reportCont = ReportManip.getContent(rs, ptr.getContent());
			RSContentElem elem = reportCont.getElems().get(ptr.getPos());
			return toGrid(elem);
		}
		/// <summary>
		/// Requires the selection to resolve to a base-ref element pointer, otherwise wrongData is
		/// thrown. The grid at that pointer becomes the inner grid of a new group grid, and the
		/// returned selection is remapped into the nested position.
		/// </summary>
		public static NewManipResult performGroupBy(ERSchema schema, ReportSchema rs, RSSel sel, GroupCmdItem gitem, NewElemStyle style, StratificationDateExpr strat)
		{
			RSContentElemPtr elemPtr = BaseRefManip.tryGetBaseRefElemPtr(rs, sel);
			if (elemPtr == null)
			{
				throw ManipErrors.wrongData();
			}
			RSGrid oldGrid = getGrid(rs, elemPtr);
			// Inlining comes first, so the grid's query and the group item expressions stop
			// referring to expressions defined under the grid; the returned report and group item
			// replace the caller's values.
			GroupInlineRes underGrouping = inline(oldGrid, gitem, schema, rs, elemPtr);
			oldGrid = underGrouping.getGrid();
			rs = underGrouping.getReport();
			gitem = underGrouping.getGroupItem();
			// The iterator is read before the shift below, which is applied to the grid's query
			// node.
			ForExpr iter = getForExpr(oldGrid);
			// The grid ends up one environment level deeper under the new group iteration, so
			// every stack reference is shifted by +1; null means no iterator is substituted.
			oldGrid = adjustEnvRefs(oldGrid, 1, null);
			SortOrder order = getSortOrder(oldGrid);
			GroupByExpr groupByExpr;
			ForExpr outterIter;
			// A non-null result means the grid already iterates a group-by iterator, so the new
			// grouping is stacked on top of it; otherwise the grid's iterator must itself be a
			// group-by expression.
			GroupByForExpr innerGroupByIter = ForExprHelpers.tryToGroupByForExpr(iter);
			// This constant true boolean fills the same argument of GroupByExpr.create that
			// getGrouppedGroupBy fills with the existing filter.
			ValueExpr sortExpr = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
			if (innerGroupByIter != null)
			{ // inner grid is a group by operator => group by on group by with sorting
				// The grid now iterates the groups of environment level 0, which is the new outer
				// group-by.
				outterIter = ForExpr.mkIterGroup(0, sortExpr);
				groupByExpr = GroupByExpr.create(innerGroupByIter, toGroupItems(gitem.getBody()), sortExpr);
			}
			else
			{
				// asGroupBy throws wrongData for entity, join and iter-group iterators. The grid
				// keeps the group-by but iterates group level 0, and the new outer group-by reuses
				// the old iterator with the new items.
				GroupByExpr underlyingExpr = asGroupBy(iter);
				outterIter = ForExpr.createGroupBy(underlyingExpr.setIter(GroupByForExpr.mkIterGroup(0, sortExpr)));
				groupByExpr = getGrouppedGroupBy(underlyingExpr, gitem);
			}
			// The grid's original sort order is kept on its rewritten base query.
			oldGrid = updateBaseRef(oldGrid, mkBaseRef(outterIter, order));
			RSReportContPtr contPtr = elemPtr.getContent();
			int elemPos = elemPtr.getPos();
			RSContent reportCont = ReportManip.getContent(rs, contPtr);
			// The updated content is not written into the report here; it is handed to
			// ContentManip, and the report is changed from its result further down.
			reportCont = updateElem(reportCont, elemPos, oldGrid);

			string ident = ExprNameCreator.printGroupByForExpr(groupByExpr);
			// Identifiers are made unique against every expression extracted from the report.
			ExprDict exprs = ExpressionExtractor.extract(rs, schema);
			RSQueryBaseRef baseRef = mkBaseRef(groupByExpr);
			IterRef gbIter = IterRef.create(IdentGenerator.getIdent(ident, exprs), baseRef);
			// Registering the group-by identifier means identifiers generated later in
			// prepareGrpElem cannot collide with it.
			exprs = exprs.put(NamedExpr.create(gbIter.getIdent(), NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
			// The header starts at group item index 0, and stratification is keyed to the inner
			// grid's base-ref identifier.
			PrepareGrpElem grpElemRes = prepareGrpElem(gitem, 0, style, exprs, getStratification(strat, oldGrid.getBaseRef().getIdent()));
			// With stratification, the group query is ordered by the header's generated
			// identifier; without it, the iterator is unchanged.
			gbIter = setSortOrder(gbIter, grpElemRes.getIdent());

			ContentManip nester = new ContentManip(reportCont, contPtr);
			nester.nestElemInGroupGrid(elemPos, grpElemRes.getElem(), style, gbIter);

			ManipShape shape = nester.getShape();
			rs = ReportManip.changeRSContent(rs, contPtr, nester.getResult());
			sel = mapSel(sel, elemPtr);

			return NewManipResult.create(rs, CaretResult.createSel(sel), shape, null, ExprResult.createFromSel());
		}

		/// <summary>
		/// None maps to no stratification and an expression maps to a mode bound to the given
		/// identifier; any other kind is an inconsistent schema.
		/// </summary>
		private static Stratification getStratification(StratificationDateExpr strat, string ident)
		{
			Stratification res;
			if (strat.isNone())
			{
				res = Stratification.createNone();
			}
			else if (strat.isExpr())
			{
				res = Stratification.createStrat(StratificationMode.create(ident, strat.asExpr()));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}

		/// <summary>
		/// Replaces the group query's whole sort order with a single entry that references the
		/// stratification identifier. A none identifier leaves the iterator as it is.
		/// </summary>
		private static IterRef setSortOrder(IterRef gbIter, Ident ident)
		{
			IterRef res;
			if (ident.isNone())
			{
				res = gbIter;
			}
			else if (ident.isStratIdent())
			{
				res = gbIter.setQuery(gbIter.getQuery().setExpr(gbIter.getQuery().getExpr().setSortOrder(SortOrder.EMPTY.add(OrderExpr.create(ValueExpr.createExprRef(ident.asStratIdent()), true)))));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}

		/// <summary>
		/// newEdge addresses grid 0, detail row 0 of the element at the grid's position. If the
		/// selection's context already passes through the grid's content, the edge just below that
		/// depth is moved to position 1 and newEdge is inserted before it. Otherwise newEdge is
		/// appended and the selection position becomes 1.
		/// </summary>
		private static RSSel mapSel(RSSel sel, RSContentElemPtr gridElemPtr)
		{
			RSReportContPtr ctxPtr = SelHelper.getContext(sel);
			RSContentEdge edge = ContextHelper.tryGetEdge(ctxPtr, gridElemPtr.getContent());
			RSContentEdge newEdge = RSContentEdge.create(gridElemPtr.getPos(), RSContentElemEdge.mkGrid(0, RSIterEdge.createDetail(0)));
			if (edge != null)
			{
				// The length of the grid's content path is the depth in the selection's context
				// where the grid's own edge sits.
				int size = gridElemPtr.getContent().getPtr().size();
				//When select is already in group (for one of its items), then move towards it
				edge = ctxPtr.getPtr().get(size).setPos(1);
				ctxPtr = ContextHelper.putEdge(ctxPtr, size, edge);
				ctxPtr = ContextHelper.insertEdge(ctxPtr, size, newEdge);
				sel = SelHelper.setContext(sel, ctxPtr);
			}
			else
			{
				ctxPtr = ContextHelper.insertEdge(ctxPtr, ctxPtr.getPtr().size(), newEdge);
				sel = SelHelper.setContext(sel, ctxPtr);
				sel = SelHelper.setPos(sel, 1);
			}
			return sel;
		}

		/// <summary>
		/// Each new item has every previous item inlined, and the iterator and filter of the
		/// existing group-by are kept. Example: previous items [a, b] and a new item that refers to
		/// group values 0 and 1 gets a inlined at index 0 and b at index 1.
		/// </summary>
		private static GroupByExpr getGrouppedGroupBy(GroupByExpr expr, GroupCmdItem gitem)
		{
			GroupItems newItems = toGroupItems(gitem.getBody());
			GroupItems prevItems = expr.getGroupItems();
			int size = newItems.size();
			for (int i = 0; i < size; ++i)
			{
				newItems = newItems.put(i, inlineGroupItem(prevItems, newItems.get(i)));
			}
			return GroupByExpr.create(expr.getIter(), newItems, expr.getFilter());
		}

		/// <summary>
		/// Items are inlined in index order, and item i replaces references to index i at
		/// environment level 0.
		/// </summary>
		private static GroupItem inlineGroupItem(GroupItems items, GroupItem newItem)
		{
			for (int i = 0; i < items.size(); ++i)
			{
				newItem = inlineGroupItem(newItem, items.get(i), i);
			}
			return newItem;
		}
		/// <summary>
		/// Cuts a copy of the grid's whole detail row to learn which expressions live inside the
		/// grid. It then inlines those expressions into the grid's base query and into the
		/// expression group items. The report itself is rewritten only when inlineRs is true.
		/// </summary>
		private static GroupItemsInlineResInternal inline(RSGrid grid, GroupItems items, ERSchema schema, ReportSchema rs, RSContentElemPtr elemPtr, bool inlineRs)
		{
			GroupItems resultItems = GroupItems.EMPTY;
			IterRef oldBaseRef = grid.getBaseRef();
			// The initial query environment comes from the data context of the content that holds
			// the grid.
			DataContext dataContext = DataContextUtil.getDataContext(rs, elemPtr.getContent());
			QueryEnv env = DataContextUtil.createInitialEnv(schema, dataContext);

			RSSel sel = getSel(elemPtr, grid);
			CutResult underGrouping = Cut.copyAndCutSelWithPlace(schema, rs, sel, null);
			ExprDict exprDict = ExpressionExtractor.extract(rs, schema);
			ExprDict exprDictToInline = underGrouping.getInnerExprs();

			oldBaseRef = Inliner.inline(oldBaseRef, env, exprDict, exprDictToInline, schema);
			// The environment is pushed with the already inlined iterator, so group item
			// expressions are resolved in the scope of one grid row.
			env = DataEnvManip.push(schema, env, oldBaseRef.getQuery().getExpr().getIter(), oldBaseRef.getIdent());

			int n = items.size();
			for (int i = 0; i < n; ++i)
			{
				resultItems = resultItems.add(inline(items.get(i), env, exprDict, exprDictToInline, schema));
			}
			grid = updateBaseRef(grid, oldBaseRef.getQuery());
			if (inlineRs)
			{
				rs = CutInliner.inline(exprDict, underGrouping.getOuterExprs(), exprDictToInline, rs, schema);
			}
			return GroupItemsInlineResInternal.create(grid, resultItems, rs);
		}
		/// <summary>
		/// Converts the command's body to group items, inlines them, and writes them back into the
		/// command so that both stay index-aligned.
		/// </summary>
		private static GroupInlineRes inline(RSGrid grid, GroupCmdItem gitem, ERSchema schema, ReportSchema rs, RSContentElemPtr elemPtr)
		{
			GroupItems resultItems = toGroupItems(gitem.getBody());
			GroupItemsInlineResInternal iresInternal = inline(grid, resultItems, schema, rs, elemPtr, true);
			resultItems = iresInternal.getGroupItems();
			rs = iresInternal.getReport();
			grid = iresInternal.getGrid();
			gitem = gitem.setBody(toBodyItems(resultItems, gitem.getBody()));
			return GroupInlineRes.create(grid, gitem, rs);
		}

		/// <summary>
		/// Pairs items and old body items by index, so oldBodyItems must have at least as many
		/// entries as items; here both come from the same body.
		/// </summary>
		private static BodyItems toBodyItems(GroupItems items, BodyItems oldBodyItems)
		{
			BodyItems res = BodyItems.EMPTY;
			int size = items.size();
			for (int i = 0; i < size; ++i)
			{
				res = res.add(toGroupItemCmd(items.get(i), oldBodyItems.get(i)));
			}
			return res;
		}
		/// <summary>
		/// Inlines the group items and the grid's base query but not the report, so no report is
		/// returned.
		/// </summary>
		public static GroupItemsInlineRes inlineItems(RSGrid grid, GroupItems items, ERSchema schema, ReportSchema rs, RSContentElemPtr elemPtr)
		{
			GroupItemsInlineResInternal iresInternal = inline(grid, items, schema, rs, elemPtr, false);
			return GroupItemsInlineRes.create(iresInternal.getGrid(), iresInternal.getGroupItems());
		}

		/// <summary>
		/// Expression items take the inlined expression. Entity items keep the old attribute only
		/// when the old body was an entity; after an expression body they get a newly created
		/// attribute reference.
		/// </summary>
		private static GroupCmdItemBody toGroupItemCmd(GroupItem item, GroupCmdItemBody oldGitem)
		{
			GroupCmdItemBody res;
			if (item.isExpr())
			{
				res = GroupCmdItemBody.createExpr(item.asExpr());
			}
			else if (item.isEntity())
			{
				if (oldGitem.isExpr())
				{
					res = GroupCmdItemBody.mkEntity(item.asEntity(), AttrRef.create(""));
				}
				else if (oldGitem.isEntity())
				{
					res = GroupCmdItemBody.mkEntity(item.asEntity(), oldGitem.asEntity().getAttr());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}

		/// <summary>
		/// Only expression items pass through the inliner; entity items are returned unchanged.
		/// </summary>
		private static GroupItem inline(GroupItem item, QueryEnv env, ExprDict exprs, ExprDict exprsToInline, ERSchema schema)
		{
			GroupItem res;
			if (item.isExpr())
			{
				// The inliner receives the full dictionary and the expressions to inline.
				res = GroupItem.createExpr(Inliner.inline(item.asExpr(), env, exprs, exprsToInline, schema));
			}
			else if (item.isEntity())
			{
				res = item;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}

		/// <summary>
		/// Spans the detail row from column 0 to the last column of the grid.
		/// </summary>
		private static RSSel getSel(RSContentElemPtr elemPtr, RSGrid grid)
		{
			RSIterRow iter = RSIterRow.createDetail();
			return RSSel.mkGrid(elemPtr, RSGridSelPtr.create(0, iter), RSGridSelPtr.create(grid.getColumns().size() - 1, iter));
		}
		/// <summary>
		/// Only the query of the base ref is replaced; its identifier is kept.
		/// </summary>
		private static RSGrid updateBaseRef(RSGrid grid, RSQueryBaseRef baseRef)
		{
			return grid.setBaseRef(grid.getBaseRef().setQuery(baseRef));
		}

		private static RSContent updateElem(RSContent content, int pos, RSGrid grid)
		{
			RSContentElems elems = content.getElems();
			elems = elems.put(pos, toContentElem(grid));
			return content.setElems(elems);
		}

		private static GroupItems toGroupItems(BodyItems bodyItems)
		{
			GroupItems items = GroupItems.EMPTY;
			int size = bodyItems.size();
			for (int i = 0; i < size; ++i)
			{
				items = items.add(toGroupItem(bodyItems.get(i)));
			}
			return items;
		}
		/// <summary>
		/// Entity bodies keep only their link path, so the attribute is lost here and restored by
		/// toGroupItemCmd.
		/// </summary>
		private static GroupItem toGroupItem(GroupCmdItemBody gitem)
		{
			GroupItem item;
			if (gitem.isExpr())
			{
				item = GroupItem.createExpr(gitem.asExpr());
			}
			else if (gitem.isEntity())
			{
				item = GroupItem.createEntity(gitem.asEntity().getLinkPath());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return item;
		}
		/// <summary>
		/// groupByPtr is the group grid and elemPtr the grid nested in it. Each group item i is
		/// inlined into the inner grid at index i, and then the inner grid's iterator is rebuilt
		/// from the group-by's own iterator. The stack references are shifted back by -1, the grid
		/// is written back, and it is pulled up out of the group grid.
		/// </summary>
		public static NewManipResult ungroup(ReportSchema rs, RSContentElemPtr groupByPtr, RSContentElemPtr elemPtr)
		{
			GroupByExpr gbExpr = asGroupBy(getForExpr(getGrid(rs, groupByPtr)));
			RSGrid innerGrid = getGrid(rs, elemPtr);
			GroupItems items = gbExpr.getGroupItems();
			for (int i = 0; i < items.size(); ++i)
			{
				innerGrid = inlineGroupItem(innerGrid, items.get(i), i);
			}
			// Inlining happens before the iterator change, while the references still point at the
			// group level.
			ForExpr iter = changeIterGroup(getForExpr(innerGrid), gbExpr.getIter());
			innerGrid = adjustEnvRefs(innerGrid, -1, iter);
			innerGrid = changeIter(innerGrid, iter);

			rs = updateRSContentElem(rs, elemPtr, toContentElem(innerGrid));
			RSReportContPtr ptr = groupByPtr.getContent();
			int pos = groupByPtr.getPos();
			ContentManip nester = new ContentManip(ReportManip.getContent(rs, ptr), ptr);
			nester.pullUpNestedElem(pos, elemPtr);
			rs = ReportManip.changeRSContent(rs, ptr, nester.getResult());

			ManipShape shape = nester.getShape();
			return NewManipResult.create(rs, CaretResult.createNone(), shape, null, ExprResult.createFromSel());
		}
		/// <summary>
		/// Entity, error and join iterators are kept. A group-by keeps its items but takes the
		/// given iterator, and an iter-group is replaced by that iterator outright.
		/// </summary>
		private static ForExpr changeIterGroup(ForExpr expr, GroupByForExpr iter)
		{
			ForExpr res;
			if (expr.isForEntity() || expr.isError() || expr.isForJoin())
			{
				res = expr;
			}
			else if (expr.isGroupBy())
			{
				GroupByExpr gbe = expr.asGroupBy();
				gbe = gbe.setIter(iter);
				res = ForExpr.createGroupBy(gbe);
			}
			else if (expr.isIterGroup())
			{
				res = ForExprHelpers.toForExpr(iter);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}
		private static ReportSchema updateRSContentElem(ReportSchema rs, RSContentElemPtr elemPtr, RSContentElem elem)
		{
			RSContent content = ReportManip.getContent(rs, elemPtr.getContent());
			RSContentElems elems = content.getElems();
			elems = elems.put(elemPtr.getPos(), elem);
			content = content.setElems(elems);
			return ReportManip.changeRSContent(rs, elemPtr.getContent(), content);
		}
		/// <summary>
		/// Unlike tryAsGroupBy, this throws wrongData for every iterator that is not a group-by, so
		/// callers need not check for null.
		/// </summary>
		private static GroupByExpr asGroupBy(ForExpr forExpr)
		{
			if (forExpr.isForEntity())
			{
				throw ManipErrors.wrongData();
			}
			else if (forExpr.isForJoin())
			{
				throw ManipErrors.wrongData();
			}
			else if (forExpr.isGroupBy())
			{
				return forExpr.asGroupBy();
			}
			else if (forExpr.isIterGroup())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static ForExpr getForExpr(RSGrid grid)
		{
			return getForExpr(grid.getBaseRef());
		}
		private static ForExpr getForExpr(IterRef baseRef)
		{
			return baseRef.getQuery().getExpr().getIter();
		}
		private static SortOrder getSortOrder(RSGrid grid)
		{
			return getSortOrder(grid.getBaseRef());
		}
		private static SortOrder getSortOrder(IterRef baseRef)
		{
			return baseRef.getQuery().getExpr().getSortOrder();
		}
		private static RSGrid updateQueryNode(RSGrid grid, RSQueryNode node)
		{
			return QueryUpdater.updateNode(grid, node);
		}
		/// <summary>
		/// dx is +1 when a grid is nested under a grouping and -1 when it is pulled out. A non-null
		/// iterator is passed to the reference changer along with the shift.
		/// </summary>
		private static RSGrid adjustEnvRefs(RSGrid grid, int dx, ForExpr newIterGroupOrNull)
		{
			RSQueryNode node = QueryExtractor.extractNode(grid);
			node = ODLFactory.createEnvStackRefChanger().changeNodeStackRefs(node, newIterGroupOrNull, dx, 0);
			return updateQueryNode(grid, node);
		}
		private static GroupItem inlineGroupItem(GroupItem expr, GroupItem grpItem, int itemIx)
		{
			expr = ODLFactory.create().inlineGroupItem(expr, 0, itemIx, grpItem);
			return expr;
		}
		private static RSGrid inlineGroupItem(RSGrid grid, GroupItem grpItem, int itemIx)
		{
			RSQueryNode node = QueryExtractor.extractNode(grid);
			node = ODLFactory.create().inlineGroupItem(node, 0, itemIx, grpItem);
			return updateQueryNode(grid, node);
		}

		private static RSGrid changeIter(RSGrid grid, ForExpr expr)
		{
			RSQueryBaseRef baseRef = grid.getBaseRef().getQuery();
			baseRef = baseRef.setExpr(baseRef.getExpr().setIter(expr));
			return updateBaseRef(grid, baseRef);
		}

		/// <summary>
		/// The group query starts with an empty sort order; setSortOrder may fill it later.
		/// </summary>
		private static RSQueryBaseRef mkBaseRef(GroupByExpr gbe)
		{
			return RSQueryBaseRef.create(OrderedForExpr.create(ForExpr.createGroupBy(gbe), SortOrder.EMPTY));
		}
		/// <summary>
		/// Wraps the attribute in a minimum aggregation over the iterator named by baseRefIdent.
		/// </summary>
		private static ValueExpr getExpr(string baseRefIdent, ValueExpr attribute)
		{
			return ValueExpr.createAggregationWithRef(AggregationWithRefExpr.create(ForExprVal.createRef(baseRefIdent), attribute, AggrFunction.createMin()));
		}
		/// <summary>
		/// Builds the header paragraph for the group. With stratification, only the last body item
		/// is shown, through its aggregated expression. Without it, each body item i shows value
		/// (0, itemIx + i), with single spaces between items. Example: three items at itemIx 2 give
		/// refs (0,2), (0,3), (0,4) and five paragraph elements.
		/// </summary>
		private static PrepareGrpElem prepareGrpElem(GroupCmdItem item, int itemIx, NewElemStyle style, ExprDict dict, Stratification strat)
		{
			BodyItems items = item.getBody();
			RSPar par = createEmptyPar(style);
			RSParElems elems = par.getElems();

			if (strat.isStrat())
			{
				StratificationMode stratMode = strat.asStrat();
				ValueExpr expr = getExpr(stratMode.getIdent(), stratMode.getExpr());
				PrepareGrpElemRes res = getGroupParElem(item.getFormat(), items.get(items.size() - 1), style, itemIx, dict, expr);
				par = par.setElems(elems.add(res.getParElem()));
				return PrepareGrpElem.create(RSContentElem.createPar(par), Ident.createStratIdent(res.getIdent()));
			}
			else if (strat.isNone())
			{
				int size = items.size();
				for (int i = 0; i < size; ++i)
				{
					ValueExpr expr = ValueExpr.mkValueRef(0, itemIx + i);
					PrepareGrpElemRes res = getGroupParElem(item.getFormat(), items.get(i), style, itemIx + i, dict, expr);
					// Each new identifier is added to the dictionary so that the next item's
					// identifier stays unique.
					dict = res.getDict();
					RSParElem elem = res.getParElem();
					elems = elems.add(elem);
					if (i + 1 < size)
					{
						elems = elems.add(mkSpace(style));
					}
				}
				par = par.setElems(elems);
				return PrepareGrpElem.create(RSContentElem.createPar(par), Ident.createNone());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static RSParElem mkSpace(NewElemStyle style)
		{
			return RSParElem.create(style.getFont(), RSParElemKind.createText(" "));
		}

		/// <summary>
		/// Expression bodies display the given expression. Entity bodies ignore it and instead show
		/// the command's attribute of local environment (0, itemIx). The generated identifier is
		/// added to the returned dictionary.
		/// </summary>
		private static PrepareGrpElemRes getGroupParElem(ExprFormat format, GroupCmdItemBody body, NewElemStyle style, int itemIx, ExprDict dict, ValueExpr expr)
		{
			RSParElem parElem;
			string ident;
			if (body.isExpr())
			{
				string str = ExprNameCreator.print(expr);
				ident = IdentGenerator.getIdent(str, dict);
				parElem = mkParElem(expr, style, ident, format);
			}
			else if (body.isEntity())
			{
				GroupCmdEntityItem gitem = body.asEntity();
				EnvRef envRef = EnvRef.mkLocal(0, itemIx);
				AttrRef attr = gitem.getAttr();
				AttrValueExpr attrVal = AttrValueExpr.create(envRef, attr, LinkPath.EMPTY);
				ValueExpr newExpr = ValueExpr.createAttribute(attrVal);
				string str = ExprNameCreator.print(newExpr);
				ident = IdentGenerator.getIdent(str, dict);
				parElem = mkParElem(ValueExpr.createAttribute(attrVal), style, ident, format);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			dict = dict.put(NamedExpr.create(ident, NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
			return PrepareGrpElemRes.create(parElem, dict, ident);
		}
		/// <summary>
		/// The element shows a global expression named qid, with the command's format.
		/// </summary>
		private static RSParElem mkParElem(ValueExpr expr, NewElemStyle style, string qid, ExprFormat format)
		{
			return RSParElem.create(style.getFont(), RSParElemKind.mkExpr(Expr.create(qid, ExprKind.createGlobal(RSQueryVarRef.create(expr))), Formatting.create(format)));
		}

		private static RSPar createEmptyPar(NewElemStyle style)
		{
			return RSPar.create(style.getFont(), RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), RSParElems.EMPTY, style.getAddBorderThickness(), style.getBackgroundStyle());
		}

		private static RSQueryBaseRef mkBaseRef(ForExpr fExpr, SortOrder order)
		{
			return RSQueryBaseRef.create(OrderedForExpr.create(fExpr, order));
		}

		/// <summary>
		/// Appends the command's items after the existing group items, writes the grid back, and
		/// inserts a header paragraph at position 0 of the detail content. Example: two existing
		/// items and one added gives three in total, so itemIx is 2.
		/// </summary>
		public static NewManipResult addGroupByItem(ReportSchema rs, RSContentElemPtr elemPtr, GroupCmdItem item, RSContentElemPtr gbPtr, NewElemStyle style)
		{
			RSGrid grid = getGrid(rs, gbPtr);
			GroupByExpr gbExpr = asGroupBy(getForExpr(grid));
			BodyItems items = item.getBody();
			int gbSize = items.size();
			gbExpr = gbExpr.setGroupItems(gbExpr.getGroupItems().concat(toGroupItems(items)));
			grid = updateBaseRef(grid, setForExpr(grid.getBaseRef(), ForExpr.createGroupBy(gbExpr)));
			rs = updateRSContentElem(rs, gbPtr, toContentElem(grid));
			int itemIx = gbExpr.getGroupItems().size() - gbSize;
			// The dictionary is taken from the report after the grid update, so new identifiers
			// avoid the expressions already present.
			ExprDict dict = ExpressionExtractor.extract(rs, null);
			RSContentElem parElem = prepareGrpElem(item, itemIx, style, dict, Stratification.createNone()).getElem();
			RSReportContPtr detailCont = getDetailContentPtr(gbPtr, elemPtr);
			RSContent content = ReportManip.getContent(rs, detailCont);
			ContentManip manip = new ContentManip(content, detailCont);

			manip.insertContentElem(parElem, 0);
			rs = ReportManip.changeRSContent(rs, detailCont, manip.getResult());

			// The returned shape records only the paragraph insertion, not the query change.
			ManipShape shape = ManipShape.EMPTY.add(ManipAction.create(detailCont, ActionKind.mkInsertContentElem(0, parElem)));
			return NewManipResult.create(rs, CaretResult.createNone(), shape, null, ExprResult.createFromSel());
		}

		/// <summary>
		/// Takes the edge of elemPtr's path at the depth of the group grid's content path, which is
		/// the edge into the group grid's detail. It then appends that edge to the group grid's
		/// content path.
		/// </summary>
		private static RSReportContPtr getDetailContentPtr(RSContentElemPtr gbPtr, RSContentElemPtr elemPtr)
		{
			RSContentEdge ptr = elemPtr.getContent().getPtr().get(gbPtr.getContent().getPtr().size());
			RSReportContPtr gridContPtr = gbPtr.getContent();
			gridContPtr = gridContPtr.setPtr(gridContPtr.getPtr().add(ptr));
			return gridContPtr;
		}
		private static RSQueryBaseRef setForExpr(IterRef baseRef, ForExpr forExpr)
		{
			RSQueryBaseRef baseRefOld = baseRef.getQuery();
			return baseRefOld.setExpr(baseRefOld.getExpr().setIter(forExpr));
		}
		/// <summary>
		/// Returns null when the grid's iterator is not a group-by or when the group-by has no
		/// items. A group-by with exactly one item makes removeGroupItem throw an internal error.
		/// After the removal, environment references to group items are updated around itemIx.
		/// </summary>
		public static NewManipResult tryRemoveGroupItem(ReportSchema rs, RSContentElemPtr elemPtr, int itemIx, ERSchema er)
		{
			RSGrid grid = getGrid(rs, elemPtr);
			ForExpr forExpr = getForExpr(grid);
			GroupByExpr gbExpr = tryAsGroupBy(forExpr);
			if (gbExpr == null)
			{
				return null;
			}
			if (gbExpr.getGroupItems().size() == 0) // when group by has 0 items expression not map to any shown items => return to display
			{
				return null;
			}
			gbExpr = removeGroupItem(gbExpr, itemIx);
			forExpr = ForExpr.createGroupBy(gbExpr);
			grid = updateForExpr(grid, forExpr);
			// The environment is built from the grid's detail data context, where the group item
			// references resolve.
			QueryEnv env = DataContextUtil.createInitialEnv(er, DataContextUtil.getDetailDataContext(rs, elemPtr));
			ExprDict dict = ExpressionExtractor.extract(rs, null);
			grid = GroupItemEnvRefChanger.changeGroupItemEnvRefs(grid, itemIx, er, env, dict);
			rs = updateRSContentElem(rs, elemPtr, toContentElem(grid));
			return NewManipResult.create(rs, CaretResult.createNone(), ManipShape.EMPTY, null, ExprResult.createFromSel());
		}
		private static RSGrid updateForExpr(RSGrid grid, ForExpr forExpr)
		{
			RSQueryBaseRef queryBaseRef = grid.getBaseRef().getQuery();
			queryBaseRef = queryBaseRef.setExpr(queryBaseRef.getExpr().setIter(forExpr));
			return updateBaseRef(grid, queryBaseRef);
		}

		private static GroupByExpr removeGroupItem(GroupByExpr gbExpr, int itemIx)
		{
			if (gbExpr.getGroupItems().size() <= 1)
				throw ManipErrors.internalError();

			gbExpr = gbExpr.setGroupItems(gbExpr.getGroupItems().remove(itemIx));
			return gbExpr;
		}
		/// <summary>
		/// Entity, join, iter-group and error iterators give null instead of an error; any unknown
		/// kind is still an inconsistent schema.
		/// </summary>
		private static GroupByExpr tryAsGroupBy(ForExpr forExpr)
		{
			if (forExpr.isForEntity() || forExpr.isForJoin() || forExpr.isIterGroup() || forExpr.isError())
			{
				return null;
			}
			else if (forExpr.isGroupBy())
			{
				return forExpr.asGroupBy();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

	}

}
