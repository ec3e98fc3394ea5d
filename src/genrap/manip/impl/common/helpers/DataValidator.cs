/*
 * Checks whether an attribute-value expression names an attribute that exists. It resolves the
 * environment reference to an entity name, follows the expression's link path through the schema
 * to the target entity, and then looks up the attribute key in that entity. A null at any lookup
 * along the way makes the result false instead of throwing.
 */
using System;

using genrap.odl.helpers;
using genrap.odl.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;

namespace genrap.manip.impl.common.helpers
{
	public class DataValidator
	{
		public DataValidator()
		{
		}
		public static bool validate(AttrValueExpr ave, ERSchema schema, QueryEnv env)
		{
			AttrRef attrRef = ave.getAttrRef();
			EnvRef envRef = ave.getEnvRef();
			LinkPath linkPath = ave.getLinkPath();
			String entityName = tryGetEntityName(envRef, env);
			if (entityName != null)
			{
				EntityRefOption entityOption = DataEnvManip.tryGetEntityFromPath(schema, entityName, linkPath);
				if (entityOption == null)
				{
					return false;
				}
				EntityRef type = EntityRefHelpers.tryGetEntity(entityOption);
				if (type == null)
				{
					return false;
				}
				Entity entity = schema.getEntities().tryGet(type.getEntityName());
				if (entity == null)
				{
					return false;
				}
				return entity.getAttr().tryGet(attrRef.getKey()) != null;
			}
			else
				return false;
		}
		/// <summary>
		/// Returns null when the environment reference does not resolve to an entity, which
		/// validate treats as invalid.
		/// </summary>
		private static String tryGetEntityName(EnvRef envRef, QueryEnv env)
		{
			EntityRef entity;
			EntityRefOption entityOption;
            entityOption = DataEnvHelpers.tryGetEntity(env, envRef);
			if (entityOption == null)
			{
				return null;
			}
			entity = EntityRefHelpers.tryGetEntity(entityOption);
			return entity != null ? entity.getEntityName() : null;
		}
	}
}
