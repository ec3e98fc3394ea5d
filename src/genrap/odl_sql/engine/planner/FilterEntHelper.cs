/*
 * Translates entities whose SQL mapping is a base entity plus a filter expression into planner
 * core operations. Every entry point first checks the entity's SQL mapping and, when it is such a
 * filtered entity, uses the base entity in its place. Parameter and single-link joins pass a
 * separately built filter core along as the entity kind. Iteration steps (all, where, link)
 * instead push the base entity into the environment and then import the filter expression as an
 * extra filter on the current core. That filter must be imported after the push, because it refers
 * to the pushed entity.
 */
using java.lang;
using genrap.odl.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_sql.engine.planner.common;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using ocean.common;

namespace genrap.odl_sql.engine.planner
{
    public class FilterEntHelper
    {
        public static CExprOpt importExpr(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, CoreStack cs, CoreObj core, Env env, ValueExpr vexpr, ODDL oddl)
        {
            // The core is pushed before the import and popped back into the same object after it,
            // so the stack returns to its former depth.
            cs.push(core);
            var e = VExprProcessor.importExpr(args, sqlSpecials, aggrMode, oddl, cs, env, vexpr);
            cs.popInto(core);
            return e;
        }

        /// <summary>
        /// An error result still carries an expression, and that expression is used as is; only
        /// results that are neither an error nor an expression throw.
        /// </summary>
        private static CExpr getCExpr(CExprOpt expr)
        {
            CExpr result;
            if (expr.isError())
            {
                result = expr.asError().getExpr();
            }
            else if (expr.isExpr())
            {
                result = expr.asExpr();
            }
            else
            {
                throw Err.errM(expr);
            }
            return result;
        }

        /// <summary>
        /// Builds one identifier per primary-key column of the entity. The map lookup does not
        /// depend on the column index, so an unmapped key gives an empty set whatever the key size.
        /// </summary>
        private static ParamIdents getParamIdents(ODDL oddl, EntityRef ent, string paramKey, ParamNamesMap paramMap)
        {
            var pkColumns = oddl.getSqlEntPk(ent);
            var paramIdents = ParamIdents.EMPTY;
            for (var i = 0; i < pkColumns.size(); i++)
            {
                var paramKey2 = paramMap.tryGet(paramKey);
                if (paramKey2 != null)
                {
                    // A single-column key uses the mapped name unchanged; with two columns and
                    // mapped name "p" the identifiers are "p_0" and "p_1".
                    var entParam = pkColumns.size() != 1 ? new StringBuffer().append(paramKey2).append("_").append(i).ToString() : paramKey2;
                    paramIdents = paramIdents.@add(entParam);
                }
            }
            return paramIdents;
        }

        /// <summary>
        /// The parameter is always registered under the given entity, but for a filtered entity
        /// both the key columns and the filter core come from its base entity.
        /// </summary>
        public static string addEntityParam(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, string paramKey, EntityRef ent, ParamNamesMap paramMap, CoreStack cs, CoreObj core, Env env, ODDL oddl)
        {
            var sqlMapping = getSqlMapping(oddl.unwrap().getMapping());
            var entWithFilter = tryGetEntWithFilter(sqlMapping, ent.getEntityName());
            string resultParam;
            if (entWithFilter != null)
            {
                var filterEntName = EntityRef.create(entWithFilter.getBaseEntFilter().getBaseName());
                var valueExpr = entWithFilter.getBaseEntFilter().getExpr();
                var filterEntCore = prepareFilterEntCore(core.getAliasGen(), oddl, env, filterEntName, valueExpr, args, sqlSpecials, aggrMode);
                var paramIdents = getParamIdents(oddl, filterEntName, paramKey, paramMap);
                resultParam = core.addEntityParam(ent, paramIdents, EntKind.createFilterEnt(filterEntCore), args, sqlSpecials, aggrMode, env);
            }
            else
            {
                var paramIdents = getParamIdents(oddl, ent, paramKey, paramMap);
                resultParam = core.addEntityParam(ent, paramIdents, EntKind.createEntOrUnionEnt(), args, sqlSpecials, aggrMode, env);
            }
            return resultParam;
        }

        /// <summary>
        /// Returns null for a plain table name, an SQL query, a union entity or an entity name with
        /// no mapping; any other table kind throws.
        /// </summary>
        private static EntWithFilter tryGetEntWithFilter(EntitiesSQLMapping sqlMapping, string entityName)
        {
            EntWithFilter result;
            var sqlEntMapping = sqlMapping.tryGet(entityName);
            if (sqlEntMapping != null)
            {
                var sqlTable = sqlEntMapping.getSqlTable();
                if (sqlTable.isSqlTableName())
                {
                    result = null;
                }
                else if (sqlTable.isSqlQuery())
                {
                    result = null;
                }
                else if (sqlTable.isEntWithFilter())
                {
                    result = sqlTable.asEntWithFilter();
                }
                else if (sqlTable.isUnionEnt())
                {
                    result = null;
                }
                else
                {
                    throw Err.errM(sqlTable);
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Same classification as the lookup overload, applied to an already resolved table
        /// definition.
        /// </summary>
        private static EntWithFilter tryGetEntWithFilter(SQLTableDef sqlTable)
        {
            EntWithFilter result;
            if (sqlTable.isSqlTableName())
            {
                result = null;
            }
            else if (sqlTable.isSqlQuery())
            {
                result = null;
            }
            else if (sqlTable.isEntWithFilter())
            {
                result = sqlTable.asEntWithFilter();
            }
            else if (sqlTable.isUnionEnt())
            {
                result = null;
            }
            else
            {
                throw Err.errM(sqlTable);
            }
            return result;
        }

        /// <summary>
        /// Only SQL mappings are accepted; an XML mapping or any other mapping kind throws.
        /// </summary>
        private static EntitiesSQLMapping getSqlMapping(Mapping mapping)
        {
            EntitiesSQLMapping result;
            if (mapping.isSql())
            {
                result = mapping.asSql().getEntities();
            }
            else if (mapping.isXml())
            {
                throw Err.err("SQL should be here");
            }
            else
            {
                throw Err.errM(mapping);
            }
            return result;
        }

        /// <summary>
        /// Joins each step of the link path in order, feeding the table reference returned by one
        /// join into the next.
        /// </summary>
        public static string joinSingularLink(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, string tblRef, LinkPath path, CoreStack cs, Env env, ODDL oddl, CoreObj core)
        {
            for (var i = 0; i < path.size(); i++)
            {
                var entityRefOpt = oddl.getTarget(path.@get(i));
                var ent = EntityRefHelpers.tryGetEntity(entityRefOpt);
                // Steps whose target is not an entity are skipped and leave the table reference
                // unchanged.
                if (ent != null)
                {
                    var sqlMapping = getSqlMapping(oddl.unwrap().getMapping());
                    var entWithFilter = tryGetEntWithFilter(sqlMapping, ent.getEntityName());
                    var flag = entWithFilter != null;
                    if (flag)
                    {
                        var filterEntName = EntityRef.create(entWithFilter.getBaseEntFilter().getBaseName());
                        var valueExpr = entWithFilter.getBaseEntFilter().getExpr();
                        var filterEntCore = prepareFilterEntCore(core.getAliasGen(), oddl, env, filterEntName, valueExpr, args, sqlSpecials, aggrMode);
                        // Filtered targets get their own filter core built from the base entity
                        // and filter. The target entity itself is still passed to the join.
                        tblRef = core.joinLink(path.@get(i), 0, tblRef, false, EntKind.createFilterEnt(filterEntCore), ent, args, sqlSpecials, aggrMode, env, cs);
                    }
                    else
                    {
                        tblRef = core.joinLink(path.@get(i), 0, tblRef, false, EntKind.createEntOrUnionEnt(), ent, args, sqlSpecials, aggrMode, env, cs);
                    }
                }
            }
            return tblRef;
        }

        /// <summary>
        /// Builds a standalone core that iterates over all rows of the base entity restricted by
        /// the filter. The alias generator is shared with the caller's core.
        /// </summary>
        public static Core prepareFilterEntCore(AliasGen aliasGen, ODDL oddl, Env env, EntityRef ent, ValueExpr filter, VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode)
        {
            var core = CoreMethods.mkEmptyCore();
            var core2 = CoreObj.wrap(core, oddl, aliasGen);
            // The new environment starts with empty entity stacks but keeps the outer query
            // parameters. As a result, the filter can see parameters but no entities bound in the
            // outer query.
            var env2 = Env.create(oddl.getER(), CEnv.create(QueryEnv.create(EnvStack.EMPTY, env.getEnv().getQenv().getParams(), env.getEnv().getQenv().getVParams()), CEnvStack.EMPTY, env.getEnv().getParams()));
            var forE = ForExpr.createForEntity(ForEntity.create(DomainExpr.createAll(ent), filter));
            // Extension uses a fresh empty core stack; the extended environment is not returned,
            // only the core it filled.
            env2 = extendCore(CoreStack.createEmpty(oddl, aliasGen), core2, env2, forE, args, sqlSpecials, aggrMode, oddl);
            core = core2.unwrap();
            return core;
        }

        /// <summary>
        /// Binds the link target directly to the table of the referenced core, with no join.
        /// </summary>
        private static Env extendByLinkWithoutPath(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, LinkExpr linkExpr, CoreStack cs, CoreObj core, Env env, CoreTblRef @ref, ODDL oddl)
        {
            var entityRefOpt = env.resolveTarget(linkExpr);
            var entWithFilter = tryGetEntWithFilter(entityRefOpt, oddl);
            var flag = entWithFilter != null;
            if (flag)
            {
                // A filtered target is replaced by its base entity, so that entity is what the
                // environment sees.
                entityRefOpt = EntityRefOption.createEntity(EntityRef.create(entWithFilter.getBaseEntFilter().getBaseName()));
            }
            env = env.pushEntity(entityRefOpt, @ref.getCore(), @ref.getTbl());
            // The filter is imported only after the push, so its references resolve to the
            // just-bound base entity.
            if (flag)
            {
                var cexpr = getCExpr(importExpr(args, sqlSpecials, aggrMode, cs, core, env, entWithFilter.getBaseEntFilter().getExpr(), oddl));
                core.addFilter(cexpr);
            }
            return env;
        }

        /// <summary>
        /// Joins each path step in turn, chaining table references, and adds a filter for each
        /// filtered step. The intermediate bindings live only in a working environment used to
        /// import those filters.
        /// </summary>
        private static Env extendByLinkWithPath(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, LinkExpr linkExpr, CoreStack cs, CoreObj core, Env env, CoreTblRef @ref, LinkPath path, ODDL oddl)
        {
            var entityRefOpt = oddl.getTarget(path.@get(0));
            var entityRef = EntityRefHelpers.tryGetEntity(entityRefOpt);
            // A first step whose target is not an entity leaves the environment unchanged and adds
            // no join.
            if (entityRef == null)
            {
                return env;
            }
            var sqlMapping = getSqlMapping(oddl.unwrap().getMapping());
            var entWithFilter = tryGetEntWithFilter(sqlMapping, entityRef.getEntityName());
            var flag = entWithFilter != null;
            if (flag)
            {
                entityRef = EntityRef.create(entWithFilter.getBaseEntFilter().getBaseName());
            }
            // The first step starts from the referenced core and table and uses the plain entity
            // kind even for filtered entities. For those, the restriction is added below as a core
            // filter.
            var text = core.joinLink(path.@get(0), @ref.getCore(), @ref.getTbl(), true, EntKind.createEntOrUnionEnt(), entityRef, args, sqlSpecials, aggrMode, env, cs);
            var env2 = env.pushEntity(EntityRefOption.createEntity(entityRef), 0, text);
            if (flag)
            {
                var cexpr = getCExpr(importExpr(args, sqlSpecials, aggrMode, cs, core, env2, entWithFilter.getBaseEntFilter().getExpr(), oddl));
                core.addFilter(cexpr);
            }
            // Later steps use the join overload without core index or entity kind, starting from
            // the previous step's table reference.
            for (var i = 1; i < path.size(); i++)
            {
                entityRefOpt = oddl.getTarget(path.@get(i));
                entityRef = EntityRefHelpers.tryGetEntity(entityRefOpt);
                // Returns the environment as it was given, without any of the bindings pushed for
                // earlier steps.
                if (entityRef == null)
                {
                    return env;
                }
                entWithFilter = tryGetEntWithFilter(sqlMapping, entityRef.getEntityName());
                flag = entWithFilter != null;
                if (flag)
                {
                    entityRef = EntityRef.create(entWithFilter.getBaseEntFilter().getBaseName());
                }
                text = core.joinLink(path.@get(i), text, true, entityRef, args, sqlSpecials, aggrMode, env, cs);
                env2 = env2.pushEntity(EntityRefOption.createEntity(entityRef), 0, text);
                if (flag)
                {
                    var cexpr2 = getCExpr(importExpr(args, sqlSpecials, aggrMode, cs, core, env2, entWithFilter.getBaseEntFilter().getExpr(), oddl));
                    core.addFilter(cexpr2);
                }
            }
            // The returned environment gets only one new binding, the link's resolved target, on
            // the last joined table. If that target is not filtered, the entity of the last path
            // step is bound instead.
            entityRefOpt = env.resolveTarget(linkExpr);
            entWithFilter = tryGetEntWithFilter(entityRefOpt, oddl);
            if (entWithFilter != null)
            {
                entityRef = EntityRef.create(entWithFilter.getBaseEntFilter().getBaseName());
            }
            env = env.pushEntity(EntityRefOption.createEntity(entityRef), 0, text);
            return env;
        }

        /// <summary>
        /// An empty link path binds the target to the referenced table; otherwise each path step is
        /// joined.
        /// </summary>
        public static Env extendByLink(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, LinkExpr linkExpr, CoreStack cs, CoreObj core, Env env, ODDL oddl)
        {
            var envRef = env.translateEntity(linkExpr.getEnvRef());
            var linkPath = linkExpr.getLinkPath();
            Env env2;
            if (linkPath.@size() == 0)
            {
                env2 = extendByLinkWithoutPath(args, sqlSpecials, aggrMode, linkExpr, cs, core, env, envRef, oddl);
            }
            else
            {
                env2 = extendByLinkWithPath(args, sqlSpecials, aggrMode, linkExpr, cs, core, env, envRef, linkPath, oddl);
            }
            return env2;
        }

        /// <summary>
        /// Joins the entity restricted by the where condition and binds it; for a filtered entity
        /// the base is joined and its filter added as well.
        /// </summary>
        public static Env extendByWhere(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, WhereDomain where, CoreStack cs, CoreObj core, Env env, ODDL oddl)
        {
            var entity = @where.getEntity();
            var sqlMapping = getSqlMapping(oddl.unwrap().getMapping());
            var entWithFilter = tryGetEntWithFilter(sqlMapping, entity.getEntityName());
            var flag = entWithFilter != null;
            if (flag)
            {
                entity = EntityRef.create(entWithFilter.getBaseEntFilter().getBaseName());
            }
            // The condition is imported against the environment before the new binding, whereas
            // the base filter below is imported after it.
            var cexpr = getCExpr(importExpr(args, sqlSpecials, aggrMode, cs, core, env, @where.getCondition(), oddl));
            var text = core.joinWhere(entity, cexpr, args, sqlSpecials, aggrMode, env);
            env = env.pushEntity(EntityRefOption.createEntity(entity), 0, text);
            if (flag)
            {
                var cexpr2 = getCExpr(importExpr(args, sqlSpecials, aggrMode, cs, core, env, entWithFilter.getBaseEntFilter().getExpr(), oddl));
                core.addFilter(cexpr2);
            }
            return env;
        }

        /// <summary>
        /// Joins every row of the entity, or of its base when it is filtered, binds it, and then
        /// adds the base filter.
        /// </summary>
        public static Env extendByAll(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, EntityRef ent, CoreStack cs, CoreObj core, Env env, ODDL oddl)
        {
            var sqlMapping = getSqlMapping(oddl.unwrap().getMapping());
            var entWithFilter = tryGetEntWithFilter(sqlMapping, ent.getEntityName());
            var flag = entWithFilter != null;
            if (flag)
            {
                ent = EntityRef.create(entWithFilter.getBaseEntFilter().getBaseName());
            }
            var text = core.joinAll(ent, args, sqlSpecials, aggrMode, env);
            env = env.pushEntity(EntityRefOption.createEntity(ent), 0, text);
            if (flag)
            {
                var cexpr = getCExpr(importExpr(args, sqlSpecials, aggrMode, cs, core, env, entWithFilter.getBaseEntFilter().getExpr(), oddl));
                core.addFilter(cexpr);
            }
            return env;
        }

        /// <summary>
        /// Looks up the filter only for a resolved entity; an unknown target yields null and any
        /// other option kind throws.
        /// </summary>
        private static EntWithFilter tryGetEntWithFilter(EntityRefOption entRefOpt, ODDL oddl)
        {
            EntWithFilter result;
            if (entRefOpt.isEntity())
            {
                result = tryGetEntWithFilter(getSqlMapping(oddl.unwrap().getMapping()), entRefOpt.asEntity().getEntityName());
            }
            else if (entRefOpt.isUnknown())
            {
                result = null;
            }
            else
            {
                throw Err.errM(entRefOpt);
            }
            return result;
        }

        /// <summary>
        /// Each call constructs a new processor from the given arguments and delegates the core
        /// extension to it.
        /// </summary>
        private static Env extendCore(CoreStack cs, CoreObj core, Env env, ForExpr iter, VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, ODDL oddl)
        {
            return new CoreProcessing(args, sqlSpecials, aggrMode, oddl).extendCore(cs, core, env, iter);
        }
    }
}
