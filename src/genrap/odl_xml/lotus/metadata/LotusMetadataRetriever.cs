/*
 * Reads the Lotus catalogue of views and their columns through the driver's metadata interface.
 * The view list is read first, then the column list, and the interface is disposed as soon as it
 * is no longer needed. The result has one table per view with its columns in metadata order, and
 * views that end up with no columns are removed. Null is returned if the driver gives no metadata
 * interface or either read returns null.
 */
using System;
using ocean.common;

namespace genrap.odl_xml.lotus.metadata {

  public class LotusMetadataRetriever
  {
    //--------------------
    public static odl_xml.lotus.types.LotusTables tryRetrieveEntities(odl_xml.lotus.intf.LotusDriverIntf driver)
    {
      odl_xml.lotus.intf.LotusMetadataIntf metadataIntf = driver.tryCreateMetadataRetriever();

      odl_xml.lotus.types.LotusTables result;
      if (metadataIntf == null) {
        result = null;
      }
      else {
        odl_xml.lotus.intf.types.ViewNames tables = metadataIntf.tryRetrieveTablesMeta();
        if (tables == null) {
          // The interface is disposed on this early exit too, before the column metadata would
          // have been read.
          metadataIntf.dispose();
          result = null;
        }
        else {
          odl_xml.lotus.intf.types.ColumnMetas cols = metadataIntf.tryRetrieveColsMeta();
          // Disposal happens right after the last read and before the null check, so it runs
          // whether or not columns came back.
          metadataIntf.dispose();

          if (cols == null) {
            result = null;
          }
          else {
            odl_xml.lotus.types.LotusTables defs = addTables(tables);
            defs = addCols(defs, cols);
            defs = removeEmptyTables(defs);
            result = defs;
          }
        }
      }
      return result;
    }

    private static odl_xml.lotus.types.LotusTables removeEmptyTables(odl_xml.lotus.types.LotusTables defs)
    {
      // The entries from getAll are stepped through while defs is reassigned with removals, so the
      // loop reads entries from the collection as it was before the first removal.
      foreach (odl_xml.lotus.types.LotusTable tableEntry in defs.getAll()) {
        Err.errN(tableEntry);

        odl_xml.lotus.types.LotusTable dataTable = tableEntry;
        if (dataTable.getColumns().size() == 0) {
          defs = defs.remove(dataTable.getName());
        }
      }
      return defs;
    }

    private static odl_xml.lotus.types.LotusTables addCols(odl_xml.lotus.types.LotusTables tables, odl_xml.lotus.intf.types.ColumnMetas cols)
    {
      for (int i = 0; i < cols.size(); i++) {
        odl_xml.lotus.intf.types.LotusColRef col = cols.get(i);
        // A column whose table was not in the view list is skipped rather than creating a new
        // table.
        odl_xml.lotus.types.LotusTable dataTable = tables.tryGet(col.getTableName());
        if (dataTable == null) { continue;}

        odl_xml.lotus.types.LotusCols updCols = dataTable.getColumns();
        // Columns are appended in metadata order, and the precision may be null.
        updCols = updCols.add(odl_xml.lotus.types.LotusCol.create(col.getColName(), col.getDataType(), col.tryGetPrecision()));

        dataTable = dataTable.setColumns(updCols);
        // Put replaces the entry under the same table name with the updated copy, so later columns
        // for that table build on it.
        tables = tables.put(dataTable);
      }
      return tables;
    }

    private static odl_xml.lotus.types.LotusTables addTables(odl_xml.lotus.intf.types.ViewNames tables)
    {
      odl_xml.lotus.types.LotusTables result = odl_xml.lotus.types.LotusTables.EMPTY;
      for (int i = 0; i < tables.size(); i++) {
        String viewName = tables.get(i);
        result = result.put(odl_xml.lotus.types.LotusTable.create(viewName, odl_xml.lotus.types.LotusCols.EMPTY));
      }
      return result;
    }
  };
}
