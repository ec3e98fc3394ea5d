/*
 * Builds the scoping environment for ODL query iterators: every push inserts an EnvStackItem at
 * the front of the QueryEnv stack, so index 0 holds the innermost iterator and local references
 * count outward from it. Entities come from the iterator's domain, and link domains are followed
 * one relationship at a time through the ERSchema, starting from a parameter or an earlier frame.
 * A failed resolution returns null internally and becomes an unknown entity on the stack. Group-by
 * frames carry a GroupEnv that iter-group expressions find by stack index.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
namespace genrap.odl.impl.common
{
	public class QueryEnvManip : object
	{
		/// <summary>
		/// An unresolved domain still pushes an unknown entity, so the stack grows by exactly one
		/// either way and later stack indices stay aligned.
		/// </summary>
		public static QueryEnv push(ERSchema schema, QueryEnv env, ForEntity forEntity, EnvIdent ident)
		{
			EntityRefOption entRef = tryResolveEntity(schema, forEntity, env, ident);
			PrevElem prevElem = getPrevElem(forEntity);
			if(entRef != null)
			{
				env = pushElem(env, entRef, ident, prevElem);
			}
			else
			{
				env = pushElem(env, EntityRefOption.createUnknown(), ident, prevElem);
			}
			return env;
		}

		/// <summary>
		/// A join pushes its entities left to right, so the last one ends at index 0. An error node
		/// throws ODLException through ODLErr.err; other kinds go to Err.errM.
		/// </summary>
		public static QueryEnv push(ERSchema schema, QueryEnv env, ForExpr forExpr, EnvIdent ident)
		{
			QueryEnv result;
			if(forExpr.isForEntity())
			{
				result = push(schema, env, forExpr.asForEntity(), ident);
			}
			else
			{
				if(forExpr.isForJoin())
				{
					ForEntities forEnts = forExpr.asForJoin();
					for(Int32 i = 0, size = forEnts.size(); i < size; i++)
					{
						env = push(schema, env, forEnts.get(i), ident);
					}
					result = env;
				}
				else
				{
					if(forExpr.isGroupBy())
					{
						result = pushGroupBy(schema, env, forExpr.asGroupBy(), ident);
					}
					else
					{
						if(forExpr.isIterGroup())
						{
							result = pushIterGroup(env, ident, forExpr.asIterGroup());
						}
						else
						{
							if(forExpr.isError())
							{
								throw ODLErr.err();
							}
							else
							{
								throw Err.errM(forExpr);
							}
						}
					}
				}
			}

			return result;
		}

		private static readonly EntityRefOption NO_ENTITY_FOUND = EntityRefOption.createUnknown();
		/// <summary>
		/// Reuses the entity and previous element recorded in the group-by frame at the referenced
		/// index; if there is no group there, it pushes an unknown entity with no previous element.
		/// </summary>
		private static QueryEnv pushIterGroup(QueryEnv env, EnvIdent ident, IterGroupExpr expr)
		{
			GroupEnv groupEnv = tryGetGroup(env, expr.getRef());
			if(groupEnv == null)
			{
				env = pushElem(env, NO_ENTITY_FOUND, ident, PrevElem.createNone());
			}
			else
			{
				env = pushElem(env, groupEnv.getEntity(), ident, groupEnv.getPrevElem());
			}
			return env;
		}

		private static GroupEnv tryGetGroup(QueryEnv env, Int32 ref_Renamed)
		{
			return (ref_Renamed < env.getStack().size()) ? env.getStack().get(ref_Renamed).tryGetGroup() : null;
		}

		private static QueryEnv pushGroupBy(ERSchema schema, QueryEnv env, GroupByExpr expr, EnvIdent ident)
		{
			EntityRefOption entRef = tryResolveEntity(schema, expr.getIter(), env);
			if(entRef == null)
			{
				entRef = NO_ENTITY_FOUND;
			}
			PrevElem prevElem = getPrevElem(expr.getIter());
			// env1 puts the iterated entity at index 0 only so the group items can be typed and
			// resolved against it; the final frame is pushed onto the original env.
			QueryEnv env1 = pushElem(env, entRef, ident, prevElem);
			EnvItems items = getGroupItems(env1, entRef, expr.getGroupItems(), schema);
			GroupEnv groupEnv = GroupEnv.create(entRef, prevElem);
			// The first group item becomes the frame's main item and the rest become its extra
			// items, so local item index k reaches group item k.
			env = pushStackItem(env, items.get(0), items.remove(0), prevElem, groupEnv, ident);
			return env;
		}

		private static PrevElem getPrevElem(GroupByForExpr iter)
		{
			PrevElem result;
			if(iter.isForEntity())
			{
				result = getPrevElem(iter.asForEntity());
			}
			else
			{
				if(iter.isIterGroup())
				{
					result = PrevElem.createNone();
				}
				else
				{
					throw Err.errM(iter);
				}
			}
			return result;
		}

		private static EntityRefOption tryResolveEntity(ERSchema schema, GroupByForExpr expr, QueryEnv env)
		{
			EntityRefOption result;
			if(expr.isForEntity())
			{
				result = tryResolveEntity(schema, expr.asForEntity(), env, EnvIdent.createUnknown());
			}
			else
			{
				// Over an existing group the recorded entity is reused, or null when the
				// referenced frame holds no group.
				if(expr.isIterGroup())
				{
					GroupEnv groupEnv = tryGetGroup(env, expr.asIterGroup().getRef());
					if(groupEnv == null)
					{
						result = null;
					}
					else
					{
						result = groupEnv.getEntity();
					}
				}
				else
				{
					throw Err.errM(expr);
				}
			}
			return result;
		}

		private static PrevElem getPrevElem(ForEntity iter)
		{
			// Only link domains record a previous element, the link they came through; all, where
			// and user-function domains record none.
			DomainExpr domain = iter.getDomain();
			PrevElem result;
			if(domain.isLink())
			{
				result = PrevElem.createLinkExpr(domain.asLink());
			}
			else
			{
				if(domain.isAll() || domain.isWhere() || domain.isUserFunct())
				{
					result = PrevElem.createNone();
				}
				else
				{
					throw Err.errM(domain);
				}
			}
			return result;
		}

		private static EnvItems getGroupItems(QueryEnv env, EntityRefOption ref_Renamed, GroupItems groupItems, ERSchema schema)
		{
			EnvItems result = EnvItems.EMPTY;
			for(Int32 i = 0; i < groupItems.size(); i++)
			{
				result = result.add(getGroupItem(env, ref_Renamed, groupItems.get(i), schema));
			}
			return result;
		}

		private static EnvItem getGroupItem(QueryEnv env, EntityRefOption ref_Renamed, GroupItem item, ERSchema schema)
		{
			EnvItem result;
			if(item.isExpr())
			{
				ValueExpr valueExpr = item.asExpr();
				// Value items carry the resolved type and whether the expression yields a list.
				DataType dataType = TypeChecker.resolveType(false, valueExpr, env, schema);
				Boolean isList = TypeChecker.checkIsList(false, valueExpr, env, schema);
				result = EnvItem.mkValue(dataType, isList, ref_Renamed);
			}
			else
			{
				if(item.isEntity())
				{
					// Local frame 0, item 0 in env1 is the iterated entity, so an entity item
					// resolves to whatever its link path reaches from there.
					LinkExpr link = LinkExpr.create(EnvRef.mkLocal(0, 0), item.asEntity());
					EntityRefOption entRef = tryResolveTargetEntity(link, env, schema, EnvIdent.createUnknown());
					if(entRef == null)
					{
						entRef = NO_ENTITY_FOUND;
					}
					result = EnvItem.createEntity(entRef);
				}
				else
				{
					throw Err.errM(item);
				}
			}
			return result;
		}

		private static QueryEnv pushElem(QueryEnv env, EntityRefOption ent, EnvIdent ident, PrevElem prevElem)
		{
			return pushStackItem(env, EnvItem.createEntity(ent), EnvItems.EMPTY, prevElem, ident);
		}

		private static QueryEnv pushStackItem(QueryEnv env, EnvItem item, EnvItems items, PrevElem prevElem, EnvIdent ident)
		{
			return pushElem(env, EnvStackItem.create(item, items, ident, prevElem, null));
		}

		private static QueryEnv pushStackItem(QueryEnv env, EnvItem item, EnvItems items, PrevElem prevElem, GroupEnv groupEnv, EnvIdent ident)
		{
			return pushElem(env, EnvStackItem.create(item, items, ident, prevElem, groupEnv));
		}

		/// <summary>
		/// Callers must keep the returned env, because the stack change is delivered through what
		/// setStack returns.
		/// </summary>
		private static QueryEnv pushElem(QueryEnv env, EnvStackItem elem)
		{
			EnvStack envStack = env.getStack();
			envStack = envStack.insert(0, elem);
			return env.setStack(envStack);
		}

		/// <summary>
		/// Only a link domain can fail here and return null; a user function names its entity by
		/// the function name.
		/// </summary>
		private static EntityRefOption tryResolveEntity(ERSchema schema, ForEntity entity, QueryEnv env, EnvIdent ident)
		{
			DomainExpr domain = entity.getDomain();
			EntityRefOption result;
			if(domain.isAll())
			{
				result = EntityRefOption.createEntity(domain.asAll());
			}
			else
			{
				if(domain.isLink())
				{
					result = tryResolveTargetEntity(domain.asLink(), env, schema, ident);
				}
				else
				{
					if(domain.isWhere())
					{
						result = EntityRefOption.createEntity(domain.asWhere().getEntity());
					}
					else
					{
						if(domain.isUserFunct())
						{
							result = EntityRefOption.createEntity(EntityRef.create(domain.asUserFunct().getName().getFn()));
						}
						else
						{
							throw Err.errM(domain);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Missing parameters, out-of-range frame or item indexes, value items and unresolved paths
		/// all yield null rather than an error.
		/// </summary>
		private static EntityRefOption tryResolveTargetEntity(LinkExpr linkExpr, QueryEnv env, ERSchema schema, EnvIdent ident)
		{
			EnvRef envRef = linkExpr.getEnvRef();
			EntityRefOption result;
			if(envRef.isParam())
			{
				EntityRef entityRef = env.getParams().tryGet(envRef.asParam());
				if(entityRef == null)
				{
					result = null;
				}
				else
				{
					result = tryGetEntityFromPath(schema, entityRef.getEntityName(), linkExpr.getLinkPath(), ident);
				}
			}
			else
			{
				if(envRef.isLocal())
				{
					LocalEnvRef localEnvRef = envRef.asLocal();
					EnvStackItem item = tryGetItem(env.getStack(), localEnvRef.getStackIx());
					if(item == null)
					{
						result = null;
					}
					else
					{
						EnvItem subItem = tryGetSubItem(item, localEnvRef.getItemIx());
						if(subItem == null)
						{
							result = null;
						}
						else
						{
							EntityRefOption entityRefOption = tryGetEntity(subItem);
							EntityRef entityRef = (entityRefOption != null) ? EntityRefHelpers.tryGetEntity(entityRefOption) : null;
							result = ((entityRef != null) ? tryGetEntityFromPath(schema, entityRef.getEntityName(), linkExpr.getLinkPath(), ident) : null);
						}
					}
				}
				else
				{
					throw Err.errM(envRef);
				}
			}
			return result;
		}

		private static EnvStackItem tryGetItem(EnvStack stack, Int32 ix)
		{
			return (ix >= 0 && ix < stack.size()) ? stack.get(ix) : null;
		}

		private static EnvItem tryGetSubItem(EnvStackItem item, Int32 itemIx)
		{
			// Index 0 is the main item and index k is extra item k-1; with two extra items,
			// indexes 0 to 2 are valid and 3 gives null.
			return (itemIx >= 0 && itemIx < item.getItems().size() + 1) ? ((itemIx != 0) ? item.getItems().get(itemIx - 1) : item.getItem()) : null;
		}

		private static EntityRefOption tryGetEntity(EnvItem item)
		{
			EntityRefOption result;
			if(item.isEntity())
			{
				result = item.asEntity();
			}
			else
			{
				if(item.isValue())
				{
					result = null;
				}
				else
				{
					throw Err.errM(item);
				}
			}
			return result;
		}

		/// <summary>
		/// An entity missing from the schema, an unknown relationship or a step without an entity
		/// gives null; an empty path returns the start entity itself.
		/// </summary>
		public static EntityRefOption tryGetEntityFromPath(ERSchema schema, String entity, LinkPath linkPath, EnvIdent ident)
		{
			EntityRefOption entity2 = EntityRefOption.createEntity(EntityRef.create(entity));
			if(!schema.getEntities().hasKey(entity))
			{
				return null;
			}
			for(Int32 i = 0; i < linkPath.size(); i++)
			{
				entity2 = tryGoPath(schema.getRels(), entity, linkPath.get(i), ident);
				if(entity2 == null)
				{
					return null;
				}
				EntityRef entityRef = EntityRefHelpers.tryGetEntity(entity2);
				if(entityRef == null)
				{
					return null;
				}
				entity = entityRef.getEntityName();
			}
			return entity2;
		}

		/// <summary>
		/// The order is reversed and each forward flag is flipped, so [R1 forward, R2 backward]
		/// becomes [R2 forward, R1 backward].
		/// </summary>
		public static LinkPath reversePath(LinkPath linkPath)
		{
			Boolean ifReversePath = true;
			LinkPath reversedLinkPath = LinkPath.EMPTY;
			for(Int32 i = 0, size = linkPath.size(); i < size; i++)
			{
				RelLink relLink = linkPath.get(i);
				relLink = relLink.setForward(relLink.getForward() ^ ifReversePath);
				reversedLinkPath = reversedLinkPath.insert(0, relLink);
			}
			return reversedLinkPath;
		}

		/// <summary>
		/// Forward links go from the relationship's from-entity to its to-entity, and backward
		/// links go the reverse way. When the current entity is not at the expected end, the name
		/// taken from an identifier ident is returned instead.
		/// </summary>
		private static EntityRefOption tryGoPath(RelationshipDefs rels, String entity, RelLink link, EnvIdent ident)
		{
			String newEntity = "";
			if(ident.isIdent())
			{
				newEntity = ident.asIdent();
			}
			else
			{
				if(!ident.isUnknown())
				{
					throw Err.errM(ident);
				}
			}
			Relationship rel = RelLinkHelper.tryGetRelationship(link, rels);
			if(rel == null)
			{
				return null;
			}
			else
			{
				if(link.getForward() && rel.getEntFrom().getEntityName().Equals(entity))
				{
					newEntity = rel.getEntTo().getEntityName();
				}
				else
				{
					if(!link.getForward() && rel.getEntTo().getEntityName().Equals(entity))
					{
						newEntity = rel.getEntFrom().getEntityName();
					}
				}
				return EntityRefOption.createEntity(EntityRef.create(newEntity));
			}
		}
	}
}
