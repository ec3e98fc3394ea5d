/*
 * Adds missing attributes to an SQL-mapped schema so that each column named in a relationship's
 * join conditions or in an entity's primary key exists both as an ER entity attribute and as an
 * SQL attribute mapping. Join condition columns are added first, as string and "varchar"; primary
 * key columns follow with the types stored on each PKColumn. A key already present is left alone,
 * so the first type added for it wins, and the updated parts are reassembled into a new
 * ODDLSchema.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using odldatatypes = genrap.odl.intf.types.datatypes;
using genrap.fileformat.mapper.helpers;

namespace genrap.fileformat.mapper.helpers
{
    public class DummyAttrsCreator
    {
        public static ODDLSchema createDummyAttrs(ODDLSchema schema)
        {
            Mapping mapping = schema.getMapping();
            // Only SQL mappings change; an XML mapping passes through as is and any other kind
            // raises the error built by Err.errM.
            if (mapping.isSql())
            {
                return create(schema.getEr(), mapping.asSql());
            }
            else if (mapping.isXml())
            {
                return schema;
            }
            throw ocean.common.Err.errM(mapping);
        }

        /// <summary>
        /// ents_ holds the ER entity definitions and ents the SQL entity mappings; every change
        /// goes to both so they keep the same attribute keys.
        /// </summary>
        private static ODDLSchema create(ERSchema er, SQLMapping mapping)
        {
            RelsSQLMapping.Entry[] rels = mapping.getRels().getAll();

            EntityDefs ents_ = er.getEntities();
            EntitiesSQLMapping ents = mapping.getEntities();

            int i;
            for (i = 0; i < rels.Length; i++)
            {
                RelsSQLMapping.Entry sqlrel = rels[i];
                ocean.common.Err.ensure(sqlrel != null);
                // SQL relationship entries with no matching ER relationship are skipped.
                Relationship rel = er.getRels().tryGet(sqlrel.key);
                if (rel != null)
                {
                    // from=true takes col1 of each condition for the from entity, false takes col2
                    // for the to entity: for an Order-to-Customer condition pairing custId with
                    // id, Order gains custId and Customer gains id.
                    ents_ = addDummyAttrs(ents_, rel.getEntFrom(), sqlrel.value.getConds(), true);
                    ents_ = addDummyAttrs(ents_, rel.getEntTo(), sqlrel.value.getConds(), false);
                    ents = addDummyAttrs(ents, rel.getEntFrom(), sqlrel.value.getConds(), true);
                    ents = addDummyAttrs(ents, rel.getEntTo(), sqlrel.value.getConds(), false);
                }
            }

            // Runs after the relationship loop, so a primary key column already added from a join
            // condition keeps its string or varchar type; getAll is re-read each pass because ents
            // is reassigned inside the loop.
            for (int j = 0; j < ents.getAll().Length; j++)
            {
                var sqlEnt = ents.getAll()[j];
                ocean.common.Err.ensure(sqlEnt != null);
                PKColumns pks = sqlEnt.value.getPkCols();
                // The SQL entity's key also names the ER entity; if no ER entity has that name,
                // the ER side is unchanged.
                ents_ = addDummyAttrs(ents_, sqlEnt.key, pks);
                ents = addDummyAttrs(ents, sqlEnt.key, pks);
            }
            mapping = mapping.setEntities(ents);
            er = er.setEntities(ents_);
            return ODDLSchema.create(er, Mapping.createSql(mapping));
        }

        /// <summary>
        /// A missing entity is returned unchanged; otherwise each PK column is added with its SQL
        /// type name and the entity is put back under the same name.
        /// </summary>
        private static EntitiesSQLMapping addDummyAttrs(EntitiesSQLMapping entites, string entName, PKColumns pkCols)
        {
            EntitySQLMapping ent = entites.tryGet(entName);
            if (ent != null)
            {
                AttrsSQLMapping attrs = ent.getAttrs();
                int size = pkCols.size();
                for (int i = 0; i < size; i++)
                {
                    PKColumn col = pkCols.get(i);
                    attrs = addAttrIfNeeded(attrs, col.getAttrRef(), col.getSqlType());
                }
                ent = ent.setAttrs(attrs);
                return entites.put(entName, ent);
            }
            return entites;
        }

        private static AttrsSQLMapping addAttrIfNeeded(AttrsSQLMapping attrs, AttrRef attr, string sqlTypeName)
        {
            // A key reached twice, from two conditions or from a condition and a PK, is added only
            // once.
            if (!attrs.hasKey(attr.getKey()))
            {
                attrs = attrs.put(attr.getKey(), AttrSQLMapping.create(attr.getKey(), sqlTypeName, null)
                );
            }
            return attrs;
        }



        private static EntityDefs addDummyAttrs(EntityDefs entites, string entName, PKColumns pkCols)
        {
            Entity ent = entites.tryGet(entName);
            if (ent != null)
            {
                RecAttrType attrs = ent.getAttr();
                int size = pkCols.size();
                for (int i = 0; i < size; i++)
                {
                    PKColumn col = pkCols.get(i);
                    attrs = addAttrIfNeeded(attrs, col.getAttrRef(), col.getErType());
                }
                ent = ent.setAttr(attrs);
                return entites.put(entName, ent);
            }
            return entites;
        }

        private static RecAttrType addAttrIfNeeded(RecAttrType attrs, AttrRef attr, odldatatypes.DataType type)
        {
            if (!attrs.hasKey(attr.getKey()))
            {
                attrs = attrs.put(attr.getKey(),
                    FieldAttrType.create(type, false));
            }
            return attrs;
        }


        /// <summary>
        /// A missing entity leaves the definitions unchanged; a found one gains one string
        /// attribute per condition, from the side chosen by the from flag.
        /// </summary>
        private static EntityDefs addDummyAttrs(EntityDefs entites, EntityRef ent, EqConds conds, bool from)
        {
            Entity entity = entites.tryGet(ent.getEntityName());
            if (entity != null)
            {
                RecAttrType attrs = entity.getAttr();
                int size = conds.size();
                for (int i = 0; i < size; i++)
                {
                    attrs = addAttrIfNeeded(attrs,
                        from ? conds.get(i).getCol1() : conds.get(i).getCol2(),
                        odldatatypes.DataType.createString());
                }
                entity = entity.setAttr(attrs);
                return entites.put(ent.getEntityName(), entity);
            }
            return entites;
        }

        private static EntitiesSQLMapping addDummyAttrs(EntitiesSQLMapping entites, EntityRef ent, EqConds conds, bool from)
        {
            EntitySQLMapping entity = entites.tryGet(ent.getEntityName());
            if (entity != null)
            {
                AttrsSQLMapping attrs = entity.getAttrs();
                int size = conds.size();
                for (int i = 0; i < size; i++)
                {
                    attrs = addAttrIfNeeded(attrs,
                        from ? conds.get(i).getCol1() : conds.get(i).getCol2(),
                        "varchar");
                }
                entity = entity.setAttrs(attrs);
                return entites.put(ent.getEntityName(), entity);
            }
            return entites;
        }
    }
}
