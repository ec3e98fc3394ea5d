using System;

using genrap.odl.intf.types.query;

using ocean.common;

namespace genrap.odl.helpers {
  /** Helper methods related to RSQueryValueParams and RSQueryArgs */
  public class ValueParamsHelper {
    /** Adds parameters that are not present in args (with empty value) */
    public static RSQueryArgs setDefaultArgs(
      RSQueryArgs args, RSQueryValueParams @params
    ) {
      // Null entries are skipped; parameters already given keep their values.
      foreach (RSQueryValueParams.Entry entry in @params.getAll()) {
        if (entry != null) {
          string paramKey = entry.key;
          if (!existsVArg(args, paramKey)) {
            // args is replaced by the returned collection, so each added default is seen by later
            // existsVArg checks.
            args = args.add(RSQueryArgHelper.createArgWithEmptyValue(paramKey));
          }
        }
      }
      return args;
    }

    //------------------------------------------------------------
    /** Check if argument with given name is given */
    private static bool existsVArg(RSQueryArgs args, string key) {
      // Linear scan per parameter, so defaulting costs params times args comparisons.
      for (int i = 0; i < args.size(); i++) {
        RSQueryArg narg = args.get(i);
        string qname = RSQueryArgHelper.getArgName(narg);
        if (qname.Equals(key)) {
          return true;
        }
      }
      return false;
    }
  }
}
