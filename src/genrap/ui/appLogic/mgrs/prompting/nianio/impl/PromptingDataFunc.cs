/*
 * Converts query field data into the values the prompting code uses: a nullable boolean, a string,
 * a list of display strings, or a set of entity values built from primary-key and display-text
 * columns. Each converter branches on the field's kind: it unpacks the kinds it accepts, returns
 * null for an error field, and throws for a kind it rejects. The list and entity converters walk
 * the array rows, calling tryAsString or tryGetEntityValue on each. An error cell voids the whole
 * result in tryAsValueList but only drops its row in tryAsEntityValues.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{

    
public class PromptingDataFunc
{

    
  /// <summary>
  /// Only the exact, case-sensitive scalars "true" and "false" are accepted, so "True" or "1"
  /// throw. Null and error fields both give null, and the caller cannot tell them apart.
  /// </summary>
  public static  java.lang.Boolean tryAsBool(genrap.odl.intf.types.datatypes.FieldData fieldData) {
    
    if (fieldData.isScalar()) {
      /*is scalar*/
      string scalarValue = fieldData.asScalar();
      if ( scalarValue.Equals("true")) {
        
        return java.lang.Boolean.TRUE;
      }
       else if ( scalarValue.Equals("false")) {
        
        return java.lang.Boolean.FALSE;
      }
       else  {
        
        throw ocean.common.Err.err("Unknown value for boolean"+": "+scalarValue);
      }
    }
     else if ( fieldData.isNull()) {
      /*is null*/
      
      return null;
    }
     else if ( (fieldData.isIdent() || fieldData.isArr())) {
      
      throw ocean.common.Err.err("Wrong type for Data");
    }
     else if ( fieldData.isError()) {
      /*is error*/

      return null;
    }
     else  {
      throw ocean.common.Err.errM(fieldData);
    }
  }

    
  /// <summary>
  /// Unlike tryAsBool, a null field gives an empty string while an error field gives null, so a
  /// null result here means an error only.
  /// </summary>
  public static  string tryAsString(genrap.odl.intf.types.datatypes.FieldData fieldData) {
    
    if (fieldData.isScalar()) {
      /*is scalar*/
      string scalarValue = fieldData.asScalar();

      return scalarValue;
    }
     else if ( (fieldData.isIdent() || fieldData.isArr())) {
      
      throw ocean.common.Err.err("Wrong type for Data");
    }
     else if ( fieldData.isNull()) {
      /*is null*/
      
      return "";
    }
     else if ( fieldData.isError()) {
      /*is error*/

      return null;
    }
     else  {
      throw ocean.common.Err.errM(fieldData);
    }
  }

    
  /// <summary>
  /// Each array row must hold exactly one column, and rows with any other column count are skipped.
  /// A null field gives the empty list. An error in the field itself, or in any kept row's cell,
  /// gives null for the whole list.
  /// </summary>
  public static  genrap.reportschema.document.StaticValueList tryAsValueList(genrap.odl.intf.types.datatypes.FieldData fieldData) {
    
    if (fieldData.isArr()) {
      /*is arr*/
      genrap.odl.intf.types.datatypes.ArrData arrData = fieldData.asArr();
      genrap.reportschema.document.StaticValueList displVals = genrap.reportschema.document.StaticValueList.EMPTY;
      for (int i=0;(i < arrData.size());i++)  {
        genrap.odl.intf.types.datatypes.TreeData kindData = arrData.get(i);
        if (kindData.size() != 1) {
          continue;
        }
        // With a row size of 1, the first value is that row's only column.
        genrap.odl.intf.types.datatypes.FieldData grdColllVal = kindData.getAllValues()[0];
        ocean.common.Err.errN(grdColllVal);
        string displ = tryAsString(grdColllVal);
        if (displ == null) {
          return null;
        }
        displVals = displVals.add(displ);
      }

      return displVals;
    }
     else if ( fieldData.isScalar()) {
      /*is scalar*/
      
      throw ocean.common.Err.err("Wrong type for Data");
    }
     else if ( fieldData.isIdent()) {
      /*is ident*/
      
      throw ocean.common.Err.err("Wrong type for Data");
    }
     else if ( fieldData.isNull()) {
      /*is null*/

      return genrap.reportschema.document.StaticValueList.EMPTY;
    }
     else if ( fieldData.isError()) {
      /*is error*/

      return null;
    }
     else  {
      throw ocean.common.Err.errM(fieldData);
    }
  }

    
  /// <summary>
  /// Null and error fields both give null here, whereas tryAsValueList returns the empty list for a
  /// null field. Rows that tryGetEntityValue rejects are skipped, so the result can hold fewer
  /// entries than the array has rows.
  /// </summary>
  public static  genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues tryAsEntityValues(genrap.odl.intf.types.datatypes.FieldData fieldData) {
    genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues devKeyVals = genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues.EMPTY;
    if (fieldData.isScalar()) {
      /*is scalar*/
      
      throw ocean.common.Err.err();
    }
     else if ( fieldData.isIdent()) {
      /*is ident*/
      
      throw ocean.common.Err.err();
    }
     else if ( (fieldData.isError() || fieldData.isNull())) {
      
      return null;
    }
     else if ( fieldData.isArr()) {
      /*is arr*/
      genrap.odl.intf.types.datatypes.ArrData arrData = fieldData.asArr();
      for (int i=0;(i < arrData.size());i++)  {
        genrap.odl.intf.types.datatypes.TreeData pkData = arrData.get(i);
        genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValue pkComb = tryGetEntityValue(pkData);
        if (pkComb == null) {
          continue;
        }
        devKeyVals = devKeyVals.add(pkComb);
      }

      return devKeyVals;
    }
     else  {
      throw ocean.common.Err.errM(fieldData);
    }
  }

    
  /// <summary>
  /// Builds one entity value from a row: columns prefixed "pk_" become parts of the primary key,
  /// and a "ve_" column supplies the display text. For example, the row pk_id="7", ve_name="Seven"
  /// gives key pk_id=7 with text "Seven"; without ve_name the text comes from getDisplayText. An
  /// empty row, or any null or error cell, gives null. A column with another prefix, or a
  /// non-scalar cell, throws.
  /// </summary>
  private static  genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValue tryGetEntityValue(genrap.odl.intf.types.datatypes.TreeData pkData) {
    
    if (pkData.size() == 0) {
      
      return null;
    }
    genrap.odl.intf.types.datatypes.TreeData.Entry[] keyVals = pkData.getAll();
    genrap.ui.appLogic.mgrs.prompting.types.PrimaryKeyCombination pkComb = genrap.ui.appLogic.mgrs.prompting.types.PrimaryKeyCombination.EMPTY;
    string displTextOrNull = null;
    for (int i=0;(i < keyVals.Length);i++)  {
      genrap.odl.intf.types.datatypes.TreeData.Entry keyVal = keyVals[i];
      ocean.common.Err.errN(keyVal);
      string key = keyVal.key;
      genrap.odl.intf.types.datatypes.FieldData valute = keyVal.value;
      if (valute.isScalar()) {
        /*is scalar*/
        string value = valute.asScalar();
        if (key.StartsWith("pk_", System.StringComparison.Ordinal)) {
          
          pkComb = pkComb.put(genrap.ui.appLogic.mgrs.prompting.types.PrimaryKey.create(key,value));
        }
         else if ( key.StartsWith("ve_", System.StringComparison.Ordinal)) {
          
          // If a row has several ve_ columns, the last one read wins.
          displTextOrNull = value;
        }
         else  {
          
          throw ocean.common.Err.err();
        }
      }
       else if ( (valute.isIdent() || valute.isArr())) {
        
        throw ocean.common.Err.err();
      }
       else if ( (valute.isNull() || valute.isError())) {
        
        // Returning here discards any key parts already collected for this row.
        return null;
      }
       else  {
        throw ocean.common.Err.errM(valute);
      }
    }
    displTextOrNull = getDisplayText(displTextOrNull,pkComb);

    return genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValue.create(pkComb,displTextOrNull);
  }

    
  /// <summary>
  /// Falls back to EntityValueParserFunc.pretyPrint of the key combination only when no ve_ column
  /// supplied text, so an empty ve_ string is kept as it is.
  /// </summary>
  private static  string getDisplayText(string displTextOrNull,genrap.ui.appLogic.mgrs.prompting.types.PrimaryKeyCombination pkComb) {
    string r_displText = displTextOrNull;

    if (r_displText != null) {
      /*if displText*/
      
      return r_displText;
    }
     else  {
      
      return genrap.ui.appLogic.mgrs.prompting.nianio.impl.EntityValueParserFunc.pretyPrint(pkComb);
    }
  }


}; /*PromptingDataFunc*/

}
