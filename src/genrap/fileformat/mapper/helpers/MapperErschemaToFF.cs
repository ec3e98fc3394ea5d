/*
 * Converts the in-memory ER schema model into the file-format types used for saving, all through
 * static methods with no shared state. The tryMap entry points check for null and hand non-null
 * values to MapperErschemaToFFHelper or to a map overload. Keyed collections are rebuilt by
 * starting from the target's EMPTY value, assigning each put result back, keeping keys unchanged
 * and skipping null entries. The SQL mapping flattens each entity's table source into separate
 * nullable fields. A variant outside the handled cases throws through Err.errM, so one bad element
 * aborts the whole call instead of being dropped.
 */
namespace genrap.fileformat.mapper.helpers
{
    /// <summary>
    /// Maps the in-memory model back to the saved-file types. Null inputs to the tryMap methods
    /// give null outputs, and there are no unknown-variant fallbacks here.
    /// </summary>
    public class MapperErschemaToFF
    {

        /// <summary>
        /// A null schema gives null, not an empty file object.
        /// </summary>
        public static genrap.fileformat.types.erschema.ODDLCompact tryMap(genrap.odl.intf.types.erschema.ODDLCompact pOrNull)
        {
            genrap.fileformat.types.erschema.ODDLCompact x;
            if (pOrNull == null)
            {
                x = null;
            }
            else
            {
                // Only a non-null schema reaches the helper from here, so the helper's map is
                // never handed null by this method.
                x = MapperErschemaToFFHelper.map(pOrNull);
            }

            return x;
        }

        /// <summary>
        /// Same null pass-through as the compact overload, applied to the full schema type.
        /// </summary>
        public static genrap.fileformat.types.erschema.ODDLSchema tryMap(genrap.odl.intf.types.erschema.ODDLSchema pOrNull)
        {
            genrap.fileformat.types.erschema.ODDLSchema x;
            if (pOrNull == null)
            {
                x = null;
            }
            else
            {
                x = MapperErschemaToFFHelper.map(pOrNull);
            }

            return x;
        }

        /// <summary>
        /// The result definition is rebuilt from its column list alone, and the columns go through
        /// the helper.
        /// </summary>
        public static genrap.fileformat.types.erschema.SPResultDef map(genrap.odl.intf.types.erschema.SPResultDef s)
        {
            return genrap.fileformat.types.erschema.SPResultDef.create(MapperErschemaToFFHelper.map(s.getCols()));
        }

        /// <summary>
        /// Entity references carry only their name, which is copied as is. RelRef below follows the
        /// same rule with the relationship name.
        /// </summary>
        public static genrap.fileformat.types.expr.EntityRef map(genrap.odl.intf.types.expr.EntityRef e)
        {
            return genrap.fileformat.types.expr.EntityRef.create(e.getEntityName());
        }

        public static genrap.fileformat.types.expr.RelRef map(genrap.odl.intf.types.expr.RelRef r)
        {
            return genrap.fileformat.types.expr.RelRef.create(r.getRelName());
        }

        /// <summary>
        /// Guards the plain AttrRef overload below, which reads getKey and so needs a non-null
        /// reference.
        /// </summary>
        public static genrap.fileformat.types.expr.AttrRef tryMap(genrap.odl.intf.types.expr.AttrRef pOrNull)
        {
            genrap.fileformat.types.expr.AttrRef x;
            if (pOrNull == null)
            {
                x = null;
            }
            else
            {
                x = map(pOrNull);
            }

            return x;
        }

        public static genrap.fileformat.types.expr.AttrRef map(genrap.odl.intf.types.expr.AttrRef a)
        {
            return genrap.fileformat.types.expr.AttrRef.create(a.getKey());
        }

        public static genrap.fileformat.types.expr.UserDefRel tryMap(genrap.odl.intf.types.expr.UserDefRel pOrNull)
        {
            genrap.fileformat.types.expr.UserDefRel x;
            if (pOrNull == null)
            {
                x = null;
            }
            else
            {
                x = map(pOrNull);
            }

            return x;
        }

        public static genrap.fileformat.types.expr.UserDefRel map(genrap.odl.intf.types.expr.UserDefRel u)
        {
            // The relationship and its equality conditions are mapped separately by the helper and
            // recombined.
            return genrap.fileformat.types.expr.UserDefRel.create(MapperErschemaToFFHelper.map(u.getRel()), MapperErschemaToFFHelper.map(u.getEqConds()));
        }

        public static genrap.fileformat.types.expr.FunctionRef map(genrap.odl.intf.types.expr.FunctionRef f)
        {
            // Function references carry only the value of getFn.
            return genrap.fileformat.types.expr.FunctionRef.create(f.getFn());
        }

        public static genrap.fileformat.types.erschema.XMLMapping map(genrap.odl.intf.types.erschema.XMLMapping e)
        {
            // Four parts are mapped. The XML schema is read with tryGetXmlSchema and passed to
            // MapperXmlToFF.tryMap, while the other three go through the helper's plain map.
            return genrap.fileformat.types.erschema.XMLMapping.create(MapperErschemaToFFHelper.map(e.getEntitiesAsRels()), MapperErschemaToFFHelper.map(e.getChangedAttributeNames()), MapperErschemaToFFHelper.map(e.getEntities()), MapperXmlToFF.tryMap(e.tryGetXmlSchema()));
        }

        /// <summary>
        /// Every non-null entry is written. No function is filtered out in this direction.
        /// </summary>
        public static genrap.fileformat.types.erschema.FunctionMapping map(genrap.odl.intf.types.erschema.FunctionMapping e)
        {
            // Each put result is assigned back to r, so the returned collection holds only what
            // those assignments produced.
            genrap.fileformat.types.erschema.FunctionMapping r = genrap.fileformat.types.erschema.FunctionMapping.EMPTY;
            foreach (genrap.odl.intf.types.erschema.FunctionMapping.Entry createTmp__3 in e.getAll())
            {
                if (createTmp__3 != null)
                {
                    r = r.put(createTmp__3.key, MapperErschemaToFFHelper.map(createTmp__3.value));
                }

            }

            return r;
        }

        /// <summary>
        /// The SQL mapping is rebuilt from three keyed collections for entities, relationships and
        /// functions, and their keys are copied unchanged.
        /// </summary>
        public static genrap.fileformat.types.erschema.SQLMapping map(genrap.odl.intf.types.erschema.SQLMapping e)
        {
            return genrap.fileformat.types.erschema.SQLMapping.create(map(e.getEntities()), map(e.getRels()), map(e.getFunctions()));
        }

        private static genrap.fileformat.types.erschema.RelsSQLMapping map(genrap.odl.intf.types.erschema.RelsSQLMapping e)
        {
            genrap.fileformat.types.erschema.RelsSQLMapping r = genrap.fileformat.types.erschema.RelsSQLMapping.EMPTY;
            // Relationship entries keep their keys. Each value goes through the private
            // RelSQLMapping overload, which keeps only the conditions.
            foreach (genrap.odl.intf.types.erschema.RelsSQLMapping.Entry createTmp__2 in e.getAll())
            {
                if (createTmp__2 != null)
                {
                    r = r.put(createTmp__2.key, map(createTmp__2.value));
                }

            }

            return r;
        }

        private static genrap.fileformat.types.erschema.EntitiesSQLMapping map(genrap.odl.intf.types.erschema.EntitiesSQLMapping e)
        {
            genrap.fileformat.types.erschema.EntitiesSQLMapping r = genrap.fileformat.types.erschema.EntitiesSQLMapping.EMPTY;
            // Each entity goes through the EntitySQLMapping overload below. An unhandled table
            // source there throws out of this loop, so no partial entity collection is returned.
            foreach (genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry createTmp__3 in e.getAll())
            {
                if (createTmp__3 != null)
                {
                    r = r.put(createTmp__3.key, map(createTmp__3.value));
                }

            }

            return r;
        }

        private static genrap.fileformat.types.erschema.AttrsSQLMapping map(genrap.odl.intf.types.erschema.AttrsSQLMapping e)
        {
            genrap.fileformat.types.erschema.AttrsSQLMapping r = genrap.fileformat.types.erschema.AttrsSQLMapping.EMPTY;
            // Attribute entries keep their keys, and each value becomes a column, type and ordinal
            // position triple through the AttrSQLMapping overload.
            foreach (genrap.odl.intf.types.erschema.AttrsSQLMapping.Entry createTmp__4 in e.getAll())
            {
                if (createTmp__4 != null)
                {
                    r = r.put(createTmp__4.key, map(createTmp__4.value));
                }

            }

            return r;
        }

        private static genrap.fileformat.types.erschema.RelSQLMapping map(genrap.odl.intf.types.erschema.RelSQLMapping e)
        {
            // A relationship's SQL mapping is written as its join conditions only.
            return genrap.fileformat.types.erschema.RelSQLMapping.create(MapperErschemaToFFHelper.map(e.getConds()));
        }

        private static genrap.fileformat.types.erschema.AttrSQLMapping map(genrap.odl.intf.types.erschema.AttrSQLMapping e)
        {
            // The column and type are copied. The ordinal position is taken through
            // tryGetOrdinalPos and passed on unchanged.
            return genrap.fileformat.types.erschema.AttrSQLMapping.create(e.getSqlColumn(), e.getSqlType(), e.tryGetOrdinalPos());
        }

        /// <summary>
        /// The file form keeps the table source in separate nullable fields, and exactly one kind
        /// of source is filled in. A plain table fills only sqlTable. A query leaves sqlTable as an
        /// empty string rather than null. A filtered entity stores its name in sqlTable along with
        /// the filter. A union stores its entity name in sqlTable along with the union.
        /// </summary>
        private static genrap.fileformat.types.erschema.EntitySQLMapping map(genrap.odl.intf.types.erschema.EntitySQLMapping e)
        {
            // The source is read once, and its kind decides which of the four locals carry data.
            // Every branch assigns all four, so the create call below always gets a definite value
            // for each.
            genrap.odl.intf.types.erschema.SQLTableDef createTmp__5 = e.getSqlTable();
            string sqlTable;
            string sqlQuery;
            genrap.fileformat.types.filterent.BaseEntFilter filter;
            genrap.fileformat.types.erschema.UnionEnt union;
            // The kind checks are tried in this order, and the first match wins.
            if (createTmp__5.isSqlTableName())
            {
                sqlTable = createTmp__5.asSqlTableName();
                sqlQuery = null;
                filter = null;
                union = null;
            }
            else if (createTmp__5.isSqlQuery())
            {
                // Set to an empty string here, while the other source fields are set to null.
                sqlTable = "";
                sqlQuery = createTmp__5.asSqlQuery();
                filter = null;
                union = null;
            }
            else if (createTmp__5.isEntWithFilter())
            {
                sqlTable = createTmp__5.asEntWithFilter().getName();
                sqlQuery = null;
                // The filter goes through MapperFilterEntToFFHelper, so its file form is produced
                // outside this class.
                filter = MapperFilterEntToFFHelper.map(createTmp__5.asEntWithFilter().getBaseEntFilter());
                union = null;
            }
            else if (createTmp__5.isUnionEnt())
            {
                sqlTable = createTmp__5.asUnionEnt().getEntName();
                sqlQuery = null;
                filter = null;
                // A union is written twice over: its entity name fills sqlTable and the whole
                // union goes through MapperUnionEntToFF.
                union = MapperUnionEntToFF.map(createTmp__5.asUnionEnt());
            }
            else
            {
                // Any table source outside the four handled kinds throws instead of writing a
                // partial mapping.
                throw ocean.common.Err.errM(createTmp__5);
            }

            // The last argument is always false for mappings written here.
            return genrap.fileformat.types.erschema.EntitySQLMapping.create(sqlTable, map(e.getAttrs()), MapperErschemaToFFHelper.map(e.getPkCols()), sqlQuery, filter, union, e.getUserDefCols(), map(e.getDriver()), false);
        }

        /// <summary>
        /// Only Default and Named drivers are accepted, and anything else throws. There is no
        /// unknown fallback in this direction.
        /// </summary>
        public static genrap.fileformat.types.erschema.SQLTableDriver map(genrap.odl.intf.types.erschema.SQLTableDriver driver)
        {
            // A Default driver carries no data. A Named driver keeps the value returned by
            // asNamed.
            genrap.fileformat.types.erschema.SQLTableDriver u;
            if (driver.isDefault())
            {
                u = genrap.fileformat.types.erschema.SQLTableDriver.createDefault();
            }
            else if (driver.isNamed())
            {
                u = genrap.fileformat.types.erschema.SQLTableDriver.createNamed(driver.asNamed());
            }
            else
            {
                // The driver itself is passed to Err.errM for the exception.
                throw ocean.common.Err.errM(driver);
            }

            return u;
        }

        /// <summary>
        /// Entity definitions keep their keys, and each value is mapped by the helper. Null entries
        /// are skipped.
        /// </summary>
        public static genrap.fileformat.types.erschema.EntityDefs map(genrap.odl.intf.types.erschema.EntityDefs e)
        {
            genrap.fileformat.types.erschema.EntityDefs r = genrap.fileformat.types.erschema.EntityDefs.EMPTY;
            foreach (genrap.odl.intf.types.erschema.EntityDefs.Entry createTmp__6 in e.getAll())
            {
                if (createTmp__6 != null)
                {
                    r = r.put(createTmp__6.key, MapperErschemaToFFHelper.map(createTmp__6.value));
                }

            }

            return r;
        }

        /// <summary>
        /// Relationship definitions follow the same key-preserving pattern through the helper.
        /// </summary>
        public static genrap.fileformat.types.erschema.RelationshipDefs map(genrap.odl.intf.types.erschema.RelationshipDefs e)
        {
            genrap.fileformat.types.erschema.RelationshipDefs r = genrap.fileformat.types.erschema.RelationshipDefs.EMPTY;
            foreach (genrap.odl.intf.types.erschema.RelationshipDefs.Entry createTmp__7 in e.getAll())
            {
                if (createTmp__7 != null)
                {
                    r = r.put(createTmp__7.key, MapperErschemaToFFHelper.map(createTmp__7.value));
                }

            }

            return r;
        }

        /// <summary>
        /// Function definitions follow the same key-preserving pattern through the helper.
        /// </summary>
        public static genrap.fileformat.types.erschema.FunctionDefs map(genrap.odl.intf.types.erschema.FunctionDefs e)
        {
            genrap.fileformat.types.erschema.FunctionDefs r = genrap.fileformat.types.erschema.FunctionDefs.EMPTY;
            foreach (genrap.odl.intf.types.erschema.FunctionDefs.Entry createTmp__8 in e.getAll())
            {
                if (createTmp__8 != null)
                {
                    r = r.put(createTmp__8.key, MapperErschemaToFFHelper.map(createTmp__8.value));
                }

            }

            return r;
        }

        /// <summary>
        /// Both the entity reference and the attribute reference are mapped one to one.
        /// </summary>
        public static genrap.fileformat.types.erschema.EntityAttrRef map(genrap.odl.intf.types.erschema.EntityAttrRef @ref)
        {
            // Both parts resolve to the EntityRef and AttrRef overloads in this class, not to the
            // helper. So the entity is written by name and the attribute by key.
            return genrap.fileformat.types.erschema.EntityAttrRef.create(map(@ref.getEntity()), map(@ref.getAttr()));
        }

        /// <summary>
        /// A null parameter list is passed through as null, which differs from an empty list.
        /// </summary>
        public static genrap.fileformat.types.erschema.FunctionParams tryMap(genrap.odl.intf.types.erschema.FunctionParams paramsOrNull)
        {
            genrap.fileformat.types.erschema.FunctionParams x;
            if (paramsOrNull == null)
            {
                x = null;
            }
            else
            {
                x = MapperErschemaToFFHelper.map(paramsOrNull);
            }

            return x;
        }

        /// <summary>
        /// All members are static, and this empty constructor adds no state to an instance.
        /// </summary>
        public MapperErschemaToFF()
        {
        }
    }
}
