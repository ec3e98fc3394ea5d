/*
 * Builds the fields a filter can refer to at a report position: variable references from the
 * context's detail expressions, the nested base references with their own fields, and an entity
 * field for the iterated entity. A converter instance holds the schema, the query environment, the
 * expression dictionary and environment utilities built from the schema. getAvailableFilterFields
 * creates one per call and runs it. Nested base references are handled recursively: their detail
 * expressions are converted in an environment extended with their own iteration, while
 * header/footer expressions stay in the enclosing environment.
 */
using genrap.logic.impl.expr;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;
using genrap.odl.intf;
using genrap.logic.intf.types;
using genrap.odl;
using genrap.reportschema.document;

namespace genrap.logic.impl.filter
{
    public class FilterAvailableFieldsConverter    {
        private readonly ERSchema er;
        private readonly QueryEnv baseEnv;
        private readonly BaseRefContentExprs contextExprs;
        private readonly ExprDict exprDict;

        private readonly EnvUtilsIntf eu;

        public FilterAvailableFieldsConverter(BaseRefContentExprs contextExprs, QueryEnv env, ERSchema er, ExprDict exprDict) {
            this.contextExprs = contextExprs;
            baseEnv = env;
            this.er = er;
            this.exprDict = exprDict;
            eu = ODLFactory.createEnvUtils(er);
        }

        /// <summary>
        /// The ExtendedEnv is split into its query environment and expression dictionary; the
        /// dictionary is reused for every variable conversion, including inside nested base
        /// references.
        /// </summary>
        public static FilterAvailableFields getAvailableFilterFields(BaseRefContentExprs contextExprs, ExtendedEnv env, ERSchema er) {
            FilterAvailableFieldsConverter c = new FilterAvailableFieldsConverter(contextExprs, env.getEnv(), er, env.getExprs());
            return c.doGetAvailableFilterFields();
        }

        /// <summary>
        /// All three parts come from the context's detail expressions and the iteration of its own
        /// base-reference query, all in the unextended base environment.
        /// </summary>
        private FilterAvailableFields doGetAvailableFilterFields() {
            return FilterAvailableFields.create(getAvailableVarRefs(contextExprs.getDetailExprs().getExprs(), baseEnv), getAvailableBaseRefs(contextExprs.getDetailExprs().getInnerBaseRefs(), baseEnv, contextExprs.getBaseRef().getQuery().getExpr().getIter()), tryGetEntityField(contextExprs.getBaseRef().getQuery().getExpr().getIter()));
        }

        /// <summary>
        /// Unlike tryGetBaseEntity, a group-by iteration gives no entity field here; an error
        /// iteration gives null and a join throws.
        /// </summary>
        private EntityField tryGetEntityField(ForExpr iter) {
            EntityField r;
            if (iter.isForEntity()) {
                EntityRef entityRef = tryGetEntityRef(iter.asForEntity());
                r = entityRef != null ? EntityField.create(entityRef) : null;
            }
            else if (iter.isForJoin()) {
                throw Err.err("Not yet implemented");
            }
            else if (iter.isGroupBy()) {
                r = null;
            }
            else if (iter.isIterGroup()) {
                EntityRef entityRef = tryGetRefFromStack(iter.asIterGroup());
                r = entityRef != null ? EntityField.create(entityRef) : null;
            }
            else if (iter.isError()) {
                r = null;
            }
            else {
                throw Err.errM(iter);
            }
            return r;
        }

        private EntityRef tryGetBaseEntity(ForExpr iter) {
            EntityRef r;
            if (iter.isForEntity()) {
                r = tryGetEntityRef(iter.asForEntity());
            }
            else if (iter.isForJoin()) {
                throw Err.err("Not implemented yet");
            }
            else if (iter.isGroupBy()) {
                // For a group-by the entity comes from the grouped inner iteration; an inner group
                // iteration is rewrapped as a ForExpr so the iter-group branch handles it by
                // recursion, and any other inner kind throws.
                GroupByForExpr groupByIter = iter.asGroupBy().getIter();
                if (groupByIter.isForEntity()) {
                    r = tryGetEntityRef(groupByIter.asForEntity());
                }
                else if (groupByIter.isIterGroup()) {
                    r = tryGetBaseEntity(ForExpr.createIterGroup(groupByIter.asIterGroup()));
                }
                else {
                    throw Err.errM(groupByIter);
                }
            }
            else if (iter.isIterGroup()) {
                r = tryGetRefFromStack(iter.asIterGroup());
            }
            else if (iter.isError()) {
                r = null;
            }
            else {
                throw Err.errM(iter);
            }
            return r;
        }

        private EntityRef tryGetRefFromStack(IterGroupExpr expr) {
            // The iteration's ref is used as an index into the base environment's stack.
            EnvStackItem stackItem = baseEnv.getStack().get(expr.getRef());
            GroupEnv group = stackItem.tryGetGroup();
            // A group environment on the stack item takes precedence over the item's own kind;
            // value items have no entity and give null.
            if (group != null) {
                return tryAsEntity(group.getEntity());
            }
            else {
                EnvItem item = stackItem.getItem();
                if (item.isEntity()) {
                    return tryAsEntity(item.asEntity());
                }
                else if (item.isValue()) {
                    return null;
                }
                else {
                    throw Err.errM(item);
                }
            }
        }

        /// <summary>
        /// Both a null from domain resolution and an unknown entity come back as null.
        /// </summary>
        private EntityRef tryGetEntityRef(ForEntity forEntity) {
            EntityRefOption entityOpt = tryGetEntityRef(forEntity, baseEnv);
            EntityRef r;
            if (entityOpt == null) {
                r = null;
            }
            else {
                r = tryAsEntity(entityOpt);
            }
            return r;
        }

        /// <summary>
        /// Unknown maps to null; an option that is neither entity nor unknown throws.
        /// </summary>
        private static EntityRef tryAsEntity(EntityRefOption entOpt) {
            EntityRef r;
            if (entOpt.isEntity()) {
                r = entOpt.asEntity();
            }
            else if (entOpt.isUnknown()) {
                r = null;
            }
            else {
                throw Err.errM(entOpt);
            }
            return r;
        }

        /// <summary>
        /// Domain resolution goes through the environment utilities built from the schema in the
        /// constructor.
        /// </summary>
        private EntityRefOption tryGetEntityRef(ForEntity forEntity, QueryEnv env) {
            return eu.tryResolveDomain(forEntity.getDomain(), env);
        }

        private FilterAvailableBaseRefs getAvailableBaseRefs(BaseRefContentExprsArray baseRefs, QueryEnv env, ForExpr parentIter) {
            FilterAvailableBaseRefs r = FilterAvailableBaseRefs.EMPTY;
            int i = 0;
            // Base references whose environment cannot be extended are dropped; the rest keep
            // their order.
            for (int n = baseRefs.size(); i < n; i++) {
                BaseRefContentExprs baseRef = baseRefs.get(i);
                FilterAvailableBaseRef filterBaseRef = tryAsFilterAvailableBaseRef(baseRef, env, parentIter);
                if (filterBaseRef != null) {
                    r = r.add(filterBaseRef);
                }
            }
            return r;
        }

        private FilterAvailableBaseRef tryAsFilterAvailableBaseRef(BaseRefContentExprs baseRef, QueryEnv env, ForExpr parentIter) {
            IterRef iterRef = baseRef.getBaseRef();
            ForExpr iter = iterRef.getQuery().getExpr().getIter();
            // The base reference's own iteration is added to the environment under its identifier;
            // a null result leaves the whole reference out.
            QueryEnv baseRefEnv = eu.tryExtendEnv(env, iter, EnvIdent.createIdent(iterRef.getIdent()));
            FilterAvailableBaseRef r;
            if (baseRefEnv == null) {
                r = null;
            }
            else {
                // Detail expressions are converted inside the base reference's iteration, whereas
                // header/footer expressions and their nested base references use the enclosing
                // environment.
                FilterAvailableVarRefArray detailVarRefs = getAvailableVarRefs(baseRef.getDetailExprs().getExprs(), baseRefEnv);
                FilterAvailableVarRefArray varRefs = getAvailableVarRefs(baseRef.getHeaderFooterExprs().getExprs(), env);
                // Nested base references receive this reference's iteration as their parent.
                FilterAvailableBaseRefs innerBaseRefs = getAvailableBaseRefs(baseRef.getHeaderFooterExprs().getInnerBaseRefs(), env, iter);
                r = FilterAvailableBaseRef.create(iterRef.getIdent(), tryGetBaseEntity(iter), iter, detailVarRefs, varRefs, innerBaseRefs);
            }
            return r;
        }

        private FilterAvailableVarRefArray getAvailableVarRefs(VarRefArray varExprs, QueryEnv env) {
            FilterAvailableVarRefArray r = FilterAvailableVarRefArray.EMPTY;
            int i = 0;
            for (int n = varExprs.size(); i < n; i++) {
                // Each expression is converted against the given environment plus the shared
                // dictionary; those that do not convert are skipped.
                ValueRefExpr vre = FilterExprHelper.tryAsValueRefExpr(varExprs.get(i), ExtendedEnv.create(env, exprDict), er);
                if (vre != null) {
                    r = r.add(vre);
                }
            }
            return r;
        }
    }
}
