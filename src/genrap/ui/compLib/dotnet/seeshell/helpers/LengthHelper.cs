/*
 * Static conversions: calcPtFromPx multiplies by 96/72 and rounds, so 12 gives 16; scaleCharWidth
 * multiplies font size by width, divides by 65536 and rounds.
 */
using System;

namespace genrap.ui.compLib.dotnet.seeshell.helpers
{
	public class LengthHelper
	{
		public static int calcPtFromPx(int px)
		{
		    return (int)Math.Round(px * PX_PER_INCH / PT_PER_INCH);
		}

		public static float scaleCharWidth(float fontSize, float w)
		{
		    return (float) Math.Round(fontSize * w / DPI);
		}

		public const double PT_PER_INCH = 72.0;

		public const double PX_PER_INCH = 96.0;

		private const int DEFAULT_WIDTH_IN_PX = 8;

		private const int DEFAULT_HEIGHT_IN_PX = 14;

		public const double DPI = 65536.0;
	}
}
