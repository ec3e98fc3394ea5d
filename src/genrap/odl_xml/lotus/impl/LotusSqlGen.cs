/*
 * Converts a Lotus result set into generic tree data and builds the query object the driver runs.
 * toArrData walks the rows in order, asTreeData turns each row into one tree keyed by column name,
 * and asFieldData maps each cell. A null cell becomes a null field rather than being dropped, and
 * the row id, when present, is stored under "NoteUNID".
 */
using System;

namespace genrap.odl_xml.lotus.impl {

  public class LotusSqlGen
  {
    /// <summary>
    /// The limit is passed through unchanged, so callers that want a look-ahead row must add it
    /// themselves before calling.
    /// </summary>
    public static genrap.odl_xml.lotus.intf.types.LotusQuery createSqlQuery(genrap.odl_xml.lotus.intf.types.EntityCols cols, java.lang.Integer limitOrNull)
    {
      return odl_xml.lotus.intf.types.LotusQuery.create(cols, limitOrNull);
    }

    //--------------------
    public static genrap.odl.intf.types.datatypes.ArrData toArrData(genrap.odl_xml.lotus.intf.types.LotusRowset rowset)
    {
      // Rows are appended one at a time to an initially empty array, so the output keeps rowset
      // order; an empty rowset yields the empty array.
      odl.intf.types.datatypes.ArrData result = odl.intf.types.datatypes.ArrData.EMPTY;
      for (int rowInd = 0; rowInd < rowset.size(); rowInd++) {
        odl_xml.lotus.intf.types.LotusRow row = rowset.get(rowInd);

        odl.intf.types.datatypes.TreeData rowData = asTreeData(row);
        result = result.add(rowData);
      }
      return result;
    }

    private static odl.intf.types.datatypes.TreeData asTreeData(genrap.odl_xml.lotus.intf.types.LotusRow row)
    {
      odl.intf.types.datatypes.TreeData result = odl.intf.types.datatypes.TreeData.EMPTY;
      odl_xml.lotus.intf.types.LotusColumns cols = row.getColumns();
      for (int colInd = 0; colInd < cols.size(); colInd++) {
        odl_xml.lotus.intf.types.LotusColumn col = cols.get(colInd);
        result = result.put(col.getName(), asFieldData(col.tryGetValue()));
      }
      // The id is put after all the columns, so the key "NoteUNID" is written last. Rows without
      // an id simply get no such key.
      String id = row.tryGetId();
      if (id != null) result = result.put("NoteUNID", odl.intf.types.datatypes.FieldData.createScalar(id));
      return result;
    }

    private static odl.intf.types.datatypes.FieldData asFieldData(String valOrNull)
    {
      odl.intf.types.datatypes.FieldData result;
      if (valOrNull == null) {
        result = odl.intf.types.datatypes.FieldData.createNull();
      }
      else {
        result = odl.intf.types.datatypes.FieldData.createScalar(valOrNull);
      }
      return result;
    }
  };
}
