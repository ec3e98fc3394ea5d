/*
 * Length arithmetic and unit conversion for Length values made of a number and a unit string: "%",
 * "pt", "px", "cm", "mm" or "lpx". Most operations convert to logical pixels at DPI logical pixels
 * per inch, using 72 points and 96 pixels per inch. They compute there with whole numbers and wrap
 * the result as an lpx Length, so add, sub, mul, div and cmp round each operand to whole logical
 * pixels first. Percentages are resolved only against a whole in calcLogPxRelative and
 * calcRelative; the plain conversions throw on "%" and on any other unknown unit.
 */
using genrap.reportschema.@base;

namespace genrap.reportschema.@base
{
	public class LengthHelper 
	{
		/// <summary>
		/// Logical pixels per inch: 1pt is 65536/72 ≈ 910.22 lpx and 1px is 65536/96 ≈ 682.67 lpx.
		/// </summary>
		public const double DPI = 65536d;
		private const string PERCENT_UNIT = "%";
		private const string POINTS_UNIT = "pt";
		private const string PIXELS_UNIT = "px";
		private const string CENTIMETERS_UNIT = "cm";
		private const string MILIMETERS_UNIT = "mm";
		private const string LOGPIX_UNIT = "lpx";
		
		public static Length createZero()
		{
			Length __result = Length.create(0, POINTS_UNIT);
			
			return __result;
		}
		
		public static Length createCm(double cm)
		{
			Length __result = Length.create(cm, CENTIMETERS_UNIT);
			
			return __result;
		}
		
		public static Length createMm(double mm)
		{
			Length __result = Length.create(mm, MILIMETERS_UNIT);
			
			return __result;
		}
		
		public static Length createPt(double pt)
		{
			Length __result = Length.create(pt, POINTS_UNIT);
			
			return __result;
		}
		
		public static Length createLogPx(long lpx)
		{
			Length __result = Length.create(lpx, LOGPIX_UNIT);
			
			return __result;
		}
		
		public static Length createPx(long px)
		{
			Length __result = Length.create(px, PIXELS_UNIT);
			
			return __result;
		}
		
		/// <summary>
		/// The unit comparison is exact and case-sensitive.
		/// </summary>
		public static bool isPercentage(Length length)
		{
			bool __result;
			
			if (length.getUnit().Equals(PERCENT_UNIT)) 
			{
                __result = true;
			}
			else 
			{
                __result = false;
			}
			
			return __result;
		}
		
		public static Length createPct(double pct)
		{
			Length __result = Length.create(pct, PERCENT_UNIT);
			
			return __result;
		}
		
		/**
		* Converts length to LogicalPixels assuming inch resolution 
		* of 65536 logical pixels per inch.  
		* Scaling factor 96pixel-1inch.
		*/
		public static long calcLogPx(Length length)
		{
			long __result = 0L;
			
			long lp = calcLogPx(length, DPI);
			__result = lp;
			
			return __result;
		}
		
		/// <summary>
		/// A px or pt length is scaled by the dpi argument, and an lpx value is only rounded. For
		/// example, 2.54cm gives 65536 and 1mm gives 65536/25.4 ≈ 2580.16, which rounds to 2580.
		/// </summary>
		public static long calcLogPx(Length length, double dpi)
		{
			long __result = 0L;
			
			double value = length.getValue();
			string unit = length.getUnit();
			if (unit.Equals(LOGPIX_UNIT)) 
			{
				__result = round(value);
			}
			else 
			{
				if (unit.Equals(PIXELS_UNIT)) 
				{
					__result = px2logpx(value, dpi);
				}
				else 
				{
					if (unit.Equals(POINTS_UNIT)) 
					{
						__result = pt2logpx(value, dpi);
					}
					else 
					{
						if (unit.Equals(CENTIMETERS_UNIT)) 
						{
							__result = round(value / 2.54 * DPI);
						}
						else 
						{
							if (unit.Equals(MILIMETERS_UNIT)) 
							{
								__result = round(value / 25.4 * DPI);
							}
							else 
							{
								throw ocean.common.Err.err("invalid length unit " + unit);
							}
						}
					}
				}
			}
			
			return __result;
		}
		
		private static long round(double value)
		{
			long __result = ocean.common.MathHelper.round(value);
			
			return __result;
		}
		
		/// <summary>
		/// Not rounded; 72pt, 96px and 65536lpx each give 2.54, and 10mm gives 1.0.
		/// </summary>
		public static double calcCm(Length length)
		{
			double __result = 0;
			
			double value = length.getValue();
			string unit = length.getUnit();
			if (unit.Equals(CENTIMETERS_UNIT)) 
			{
				__result = value;
			}
			else 
			{
				if (unit.Equals(LOGPIX_UNIT)) 
				{
					__result = value * 2.54 / DPI;
				}
				else 
				{
					if (unit.Equals(PIXELS_UNIT)) 
					{
						__result = px2cm(value);
					}
					else 
					{
						if (unit.Equals(POINTS_UNIT)) 
						{
							__result = value * 2.54 / 72;
						}
						else 
						{
							if (unit.Equals(MILIMETERS_UNIT)) 
							{
								__result = value * .1d;
							}
							else 
							{
								throw ocean.common.Err.err("invalid length unit " + unit);
							}
						}
					}
				}
			}
			
			return __result;
		}
		
		public static double calcMm(Length length)
		{
			double __result = 10d * calcCm(length);
			
			return __result;
		}
		
		/// <summary>
		/// A percentage is taken of whole: 50% of 65536 gives 32768, converted with
		/// Utilities.doubleToLong rather than round. Any other unit ignores whole and is converted
		/// on its own.
		/// </summary>
		public static long calcLogPxRelative(Length length, long whole)
		{
			long __result = 0L;
			
			
			{
				string unit = length.getUnit();
				if (unit.Equals(PERCENT_UNIT)) 
				{
					double value = length.getValue();
					{
						long relativeValue = com.ms.vjsharp.util.Utilities.doubleToLong(value * whole / 100f);
						__result = relativeValue;
					}
				}
				else 
				{
					__result = LengthHelper.calcLogPx(length);
				}
			}
			
			return __result;
		}
		
		public static Length calcRelative(Length length, Length whole)
		{
			// whole is converted with calcLogPx, so a percentage whole throws; the result is
			// always in lpx.
			Length __result = createLogPx(calcLogPxRelative(length, calcLogPx(whole)));
			
			return __result;
		}
		
		public static double calcPt(long logPx)
		{
			double __result = (logPx / DPI * 72);
			
			return __result;
		}
		
		/// <summary>
		/// Goes through points and multiplies by 4/3 (96/72); 72pt gives 96px and 2.54cm gives
		/// 96px.
		/// </summary>
		public static long calcPx(Length length)
		{
			long __result = 0L;
			
			double pt = calcPt(length, DPI);
			__result = round(4d * pt / 3d);
			
			return __result;
		}
		
		/// <summary>
		/// dpi is used only for lpx; the other units use fixed factors, for example 96px gives 72pt
		/// and 2.54cm gives 72pt.
		/// </summary>
		public static double calcPt(Length length, double dpi)
		{
			double __result = 0;
			
			double value = length.getValue();
			string unit = length.getUnit();
			if (unit.Equals(LOGPIX_UNIT)) 
			{
				__result = value / dpi * 72;
			}
			else 
			{
				if (unit.Equals(PIXELS_UNIT)) 
				{
					__result = value * 72 / 96;
				}
				else 
				{
					if (unit.Equals(POINTS_UNIT)) 
					{
						__result = value;
					}
					else 
					{
						if (unit.Equals(CENTIMETERS_UNIT)) 
						{
							__result = value / 2.54 * 72;
						}
						else 
						{
							if (unit.Equals(MILIMETERS_UNIT)) 
							{
								__result = value / 25.4 * 72;
							}
							else 
							{
								throw ocean.common.Err.err("invalid length unit " + unit);
							}
						}
					}
				}
			}
			
			return __result;
		}
		
		public static long calcPt(Length length)
		{
			long __result = 0L;
			
			// Rounds to whole points; 1cm ≈ 28.35pt gives 28.
			__result = round(calcPt(length, DPI));
			
			return __result;
		}
		
		public static Length sub(Length arg1, Length arg2)
		{
			Length __result = createLogPx(LengthHelper.calcLogPx(arg1) - calcLogPx(arg2));
			
			return __result;
		}
		
		public static Length add(Length arg1, Length arg2)
		{
			Length __result = createLogPx(LengthHelper.calcLogPx(arg1) + calcLogPx(arg2));
			
			return __result;
		}
		
		/// <summary>
		/// Long division truncates toward zero, so 65537lpx / 2 gives 32768lpx; an arg2 of 0 throws
		/// DivideByZeroException.
		/// </summary>
		public static Length div(Length arg1, int arg2)
		{
			Length __result = createLogPx(LengthHelper.calcLogPx(arg1) / arg2);
			
			return __result;
		}
		
		public static Length mul(Length arg1, int arg2)
		{
			Length __result = createLogPx(LengthHelper.calcLogPx(arg1) * arg2);
			
			return __result;
		}
		
		/**
		* Compares two lengths.
		* @param pos      first length.
		* @param pos2     second length.
		* @return         -1 if pos is shorter than pos2,
		*                 0 if pos == pos2,
		*                 1 otherwise. 
		*/
		public static int cmp(Length pos, Length pos2)
		{
			int __result = 0;
			
			// The difference is taken in whole lpx, so 2.54cm and 72pt, both 65536, compare as 0;
			// a percentage argument throws.
			double roznica = sub(pos, pos2).getValue();
			if (roznica < 0) 
			{
				__result = -1;
			}
			else 
			{
				if (roznica > 0) 
				{
					__result = 1;
				}
				else 
				{
					__result = 0;
				}
			}
			
			return __result;
		}
		
		/// <summary>
		/// b and c may be percentages of a. For example, with a = 2.54cm (65536), b = 50% (32768)
		/// and c = 1pt (910), the result is 31858lpx.
		/// </summary>
		public static Length aSubBSubC(Length a, Length b, Length c)
		{
			Length __result = null;
			
			Length Lb = calcRelative(b, a);
			Length Lc = calcRelative(c, a);
			a = sub(a, Lb);
			a = sub(a, Lc);
			__result = a;
			
			return __result;
		}
		
		public static Length round(Length l)
		{
			// Keeps the unit and rounds the number to two decimals, so 1.23456cm gives 1.23cm.
			Length __result = Length.create(roundNumber(l.getValue()), l.getUnit());
			
			return __result;
		}
		
		private static double roundNumber(double n)
		{
			double __result = round(n * 100d) / 100d;
			
			return __result;
		}
		
		public static double px2cm(double px)
		{
			double __result = px * 2.54D / 96d;
			
			return __result;
		}
		
		public static int logpx2px(long logpx, double dpi)
		{
			int __result = 0;
			
			// logpx * 96 is computed as a long before the division; 65536 at DPI gives 96.
			__result = (int) round(logpx * 96L / dpi);
			
			return __result;
		}
		
		public static int logpx2px(long logpx, double dpi, double zoom)
		{
			int __result = 0;
			
			// zoom scales the pixel count, so 65536 at DPI with zoom 2 gives 192.
			__result = (int) round(logpx * 96d * zoom / dpi);
			
			return __result;
		}
		
		public static long px2logpx(double px, double dpi)
		{
			// 96px at DPI gives 65536.
			long res = round(dpi * px / 96d);
			
			return res;
		}
		
		public static double logpx2pt(double logPx, double dpi)
		{
			double __result = logPx * 72d / dpi;
			
			return __result;
		}
		
		public static long pt2logpx(double pt, double dpi)
		{
			long __result = 0L;
			
			__result = round(pt * dpi / 72);
			
			return __result;
		}
		
		public static double scaleLogpx(double scale, double dpi)
		{
			// Multiplies scale by the number of pixels per logical pixel; at DPI the factor is
			// 96/65536 ≈ 0.00146.
			double __result = scale * 96d / dpi;
			
			return __result;
		}
		
		public static string getLengthUnit(Length l)
		{
			string __result = l.getUnit();
			
			return __result;
		}
		
		public LengthHelper() 
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object __cloneResult = base.MemberwiseClone();
			
			return __cloneResult;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string __toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			
			return __toStringResult;
		}
	}
}
