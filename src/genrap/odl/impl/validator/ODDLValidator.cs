// genrap.odl.impl.validator.ODDLValidator: the consistency checks an ODDL schema must pass (validation error otherwise).
using genrap.odl.impl.common;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;

namespace genrap.odl.impl.validator
{
	public class ODDLValidator
	{
		/// <summary>
		/// Every relationship joins entities of the schema, and with an SQL mapping every entity,
		/// its attributes and every relationship have a mapping.
		/// </summary>
		public static void validateOddl(ODDLSchema oddl)
		{
			ERSchema er = oddl.getEr();
			EntityDefs ents = er.getEntities();
			RelationshipDefs.Entry[] rels = er.getRels().getAll();
			for (int i = 0; i < rels.Length; i++)
			{
				Relationship rel = rels[i].value;
				if (!ents.hasKey(rel.getEntFrom().getEntityName()) || !ents.hasKey(rel.getEntTo().getEntityName()))
				{
					ODLErr.validationErr("relationship " + rels[i].key + " joins an unknown entity");
				}
			}
			Mapping mapping = oddl.getMapping();
			if (mapping != null && mapping.isSql())
			{
				SQLMapping sql = mapping.asSql();
				EntityDefs.Entry[] all = ents.getAll();
				for (int i = 0; i < all.Length; i++)
				{
					EntitySQLMapping em = sql.getEntities().tryGet(all[i].key);
					if (em == null)
					{
						ODLErr.validationErr("entity " + all[i].key + " has no SQL mapping");
					}
					RecAttrType.Entry[] attrs = all[i].value.getAttr().getAll();
					for (int a = 0; a < attrs.Length; a++)
					{
						if (em.getAttrs().tryGet(attrs[a].key) == null)
						{
							ODLErr.validationErr("attribute " + all[i].key + "." + attrs[a].key + " has no SQL mapping");
						}
					}
				}
				for (int i = 0; i < rels.Length; i++)
				{
					if (sql.getRels().tryGet(rels[i].key) == null)
					{
						ODLErr.validationErr("relationship " + rels[i].key + " has no SQL mapping");
					}
				}
			}
		}
	}
}
