/*
 * Tests whether a point falls inside a selection area made of rectangles. The point is inside when
 * any one rectangle contains it, so an area with no rectangles contains nothing.
 */
using cor = com.ms.vjsharp.cor;
using vsl = com.ms.vjsharp.lang;
using geom = genrap.geom;
using intf = genrap.geom.intf;
using renderschema = genrap.renderschema;
using rdom = genrap.geom.rdom;
using selAndPtrs = genrap.reportschema.selAndPtrs;

namespace genrap.geom.impl {
	using genrap.renderschema;

	// Helper class for selection area computation.
	public class AreaUtils {
		public static bool isInsideArea (genrap.renderschema.SelectionArea area, long x, long y) {
			int i1 = 0;
			for (; i1 < area.size(); ++i1) {
				if (isInside(area.get(i1), x, y)) {
					return true;
				}
			}
			return false;
		}
		
		private static bool isInside (genrap.renderschema.Rect rect, long x1, long y1) {
			long x2 = rect.getX();
			long y2 = rect.getY();
			long w2 = rect.getW();
			long h2 = rect.getH();
			bool result;
			// Edges are half-open: a rect at x 10 with width 5 contains x 10 to 14 but not 15. Two
			// rects that only share an edge therefore never both contain a point on it.
			if (x1 < x2 || x1 >= x2 + w2 || y1 < y2 || y1 >= y2 + h2) {
				result = false;
			}
			else {
				result = true;
			}
			return result;
		}
		
		public AreaUtils() {
		}
		
		////
		// Standard methods
		////
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
