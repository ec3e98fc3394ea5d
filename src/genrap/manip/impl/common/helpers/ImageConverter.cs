/*
 * Converts between chart images and document images while keeping width, height and data. The
 * conversion to RSImage also sets both display lengths in pixels, equal to the width and height.
 */
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.manip.impl.common.helpers
{
	public class ImageConverter
	{
		public static RSImage RSChartImageToRSImage(RSChartImage image)
		{
			return RSImage.create(image.getWidth(), image.getHeigth(), LengthHelper.createPx(image.getWidth()), LengthHelper.createPx(image.getHeigth()), image.getData());
		}
		public static RSChartImage RSImageToRSChartImage(RSImage image)
		{
			return RSChartImage.create(image.getWidth(), image.getHeigth(), image.getData());
		}
	}
}
