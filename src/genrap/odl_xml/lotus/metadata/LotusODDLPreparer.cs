/*
 * Turns Lotus view metadata, fetched through a driver, into an ODDL schema whose entities are
 * backed by SQL table mappings. retrieveODDL fetches the views. buildEntities makes one entity and
 * one table mapping for each usable view, and buildODDLSchema wraps both into a schema with no
 * relationships or functions. Each entity gets its columns as optional attributes plus a required
 * string key attribute NoteUNID, so a view that already has a column of that name is skipped with
 * a warning. Column SQL type names are matched to ODL data types without regard to case, and
 * unknown names fall back to string.
 */
using System;
using java.lang;

namespace genrap.odl_xml.lotus.metadata
{
    public partial class LotusODDLPreparer
    {
        public static genrap.odl.intf.types.erschema.ODDLSchemaResult retrieveODDL(genrap.odl_xml.lotus.intf.LotusDriverIntf driver)
        {
            // A null result means the metadata could not be read, and it is reported as an error
            // result rather than as an empty schema.
            genrap.odl_xml.lotus.types.LotusTables tables = genrap.odl_xml.lotus.metadata.LotusMetadataRetriever.tryRetrieveEntities(driver);
            if (tables == null)
            {
                return genrap.odl.intf.types.erschema.ODDLSchemaResult.createError();
            }
            genrap.odl_xml.lotus.types.LotusODDLSchema lotusSchema = buildEntities(tables);
            genrap.odl.intf.types.erschema.ODDLSchema schema = buildODDLSchema(lotusSchema);
            return genrap.odl.intf.types.erschema.ODDLSchemaResult.createSchema(schema);
        }

        private static genrap.odl_xml.lotus.types.LotusODDLSchema buildEntities(genrap.odl_xml.lotus.types.LotusTables tables)
        {
            genrap.odl.intf.types.datatypes.DataType stringType = genrap.odl.intf.types.datatypes.DataType.createString();
            // Every entity shares this one key description: attribute NoteUNID of string type with
            // SQL type VARCHAR. pkCol wraps it as the single-column key list handed to each table
            // mapping.
            genrap.odl.intf.types.erschema.PKColumn pk = genrap.odl.intf.types.erschema.PKColumn.create(genrap.odl.intf.types.expr.AttrRef.create("NoteUNID"), stringType, "VARCHAR");
            genrap.odl.intf.types.erschema.PKColumns pkCol = genrap.odl.intf.types.erschema.PKColumns.EMPTY.add(pk);
            genrap.odl_xml.lotus.types.LotusTable[] views = tables.getAll();
            genrap.odl.intf.types.erschema.EntityDefs entitiesMap = genrap.odl.intf.types.erschema.EntityDefs.EMPTY;
            genrap.odl.intf.types.erschema.EntitiesSQLMapping tableMap = genrap.odl.intf.types.erschema.EntitiesSQLMapping.EMPTY;
            for (int i = 0; i < views.Length; i++)
            {
                genrap.odl_xml.lotus.types.LotusTable view = views[i];
                ocean.common.Err.errN(view);
                string name = view.getName();
                // The entity key comes from the sanitised name, while the SQL table mapping below
                // keeps the raw view name as the table name.
                string entityRefName = createEntityRef(name);
                genrap.odl.intf.types.erschema.Entity ent = tryCreateEntCols(view.getColumns());
                // A null entity means some column is named NoteUNID. No entity or mapping is added
                // for that view, since the key attribute would clash with that column.
                if (ent != null)
                {
                    genrap.odl.intf.types.erschema.AttrsSQLMapping attrMap = createAttrsMap(view.getColumns(), pk);
                    tableMap = tableMap.put(entityRefName, genrap.odl.intf.types.erschema.EntitySQLMapping.create(genrap.odl.intf.types.erschema.SQLTableDef.createSqlTableName(name), attrMap, pkCol, false, genrap.odl.intf.types.erschema.SQLTableDriver.createDefault()));
                    // The key attribute is added after the column attributes and is marked
                    // required (false), while columns were made optional (true). This makes it the
                    // only required attribute of the entity.
                    ent = ent.setAttr(ent.getAttr().put(pk.getAttrRef().getKey(), genrap.odl.intf.types.erschema.FieldAttrType.create(pk.getErType(), false)));
                    entitiesMap = entitiesMap.put(entityRefName, ent);
                }
                else warn("View " + name + " cannot be used because it has fields with restricted names");
            }
            return genrap.odl_xml.lotus.types.LotusODDLSchema.create(entitiesMap, tableMap);
        }

        private static void warn(string msg)
        {
            genrap.log.fact.GenrapLogFact.getInstance().log(genrap.log.types.WarningMsgType.createOdl(), msg);
        }

        /// <summary>
        /// Keeps letters, and digits at any position but the first, and replaces every other
        /// character with an underscore, so the result has the same length as the view name.
        /// Example: "9 Sales-2" becomes "__Sales_2". Different names such as "a-b" and "a b" both
        /// give the key "a_b".
        /// </summary>
        private static string createEntityRef(string viewName)
        {
            StringBuffer entityName = new StringBuffer();
            for (int i = 0; i < viewName.Length; i++)
            {
                char c = viewName[i];
                if (Character.isLetter(c) || i > 0 && Character.isDigit(c))
                {
                    entityName.append(c);
                }
                else entityName.append('_');
            }
            return entityName.ToString();
        }

        private static genrap.odl.intf.types.erschema.AttrsSQLMapping createAttrsMap(genrap.odl_xml.lotus.types.LotusCols columns, genrap.odl.intf.types.erschema.PKColumn pk)
        {
            bool checkAsserts = true;
            genrap.odl.intf.types.erschema.AttrsSQLMapping attrMap = genrap.odl.intf.types.erschema.AttrsSQLMapping.EMPTY;
            for (int i = 0; i < columns.size(); i++)
            {
                genrap.odl_xml.lotus.types.LotusCol col = columns.get(i);
                string name = col.getName();
                // With checkAsserts true, this expects no column named NoteUNID. That holds
                // because buildEntities calls this only after tryCreateEntCols found no such
                // column.
                ocean.common.Err.ensure(isNameReserved(name) == !checkAsserts);
                // Precision text that is missing or not a whole number gives a null precision in
                // the SQL mapping.
                java.lang.Integer precision = tryGetInt(col.tryGetPrecision());
                attrMap = attrMap.put(name, genrap.odl.intf.types.erschema.AttrSQLMapping.create(name, col.getDatatype(), precision));
            }
            // The key column is mapped with its VARCHAR type and no precision, next to the view's
            // own columns.
            attrMap = attrMap.put(pk.getAttrRef().getKey(), genrap.odl.intf.types.erschema.AttrSQLMapping.create(pk.getAttrRef().getKey(), pk.getSqlType(), (java.lang.Integer)null));
            return attrMap;
        }

        /// <summary>
        /// The precision text as a number, or null when there is none or it is not a whole number.
        /// </summary>
        private static java.lang.Integer tryGetInt(string valueOrNull)
        {
            // Surrounding whitespace is trimmed and parsing ignores the current culture, so " 12 "
            // gives 12 while "12.5" or "abc" give null.
            int value;
            if (valueOrNull == null || !int.TryParse(valueOrNull.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                return null;
            }
            return new java.lang.Integer(value);
        }

        private static genrap.odl.intf.types.erschema.Entity tryCreateEntCols(genrap.odl_xml.lotus.types.LotusCols columns)
        {
            genrap.odl.intf.types.erschema.RecAttrType attrMap = genrap.odl.intf.types.erschema.RecAttrType.EMPTY;
            for (int i = 0; i < columns.size(); i++)
            {
                genrap.odl_xml.lotus.types.LotusCol col = columns.get(i);
                string name = col.getName();
                // The first reserved name rejects the whole view rather than just dropping that
                // column.
                if (isNameReserved(name))
                {
	                return null;
                }
                attrMap = attrMap.put(name, createColType(col.getDatatype(), col.tryGetPrecision()));
            }
            return genrap.odl.intf.types.erschema.Entity.create(attrMap, false);
        }

	    private static bool isNameReserved(string attrName)
        {
            return attrName.Equals("NoteUNID");
        }

        private static genrap.odl.intf.types.erschema.FieldAttrType createColType(string sqlType, string precisionOrNull)
        {
            return genrap.odl.intf.types.erschema.FieldAttrType.create(asODLType(sqlType, precisionOrNull), true);
        }

	    private static genrap.odl.intf.types.datatypes.DataType asODLType(string sqlType, string precisionOrNull)
        {
            genrap.odl.intf.types.datatypes.DataType odlType;
            // NUMERIC and DECIMAL depend on precision. Without precision text they become integer,
            // and with any precision text, parseable or not, they become decimal. Example: DECIMAL
            // with precision "10" is decimal, and NUMERIC with no precision is integer.
            if (find(sqlType, new string[]{"NUMERIC", "DECIMAL"}))
            {
                if (precisionOrNull == null)
                    odlType = genrap.odl.intf.types.datatypes.DataType.createInteger();
                else odlType = genrap.odl.intf.types.datatypes.DataType.createDecimal(); 
            }
            else if (find(sqlType, new string[]{"SMALLINT", "TINYINT", "INTEGER", "BIGINT"}))odlType = genrap.odl.intf.types.datatypes.DataType.createInteger();
            else if(find(sqlType, new string[]{"DOUBLE", "FLOAT", "REAL"}))odlType = genrap.odl.intf.types.datatypes.DataType.createDecimal();
            else if(find(sqlType, new string[]{"DATE", "TIME", "TIMESTAMP"}))odlType = genrap.odl.intf.types.datatypes.DataType.createDatetime();
            else if(find(sqlType, new string[]{"VARCHAR", "CHAR", "LONGVARCHAR"}))odlType = genrap.odl.intf.types.datatypes.DataType.createString();
            else
            {
                // Unknown type names still produce a usable attribute: a warning is logged and the
                // column is treated as a string, so the view is kept.
                warn("unrecognized Lotus datatype "+sqlType);
                odlType = genrap.odl.intf.types.datatypes.DataType.createString();
            }
            return odlType;
        }

        private static bool find(string str, string[] arr)
        {
            for (int i = 0; i < arr.Length; i++)
            {
                string el = arr[i];
                ocean.common.Err.errN(el);
                // Both sides are upper-cased before comparing, so "varchar" matches "VARCHAR".
                if (str.ToUpper().Equals(el.ToUpper()))return true;
            }
            return false;
        }

        private static genrap.odl.intf.types.erschema.ODDLSchema buildODDLSchema(genrap.odl_xml.lotus.types.LotusODDLSchema lotusSchema)
        {
            // Lotus views yield no relationships or functions, so both are empty and the SQL
            // mapping carries only the entity table mappings.
            genrap.odl.intf.types.erschema.ERSchema erSchema = genrap.odl.intf.types.erschema.ERSchema.create(lotusSchema.getEntities(), genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY, genrap.odl.intf.types.erschema.FunctionDefs.EMPTY);
            genrap.odl.intf.types.erschema.Mapping mapping = genrap.odl.intf.types.erschema.Mapping.mkSql(lotusSchema.getMapping(), genrap.odl.intf.types.erschema.RelsSQLMapping.EMPTY, genrap.odl.intf.types.erschema.FunctionMapping.EMPTY);
            return genrap.odl.intf.types.erschema.ODDLSchema.create(erSchema, mapping);
        }
    }
}
