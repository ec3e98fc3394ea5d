/*
 * Maps page coordinates to device pixels. A page value is converted to pixels by the
 * DpiTranslator, multiplied by zoom and shifted by the rx and ry origin. Instances never change;
 * translate, scale and changeResolution each return a new translator. The Relative variants skip
 * the DpiTranslator step and take values that are already pixels.
 */
using System.Drawing;

namespace genrap.ui.brireRelmpLib.dotnet.helpers
{
    /** Rx/Ry are the absolute position on the widget, everything else relative position*/
    public class PositionTranslator
    {

        private readonly float rx;
        private readonly float ry;
        public readonly float zoom;

        public readonly DpiTranslator dpt;

        public PositionTranslator(DpiTranslator dpt, float rx, float ry, float zoom) 
        {
            this.dpt = dpt;
            this.rx = rx;
            this.ry = ry;
            this.zoom = zoom;
        }

        /// <summary>
        /// The offsets are added to the origin as pixels, unaffected by the zoom.
        /// </summary>
        public PositionTranslator translate(int dx, int dy) 
        {
            return new PositionTranslator(dpt, rx+dx, ry+dy, zoom);
        }
        
        /// <summary>
        /// Zooms multiply: a zoom of 2 scaled by 1.5 gives 3. The origin is left as it is.
        /// </summary>
        public PositionTranslator scale(float scale) 
        {
            return new PositionTranslator(dpt, rx, ry, scale * zoom);
        }

        /// <summary>
        /// Moves to another output resolution, keeping the dpi and the zoom. The origin is rescaled
        /// by the ratio of new to old resolution. For example, origin 50 at resolution 100 moved to
        /// 300 becomes 150.
        /// </summary>
        public PositionTranslator changeResolution(float newRes) 
        {
            float newZoom = newRes / dpt.GetResolution();
            float newRx = rx * newZoom;
            float newRy = ry * newZoom;

            return new PositionTranslator(new DpiTranslator(dpt.GetDPI(), newRes), newRx, newRy, zoom);
        }


        public float translateX(long x) 
        {
            return dpt.GetPx(x) * zoom + rx;
        }

        public float translateY(long y) 
        {
            return dpt.GetPx(y) * zoom + ry;
        }

        public float translateY(float y) 
        {
            return dpt.GetPx(y) * zoom + ry;
        }

        public PointF translatePoint(float x, float y) 
        {
            float xres = dpt.GetPx(x) * zoom + rx;
            float yres = dpt.GetPx(y) * zoom + ry;
            return new PointF(xres, yres);
        }

        public PointF translateRelativePoint(float x, float y) 
        {
            float xres = x * zoom + rx;
            float yres = y * zoom + ry;
            return new PointF(xres, yres);
        }

        public PointF translatePoint(int x, int y) 
        {
            return translatePoint((float)x, (float)y);
        }

        public PointF translateRelativePoint(int x, int y) 
        {
            return translateRelativePoint((float)x, (float)y);
        }

        public PointF translatePoint(long x, long y) 
        {
            return translatePoint((float)x, (float)y);
        }

        public PointF translateRelativePoint(long x, long y) 
        {
            return translateRelativePoint((float)x, (float)y);
        }

        /// <summary>
        /// Both corners are mapped and the size is their difference, so the size is scaled but not
        /// shifted by the origin.
        /// </summary>
        public RectangleF translateRectangle(int x, int y, int w, int h) 
        {
            PointF p0 = translatePoint(x, y);
            PointF p1 = translatePoint(x + w, y + h);
            return new RectangleF(p0.X, p0.Y, p1.X - p0.X, p1.Y - p0.Y);
        }

        /// <summary>
        /// The size is scaled by zoom only; the origin moves the position but not the size.
        /// </summary>
        public RectangleF translateRelativeRectangle(int x, int y, int w, int h) 
        {
            PointF p = translateRelativePoint(x, y);
            float w2 = w * zoom;
            float h2 = h * zoom;
            return new RectangleF(p.X, p.Y, w2, h2);
        }

        /// <summary>
        /// Values must fit in an int, because they are cast down before mapping.
        /// </summary>
        public RectangleF translateRectangle(long x, long y, long w, long h) 
        {
            return translateRectangle((int)x, (int)y, (int)w, (int)h);
        }

        public RectangleF translateRelativeRectangle(long x, long y, long w, long h) 
        {
            return translateRelativeRectangle((int)x, (int)y, (int)w, (int)h);
        }

    }
}
