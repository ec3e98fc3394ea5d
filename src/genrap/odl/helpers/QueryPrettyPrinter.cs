/*
 * Turns a query or a for-expression into text by passing it to an ODL object from the factory; the
 * class keeps no state between calls.
 */
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;

using ocean.common;

namespace genrap.odl.helpers {
  public class QueryPrettyPrinter {
    //------------------------------------------------------------
    public static string print(RSQuery query) {
      // Each call builds a fresh ODL object just to print.
      return ODLFactory.create().print(query);
    }

    //------------------------------------------------------------
    public static string print(ForExpr fexpr) {
      // The printing itself is done by the ODL implementation.
      return ODLFactory.create().print(fexpr);
    }
  }
}
