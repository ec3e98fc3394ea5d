// J# runtime replacement (stand-in for vjslib): java.lang.Double and java.lang.Float with Java value semantics and text forms.
using System;

namespace java.lang
{
	[Serializable]
	public sealed class Double : Number, IComparable
	{
		public const double NaN = double.NaN;
		public const double MAX_VALUE = double.MaxValue;
		public const double MIN_VALUE = double.Epsilon;
		public static readonly Class TYPE = Class.FromType(typeof(double));

		private readonly double value;

		public Double(double value)
		{
			this.value = value;
		}

		public Double(string s)
		{
			this.value = parseDouble(s);
		}

		public static double parseDouble(string s)
		{
			return JavaText.parseDouble(s);
		}

		public static Double valueOf(string s)
		{
			return new Double(parseDouble(s));
		}

		public static Double valueOf(double d)
		{
			return new Double(d);
		}

		public static string toString(double d)
		{
			return JavaText.doubleToString(d);
		}

		// All NaNs collapse to one bit pattern, as in Java's doubleToLongBits.
		public static long doubleToLongBits(double value)
		{
			if (double.IsNaN(value))
				return 0x7ff8000000000000L;
			return BitConverter.DoubleToInt64Bits(value);
		}

		public override int intValue()
		{
			return JavaText.d2i(value);
		}

		public override long longValue()
		{
			return JavaText.d2l(value);
		}

		public override float floatValue()
		{
			return (float)value;
		}

		public override double doubleValue()
		{
			return value;
		}

		int IComparable.CompareTo(object obj)
		{
			double other = ((Double)obj).value;
			if (value < other)
				return -1;
			if (value > other)
				return 1;
			long a = doubleToLongBits(value), b = doubleToLongBits(other);
			return (a == b) ? 0 : ((a < b) ? -1 : 1);
		}

		// NaN equals NaN, 0.0 differs from -0.0.
		public override bool Equals(object obj)
		{
			Double other = obj as Double;
			return other != null && doubleToLongBits(other.value) == doubleToLongBits(value);
		}

		public override int GetHashCode()
		{
			long bits = doubleToLongBits(value);
			return (int)(bits ^ (long)((ulong)bits >> 32));
		}

		public override string ToString()
		{
			return JavaText.doubleToString(value);
		}
	}

	[Serializable]
	public sealed class Float : Number, IComparable
	{
		public static readonly Class TYPE = Class.FromType(typeof(float));

		private readonly float value;

		public Float(float value)
		{
			this.value = value;
		}

		public Float(double value)
		{
			this.value = (float)value;
		}

		/// <summary>
		/// The text is rounded to a double first and then to a float. Java rounds the decimal text
		/// straight to float, so in rare cases near a halfway point between two floats the results
		/// differ by one unit in the last place.
		/// </summary>
		public static float parseFloat(string s)
		{
			return (float)JavaText.parseDouble(s);
		}

		public static Float valueOf(string s)
		{
			return new Float(parseFloat(s));
		}

		public static string toString(float f)
		{
			return JavaText.floatToString(f);
		}

		public static int floatToIntBits(float value)
		{
			if (float.IsNaN(value))
				return 0x7fc00000;
			return BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
		}

		public override int intValue()
		{
			return JavaText.d2i(value);
		}

		public override long longValue()
		{
			return JavaText.d2l(value);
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
			float other = ((Float)obj).value;
			if (value < other)
				return -1;
			if (value > other)
				return 1;
			int a = floatToIntBits(value), b = floatToIntBits(other);
			return (a == b) ? 0 : ((a < b) ? -1 : 1);
		}

		public override bool Equals(object obj)
		{
			Float other = obj as Float;
			return other != null && floatToIntBits(other.value) == floatToIntBits(value);
		}

		public override int GetHashCode()
		{
			return floatToIntBits(value);
		}

		public override string ToString()
		{
			return JavaText.floatToString(value);
		}
	}
}
