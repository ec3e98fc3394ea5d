using System;

namespace ocean.common
{
	/// <summary>
	/// Immutable decimal value; every operation returns a new instance and never changes its
	/// arguments.
	/// </summary>
	public class BigNum
	{
		private const bool DEBUG = false;
		private decimal value;
		public static BigNum ZERO = new BigNum(0m);

		//'''''''''''''''''''''''''''''''''
		// * Constructors

		private BigNum(decimal val)
		{
			value = val;
		}

		/// <summary>
		/// The int, long and double factories are the only way to build a value from outside the
		/// class.
		/// </summary>
		public static BigNum fromInt(int value)
		{
			BigNum result=new BigNum(new decimal(value));
			return result;
		}

		public static BigNum fromLong(long value)
		{
			BigNum result=new BigNum(new decimal(value));
			return result;
		}

		/// <summary>
		/// Throws OverflowException for NaN, infinity or magnitudes beyond the decimal range.
		/// </summary>
		public static BigNum fromDouble(double value)
		{
			BigNum result=new BigNum(new decimal(value));
			return result;
		}

		//'''''''''''''''''''''''''''''''''
		//table of functions of class BigNum

		public static BigNum add(BigNum a,BigNum b)
		{
			BigNum c=new BigNum(decimal.Add(a.value,b.value));
			return c;
		}



		public static BigNum sub(BigNum a,BigNum b)
		{
			BigNum c=new BigNum(decimal.Subtract(a.value,b.value));
			return c;
		}



		public static BigNum mul(BigNum a,BigNum b)
		{
			BigNum c=new BigNum(decimal.Multiply( a.value,b.value));
			return c;
		}


		/// <summary>
		/// Returns null instead of throwing when the divisor is zero, so callers must check the
		/// result.
		/// </summary>
		public static BigNum tryDiv(BigNum a,BigNum b)
		{
			BigNum c;
			if(b.value.Equals(decimal.Zero))
			{
				c=null;
			}
			else
			{
				c=new BigNum(decimal.Divide( a.value,b.value));
			}

			return c;
		}



		public static BigNum neg(BigNum a)
		{
			BigNum b=new BigNum(decimal.Negate(a.value));
			return b;
		}



		/// <summary>
		/// decimal.Round uses banker's rounding, so 2.5 rounded to 0 places gives 2 and 3.5 gives
		/// 4.
		/// </summary>
		public static BigNum round(BigNum a,int places)
		{
			BigNum b=new BigNum(decimal.Round(a.value,places));
			return b;
		}

		/// <summary>
		/// As round, or null when places is outside what a decimal can hold (0 to 28).
		/// </summary>
		public static BigNum tryRound(BigNum a,int places)
		{
			return places >= 0 && places <= 28 ? round(a,places) : null;
		}

		/// <summary>
		/// Parses an optionally signed number with a decimal point (never a culture's comma), or
		/// returns null.
		/// </summary>
		public static BigNum tryParseDecimal(String str)
		{
			decimal d;
			if (str == null || !decimal.TryParse(str, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out d))
				return null;
			return new BigNum(d);
		}

		/// <summary>
		/// Parses an optionally signed whole number, or returns null.
		/// </summary>
		public static BigNum tryParseInteger(String str)
		{
			decimal d;
			if (str == null || !decimal.TryParse(str, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out d))
				return null;
			return new BigNum(d);
		}



		public static BigNum truncate(BigNum a)
		{
			BigNum b=new BigNum(decimal.Truncate(a.value));
			return b;
		}



		public static int cmp(BigNum a,BigNum b)
		{
			int c=decimal.Compare(a.value,b.value);
			return c;
		}



		/// <summary>
		/// Fractional digits are dropped toward zero; values outside the long range throw
		/// OverflowException.
		/// </summary>
		public virtual long toLong()
		{
			long a=decimal.ToInt64(value);
			return a;
		}



		/// <summary>
		/// The comma is replaced so a culture that prints a decimal comma still yields a point;
		/// trailing fraction zeros are then removed, so 1.500 becomes "1.5".
		/// </summary>
		public static String toStringDecimal(BigNum a)
		{
			String s=a.value.ToString();
			s=s.Replace(',','.');
			String a_1=discardZeros(s);
			return a_1;
		}



		public static String toStringInteger(BigNum a)
		{
			String s=truncate(a).value.ToString();
			s=s.Replace(',','.');
			return s;
		}



		/// <summary>
		/// Strips trailing zeros after the point and the point itself if nothing follows it, so
		/// "12.00" becomes "12" and ".0" becomes "0"; strings without a point are returned
		/// unchanged.
		/// </summary>
		private static String discardZeros(String str)
		{
			if(str.IndexOf('.')==-1)
			{
				return str;
			}
			else
			{
				int i=str.Length-1;
				for(;i>0&&str[i]=='0';i--);
				if(str[i]=='.')
				{
					if(i==0)
					{
						return "0";
					}
					i--;
				}
				return str.Substring(0,i+1);
			}
		}



		/// <summary>
		/// The sign is taken through a double conversion, so a decimal too small for a double
		/// compares as zero.
		/// </summary>
		public static BigNum sign(BigNum num)
		{
			BigNum result;
			if(decimal.ToDouble(num.value)>0.0)
			{
				result=BigNum.fromInt(1);
			}
			else if(decimal.ToDouble(num.value)==0.0)
			{
				result=BigNum.fromInt(0);
			}
			else
			{
				result=BigNum.fromInt(-1);
			}
			return result;
		}



		public static BigNum sin(BigNum num)
		{
			BigNum retVal=BigNum.fromDouble(java.lang.Math.sin(decimal.ToDouble(num.value)));
			return retVal;
		}



		public static BigNum cos(BigNum num)
		{
			BigNum retVal=BigNum.fromDouble(java.lang.Math.cos(decimal.ToDouble(num.value)));
			return retVal;
		}



		///<summary>
		/// Reminder after integer division
		///</summary>
		public static BigNum mod(BigNum n1,BigNum n2)
		{
			decimal x=n1.value;
			decimal y=n2.value;
			BigNum result=new BigNum(x-y*decimal.Floor(decimal.Divide(x,y)));
			return result;
		}


		///<summary>
		/// Result of integer division
		///</summary>
		public static BigNum div(BigNum n1,BigNum n2)
		{
			decimal result=decimal.Floor(decimal.Divide(n1.value, n2.value));
			BigNum result1=new BigNum(result);
			return result1;
		}



		/// <summary>
		/// When the two values are equal, the first argument is returned.
		/// </summary>
		public static BigNum minimum(BigNum n1,BigNum n2)
		{
			int cmp=decimal.Compare(n1.value,n2.value);
			BigNum result;
			if(cmp>0)
			{
				result=n2;
			}
			else
			{
				result=n1;
			}
			return result;
		}



		/// <summary>
		/// When the two values are equal, the first argument is returned.
		/// </summary>
		public static BigNum maximum(BigNum n1,BigNum n2)
		{
			int cmp=decimal.Compare(n1.value,n2.value);
			BigNum result;
			if (cmp<0)
			{
				result=n2;
			}
			else
			{
				result=n1;
			}
			return result;
		}



		/// <summary>
		/// As fromDouble, or null when the double is NaN, infinite or beyond the decimal range.
		/// </summary>
		private static BigNum tryFromDouble(double value)
		{
			if(double.IsNaN(value)||double.IsInfinity(value)||value>(double)decimal.MaxValue||value<(double)decimal.MinValue)
			{
				return null;
			}
			return BigNum.fromDouble(value);
		}

		/// <summary>
		/// The try functions return null where the operation is undefined (a logarithm of a
		/// non-positive value, the square root of a negative one) or the result leaves the decimal
		/// range.
		/// </summary>
		public static BigNum tryAbs(BigNum num)
		{
			return new BigNum(System.Math.Abs(num.value));
		}

		public static BigNum trySqr(BigNum num)
		{
			try
			{
				return new BigNum(decimal.Multiply(num.value,num.value));
			}
			catch(OverflowException)
			{
				return null;
			}
		}

		public static BigNum tryCube(BigNum num)
		{
			try
			{
				return new BigNum(decimal.Multiply(decimal.Multiply(num.value,num.value),num.value));
			}
			catch(OverflowException)
			{
				return null;
			}
		}

		public static BigNum trySqrt(BigNum num)
		{
			return num.value<decimal.Zero?null:tryFromDouble(System.Math.Sqrt(decimal.ToDouble(num.value)));
		}

		///<summary>
		/// The cube root keeps the sign, so the cube root of -8 is -2
		///</summary>
		public static BigNum tryCubeRoot(BigNum num)
		{
			double x=decimal.ToDouble(num.value);
			return tryFromDouble(x<0.0?-System.Math.Pow(-x,1.0/3.0):System.Math.Pow(x,1.0/3.0));
		}

		public static BigNum tryExp(BigNum num)
		{
			return tryFromDouble(System.Math.Exp(decimal.ToDouble(num.value)));
		}

		public static BigNum tryLn(BigNum num)
		{
			return num.value<=decimal.Zero?null:tryFromDouble(System.Math.Log(decimal.ToDouble(num.value)));
		}

		public static BigNum tryLog2(BigNum num)
		{
			return num.value<=decimal.Zero?null:tryFromDouble(System.Math.Log(decimal.ToDouble(num.value))/System.Math.Log(2.0));
		}

		public static BigNum tryLog10(BigNum num)
		{
			return num.value<=decimal.Zero?null:tryFromDouble(System.Math.Log10(decimal.ToDouble(num.value)));
		}

		///<summary>
		/// Logarithm of num in the base baseNum (log of 8 in base 2 is 3)
		///</summary>
		public static BigNum tryLog(BigNum num,BigNum baseNum)
		{
			if(num.value<=decimal.Zero||baseNum.value<=decimal.Zero||baseNum.value==decimal.One)
			{
				return null;
			}
			return tryFromDouble(System.Math.Log(decimal.ToDouble(num.value))/System.Math.Log(decimal.ToDouble(baseNum.value)));
		}

		public static BigNum tryPower(BigNum num,BigNum exponent)
		{
			return tryFromDouble(System.Math.Pow(decimal.ToDouble(num.value),decimal.ToDouble(exponent.value)));
		}

		///<summary>
		/// The n-th root of num, num to the power 1/n (the root 3 of 8 is 2)
		///</summary>
		public static BigNum tryRoot(BigNum num,BigNum n)
		{
			if(n.value==decimal.Zero)
			{
				return null;
			}
			return tryFromDouble(System.Math.Pow(decimal.ToDouble(num.value),1.0/decimal.ToDouble(n.value)));
		}

		public static BigNum tryTan(BigNum num)
		{
			double x=decimal.ToDouble(num.value);
			return System.Math.Cos(x)==0.0?null:tryFromDouble(System.Math.Tan(x));
		}

		public static BigNum tryCot(BigNum num)
		{
			double x=decimal.ToDouble(num.value);
			return System.Math.Sin(x)==0.0?null:tryFromDouble(System.Math.Cos(x)/System.Math.Sin(x));
		}

		public static BigNum tryToDegrees(BigNum num)
		{
			return tryFromDouble(decimal.ToDouble(num.value)*180.0/System.Math.PI);
		}

		public static BigNum tryToRadians(BigNum num)
		{
			return tryFromDouble(decimal.ToDouble(num.value)*System.Math.PI/180.0);
		}


		///<summary>
		/// Smallest integer greater or equal to num
		///</summary>
		public static BigNum ceil(BigNum num)
		{
			BigNum retVal=BigNum.fromDouble(java.lang.Math.ceil(decimal.ToDouble(num.value)));
			return retVal;
		}


		///<summary>
		/// Largest integer smaller or equal to num
		///</summary>
		public static BigNum floor(BigNum num)
		{
			BigNum retVal=BigNum.fromDouble(java.lang.Math.floor(decimal.ToDouble(num.value)));
			return retVal;
		}


	}
}
