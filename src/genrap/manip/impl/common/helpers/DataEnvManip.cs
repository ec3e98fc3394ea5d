/*
 * Builds and navigates query environments over an ER schema. The push overloads turn iterator
 * refs, query base refs, entity iterations and string names into one ForExpr and EnvIdent. They
 * then hand these to the ODL environment utilities, which return the extended environment. The
 * path helpers follow relationship links from a named entity to the entity at the other end, and
 * reverse link paths.
 */
using System;
using genrap.odl;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.helpers;
using genrap.reportschema.document;

namespace genrap.manip.impl.common.helpers
{
    public class DataEnvManip
    {
        /// <summary>
        /// Uses the iterator's query and names the new stack entry with the iterator's ident.
        /// </summary>
        public static QueryEnv push(ERSchema schema, QueryEnv env, IterRef iterRef)
        {
            QueryEnv result = push(schema, env, iterRef.getQuery(),
                EnvIdent.createIdent(iterRef.getIdent()));
            return result;
        }

        public static QueryEnv push(ERSchema schema, QueryEnv env,
            RSQueryBaseRef @ref, EnvIdent ident)
        {
            // Only the iteration inside the ordered expression is pushed, so its ordering plays no
            // part in the environment.
            OrderedForExpr orderedForExpr = @ref.getExpr();
            ForExpr forExpr = orderedForExpr.getIter();
            return push(schema, env, forExpr, ident);
        }

        public static QueryEnv push(ERSchema schema, QueryEnv env,
            ForEntity forEntity, EnvIdent ident)
        {
            return push(schema, env, ForExpr.createForEntity(forEntity), ident);
        }

        public static QueryEnv push(ERSchema schema, QueryEnv env,
            ForExpr forExpr, String ident)
        {
            return push(schema, env, forExpr, EnvIdent.createIdent(ident));
        }

        public static QueryEnv push(ERSchema schema, QueryEnv env,
            ForExpr forExpr, EnvIdent ident)
        {
            return ODLFactory.createEnvUtils(schema).extendEnv(env, forExpr, ident);
        }

        public static EntityRefOption tryResolveEnvRef(EnvRef envRef, QueryEnv env)
        {
            EntityRefOption result = ODLFactory.createEnvHelpers().tryResolveEntityRef(
                envRef, env);
            return result;
        }

        /// <summary>
        /// An empty path returns the starting entity itself, provided the schema has it. Each link
        /// moves to the entity at its far end. The result is null when the start entity is unknown,
        /// a relationship is not found, or a step yields no entity.
        /// </summary>
        public static EntityRefOption tryGetEntityFromPath(ERSchema schema,
            String entity, LinkPath linkPath)
        {
            EntityRefOption result = EntityRefOption.createEntity(EntityRef.create(entity));
            if (!schema.getEntities().hasKey(entity))
            {
                return null;
            }

            for (int i = 0; i < linkPath.size(); ++i)
            {
                result = tryGoPath(schema.getRels(), entity, linkPath.get(i));
                if (result == null)
                {
                    return null;
                }
                EntityRef destEntity = EntityRefHelpers.tryGetEntity(result);
                if (destEntity == null)
                {
                    return null;
                }
                entity = destEntity.getEntityName();
            }

            return result;
        }

        /// <summary>
        /// toReverse is always true, so the XOR flips every forward flag, and inserting at 0
        /// reverses the order. For example, [A forward, B backward] becomes [B forward, A
        /// backward].
        /// </summary>
        public static LinkPath reversePath(LinkPath linkPath)
        {
            bool toReverse = true;
            LinkPath result = LinkPath.EMPTY;
            for (int i = 0, end = linkPath.size(); i < end; ++i)
            {
                RelLink relLink = linkPath.get(i);
                relLink = relLink.setForward(relLink.getForward() ^ toReverse);
                result = result.insert(0, relLink);
            }
            return result;
        }

        /// <summary>
        /// A forward link read from the relationship's from-entity leads to its to-entity. A
        /// backward link read from the to-entity leads to its from-entity. A link whose
        /// relationship cannot be found gives null.
        /// </summary>
        private static EntityRefOption tryGoPath(RelationshipDefs rels,
            String entity, RelLink link)
        {
            String destEntity = "";
            Relationship rel = RelLinkHelper.tryGetRelationship(link, rels);
            if (rel == null)
            {
                return null;
            }

            if (link.getForward() && rel.getEntFrom().getEntityName().Equals(entity))
            {
                destEntity = rel.getEntTo().getEntityName();
            }
            else if (!link.getForward() && rel.getEntTo().getEntityName().Equals(entity))
            {
                destEntity = rel.getEntFrom().getEntityName();
            }
            return EntityRefOption.createEntity(EntityRef.create(destEntity));
        }
    }
}
