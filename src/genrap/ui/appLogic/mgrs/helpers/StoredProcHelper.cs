/*
 * Converts between stored-procedure result columns and ODDL schema parts. One direction builds the
 * SQL attribute mapping, primary-key columns and record attribute types from a column array. The
 * other rebuilds a result definition from an existing entity and its SQL entity mapping, ordering
 * columns by their stored ordinal position when the entity is a return entity.
 */
using System;
using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;


namespace genrap.ui.appLogic.mgrs.helpers {

    public class StoredProcHelper
    {
      /// <summary>
      /// Keys each column by its name, stores the quoted name as the SQL name, and records the
      /// column's index in the array as its ordinal position.
      /// </summary>
      public static AttrsSQLMapping getAttrsSQLMapping(SPResultColArray retColumns){
        AttrsSQLMapping attrToSqlMap = AttrsSQLMapping.EMPTY;
        int length = retColumns.size();
        for(int i=0; i<length;i++){
          SPResultCol retCol = retColumns.get(i);
          attrToSqlMap = attrToSqlMap.put(retCol.getName(),
               AttrSQLMapping.create(getAttrSqlName(retCol.getName()), retCol.getSqlType(), new java.lang.Integer(i)));
        }
        return attrToSqlMap;
      }

      /// <summary>
      /// Wraps the name in double quotes, so Total becomes "Total".
      /// </summary>
      public static String getAttrSqlName(String name){
        return "\"" + name + "\"";
      }

      /// <summary>
      /// Only columns flagged as key columns are added, in array order.
      /// </summary>
      public static PKColumns getPKColumns(SPResultColArray retColumns) {
        PKColumns pks= PKColumns.EMPTY;
        for (int i = 0, length = retColumns.size(); i<length;i++) {
          SPResultCol retCol = retColumns.get(i);
          if (retCol.getIsKeyCol())
            pks = pks.add(PKColumn.create(AttrRef.create(retCol.getName()),
              retCol.getType().getType(), retCol.getSqlType()));
        }
        return pks;
      }

      /// <summary>
      /// An XML mapping throws a plain error, and any other non-SQL kind throws with the mapping
      /// attached.
      /// </summary>
      public static SQLMapping getSqlMapping(Mapping mapping) {
        if (mapping.isSql())
          return mapping.asSql();
        
        if (mapping.isXml())
          throw Err.err();

        throw Err.errM(mapping);
      }


      public static RecAttrType getRecAttrType(SPResultColArray retColumns){
        RecAttrType attrs= RecAttrType.EMPTY;
        int length = retColumns.size();
        for(int i=0; i<length;i++){
          SPResultCol retCol = retColumns.get(i);
          attrs = attrs.put(retCol.getName(), retCol.getType());
        }
        return attrs;
      }

      /// <summary>
      /// Returns null when the entity is missing, when its return-entity flag differs from
      /// isReturnEntity (the XOR), when the SQL mapping has no entry for it, or when the mapping is
      /// XML.
      /// </summary>
      public static SPResultDef tryGetCurRet(bool isReturnEntity, String fn, ODDLSchema oddlSchema) {
        Entity      func  = oddlSchema.getEr().getEntities().tryGet(fn);
        if (func == null)
          return null;
        if (isReturnEntity ^ func.getIsReturnEntity())
          return null;

        Mapping mapping = oddlSchema.getMapping();
        if (mapping.isSql()) {
          SQLMapping       mappingSQL = mapping.asSql();
          EntitySQLMapping sqlFuncRet = mappingSQL.getEntities().tryGet(fn);
          if (sqlFuncRet == null)
            return null;
          return getCurRet(isReturnEntity, func, sqlFuncRet);
        }
        
        if (mapping.isXml())
          return null;

        throw Err.errM(mapping);
      }

      private static SPResultDef getCurRet(bool isReturnEntity, Entity funcEnt,
        EntitySQLMapping sqlFuncRet)
      {
        AttrsSQLMapping attrs= sqlFuncRet.getAttrs();
        PKColumns       pks  = sqlFuncRet.getPkCols();

        RecAttrType.Entry[] elements = funcEnt.getAttr().getAll();
        SPResultColArray    currentReturns = SPResultColArray.EMPTY;
   
        // temp has one slot per attribute, and getAttrPos picks each slot. When two attributes
        // land on the same slot the later one overwrites it, and the second loop skips slots left
        // empty. For example, three attributes with ordinals 2, 0 and 1 come out in ordinal order.
        SPResultCol[] temp = new SPResultCol[elements.Length];
        for (int i = 0; i < elements.Length; i++) {
          RecAttrType.Entry element = elements[i];
          Err.errN(element);
          AttrSQLMapping sqlAttr= attrs.tryGet(element.key);
          Err.errN(sqlAttr);
          bool isPkCol= isPk(pks, AttrRef.create(element.key));

          temp[getAttrPos(isReturnEntity, sqlAttr, i, elements.Length)]= 
            SPResultCol.create(element.key, element.value,
              sqlAttr.getSqlType(), isPkCol);
        } 
        for (int i = 0; i < temp.Length; i++) {
          SPResultCol spResultCol = temp[i];
          if (spResultCol != null)
            currentReturns = currentReturns.add(spResultCol);
        }

        return SPResultDef.create(currentReturns);
      }

      /// <summary>
      /// For return entities, the stored ordinal is used and clamped to the last slot: with 3
      /// attributes, ordinal 5 becomes 2. Otherwise, or when no ordinal is stored, the declaration
      /// index i is used.
      /// </summary>
      private static int getAttrPos(bool isReturnEntity, AttrSQLMapping sqlAttr, int i, int attrsLength) {
        if (isReturnEntity){
          java.lang.Integer    sqlPos = sqlAttr.tryGetOrdinalPos();
          if (sqlPos == null)
            return i;
          int tmp = sqlPos.intValue();
          return tmp >= attrsLength ? attrsLength - 1 : tmp;
        } 
        return i;
      }

      /// <summary>
      /// Linear scan that compares each key column's attribute reference with eq.
      /// </summary>
      public static bool isPk(PKColumns pkCols, AttrRef col) {
        for (int i = 0, length = pkCols.size();i<length;i++) {
          PKColumn pk = pkCols.get(i);
          if (pk.getAttrRef().eq(col))
            return true;
        }
        return false;
      }
    }
}
