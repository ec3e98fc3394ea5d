/*
 * Fetches entity rows from a Lotus driver and keeps the last multi-entity result as a cache. Each
 * entity becomes a view name plus a column list, and every fetch first looks for a cached table of
 * the same view whose columns cover the request. A cached table that is complete, or that holds
 * enough rows, is reused after trimming; otherwise the driver is queried for limit plus one rows
 * so the code can tell whether more data exists. Only fetchData replaces the cache, and cleanCache
 * empties it; tryFetchEntity reads the cache but never writes it.
 */
using System;
using ocean.common;

namespace genrap.odl_xml.lotus.impl {

  public class TableDataExtractor
  {
    /// <summary>
    /// Holds the result of the most recent fetchData call, and starts out empty.
    /// </summary>
    private odl_xml.lotus.types.TablesData cache;
    private readonly odl_xml.lotus.intf.LotusDriverIntf driver;

    public static odl_xml.lotus.impl.TableDataExtractor createNew(odl_xml.lotus.intf.LotusDriverIntf driver)
    {
      return new odl_xml.lotus.impl.TableDataExtractor(driver);
    }

    private TableDataExtractor(odl_xml.lotus.intf.LotusDriverIntf driver)
    {
      this.driver = driver;
      this.cache = odl_xml.lotus.types.TablesData.EMPTY;
    }

    //--------------------
    public odl_xml.lotus.types.TablesData tryFetchEntity(String entRef, odl.intf.types.erschema.ODDLSchema oddl)
    {
      odl.intf.types.erschema.EntitiesSQLMapping ents = asSql(oddl.getMapping()).getEntities();

      // The empty column list with the flag set to true asks for every column plus the note id.
      // Because the list is empty, any cached table of the same view passes the subset test.
      odl_xml.lotus.intf.types.EntityCols meta = odl_xml.lotus.intf.types.EntityCols.create(getViewName(ents, entRef), odl_xml.lotus.intf.types.LotusColNames.EMPTY, true);

      // this includes the NoteUNID among cols
      odl_xml.lotus.types.TableData entData = tryFetchData(meta, cache, null, driver);

      odl_xml.lotus.types.TablesData result;
      if (entData == null) {
        result = null;
      } else {
        result = odl_xml.lotus.types.TablesData.EMPTY.add(entData);
      }

      return result;
    }

    //--------------------
    public odl_xml.lotus.types.TablesData fetchData(odl.intf.types.erschema.ODDLSchema oddl, odl.intf.types.query.RSQuery query, odl.intf.types.query.DataLimit limit)
    {
      odl_xml.lotus.intf.types.EntitiesCols meta = convert(oddl.getEr().getEntities(), oddl.getMapping());

      odl_xml.lotus.types.TablesData result = fetchData(meta, cache, limit, driver);
      // The whole cache is replaced, not merged, so tables cached earlier for other entities are
      // dropped.
      this.cache = result;
      return result;
    }

    //------------------------------------
    private static odl_xml.lotus.intf.types.EntitiesCols convert(odl.intf.types.erschema.EntityDefs entities, odl.intf.types.erschema.Mapping mapping)
    {
      odl.intf.types.erschema.EntitiesSQLMapping ents = asSql(mapping).getEntities();

      odl_xml.lotus.intf.types.EntitiesCols meta = odl_xml.lotus.intf.types.EntitiesCols.EMPTY;
      // Every entity in the ER model is requested, not only those used by a query.
      foreach (odl.intf.types.erschema.EntityDefs.Entry entityEntry in entities.getAll()) {
        Err.errN(entityEntry);

        String entRef = entityEntry.key;
        String viewName = getViewName(ents, entRef);

        // plus NoteUNID
        odl_xml.lotus.intf.types.EntityCols entMeta = convert(entityEntry.value.getAttr(), viewName);
        meta = meta.add(entMeta);
      }

      return meta;
    }

    /// <summary>
    /// Throws when the entity ref has no SQL mapping or is backed by a raw SQL query; otherwise it
    /// returns the table, filtered-entity or union-entity name.
    /// </summary>
    private static String getViewName(odl.intf.types.erschema.EntitiesSQLMapping entsMap, String entref)
    {
      odl.intf.types.erschema.EntitySQLMapping ent = entsMap.tryGet(entref);
      Err.errN(ent);

      odl.intf.types.erschema.SQLTableDef sqlTable = ent.getSqlTable();
      String result;
      if (sqlTable.isSqlTableName()) {
        result = sqlTable.asSqlTableName();
      }
      else if (sqlTable.isEntWithFilter()) {
        result = sqlTable.asEntWithFilter().getName();
      }
      else if (sqlTable.isSqlQuery()) {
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

    private static odl_xml.lotus.intf.types.EntityCols convert(odl.intf.types.erschema.RecAttrType attrs, String viewName)
    {
      // ommit NoteUNID
      odl_xml.lotus.intf.types.LotusColNames cols = odl_xml.lotus.intf.types.LotusColNames.EMPTY;
      bool unidFound = false;
      foreach (odl.intf.types.erschema.RecAttrType.Entry attrEntry in attrs.getAll()) {
        Err.errN(attrEntry);

        String attrName = attrEntry.key;
        // NoteUNID is not a real view column, so it is taken out of the list and signalled by the
        // flag. For example, attrs {A, NoteUNID, B} become cols [A, B] with the flag true.
        if (attrName == "NoteUNID") {
          unidFound = true;
        }
        else {
          cols = cols.add(attrName);
        }
      }

      return odl_xml.lotus.intf.types.EntityCols.create(viewName, cols, unidFound);
    }

    //------------------------------------
    private static odl.intf.types.erschema.SQLMapping asSql(odl.intf.types.erschema.Mapping mapping)
    {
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
    private static odl_xml.lotus.types.TablesData fetchData(odl_xml.lotus.intf.types.EntitiesCols entities, odl_xml.lotus.types.TablesData cache, odl.intf.types.query.DataLimit limit, odl_xml.lotus.intf.LotusDriverIntf driver)
    {
      odl_xml.lotus.types.TablesData result = odl_xml.lotus.types.TablesData.EMPTY;

      java.lang.Integer limitOrNull = tryGetRowLimit(limit);

      // Entities for which the driver returns no rows object are left out, so the result may hold
      // fewer tables than requested.
      for (int i = 0; i < entities.size(); i++) {
        odl_xml.lotus.intf.types.EntityCols meta = entities.get(i);
        odl_xml.lotus.types.TableData result2 = tryFetchData(meta, cache, limitOrNull, driver);
        if (result2 != null) result = result.add(result2);
      }
      return result;
    }

    /// <summary>
    /// Fetch-all maps to null, meaning no cap; a row limit maps to its count. Any other limit kind
    /// throws.
    /// </summary>
    private static java.lang.Integer tryGetRowLimit(odl.intf.types.query.DataLimit limit)
    {
      java.lang.Integer result;
      if (limit.isFetchAll()) {
        result = null;
      }
      else if (limit.isRowLimit()) {
        result = new java.lang.Integer(limit.asRowLimit());
      }
      else {
        throw Err.errM(limit);
      }
      return result;
    }

    //--------------------
    private static odl_xml.lotus.types.TableData tryFetchData(odl_xml.lotus.intf.types.EntityCols meta, odl_xml.lotus.types.TablesData cache, java.lang.Integer limitOrNull, odl_xml.lotus.intf.LotusDriverIntf driver)
    {
      odl_xml.lotus.types.TableData fromCache = tryFindCached(meta, cache, limitOrNull);
      odl_xml.lotus.types.TableData result;
      if (fromCache == null) {
        result = tryFetchData(meta, limitOrNull, driver);
      }
      else {
        result = fromCache;
      }
      return result;
    }

    //--------------------
    private static odl_xml.lotus.types.TableData tryFindCached(odl_xml.lotus.intf.types.EntityCols meta, odl_xml.lotus.types.TablesData cache, java.lang.Integer limitOrNull)
    {
      for (int i = 0; i < cache.size(); i++) {
        odl_xml.lotus.types.TableData tableData = cache.get(i);

        odl_xml.lotus.intf.types.EntityCols cachedMeta = tableData.getMetadata();
        // Only the first cached table that covers the request is considered. If limitExceeded
        // rejects it, null is returned and the caller queries the driver, even if a later cached
        // entry would also match.
        if (isColsSubset(cachedMeta, meta)) return limitExceeded(tableData, limitOrNull) ? trimToLimit(tableData, limitOrNull) : null;
      }
      return null;
    }

    /// <summary>
    /// Matches on the same view name and on every requested column appearing in the cached column
    /// list. Column order does not matter, and extra cached columns are allowed.
    /// </summary>
    private static bool isColsSubset(odl_xml.lotus.intf.types.EntityCols cachedMeta, odl_xml.lotus.intf.types.EntityCols meta)
    {
      bool result;
      if (!cachedMeta.getViewName().Equals(meta.getViewName())) {
        result = false;
      }
      else {
        odl_xml.lotus.intf.types.LotusColNames cachedCols = cachedMeta.getAttrs();

        odl_xml.lotus.intf.types.LotusColNames cols = meta.getAttrs();
        for (int colInd = 0; colInd < cols.size(); colInd++) {
          if (!includes(cols.get(colInd), cachedCols)) return false;
        }
        result = true;
      }
      return result;
    }

    private static bool includes(String attrName, odl_xml.lotus.intf.types.LotusColNames attrs)
    {
      for (int i = 0; i < attrs.size(); i++) {
        if (attrs.get(i).Equals(attrName)) return true;
      }
      return false;
    }

    private static odl_xml.lotus.types.TableData trimToLimit(odl_xml.lotus.types.TableData data, java.lang.Integer limitOrNull)
    {
      int limit;
      odl.intf.types.datatypes.ArrData tableData;
      int numToDrop;
      odl_xml.lotus.types.TableData result;
      // With no limit the data is returned untouched. With a limit, rows are removed from the end
      // until limit rows remain. For example, 50 cached rows with limit 20 drops 30 rows and sets
      // the more-data flag. 10 rows with limit 20 gives numToDrop = -10, so nothing is removed and
      // the flag is kept.
      if (limitOrNull == null) {
        result = data;
      } else {
        limit = limitOrNull.intValue();

        tableData = data.getTableData();

        numToDrop = tableData.size() - limit;
        for (int i = 0; i < numToDrop; i++) tableData = tableData.remove(tableData.size() - 1);

        data = data.setMoreData(data.getMoreData() || numToDrop > 0);
        data = data.setTableData(tableData);
        result = data;
      }
      return result;
    }

    /// <summary>
    /// Decides whether cached data can serve the request. Complete data (no more-data flag) can
    /// always serve it. Truncated data cannot serve an unlimited request, and otherwise it can
    /// serve any limit up to its row count. For example, 50 truncated rows serve limit 20 but not
    /// limit 100.
    /// </summary>
    private static bool limitExceeded(odl_xml.lotus.types.TableData data, java.lang.Integer limitOrNull)
    {
      int limit;
      bool result;
      if (!data.getMoreData()) {
        result = true;
      } else if (limitOrNull == null) {
        result = false;
      } else {
        limit = limitOrNull.intValue();
        result = (data.getTableData().size() >= limit);
      }
      return result;
    }

    //--------------------
    private static odl_xml.lotus.types.TableData tryFetchData(odl_xml.lotus.intf.types.EntityCols meta, java.lang.Integer limitOrNull, odl_xml.lotus.intf.LotusDriverIntf driver)
    {
      java.lang.Integer queryLimit;
      // One extra row is requested as a look-ahead. For example, limit 20 queries 21 rows; if 21
      // come back, the last is dropped and the more-data flag is set.
      if (limitOrNull == null) {
        queryLimit = null;
      } else {
        queryLimit = new java.lang.Integer(limitOrNull.intValue() + 1);
      }

      odl_xml.lotus.intf.types.LotusRowset rowset = driver.tryExecuteQuery(LotusSqlGen.createSqlQuery(meta, queryLimit));
      odl_xml.lotus.types.TableData result;
      // A null rowset from the driver means no data for this entity, and it is passed up as null.
      if (rowset == null) {
        result = null;
      } else {
        odl.intf.types.datatypes.ArrData data = LotusSqlGen.toArrData(rowset);

        bool moreData = isMoreData(data.size(), limitOrNull);
        if (moreData) {
          data = data.remove(data.size() - 1);
        }
        result = odl_xml.lotus.types.TableData.create(meta, data, moreData);
      }
      return result;
    }

    /// <summary>
    /// Without a limit everything was fetched, so there is never more data. With a limit, more data
    /// exists only when the look-ahead row arrived (size greater than limit).
    /// </summary>
    private static bool isMoreData(int size, java.lang.Integer limitOrNull)
    {
      int limit;
      bool result;
      if (limitOrNull == null) {
        result = false;
      }
      else {
        limit = limitOrNull.intValue();

        result = (limit < size);
      }
      return result;
    }

    //--------------------
    public void cleanCache()
    {
      this.cache = odl_xml.lotus.types.TablesData.EMPTY;
    }
  };
}
