/*
 * Builds geometry background styles for a box given by x, y, w and h. Solid and gradient fills are
 * carried over without reference to the box. An image background becomes a wallpaper whose image
 * regions are computed from the box according to its positioning: one region equal to the box when
 * stretched, one aspect-fitted centered region when centered, or a grid of equal tiles when tiled.
 * toGeomBackgroundStyle starts from a report-schema style, while updateBackground rebuilds the
 * regions of an existing geometry style for new coordinates. A style or positioning that is none
 * of the handled kinds ends in the error thrown from Err.errM.
 */
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.reportschema.@base;
using ocean.common;
using System;
using RSDoc = genrap.reportschema.document;
using RSColor = genrap.reportschema.@base.Color;
namespace genrap.geom.layout.helpers
{
	public class BackgroundsLayouterHelper
	{
		/// <summary>
		/// Tests the kinds in the order solid, gradient, image; only the image branch uses the box
		/// coordinates.
		/// </summary>
		public static GeomBackgroundStyle toGeomBackgroundStyle(RSDoc.BackgroundStyle bgStyle, long x, long y, long w, long h)
		{
			GeomBackgroundStyle result;
			if (bgStyle.isSolidFill())
			{
				result = BackgroundsLayouterHelper.toSolidFill(bgStyle.asSolidFill());
            }
			else
			{
				if (bgStyle.isGradientFill())
				{
					result = BackgroundsLayouterHelper.toGradientFill(bgStyle.asGradientFill());
                }
                else
				{
					if (!bgStyle.isImageBackground())
					{
						throw Err.errM(bgStyle);
                    }

					result = BackgroundsLayouterHelper.toWallpaper(bgStyle.asImageBackground(), x, y, w, h);
                }
            }
						
			return result;
		}

		private static GeomBackgroundStyle toGradientFill(RSDoc.Gradient gradient)
		{
			return GeomBackgroundStyle.createGradientFill(gradient);
		}

		private static GeomBackgroundStyle toSolidFill(RSColor color)
		{
			return GeomBackgroundStyle.createSolidFill(color);
		}

		/// <summary>
		/// Reads the image and positioning of the schema wallpaper and picks a region builder. The
		/// result carries the same image, a newly created positioning of the same kind and the
		/// computed regions.
		/// </summary>
		private static GeomBackgroundStyle toWallpaper(RSDoc.RSWallpaper wallpaper, long x, long y, long w, long h)
		{
			RSImage image = wallpaper.getImage();
			RSDoc.Positioning positioning = wallpaper.getPositioning();

			GeomBackgroundStyle result;
			if (positioning.isStretched())
			{
				result = BackgroundsLayouterHelper.createStretchedWallpaper(x, y, w, h, image);
            }
			else
			{
				if (positioning.isCentered())
				{
					result = BackgroundsLayouterHelper.createCenteredWallpaper(x, y, w, h, image);
                }
                else
				{
					if (!positioning.isTiled())
					{
						throw Err.errM(positioning);
                    }

					result = BackgroundsLayouterHelper.createTiledWallpaper(x, y, w, h, image);
                }
            }

			return result;
		}

		private static GeomBackgroundStyle createTiledWallpaper(long x, long y, long w, long h, RSImage image)
		{
			GeomBackgroundStyle result = GeomBackgroundStyle.createImageBackground(RSWallpaper.create(image, 
                                                                                    Positioning.createTiled(), 
                                                                                    BackgroundsLayouterHelper.calculateTiledRgns(x, y, w, h, image)));
			return result;
		}

		private static GeomBackgroundStyle createCenteredWallpaper(long x, long y, long w, long h, RSImage image)
		{
			GeomBackgroundStyle result = GeomBackgroundStyle.createImageBackground(RSWallpaper.create(image, 
                                                                                    Positioning.createCentered(), 
                                                                                    ImageRgns.EMPTY.add(BackgroundsLayouterHelper.calculateCenteredRgn(x, y, w, h, image))));
			return result;
		}

		/// <summary>
		/// Stretched ignores the image size: the single region is exactly the box, so the image is
		/// scaled to it on both axes.
		/// </summary>
		private static GeomBackgroundStyle createStretchedWallpaper(long x, long y, long w, long h, RSImage image)
		{
			GeomBackgroundStyle result = GeomBackgroundStyle.createImageBackground(RSWallpaper.create(image, 
                                                                                    Positioning.createStretched(), 
                                                                                    ImageRgns.EMPTY.add(ImageRgn.create(x, y, w, h))));
			return result;
		}

		/// <summary>
		/// Works like toWallpaper, but for a wallpaper already held in a geometry style. Only its
		/// image and positioning are read, and its regions are built again from the given box.
		/// </summary>
		private static GeomBackgroundStyle updateWallpaper(RSWallpaper wallpaper, long x, long y, long w, long h)
		{
			RSImage image = wallpaper.getImage();
			Positioning positioning = wallpaper.getPositioning();

			GeomBackgroundStyle result;
			if (positioning.isStretched())
			{
				result = BackgroundsLayouterHelper.createStretchedWallpaper(x, y, w, h, image);
            }
			else
			{
				if (positioning.isCentered())
				{
					result = BackgroundsLayouterHelper.createCenteredWallpaper(x, y, w, h, image);
                }
                else
				{
					if (!positioning.isTiled())
					{
						throw Err.errM(positioning);
                    }

					result = BackgroundsLayouterHelper.createTiledWallpaper(x, y, w, h, image);
                }
            }

			return result;
		}

		/// <summary>
		/// Converts the image size to logical pixels and fits it into the box. If both sides fit,
		/// the image keeps its size and is centered. If one side overflows, that side is clamped to
		/// the box and the other is scaled by the same ratio, rounded half up, then centered.
		/// Example: box 200x100 with a 100x200 image gives ratio 100/200 = 0.5, actWidth = floor(50
		/// + 0.5) = 50, so the region is (x + 75, y, 50, 100).
		/// </summary>
		private static ImageRgn calculateCenteredRgn(long x, long y, long w, long h, RSImage image)
		{
			long imageWidth = LengthHelper.calcLogPx(LengthHelper.createPx(image.getWidth()));
			long imageHight = LengthHelper.calcLogPx(LengthHelper.createPx(image.getHeigth()));

			ImageRgn result;
			if (imageWidth <= w)
			{
				if (imageHight <= h)
				{
					result = ImageRgn.create(x + (w - imageWidth) / 2L, y + (h - imageHight) / 2L, imageWidth, imageHight);
                }
                else
				{
					double ratio = (double)h / (double)imageHight;
					long actWidth = (long)Math.Floor(ratio * (double)imageWidth + 0.5);
					result = ImageRgn.create(x + (w - actWidth) / 2L, y, actWidth, h);
                }
            }
            else
			{
				if (imageHight <= h)
				{
					double ratio2 = (double)w / (double)imageWidth;
					long actHeigth = (long)Math.Floor(ratio2 * (double)imageHight + 0.5);
					result = ImageRgn.create(x, y + (h - actHeigth) / 2L, w, actHeigth);
                }
                else
				{
					// Both sides overflow, so the region is the whole box and here the aspect
					// ratio is not kept.
					result = ImageRgn.create(x, y, w, h);
                }
            }

			return result;
		}

		/// <summary>
		/// On each axis, the tile count is the number of whole images that fit, plus one more if
		/// the leftover is at least half an image. An image larger than the box gives one tile.
		/// Example: w = 250 with imageWidth = 100 gives 250 / 100 = 2 with a leftover of 50, and 50
		/// / 100 = 0.5, so there are 3 columns.
		/// </summary>
		private static ImageRgns calculateTiledRgns(long x, long y, long w, long h, RSImage image)
		{
			long imageWidth = LengthHelper.calcLogPx(LengthHelper.createPx(image.getWidth()));
			long imageHeigth = LengthHelper.calcLogPx(LengthHelper.createPx(image.getHeigth()));
			long tileXCount;

			if (imageWidth > w)
			{
				tileXCount = 1L;
            }
			else
			{
				tileXCount = w / imageWidth;
				if ((double)(w - tileXCount * imageWidth) / (double)imageWidth >= 0.5)
				{
					tileXCount += 1L;
                }
            }

			long tileYCount;
			if (imageHeigth > h)
			{
				tileYCount = 1L;
            }
			else
			{
				tileYCount = h / imageHeigth;
				if ((double)(h - tileYCount * imageHeigth) / (double)imageHeigth >= 0.5)
				{
					tileYCount += 1L;
                }
            }

			// Integer division spreads the box over the tiles, so tiles are stretched or shrunk
			// from the image size. Up to tileXCount - 1 units may stay uncovered at the right, and
			// the same holds at the bottom; in the example above, three 83-wide tiles cover 249 of
			// 250.
			long tileWidth = w / tileXCount;
			long tileHeigth = h / tileYCount;
			ImageRgns rgns = ImageRgns.EMPTY;

			// Regions are added column by column, and each column from top to bottom.
			for (int i = 0; (long)i < tileXCount; i += 1)
			{
				for (int j = 0; (long)j < tileYCount; j += 1)
				{
					rgns = rgns.add(ImageRgn.create(x + (long)i * tileWidth, y + (long)j * tileHeigth, tileWidth, tileHeigth));
				}
			}

			return rgns;
		}

		/// <summary>
		/// Solid and gradient styles are returned as the same instance, because they do not depend
		/// on the box.
		/// </summary>
		public static GeomBackgroundStyle updateBackground(GeomBackgroundStyle bgStyle, long x, long y, long w, long h)
		{
			GeomBackgroundStyle result;
			if (bgStyle.isSolidFill() || bgStyle.isGradientFill())
			{
				result = bgStyle;
            }
			else
			{
				if (!bgStyle.isImageBackground())
				{
					throw Err.errM(bgStyle);
                }
								
				result = BackgroundsLayouterHelper.updateWallpaper(bgStyle.asImageBackground(), x, y, w, h);
            }
						
			return result;
		}
	}
}
