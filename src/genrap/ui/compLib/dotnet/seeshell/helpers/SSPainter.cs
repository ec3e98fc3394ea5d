/*
 * Renders a list of seeshell draw commands onto a GDI+ Graphics surface. paint walks the list in
 * order and hands each command to one of four routines: filled rectangles, text, lines and images.
 * Colors are rebuilt as System.Drawing colors. Text placement uses the font metrics from
 * FontMSImpl. Images are looked up in an ImageSet by the integer stored in the command's image.
 * The methods share no state, and each call makes its own brushes, pens and fonts.
 */
using System.Drawing;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.framework;
using java.util;
using ocean.common;
using seeshell.intf;
using static seeshell.intf.FontMSFunc;
using seeshell.types;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;


namespace genrap.ui.compLib.dotnet.seeshell.helpers
{
    public class SSPainter
    {
        /// <summary>
        /// Commands are drawn in list order, so a later command paints over any earlier one that
        /// overlaps it.
        /// </summary>
        public static void paint(Graphics g, SSDrawCmds cmds, FontMSImpl fms, ImageSet imageSet)
        {
            for (int n = 0; n < cmds.size(); ++n)
            {
                SSDrawCmd cmd = cmds.get(n);
                // A command that matches none of the four kinds is skipped and draws nothing.
                if (cmd.isBgRect())
                {
                    DrawBgRect bgRect = cmd.asBgRect();
                    drawBgRect(g, bgRect);
                }
                else
                    if (cmd.isText())
                    {
                        DrawText text = cmd.asText();
                        drawText(g, text, fms);
                    }
                    else
                        if (cmd.isLine())
                        {
                            DrawLine line = cmd.asLine();
                            drawLine(g, line);
                        }
                        else
                            if (cmd.isImage())
                            {
                                DrawImage image = cmd.asImage();
                                drawImage(g, image, imageSet);
                            }
            }
        }

        static void drawImage(Graphics g, DrawImage image, ImageSet imageSet)
        {
            global::seeshell.types.Image image1 = image.getImage();
            int x = image.getX();
            int y = image.getY();

            // The image's data is the key into imageSet. TypesConverter.convertIcons sets that
            // data to the image's index i, so for the third icon the call becomes
            // imageSet.getImage(2).
            int imageKey = image1.getData();
            System.Drawing.Image image2 = imageSet.getImage(imageKey);

            // This overload scales the bitmap to the width and height stored in the seeshell
            // image. Icons built by convertIcons are therefore drawn at 16x16.
            g.DrawImage(image2, x, y, image1.getWidth(), image1.getHeigth());
        }

        static void drawBgRect(Graphics g, DrawBgRect bgRect)
        {
            Rect rect = bgRect.getRect();

            DrawColor drawColor = bgRect.getBgColor();
            RGBAColor rgbaColor = drawColor.getBase();

            // Color.FromArgb takes alpha first, so the components are reordered from the RGBA
            // source.
            var brush = new SolidBrush(Color.FromArgb(rgbaColor.getA(), rgbaColor.getR(), rgbaColor.getG(), rgbaColor.getB()));

            g.FillRectangle(brush, rect.getX(), rect.getY(), rect.getW(), rect.getH());
        }

        static void drawText(Graphics g, DrawText text, FontMSImpl fms)
        {
            SSFont ssFont = text.getFont();
            // The metrics are chosen by name, bold and italic only. Size is applied later through
            // scaleCharWidth.
            FontMFunc fontMetrics = fms.getFontMetrics(ssFont.getFontName(), ssFont.getBold(), ssFont.getItalic());

            string str = text.getText();

            RGBColor rgbColor = ssFont.getColor();
            // The three-argument FromArgb gives a fully opaque color, because the font color
            // carries no alpha.
            Color color = Color.FromArgb(rgbColor.getR(), rgbColor.getG(), rgbColor.getB());
            SolidBrush brush = new SolidBrush(color);

            bool isBold = ssFont.getBold();
            bool isItalic = ssFont.getItalic();
            FontStyle fontStyle = FontStyle.Regular;
            if (isBold)
            {
                fontStyle |= FontStyle.Bold;
            }
            if (isItalic)
            {
                fontStyle |= FontStyle.Italic;
            }

            int fontSize = ssFont.getFontSize();
            // fntPt is used three times below: as the font's em size, as the upward shift from the
            // command's y, and as the scale for per-letter advances.
            float fntPt = LengthHelper.calcPtFromPx(fontSize);
            System.Drawing.Font font = FontFactory.createFont(ssFont.getFontName(), fntPt, fontStyle, GraphicsUnit.Pixel);

            // In letterwise mode each character is drawn alone. The next x comes from the
            // FontMSImpl width, not from a GDI+ measurement, so spacing follows those metrics.
            if (text.getLetterwise())
            {
                double x = text.getX();

                for (int i = 0; i < str.Length; ++i)
                {
                    string letter = str.Substring(i, 1);
                    char c = str.ToCharArray()[i];
                    double width = fontMetrics.getWidth(c);
                    RectangleF letterRect = new RectangleF();
                    letterRect.X = (float) x;
                    // The rectangle's top is the given y minus fntPt. For example, y = 20 with
                    // fntPt = 9 puts the top at 11.
                    letterRect.Y = (float) text.getY() - fntPt;
                    // GenericTypographic leaves out the extra padding that the default
                    // StringFormat adds around text, so glyphs start at the computed x.
                    g.DrawString(letter, font, brush, letterRect, StringFormat.GenericTypographic);
                    x += LengthHelper.scaleCharWidth(fntPt, (float) width);
                }
            }
            else
            {
                RectangleF strRect = new RectangleF();
                strRect.X = (float) text.getX();
                strRect.Y = (float) text.getY() - fntPt;
                g.DrawString(str, font, brush, strRect, StringFormat.GenericTypographic);
            }
        }

        static void drawLine(Graphics g, DrawLine line)
        {
            DrawColor drawColor = line.getColor();
            RGBAColor color = drawColor.getBase();
            LineStyle style = line.getLineStyle();
            int thickness = line.getThickness();

            Point p1 = new Point();
            p1.X = line.getX1();
            p1.Y = line.getY1();

            Point p2 = new Point();
            p2.X = line.getX2();
            p2.Y = line.getY2();

            Color col = Color.FromArgb(color.getA(), color.getR(), color.getG(), color.getB());

            SolidBrush brush = new SolidBrush(col);
            // The pen's color is set again and its width is set from the command's thickness.
            Pen pen = new Pen(brush);

            pen.Color = col;
            pen.Width = thickness;
            // A style that matches none of these four checks keeps the pen's default dash style,
            // which is solid.
            if (style.isSolid())
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else if (style.isDotted())
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            }
            else if (style.isDashed())
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            else if (style.isDotdash())
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            }

            g.DrawLine(pen, p1, p2);
        }
    }
}
