/*
 * Turns the extra result columns of a user query into input parameters, checks column names, and
 * makes a default text column. It also decides from the table driver whether parameters may be
 * edited. doEditParameters combines the column count with that driver check.
 */
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using ocean.common;

namespace genrap.ui.appLogic.metadataEditor
{
  public class UserQueryUtil
  {
    public static FunctionParams getParams(SPResultColArray additionalQueryParams)
    {
      FunctionParams functionParams = FunctionParams.EMPTY;

      // Folds each column into the list in order, keeping the value that add returns; an empty
      // array yields FunctionParams.EMPTY.
      for (int count = additionalQueryParams.size(), index = 0; index < count; ++index)
        functionParams = functionParams.add(UserQueryUtil.getParam(additionalQueryParams.get(index)));

      return functionParams;
    }

    private static FunctionParam getParam(SPResultCol spResultCol)
    {
      // Each parameter takes the column's name and data type and is always created in In mode.
      return FunctionParam.create(spResultCol.getName(), spResultCol.getType().getType(), Mode.createIn());
    }

    public static bool hasName(string name, SPResultColArray cols)
    {
      for (int count = cols.size(), i = 0; i < count; ++i)
      {
        if (StringImpl.equals(cols.get(i).getName(), (object) name))
          return true;
      }
      return false;
    }

    public static SPResultCol getNewCol(string name)
    {
      return SPResultCol.create(name, FieldAttrType.create(DataType.createString(), false), "VARCHAR", false);
    }

    public static bool getODBCEditMode(SQLTableDriver drInfo)
    {
      if (drInfo.isDefault())
        return false;
      if (!drInfo.isNamed())
        throw Err.errM((object) drInfo);
      return true;
    }

    public static bool doEditParameters(SPResultColArray resultColArray, SQLTableDriver tableDriver)
    {
      // The size check runs first, so with no columns the driver is never checked and cannot
      // throw.
      return resultColArray.size() > 0 && UserQueryUtil.getODBCEditMode(tableDriver);
    }
  }
}
