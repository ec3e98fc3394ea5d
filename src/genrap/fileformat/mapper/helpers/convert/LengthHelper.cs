/*
 * Converts report lengths, each a numeric value paired with a unit string, between points, pixels,
 * centimetres, millimetres, logical pixels and percentages. Most arithmetic first turns both
 * operands into whole logical pixels through calcLogPx, computes on longs, and wraps the result
 * back as an "lpx" Length. Percentages are resolved only by calcLogPxRelative against a known
 * whole; the other converters throw for them or for any unrecognised unit.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.mapper.helpers.convert
{
	using Length = genrap.fileformat.types.@base.Length;
	using Err = ocean.common.Err;
	using MathHelper = ocean.common.MathHelper;

	/// <summary>
	/// Класс для работы допустимыми типами единиц измерений.
	/// 
	/// </summary>
	public class LengthHelper
	{
		/// <summary>
		/// Units are matched with exact, case-sensitive Equals against Length.getUnit(), so "PT" or
		/// " pt" falls through to the invalid-unit error.
		/// </summary>
		private const string PERCENT_UNIT = "%";

		private const string POINTS_UNIT = "pt";

		private const string PIXELS_UNIT = "px";

		private const string CENTIMETERS_UNIT = "cm";

		private const string MILIMETERS_UNIT = "mm";

		private const string LOGPIX_UNIT = "lpx";

		/// <summary>
		/// Dots Per Inch в документа (см. формат .genrap.doc)
		/// </summary>
		public const double DPI = 65536;

		public static Length createZero()
		{
			return Length.create(0, POINTS_UNIT);
		}

		public static Length createCm(double cm)
		{
			return Length.create(cm, CENTIMETERS_UNIT);
		}

		public static Length createMm(double mm)
		{
			return Length.create(mm, MILIMETERS_UNIT);
		}

		public static Length createPt(double pt)
		{
			return Length.create(pt, POINTS_UNIT);
		}

		public static Length createLogPx(long lpx)
		{
			return Length.create((double)lpx, LOGPIX_UNIT);
		}

		public static Length createPx(long px)
		{
			return Length.create((double)px, PIXELS_UNIT);
		}

		public static bool isPercentage(Length length)
		{
			bool ret;
			if (length.getUnit().Equals(PERCENT_UNIT))
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}

		public static Length createPct(double pct)
		{
			return Length.create(pct, PERCENT_UNIT);
		}

		/// <summary>
		/// Uses the DPI constant, so 96 px becomes 65536 logical pixels.
		/// </summary>
		public static long calcLogPx(Length length)
		{
			long ret = calcLogPx(length, DPI);
			return ret;
		}

		/// <summary>
		/// Pixels scale by dpi/96 and points by dpi/72. The cm and mm branches use the DPI
		/// constant, not the dpi argument. For example, 1 cm gives 65536/2.54 = 25801.57 before
		/// rounding. A percentage throws here.
		/// </summary>
		public static long calcLogPx(Length length, double dpi)
		{
			double v;
			string units;
			v = length.getValue();
			units = length.getUnit();
			long ret;
			if (units.Equals(LOGPIX_UNIT))
			{
				ret = round(v);
			}
			else if (units.Equals(PIXELS_UNIT))
			{
				ret = px2logpx(v, dpi);
			}
			else if (units.Equals(POINTS_UNIT))
			{
				ret = pt2logpx(v, dpi);
			}
			else if (units.Equals(CENTIMETERS_UNIT))
			{
				ret = round(v / 2.54 * DPI);
			}
			else if (units.Equals(MILIMETERS_UNIT))
			{
				ret = round(v / 25.4 * DPI);
			}
			else
			{
				throw Err.err("invalid length unit " + units);
			}
			return ret;
		}

		/// <summary>
		/// Pixels are taken as 96 per inch and points as 72 per inch, so 72 pt gives 2.54 cm. A
		/// percentage throws.
		/// </summary>
		public static double calcCm(Length length)
		{
			double v;
			string units;
			v = length.getValue();
			units = length.getUnit();
			double ret;
			if (units.Equals(CENTIMETERS_UNIT))
			{
				ret = v;
			}
			else if (units.Equals(LOGPIX_UNIT))
			{
				ret = v * 2.54 / DPI;
			}
			else if (units.Equals(PIXELS_UNIT))
			{
				ret = px2cm(v);
			}
			else if (units.Equals(POINTS_UNIT))
			{
				ret = v * 2.54 / 72;
			}
			else if (units.Equals(MILIMETERS_UNIT))
			{
				ret = v * 0.1;
			}
			else
			{
				throw Err.err("invalid length unit " + units);
			}
			return ret;
		}

		public static double calcMm(Length length)
		{
			double ret = 10 * calcCm(length);
			return ret;
		}

		/// <summary>
		/// A percentage is resolved against whole, so 50% of 2000 gives 1000. Any other unit
		/// ignores whole and is converted absolutely.
		/// </summary>
		public static long calcLogPxRelative(Length length, long whole)
		{
			string units;
			units = length.getUnit();
			long ret;
			if (units.Equals(PERCENT_UNIT))
			{
				double v;
				v = length.getValue();
				ret = com.ms.vjsharp.util.Utilities.doubleToLong(v * whole / 100);
			}
			else
			{
				ret = calcLogPx(length);
			}
			return ret;
		}

		/// <summary>
		/// whole goes through calcLogPx, so it must not itself be a percentage.
		/// </summary>
		public static Length calcRelative(Length length, Length whole)
		{
			return createLogPx(calcLogPxRelative(length, calcLogPx(whole)));
		}

		public static double calcPt(long logPx)
		{
			double ret = logPx / DPI * 72;
			return ret;
		}

		/// <summary>
		/// Converts to points and scales by 96/72, so 9 pt gives 12 px.
		/// </summary>
		public static long calcPx(Length length)
		{
			double pt;
			pt = calcPt(length, DPI);
			long ret = round(4 * pt / 3);
			return ret;
		}

		public static double calcPt(Length length, double dpi)
		{
			double v;
			string units;
			v = length.getValue();
			units = length.getUnit();
			double ret;
			if (units.Equals(LOGPIX_UNIT))
			{
				ret = v / dpi * 72;
			}
			else if (units.Equals(PIXELS_UNIT))
			{
				ret = v * 72 / 96;
			}
			else if (units.Equals(POINTS_UNIT))
			{
				ret = v;
			}
			else if (units.Equals(CENTIMETERS_UNIT))
			{
				ret = v / 2.54 * 72;
			}
			else if (units.Equals(MILIMETERS_UNIT))
			{
				ret = v / 25.4 * 72;
			}
			else
			{
				throw Err.err("invalid length unit " + units);
			}
			return ret;
		}

		/// <summary>
		/// This is the rounded form of calcPt(Length, double), always at the DPI constant.
		/// </summary>
		public static long calcPt(Length length)
		{
			long ret = round(calcPt(length, DPI));
			return ret;
		}

		public static Length sub(Length arg1, Length arg2)
		{
			return createLogPx(calcLogPx(arg1) - calcLogPx(arg2));
		}

		public static Length @add(Length arg1, Length arg2)
		{
			return createLogPx(calcLogPx(arg1) + calcLogPx(arg2));
		}

		/// <summary>
		/// Long division truncates toward zero, and an arg2 of zero throws DivideByZeroException.
		/// </summary>
		public static Length div(Length arg1, int arg2)
		{
			return createLogPx(calcLogPx(arg1) / arg2);
		}

		public static Length mul(Length arg1, int arg2)
		{
			return createLogPx(calcLogPx(arg1) * arg2);
		}

		/// <summary>
		/// Both lengths are compared as rounded logical pixels, so values that differ by less than
		/// the rounding compare equal. Percentages throw.
		/// </summary>
		public static int cmp(Length pos, Length pos2)
		{
			double v;
			v = sub(pos, pos2).getValue();
			int ret;
			if (v < 0)
			{
				ret = -1;
			}
			else if (v > 0)
			{
				ret = 1;
			}
			else
			{
				ret = 0;
			}
			return ret;
		}

		/// <summary>
		/// b and c may be percentages of a. For example, a = 10000 lpx, b = 10% and c = 500 lpx
		/// give 10000 − 1000 − 500 = 8500 lpx.
		/// </summary>
		public static Length aSubBSubC(Length a, Length b, Length c)
		{
			Length relBWidth;
			Length relCWidth;
			relBWidth = calcRelative(b, a);
			relCWidth = calcRelative(c, a);
			a = sub(a, relBWidth);
			a = sub(a, relCWidth);
			return a;
		}

		/// <summary>
		/// The unit is kept and the value is rounded to two decimal places by scaling by 100,
		/// rounding, and dividing back.
		/// </summary>
		public static Length round(Length l)
		{
			return Length.create(roundNumber(l.getValue()), l.getUnit());
		}

		private static double roundNumber(double n)
		{
			double ret;
			ret = round(n * 100) / 100d;
			return ret;
		}

		/// <summary>
		/// Переводит пиксели в сантиметры
		/// 
		/// </summary>
		/// <param name="px"> мера длины в пикселях</param>
		/// <returns> этот же размер в сантиметрах</returns>
		public static double px2cm(double px)
		{
			double ret = px * 2.54 / 96;
			return ret;
		}

		/// <summary>
		/// At dpi 65536, 65536 logical pixels give 96 px. The product logpx*96 is computed in long
		/// before the division by dpi.
		/// </summary>
		public static int logpx2px(long logpx, double dpi)
		{
			int ret = (int)round(logpx * 96 / dpi);
			return ret;
		}

		/// <summary>
		/// zoom scales the pixel result, so zoom 2 turns 65536 logical pixels at dpi 65536 into 192
		/// px.
		/// </summary>
		public static int logpx2px(long logpx, double dpi, double zoom)
		{
			int ret = (int)round(logpx * 96 * zoom / dpi);
			return ret;
		}

		public static long px2logpx(double px, double dpi)
		{
			long ret = round(dpi * px / 96);
			return ret;
		}

		public static double logpx2pt(double logPx, double dpi)
		{
			double ret = logPx * 72 / dpi;
			return ret;
		}

		public static long pt2logpx(double pt, double dpi)
		{
			long ret = round(pt * dpi / 72);
			return ret;
		}

		/// <summary>
		/// Gives the pixels per logical pixel factor, multiplied by scale.
		/// </summary>
		public static double scaleLogpx(double scale, double dpi)
		{
			double ret = scale * 96 / dpi;
			return ret;
		}

		/// <summary>
		/// Every rounding in this class goes through MathHelper.round, so changing it shifts every
		/// conversion result.
		/// </summary>
		private static long round(double value)
		{
			long ret = MathHelper.round(value);
			return ret;
		}

		#region Boilerplate

		public LengthHelper()
		{
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		#endregion
	}

}
