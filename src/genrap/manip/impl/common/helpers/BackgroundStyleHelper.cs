/*
 * Reduces a background style to a single color. A solid fill gives its own color, a gradient gives
 * its first color, and an image background gives transparent. Any other style kind throws.
 */
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.common.helpers {
    public class BackgroundStyleHelper {
        public static Color getColorFromBackgroundStyle(BackgroundStyle backgroundStyle) {
            if (backgroundStyle.isSolidFill()) {
                return backgroundStyle.asSolidFill();
            } else if (backgroundStyle.isGradientFill()) {
                return Color.createColor(backgroundStyle.asGradientFill().getColor1());
            } else if (backgroundStyle.isImageBackground()) {
                return Color.createTransparent();
            } else {
                throw Err.errM(backgroundStyle);
            }
        }
    }
}
