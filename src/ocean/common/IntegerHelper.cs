/*
 * Small integer helpers. toHexString writes an int as uppercase hex without leading zeros. The two
 * parse methods turn decimal or hex text into a boxed Java Integer and return null instead of
 * throwing for text they reject.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.@lang;
using Integer=java.lang.Integer;
using StringBuffer=java.lang.StringBuffer;

namespace ocean.common
{
	
	public class IntegerHelper : System.Object
	{
		public static System.String toHexString(int integer)
		{
			StringBuffer buf;
			int shift, value_Renamed;
			
			// Zero needs its own case because the loop below only creates the buffer at the first
			// non-zero nibble, so for zero buf would still be null at the end.
			if (integer == 0)
			{
				return "0";
			}
			
			buf = null;
			shift = 32;
			do 
			{
				// shift runs 28, 24, ..., 0, visiting the eight nibbles from the most significant
				// down. The mask drops sign-extended bits, so -1 gives "FFFFFFFF" and 255 gives
				// "FF".
				shift -= 4;
				value_Renamed = (integer >> shift) & 15;
				if (value_Renamed != 0 || buf != null)
				{
					if (buf == null)
					{
						buf = new StringBuffer(8);
					}
					
					buf.append(IntegerHelper.getHexChar(value_Renamed));
				}
			}
			while (shift > 0);
			return buf.ToString();
		}
		private static char getHexChar(int mazk)
		{
			char _jvm__ret_10;
			// Values 10 to 15 map to 'A' to 'F', so 11 becomes 'B'.
			if (mazk < 10)
			{
				_jvm__ret_10 = (char) ('0' + mazk);
			}
			else
			{
				_jvm__ret_10 = (char) ('A' + mazk - 10);
			}
			return _jvm__ret_10;
		}
		
		public static Integer tryParse(System.String integer)
		{
			int i = 0;
			long mem = (long) (0L);
			bool isNeg = false;
			
			if (StringImpl.length(integer) == 0)
			{
				return null;
			}
			
			if (StringImpl.charAt(integer, 0) == '-')
			{
				if (StringImpl.length(integer) == 1)
				{
					return null;
				}
				
				isNeg = true;
				i++;
			}
			
			// Only ASCII digits are accepted after the optional minus. A plus sign, spaces or a
			// lone "-" all yield null.
			for (; i < StringImpl.length(integer); i++)
			{
				int x = StringImpl.charAt(integer, i) - '0';
				
				if (x >= 0 && x <= 9)
				{
					mem = mem * 10 + x;
					if (mem < - 2147483648)
					{
						return null;
					}
					
					// mem holds the magnitude without its sign and is checked after every digit.
					// Long input therefore returns here before the long accumulator could
					// overflow.
					if (mem > 2147483647)
					{
						return null;
					}
					
					continue;
				}
				
				return null;
			}
			
			return new Integer(isNeg?-(int) (mem):(int) (mem));
		}
		
		/// <summary>
		/// Hexadecimal digits (either case, no sign or prefix) as a non-negative value; null for
		/// empty text, any other character, or a value above 2147483647.
		/// </summary>
		public static Integer tryParseHex(System.String hex)
		{
			long mem = 0L;
			if (hex == null || StringImpl.length(hex) == 0)
			{
				return null;
			}
			for (int i = 0; i < StringImpl.length(hex); i++)
			{
				int x = java.lang.Character.digit(StringImpl.charAt(hex, i), 16);
				if (x < 0)
				{
					return null;
				}
				mem = mem * 16 + x;
				if (mem > 2147483647)
				{
					return null;
				}
			}
			return new Integer((int) mem);
		}
		
		public IntegerHelper():base()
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
