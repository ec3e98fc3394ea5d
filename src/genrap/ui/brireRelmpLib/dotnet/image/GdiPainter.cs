// Paints draw commands, report pages and printed pages onto a Graphics.
using System;
using System.Drawing;

using genrap.logic.intf;
using genrap.renderschema;
using genrap.ui.brireRelmpLib.dotnet.helpers;

namespace genrap.ui.brireRelmpLib.dotnet.image
{
    /// <summary>
    /// Entry points for painting rendered content. All three go through Painter.PaintPage; bare
    /// draw commands and printed pages are wrapped in a page with empty selection areas and no
    /// caret, so only the report view shows selections. A clip rectangle limits the painting to
    /// that area and the Graphics' own clip is restored afterwards.
    /// </summary>
    public class GdiPainter
    {
        public static void renderDrawComands(Graphics g, DrawCmds drawCmds, WinImageCache ic, PositionTranslator tr, FontMS fms, RectangleF clip)
        {
            RenderDocPage page = RenderDocPage.create(drawCmds, new SelectionArea(), new SelectionArea(), null);
            paintClipped(g, fms, tr, page, ic, clip);
        }

        /// <summary>
        /// Paints one page of the report view, with its selection areas.
        /// </summary>
        public static void paintPage(Graphics g, FontMS fms, PositionTranslator tr, RenderDocPage page, WinImageCache wic, RectangleF clip)
        {
            paintClipped(g, fms, tr, page, wic, clip);
        }

        /// <summary>
        /// Paints one printed page; the printer's Graphics already limits it to the page.
        /// </summary>
        public static void printPage(Graphics g, FontMS fms, PositionTranslator tr, PrintDocPage page, WinImageCache wic)
        {
            RenderDocPage renderPage = RenderDocPage.create(page.getCmds(), new SelectionArea(), new SelectionArea(), null);
            Painter.PaintPage(g, fms, tr, renderPage, wic);
        }

        private static void paintClipped(Graphics g, FontMS fms, PositionTranslator tr, RenderDocPage page, WinImageCache wic, RectangleF clip)
        {
            Region saved = g.Clip;
            try
            {
                g.IntersectClip(clip);
                Painter.PaintPage(g, fms, tr, page, wic);
            }
            finally
            {
                g.Clip = saved;
                saved.Dispose();
            }
        }
    }
}
