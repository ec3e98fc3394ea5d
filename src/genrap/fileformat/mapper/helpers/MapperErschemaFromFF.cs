/*
 * Converts a file-format ER schema tree into the matching odl interface types by walking it
 * recursively through overloaded map and tryMap methods, one per source type. The public entry
 * point tryMap(FF.ODDLSchema, EntWithFilterDict) maps the mapping section first, then the ER
 * section, and hands the finished schema to DummyAttrsCreator. Keyed and list collections are
 * rebuilt by starting from the target type's EMPTY value and reassigning the result of each put or
 * add, skipping null entries. Unknown variants turn into null or a default, while variants that
 * fit no known case throw through Err.errM. The filter dictionary is passed only down the SQL
 * branch, where entities marked as externally filtered look up their filter by entity key.
 */
using ocean.common;
using genrap.fileformat.types.filterent;
using FF = genrap.fileformat.types.erschema;
using FFExpr = genrap.fileformat.types.expr;
using FFTypes = genrap.fileformat.types.datatypes;
using Odl = genrap.odl.intf.types.erschema;
using OdlExpr = genrap.odl.intf.types.expr;
namespace genrap.fileformat.mapper.helpers {
    ///<summary>
    ///Helps with mapping types from the fileformat assembly to
    ///odl.intf.types assembly
    ///</summary>
    public class MapperErschemaFromFF {
        /// <summary>
        /// A null input gives null, and so does a schema whose mapping is an unknown variant; only
        /// a fully mapped schema is passed to DummyAttrsCreator.createDummyAttrs.
        /// </summary>
        public static Odl.ODDLSchema tryMap(FF.ODDLSchema  pOrNull, EntWithFilterDict entFilters) {
            var mapped = pOrNull != null ? tryMapODDLSchema(pOrNull, entFilters) : null;
            return mapped != null ?
                DummyAttrsCreator.createDummyAttrs(mapped) : null;
        }

        /// <summary>
        /// The mapping is resolved before the ER part so that an unknown mapping variant returns
        /// null without mapping entities, relationships or functions.
        /// </summary>
        private static Odl.ODDLSchema tryMapODDLSchema(FF.ODDLSchema  e, EntWithFilterDict entFilters) {
            var tmp_0 = tryMap(e.getMapping(), entFilters);
            return tmp_0 != null ? Odl.ODDLSchema.create(map(e.getEr()), tmp_0) : null;
        }
        /// <summary>
        /// Dispatches on the mapping variant: SQL needs the filter dictionary, XML does not, and an
        /// unknown variant returns null, which makes the whole schema null. Any other case throws.
        /// </summary>
        private static Odl.Mapping tryMap(FF.Mapping  e, EntWithFilterDict entFilters) {
            if (e.isSql()) {
                return Odl.Mapping.createSql(map(e.asSql(), entFilters));
            } else if (e.isXml()) {
                return Odl.Mapping.createXml(map(e.asXml()));
            } else if (e.isUnknownVariant()) {
                return null;
            } else {
                throw Err.errM(e);
            }
        }
        private static Odl.XMLMapping map(FF.XMLMapping  e) {
            // A missing entities section is replaced with the empty file-format collection, so the
            // loop below runs zero times instead of receiving null.
            var entities = e.tryGetEntities() ?? FF.EntitiesXMLMapping.EMPTY;
            
            // The XML schema is optional and goes through MapperXmlFromFF.tryMap, while the other
            // three parts are required.
            return Odl.XMLMapping.create(
                    map(e.getEntitiesAsRels()),
                    map(e.getChangedAttributeNames()),
                    map(entities),
                    MapperXmlFromFF.tryMap(e.tryGetXmlSchema()));
        }
        private static Odl.EntitiesXMLMapping map(FF.EntitiesXMLMapping  ents) {
            // Built by reassigning the result of put, starting from the empty target collection;
            // null entries are skipped.
            var ret = Odl.EntitiesXMLMapping.EMPTY;
            
            foreach (FF.EntityXMLMapping entry in ents.getAll()) {
                if (entry != null) {
                    ret = ret.put(map(entry));
                }
            }
            return ret;
        }

        private static Odl.EntityXMLMapping map(FF.EntityXMLMapping entry) {
            // Primary-key columns use the shared PKColumns mapping, and a missing filter is
            // handled by MapperFilterEntFromFFHelper.tryMap.
            return Odl.EntityXMLMapping.create(entry.getEntityName(), map(entry.getPkCols()), MapperFilterEntFromFFHelper.tryMap(entry.tryGetFilter()));
        }
        private static Odl.EntitiesAsRels map(FF.EntitiesAsRels r) {
            var ret = Odl.EntitiesAsRels.EMPTY;
            
            // Copies elements by index, so their order is kept; each element is added without
            // conversion.
            for (int i = 0; i < r.size(); i++) {
                ret = ret.add(r.get(i));
            }
            
            return ret;
        }
        private static Odl.SQLMapping map(FF.SQLMapping  e, EntWithFilterDict entFilters) {
            // Only the entity mappings need the filter dictionary; relationship and function
            // mappings do not depend on it.
            return Odl.SQLMapping.create(
                    map(e.getEntities(), entFilters),
                    map(e.getRels()),
                    MapperErschemaFromFFHelper.map(e.getFunctions()));
        }
        private static Odl.ERSchema map(FF.ERSchema  e) {
            return Odl.ERSchema.create(
                    map(e.getEntities()),
                    map(e.getRels()),
                    map(e.getFunctions()));
        }
        /// <summary>
        /// Each relationship's SQL mapping keeps its key and has its conditions converted by the
        /// helper.
        /// </summary>
        private static Odl.RelsSQLMapping map(FF.RelsSQLMapping  e) {
            var ret = Odl.RelsSQLMapping.EMPTY;
            
            foreach (FF.RelsSQLMapping.Entry entry in e.getAll()) {
               if (entry != null) {
                    ret = ret.put(entry.key, map(entry.value));
               }
           }
           return ret;
        }
        /// <summary>
        /// Keys and values are copied unchanged; only null entries are dropped.
        /// </summary>
        private static Odl.ChangedAttributes map(FF.ChangedAttributes  e) {
            var ret = Odl.ChangedAttributes.EMPTY;
            
            foreach (FF.ChangedAttributes.Entry entry in e.getAll()) {
               if (entry != null) {
                    ret = ret.put(entry.key, entry.value);
               }
           }
           return ret;
        }
        private static Odl.ChangedEntities map(FF.ChangedEntities  e) {
            var ret = Odl.ChangedEntities.EMPTY;
            
            foreach (FF.ChangedEntities.Entry entry in e.getAll()) {
               if (entry != null) {
                    ret = ret.put(entry.key, map(entry.value));
               }
           }
           return ret;
        }
        private static Odl.EntitiesSQLMapping map(FF.EntitiesSQLMapping  e, EntWithFilterDict entFilters) {
            var ret = Odl.EntitiesSQLMapping.EMPTY;
            
            // The entry key is also passed down as the lookup key for an entity whose filter is
            // defined externally.
            foreach (FF.EntitiesSQLMapping.Entry entry in e.getAll()) {
               if (entry != null) {
                    ret = ret.put(entry.key, map(entry.value, entFilters, entry.key));
               }
           }
           return ret;
        }
        private static Odl.EntityDefs map(FF.EntityDefs  e) {
            var ret = Odl.EntityDefs.EMPTY;
            
            foreach (FF.EntityDefs.Entry entry in e.getAll()) {
               if (entry != null) {
                    ret = ret.put(entry.key, map(entry.value));
               }
           }
           return ret;
        }
        private static Odl.RelationshipDefs map(FF.RelationshipDefs  e) {
            var ret = Odl.RelationshipDefs.EMPTY;
            
            // Entries for which the helper returns null are dropped, so the result can hold fewer
            // keys than the input.
            foreach (FF.RelationshipDefs.Entry entry in e.getAll()) {
               if (entry != null) {
                   var v = MapperErschemaFromFFHelper.tryMap(entry.value);
                   if (v != null) {
                       ret = ret.put(entry.key, v);
                   }
               }
            }
           return ret;
        }
        private static Odl.FunctionDefs map(FF.FunctionDefs  e) {
            var ret = Odl.FunctionDefs.EMPTY;
            
            // As with relationships, functions the helper cannot map are left out rather than
            // added with a null value.
            foreach (FF.FunctionDefs.Entry entry in e.getAll()) {
               if (entry != null) {
                   var v = MapperErschemaFromFFHelper.tryMap(entry.value);
		   if (v != null) {
                       ret = ret.put(entry.key, v);
                   }
               }
           }
           return ret;
        }
        private static Odl.RecAttrType map(FF.RecAttrType  e) {
            var ret = Odl.RecAttrType.EMPTY;
            
            foreach (FF.RecAttrType.Entry entry in e.getAll()) {
               if (entry != null) {
                    ret = ret.put(entry.key, map(entry.value));
               }
           }
           return ret;
        }
        /// <summary>
        /// Each attribute keeps its key and gets its column, SQL type and optional ordinal position
        /// copied.
        /// </summary>
        private static Odl.AttrsSQLMapping map(FF.AttrsSQLMapping  e) {
            var ret = Odl.AttrsSQLMapping.EMPTY;
            
            foreach (FF.AttrsSQLMapping.Entry entry in e.getAll()) {
               if (entry != null) {
                    ret = ret.put(entry.key, map(entry.value));
               }
           }
           return ret;
        }
        private static Odl.RelSQLMapping map(FF.RelSQLMapping  e) {
            return Odl.RelSQLMapping.create(MapperErschemaFromFFHelper.map(e.getConds()));
        }
        private static Odl.AttrSQLMapping map(FF.AttrSQLMapping  e) {
            return Odl.AttrSQLMapping.create(e.getSqlColumn(), e.getSqlType(), e.tryGetOrdinalPos());
        }
        /// <summary>
        /// Chooses the table definition by precedence: explicit SQL query, then external filter,
        /// then inline filter, then union, then plain table name. For example, an entity with both
        /// a query and an inline filter is mapped as a query, and the filter is not used.
        /// Attributes, primary-key columns, user-defined columns and driver are mapped in the same
        /// way in every branch.
        /// </summary>
        private static Odl.EntitySQLMapping map(FF.EntitySQLMapping  e, EntWithFilterDict entFilters, string key) {
            // The comparison with this constant is true only when hasExtFilter is true.
            bool dummy = true;
            string sqlTable = e.getSqlTable();
            string sqlTableQueryOrNull = e.tryGetSqlTableQuery();
            BaseEntFilter tableFilterOrNull = e.tryGetFilter();
            FF.UnionEnt unionOrNull = e.tryGetUnion();
            bool hasExtFilter = e.getHasExtFilter();
            if (sqlTableQueryOrNull != null) {
                return Odl.EntitySQLMapping.create(
                    Odl.SQLTableDef.createSqlQuery(sqlTableQueryOrNull),
                    map(e.getAttrs()),
                    map(e.getPkCols()),
                    e.getUserDefCols(),
                map(e.getDriver()));
            } else
            if (hasExtFilter == dummy) {
                // The filter is looked up by the entity's key in the SQL entities map, not by its
                // table name. If an entity flagged as Orders has no entry, mapping fails with
                // "Missing filter for table: Orders".
                var entWithFilter = entFilters.tryGet(key);
                if (entWithFilter == null) {
                    throw Err.err("Missing filter for table: " + key);
                }
                return Odl.EntitySQLMapping.create(
                    Odl.SQLTableDef.createEntWithFilter(MapperFilterEntFromFFHelper.map(entWithFilter)),
                    map(e.getAttrs()),
                    map(e.getPkCols()),
                    e.getUserDefCols(),
                    map(e.getDriver()));
            } else
            if (tableFilterOrNull != null) {
                // An inline filter is bound to this entity's own SQL table name to form the
                // filtered entity.
                var entWithFilter = EntWithFilter.create(sqlTable, tableFilterOrNull);
                return Odl.EntitySQLMapping.create(
                    Odl.SQLTableDef.createEntWithFilter(MapperFilterEntFromFFHelper.map(entWithFilter)),
                    map(e.getAttrs()),
                    map(e.getPkCols()),
                    e.getUserDefCols(),
                    map(e.getDriver()));
            } else if (unionOrNull != null) {
                return Odl.EntitySQLMapping.create(
                    Odl.SQLTableDef.createUnionEnt(MapperUnionEntFromFF.map(unionOrNull)),
                    map(e.getAttrs()),
                    map(e.getPkCols()),
                    e.getUserDefCols(),
                    map(e.getDriver()));
            } else {
                // Reached only when the entity has no query, no external filter flag, no inline
                // filter and no union.
                return Odl.EntitySQLMapping.create(
                    Odl.SQLTableDef.createSqlTableName(sqlTable),
                    map(e.getAttrs()),
                    map(e.getPkCols()),
                    e.getUserDefCols(),
                    map(e.getDriver()));
            }
        }

        /// <summary>
        /// An unknown driver variant falls back to the default driver instead of producing null, so
        /// an entity mapping is not dropped because of its driver. Any other case throws.
        /// </summary>
        public static Odl.SQLTableDriver map(FF.SQLTableDriver driver) {
            if (driver.isDefault()) {
                return Odl.SQLTableDriver.createDefault();
            } else if (driver.isNamed()) {
                return Odl.SQLTableDriver.createNamed(driver.asNamed());
            } else if (driver.isUnknownVariant()) {
                return Odl.SQLTableDriver.createDefault();
            } else {
                throw Err.errM(driver);
            }
        }
        
        private static Odl.Entity map(FF.Entity  e) {
            // Combines the mapped record attribute type with the return-entity flag copied as is.
            return Odl.Entity.create(map(e.getAttr()), e.getIsReturnEntity());
        }
        public static Odl.SPResultDef map(FF.SPResultDef  s) {
            return Odl.SPResultDef.create(map(s.getCols()));
        }

        /// <summary>
        /// Keeps column order, which matters where columns are compared by position; each column is
        /// converted individually.
        /// </summary>
        public static Odl.PKColumns map(FF.PKColumns r) {
            var ret = Odl.PKColumns.EMPTY;
            
            for (int i = 0; i < r.size(); i++) {
                ret = ret.add(map(r.get(i)));
            }
            
            return ret;
        }
        private static Odl.PKColumn map(FF.PKColumn  s) {
            // The SQL column name becomes the key of the attribute reference, and the ER type is
            // converted by MapperOdlFromFF.
            return Odl.PKColumn.create(OdlExpr.AttrRef.create(s.getSqlColumn()),
                    MapperOdlFromFF.map(s.getErType()), s.getSqlType());
        }
        private static Odl.SPResultColArray map(FF.SPResultColArray r) {
            var ret = Odl.SPResultColArray.EMPTY;
            
          for (int i = 0; i < r.size(); i++) {
              ret = ret.add(map(r.get(i)));
          }
          
          return ret;
        }
        private static Odl.SPResultCol map(FF.SPResultCol  s) {
            // The SQL type is taken from the column when given, otherwise derived from its data
            // type.
            return Odl.SPResultCol.create(s.getName(), map(s.getType()),
                    getSQLType(s.tryGetSqlType(), s.getType().getType()),
                    s.getIsKeyCol());
        }
        /// <summary>
        /// An explicit SQL type always wins, including an empty one, since only null triggers the
        /// derived type.
        /// </summary>
        private static string getSQLType(string typeOrNull, FFTypes.DataType type) {
            return typeOrNull != null ?
                typeOrNull : convertToSqlType(type);
        }
        /// <summary>
        /// Scalar and list variants of a type give the same SQL type; for example Boolean and
        /// BooleanList both give "int", Integer and Decimal both give "numeric". Errors and unknown
        /// variants give "varchar", and any other case throws.
        /// </summary>
        private static string convertToSqlType(FFTypes.DataType  type) {
            if (type.isInteger() || type.isIntegerList()) {
                return "numeric";
            } else if (type.isBoolean() || type.isBooleanList()) {
                return "int";
            } else if (type.isDecimal() || type.isDecimalList()) {
                return "numeric";
            } else if (type.isString() || type.isStringList()) {
                return "varchar";
            } else if (type.isDatetime() || type.isDatetimeList()) {
                return "datetime";
            } else if (type.isError() || type.isErrorList()) {
                return "varchar";
            } else if (type.isUnknownVariant()) {
                return "varchar";
            } else {
                throw Err.errM(type);
            }
        }
        private static Odl.FieldAttrType map(FF.FieldAttrType  f) {
            // Keeps the optional flag beside the converted data type.
            return Odl.FieldAttrType.create(MapperOdlFromFF.map(f.getType()), f.getOptional());
        }

        public static OdlExpr.EntityRef map(FFExpr.EntityRef e) {
            return OdlExpr.EntityRef.create(e.getEntityName());
        }
        public static OdlExpr.RelRef map(FFExpr.RelRef r) {
            return OdlExpr.RelRef.create(r.getRelName());
        }
        public static OdlExpr.AttrRef map(FFExpr.AttrRef  a) {
            return OdlExpr.AttrRef.create(a.getKey());
        }
        /// <summary>
        /// A null input, or a relationship the helper cannot map, gives null instead of a partial
        /// user-defined relation; equality conditions are converted only when the relation exists.
        /// </summary>
        public static OdlExpr.UserDefRel tryMap(FFExpr.UserDefRel  pOrNull) {
            if (pOrNull == null) {
                return null;
            }
            var rel = MapperErschemaFromFFHelper.tryMap(pOrNull.getRel());
            return rel != null ?
                OdlExpr.UserDefRel.create(rel, MapperErschemaFromFFHelper.map(pOrNull.getEqConds())) : null;
        }
        /// <summary>
        /// Null-guarded wrapper that delegates the actual conversion to MapperErschemaFromFFHelper.
        /// </summary>
        public static Odl.ODDLCompact tryMap(FF.ODDLCompact  pOrNull) {
          return pOrNull == null ? null : MapperErschemaFromFFHelper.map(pOrNull);
        }

        public static OdlExpr.FunctionRef map(FFExpr.FunctionRef  f) {
            return OdlExpr.FunctionRef.create(f.getFn());
        }
        public static Odl.EntityAttrRef map(FF.EntityAttrRef  @ref) {
            // Built from the separate entity and attribute reference conversions above.
            return Odl.EntityAttrRef.create(map(@ref.getEntity()), map(@ref.getAttr()));
        }
        /// <summary>
        /// Null-guarded wrapper; the helper's own tryMap can still return null for parameters it
        /// cannot map.
        /// </summary>
        public static Odl.FunctionParams tryMap(FF.FunctionParams  paramsOrNull) {
            return paramsOrNull == null ? null : MapperErschemaFromFFHelper.tryMap(paramsOrNull);
        }
    }
}
