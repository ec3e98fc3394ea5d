/*
 * Converts text to a boxed Java double only after a hand-written grammar check accepts it, so
 * rejected text yields null instead of a parse exception. isDouble scans the sign, the digits and
 * one dot, then hands the exponent tail to isExpotential.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.@lang;
using Double=java.lang.Double;

namespace ocean.common
{
	
	public class DoubleHelper : System.Object
	{
		public static Double tryParse(System.String value_Renamed)
		{
			// Anything isDouble refuses gives null here, even where the Java Double parser alone
			// would accept it. Examples are a leading plus, surrounding spaces or "NaN".
			Double _jvm__ret_4 = isDouble(value_Renamed) ? new Double(value_Renamed) : (Double) null;
			return _jvm__ret_4;
		}
		
		/// <summary>
		/// Accepts an optional leading minus, digits with at most one dot, then an optional
		/// exponent. A lone "-" and "" are rejected, and so are "." and "-." because they hold no
		/// digit.
		/// </summary>
		private static bool isDouble(System.String s)
		{
			int i = 0;
			bool foundDot;
			char c;
			
			if (StringImpl.length(s) == 0)
			{
				return false;
			}
			
			if (StringImpl.charAt(s, 0) == '-')
			{
				if (StringImpl.length(s) == 1)
				{
					return false;
				}
				
				i += 1;
			}
			
			foundDot = false;
			bool foundDigit = false;
			while (i < StringImpl.length(s))
			{
				c = StringImpl.charAt(s, i);
				if ('0' <= c && c <= '9')
				{
					foundDigit = true;
					i++;
					continue;
				}
				
				if (c == '.')
				{
					if (foundDot)
					{
						return false;
					}
					
					foundDot = true;
					i++;
					continue;
				}
				
				if (c == 'E' || c == 'e')
				{
					// An exponent is only valid after at least one mantissa digit, so "e5" and
					// ".e5" fail. For "1.5e-3" the scan reaches 'e' at index 3 and isExpotential
					// checks "-3".
					return foundDigit && isExpotential(i + 1, s);
				}
				
				return false;
			}
			
			return foundDigit;
		}
		
		private static bool isExpotential(int i, System.String s)
		{
			char c;
			
			if (i >= StringImpl.length(s))
			{
				return false;
			}
			
			c = StringImpl.charAt(s, i);
			if (c == '-')
			{
				i++;
			}
			else if (c == '+')
			{
				i++;
			}
			
			// Catches a sign with no digits after it, as in "2e+"; the length check above already
			// catches a bare "2e".
			if (i >= StringImpl.length(s))
			{
				return false;
			}
			
			while (i < StringImpl.length(s))
			{
				c = StringImpl.charAt(s, i);
				if (c < '0' || '9' < c)
				{
					return false;
				}
				
				i++;
			}
			
			return true;
		}
		
		public DoubleHelper():base()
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
