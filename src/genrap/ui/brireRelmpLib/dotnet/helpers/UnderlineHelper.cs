/*
 * Draws an underline of the given style as a horizontal line from x to x + width at y, with a
 * thickness of at least 1. A style of none draws nothing.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using genrap.reportschema.@base;
using Color = System.Drawing.Color;



namespace genrap.ui.brireRelmpLib.dotnet.helpers
{
    public class UnderlineHelper
    {
        public static void drawUnderline(Graphics g, Underline undr, Color color, float thick, int x, int width, int y)
        {
            thick = Math.Max(1, thick);

            DashStyle dashStyle = DashStyle.Solid;

            if (undr.isNone())
            {
                return;
            }
            else if (undr.isSingle())
            {
                dashStyle = DashStyle.Solid;
            }
            else if (undr.isDouble())
            {
                // For a double underline, the first line goes one thickness below y and the second
                // 1.2 thicknesses above that. Example: thickness 2 at y 100 draws lines at 102 and
                // 100.
                y += (int)thick;
                dashStyle = DashStyle.Solid;
            }
            else if (undr.isStrong())
            {
                // A strong underline is 1.65 times thicker, so thickness 2 becomes 3.3.
                thick *= 1.65f;
                dashStyle = DashStyle.Solid;
            }
            else if (undr.isDashed())
            {
                dashStyle = DashStyle.Dash;
            }
            else if (undr.isDotted())
            {
                dashStyle = DashStyle.Dot;
            }
            else
            {
                ocean.common.Err.err("Cann't recognize underline = " + undr);
            }

            using (Pen pen = new Pen(color, thick))
            {
                pen.DashStyle = dashStyle;
                g.DrawLine(pen, x, y, x + width, y);

                if (undr.isDouble())
                {
                    y -= (int)(thick * 1.2f);
                    g.DrawLine(pen, x, y, x + width, y);
                }

            }


        }

    }
}
