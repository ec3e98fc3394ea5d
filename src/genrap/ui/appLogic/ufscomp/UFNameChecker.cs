// Name checks of the semantic layer editors: a new user-facing name must not make an entity, function, column or link name ambiguous.
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;

namespace genrap.ui.appLogic.ufscomp
{
	/// <summary>
	/// Entities and functions share one name space (as in the union and filter entity dialogs); columns are
	/// named within their entity and links within the entity they start from. Callers accept the element's
	/// current and original names before asking, so the element's own name is not excluded here.
	/// </summary>
	public class UFNameChecker
	{
		public static bool nameOK(EntitiesIndex entitiesIndex, UFSchemaElem elem, ERSchema er, UFNames ufn, string name)
		{
			if (elem.isAttr() || elem.isUfExpr())
			{
				EntityAttrRef attrRef = elem.isAttr() ? elem.asAttr() : elem.asUfExpr();
				EntityRef entity = attrRef.getEntity();
				return !columnNameExists(name, genrap.ufn.helpers.UFNHelpers.tryGetEntityAttrs(er, entity), ufn.getAttr().getByName().tryGet(name), ufn.tryGetUfExprs(), entity);
			}
			if (elem.isLink())
			{
				return isLinkOK(entitiesIndex, er.getRels(), ufn, elem.asLink().getStart(), name);
			}
			if (elem.isUserdefRel())
			{
				UFUserDefRel rel = tryGetUserDefRel(ufn, elem.asUserdefRel());
				return rel == null || (isLinkOK(entitiesIndex, er.getRels(), ufn, rel.getRel().getRel().getEntFrom(), name) && isLinkOK(entitiesIndex, er.getRels(), ufn, rel.getRel().getRel().getEntTo(), name));
			}
			UFNIntf ufnIntf = genrap.ufn.UFNFactory.create();
			foreach (EntityDefs.Entry entry in er.getEntities().getAll())
			{
				if (entry.key.Equals(name) || name.Equals(ufnIntf.getEntityUFName(ufn, EntityRef.create(entry.key))))
				{
					return false;
				}
			}
			foreach (FunctionDefs.Entry entry in er.getFunctions().getAll())
			{
				if (entry.key.Equals(name) || name.Equals(ufnIntf.getFunctionUFName(ufn, FunctionRef.create(entry.key))))
				{
					return false;
				}
			}
			UFEntityArray ufEnts = ufn.getEnt().getByName().tryGet(name);
			return ufEnts == null || ufEnts.size() == 0;
		}

		/// <summary>
		/// True when the entity already has a column of that name: an attribute of the schema, an attribute
		/// or expression given that user-facing name (ufAttrsNamedOrNull holds the names' lookup), or an
		/// expression whose own key is the name.
		/// </summary>
		public static bool columnNameExists(string name, RecAttrType entityAttrsOrNull, UFAttrArray ufAttrsNamedOrNull, genrap.ufn.intf.types.UFExprs ufExprsOrNull, EntityRef entity)
		{
			if (entityAttrsOrNull != null && entityAttrsOrNull.tryGet(name) != null)
			{
				return true;
			}
			if (ufAttrsNamedOrNull != null)
			{
				for (int i = 0; i < ufAttrsNamedOrNull.size(); i++)
				{
					if (ufAttrsNamedOrNull.get(i).getEnt().eq(entity))
					{
						return true;
					}
				}
			}
			if (ufExprsOrNull != null)
			{
				for (int i = 0; i < ufExprsOrNull.size(); i++)
				{
					genrap.ufn.intf.types.UFExpr expr = ufExprsOrNull.get(i);
					if (expr.getEntity().eq(entity) && expr.getAttr().getKey().Equals(name))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// A link name is free for an entity when no relationship leaving it (forward from its from-side,
		/// backward from its to-side) and no user-defined relation touching it shows that name.
		/// </summary>
		public static bool isLinkOK(EntitiesIndex entitiesIndex, RelationshipDefs rels, UFNames ufn, EntityRef entity, string name)
		{
			UFNIntf ufnIntf = genrap.ufn.UFNFactory.create();
			EntityIndex index = entitiesIndex.tryGet(entity.getEntityName());
			if (index != null)
			{
				RelRefs from = index.getFromRels();
				for (int i = 0; i < from.size(); i++)
				{
					if (rels.hasKey(from.get(i).getRelName()) && name.Equals(ufnIntf.getLinkUFName(ufn, from.get(i), true)))
					{
						return false;
					}
				}
				RelRefs to = index.getToRels();
				for (int i = 0; i < to.size(); i++)
				{
					if (rels.hasKey(to.get(i).getRelName()) && name.Equals(ufnIntf.getLinkUFName(ufn, to.get(i), false)))
					{
						return false;
					}
				}
			}
			UFUserDefRelArray userDefRels = ufn.tryGetUserDefRels();
			for (int i = 0; userDefRels != null && i < userDefRels.size(); i++)
			{
				UFUserDefRel rel = userDefRels.get(i);
				if ((rel.getRel().getRel().getEntFrom().eq(entity) && name.Equals(rel.getName()))
					|| (rel.getRel().getRel().getEntTo().eq(entity) && name.Equals(rel.getNameBkw())))
				{
					return false;
				}
			}
			return true;
		}

		private static UFUserDefRel tryGetUserDefRel(UFNames ufn, string ident)
		{
			UFUserDefRelArray userDefRels = ufn.tryGetUserDefRels();
			for (int i = 0; userDefRels != null && i < userDefRels.size(); i++)
			{
				if (userDefRels.get(i).getIdent().Equals(ident))
				{
					return userDefRels.get(i);
				}
			}
			return null;
		}
	}
}
