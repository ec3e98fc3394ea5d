/*
 * Replays a list of draw commands onto a GDI+ Graphics: background rectangles, text and lines.
 * Commands are drawn in list order, so later ones paint over earlier ones. Commands of any other
 * kind are skipped without notice. Rectangles and lines take an optional alpha channel that
 * defaults to opaque 255, while text is always opaque.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using genrap.logic.intf;
using genrap.ui.compLib.types;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;


namespace genrap.ui.compLib.dotnet.helpers
{

	public class Painter
	{
		public Painter() { }

		public static void paint(Graphics g, SSDrawCmds cmds, genrap.logic.intf.FontMS fms)
		{
			for (int i = 0; i < cmds.size(); i++)
			{
				SSDrawCmd cmd = cmds.get(i);
				if (cmd.isBgRect())
				{
					drawBgRect(g, cmd.asBgRect());
				}
				else if (cmd.isText())
				{
					drawText(g, cmd.asText(), fms);
				}
				else if (cmd.isLine())
				{
					drawLine(g, cmd.asLine());
				}
			}
		}

		private static void drawBgRect(Graphics g, DrawBgRect bgRect)
		{
			Rect rect = bgRect.getRect();
			DrawColor c = bgRect.getBgColor();
			int alpha;
			// A missing alpha channel means fully opaque; when present, it is read as a Number and
			// cut to an int.
			if (c.tryGetAlphaChannel() != null)
				alpha = ((java.lang.Number)c.tryGetAlphaChannel()).intValue();
			else
				alpha = 255;
			RGBColor baseColor = c.getBase();
			Color cr = Color.FromArgb(alpha, baseColor.getR(), baseColor.getG(), baseColor.getB());
			SolidBrush brush = new SolidBrush(cr);
			g.FillRectangle(brush, rect.getX(), rect.getY(), rect.getW(), rect.getH());
		}

		/// <summary>
		/// Builds a pixel-unit font from the name, the size and the bold and italic flags. The
		/// layout rectangle's top is placed one font size above getY. For example, y=100 with size
		/// 12 puts the top at 88. The rectangle has zero width and height, so GDI+ applies no
		/// wrapping or clipping.
		/// </summary>
		private static void drawText(Graphics g, DrawText text, FontMS fms)
		{
			SSFont f = text.getFont();
			String myText = text.getText();
			RGBColor rc = f.getColor();
			Color cr = Color.FromArgb(rc.getR(), rc.getG(), rc.getB());
			SolidBrush brush = new SolidBrush(cr);

			bool bold = f.getBold();
			bool italic = f.getItalic();
			FontStyle fs = FontStyle.Regular;
			if (bold)
				fs |= FontStyle.Bold;
			if (italic)
				fs |= FontStyle.Italic;

			Font useFont = FontFactory.createFont(f.getFontName(), f.getFontSize(), fs, GraphicsUnit.Pixel);
			RectangleF rect = new RectangleF();
			rect.X = text.getX();
			rect.Y = text.getY() - f.getFontSize();
			g.DrawString(text.getText(), useFont, brush, rect, StringFormat.GenericTypographic);
		}

		/// <summary>
		/// The colour uses the same alpha default as drawBgRect. Each line style maps to a dash
		/// style; a style matching none of the four leaves the pen's default, which is solid.
		/// </summary>
		private static void drawLine(Graphics g, DrawLine line)
		{
			DrawColor c = line.getColor();
			RGBColor rc = c.getBase();
			int alpha;
			if (c.tryGetAlphaChannel() != null)
				alpha = ((java.lang.Number)c.tryGetAlphaChannel()).intValue();
			else
				alpha = 255;
			LineStyle lineStyle = line.getLineStyle();

			Point start = new Point();
			start.X = line.getX1();
			start.Y = line.getY1();
			Point end = new Point();
			end.X = line.getX2();
			end.Y = line.getY2();

			Color cr = Color.FromArgb(alpha, rc.getR(), rc.getG(), rc.getB());
			SolidBrush brush = new SolidBrush(cr);
			Pen pen = new Pen(brush);
			pen.Color = cr;
			if (lineStyle.isSolid())
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			else if (lineStyle.isDotted())
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			else if (lineStyle.isDashed())
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			else if (lineStyle.isDotdash())
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
			g.DrawLine(pen, start, end);
		}
	}
}
