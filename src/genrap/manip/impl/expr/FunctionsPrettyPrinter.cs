/*
 * Maps a Functions value to its printed name. The iteration-group function prints as "details",
 * and any unhandled function raises through Err.errM.
 */
using ocean.common;
using genrap;
using genrap.odl.intf.types.fixer;

namespace genrap.manip.impl.expr {

public class FunctionsPrettyPrinter {
  public static string
  prettyPrint(Functions function) {
    if (function.isIterGroup()) {
      return "details";
    }
    else if (function.isCreatedate()) {
      return "createdate";
    }
    else if (function.isCreatetime()) {
      return "createtime";
    }
    else if (function.isStrcat()) {
      return "strcat";
    }
    else {
      throw Err.errM(function);
    }
  }
}

}
