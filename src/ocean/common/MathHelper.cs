/*
 * Static numeric helpers. It holds min, max and abs overloads for int, long and double,
 * sign-symmetric rounding built on Utilities conversions, and thin wrappers over java.lang.Math.
 * It also has a base-ten logarithm that counts whole factors of ten before taking the log ratio.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.@lang;
using com.ms.vjsharp.util;
using Double=java.lang.Double;
using Math=java.lang.Math;

namespace ocean.common
{
	
	public class MathHelper : System.Object
	{
		public const double PI = 3.1415926535897931;
		
		public static int min(int a, int b)
		{
			int _jvm__ret_36 = a < b?a:b;
			return _jvm__ret_36;
		}
		public static long min(long a, long b)
		{
			long _jvm__ret_37 = a < b?a:b;
			return _jvm__ret_37;
		}
		
		public static double min(double a, double b)
		{
			// If either value is NaN the comparison is false and b is returned; max below behaves
			// the same way.
			double _jvm__ret_38 = a < b?a:b;
			return _jvm__ret_38;
		}
		
		public static int max(int a, int b)
		{
			int _jvm__ret_39 = a > b?a:b;
			return _jvm__ret_39;
		}
		
		public static long max(long a, long b)
		{
			long _jvm__ret_40 = a > b?a:b;
			return _jvm__ret_40;
		}
		
		public static double max(double a, double b)
		{
			double _jvm__ret_41 = a > b?a:b;
			return _jvm__ret_41;
		}
		
		public static int abs(int i)
		{
			int _jvm__ret_42 = i >= 0?i:-i;
			return _jvm__ret_42;
		}
		public static long abs(long i)
		{
			long _jvm__ret_43 = i >= 0L?i:-i;
			return _jvm__ret_43;
		}
		public static double abs(double i)
		{
			double _jvm__ret_44 = i < 0.0?-i:i;
			return _jvm__ret_44;
		}
		
		public static long round(double value_Renamed)
		{
			long _jvm__ret_45;
			if (value_Renamed < 0.0)
			{
				// Negative input is mirrored to positive so the same add-half-and-convert step
				// serves both signs: 2.5 gives 3 and -2.5 gives -3.
				_jvm__ret_45 = - Utilities.doubleToLong(- value_Renamed + 0.5);
			}
			else
			{
				_jvm__ret_45 = Utilities.doubleToLong(value_Renamed + 0.5);
			}
			return _jvm__ret_45;
		}
		
		public static int floor(double d)
		{
			int _jvm__ret_46 = Utilities.doubleToInt(d);
			return _jvm__ret_46;
		}
		
		public static int ceil(double d)
		{
			// Negating before and after the conversion mirrors floor, so ceil(-x) equals
			// -floor(x).
			int _jvm__ret_47 = - Utilities.doubleToInt(- d);
			return _jvm__ret_47;
		}
		
		public static double sin(double d)
		{
			double _jvm__ret_48 = Math.sin(d);
			return _jvm__ret_48;
		}
		
		public static double acos(double d)
		{
			double _jvm__ret_49 = Math.acos(d);
			return _jvm__ret_49;
		}
		
		public static double cos(double d)
		{
			double _jvm__ret_50 = Math.cos(d);
			return _jvm__ret_50;
		}
		
		public static double tan(double d)
		{
			double _jvm__ret_51 = Math.tan(d);
			return _jvm__ret_51;
		}
		
		public static double sqrt(double d)
		{
			double _jvm__ret_52 = Math.sqrt(d);
			return _jvm__ret_52;
		}
		
		public static double pow(double d, double e)
		{
			double _jvm__ret_53 = Math.pow(d, e);
			return _jvm__ret_53;
		}
		
		public static double exp(double d)
		{
			double _jvm__ret_54 = Math.exp(d);
			return _jvm__ret_54;
		}
		
		public static Double log10(double d)
		{
			bool again = true;
			int power = 0;
			
			while (again)
			{
				
				long l;
				double da,db,dc,dd,de;
				if (d <= 0.0)
				{
					// Zero and negative input give NaN rather than an exception.
					return new Double(Double.NaN);
				}
				
				l = Utilities.doubleToLong(d);
				da = d - l;
				if (da != 0.0 && l != 0)
				{
					// A value with both a whole part and a fractional part goes straight to the
					// natural-log ratio.
					return new Double(log(d) / log(10.0));
				}
				
				if (l == 0)
				{
					// Below one, d is scaled up by ten while the scaled value still has no whole
					// part, lowering power each time. The last scaling, the one that reaches a
					// whole part, is not kept.
					db = d * 10;
					dc = Utilities.doubleToLong(db);
					
					if (dc == 0.0)
					{
						power--;
						d = db;
					}
					else
					{
						again = false;
					}
				}
				else
				{
					dd = d / 10.0;
					// de is zero when d is a whole multiple of ten. Example: 1000 steps to 100, 10
					// and 1, giving power 3. At 1 the loop stops, and the result is 3 plus
					// log(1)/log(10), exactly 3.
					de = d - 10 * Utilities.doubleToLong(dd);
					if (de == 0)
					{
						power++;
						d = dd;
					}
					else
					{
						again = false;
					}
				}
			}
			
			return new Double(power + log(d) / log(10.0));
		}
		
		public static double log(double d)
		{
			double _jvm__ret_55 = Math.log(d);
			return _jvm__ret_55;
		}
		
		public MathHelper():base()
		{
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString((System.Object) this);
		}
	}
}
