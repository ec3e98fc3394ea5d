// Drawing primitives of the geometry: turns text runs, lines, rectangles, backgrounds and images
// into render commands on a DrawingAccumulator; in inactive mode (parts not being edited) every
// colour is drawn as a light grey of the same brightness.
using genrap.renderschema;
using genrap.reportschema.document;
using ocean.common;
using Color = genrap.reportschema.@base.Color;

namespace genrap.geom.draw_utils
{
    public class DrawUtils
    {
        private const string SHADOW_COLOR = "#808080";
        private const string HTAB_SIGN = "\u2192";
        private const char SPACE_SIGN = '\u00b7';
        private const char NBSP_SIGN = '\u00b0';

        private readonly DrawingAccumulator acc;
        private readonly bool showSpecialSigns;
        private bool drawInactive;

        public DrawUtils(DrawingAccumulator acc, bool showSpecialSigns)
        {
            this.acc = acc;
            this.showSpecialSigns = showSpecialSigns;
            this.drawInactive = false;
        }

        public virtual void setDrawInactive(bool drawInactive)
        {
            this.drawInactive = drawInactive;
        }

        public virtual bool getDrawInactive()
        {
            return drawInactive;
        }

        public virtual void drawCmd(DrawCmd cmd)
        {
            acc.add(cmd);
        }

        public virtual DrawCmds disposeDrawCmds()
        {
            return acc.dispose();
        }

        /// <summary>
        /// The colour to draw with: unchanged normally; when inactive, "#RRGGBB" becomes a grey
        /// of the same brightness moved half-way to white (black gives #808080). Other colour
        /// strings are kept.
        /// </summary>
        public virtual string color(string c)
        {
            if (!drawInactive || c == null || c.Length != 7 || c[0] != '#')
            {
                return c;
            }
            int rgb;
            if (!int.TryParse(c.Substring(1), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out rgb))
            {
                return c;
            }
            int r = (rgb >> 16) & 0xFF;
            int g = (rgb >> 8) & 0xFF;
            int b = rgb & 0xFF;
            int gray = (r * 30 + g * 59 + b * 11) / 100;
            int light = 128 + gray / 2;
            return "#" + light.ToString("x2") + light.ToString("x2") + light.ToString("x2");
        }

        // ---- backgrounds and rectangles

        public virtual void drawBg(genrap.renderschema.Rect rect, string bgColor)
        {
            acc.add(DrawCmd.createBgRect(DrawBgRect.create(rect, color(bgColor))));
        }

        public virtual void drawBg(genrap.geom.geom_doc.Rect rect, string bgColor)
        {
            drawBg(conv(rect), bgColor);
        }

        public virtual void drawBgFillRect(genrap.renderschema.Rect rect, FillColor fill)
        {
            acc.add(DrawCmd.createBgFillRect(DrawBgFillRect.create(rect, fill)));
        }

        /// <summary>
        /// Fills with a report colour; a transparent colour draws nothing.
        /// </summary>
        public virtual void fillRect(genrap.geom.geom_doc.Rect rect, Color c)
        {
            if (c.isColor())
            {
                drawBg(rect, c.asColor());
            }
        }

        public virtual void drawLine(long x1, long y1, long x2, long y2, genrap.renderschema.LineStyle style, long thickness, Color c)
        {
            if (c.isTransparent())
            {
                return;
            }
            if (!c.isColor())
            {
                throw Err.errM(c);
            }
            acc.add(DrawCmd.createLine(DrawLine.create(x1, y1, x2, y2, style, thickness, color(c.asColor()))));
        }

        private void drawLine(long x1, long y1, long x2, long y2, genrap.renderschema.LineStyle style, long thickness, string c)
        {
            acc.add(DrawCmd.createLine(DrawLine.create(x1, y1, x2, y2, style, thickness, color(c))));
        }

        /// <summary>
        /// The outline of rect: top, bottom, left and right lines.
        /// </summary>
        public virtual void drawRect(genrap.renderschema.Rect rect, genrap.renderschema.LineStyle style, long thickness, Color c)
        {
            long x = rect.getX();
            long y = rect.getY();
            long w = rect.getW();
            long h = rect.getH();
            drawLine(x, y, x + w, y, style, thickness, c);
            drawLine(x, y + h, x + w, y + h, style, thickness, c);
            drawLine(x, y, x, y + h, style, thickness, c);
            drawLine(x + w, y, x + w, y + h, style, thickness, c);
        }

        /// <summary>
        /// As above with a report line style; style none draws nothing.
        /// </summary>
        public virtual void drawRect(genrap.geom.geom_doc.Rect rect, genrap.reportschema.@base.LineStyle style, long thickness, Color c)
        {
            genrap.renderschema.LineStyle rStyle = tryConvLineStyle(style);
            if (rStyle != null)
            {
                drawRect(conv(rect), rStyle, thickness, c);
            }
        }

        private static genrap.renderschema.LineStyle tryConvLineStyle(genrap.reportschema.@base.LineStyle style)
        {
            if (style.isNone())
                return null;
            if (style.isSolid())
                return genrap.renderschema.LineStyle.createSolid();
            if (style.isDashed())
                return genrap.renderschema.LineStyle.createDashed();
            if (style.isDotted())
                return genrap.renderschema.LineStyle.createDotted();
            if (style.isDotdash())
                return genrap.renderschema.LineStyle.createDotdash();
            throw Err.errM(style);
        }

        private static genrap.renderschema.Rect conv(genrap.geom.geom_doc.Rect r)
        {
            return genrap.renderschema.Rect.create(r.getX(), r.getY(), r.getW(), r.getH());
        }

        // ---- images

        /// <summary>
        /// An image of width x height pixels scaled into rect.
        /// </summary>
        public virtual void drawImage(genrap.renderschema.Rect rect, int width, int height, schema.runtime.datatypes.SchemaBinary data)
        {
            acc.add(DrawCmd.createImage(DrawImage.create(rect.getX(), rect.getY(), height, width, rect.getH(), rect.getW(), data)));
        }

        public virtual void drawImage(genrap.renderschema.Rect rect, RSChartImage image)
        {
            drawImage(rect, image.getWidth(), image.getHeigth(), image.getData());
        }

        // ---- text

        private DrawText mkText(string text, RSFont font, long x, long y, string c)
        {
            long fontSize = genrap.reportschema.@base.LengthHelper.calcLogPx(font.getFontSize());
            long density = genrap.reportschema.@base.LengthHelper.calcLogPx(font.getDensity());
            return DrawText.create(x, y, font.getBold(), font.getItalic(), font.getFontName(), fontSize, density, text, c);
        }

        /// <summary>
        /// Draws a text run with its baseline at textBase from the left of rect. A text shadow
        /// (shade) goes under it; for real text (isText) underline and strike-through follow.
        /// With special signs shown, spaces appear as middle dots and hard spaces as degree
        /// signs. A transparent font colour draws nothing. The background is the caller's.
        /// </summary>
        public virtual void drawString(string text, RSFont font, long textBase, genrap.renderschema.Rect rect, long lineH, bool isText)
        {
            Color c = font.getColor();
            if (c.isTransparent())
            {
                return;
            }
            if (!c.isColor())
            {
                throw Err.errM(c);
            }
            string shown = text;
            if (showSpecialSigns && isText)
            {
                shown = shown.Replace(' ', SPACE_SIGN).Replace('\u00a0', NBSP_SIGN);
            }
            if (font.getShade().isSome())
            {
                long off = System.Math.Max(1L, genrap.reportschema.@base.LengthHelper.calcLogPx(font.getFontSize()) / 20);
                acc.add(DrawCmd.createText(mkText(shown, font, rect.getX() + off, textBase + off, color(SHADOW_COLOR))));
            }
            acc.add(DrawCmd.createText(mkText(shown, font, rect.getX(), textBase, color(c.asColor()))));
            if (isText)
            {
                drawTextSpecial(rect, textBase, lineH, font);
            }
        }

        public virtual void drawString(string text, RSFont font, long textBase, genrap.geom.geom_doc.Rect rect, long lineH, bool isText)
        {
            drawString(text, font, textBase, conv(rect), lineH, isText);
        }

        /// <summary>
        /// Underline and strike-through of a run over the width of rect (also for tabs, which
        /// have no glyphs). Lines are a twentieth of the font size thick; the underline sits a
        /// tenth below the baseline, the strike-through three tenths above it. Strong underline
        /// is twice as thick; double lines are drawn twice, a line's thickness apart.
        /// </summary>
        public virtual void drawTextSpecial(genrap.renderschema.Rect rect, long textBase, long lineH, RSFont font)
        {
            Color c = font.getColor();
            if (!c.isColor())
            {
                return;
            }
            string col = c.asColor();
            long fontSize = genrap.reportschema.@base.LengthHelper.calcLogPx(font.getFontSize());
            long thick = System.Math.Max(1L, fontSize / 20);
            long x1 = rect.getX();
            long x2 = rect.getX() + rect.getW();
            genrap.reportschema.@base.Underline u = font.getUnderline();
            long uy = textBase + fontSize / 10;
            if (u.isSingle())
            {
                drawLine(x1, uy, x2, uy, genrap.renderschema.LineStyle.createSolid(), thick, col);
            }
            else if (u.isDouble())
            {
                drawLine(x1, uy, x2, uy, genrap.renderschema.LineStyle.createSolid(), thick, col);
                drawLine(x1, uy + 2 * thick, x2, uy + 2 * thick, genrap.renderschema.LineStyle.createSolid(), thick, col);
            }
            else if (u.isStrong())
            {
                drawLine(x1, uy, x2, uy, genrap.renderschema.LineStyle.createSolid(), 2 * thick, col);
            }
            else if (u.isDotted())
            {
                drawLine(x1, uy, x2, uy, genrap.renderschema.LineStyle.createDotted(), thick, col);
            }
            else if (u.isDashed())
            {
                drawLine(x1, uy, x2, uy, genrap.renderschema.LineStyle.createDashed(), thick, col);
            }
            genrap.reportschema.@base.Strike s = font.getStrike();
            long sy = textBase - fontSize * 3 / 10;
            if (s.isSingle())
            {
                drawLine(x1, sy, x2, sy, genrap.renderschema.LineStyle.createSolid(), thick, col);
            }
            else if (s.isDouble())
            {
                drawLine(x1, sy - thick, x2, sy - thick, genrap.renderschema.LineStyle.createSolid(), thick, col);
                drawLine(x1, sy + thick, x2, sy + thick, genrap.renderschema.LineStyle.createSolid(), thick, col);
            }
        }

        /// <summary>
        /// The special sign of a tab: the sign text (an arrow when the tab's own text is blank) in
        /// the sign font and the given colour, centred in the tab's width.
        /// </summary>
        public virtual void drawColorHTabToken(string c, long signWidth, RSFont signFont, string text, long textBase, genrap.renderschema.Rect rect)
        {
            string sign = (text == null || text.Trim().Length == 0) ? HTAB_SIGN : text;
            long x = rect.getX() + (rect.getW() - signWidth) / 2;
            if (x < rect.getX())
            {
                x = rect.getX();
            }
            acc.add(DrawCmd.createText(mkText(sign, signFont, x, textBase, color(c))));
        }
    }
}
