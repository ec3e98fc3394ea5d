/*
 * Static facade over the type evaluator: each overload hands type or parameter-type matching to
 * one TypeEvalIntf instance, so callers need no evaluator of their own.
 */
using ocean.common;

using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;

namespace genrap.odl.helpers {
  public class DatatypeComparator {
    /// <summary>
    /// Built once by the factory when the type is initialized, and shared by all three methods.
    /// </summary>
    private static readonly TypeEvalIntf typeEval = ODLFactory.createTypeEval();

    //------------------------------------------------------------
    public static bool isMatchingType(DataType type1, DataType type2) {
      return typeEval.isMatchingType(type1, type2);
    }

    //------------------------------------------------------------
    public static bool isMatchingType(SqlDataType type1, SqlDataType type2) {
      return typeEval.isMatchingType(type1, type2);
    }

    //------------------------------------------------------------
    public static bool isMatchingParamType(ParamDataType type1, ParamDataType type2) {
      return typeEval.isMatchingParamType(type1, type2);
    }
  }
}
