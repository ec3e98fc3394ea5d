/*
 * Measures a string's drawn width on a Graphics. GenericTypographic leaves out the default layout
 * padding, and the width is rounded to an int.
 */
using ocean.common;
using System;
using System.Drawing;

namespace genrap.ui.compLib.dotnet.helpers
{
	public class StringMeasure
	{
		public static int measureDisplayStringWidth(System.Drawing.Graphics g, string str, Font font)
		{
			return Convert.ToInt32(System.Math.Round((double)g.MeasureString(str, font, new PointF(0f, 0f), StringFormat.GenericTypographic).Width));
		}
	}
}
