/*
 * Rewrites the query expressions of report grids, charts, expressions and parameter prompts by
 * replacing references that point outside a clipped environment with the substitutions chosen in a
 * SelectedRemapperArray. The public walk methods inherited from DataWalkerVisitor enter through
 * mapIterRef, mapExpr, mapForExpr and the prompt walkers, which recurse through iterators,
 * domains, group-bys, value expressions and link paths. While descending, each method pushes the
 * iterators in scope onto a QueryEnv with DataEnvManip.push, so whether a stack index is free
 * (outside the clip of height clipH) depends on the current depth. Free references become absolute
 * RemapperKeys, the key is looked up, and the found action rewrites the node, with local stack
 * indices rebased by current stack size minus clipH. Every rewrite keeps the value returned by a
 * set or put call, and each method returns the rewritten object.
 */
using genrap.reportschema;
using genrap.odl.intf.types.expr;
using genrap.manip.impl.err;
using genrap.odl.intf.types.query;
using genrap.manip.impl.common.helpers;
using genrap.reportschema.document;

namespace genrap.manip.impl.data
{
	/// <summary> Class RemapperVisitor replaces entities and attributes in case when
	/// there is a report schema attribute with the remap option. After the
	/// substitution, the clipped environment is restored to the initial value.
	/// </summary>
	public class RemapperVisitor : genrap.manip.impl.common.visitors.DataWalkerVisitor
	{
		/// <summary>
		/// Passed to every DataEnvManip.push so that pushed iterators can be resolved against the
		/// schema.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		/// <summary>
		/// Height of the clipped environment stack. DataEnvHelpers.isFree uses it to decide whether
		/// a stack index points outside the clip, and remapped local indices are rebased by stack
		/// size minus this value.
		/// </summary>
		private int clipH;
		/// <summary>
		/// Remapping rules searched in order by tryGetRemapper; the first rule whose key equals the
		/// lookup key wins.
		/// </summary>
		private readonly genrap.reportschema.SelectedRemapperArray remapper;
		/// <summary>
		/// Expression dictionary read only by mapAggregationWithRef, which uses it to resolve a
		/// referenced for-expression so that its iterator can be pushed.
		/// </summary>
		private readonly genrap.odl.intf.types.query.ExprDict exprs;
		/// <summary>
		/// Shared unknown identifier used when an environment entry is pushed without a name.
		/// </summary>
		private static readonly genrap.odl.intf.types.query.EnvIdent UNKNOWN = genrap.odl.intf.types.query.EnvIdent.createUnknown();
		
		/// <summary> Method walkGrid substitutes entities and attributes in queries
		/// of the report grid.
		/// 
		/// </summary>
		/// <param name="env">environment available for the report grid
		/// </param>
		/// <param name="grid">report grid
		/// @return report grid with substituted queries
		/// 
		/// </returns>
        /// <RM>RM.PrFu.Re.GenQuery</RM>
        /// <RM>RM.PrFu.Re.GenQuery.Cntx.Remapping</RM>
        public virtual genrap.reportschema.document.RSGrid walkGrid(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSGrid grid)
		{
			RemapperVisitor self = this;
			// Only the grid's base iterator reference carries a query, so it is the only part
			// remapped; the grid is rebuilt with the new reference.
			genrap.reportschema.document.IterRef baseRef = grid.getBaseRef();
			baseRef = self.mapIterRef(env, baseRef);
			return grid.setBaseRef(baseRef);
		}
		
		/// <summary> Method walkChart substitutes entities and attributes in queries
		/// of the report chart.
		/// 
		/// </summary>
		/// <param name="env">environment available for the report chart
		/// </param>
		/// <param name="chart">report chart
		/// @return report chart with substituted queries
		/// 
		/// </returns>
        /// <RM>RM.PrFu.Re.GenQuery</RM>
        /// <RM>RM.PrFu.Re.GenQuery.Cntx.Remapping</RM>

        public virtual genrap.reportschema.document.RSChart walkChart(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.RSChart chart)
		{
			RemapperVisitor self = this;
			// Same as walkGrid: only the chart's base iterator reference is remapped and written
			// back.
			genrap.reportschema.document.IterRef baseRef = chart.getBaseRef();
			baseRef = self.mapIterRef(env, baseRef);
			chart = chart.setBaseRef(baseRef);
			genrap.reportschema.document.RSChart result = chart;
			
			return result;
		}

		/// <summary>
		/// clipStackSize becomes clipH and is never changed afterwards; no argument is checked
		/// here.
		/// </summary>
		public RemapperVisitor(genrap.odl.intf.types.erschema.ERSchema schema, int clipStackSize, genrap.reportschema.SelectedRemapperArray remapper, genrap.odl.intf.types.query.ExprDict exprs)
		{
			this.schema = schema;
			this.exprs = exprs;
			this.clipH = clipStackSize;
			this.remapper = remapper;
		}
		
		private genrap.reportschema.document.IterRef mapIterRef(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.document.IterRef @ref)
		{
			RemapperVisitor self = this;
			// Unwraps reference, query and ordered for-expression, rewrites the iterator and the
			// sort order, then rewraps them in the same order.
			genrap.odl.intf.types.query.RSQueryBaseRef query = @ref.getQuery();
			genrap.odl.intf.types.query.OrderedForExpr expr = query.getExpr();
			// newEnv adds the query's own, still unmapped, iterator under the reference's
			// identifier. The iterator itself is mapped in the outer env, because it cannot refer
			// to itself, while the sort expressions can refer to the iterated item and are mapped
			// in newEnv.
			genrap.odl.intf.types.query.QueryEnv newEnv = genrap.manip.impl.common.helpers.DataEnvManip.push(this.schema, env, expr.getIter(), @ref.getIdent());
			expr = expr.setIter(self.mapForExpr(env, expr.getIter()));
			expr = expr.setSortOrder(self.mapSortOrder(newEnv, expr.getSortOrder()));
			query = query.setExpr(expr);
			@ref = @ref.setQuery(query);
			
			return @ref;
		}
		
		private genrap.odl.intf.types.query.SortOrder mapSortOrder(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.SortOrder order)
		{
			RemapperVisitor self = this;
			int i;
			
			// Each order entry keeps its position and kind; only its value expression is remapped.
			// An empty order is returned unchanged.
			for (i = 0; i < order.size(); i++)
			{
				
				genrap.odl.intf.types.query.OrderExpr expr = order.@get(i);
				expr = expr.setExpr(self.mapExpr(env, expr.getExpr()));
				order = order.put(i, expr);
			}
			
			return order;
		}
		
		private genrap.odl.intf.types.expr.ForExpr mapForExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForExpr forExpr)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.ForExpr result;
			
			// Entity and iter-group iterators go through the GroupByForExpr form, because a remap
			// action can change one shape into the other: for example, an entity iteration can
			// become an iter group. toForExpr converts the result back.
			if (forExpr.isForEntity())
			{
				result = self.toForExpr(self.mapForEntityForExpr(env, forExpr.asForEntity()));
			}
			else if (forExpr.isForJoin())
			{
				forExpr = genrap.odl.intf.types.expr.ForExpr.createForJoin(self.mapForJoin(env, forExpr.asForJoin()));
				result = forExpr;
			}
			else if (forExpr.isGroupBy())
			{
				forExpr = genrap.odl.intf.types.expr.ForExpr.createGroupBy(self.mapGroupBy(env, forExpr.asGroupBy()));
				result = forExpr;
			}
			else if (forExpr.isIterGroup())
			{
				result = self.toForExpr(self.mapIterGroup(env, forExpr.asIterGroup()));
			}
			else if (forExpr.isError())
			{
				// An error iterator cannot be remapped and is reported as wrong data; any other
				// unknown kind is reported as an inconsistent schema.
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private genrap.odl.intf.types.expr.ForExpr toForExpr(genrap.odl.intf.types.expr.GroupByForExpr expr)
		{
			// Converts the group-by iterator form back into a general ForExpr.
			return genrap.odl.helpers.ForExprHelpers.toForExpr(expr);
		}
		
		private genrap.odl.intf.types.expr.GroupByExpr mapGroupBy(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.GroupByExpr expr)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.GroupByForExpr ind = expr.getIter();
			// The group-by source is mapped in the outer env, since it is evaluated before the
			// group-by exists.
			expr = expr.setIter(self.mapGroupByForExpr(env, ind));
			
			// The filter is evaluated on grouped rows, so it is mapped with the whole group-by,
			// including the already mapped source, pushed as an unnamed entry.
			genrap.odl.intf.types.query.QueryEnv envGroupBy = genrap.manip.impl.common.helpers.DataEnvManip.push(this.schema, env, genrap.odl.intf.types.expr.ForExpr.createGroupBy(expr), UNKNOWN);
			expr = expr.setFilter(self.mapExpr(envGroupBy, expr.getFilter()));
			
			// Group items refer to the items being grouped, so they are mapped with only the
			// original source iterator, ind, pushed and not the group-by itself.
			genrap.odl.intf.types.query.QueryEnv envItems = genrap.manip.impl.common.helpers.DataEnvManip.push(this.schema, env, genrap.odl.helpers.ForExprHelpers.toForExpr(ind), UNKNOWN);
			expr = expr.setGroupItems(self.mapGroupItems(envItems, expr.getGroupItems()));
			
			return expr;
		}
		
		private genrap.odl.intf.types.expr.GroupByForExpr mapGroupByForExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.GroupByForExpr expr)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.GroupByForExpr result;
			
			// A group-by source may only be an entity iteration or an iter group; anything else is
			// an inconsistent schema.
			if (expr.isForEntity())
			{
				result = self.mapForEntityForExpr(env, expr.asForEntity());
			}
			else if (expr.isIterGroup())
			{
				result = self.mapIterGroup(env, expr.asIterGroup());
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private genrap.odl.intf.types.expr.GroupItems mapGroupItems(genrap.odl.intf.types.query.QueryEnv env2, genrap.odl.intf.types.expr.GroupItems items)
		{
			RemapperVisitor self = this;
			int i;
			
			// The loop body is empty: the header maps item i, writes it back with put and advances
			// i. No items means nothing is changed.
			for (i = 0; i < items.size(); items = items.put(i, self.mapGroupItem(env2, items.@get(i))), i++)
			{
			}
			
			return items;
		}
		
		private genrap.odl.intf.types.expr.GroupItem mapGroupItem(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.GroupItem item)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.ValueExpr expr;
			genrap.odl.intf.types.expr.GroupItem group;
			
			// Expression items are remapped; entity items carry no value expression and are kept
			// as they are.
			if (item.isExpr())
			{
				expr = item.asExpr();
				expr = self.mapExpr(env, expr);
				group = genrap.odl.intf.types.expr.GroupItem.createExpr(expr);
			}
			else if (item.isEntity())
			{
				group = item;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return group;
		}
		
		private genrap.odl.intf.types.expr.ForEntities mapForJoin(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForEntities entities)
		{
			RemapperVisitor self = this;
			int i, size;
			
			// size is read once; put replaces an element in place, so the count does not change
			// during the loop.
			size = entities.size();
			
			for (i = 0; i < size; i++)
			{
				genrap.odl.intf.types.expr.ForEntity forEntity = entities.@get(i);
				// Each join member is mapped in an env that already holds the members before it.
				// For a join of A and B, A is mapped in env and B in env plus A.
				entities = entities.put(i, self.mapForEntity(env, forEntity, i));
				// The original, not the remapped, member is pushed so that later members see it.
				// env is a local copy of the reference, so the caller's environment is untouched.
				env = genrap.manip.impl.common.helpers.DataEnvManip.push(this.schema, env, forEntity, genrap.odl.intf.types.query.EnvIdent.createUnknown());
			}
			
			return entities;
		}
		
		private genrap.odl.intf.types.expr.GroupByForExpr mapIterGroup(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.IterGroupExpr expr)
		{
			RemapperVisitor self = this;
			
			// An iter group whose stack index lies inside the clipped part is local to the report
			// and is left alone.
			if (!genrap.manip.impl.common.helpers.DataEnvHelpers.isFree(env, expr.getRef(), clipH))
			{
				return genrap.odl.intf.types.expr.GroupByForExpr.createIterGroup(expr);
			}
			
			// Keys are built from absolute references so that they match the rules no matter how
			// deep the walk currently is.
			genrap.reportschema.RemapperKey key = genrap.reportschema.RemapperKey.createIterGroup(self.getAbsoluteRef(env, expr.getRef()));
			genrap.reportschema.SelectedRemapper remap = self.tryGetRemapperForEntity(key);
			// The last-chance lookup yields null for iter-group keys, so only an explicit rule
			// replaces an iter group.
			if (remap == null)
				return genrap.odl.intf.types.expr.GroupByForExpr.createIterGroup(expr);
			
			genrap.reportschema.RemapperAction act = remap.getAction();
			// The filter is evaluated for each element of the group, so the iter group is pushed
			// before the filter is mapped.
			env = genrap.manip.impl.common.helpers.DataEnvManip.push(this.schema, env, genrap.odl.intf.types.expr.ForExpr.createIterGroup(expr), genrap.odl.intf.types.query.EnvIdent.createUnknown());
			
			if (act.isAddParam())
			{
				genrap.reportschema.AddParamAction addParamAct = act.asAddParam();
				string entity = addParamAct.getEntity();
				// The iter group becomes an entity iteration over the parameter's entity, linked
				// with an empty path, and keeps the mapped filter.
				return genrap.odl.intf.types.expr.GroupByForExpr.mkForEntity(genrap.odl.intf.types.expr.DomainExpr.mkLink(genrap.odl.intf.types.expr.EnvRef.createParam(entity), genrap.odl.intf.types.expr.LinkPath.EMPTY), self.mapExpr(env, expr.getFilter()));
			}
			else if (act.isAddOptParam())
			{
				genrap.reportschema.AddOptParamAction addOptParamAct = act.asAddOptParam();
				string entity = addOptParamAct.getEntity();
				// Same rewrite as AddParam, using the optional parameter's entity; the
				// substitution path is not consulted here.
				return genrap.odl.intf.types.expr.GroupByForExpr.mkForEntity(genrap.odl.intf.types.expr.DomainExpr.mkLink(genrap.odl.intf.types.expr.EnvRef.createParam(entity), genrap.odl.intf.types.expr.LinkPath.EMPTY), self.mapExpr(env, expr.getFilter()));
			}
			else if (act.isIterGroup() || act.isAddVParam() || act.isDomainAll() || act.isLinkTo() || act.isLinkToValue() || act.isFunction())
			{
				// These actions produce values or other iterator shapes that cannot replace an
				// iter group, so the data is rejected.
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private genrap.odl.intf.types.expr.GroupByForExpr mapForEntityForExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForEntity iter)
		{
			RemapperVisitor self = this;
			// The filter sees the iterated item, so it is mapped with the iterator pushed. The
			// domain is mapped in the outer env, because it is evaluated before the item exists.
			genrap.odl.intf.types.query.QueryEnv forEnv = genrap.manip.impl.common.helpers.DataEnvManip.push(this.schema, env, iter, genrap.odl.intf.types.query.EnvIdent.createUnknown());
			iter = iter.setFilter(self.mapExpr(forEnv, iter.getFilter()));
			iter = iter.setDomain(self.mapDomain(env, iter.getDomain()));
			
			// The lookup uses the already mapped domain. A null result means the domain is local,
			// is a where or user-function domain, or has no matching rule.
			genrap.reportschema.RemapperAction remap = self.tryGetRemapper(env, iter);
			if (remap == null)
				return genrap.odl.intf.types.expr.GroupByForExpr.createForEntity(iter);
			
			if (remap.isAddParam() || remap.isAddOptParam() || remap.isLinkTo() || remap.isDomainAll())
			{
				// Entity-producing actions only replace the domain; the mapped filter set above is
				// kept.
				return genrap.odl.intf.types.expr.GroupByForExpr.createForEntity(self.mapForEntity(env, iter, remap));
			}
			else if (remap.isIterGroup())
			{
				// The rule's iter-group reference counts from the clipped environment, so it is
				// rebased to the current depth. For example, reference 1 with stack size 5 and
				// clipH 3 gives 1 + 5 - 3 = 3. The mapped filter is kept.
				return genrap.odl.intf.types.expr.GroupByForExpr.mkIterGroup(remap.asIterGroup().getRef() + genrap.manip.impl.common.helpers.DataEnvHelpers.getStackSize(env) - clipH, iter.getFilter());
			}
			else if (remap.isAddVParam() || remap.isLinkToValue() || remap.isFunction())
			{
				// These value actions are passed on like the others; the four-argument
				// mapForEntity throws internalError for AddVParam, LinkToValue and Function.
				return genrap.odl.intf.types.expr.GroupByForExpr.createForEntity(self.mapForEntity(env, iter, remap));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private genrap.odl.intf.types.expr.DomainExpr mapDomain(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.DomainExpr domain)
		{
			RemapperVisitor self = this;
			// Link and all domains hold no value expressions; their remapping is decided by the
			// caller's key lookup, so they are returned as they are.
			if (domain.isLink() || domain.isAll())
				return domain;
			
			genrap.odl.intf.types.expr.DomainExpr result;
			if (domain.isWhere())
			{
				genrap.odl.intf.types.expr.WhereDomain where = domain.asWhere();
				// A where domain only has its condition remapped, in the env given by the caller.
				result = genrap.odl.intf.types.expr.DomainExpr.createWhere(where.setCondition(self.mapExpr(env, where.getCondition())));
			}
			else if (domain.isUserFunct())
			{
				genrap.odl.intf.types.expr.UserFunct userFunct = domain.asUserFunct();
				// A user-function domain has each argument remapped; the function itself is kept.
				userFunct = userFunct.setArgs(self.mapExprs(env, userFunct.getArgs()));
				result = genrap.odl.intf.types.expr.DomainExpr.createUserFunct(userFunct);
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		/// <summary>
		/// Replaces iter's domain according to the action. domainLink is the path of the existing
		/// link domain, or an empty path for the other domain kinds.
		/// </summary>
		private genrap.odl.intf.types.expr.ForEntity mapForEntity(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForEntity iter, genrap.reportschema.RemapperAction act, genrap.odl.intf.types.expr.LinkPath domainLink)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.ForEntity result;
			
			if (act.isAddParam())
			{
				genrap.reportschema.AddParamAction addParamAct = act.asAddParam();
				// The parameter's entity is linked through the existing domain path followed by
				// the action's path. For example, domainLink [a] and action path [b] give
				// param.a.b.
				result = iter.setDomain(genrap.odl.intf.types.expr.DomainExpr.createLink(genrap.odl.intf.types.expr.LinkExpr.create(genrap.odl.intf.types.expr.EnvRef.createParam(addParamAct.getEntity()), domainLink.concat(addParamAct.getPath()))));
			}
			else if (act.isLinkTo())
			{
				genrap.reportschema.LinkToAction linkToAct = act.asLinkTo();
				// LinkTo points the domain at the action's (rebased) reference, with the action's
				// path in front of domainLink.
				result = iter.setDomain(genrap.odl.intf.types.expr.DomainExpr.createLink(self.doLinkAction(env, domainLink, linkToAct)));
			}
			else if (act.isAddOptParam())
			{
				genrap.reportschema.AddOptParamAction addOptParamAct = act.asAddOptParam();
				// The action's substitution path must be a prefix of domainLink; subst strips it,
				// and the remainder is linked from the optional parameter.
				domainLink = self.subst(domainLink, addOptParamAct.getSubstPath());
				result = iter.setDomain(genrap.odl.intf.types.expr.DomainExpr.createLink(genrap.odl.intf.types.expr.LinkExpr.create(genrap.odl.intf.types.expr.EnvRef.createParam(addOptParamAct.getEntity()), domainLink)));
			}
			else if (act.isDomainAll())
			{
				// The domain is replaced by the all-domain carried by the action, and the old path
				// is dropped.
				iter = iter.setDomain(genrap.odl.intf.types.expr.DomainExpr.createAll(act.asDomainAll()));
				result = iter;
			}
			else if (act.isFunction())
			{
				// Function actions cannot become an iteration domain and are reported as an
				// internal error.
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			else if (act.isIterGroup() || act.isAddVParam() || act.isLinkToValue())
			{
				// Iter-group and value actions are handled elsewhere; reaching here is reported as
				// an internal error.
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private genrap.reportschema.SelectedRemapper tryGetRemapperForEntity(genrap.reportschema.RemapperKey key)
		{
			RemapperVisitor self = this;
			// An exact rule takes precedence; only when none matches are the default actions of
			// tryGetLastChanceRemapper tried.
			genrap.reportschema.SelectedRemapper result = self.tryGetRemapper(key);
			if (result == null)
			{
				result = self.tryGetLastChanceRemapper(key);
			}
			
			return result;
		}
		
		/// <summary> a bug-fix wrapper
		/// </summary>
		private genrap.reportschema.SelectedRemapper tryGetLastChanceRemapper(genrap.reportschema.RemapperKey key)
		{
			// Supplies a default action when no rule matches. Env-ref keys get a LinkTo to local
			// reference (0,0) with an empty path, and value-parameter keys get a LinkToValue to
			// (0,0). Once rebased, index 0 becomes stack size minus clipH, the bottom of the
			// clipped environment. Domain-all and iter-group keys get no default.
			genrap.reportschema.SelectedRemapper result;
			
			if (key.isEnvRef())
			{
				result = genrap.reportschema.SelectedRemapper.create(key, genrap.reportschema.RemapperAction.mkLinkTo(genrap.odl.intf.types.expr.EntityRef.create("#not used#"), genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), genrap.odl.intf.types.expr.LinkPath.EMPTY, genrap.odl.intf.types.query.EnvIdent.createUnknown()));
			}
			else if (key.isVParam())
			{
				result = genrap.reportschema.SelectedRemapper.create(key, genrap.reportschema.RemapperAction.mkLinkToValue(genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), genrap.odl.intf.types.query.EnvIdent.createUnknown()));
			}
			else if (key.isDomainAll() || key.isIterGroup())
			{
				result = null;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private genrap.reportschema.SelectedRemapper tryGetRemapper(genrap.reportschema.RemapperKey key)
		{
			int i;
			// Linear search in rule order using key equality; the first match is returned and null
			// means no rule.
			for (i = 0; i < remapper.size(); i++)
			{
				if (remapper.@get(i).getKey().eq(key))
					return remapper.@get(i);
			}
			
			return null;
		}
		
		private genrap.reportschema.RemapperAction tryGetRemapper(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForEntity iter)
		{
			RemapperVisitor self = this;
			genrap.reportschema.RemapperKey key;
			genrap.odl.intf.types.expr.DomainExpr domain = iter.getDomain();
			if (domain.isLink())
			{
				genrap.odl.intf.types.expr.LinkExpr link = domain.asLink();
				// References that are still inside the clipped environment are never remapped.
				if (self.isLocalRef(env, link.getEnvRef()))
					return null;
				key = genrap.reportschema.RemapperKey.createEnvRef(self.getAbsoluteRef(env, link.getEnvRef()));
			}
			else if (domain.isAll())
			{
				// All-domains are keyed by entity name, not by an environment reference.
				key = genrap.reportschema.RemapperKey.createDomainAll(domain.asAll().getEntityName());
			}
			else if (domain.isWhere() || domain.isUserFunct())
				return null;
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			genrap.reportschema.SelectedRemapper remap = self.tryGetRemapperForEntity(key);
			// Only the action is returned; the key it matched is not needed by
			// mapForEntityForExpr.
			return remap != null?remap.getAction():null;
		}
		
		private genrap.odl.intf.types.expr.ForEntity mapForEntity(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForEntity iter, genrap.reportschema.RemapperAction act)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.DomainExpr domain = iter.getDomain();
			genrap.odl.intf.types.expr.LinkPath domainLink;
			// Only a link domain has a path to carry over; the other domains pass an empty path,
			// so actions such as AddParam use only their own path.
			if (domain.isLink())
			{
				domainLink = domain.asLink().getLinkPath();
			}
			else if (domain.isAll() || domain.isWhere() || domain.isUserFunct())
			{
				domainLink = genrap.odl.intf.types.expr.LinkPath.EMPTY;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return self.mapForEntity(env, iter, act, domainLink);
		}
		
		private genrap.odl.intf.types.expr.ForEntity mapForEntity(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForEntity entity, int no)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.DomainExpr domain;
			genrap.odl.intf.types.expr.LinkPath domainLink;
			genrap.reportschema.RemapperKey key;
			genrap.odl.intf.types.expr.LinkExpr link;
			
			// Join-member variant: performs its own lookup and applies the same domain rewrites as
			// the four-argument overload, returning the member unchanged when it is local, has a
			// where or user-function domain, or has no rule.
			domain = entity.getDomain();
			if (domain.isAll())
			{
				domainLink = genrap.odl.intf.types.expr.LinkPath.EMPTY;
				key = genrap.reportschema.RemapperKey.createDomainAll(domain.asAll().getEntityName());
			}
			else if (domain.isLink())
			{
				link = domain.asLink();
				domainLink = link.getLinkPath();
				
				// A member whose link starts inside the clipped environment is left unchanged.
				if (self.isLocalRef(env, link.getEnvRef(), no))
					return entity;
				key = genrap.reportschema.RemapperKey.createEnvRef(self.getAbsoluteRef(env, link.getEnvRef()));
			}
			else if (domain.isWhere() || domain.isUserFunct())
				return entity;
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			genrap.reportschema.SelectedRemapper remap = self.tryGetRemapperForEntity(key);
			if (remap == null)
				return entity;
			
			genrap.reportschema.RemapperAction act = remap.getAction();
			if (act.isAddParam())
			{
				genrap.reportschema.AddParamAction addParamAct = act.asAddParam();
				// Parameter entity, then the existing path, then the action's path, as in the
				// four-argument overload.
				entity = entity.setDomain(genrap.odl.intf.types.expr.DomainExpr.createLink(genrap.odl.intf.types.expr.LinkExpr.create(genrap.odl.intf.types.expr.EnvRef.createParam(addParamAct.getEntity()), domainLink.concat(addParamAct.getPath()))));
			}
			else if (act.isLinkTo())
			{
				genrap.reportschema.LinkToAction linkToAct = act.asLinkTo();
				// LinkTo returns at once; the other branches fall through to the shared return.
				return entity.setDomain(genrap.odl.intf.types.expr.DomainExpr.createLink(self.doLinkAction(env, domainLink, linkToAct)));
			}
			else if (act.isAddOptParam())
			{
				genrap.reportschema.AddOptParamAction addOptParamAct = act.asAddOptParam();
				// Strips the substitution prefix from the member's path before linking it from the
				// optional parameter.
				domainLink = self.subst(domainLink, addOptParamAct.getSubstPath());
				entity = entity.setDomain(genrap.odl.intf.types.expr.DomainExpr.createLink(genrap.odl.intf.types.expr.LinkExpr.create(genrap.odl.intf.types.expr.EnvRef.createParam(addOptParamAct.getEntity()), domainLink)));
			}
			else if (act.isDomainAll())
			{
				entity = entity.setDomain(genrap.odl.intf.types.expr.DomainExpr.createAll(act.asDomainAll()));
			}
			else if (act.isFunction())
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			else if (act.isIterGroup() || act.isAddVParam() || act.isLinkToValue())
			{
				// Value and iter-group actions cannot rewrite a join member and are reported as an
				// internal error.
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return entity;
		}
		
		private bool isLocalRef(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.EnvRef envRef)
		{
			RemapperVisitor self = this;
			// Delegates with position 0.
			return self.isLocalRef(env, envRef, 0);
		}
		
		private bool isLocalRef(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.EnvRef envRef, int no)
		{
			bool result;
			// Parameter references are never local. A local reference is local when isFree reports
			// its stack index as inside the clip. Any other reference kind is an inconsistent
			// schema.
			if (envRef.isParam())
			{
				result = false;
			}
			else if (envRef.isLocal())
			{
				int stackIx = envRef.asLocal().getStackIx();
				result = !genrap.manip.impl.common.helpers.DataEnvHelpers.isFree(env, stackIx, this.clipH);
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		public virtual Expr walkExpr(QueryEnv env, QueryEnv folioEnv, Expr expr, ExprOrigin originS)
		{
			RemapperVisitor self = this;
			// The origin argument is not consulted; mapping depends only on the expression kind
			// and the two environments.
			Expr result = self.walkExprType(env, folioEnv, expr);
			
			return result;
		}
		
		private Expr walkExprType(QueryEnv env, QueryEnv folioEnv, Expr exprWith)
		{
			RemapperVisitor self = this;
			genrap.reportschema.document.ExprKind kind = exprWith.getExpr();
			string exprId = exprWith.getId();
			genrap.reportschema.document.Expr expr;
			// Error expressions are kept as they are. Local and global expressions are rebuilt
			// under the same id with their contents remapped.
			if (kind.isError())
			{
				expr = exprWith;
			}
			else if (kind.isLocal())
			{
				expr = genrap.reportschema.document.Expr.create(exprId, genrap.reportschema.document.ExprKind.createLocal(self.mapLocalExpr(env, folioEnv, kind.asLocal())));
			}
			else if (kind.isGlobal())
			{
				expr = genrap.reportschema.document.Expr.create(exprId, genrap.reportschema.document.ExprKind.createGlobal(self.mapVar(env, kind.asGlobal())));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return expr;
		}
		
		private genrap.reportschema.document.NewLocalExpr mapLocalExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.QueryEnv folioEnv, genrap.reportschema.document.NewLocalExpr kind)
		{
			RemapperVisitor self = this;
			genrap.reportschema.document.Wordy wordy;
			
			genrap.reportschema.document.NewLocalExpr result;
			// Page and row counters and even/odd flags carry no query, so they are kept.
			if (kind.isPageNr() || kind.isPagesCount() || kind.isRowNr() || kind.isRowsCount() || kind.isEvenRow() || kind.isOddRow())
			{
				result = kind;
			}
			else if (kind.isFolioSum())
			{
				// Folio sums are mapped in folioEnv rather than env; the aggregation kind is kept.
				result = genrap.reportschema.document.NewLocalExpr.createFolioSum(genrap.reportschema.document.NewFolioSum.create(self.mapVar(folioEnv, kind.asFolioSum().getExpr()), kind.asFolioSum().getKind()));
			}
			else if (kind.isWordy())
			{
				wordy = kind.asWordy();
				// Each of the three variable references (value, major text, minor text) has its
				// query remapped in env and keeps its identifier. Format text and language are
				// copied as they are.
				result = genrap.reportschema.document.NewLocalExpr.createWordy(genrap.reportschema.document.Wordy.create(genrap.reportschema.document.VarRef.create(wordy.getValue().getIdent(), self.mapVar(env, wordy.getValue().getQuery())), genrap.reportschema.document.VarRef.create(wordy.getMajorText().getIdent(), self.mapVar(env, wordy.getMajorText().getQuery())), genrap.reportschema.document.VarRef.create(wordy.getMinorText().getIdent(), self.mapVar(env, wordy.getMinorText().getQuery())), wordy.getFormatText(), wordy.getTextLang()));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private genrap.odl.intf.types.query.RSQueryVarRef mapVar(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.RSQueryVarRef vRef)
		{
			RemapperVisitor self = this;
			// Only the variable's value expression is remapped.
			return vRef.setExpr(self.mapExpr(env, vRef.getExpr()));
		}
		
		private genrap.odl.intf.types.expr.ValueExpr mapExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ValueExpr expr)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.BinaryValueExpr val;
			
			genrap.odl.intf.types.expr.ValueExpr result;
			// Central recursive dispatcher for value expressions. Leaf kinds that carry no
			// reference are returned as they are, while composite kinds rebuild themselves from
			// remapped children in the same env.
			if (expr.isMultiExpr())
			{
				result = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(self.mapMultiExpr(env, expr.asMultiExpr()));
			}
			else if (expr.isValueParam())
			{
				// A value parameter may itself be the key of a rule and be replaced by another
				// value.
				result = self.mapValueParam(expr.asValueParam(), env);
			}
			else if (expr.isAttribute())
			{
				// Attributes are remapped through their environment reference and link path.
				expr = genrap.odl.intf.types.expr.ValueExpr.createAttribute(self.mapAttribute(env, expr.asAttribute()));
				result = expr;
			}
			else if (expr.isBinaryExpr())
			{
				val = expr.asBinaryExpr();
				// Both operands are mapped in the same env and the operator kind is kept.
				expr = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr.create(self.mapExpr(env, val.getE1()), self.mapExpr(env, val.getE2()), val.getKind()));
				result = expr;
			}
			else if (expr.isConstVal())
			{
				// Constants, empty values, special SQL and expression references hold no
				// environment reference to remap.
				result = expr;
			}
			else if (expr.isEmpty())
			{
				result = expr;
			}
			else if (expr.isUnary())
			{
				result = genrap.odl.intf.types.expr.ValueExpr.createUnary(genrap.odl.intf.types.expr.UnaryValueExpr.create(self.mapExpr(env, expr.asUnary().getExpr()), expr.asUnary().getKind()));
			}
			else if (expr.isSpecialSql())
			{
				result = expr;
			}
			else if (expr.isValueRef())
			{
				// A value reference can be replaced when it points outside the clip and a rule
				// matches it.
				result = self.mapValueRef(expr.asValueRef(), env);
			}
			else if (expr.isParentheses())
			{
				result = genrap.odl.intf.types.expr.ValueExpr.createParentheses(self.mapExpr(env, expr.asParentheses()));
			}
			else if (expr.isExprRef())
			{
				result = expr;
			}
			else if (expr.isError())
			{
				// Error expressions cannot be remapped and are reported as wrong data.
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else if (expr.isAggregationWithRef())
			{
				result = genrap.odl.intf.types.expr.ValueExpr.createAggregationWithRef(self.mapAggregationWithRef(env, expr.asAggregationWithRef()));
			}
			else if (expr.isExistsWithRef())
			{
				// Exists and count subqueries have their inline iterator remapped in the current
				// env; referenced iterators are kept.
				result = genrap.odl.intf.types.expr.ValueExpr.createExistsWithRef(self.mapForExprVal(env, expr.asExistsWithRef()));
			}
			else if (expr.isCountWithRef())
			{
				result = genrap.odl.intf.types.expr.ValueExpr.createCountWithRef(self.mapForExprVal(env, expr.asCountWithRef()));
			}
			else
			{
				// Any expression kind not listed here is reported as not yet implemented.
				throw genrap.manip.impl.err.ManipErrors.notYetImplemented();
			}
			
			return result;
		}
		
		private genrap.odl.intf.types.expr.ForExprVal mapForExprVal(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ForExprVal val)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.ForExprVal result;
			
			// An inline iterator is remapped; a reference to an iterator is kept as it is.
			if (val.isForExpr())
			{
				result = genrap.odl.intf.types.expr.ForExprVal.createForExpr(self.mapForExpr(env, val.asForExpr()));
			}
			else if (val.isRef())
			{
				result = val;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private genrap.odl.intf.types.expr.AggregationWithRefExpr mapAggregationWithRef(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.AggregationWithRefExpr expr)
		{
			RemapperVisitor self = this;
			// ---  from=X ---
			genrap.odl.intf.types.expr.ForExprVal fromVal = expr.getIter();
			expr = expr.setIter(self.mapForExprVal(env, expr.getIter()));
			// For a referenced iterator, the for-expression is looked up in exprs. When it cannot
			// be resolved, nothing is pushed and the aggregated expression is mapped in the outer
			// env.
			genrap.odl.intf.types.expr.ForExpr from = genrap.manip.impl.common.helpers.IdHelper.tryGetForExpr(fromVal, this.exprs);
			if (from != null)
			{
				env = genrap.manip.impl.common.helpers.DataEnvManip.push(this.schema, env, from, UNKNOWN);
			}
			
			// ---  expr ---
			expr = expr.setExpr(self.mapExpr(env, expr.getExpr()));
			return expr;
		}
		
		private genrap.odl.intf.types.expr.ValueExpr mapValue(genrap.reportschema.SelectedRemapper remapper, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.reportschema.RemapperAction act = remapper.getAction();
			// Only value-producing actions apply to value references and parameters;
			// entity-producing ones are rejected as wrong data.
			if (act.isAddParam() || act.isDomainAll() || act.isIterGroup() || act.isLinkTo() || act.isFunction() || act.isAddOptParam())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			
			if (act.isLinkToValue())
			{
				genrap.reportschema.LinkToValueAction linkToValueAct = act.asLinkToValue();
				genrap.odl.intf.types.expr.EnvRef envRef = linkToValueAct.getRef();
				if (envRef.isParam())
				{
					return genrap.odl.intf.types.expr.ValueExpr.createValueParam(envRef.asParam());
				}
				else if (envRef.isLocal())
				{
					genrap.odl.intf.types.expr.LocalEnvRef localRef = envRef.asLocal();
					// The rule's stack index counts from the clip and is rebased to the current
					// depth. For example, index 0 with stack size 4 and clipH 2 gives 0 + 4 - 2 =
					// 2. The item index is kept.
					int stackIx = localRef.getStackIx() + genrap.manip.impl.common.helpers.DataEnvHelpers.getStackSize(env) - clipH;
					return genrap.odl.intf.types.expr.ValueExpr.mkValueRef(stackIx, localRef.getItemIx());
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (act.isAddVParam())
			{
				string name = act.asAddVParam().getName();
				// AddVParam replaces the value with a value parameter of the given name.
				return genrap.odl.intf.types.expr.ValueExpr.createValueParam(name);
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private genrap.odl.intf.types.expr.ValueExpr mapValueParam(string name, genrap.odl.intf.types.query.QueryEnv env)
		{
			RemapperVisitor self = this;
			// Exact lookup only; with no rule, the parameter is rebuilt unchanged and no
			// last-chance default applies.
			genrap.reportschema.SelectedRemapper remap = self.tryGetRemapper(genrap.reportschema.RemapperKey.createVParam(name));
			if (remap != null)
			{
				
				return self.mapValue(remap, env);
			}
			else
			{
				return genrap.odl.intf.types.expr.ValueExpr.createValueParam(name);
			}
		}
		
		private genrap.odl.intf.types.expr.ValueExpr mapValueRef(genrap.odl.intf.types.expr.LocalEnvRef @ref, genrap.odl.intf.types.query.QueryEnv env)
		{
			RemapperVisitor self = this;
			genrap.reportschema.SelectedRemapper remap;
			// isFree is checked first, so the key and lookup are built only for references outside
			// the clip. The lookup is exact, with no last-chance default.
			if (genrap.manip.impl.common.helpers.DataEnvHelpers.isFree(env, @ref.getStackIx(), clipH) && (remap = self.tryGetRemapper(genrap.reportschema.RemapperKey.createEnvRef(self.getAbsoluteRef(env, genrap.odl.intf.types.expr.EnvRef.createLocal(@ref))))) != null)
			{
				
				return self.mapValue(remap, env);
			}
			else
			{
				return genrap.odl.intf.types.expr.ValueExpr.createValueRef(@ref);
			}
		}
		
		private genrap.odl.intf.types.expr.MultiValueExpr mapMultiExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.MultiValueExpr expr)
		{
			RemapperVisitor self = this;
			// Only the contained expressions are remapped, each in the same env.
			return expr.setExprs(self.mapExprs(env, expr.getExprs()));
		}
		
		private genrap.odl.intf.types.expr.ValueExprs mapExprs(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ValueExprs vExprs)
		{
			RemapperVisitor self = this;
			int i;
			// The loop body is empty: the header maps element i, writes it back with put and
			// advances i.
			for (i = 0; i < vExprs.size(); vExprs = vExprs.put(i, self.mapExpr(env, vExprs.@get(i))), i++)
			{
			}
			
			return vExprs;
		}
		
		private genrap.odl.intf.types.expr.AttrValueExpr mapAttribute(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.AttrValueExpr expr)
		{
			RemapperVisitor self = this;
			// The attribute's reference and path are packed into a LinkExpr so that they share the
			// link remapping, then unpacked back into the attribute.
			genrap.odl.intf.types.expr.LinkExpr link = genrap.odl.intf.types.expr.LinkExpr.create(expr.getEnvRef(), expr.getLinkPath());
			link = self.mapLinkExpr(env, link);
			return expr.setEnvRef(link.getEnvRef()).setLinkPath(link.getLinkPath());
		}
		
		private genrap.odl.intf.types.expr.LinkExpr mapLinkExpr(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.LinkExpr expr)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.LinkExpr result;
			// References inside the clip are kept; free ones are looked up with the last-chance
			// fallback, so an unmatched free reference still gets the default LinkTo.
			if (self.isLocalRef(env, expr.getEnvRef()))
				return expr;
			
			genrap.odl.intf.types.expr.EnvRef envRef = expr.getEnvRef();
			genrap.reportschema.SelectedRemapper remap;
			if ((remap = self.tryGetRemapperForEntity(env, envRef)) != null)
			{
				result = self.doAction(env, expr, remap.getAction());
			}
			else
			{
				result = expr;
			}
			
			return result;
		}
		
		private genrap.reportschema.SelectedRemapper tryGetRemapperForEntity(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.EnvRef envRef)
		{
			RemapperVisitor self = this;
			genrap.reportschema.SelectedRemapper result = null;
			// Builds an env-ref key from the absolute reference and searches with the last-chance
			// fallback.
			if (result == null)
				result = self.tryGetRemapperForEntity(genrap.reportschema.RemapperKey.createEnvRef(self.getAbsoluteRef(env, envRef)));
			return result;
		}
		
		private genrap.odl.intf.types.expr.LinkExpr doAction(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.LinkExpr expr, genrap.reportschema.RemapperAction action)
		{
			RemapperVisitor self = this;
			genrap.reportschema.AddParamAction addParamAct;
			genrap.reportschema.AddOptParamAction addOptParamAct;
			genrap.odl.intf.types.expr.LinkPath lpath;
			genrap.reportschema.LinkToAction linkToAct;
			
			if (action.isAddParam())
			{
				addParamAct = action.asAddParam();
				// The action's path is placed in front of the existing path. For example, action
				// path [p] and link [x,y] give param.p.x.y.
				expr = expr.setEnvRef(genrap.odl.intf.types.expr.EnvRef.createParam(action.asAddParam().getEntity())).setLinkPath(addParamAct.getPath().concat(expr.getLinkPath()));
			}
			else if (action.isAddOptParam())
			{
				addOptParamAct = action.asAddOptParam();
				
				// The substitution prefix must match the start of the link path; the remainder
				// follows the optional parameter.
				lpath = self.subst(expr.getLinkPath(), addOptParamAct.getSubstPath());
				expr = expr.setEnvRef(genrap.odl.intf.types.expr.EnvRef.createParam(action.asAddOptParam().getEntity())).setLinkPath(lpath);
			}
			else if (action.isLinkTo())
			{
				linkToAct = action.asLinkTo();
				// The link is replaced by the action's reference, with the action's path in front
				// of the original path.
				expr = self.doLinkAction(env, expr.getLinkPath(), linkToAct);
			}
			else if (action.isDomainAll() || action.isIterGroup() || action.isAddVParam() || action.isLinkToValue() || action.isFunction())
			{
				//null statement
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return expr;
		}
		
		private genrap.odl.intf.types.expr.LinkExpr doLinkAction(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.LinkPath linkPath, genrap.reportschema.LinkToAction act)
		{
			// Parameter targets are used as they are; local targets are rebased from the clip to
			// the current depth.
			genrap.odl.intf.types.expr.EnvRef @ref = act.getEnvRef();
			if (@ref.isParam())
			{
				@ref = act.getEnvRef();
			}
			else if (@ref.isLocal())
			{
				genrap.odl.intf.types.expr.LocalEnvRef localRef = @ref.asLocal();
				// For example, stack index 1 with stack size 6 and clipH 4 gives 1 + 6 - 4 = 3;
				// the item index is kept.
				@ref = genrap.odl.intf.types.expr.EnvRef.createLocal(localRef.setStackIx(localRef.getStackIx() + genrap.manip.impl.common.helpers.DataEnvHelpers.getStackSize(env) - clipH));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			genrap.odl.intf.types.expr.LinkPath aLinkPath = act.getLinkPath();
			
			// The action's path comes first, then the path of the expression being replaced.
			return genrap.odl.intf.types.expr.LinkExpr.create(@ref, aLinkPath.concat(linkPath));
		}
		
		private genrap.odl.intf.types.expr.LinkPath subst(genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl.intf.types.expr.LinkPath substPath)
		{
			// Remove 'substPath' from the beginning of 'linkPath'.
			int substPathSize = substPath.size();
			// A path shorter than the prefix cannot contain it and is reported as an internal
			// error.
			if (linkPath.size() < substPathSize)
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			
			int i;
			genrap.odl.intf.types.expr.RelLink pathElt;
			for (i = 0; i < substPathSize; i++)
			{
				// Both paths lose their head on each pass, so index 0 is always the next pair to
				// compare. For example, [a,b,c] minus [a,b] gives [c]; a mismatch is wrong data.
				pathElt = substPath.@get(0);
				if (!linkPath.@get(0).eq(pathElt))
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				
				linkPath = linkPath.remove(0);
				substPath = substPath.remove(0);
			}
			
			return linkPath;
		}
			
		private genrap.odl.intf.types.expr.EnvRef getAbsoluteRef(genrap.odl.intf.types.query.QueryEnv localEnv, genrap.odl.intf.types.expr.EnvRef @ref)
		{
			// Converts a reference relative to env into one relative to the clipped environment,
			// using clipH.
			return genrap.manip.impl.common.helpers.DataEnvHelpers.getAbsoluteRef(localEnv, @ref, clipH);
		}
		
		private int getAbsoluteRef(genrap.odl.intf.types.query.QueryEnv localEnv, int @ref)
		{
			RemapperVisitor self = this;
			// Wraps the stack index as local reference (index, 0), converts it to an absolute
			// reference and takes the stack index back out.
			int result = RemapperVisitor.asLocal(self.getAbsoluteRef(localEnv, genrap.odl.intf.types.expr.EnvRef.mkLocal(@ref, 0)));
			return result;
		}
		
		private static int asLocal(genrap.odl.intf.types.expr.EnvRef @ref)
		{
			int result;
			// Only a local reference has a stack index; a parameter here is an internal error.
			if (@ref.isLocal())
			{
				result = @ref.asLocal().getStackIx();
			}
			else if (@ref.isParam())
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		public virtual IdentExpr walkExpr(QueryEnv env, string id, IdentExpr expr)
		{
			// Identifier expressions are passed through without remapping.
			return expr;
		}
		
		public virtual ParamPrompt walkPrompt(QueryEnv env, ParamPrompt prompt)
		{
			RemapperVisitor self = this;
			// Display and read-only conditions, then the prompt type, are each remapped in the
			// prompt's env.
			prompt = prompt.setDisplayCondition(self.walkPromptCondition(prompt.getDisplayCondition(), env));
			prompt = prompt.setReadOnly(self.walkPromptCondition(prompt.getReadOnly(), env));
			
			prompt = prompt.setParamType(self.walkPromptType(prompt.getParamType(), env));
			
			return prompt;
		}
		
		private ParamPromptType walkPromptType(ParamPromptType paramType, QueryEnv env)
		{
			RemapperVisitor self = this;
			ParamPromptType result;
			
			// Entity, single-value and value-list prompts each have their own walker; other prompt
			// types are an inconsistent schema.
			if (paramType.isEntity())
			{
				result = ParamPromptType.createEntity(self.walkPromptEV(paramType.asEntity(), env));
			}
			else if (paramType.isSingleValue())
			{
				result = ParamPromptType.createSingleValue(self.walkPromptSV(paramType.asSingleValue(), env));
			}
			else if (paramType.isValueList())
			{
				result = ParamPromptType.createValueList(self.walkPromptVL(paramType.asValueList(), env));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private SingleValueParamPrompt walkPromptSV(SingleValueParamPrompt prompt, QueryEnv env)
		{
			RemapperVisitor self = this;
			// The value list is optional and is remapped only when present.
			genrap.reportschema.document.ValueFromList valueList = prompt.tryGetFromList();
			if (valueList != null)
			{
				valueList = self.walkPromptFromList(valueList, env);
				prompt = prompt.setFromList(valueList);
			}
			
			genrap.reportschema.document.SingleValueParamDefault defaultValueExpr = prompt.getDefaultValue();
			// Only an expression default carries references; literal, none and not-set defaults
			// are kept.
			if (defaultValueExpr.isExpr())
			{
				defaultValueExpr = genrap.reportschema.document.SingleValueParamDefault.createExpr(self.mapExpr(env, defaultValueExpr.asExpr()));
				prompt = prompt.setDefaultValue(defaultValueExpr);
			}
			else if (defaultValueExpr.isVal() || defaultValueExpr.isNone() || defaultValueExpr.isNotSet())
			{
				// do nothing
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return prompt;
		}
		
		private ListValueParamPrompt walkPromptVL(ListValueParamPrompt prompt, QueryEnv env)
		{
			RemapperVisitor self = this;
			genrap.reportschema.document.ListValueParamInKind kind = prompt.getInputKind();
			// Only editable input kinds are accepted; any other kind is an inconsistent schema.
			if (kind.isEditable())
			{
				//intentionally left blank
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			genrap.reportschema.document.ListValueParamDefault defaultValue = prompt.getDefaultValue();
			// A list default is a value list and is remapped like a dynamic list source.
			if (defaultValue.isVal())
			{
				defaultValue = genrap.reportschema.document.ListValueParamDefault.createVal(self.walkPromptFromList(defaultValue.asVal(), env));
				prompt = prompt.setDefaultValue(defaultValue);
			}
			else if (defaultValue.isNone() || defaultValue.isNotSet())
			{
				// do nothing
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			genrap.reportschema.document.NewListValueDefault defaultValueExpr = prompt.getDefaultValueForNewField();
			// The default for a newly added field is remapped only when it is an expression.
			if (defaultValueExpr.isExpr())
			{
				defaultValueExpr = genrap.reportschema.document.NewListValueDefault.createExpr(self.mapExpr(env, defaultValueExpr.asExpr()));
				prompt = prompt.setDefaultValueForNewField(defaultValueExpr);
			}
			else if (defaultValueExpr.isVal() || defaultValueExpr.isNotSet())
			{
				// do nothing
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return prompt;
		}
		
		private genrap.reportschema.document.ValueFromList walkPromptFromList(genrap.reportschema.document.ValueFromList list, QueryEnv env)
		{
			RemapperVisitor self = this;
			// A static list has fixed values and is returned unchanged.
			if (list.isStatic())
			{
			}
			else if (list.isDynamic())
			{
				genrap.reportschema.document.DynamicValueList dynamicList = list.asDynamic();
				dynamicList = dynamicList.setColumn(self.mapExpr(env, dynamicList.getColumn()));
				// The column and the for-expression are both mapped in the prompt's env. The
				// updated dynamicList is written back into list, which is then returned.
				dynamicList = dynamicList.setForExpr(self.mapForExpr(env, dynamicList.getForExpr()));
				list = genrap.reportschema.document.ValueFromList.createDynamic(dynamicList);
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return list;
		}
		
		private EntityParamPrompt walkPromptEV(EntityParamPrompt prompt, QueryEnv env)
		{
			RemapperVisitor self = this;
			// Display expression and display-value filter are both optional and are remapped only
			// when set.
			genrap.odl.intf.types.expr.ValueExpr tmpValue = prompt.tryGetDisplayExpr();
			if (tmpValue != null)
			{
				prompt = prompt.setDisplayExpr(self.mapExpr(env, tmpValue));
			}
			
			tmpValue = prompt.tryGetDisplayValueFilter();
			if (tmpValue != null)
			{
				prompt = prompt.setDisplayValueFilter(self.mapExpr(env, tmpValue));
			}
			return prompt;
		}
		
		private genrap.reportschema.document.ParamPromptCondition walkPromptCondition(genrap.reportschema.document.ParamPromptCondition cond, genrap.odl.intf.types.query.QueryEnv env)
		{
			RemapperVisitor self = this;
			genrap.odl.intf.types.expr.ValueExpr valueCond;
			genrap.reportschema.document.ParamPromptCondition result;
			
			// Never and always conditions hold no expression; only a when-true condition is
			// remapped.
			if (cond.isNever())
			{
				result = cond;
			}
			else if (cond.isAllways())
			{
				result = cond;
			}
			else if (cond.isWhenTrue())
			{
				valueCond = self.mapExpr(env, cond.asWhenTrue());
				result = genrap.reportschema.document.ParamPromptCondition.createWhenTrue(valueCond);
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
	}
}
