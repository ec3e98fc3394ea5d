/*
 * Renders a list of draw commands into a white bitmap and returns it as PNG bytes wrapped in a
 * SchemaBinary. The bitmap is the description's width and height times its zoom. renderAsBlob
 * sizes the bitmap, tryRenderAsBlob creates and disposes it around the drawing, render sets up the
 * coordinate mapping, and tryConvert encodes the result. A null from the drawing or encoding step
 * becomes SchemaBinary.ZERO.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using genrap.ui.brireRelmpLib.dotnet.image;
using genrap.ui.compLib.dotnet.helpers;
using genrap.logic.intf;
using genrap.renderschema;
using schema.runtime.datatypes;

namespace genrap.ui.brireRelmpLib.dotnet.helpers
{
    public class ImageRenderer
    {

        /// <summary>
        /// Resolution given to the DpiTranslator that render builds, so every coordinate in the
        /// draw commands is converted through it.
        /// </summary>
        private static readonly float DPI = 65536;

        private static void render(Graphics g, DrawCmds drawCmds, WinImageCache ic, FontMS fms, RectangleF clip, double zoom) 
        {
            // The origin is 0,0, so commands land directly on the bitmap. The zoom is the same one
            // renderAsBlob used to size the bitmap.
            PositionTranslator tr = new PositionTranslator(new DpiTranslator(DPI), 0, 0, (float) zoom) ;
            GdiPainter.renderDrawComands(g, drawCmds, ic, tr, fms, clip);
        }

        private static byte[] tryRenderAsBlob(DrawCmds drawCmds, int width, int height, WinImageCache ic, FontMS fms, double zoom)
        {
            Bitmap bmp = new Bitmap(width, height);
            try
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    if (g == null)
                    {
                        return null;
                    }

                    // A new Bitmap starts fully transparent, so the background is filled before
                    // anything is drawn.
                    g.Clear(Color.White);

                    RectangleF clip = new RectangleF(0,0, width, height);
                    render(g, drawCmds, ic, fms, clip, zoom);
                }

                // Encoding runs after the Graphics has been disposed, so the bitmap holds all the
                // drawing.
                byte[] data = tryConvert(bmp);

                return data;
            }
            finally
            {
                bmp.Dispose();
            }

        }

        public static SchemaBinary renderAsBlob(ImageDesc desc, FontMS fms, WinImageCache wic)
        {

            // Example: width 200 at zoom 1.5 gives 300 pixels. Math.Round rounds halves to even,
            // so 2.5 gives 2.
            int width = (int)Math.Round((double)desc.getWidth() * desc.getZoom()); ;
            int height = (int)Math.Round((double)desc.getHeight() * desc.getZoom()); ;

            byte[] data = tryRenderAsBlob(desc.getDrawCmds(), width, height, wic, fms, desc.getZoom());
            if (data == null)
            {
                return SchemaBinary.ZERO;
            }

            // SchemaBinary holds signed bytes. The cast keeps the bit pattern, so 200 becomes -56.
            sbyte[] sdata = new sbyte[data.Length];
            for (int i = 0; i < data.Length; ++i)
            {
                sdata[i] = (sbyte)data[i];
            }

            return SchemaBinary.create(sdata);

        }

        private static byte[] tryConvert(Bitmap bmp)
        {
            
            MemoryStream stm = new MemoryStream();
            // The clone to Format32bppRgb leaves out the alpha channel before PNG encoding.
            Bitmap bmp2 = (Bitmap) bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), PixelFormat.Format32bppRgb);
            bmp2.Save(stm, System.Drawing.Imaging.ImageFormat.Png);
            bmp2.Dispose();
            stm.Seek(0, SeekOrigin.Begin);
            byte[] blob = stm.ToArray();
            
            try
            {
                stm.Close();
            }
            catch (Exception)
            {
                // The only path that returns null here is when closing the stream throws.
                return null;
            }

            return blob;
        }


    }
}
