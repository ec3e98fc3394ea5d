/*
 * Computes new positions and bounds for an object being moved or resized on a page, with limits
 * taken from the page's content box. Each public static call builds a fresh instance from the page
 * size, so no state is kept between calls. calcNewX clamps a horizontal move. calcNewSize
 * dispatches on the grabbed border or corner: only the edges under the pointer move, and the
 * opposite ones stay fixed.
 */
using genrap.geom.intf.types;
using genrap.reportschema.document;

namespace genrap.geom.draw
{
    public class ResizeUtils
    {
        /// <summary>
        /// Smallest width or height, in coordinate units, that a resize may leave; each calc helper
        /// pushes the moving edge back to this distance from the fixed one.
        /// </summary>
        private static readonly long MIN_SIZE = 10;

        private readonly long width,height,leftMargin,topMargin;

        /// <summary>
        /// Width and height are right corner minus left corner. For example, a page box from
        /// (100,50) to (600,850) gives leftMargin 100, topMargin 50, width 500 and height 800.
        /// </summary>
        private ResizeUtils(ObjectSize currentContentSize)
        {
            leftMargin = currentContentSize.getLeftCorner().getX();
            topMargin = currentContentSize.getLeftCorner().getY();
            width = currentContentSize.getRightCorner().getX() - leftMargin;
            height = currentContentSize.getRightCorner().getY() - topMargin;
        }

        public static long calcNewX(ObjectSize currentSize, Point point, ObjectSize pageSize)
        {
            ResizeUtils resizeUtils = new ResizeUtils(pageSize);
            long result = resizeUtils.CalcNewLeftTab(point,currentSize);
            return result;
        }

        public static ObjectSize calcNewSize(BorderPlace place,ObjectSize objSize, Point point, ObjectSize pageSize)
        {
            ResizeUtils resizeUtils = new ResizeUtils(pageSize);
            return resizeUtils.CalcNewSize(point,place,objSize);
        }

        private ObjectSize CalcNewSize(Point point, BorderPlace place, ObjectSize objSize)
        {
            ObjectSize newSize;
            ResizeUtils utils = this;
            if (place.isLeft())
                newSize = utils.calcLeftBorder(point.getX(), objSize.getLeftCorner().getY(),
                        objSize.getRightCorner().getX(), objSize.getRightCorner().getY());
            else if (place.isRight())
                newSize = utils.calcRightBorder(objSize.getLeftCorner().getX(), objSize.getLeftCorner().getY(),
                        point.getX(), objSize.getRightCorner().getY());
            else if (place.isTop())
                newSize = utils.calcTopBorder(objSize.getLeftCorner().getX(),point.getY(),
                        objSize.getRightCorner().getX(), objSize.getRightCorner().getY());
            else if (place.isBottom())
                newSize = utils.calcBottomBorder(objSize.getLeftCorner().getX(),objSize.getLeftCorner().getY(),
                        objSize.getRightCorner().getX(), point.getY());
            else if (place.isAngleTopLeft())
                newSize = utils.calcAngleTopLeft(point.getX(),point.getY(),
                        objSize.getRightCorner().getX(), objSize.getRightCorner().getY());
            else if (place.isAngleTopRight())
                newSize = utils.calcAngleTopRight(point.getX(), point.getY(),
                        objSize.getLeftCorner().getX(), objSize.getRightCorner().getY());
            else if (place.isAngleBottomLeft())
                newSize = utils.calcAngleBottomLeft(point.getX(), point.getY(),
                        objSize.getRightCorner().getX(), objSize.getLeftCorner().getY());
            else if (place.isAngleBottomRight())
                newSize = utils.calcAngleBottomRight(objSize.getLeftCorner().getX(),objSize.getLeftCorner().getY(),
                        point.getX(), point.getY());
            else
                throw ocean.common.Err.errM(place);
            return newSize;
        }

        /// <summary>
        /// Corner helpers take the pointer's coordinates as x1,y1 and the fixed opposite values as
        /// x2,y2. They apply the minimum size first and the page-size cap second, so when the page
        /// is smaller than MIN_SIZE the cap decides. Here x1 is the new right edge and y1 the new
        /// top, so the rectangle is rebuilt from (x2,y1) to (x1,y2).
        /// </summary>
        private ObjectSize calcAngleTopRight(long x1, long y1, long x2, long y2)
        {
            if (x1 - MIN_SIZE <= x2)
                x1 = x2 + MIN_SIZE;
            if (y1 + MIN_SIZE >= y2)
                y1 = y2 - MIN_SIZE;
            if (x1 - x2 > width)
                x1 = x2 + width;
            if (y2 - y1 > height)
                y1 = y2 - height;
            return ObjectSize.create(Point.create(x2, y1), Point.create(x1, y2));
        }

        private ObjectSize calcAngleTopLeft(long x1, long y1, long x2, long y2)
        {
            if (x1 + MIN_SIZE >= x2)
                x1 = x2 - MIN_SIZE;
            if (y1 + MIN_SIZE >= y2)
                y1 = y2 - MIN_SIZE;
            if (x2 - x1 > width)
                x1 = x2 - width;
            if (y2 - y1 > height)
                y1 = y2 - height;
            return ObjectSize.create(Point.create(x1, y1),Point.create(x2, y2));
        }

        private ObjectSize calcAngleBottomLeft(long x1, long y1, long x2, long y2)
        {
            if (x1 + MIN_SIZE >= x2)
                x1 = x2 - MIN_SIZE;
            if (y1 - MIN_SIZE <= y2)
                y1 = y2 + MIN_SIZE;
            if (x2 - x1 > width)
                x1 = x2 - width;
            if (y1 - y2 > height)
                y1 = y2 + height;
            // The dragged y is the new bottom and y2 the fixed top, so the values are swapped back
            // into top-left and bottom-right order.
            return ObjectSize.create(Point.create(x1, y2),Point.create(x2, y1));
        }

        private ObjectSize calcAngleBottomRight(long x1, long y1, long x2, long y2)
        {
            if (x2 - MIN_SIZE <= x1)
                x2 = x1 + MIN_SIZE;
            if (y2 - MIN_SIZE <= y1)
                y2 = y1 + MIN_SIZE;
            if (x2 - x1 > width)
                x2 = x1 + width;
            if (y2 - y1 > height)
                y2 = y1 + height;
            return ObjectSize.create(Point.create(x1, y1),Point.create(x2, y2));
        }

        /// <summary>
        /// Only the bottom moves. Take a top of 100 and a page height of 800: a pointer y of 105
        /// lies within MIN_SIZE of the top, so the bottom becomes 110; a pointer y of 1000 exceeds
        /// the 800 height, so the bottom becomes 900.
        /// </summary>
        private ObjectSize calcBottomBorder(long x1, long y1, long x2, long y2)
        {
            if (y2 - MIN_SIZE <= y1)
                y2 = y1 + MIN_SIZE;
            if (y2 - y1 > height)
                y2 = height + y1;
            return ObjectSize.create(Point.create(x1, y1),Point.create(x2, y2));
        }

        private ObjectSize calcTopBorder(long x1, long y1, long x2, long y2)
        {
            if (y1 + MIN_SIZE >= y2)
                y1 = y2 - MIN_SIZE;
            if (y2 - y1 > height)
                y1 = y2 - height;
            return ObjectSize.create(Point.create(x1, y1),Point.create(x2, y2));
        }

        private ObjectSize calcRightBorder(long x1, long y1, long x2, long y2)
        {
            if (x1 + MIN_SIZE >= x2)
                x2 = x1 + MIN_SIZE;
            if (x2 - x1 > width)
                x2 = width + x1;
            return ObjectSize.create(Point.create(x1, y1),Point.create(x2, y2));
        }

        /// <summary>
        /// Only the left edge moves. With a right edge of 200, a pointer x of 195 gives 190; with a
        /// width of 500, a pointer at -400 is pulled back to -300.
        /// </summary>
        private ObjectSize calcLeftBorder(long x1, long y1, long x2, long y2)
        {
            if (x1 + MIN_SIZE >= x2)
                x1 = x2 - MIN_SIZE;
            if (x2 - x1 > width)
                x1 = x2 - width;
            return ObjectSize.create(Point.create(x1, y1),Point.create(x2, y2));
        }

        /// <summary>
        /// Limits the object's new left x to the range from leftMargin to maxX, where maxX is the
        /// box's right edge minus the object's own width. Example: box left 100, width 500, object
        /// 100 wide, so maxX is 500; a pointer x of 550 becomes 500 and 40 becomes 100. The upper
        /// check runs last, so it wins if the two bounds cross.
        /// </summary>
        private long CalcNewLeftTab(Point point,ObjectSize currentSize)
        {
           long newX = point.getX();
            long maxX = width + leftMargin - currentSize.getRightCorner().getX()+currentSize.getLeftCorner().getX();
            if (newX < leftMargin)
                newX = leftMargin;
            if (newX > maxX)
                newX = maxX;
            long result = newX;
            return result;
        }
    }
}
