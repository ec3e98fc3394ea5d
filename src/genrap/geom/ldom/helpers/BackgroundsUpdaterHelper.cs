/*
 * Moves the image regions of a background style by a parent position. Solid and gradient fills are
 * position-free and are returned unchanged; any other kind raises an error.
 */
using ocean.common;
using genrap.geom.geom_doc;

namespace genrap.geom.ldom.helpers
{
    public class BackgroundsUpdaterHelper
    {
        public static GeomBackgroundStyle updateStyle(GeomBackgroundStyle bgStyle, long px, long py)
        {
            if (bgStyle.isSolidFill()) 
            {
                return bgStyle;
            }
            else if (bgStyle.isGradientFill())
            {
                return bgStyle;
            }
            else if (bgStyle.isImageBackground())
            {
                RSWallpaper wp = bgStyle.asImageBackground();
                ImageRgns rgns = updateParentPos(wp.getRegions(), px, py);
                wp = wp.setRegions(rgns);
                return GeomBackgroundStyle.createImageBackground(wp);
            }
            else
            {
                throw Err.errM(bgStyle);
            }
        }
        
        /// <summary>
        /// Builds a new list in the same order rather than editing the given one.
        /// </summary>
        private static ImageRgns updateParentPos(ImageRgns rgns, long px, long py)
        {
            ImageRgns res = ImageRgns.EMPTY;
            for(int i = 0; i < rgns.size(); i++)
            {
                res = res.add(updateParentPos(rgns.get(i), px, py));
            }
            return res;
        }
        
        /// <summary>
        /// Only x and y move: a region at 5,5 under parent 100,200 becomes 105,205 with the same
        /// size.
        /// </summary>
        private static ImageRgn updateParentPos(ImageRgn rgn, long px, long py)
        {
            return ImageRgn.create(px + rgn.getX(), py + rgn.getY(), rgn.getW(), rgn.getH());
        }
    }
}
