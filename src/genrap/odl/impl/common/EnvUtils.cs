/*
 * Builds and queries the scope stack of a QueryEnv. Each EnvStackItem holds a primary item plus
 * extra items, and new scopes are inserted at index 0, so local references count outward from the
 * innermost scope. Static helpers make root or single-entity environments and resolve parameter or
 * local references to entities or value types. The instance methods use the ER schema to turn
 * for-expressions, group-bys, domains and link paths into new stack items. Methods prefixed "try"
 * return null when a reference, relationship or entity cannot be found.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;

namespace genrap.odl.impl.common
{
	public class EnvUtils {

		/// <summary>
		/// The root scope has an empty stack and carries only the query's parameters and value
		/// parameters.
		/// </summary>
		public static QueryEnv          mkRootEnv                 (RSQuery query) {
			return mkEmptyEnv(query.getParams(), query.getValueParams());
		}

		public static QueryEnv          mkEmptyEnv                (RSQueryParams @params, RSQueryValueParams valueParams) {
			return QueryEnv.create(EnvStack.EMPTY, @params, valueParams);
		}

		/// <summary>
		/// Strict resolution: a parameter must exist in the env's params, and a local ref must name
		/// an entity item. Otherwise ODLErr.ensure or asEntity raises. The stack index is not
		/// bounds-checked here.
		/// </summary>
		public static EntityRefOption   resolveEntityRef          (EnvRef @ref, QueryEnv env) {
			if (@ref.isParam()) {
				EntityRef ent = env.getParams().tryGet(@ref.asParam());
				ODLErr.ensure(ent != null);
				return EntityRefOption.createEntity(ent);
			} else if (@ref.isLocal()) {
				LocalEnvRef lref = @ref.asLocal();
				EnvStackItem item = env.getStack().get(lref.getStackIx());
				EnvItem subItem = tryGetSubItem(item, lref.getItemIx());
				ODLErr.ensure(subItem != null);
				return asEntity(subItem);
			} else {
				throw Err.err();
			}
		}

		/// <summary>
		/// Index 0 is the stack item's primary item, and index n ≥ 1 is the extra item at n - 1, so
		/// itemIx 2 reads getItems().get(1). A negative index or one past the extras gives null.
		/// </summary>
		private static EnvItem          tryGetSubItem             (EnvStackItem item, int itemIx) {
			if (itemIx == 0) {
				return item.getItem();
			} else if (0 <= itemIx && itemIx - 1 < item.getItems().size()) {
				return item.getItems().get(itemIx - 1);
			} else {
				return null;
			}
		}

		/// <summary>
		/// Non-throwing counterpart of resolveEntityRef: it returns null when the parameter is
		/// absent, the stack index is out of range, the sub-item is missing, or the item holds a
		/// value rather than an entity.
		/// </summary>
		public static EntityRefOption   tryResolveEntityRef       (EnvRef envRef, QueryEnv env) {
			if (envRef.isParam()) {
				EntityRef entRef = env.getParams().tryGet(envRef.asParam());
				return entRef == null ? null : EntityRefOption.createEntity(entRef);
			} else if (envRef.isLocal()) {
				LocalEnvRef lref = envRef.asLocal();
				EnvStackItem item = tryGetEnvStackItem(env.getStack(), lref.getStackIx());
				if (item == null) return null;
				EnvItem subItem = tryGetSubItem(item, lref.getItemIx());
				if (subItem == null) return null;
				return tryAsEntity(subItem);
			} else {
				throw Err.err();
			}
		}

		private static EnvStackItem      tryGetEnvStackItem        (EnvStack stack, int ix) {
			return ix < 0 || ix >= stack.size() ? null : stack.get(ix);
		}

		private static EntityRefOption  tryAsEntity               (EnvStackItem item) {
			return tryAsEntity(item.getItem());
		}

		/// <summary>
		/// A value item yields null here, whereas asEntity raises an ODL error for the same case. A
		/// variant that is neither raises a general error.
		/// </summary>
		private static EntityRefOption  tryAsEntity               (EnvItem item) {
			if (item.isEntity()) {
				return item.asEntity();
			} else if (item.isValue()) {
				return null;
			} else {
				throw Err.errM(item);
			}
		}

		/// <summary>
		/// Returns the data type of the value at the referenced position. It gives null when the
		/// stack index is at or past the stack size, the sub-item is missing, or the item is an
		/// entity.
		/// </summary>
		public static DataType      tryResolveValueRef        (LocalEnvRef giRef, QueryEnv env) {
			int stackIx = giRef.getStackIx();
			if (stackIx >= env.getStack().size()) return null;
			EnvItem item = tryGetSubItem(env.getStack().get(stackIx), giRef.getItemIx());
			return item != null ? tryAsValue(item) : null;
		}

		private static DataType      tryAsValue                (EnvItem item) {
			if (item.isEntity()) {
				return null;
			} else if (item.isValue()) {
				return item.asValue().getType();
			} else {
				throw Err.errM(item);
			}
		}

		private static EntityRefOption  asEntity                  (EnvItem item) {
			if (item.isEntity()) {
				return item.asEntity();
			} else if (item.isValue()) {
				throw ODLErr.err();
			} else {
				throw Err.errM(item);
			}
		}

		/// <summary>
		/// The schema is what the instance methods use to look up relationships, entities and
		/// attributes and to type-check group expressions.
		/// </summary>
		public EnvUtils(ERSchema er) {
			this.er = er;
		}

		public virtual QueryEnv extendEnv(QueryEnv env, ForExpr forExpr, EnvIdent ident) {
			return QueryEnvManip.push(er, env, forExpr, ident);
		}

		public virtual QueryEnv tryExtendEnv(QueryEnv env, ForEntity axis, EnvIdent ident) {
			return tryExtendEnv(env, ForExpr.createForEntity(axis), ident);
		}

		/// <summary>
		/// Returns null when no appendix can be built. Otherwise the new scope is inserted at index
		/// 0, so every existing local stack index shifts up by one.
		/// </summary>
		public virtual QueryEnv tryExtendEnv(QueryEnv env, ForExpr iter, EnvIdent ident) {
			EnvStackItem appendix = tryGetAppendix(env, iter, ident);
			return appendix == null ? null : append(env, appendix);
		}

		private QueryEnv append(QueryEnv env, EnvStackItem appendix) {
			return env.setStack(env.getStack().insert(0, appendix));
		}

		/// <summary>
		/// Dispatches on the iteration form. Join iterations and error expressions raise an ODL
		/// error instead of returning null.
		/// </summary>
		public virtual EnvStackItem tryGetAppendix(QueryEnv env, ForExpr iter, EnvIdent ident) {
			if (iter.isForEntity()) {
				return tryGetAppendix(env, iter.asForEntity(), ident);
			} else if (iter.isForJoin()) {
				throw ODLErr.err();
			} else if (iter.isGroupBy()) {
				return tryGetAppendix(env, iter.asGroupBy(), ident);
			} else if (iter.isIterGroup()) {
				return tryGetAppendixForIterGroup(env, ident, iter.asIterGroup());
			} else if (iter.isError()) {
				throw ODLErr.err();
			} else {
				throw Err.err();
			}
		}

		/// <summary>
		/// An iter-group scope takes the entity and previous element recorded in the GroupEnv of
		/// the stack item at expr.getRef(). It has no extra items and no group of its own.
		/// </summary>
		private EnvStackItem tryGetAppendixForIterGroup(QueryEnv env, EnvIdent ident, IterGroupExpr expr) {
			GroupEnv groupEnv = tryGetGroup(env, expr.getRef());
			return groupEnv == null ? null : EnvStackItem.create(EnvItem.createEntity(groupEnv.getEntity()), EnvItems.EMPTY, ident, groupEnv.getPrevElem(), null);
		}

		/// <summary>
		/// A stack index at or past the stack size gives null instead of reading the stack.
		/// </summary>
		private GroupEnv tryGetGroup(QueryEnv env, int @ref) {
			return @ref >= env.getStack().size() ? null : env.getStack().get(@ref).tryGetGroup();
		}

		/// <summary>
		/// A group-by first builds the scope of its iterated source and pushes it temporarily, so
		/// group items written against local ref (0, 0) resolve to the current element. The
		/// resulting scope takes the first group item as its primary item and the rest as extra
		/// items. It also carries a GroupEnv that remembers the source entity and previous element.
		/// Any unresolved step gives null, including a detail type that is not a known entity.
		/// </summary>
		private EnvStackItem tryGetAppendix(QueryEnv env, GroupByExpr expr, EnvIdent ident) {
			GroupByForExpr iter = expr.getIter();
			EntityRefOption entOpt = tryGetEntityRef(env, iter);
			if (entOpt == null) return null;
			EnvStackItem prevAppendix = tryGetAppendix(env, ForExprHelpers.toForExpr(iter), ident);
			if (prevAppendix == null) return null;
			QueryEnv iterEnv = append(env, prevAppendix);
			if (iterEnv == null) return null;
			PrevElem prevElem = getPrevElem(iter);
			EntityRef detailType = EntityRefHelpers.tryGetEntity(entOpt);
			if (detailType == null) return null;
			GroupEnv groupEnv = GroupEnv.create(entOpt, prevElem);
			return tryGetGroupItemsAppendix(iterEnv, expr.getGroupItems(), ident, prevElem, detailType, groupEnv);
		}

		/// <summary>
		/// Iterating over an existing group has no previous element.
		/// </summary>
		private PrevElem getPrevElem(GroupByForExpr iter) {
			if (iter.isForEntity()) {
				return getPrevElem(iter.asForEntity());
			} else if (iter.isIterGroup()) {
				return PrevElem.createNone();
			} else {
				throw Err.errM(iter);
			}
		}

		private EntityRefOption tryGetEntityRef(QueryEnv env, GroupByForExpr iter) {
			if (iter.isForEntity()) {
				return tryGetEntityRef(env, iter.asForEntity());
			} else if (iter.isIterGroup()) {
				GroupEnv groupEnv = tryGetGroup(env, iter.asIterGroup().getRef());
				return groupEnv == null ? null : groupEnv.getEntity();
			} else {
				throw Err.errM(iter);
			}
		}

		/// <summary>
		/// A link domain records its link expression as the previous element; all, where and
		/// user-function domains record none.
		/// </summary>
		private static PrevElem getPrevElem(ForEntity iter) {
			DomainExpr domainExpr = iter.getDomain();
			if (domainExpr.isLink()) {
				return PrevElem.createLinkExpr(domainExpr.asLink());
			} else if (domainExpr.isAll() || domainExpr.isWhere() || domainExpr.isUserFunct()) {
				return PrevElem.createNone();
			} else {
				throw Err.errM(domainExpr);
			}
		}

		private EnvStackItem tryGetGroupItemsAppendix(QueryEnv iterEnv, GroupItems items, EnvIdent ident, PrevElem prevElem, EntityRef detailType, GroupEnv groupEnv) {
			EnvItems envItems = tryResolveItems(items, iterEnv, detailType);
			if (envItems == null) return null;
			return EnvStackItem.create(envItems.get(0), envItems.remove(0), ident, prevElem, groupEnv);
		}

		/// <summary>
		/// All or nothing: items are resolved in order, and one unresolvable item makes the whole
		/// result null.
		/// </summary>
		private EnvItems tryResolveItems(GroupItems items, QueryEnv iterEnv, EntityRef detailType) {
			EnvItems res = EnvItems.EMPTY;
			for (int i = 0; i < items.size(); i++) {
				EnvItem resItem = tryResolveItem(items.get(i), iterEnv, detailType);
				if (resItem == null) return null;
				res = res.add(resItem);
			}
			return res;
		}

		/// <summary>
		/// An expression item becomes a value typed by TypeChecker against the iteration scope and
		/// tagged with the detail entity. An entity item is treated as a link from the current
		/// element (local ref 0, 0) and becomes that link's target entity.
		/// </summary>
		private EnvItem tryResolveItem(GroupItem item, QueryEnv env, EntityRef detailType) {
			if (item.isExpr()) {
				ValueExpr expr = item.asExpr();
				DataType t = TypeChecker.resolveType(false, expr, env, er);
				bool isList = TypeChecker.checkIsList(false, expr, env, er);
				return EnvItem.mkValue(t, isList, EntityRefOption.createEntity(detailType));
			} else if (item.isEntity()) {
				LinkExpr expr = LinkExpr.create(EnvRef.mkLocal(0, 0), item.asEntity());
				return tryResolveGroupItem(expr, env);
			} else {
				throw Err.errM(item);
			}
		}

		private EnvItem tryResolveGroupItem(LinkExpr expr, QueryEnv env) {
			EntityRefOption entOpt = tryResolveLinkExpr(env, expr);
			return entOpt == null ? null : EnvItem.createEntity(entOpt);
		}

		/// <summary>
		/// A for-entity scope has the domain's entity as its primary item, no extra items and no
		/// group. It is null when the domain cannot be resolved.
		/// </summary>
		public virtual EnvStackItem tryGetAppendix(QueryEnv env, ForEntity axis, EnvIdent ident) {
			EntityRefOption entOpt = tryGetEntityRef(env, axis);
			if (entOpt == null) return null;
			PrevElem prevElem = getPrevElem(axis);
			return EnvStackItem.create(EnvItem.createEntity(entOpt), EnvItems.EMPTY, ident, prevElem, null);
		}

		private EntityRefOption tryGetEntityRef(QueryEnv env, ForEntity axis) {
			return tryResolveDomain(axis.getDomain(), env);
		}

		/// <summary>
		/// A filter scope is a for-entity iteration over the domain whose condition is the constant
		/// boolean true.
		/// </summary>
		public virtual QueryEnv tryExtendFilterEnv(QueryEnv env, DomainExpr expr, EnvIdent ident) {
			return tryExtendEnv(env, ForEntity.create(expr, ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()))), ident);
		}

		/// <summary>
		/// All and where domains name their entity directly, and a user-function domain yields an
		/// entity named after the function. A link domain is resolved through its path.
		/// </summary>
		public virtual EntityRefOption tryResolveDomain(DomainExpr expr, QueryEnv env) {
			if (expr.isAll()) {
				return EntityRefOption.createEntity(expr.asAll());
			} else if (expr.isLink()) {
				return tryResolveLinkExpr(env, expr.asLink());
			} else if (expr.isWhere()) {
				return EntityRefOption.createEntity(expr.asWhere().getEntity());
			} else if (expr.isUserFunct()) {
				return EntityRefOption.createEntity(EntityRef.create(expr.asUserFunct().getName().getFn()));
			} else {
				throw Err.err();
			}
		}

		/// <summary>
		/// The entity is the target of the last link, e.g. path [a, b] resolves to the target of b.
		/// An empty path resolves the env ref itself.
		/// </summary>
		private EntityRefOption tryResolveLinkExpr(QueryEnv env, LinkExpr le) {
			LinkPath linkPath = le.getLinkPath();
			if (linkPath.size() > 0) {
				return tryGetLinkTarget(linkPath.get(linkPath.size() - 1));
			} else {
				return tryResolveEntityRef(le.getEnvRef(), env);
			}
		}

		/// <summary>
		/// A forward link leads to the relationship's entTo and a backward link to its entFrom. A
		/// relationship that cannot be found gives null.
		/// </summary>
		private EntityRefOption tryGetLinkTarget(RelLink link) {
			Relationship rel = RelLinkHelper.tryGetRelationship(link, er.getRels());
			if (rel == null) return null;
			EntityRef entTo = link.getForward() ? rel.getEntTo() : rel.getEntFrom();
			return EntityRefOption.createEntity(entTo);
		}

		public virtual EntityRefOption tryResolveAttrEntity(AttrValueExpr expr, QueryEnv env) {
			LinkPath linkPath = expr.getLinkPath();
			if (linkPath.size() == 0) {
				return tryResolveEntityRef(expr.getEnvRef(), env);
			} else {
				return tryGetLinkTarget(linkPath.get(linkPath.size() - 1));
			}
		}

		/// <summary>
		/// Finds the attribute's entity, then that entity's definition in the schema by name, then
		/// the attribute by key. It returns null if any step fails, including an entity option that
		/// is unknown.
		/// </summary>
		public virtual FieldAttrType tryResolveAttrType(AttrValueExpr expr, QueryEnv env) {
			EntityRefOption entOpt = tryResolveAttrEntity(expr, env);
			if (entOpt == null) return null;
			EntityRef entRef = EntityRefHelpers.tryGetEntity(entOpt);
			if (entRef == null) return null;
			genrap.odl.intf.types.erschema.Entity ent = er.getEntities().tryGet(entRef.getEntityName());
			return ent == null ? null : ent.getAttr().tryGet(expr.getAttrRef().getKey());
		}

		/// <summary>
		/// Builds an environment whose stack holds only the given entity, with empty query and
		/// value parameters.
		/// </summary>
		public static QueryEnv          mkEntityEnv               (EnvIdent ident, EntityRef ent) {
			return QueryEnv.create(EnvStack.EMPTY.add(EnvStackItem.create(EnvItem.createEntity(EntityRefOption.createEntity(ent)), EnvItems.EMPTY, ident, PrevElem.createNone(), null)), RSQueryParams.EMPTY, RSQueryValueParams.EMPTY);
		}

		/// <summary>
		/// Pushes the entity option as the new innermost scope, the same index-0 insert as
		/// tryExtendEnv, with no previous element and no group.
		/// </summary>
		public static QueryEnv          pushEntity                (QueryEnv env, EntityRefOption ent, EnvIdent ident) {
			EnvStackItem appendix = EnvStackItem.create(EnvItem.createEntity(ent), EnvItems.EMPTY, ident, PrevElem.createNone(), null);
			return env.setStack(env.getStack().insert(0, appendix));
		}

		private readonly genrap.odl.intf.types.erschema.ERSchema er;
	}
}
