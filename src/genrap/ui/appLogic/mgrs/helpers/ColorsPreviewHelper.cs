/*
 * Builds the draw-command list for a small color preview strip of 123 by 15 pixels: a
 * window-colored background, a one-pixel gray frame, then eight framed square swatches in a row.
 * getDrawCmds is the public entry point. It converts pixel values through lpx and formats colors
 * with toString. It then passes the growing command list through drawBorder and drawColors,
 * reassigning it after each step. Slots with no user color are filled with the window color, so
 * the strip keeps eight framed squares.
 */
namespace genrap.ui.appLogic.mgrs.helpers
{
	using System;
	using System.Linq;
	using System.Text;
	using genrap.ui.appLogic.mgrs.types;
	using genrap.ui.compLib.types;

	public class ColorsPreviewHelper
	{
		/// <summary>
		/// Number of swatch slots drawn; user colors past this index are not shown.
		/// </summary>
		private const int NUMBER_OF_COLORS = 8;
		private const int XBORDERSPACE = 7;
		private const int YBORDERSPACE = 6;
		private static readonly System.String LINECOLOR = "#6c6c6c";
		private const int LINEWIDTH = 1;
		/// <summary>
		/// Side length of each square swatch in pixels, before lpx conversion.
		/// </summary>
		private const int COLSQ = 10;
		private const int SPACEBETWEENCOLORS = 4;
		private const int DPI = 65536;
		/// <summary>
		/// Preview size in pixels; getDrawCmds converts both sides with lpx for the background and
		/// the outer frame.
		/// </summary>
		public static readonly genrap.ui.compLib.types.Size SIZE = genrap.ui.compLib.types.Size.create(123, 15);
		public static genrap.renderschema.DrawCmds getDrawCmds(genrap.ui.compLib.types.RGBColors userColors, genrap.ui.compLib.types.RGBColor windowColorRgb)
		{
			// The window color is formatted once and reused both as the background and as the fill
			// for empty slots.
			System.String windowColor = genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.toString(windowColorRgb);
			genrap.renderschema.DrawCmds res = genrap.renderschema.DrawCmds.EMPTY;
			genrap.renderschema.Rect clRect = genrap.renderschema.Rect.create(0, 0, genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.lpx(genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.SIZE.getW()), genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.lpx(genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.SIZE.getH()));
			res = res.add(genrap.renderschema.DrawCmd.mkBgRect(clRect, windowColor));
			// The outer frame spans the whole background rectangle, from (0,0) to its converted
			// width and height.
			res = genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.drawBorder(0, 0, clRect.getW(), clRect.getH(), genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.LINECOLOR, genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.lpx(1), res);
			res = genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.drawColors(res, userColors, windowColor);
			return res;
		}

		/// <summary>
		/// Converts a pixel count to the logical units the draw commands use, via
		/// LengthHelper.px2logpx at the fixed DPI value; every coordinate and size in this class
		/// passes through it.
		/// </summary>
		private static long lpx(long px)
		{
			long res = genrap.reportschema.@base.LengthHelper.px2logpx((double)px, (double)DPI);
			return res;
		}

		private static genrap.renderschema.DrawCmds drawColors(genrap.renderschema.DrawCmds cmds, genrap.ui.compLib.types.RGBColors userColors, System.String windowColor)
		{
			System.Int32 xBorderSpace = 7;
			System.Int32 yBorderSpace = 6;
			for (System.Int32 i = 0; i < NUMBER_OF_COLORS; i++)
			{
				// Indices at or beyond userColors.size() take the window color, so with three user
				// colors the last five slots blend into the background and only their frames show.
				System.String color = (i >= userColors.size()) ? windowColor : genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.toString(userColors.get(i));
				// Left edge of slot i in pixels: 7 plus 14 per slot (a 4-pixel gap plus the
				// 10-pixel width). For i = 0 it is 7, for i = 1 it is 21, and for i = 7 it is 105,
				// so the last square ends at 115, inside the 123-pixel width.
				System.Int32 Xoffset = xBorderSpace + i * 4 + i * COLSQ;
				genrap.renderschema.Rect colRect = genrap.renderschema.Rect.create(lpx(Xoffset), lpx(yBorderSpace), lpx(COLSQ), lpx(COLSQ));
				cmds = cmds.add(genrap.renderschema.DrawCmd.createBgRect(genrap.renderschema.DrawBgRect.create(colRect, color)));
				// The frame uses the same converted corners as the fill rectangle, so it outlines
				// each swatch exactly.
				cmds = genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.drawBorder(genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.lpx(Xoffset), genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.lpx(yBorderSpace), genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.lpx(Xoffset) + colRect.getW(), genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.lpx(yBorderSpace) + colRect.getH(), genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.LINECOLOR, genrap.ui.appLogic.mgrs.helpers.ColorsPreviewHelper.lpx(LINEWIDTH), cmds);
			}
			return cmds;
		}

		/// <summary>
		/// Formats a color as "#rrggbb" in lowercase hex. Convert.ToString with base 16 drops
		/// leading zeros, so single-digit parts are padded: (10, 255, 0) gives "a", "ff", "0",
		/// which become "#0aff00".
		/// </summary>
		private static System.String toString(genrap.ui.compLib.types.RGBColor rgb)
		{
			System.String R = System.Convert.ToString(rgb.getR(), 16);
			System.String G = System.Convert.ToString(rgb.getG(), 16);
			System.String B = System.Convert.ToString(rgb.getB(), 16);
			if (R != null && R.Length == 1)
			{
				R = new System.Text.StringBuilder().Append("0").Append(R).ToString();
			}
			if (G != null && G.Length == 1)
			{
				G = new System.Text.StringBuilder().Append("0").Append(G).ToString();
			}
			if (B != null && B.Length == 1)
			{
				B = new System.Text.StringBuilder().Append("0").Append(B).ToString();
			}
			return new System.Text.StringBuilder().Append("#").Append(R).Append(G).Append(B).ToString();
		}

		/// <summary>
		/// Appends four solid lines tracing the rectangle from (x1,y1) down to (x1,y2), across to
		/// (x2,y2), up to (x2,y1) and back to (x1,y1), then returns the extended list for the
		/// caller to keep.
		/// </summary>
		private static genrap.renderschema.DrawCmds drawBorder(long x1, long y1, long x2, long y2, System.String color, long width, genrap.renderschema.DrawCmds cmds)
		{
			cmds = cmds.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x1, y1, x1, y2, genrap.renderschema.LineStyle.createSolid(), width, color)));
			cmds = cmds.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x1, y2, x2, y2, genrap.renderschema.LineStyle.createSolid(), width, color)));
			cmds = cmds.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x2, y2, x2, y1, genrap.renderschema.LineStyle.createSolid(), width, color)));
			cmds = cmds.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x2, y1, x1, y1, genrap.renderschema.LineStyle.createSolid(), width, color)));
			return cmds;
		}
	} // class ColorsPreviewHelper
} // namespace genrap.ui.appLogic.mgrs.helpers
