/*
 * Returns the cell's own margin when it is present and the given margin otherwise; the object cast
 * skips any overloaded ==.
 */
using genrap.reportschema.document;

namespace genrap.geom.common
{
	public class MarginHelper {
		public static RSMargin applyCellMargin(RSMargin cellMarginOrNull, RSMargin margin) {
			if( (object)cellMarginOrNull == null ) {
				return margin;
			} else {
				return cellMarginOrNull;
			}
		}

	}
}
