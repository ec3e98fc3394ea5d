/*
 * Converts RTF measurements in twips (1440 per inch, 20 per point) and quarter points into Length
 * values built by LengthHelper. It also holds two public twip constants.
 */
using System;
using genrap.reportschema.@base;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.rtfimporter.utils
{
	
	public class TwipsHelper
	{
		
		private const int TWIPS_PER_INCH = 1440;
		
		private const double TWIPS_PER_POINT = 20;
		
		private const double CM_PER_INCH = 2.54;
		
		public const int DEFAULT_LINES_SPACE = 240;
		
		public const int DEFAULT_HEADER_FOOTER_SPACE = 708;
		
		public static Length twipsToLength(long l)
		{
			// Works in floating point because CM_PER_INCH is a double, e.g. 1440 twips gives 1440
			// * 2.54 / 1440 = 2.54 cm.
			return LengthHelper.createCm((l * CM_PER_INCH / TWIPS_PER_INCH));
		}
		
		public static double twipsToCm(long l)
		{
			// Builds a centimetre Length, then reads its value back out through
			// LengthHelper.calcCm.
			double result = LengthHelper.calcCm(TwipsHelper.twipsToLength(l));
			return result;
		}
		
		/// <summary>
		/// Converts quarter points (from RTF) to points; there are 4 quarter points per point.
		/// </summary>
		public static Length quarterPtToPt(double quarterPoints)
		{
			// For example, 10 quarter points give 10 / 4 = 2.5 pt.
			return LengthHelper.createPt(quarterPoints / 4);
		}
		
		public static Length twipsToPoints(int twips)
		{
			// TWIPS_PER_POINT is a double, so the division is not truncated: 30 twips give 1.5 pt,
			// not 1.
			return LengthHelper.createPt((twips / TWIPS_PER_POINT));
		}
		
		#region Cloneable
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion
		#region Object
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		#endregion
	}
}
