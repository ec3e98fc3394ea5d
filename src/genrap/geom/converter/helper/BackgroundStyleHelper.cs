/*
 * Reduces a background style to a single colour: a solid fill gives its own colour, a gradient
 * gives its first colour, and an image background gives a transparent colour.
 */
namespace genrap.geom.converter.helper {
    using genrap.reportschema.document;
    using genrap.reportschema.@base;
    
    
    public class BackgroundStyleHelper {
        
        public static genrap.reportschema.@base.Color getColorFromBackgroundStyle(genrap.reportschema.document.BackgroundStyle backgroundStyle) {
            if (backgroundStyle.isSolidFill()) {
                return backgroundStyle.asSolidFill();
            }
            else {
                if (backgroundStyle.isGradientFill()) {
                    return genrap.reportschema.@base.Color.createColor(backgroundStyle.asGradientFill().getColor1());
                }
                else {
                    if (backgroundStyle.isImageBackground()) {
                        return genrap.reportschema.@base.Color.createTransparent();
                    }
                    else {
                        // A style that is none of the three kinds ends here, and the result of
                        // Err.errM is thrown.
                        throw ocean.common.Err.errM(backgroundStyle);
                    }
                }
            }
        }
    }
}
