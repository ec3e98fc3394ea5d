/*
 * Builds an XmlQueryComputer over Lotus data. Rows are fetched through a TableDataExtractor, and
 * each fetched table is re-keyed from its Lotus view name to the schema's entity reference, giving
 * one tree whose fields are row arrays. The schema's mapping is handed over in XML form, converted
 * from the SQL form when needed. Both the name lookup and the view-name resolution require an SQL
 * mapping and reject entities defined by a raw SQL query.
 */
using System;
using ocean.common;

namespace genrap.odl_xml.lotus.impl {

  public class QueryComputerHelper
  {
    /// <summary>
    /// Single-entity path: fetches every column of one entity, possibly served from the extractor's
    /// cache. It returns null when the driver gives no rows object, and otherwise builds the
    /// computer with the schema's own mapping converted to XML.
    /// </summary>
    public static genrap.odl_xml.engine.XmlQueryComputer tryCreateComputer(String @ref, genrap.odl.intf.types.erschema.ODDLSchema oddl, TableDataExtractor dataExtractor)
    {
      odl_xml.lotus.types.TablesData tables = dataExtractor.tryFetchEntity(@ref, oddl);
      odl_xml.engine.XmlQueryComputer result;
      if (tables == null) {
        result = null;
      }
      else {
        result = odl_xml.engine.XmlQueryComputer.tryCreateXmlQueryComputer(convert(tables, oddl), oddl.getEr(), convertToXml(oddl.getMapping()));
      }
      return result;
    }

    //--------------------
    public static genrap.odl_xml.engine.XmlQueryComputer tryCreateComputer(genrap.odl.intf.types.erschema.ODDLSchema oddl, genrap.odl.intf.types.erschema.Mapping xmlMapping, genrap.odl.intf.types.query.RSQuery query, genrap.odl.intf.types.query.DataLimit limit, TableDataExtractor dataExtractor)
    {
      // Multi-entity path: fetchData pulls every entity in the ER model under the given limit and
      // also replaces the extractor's cache. The caller supplies the XML mapping, so no conversion
      // happens here.
      odl_xml.lotus.types.TablesData tables = dataExtractor.fetchData(oddl, query, limit);
      return odl_xml.engine.XmlQueryComputer.tryCreateXmlQueryComputer(convert(tables, oddl), oddl.getEr(), xmlMapping);
    }

    //--------------------
    public static genrap.odl.intf.types.erschema.Mapping convertToXml(genrap.odl.intf.types.erschema.Mapping mapping)
    {
      odl.intf.types.erschema.Mapping result;
      // Only two mapping kinds are accepted. SQL is rebuilt entity by entity, XML is returned as
      // is, and anything else throws.
      if (mapping.isSql()) {
        result = convertToXml(mapping.asSql().getEntities());
      }
      else if (mapping.isXml()) {
        result = mapping;
      }
      else {
        throw Err.errM(mapping);
      }
      return result;
    }

    /// <summary>
    /// Produces one XML entity mapping per SQL entity. Each keeps the entity ref and the first
    /// primary-key column, and carries the base filter only when the table is an
    /// entity-with-filter.
    /// </summary>
    private static genrap.odl.intf.types.erschema.Mapping convertToXml(genrap.odl.intf.types.erschema.EntitiesSQLMapping entities)
    {
      odl.intf.types.erschema.EntitiesXMLMapping xmlEnts = odl.intf.types.erschema.EntitiesXMLMapping.EMPTY;
      foreach (odl.intf.types.erschema.EntitiesSQLMapping.Entry entry in entities.getAll()) {
        Err.errN(entry);

        String entRef = entry.key;

        odl.intf.types.erschema.PKColumns pkCols = entry.value.getPkCols();
        odl.intf.types.erschema.SQLTableDef sqlTable = entry.value.getSqlTable();

        odl.intf.types.erschema.BaseEntFilter filter = null;
        if (sqlTable.isEntWithFilter()) {
          filter = sqlTable.asEntWithFilter().getBaseEntFilter();
        }
        else if (sqlTable.isSqlQuery() || sqlTable.isSqlTableName() || sqlTable.isUnionEnt()) {
          filter = null;
        }
        else {
          throw Err.errM(sqlTable);
        }

        // A key count other than one is only logged; the loop still goes on and reads the first
        // key column.
        if (pkCols.size() != 1) {
          Err.info("XML Entity should have exactly one primary key column " + entry);
        }

        // create XMLEntMapping
        xmlEnts = xmlEnts.put(odl.intf.types.erschema.EntityXMLMapping.create(entRef, pkCols.get(0), filter));
      }

      // Only the XML entities are filled in; the relations and changed-entities parts are left
      // empty.
      return odl.intf.types.erschema.Mapping.mkXml(odl.intf.types.erschema.EntitiesAsRels.EMPTY, odl.intf.types.erschema.ChangedEntities.EMPTY, xmlEnts, null);
    }

    //--------------------
    private static odl.intf.types.datatypes.TreeData convert(odl_xml.lotus.types.TablesData tables, odl.intf.types.erschema.ODDLSchema oddl)
    {
      // The dictionary maps each view name back to the entity ref it came from, so fetched tables
      // can be stored under entity refs.
      odl_xml.lotus.types.LotusEntityNames names = createLotusNamesDict(oddl);

      odl.intf.types.datatypes.TreeData result = odl.intf.types.datatypes.TreeData.EMPTY;
      for (int tableInd = 0; tableInd < tables.size(); tableInd++) {
        odl_xml.lotus.types.TableData table = tables.get(tableInd);

        String viewName = table.getMetadata().getViewName();
        odl_xml.lotus.types.LotusEntityName name = names.tryGet(viewName);
        // A table whose view name matches no entity is skipped, and its rows do not appear in the
        // tree.
        if (name == null) {
          // notDef
          warn("Values for unknown entity in computed source tree data " + viewName);
          continue;
        }
        // Each entity becomes one array field holding all its fetched rows. For example, view
        // "Orders" mapped to entity "ord" yields the field ord = [row1, row2, ...].
        result = result.put(name.getEntRef(), odl.intf.types.datatypes.FieldData.createArr(table.getTableData()));
      }
      return result;
    }

    private static void warn(String msg)
    {}

    //--------------------
    private static odl_xml.lotus.types.LotusEntityNames createLotusNamesDict(odl.intf.types.erschema.ODDLSchema oddl)
    {
      odl_xml.lotus.types.LotusEntityNames result = odl_xml.lotus.types.LotusEntityNames.EMPTY;
      odl.intf.types.erschema.EntitiesSQLMapping sqlMapping = getSqlMapping(oddl).getEntities();

      foreach (odl.intf.types.erschema.EntitiesSQLMapping.Entry entityEntry in sqlMapping.getAll()) {
        Err.errN(entityEntry);

        String entRef = entityEntry.key;
        String name = asName(entityEntry.value.getSqlTable());

        result = result.put(odl_xml.lotus.types.LotusEntityName.create(name, entRef));
      }

      return result;
    }

    /// <summary>
    /// Resolves the Lotus view name with the same rules as TableDataExtractor.getViewName. The two
    /// must stay in step, or fetched tables will not find their entities.
    /// </summary>
    private static String asName(genrap.odl.intf.types.erschema.SQLTableDef sqlTable)
    {
      String result;
      if (sqlTable.isSqlTableName()) {
        result = sqlTable.asSqlTableName();
      }
      else if (sqlTable.isEntWithFilter()) {
        result = sqlTable.asEntWithFilter().getName();
      }
      else if (sqlTable.isSqlQuery()) {
        // An entity backed by a free SQL query has no single view name, so it is rejected.
        throw Err.err();
      }
      else if (sqlTable.isUnionEnt()) {
        result = sqlTable.asUnionEnt().getEntName();
      }
      else {
        throw Err.errM(sqlTable);
      }
      return result;
    }

    private static odl.intf.types.erschema.SQLMapping getSqlMapping(odl.intf.types.erschema.ODDLSchema oddl)
    {
      odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
      odl.intf.types.erschema.SQLMapping result;
      if (mapping.isSql()) {
        result = mapping.asSql();
      }
      else if (mapping.isXml()) {
        throw Err.err();
      }
      else {
        throw Err.errM(mapping);
      }
      return result;
    }

    //--------------------
    public static odl.intf.types.datatypes.LimitedTreeData wrapInLimitedTree(odl.intf.types.datatypes.TreeData data)
    {
      // Wraps the tree with empty limits, so no truncation is recorded for it.
      return odl.intf.types.datatypes.LimitedTreeData.create(data, odl.intf.types.datatypes.TreeDataLimits.EMPTY);
    }
  };
}
