/*
 * Draws one rendered report page onto a GDI+ Graphics in three layers: a grey selection layer,
 * then each draw command in list order, then an inverted selection on top. PaintPage dispatches
 * each command to the painter for its kind. Every painter maps page coordinates to device pixels
 * through the shared PositionTranslator and reads colours with ParseColor. Rotated commands
 * recurse into PaintPage under a rotated transform, and the Graphics state is saved and restored
 * around that call. Pens, brushes, fonts and paths are created per call and disposed in using
 * blocks.
 */
using System;
using System.Globalization;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using zalvoza.ocean.geom;
using java.lang;
using java.io;
using genrap.logic.intf;
using genrap.ui.brireRelmpLib.dotnet.image;
using genrap.ui.brireRelmpLib.types;
using genrap.renderschema;
using Rect = genrap.renderschema.Rect;
using Path = genrap.renderschema.Path;


namespace genrap.ui.brireRelmpLib.dotnet.helpers
{
    public class Painter
    {
        /// <summary>
        /// Later commands cover earlier ones because the list is drawn in order. A command whose
        /// kind matches none of the branches is skipped. The variable selection is filled under the
        /// content, while the main selection is inverted over it so it still shows on top of text.
        /// </summary>
        public static void PaintPage(Graphics g, FontMS fms, PositionTranslator tr, RenderDocPage docPage, WinImageCache wic)
        {

            PaintSelectionArea(g, tr, docPage.getVarSelArea(), false);

            DrawCmds drawCmds = docPage.getPage();
            for (int i = 0, N=drawCmds.size(); i<N; ++i) 
            {
                DrawCmd drawCmd = drawCmds.@get(i);
                if (drawCmd.isText()) 
                {
                    PaintText(g, tr, drawCmd.asText(), fms);
                }
                else if (drawCmd.isLine()) 
                {
                    PaintLine(g, tr, drawCmd.asLine());
                }
                else if (drawCmd.isBgRect()) 
                {
                    PaintBgRect(g, tr, drawCmd.asBgRect());
                }
                else if (drawCmd.isImage())
                {
                    PaintImage(g, tr, drawCmd.asImage(), wic);                    
                }
                else if (drawCmd.isBgFillRect())
                {
                    PaintBgFillRect(g, tr, drawCmd.asBgFillRect());
                }
                else if (drawCmd.isRotatedCmds())
                {
                    PaintRotatedCmds(g, fms, tr, drawCmd.asRotatedCmds(), wic);
                }
                else if (drawCmd.isPath())
                {
                    PaintPath(g, tr, drawCmd.asPath());
                }
                else if (drawCmd.isBgPath())
                {
                    PaintBgPath(g, tr, drawCmd.asBgPath());
                }
            }

            PaintSelectionArea(g, tr, docPage.getSelArea(), true);

        }


        /// <summary>
        /// The image is decoded through the cache, keyed by its bytes. The stored width and height
        /// only size the cache entry, while the visual width and height give the drawn size. An
        /// image that cannot be turned into an Image is not drawn.
        /// </summary>
        private static void PaintImage(Graphics g, PositionTranslator tr, DrawImage image, WinImageCache wic)
        {
            schema.runtime.datatypes.SchemaBinary data = image.getData();

            // The int casts drop any fractional part of the page position before translation.
            int x = (int)image.getX();
            int y = (int)image.getY();
            
            int heigth = image.getHeigth();
            int width = image.getWidth();

            int visH = (int)image.getVisualHeight();
            int visW = (int)image.getVisualWidth();

            Image im = wic.tryProcessImage(width, heigth, data);
            
            if (im == null) 
            {
                return;
            }

            RectangleF drawRect = tr.translateRectangle(x, y, visW, visH);
            g.DrawImage(im, drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height );

        }

        private static void PaintBgRect(Graphics g, PositionTranslator tr, DrawBgRect rect) 
        {
            Rect r = rect.getRect();
            // An unparseable colour comes back as Color.Transparent, so such a rectangle fills
            // with nothing visible.
            Color col = ParseColor(rect.getBgColor());

            using (SolidBrush brush = new SolidBrush(col))
            {
                g.FillRectangle(brush, tr.translateRectangle(r.getX(),r.getY(), r.getW(), r.getH()));
            }         
        }

        // Chart fills (bars, legend keys): a plain, half-transparent or two-colour gradient fill.
        private static void PaintBgFillRect(Graphics g, PositionTranslator tr, DrawBgFillRect rect)
        {
            Rect r = rect.getRect();
            RectangleF area = tr.translateRectangle(r.getX(), r.getY(), r.getW(), r.getH());
            using (Brush brush = FillBrush(tr, rect.getFill()))
            {
                g.FillRectangle(brush, area);
            }
        }

        /// <summary>
        /// Any fill that is neither a colour nor an alpha colour is read as a gradient. The
        /// gradient rectangle is one page unit larger in width and height than stored, and colour 1
        /// runs top to bottom into colour 2. The caller owns the returned brush and must dispose
        /// it.
        /// </summary>
        private static Brush FillBrush(PositionTranslator tr, FillColor fill)
        {
            Brush brush;
            if (fill.isColor())
                brush = new SolidBrush(ParseColor(fill.asColor()));
            else if (fill.isAlphaColor())
                brush = new SolidBrush(Color.FromArgb(fill.asAlphaColor().getAlpha(), ParseColor(fill.asAlphaColor().getColor())));
            else
            {
                Rect gr = fill.asGradient().getRect();
                brush = new LinearGradientBrush(tr.translateRectangle(gr.getX(), gr.getY(), gr.getW() + 1, gr.getH() + 1),
                    ParseColor(fill.asGradient().getColor1()), ParseColor(fill.asGradient().getColor2()), LinearGradientMode.Vertical);
            }
            return brush;
        }

        // Chart shapes (pie slices and their sides, 3D line ribbons): the outline of the path, as the PDF
        // generator strokes it (square caps and bevel joins when solid, flat caps and mitre joins when broken).
        private static void PaintPath(Graphics g, PositionTranslator tr, DrawPath path)
        {
            // Thickness goes through the same unit conversion and zoom as coordinates, so strokes
            // scale with the page.
            float thick = tr.dpt.GetPx(path.getThickness()) * tr.zoom;
            LineStyle style = path.getLineStyle();
            using (GraphicsPath gp = ToGraphicsPath(tr, path.getPath()))
            using (Pen pen = new Pen(ParseColor(path.getColor()), thick))
            {
                if (style.isSolid())
                {
                    pen.SetLineCap(LineCap.Square, LineCap.Square, DashCap.Flat);
                    pen.LineJoin = LineJoin.Bevel;
                }
                else
                {
                    pen.SetLineCap(LineCap.Flat, LineCap.Flat, DashCap.Flat);
                    pen.LineJoin = LineJoin.Miter;
                    // A broken style that is none of dotted, dashed or dotdash keeps the pen's
                    // default solid dash style.
                    if (style.isDotted())
                        pen.DashStyle = DashStyle.Dot;
                    else if (style.isDashed())
                        pen.DashStyle = DashStyle.Dash;
                    else if (style.isDotdash())
                        pen.DashStyle = DashStyle.DashDot;
                }
                g.DrawPath(pen, gp);
            }
        }

        // Chart shapes filled with a plain, half-transparent or gradient colour (nonzero winding, as the PDF "f").
        private static void PaintBgPath(Graphics g, PositionTranslator tr, DrawBgPath path)
        {
            using (GraphicsPath gp = ToGraphicsPath(tr, path.getPath()))
            using (Brush brush = FillBrush(tr, path.getFill()))
            {
                g.FillPath(brush, gp);
            }
        }

        // The path starts at its x/y and goes on by straight and cubic Bezier segments; a close segment
        // joins it back to its start.
        private static GraphicsPath ToGraphicsPath(PositionTranslator tr, Path path)
        {
            // Winding fill mode gives the nonzero rule that PaintBgPath's FillPath relies on.
            GraphicsPath gp = new GraphicsPath(FillMode.Winding);
            // cur holds the current point, because AddLine and AddBezier both need an explicit
            // start point.
            PointF cur = tr.translatePoint(path.getX(), path.getY());
            PathSegments segments = path.getSegments();
            for (int i = 0, N = segments.size(); i < N; ++i)
            {
                PathSegment segment = segments.@get(i);
                if (segment.isLineTo())
                {
                    PointF p = tr.translatePoint(segment.asLineTo().getX(), segment.asLineTo().getY());
                    gp.AddLine(cur, p);
                    cur = p;
                }
                else if (segment.isCubicTo())
                {
                    CubicSegmentTo c = segment.asCubicTo();
                    PointF p = tr.translatePoint(c.getX3(), c.getY3());
                    gp.AddBezier(cur, tr.translatePoint(c.getX1(), c.getY1()), tr.translatePoint(c.getX2(), c.getY2()), p);
                    cur = p;
                }
                else if (segment.isClosePath())
                {
                    gp.CloseFigure();
                    // After a close, the current point returns to the path's own start point,
                    // whatever figure was just closed. Segments of an unmatched kind are skipped
                    // without moving cur.
                    cur = tr.translatePoint(path.getX(), path.getY());
                }
            }
            return gp;
        }

        // Chart texts: the nested commands turned by the angle (degrees, counter-clockwise) about the given point.
        private static void PaintRotatedCmds(Graphics g, FontMS fms, PositionTranslator tr, DrawRotatedCmds rCmds, WinImageCache wic)
        {
            // The centre is translated to device pixels first, so that translating to the centre,
            // rotating and translating back all happen in device space. The angle is negated
            // because GDI+ turns positive angles clockwise on a y-down surface.
            PointF c = tr.translatePoint(rCmds.getRotatex(), rCmds.getRotatey());
            GraphicsState state = g.Save();
            g.TranslateTransform(c.X, c.Y);
            g.RotateTransform((float)-rCmds.getAngle());
            g.TranslateTransform(-c.X, -c.Y);
            // The nested commands are wrapped as a page with empty selections, so no selection
            // layer is drawn. The translator is passed unchanged because the rotation lives in the
            // Graphics transform.
            PaintPage(g, fms, tr, RenderDocPage.create(rCmds.getCmds(), new SelectionArea(), new SelectionArea(), null), wic);
            // Without this restore, the rotation would stay on the Graphics for every later
            // command.
            g.Restore(state);
        }

        private static void PaintLine(Graphics g, PositionTranslator tr, DrawLine line) 
        {
            PointF p1 = tr.translatePoint(line.getX1(), line.getY1());
            PointF p2 = tr.translatePoint(line.getX2(), line.getY2());

            float thick = tr.dpt.GetPx(line.getThickness()) * tr.zoom;
		    Color clr = ParseColor(line.getColor());
		    
            // The end points are truncated to whole pixels for the int overload.
            PaintLine(g, thick, clr, line.getLineStyle(), (int)p1.X, (int)p1.Y, (int)p2.X, (int)p2.Y);

	    }

	    /// <summary>
	    /// Takes device pixels directly, so callers outside the page mapping can use it. A style
	    /// that matches none of the four keeps the pen's default solid dash style.
	    /// </summary>
	    public static void PaintLine(Graphics g, float thick, Color color, LineStyle style, int sx, int sy, int ex, int ey) 
        {
            using (Pen pen = new Pen(color, (float)thick))
            {
                
                if (style.isSolid()) 
                {
                    pen.DashStyle = DashStyle.Solid;
                } 
                else if (style.isDotted()) 
                {
                    pen.DashStyle = DashStyle.Dot;
                } 
                else if (style.isDashed()) 
                {
                    pen.DashStyle = DashStyle.Dash;
                } 
                else if (style.isDotdash()) 
                {
                    pen.DashStyle = DashStyle.DashDot;
                }

                g.DrawLine(pen, sx, sy, ex, ey);

            }
        }

	    private static void PaintText(Graphics g, PositionTranslator tr, DrawText text, FontMS fms) 
        {

            FontStyle fs = FontStyle.Regular;
            if (text.getBold()) 
            {
                fs |= FontStyle.Bold;
		    }
		    if (text.getItalic()) 
            {
                fs |= FontStyle.Italic;
		    }
		    
		    Color clr = ParseColor(text.getColor());
		    
            // The font size is converted like line thickness: page units to pixels, then the zoom.
            float fnsizePx = (float)(tr.dpt.GetPx(text.getFontSize()) * tr.zoom);

		    // The per-character widths and the ascent and descent come from these metrics, not
		    // from GDI+, so glyph placement follows the metrics' own numbers.
		    FontMS.FontM fmetrics = fms.getFontMetrics(text.getFontName(), text.getBold(), text.getItalic());

		    using (Font font = genrap.ui.compLib.dotnet.helpers.FontFactory.createFont(text.getFontName(), fnsizePx, fs, GraphicsUnit.Pixel))
            {
                
                // This is the share of the font height above the baseline. Example: ascent 800 and
                // descent 200 give 0.8, so with a 20 px font height the text is raised 16 px. The
                // text's y is a baseline, while DrawString places the top of the glyphs.
                double yRatio = fmetrics.getAscent() / (double) (fmetrics.getDescent() + fmetrics.getAscent());
                
                float yOffset = (float)(font.GetHeight(96) * yRatio);

                using (Brush brush = new SolidBrush(clr))
                {
                    // x stays in page units and is translated for each character, so pixel
                    // rounding does not build up along the string.
                    float x = text.getX();
                    int y = (int)System.Math.Round((tr.translatePoint(0, text.getY()).Y) - yOffset);

                    string txt = text.getText();

				    // Each character is drawn on its own at the metric position.
				    // GenericTypographic keeps GDI+ from adding its own padding.
				    for (int i = 0; i < txt.Length; ++i) 
                    {
					    string c = txt.Substring(i, 1);

                        g.DrawString(c, font, brush, (int)System.Math.Round(tr.translatePoint(x,0).X),
					                         (float) y, StringFormat.GenericTypographic);

                        float w = (float)fmetrics.getWidth(c[0]);
                        // Converts a metric width to page units; a width of 500 at scale 1000 and
                        // size 12 gives 6. Density, already in page units, is added to every
                        // character after scaling, as the layout measures it (TextMetrics).
                        w = (float)(text.getFontSize() * w / fmetrics.getScale() + text.getDensity());
                        x += w;
                    }

                }

            }

        }

        /// <summary>
        /// A null area draws nothing. Rectangle edges are rounded rather than sizes, so
        /// neighbouring rectangles meet without gaps. Example: X 10.4 and width 5.3 give left 10,
        /// right round(15.7) = 16, width 6. When invert is true the rectangle goes to
        /// Win32Gdi.invertOnGraphics, otherwise it is filled light grey.
        /// </summary>
        private static void PaintSelectionArea(Graphics g, PositionTranslator tr, SelectionArea area, bool invert)
        {
            if (area != null)
            {
                for (int i = 0; i < area.size(); i++)
                {
                    Rect r = area.@get(i);
                    RectangleF floatRect = tr.translateRectangle(r.getX(), r.getY(), r.getW(), r.getH());

                    int xF = (int)System.Math.Round(floatRect.X);
                    int widthF = (int)(System.Math.Round((floatRect.X + floatRect.Width))) - xF;
                    int yF = (int)System.Math.Round(floatRect.Y);
                    int heightF = (int)(System.Math.Round(floatRect.Y + floatRect.Height)) - yF;

                    if(invert)
                    {
                        genrap.ui.brireRelmpLib.dotnet.gdi.Win32Gdi.invertOnGraphics(g, new zalvoza.ocean.geom.RectInt(xF, yF, widthF, heightF));
                    } else
                    {
                        g.FillRectangle(Brushes.LightGray, xF, yF, widthF, heightF);
                    }

                }

            }

        }




        /// <summary>
        /// Only the '#RRGGBB' form is read. For example, '#FF8000' gives red 255, green 128, blue
        /// 0. A wrong length, a missing '#' or digits that do not parse are logged, and the result
        /// is Color.Transparent.
        /// </summary>
        public static Color ParseColor(string color) 
        {
            if (color.Length == 7 && color[0] == '#') 
            {
                try 
                {
                    int red = int.Parse(color.Substring(1, 2), NumberStyles.HexNumber); //Integer
			        int green = int.Parse(color.Substring(3, 2), NumberStyles.HexNumber); //Integer
		            int blue = int.Parse(color.Substring(5, 2), NumberStyles.HexNumber); //Integer

                    return Color.FromArgb(red, green, blue);

                }
                catch 
                {
                    ocean.common.Err.info("Invalid color format = " + color);

                }
            }
            else 
            {
                ocean.common.Err.info("Invalid color format = " + color);
            }

            return Color.Transparent; 
        }


    }
}
