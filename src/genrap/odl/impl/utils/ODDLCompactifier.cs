// genrap.odl.impl.utils.ODDLCompactifier: an SQL-mapped ODDL schema to and from its compact stored form (entity, attribute and key columns, relationship conditions, functions).
using genrap.odl.impl.common;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;

namespace genrap.odl.impl.utils
{
	public class ODDLCompactifier
	{
		/// <summary>
		/// Only a table given by name is kept as the entity's table; the compact form has no place
		/// for queries, filters or unions, nor for an XML mapping.
		/// </summary>
		public static ODDLCompact compactify(ODDLSchema oddl)
		{
			// Only an SQL mapping can be compacted; any other mapping fails this check.
			ODLErr.ensure(oddl.getMapping().isSql());
			SQLMapping sql = oddl.getMapping().asSql();
			ERSchema er = oddl.getEr();
			EntitiesCompact ents = new EntitiesCompact();
			EntityDefs.Entry[] all = er.getEntities().getAll();
			for (int i = 0; i < all.Length; i++)
			{
				EntitySQLMapping em = sql.getEntities().tryGet(all[i].key);
				// Each ER entity must have an SQL entity mapping under the same key.
				ODLErr.ensure(em != null);
				AttrsCompact attrs = new AttrsCompact();
				RecAttrType.Entry[] fields = all[i].value.getAttr().getAll();
				for (int a = 0; a < fields.Length; a++)
				{
					AttrSQLMapping am = em.getAttrs().tryGet(fields[a].key);
					// An attribute without an SQL mapping is stored with a null column, an empty
					// SQL type and no ordinal position; expand reads a null column back as the
					// attribute's own name.
					string col = (am == null) ? null : am.getSqlColumn();
					string sqlType = (am == null) ? "" : am.getSqlType();
					java.lang.Integer pos = (am == null) ? null : am.tryGetOrdinalPos();
					attrs = attrs.put(fields[a].key, AttrCompact.create(col, sqlType, fields[a].value.getType(), fields[a].value.getOptional(), pos));
				}
				PKColumnsCompact pk = new PKColumnsCompact();
				PKColumns pkCols = em.getPkCols();
				for (int k = 0; k < pkCols.size(); k++)
				{
					PKColumn c = pkCols.get(k);
					AttrSQLMapping am = em.getAttrs().tryGet(c.getAttrRef().getKey());
					// When the key column's attribute has no mapping, the attribute key itself
					// stands as the column name.
					string col = (am == null) ? c.getAttrRef().getKey() : am.getSqlColumn();
					pk = pk.add(PKColumnCompact.create(col, c.getSqlType(), c.getErType()));
				}
				SQLTableDef table = em.getSqlTable();
				// A table given by query, filter or union becomes null here, so expand reads it
				// back as the entity-named table.
				string tableOrNull = table.isSqlTableName() ? table.asSqlTableName() : null;
				ents = ents.put(all[i].key, EntityCompact.create(tableOrNull, pk, attrs, all[i].value.getIsReturnEntity()));
			}
			RelsCompact rels = new RelsCompact();
			RelationshipDefs.Entry[] rs = er.getRels().getAll();
			for (int i = 0; i < rs.Length; i++)
			{
				Relationship r = rs[i].value;
				RelSQLMapping rm = sql.getRels().tryGet(rs[i].key);
				// A relationship with no SQL mapping gets null conditions, which expand turns into
				// an empty EqConds.
				rels = rels.put(rs[i].key, RelCompact.create(r.getEntFrom().getEntityName(), r.getEntTo().getEntityName(), r.getQtyFrom(), r.getQtyTo(), (rm == null) ? null : rm.getConds()));
			}
			// The functions are taken from the SQL mapping, not from the ER schema.
			return ODDLCompact.create(ents, rels, sql.getFunctions());
		}

		/// <summary>
		/// An entity without a table is read from the table of its own name; a key column is
		/// matched to the attribute mapped to it, or to the attribute of the column's name.
		/// </summary>
		public static ODDLSchema expand(ODDLCompact oddl)
		{
			EntityDefs ents = new EntityDefs();
			EntitiesSQLMapping sqlEnts = new EntitiesSQLMapping();
			EntitiesCompact.Entry[] all = oddl.getEntities().getAll();
			for (int i = 0; i < all.Length; i++)
			{
				EntityCompact ec = all[i].value;
				RecAttrType rec = new RecAttrType();
				AttrsSQLMapping attrs = new AttrsSQLMapping();
				AttrsCompact.Entry[] fields = ec.getAttrs().getAll();
				for (int a = 0; a < fields.Length; a++)
				{
					AttrCompact ac = fields[a].value;
					// This uses the same fallback as compactify, so a column left null round-trips
					// to the attribute's name.
					string col = (ac.tryGetSqlCol() == null) ? fields[a].key : ac.tryGetSqlCol();
					rec = rec.put(fields[a].key, FieldAttrType.create(ac.getType(), ac.getOptional()));
					attrs = attrs.put(fields[a].key, AttrSQLMapping.create(col, ac.getSqlType(), ac.tryGetOrdinalPos()));
				}
				PKColumns pk = new PKColumns();
				PKColumnsCompact pkc = ec.getPkey();
				for (int k = 0; k < pkc.size(); k++)
				{
					PKColumnCompact c = pkc.get(k);
					// By default the column name itself is used as the attribute name; the loop
					// replaces it with the first attribute whose effective column is equal (C#
					// string == compares values). For example, key column ID matches attribute id
					// mapped to column ID, giving the reference id.
					string attrName = c.getSqlCol();
					for (int a = 0; a < fields.Length; a++)
					{
						string col = (fields[a].value.tryGetSqlCol() == null) ? fields[a].key : fields[a].value.tryGetSqlCol();
						if (col == c.getSqlCol())
						{
							attrName = fields[a].key;
							break;
						}
					}
					pk = pk.add(PKColumn.create(AttrRef.create(attrName), c.getType(), c.getSqlType()));
				}
				string table = (ec.tryGetTable() == null) ? all[i].key : ec.tryGetTable();
				ents = ents.put(all[i].key, Entity.create(rec, ec.getIsReturnEntity()));
				// Every entity ends up mapped to a plain table name, with a false flag and the
				// default table driver.
				sqlEnts = sqlEnts.put(all[i].key, EntitySQLMapping.create(SQLTableDef.createSqlTableName(table), attrs, pk, false, SQLTableDriver.createDefault()));
			}
			RelationshipDefs rels = new RelationshipDefs();
			RelsSQLMapping sqlRels = new RelsSQLMapping();
			RelsCompact.Entry[] rs = oddl.getRels().getAll();
			for (int i = 0; i < rs.Length; i++)
			{
				RelCompact rc = rs[i].value;
				rels = rels.put(rs[i].key, Relationship.create(EntityRef.create(rc.getEnt1()), EntityRef.create(rc.getEnt2()), rc.getQty1(), rc.getQty2()));
				// An absent condition set becomes an empty EqConds rather than null.
				sqlRels = sqlRels.put(rs[i].key, RelSQLMapping.create((rc.tryGetConds() == null) ? new EqConds() : rc.tryGetConds()));
			}
			FunctionDefs functions = new FunctionDefs();
			FunctionMapping.Entry[] fs = oddl.getFunctions().getAll();
			for (int i = 0; i < fs.Length; i++)
			{
				// The ER function definitions are read from the compact function mapping, which is
				// then also passed unchanged as the SQL mapping's functions below.
				functions = functions.put(fs[i].key, fs[i].value.getDef());
			}
			ERSchema er = ERSchema.create(ents, rels, functions);
			return ODDLSchema.create(er, Mapping.createSql(SQLMapping.create(sqlEnts, sqlRels, oddl.getFunctions())));
		}
	}
}
