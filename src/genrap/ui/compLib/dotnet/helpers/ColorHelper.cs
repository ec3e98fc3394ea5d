/*
 * Converts between the component library's color types and System.Drawing.Color, mapping a library
 * color to an RGB color or to the transparent color.
 */
namespace genrap.ui.compLib.dotnet.helpers {
	using System.Drawing;
	using ocean.common;
	public class ColorHelper {
		public static Color toColor(genrap.ui.compLib.types.Color clr) {
			if (clr.isColor()) {
				return toColor(clr.asColor());
			}
			if (clr.isTransparent()) {
				return Color.Transparent;
			}
			// A value that is neither an RGB color nor transparent is an error.
			throw Err.err();
		}
		public static Color toColor(genrap.ui.compLib.types.RGB rgb) {
			return Color.FromArgb(rgb.getR(), rgb.getG(), rgb.getB());
		}
		public static Color toColor(genrap.ui.compLib.types.RGBColor rgb) {
			return Color.FromArgb(rgb.getR(), rgb.getG(), rgb.getB());
		}
		/// <summary>
		/// Alpha is dropped here; the three-argument FromArgb above always gives opaque colors.
		/// </summary>
		public static genrap.ui.compLib.types.RGB toRGB(Color color) {
			return genrap.ui.compLib.types.RGB.create(color.R, color.G, color.B);
		}
	}
}
