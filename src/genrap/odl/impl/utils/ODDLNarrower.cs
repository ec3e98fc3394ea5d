// Cuts a data-source mapping down to a given entity-relationship schema: only the entities,
// relationships and functions the schema has keep their mapping.
using genrap.odl.intf.types.erschema;

namespace genrap.odl.impl.utils
{
	public class ODDLNarrower
	{
		public static SQLMapping narrowSql(SQLMapping sql, ERSchema er)
		{
			EntitiesSQLMapping ents = EntitiesSQLMapping.EMPTY;
			foreach (EntitiesSQLMapping.Entry e in sql.getEntities().getAll())
			{
				if (e != null && er.getEntities().hasKey(e.key))
				{
					ents = ents.put(e.key, e.value);
				}
			}
			RelsSQLMapping rels = RelsSQLMapping.EMPTY;
			foreach (RelsSQLMapping.Entry r in sql.getRels().getAll())
			{
				if (r != null && er.getRels().hasKey(r.key))
				{
					rels = rels.put(r.key, r.value);
				}
			}
			FunctionMapping funcs = FunctionMapping.EMPTY;
			foreach (FunctionMapping.Entry f in sql.getFunctions().getAll())
			{
				if (f != null && er.getFunctions().hasKey(f.key))
				{
					funcs = funcs.put(f.key, f.value);
				}
			}
			return SQLMapping.create(ents, rels, funcs);
		}

		/// <summary>
		/// The XML mapping is kept per entity; entities missing from the schema drop out, the
		/// document-level parts stay.
		/// </summary>
		public static XMLMapping narrowXml(XMLMapping xml, ERSchema er)
		{
			EntitiesXMLMapping ents = EntitiesXMLMapping.EMPTY;
			foreach (EntityXMLMapping e in xml.getEntities().getAll())
			{
				if (e != null && er.getEntities().hasKey(e.getEntityName()))
				{
					ents = ents.put(e);
				}
			}
			return xml.setEntities(ents);
		}
	}
}
