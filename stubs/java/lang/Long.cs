// J# runtime replacement (stand-in for vjslib): java.lang.Long with Java value semantics.
using System;

namespace java.lang
{
	[Serializable]
	public sealed class Long : Number, IComparable
	{
		public const long MIN_VALUE = long.MinValue;
		public const long MAX_VALUE = long.MaxValue;
		public static readonly Class TYPE = Class.FromType(typeof(long));

		private readonly long value;

		public Long(long value)
		{
			this.value = value;
		}

		public Long(string s)
		{
			this.value = parseLong(s, 10);
		}

		public static long parseLong(string s)
		{
			return parseLong(s, 10);
		}

		public static long parseLong(string s, int radix)
		{
			return JavaText.parseLong(s, radix, long.MinValue, long.MaxValue);
		}

		public static string toString(long i)
		{
			return JavaText.longToString(i);
		}

		public static string toString(long i, int radix)
		{
			return JavaText.toString(i, radix);
		}

		// Unsigned two's-complement hex, lower case.
		public static string toHexString(long i)
		{
			return Convert.ToString(i, 16);
		}

		public override int intValue()
		{
			return (int)value;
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

		int IComparable.CompareTo(object obj)
		{
			long other = ((Long)obj).value;
			return (value < other) ? -1 : ((value == other) ? 0 : 1);
		}

		public override bool Equals(object obj)
		{
			Long other = obj as Long;
			return other != null && other.value == value;
		}

		public override int GetHashCode()
		{
			return (int)(value ^ (long)((ulong)value >> 32));
		}

		public override string ToString()
		{
			return JavaText.longToString(value);
		}
	}
}
