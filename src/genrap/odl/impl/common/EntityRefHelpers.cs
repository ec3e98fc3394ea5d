/*
 * Unwraps an EntityRefOption to its entity, gives null when the option is unknown, and raises an
 * error for any other case.
 */
using ocean.common;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;

namespace genrap.odl.impl.common
{
	public class EntityRefHelpers {

		public static EntityRef tryGetEntity(EntityRefOption entOpt) {
			if (entOpt.isEntity()) {
				return entOpt.asEntity();
			} else if (entOpt.isUnknown()) {
				return null;
			} else {
				throw Err.errM(entOpt);
			}
		}

	}
}
