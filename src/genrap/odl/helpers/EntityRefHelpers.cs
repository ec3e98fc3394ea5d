using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;

using ocean.common;

namespace genrap.odl.helpers {
  public class EntityRefHelpers {
    /** Returns entity reference if option is an entity, null if unknown. */
    public static EntityRef tryGetEntity(EntityRefOption entOpt) {
      EntityRef result;
      if (entOpt.isEntity()) {
        result = entOpt.asEntity();
      }
      else if (entOpt.isUnknown()) {
        result = null;
      }
      else {
        throw Err.errM(entOpt);
      }
      return result;
    }
  }
}
