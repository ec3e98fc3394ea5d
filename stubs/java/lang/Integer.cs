// J# runtime replacement (stand-in for vjslib): java.lang.Integer with Java value semantics.
using System;

namespace java.lang
{
	[Serializable]
	public sealed class Integer : Number, IComparable
	{
		public const int MIN_VALUE = int.MinValue;
		public const int MAX_VALUE = int.MaxValue;
		public static readonly Class TYPE = Class.FromType(typeof(int));

		private readonly int value;

		public Integer(int value)
		{
			this.value = value;
		}

		public Integer(string s)
		{
			this.value = parseInt(s, 10);
		}

		public static int parseInt(string s)
		{
			return parseInt(s, 10);
		}

		public static int parseInt(string s, int radix)
		{
			return (int)JavaText.parseLong(s, radix, int.MinValue, int.MaxValue);
		}

		public static Integer valueOf(int i)
		{
			// A new Integer is made on every call, so two results for the same small value are
			// never the same reference. Java's Integer.valueOf returns one shared cached instance
			// for each value from -128 to 127.
			return new Integer(i);
		}

		public static Integer valueOf(string s)
		{
			return new Integer(parseInt(s, 10));
		}

		public static Integer valueOf(string s, int radix)
		{
			return new Integer(parseInt(s, radix));
		}

		// Java's Integer.decode: optional '-', then "0x", "0X" or "#" for hex, a leading "0" for octal.
		public static Integer decode(string nm)
		{
			if (nm == null)
				throw new NullPointerException();
			if (nm.Length == 0)
				throw new NumberFormatException("Zero length string");
			int radix = 10;
			int index = 0;
			bool negative = false;
			if (nm[0] == '-')
			{
				negative = true;
				index++;
			}
			if (string.CompareOrdinal(nm, index, "0x", 0, 2) == 0 || string.CompareOrdinal(nm, index, "0X", 0, 2) == 0)
			{
				index += 2;
				radix = 16;
			}
			else if (string.CompareOrdinal(nm, index, "#", 0, 1) == 0)
			{
				index++;
				radix = 16;
			}
			else if (string.CompareOrdinal(nm, index, "0", 0, 1) == 0 && nm.Length > 1 + index)
			{
				index++;
				radix = 8;
			}
			if (string.CompareOrdinal(nm, index, "-", 0, 1) == 0)
				throw new NumberFormatException("Negative sign in wrong position");
			string digits = nm.Substring(index);
			return new Integer(parseInt(negative ? "-" + digits : digits, radix));
		}

		public static string toString(int i)
		{
			return JavaText.intToString(i);
		}

		public static string toString(int i, int radix)
		{
			return JavaText.toString(i, radix);
		}

		// Unsigned two's-complement hex, lower case.
		public static string toHexString(int i)
		{
			return Convert.ToString(i, 16);
		}

		public override int intValue()
		{
			return value;
		}

		public override long longValue()
		{
			return value;
		}

		public override float floatValue()
		{
			return value;
		}

		public override double doubleValue()
		{
			return value;
		}

		public int compareTo(Integer another)
		{
			int other = another.value;
			return (value < other) ? -1 : ((value == other) ? 0 : 1);
		}

		int IComparable.CompareTo(object obj)
		{
			return compareTo((Integer)obj);
		}

		public override bool Equals(object obj)
		{
			Integer other = obj as Integer;
			return other != null && other.value == value;
		}

		public override int GetHashCode()
		{
			return value;
		}

		public override string ToString()
		{
			return JavaText.intToString(value);
		}
	}
}
