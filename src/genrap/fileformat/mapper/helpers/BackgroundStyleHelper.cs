/*
 * Reduces a background style to a single Color: a solid fill is returned as is, a gradient gives
 * its first color, an image background gives transparent, and any other variant throws.
 */
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.@base;

namespace genrap.fileformat.mapper.helpers
{
	public class BackgroundStyleHelper
	{
		public static Color getColorFromBackgroundStyle(BackgroundStyle backgroundStyle)
		{
			Color ret;
			if (backgroundStyle.isSolidFill())
				ret = backgroundStyle.asSolidFill();
			else if (backgroundStyle.isGradientFill())
				ret = Color.createColor(backgroundStyle.asGradientFill().getColor1());
			else if (backgroundStyle.isImageBackground())
				ret = Color.createTransparent();
			else
				throw Err.errM(backgroundStyle);
			return ret;
		}
	}
}
