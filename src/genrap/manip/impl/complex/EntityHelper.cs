/*
 * Finds the entity that an iteration expression of a report ranges over, returning it together
 * with any grouping items that apply. tryGetEntity dispatches on the expression kind: for-entity
 * domains are resolved through the ER schema, and iterated groups are resolved through the query
 * environment current at the selection. A group-by passes its group items down to whichever of
 * these handles its inner iteration. Kinds that cannot name an entity either yield null or throw
 * wrongData or inconsistentSchema.
 */
namespace genrap.manip.impl.complex 
{
    using System;

    using genrap.manip.impl.common.helpers;
    using genrap.manip.impl.err;

    using genrap.manip.impl.types;

    using genrap.odl.helpers;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;

    public class EntityHelper
    {
        /// <summary>
        /// Returns null for a null expression, an error expression, or a link that cannot be
        /// resolved. A plain reference becomes an entity reference without group items.
        /// </summary>
        public static AdvExprRef tryGetEntity(ReportSchema report, ERSchema erschema, RSSel sel, ForExprVal exprOrNull)
        {
            AdvExprRef ret;

            if (exprOrNull == null) 
                ret = null;
            else
                if (exprOrNull.isForExpr())
                {
                    ForExpr expr = exprOrNull.asForExpr();
                    
                    if (expr.isForEntity())
                        ret = tryGetEntityFromForEntity(expr.asForEntity(), erschema, null, report, sel);
                    else if (expr.isForJoin())
                        throw ManipErrors.wrongData();
                    else if (expr.isGroupBy())
                    {
                        GroupByExpr groupBy = expr.asGroupBy();
                        GroupByForExpr iter = groupBy.getIter();
                        GroupItems items = groupBy.getGroupItems();
                        // Group items are only attached here; expressions that are not group-by
                        // pass null.
                        if (iter.isForEntity())
                            ret = tryGetEntityFromForEntity(iter.asForEntity(), erschema, items, report, sel);
                        else if (iter.isIterGroup())
                            ret = getEntityFromIterGroup(iter.asIterGroup(), report, erschema, sel, items);
                        else
                            throw ManipErrors.inconsistentSchema();
                    }
                    else if (expr.isIterGroup())
                        ret = getEntityFromIterGroup(expr.asIterGroup(), report, erschema, sel, null);
                    else if (expr.isError())
                        return null;
                    else 
                        throw ManipErrors.inconsistentSchema();
                }
                else
                    if (exprOrNull.isRef())
                        ret = AdvExprRef.create(EntityRef.create(exprOrNull.asRef()), null);
                    else
                        throw ManipErrors.inconsistentSchema();

            return ret;
        }

        /// <summary>
        /// The environment stack entry addressed by the group's reference decides the entity. A
        /// group environment with a known entity wins. An unknown one falls through to the entry's
        /// item: an entity item, or a value's detail type, where unknown is wrong data.
        /// </summary>
        private static AdvExprRef getEntityFromIterGroup(IterGroupExpr itergroup, ReportSchema report, ERSchema erschema, RSSel sel, GroupItems itemsOrNull)
        {
            AdvExprRef ret;

            EnvStackItem item = BaseRefManip.getCurrentExprEnv(erschema, report, sel, false).getStack().get(itergroup.getRef());
            GroupEnv groupEnv = item.tryGetGroup();
            
            if (groupEnv != null)
            {
                EntityRefOption erOpt = groupEnv.getEntity();
                if (erOpt.isEntity())
                    return AdvExprRef.create(erOpt.asEntity(), itemsOrNull);
                else if (erOpt.isUnknown())
                {;}
                else
                    throw ManipErrors.inconsistentSchema();
            }
            
            EnvItem ei = item.getItem();
            if (ei.isEntity())
                ret = AdvExprRef.create(resolveEntity(ei.asEntity()), itemsOrNull);
            else if (ei.isValue())
            {
                EntityRefOption erOpt1 = ei.asValue().getDetailType();
                if (erOpt1.isEntity())
                    ret = AdvExprRef.create(erOpt1.asEntity(), itemsOrNull);
                else if (erOpt1.isUnknown())
                    throw ManipErrors.wrongData();
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else
                throw ManipErrors.inconsistentSchema();

            return ret;
        }

        private static AdvExprRef tryGetEntityFromForEntity(ForEntity entity, ERSchema erschema, GroupItems itemsOrNull, ReportSchema report, RSSel sel)
        {
            AdvExprRef ret;
            DomainExpr domain = entity.getDomain();

            // A link starts from the entity of its environment reference and follows its path in
            // the ER schema; if either step fails the result is null, not an error.
            if (domain.isLink())
            {
                LinkExpr link = domain.asLink();

                QueryEnv env = BaseRefManip.getCurrentExprEnv(erschema, report, sel, false);
                EnvRef envRef = link.getEnvRef();
                LinkPath path = link.getLinkPath();

                String entityName = tryGetEntityName(envRef, env);
                
                if (entityName == null)
                    ret = null;
                else
                {
                    EntityRefOption newEntityOpt = DataEnvManip.tryGetEntityFromPath(erschema, entityName, path);

                    if (newEntityOpt == null)
                        ret = null;
                    else
                        ret = AdvExprRef.create(resolveEntity(newEntityOpt), itemsOrNull);
                }

            }
            else if (domain.isAll())
                ret = AdvExprRef.create(domain.asAll(), itemsOrNull);
            else if (domain.isWhere())
                ret = AdvExprRef.create(domain.asWhere().getEntity(), itemsOrNull);
            else if (domain.isUserFunct())
                ret = AdvExprRef.create(EntityRef.create(domain.asUserFunct().getName().getFn()), itemsOrNull);
            else 
                throw ManipErrors.inconsistentSchema();

            return ret;
        }

        /// <summary>
        /// Unknown entities are wrong data; any other non-entity option means the schema is
        /// inconsistent.
        /// </summary>
        private static EntityRef resolveEntity(EntityRefOption type)
        {
            EntityRef ret;
            if (type.isEntity())
                ret = type.asEntity();
            else if (type.isUnknown())
                throw ManipErrors.wrongData();
            else
                throw ManipErrors.inconsistentSchema();
            return ret;
        }

        /// <summary>
        /// Returns null when the environment has nothing for the reference or the option holds no
        /// entity.
        /// </summary>
        private static String tryGetEntityName(EnvRef envRef, QueryEnv env)
        {
            EntityRefOption eOpt = DataEnvHelpers.tryGetEntity(env, envRef);
            if (eOpt == null)
                return null;
            EntityRef e = EntityRefHelpers.tryGetEntity(eOpt);
            return e != null ? e.getEntityName() : null;
        }

    }
}
