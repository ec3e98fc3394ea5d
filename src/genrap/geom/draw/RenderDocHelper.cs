/*
 * Builds a render-side page description from report-schema page settings: width and height pass
 * through unchanged, orientation is mapped case by case, and each margin Length becomes a
 * logical-pixel count through LengthHelper.calcLogPx.
 */
using genrap.renderschema;
using genrap.reportschema.document;
using genrap.reportschema.@base;

namespace genrap.geom.draw
{
    public class RenderDocHelper
    {
        public static RenderDocDim createRenderDocDim(long width,long height, RSPageOrient orient, RSMargin margin)
        {
            RenderDocDim dim = RenderDocDim.create(width,height, convertOrient(orient),
                    convertMargin(margin), 65536d);
            return dim;
        }

        private static RenderPageOrient convertOrient(RSPageOrient orient)
        {
            RenderPageOrient result;
            // Any orientation that reports neither portrait nor landscape raises an error instead
            // of getting a default.
            if (orient.isPortrait())
                result = RenderPageOrient.createPortrait();
            else if (orient.isLandscape())
                result = RenderPageOrient.createLandscape();
            else
                throw ocean.common.Err.errM(orient);
            return result;
        }

        private static RenderPageMargin convertMargin(RSMargin margin)
        {
            // The arguments go in the order left, right, top, bottom, and each margin getter is
            // converted the same way.
            RenderPageMargin rm = RenderPageMargin.create(
                    toLogPx(margin.getLeft()), toLogPx(margin.getRight()),
                    toLogPx(margin.getTop()), toLogPx(margin.getBottom()));
            return rm;
        }

        private static long toLogPx(Length length)
        {
            long logPx = LengthHelper.calcLogPx(length);
            return logPx;
        }
    }
}
