// genrap.odl.impl.utils.ODDLIndexUtils: for every entity of an ODDL schema the relationships that leave it and that reach it.
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;

namespace genrap.odl.impl.utils
{
	public class ODDLIndexUtils
	{
		/// <summary>
		/// Every entity gets an entry, also one without relationships; relationship references are
		/// listed in the schema's order.
		/// </summary>
		public static ODDLIndex getIndex(ODDLSchema oddl)
		{
			ERSchema er = oddl.getEr();
			RelationshipDefs.Entry[] rels = er.getRels().getAll();
			EntitiesIndex entities = new EntitiesIndex();
			EntityDefs.Entry[] ents = er.getEntities().getAll();
			for (int i = 0; i < ents.Length; i++)
			{
				string name = ents[i].key;
				RelRefs fromRels = new RelRefs();
				RelRefs toRels = new RelRefs();
				for (int r = 0; r < rels.Length; r++)
				{
					Relationship rel = rels[r].value;
					if (rel.getEntFrom().getEntityName() == name)
					{
						fromRels = fromRels.add(RelRef.create(rels[r].key));
					}
					if (rel.getEntTo().getEntityName() == name)
					{
						toRels = toRels.add(RelRef.create(rels[r].key));
					}
				}
				entities = entities.put(name, EntityIndex.create(fromRels, toRels));
			}
			return ODDLIndex.create(entities);
		}
	}
}
