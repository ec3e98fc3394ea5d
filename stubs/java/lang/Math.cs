// J# runtime replacement (stand-in for vjslib): java.lang.Math with Java's rounding, NaN and overflow rules.
using System;

namespace java.lang
{
	public sealed class Math
	{
		private static readonly long negativeZeroBits = BitConverter.DoubleToInt64Bits(-0.0);

		private Math()
		{
		}

		public static int min(int a, int b)
		{
			return (a <= b) ? a : b;
		}

		public static long min(long a, long b)
		{
			return (a <= b) ? a : b;
		}

		public static float min(float a, float b)
		{
			return (float)min((double)a, (double)b);
		}

		public static double min(double a, double b)
		{
			if (double.IsNaN(a))
				return a;
			if (a == 0.0 && b == 0.0 && BitConverter.DoubleToInt64Bits(b) == negativeZeroBits)
				return b;
			return (a <= b) ? a : b;
		}

		public static int max(int a, int b)
		{
			return (a >= b) ? a : b;
		}

		public static long max(long a, long b)
		{
			return (a >= b) ? a : b;
		}

		public static float max(float a, float b)
		{
			return (float)max((double)a, (double)b);
		}

		public static double max(double a, double b)
		{
			if (double.IsNaN(a))
				return a;
			if (a == 0.0 && b == 0.0 && BitConverter.DoubleToInt64Bits(a) == negativeZeroBits)
				return b;
			return (a >= b) ? a : b;
		}

		// abs(MIN_VALUE) is MIN_VALUE, as in Java (no OverflowException).
		public static int abs(int a)
		{
			return (a < 0) ? -a : a;
		}

		public static long abs(long a)
		{
			return (a < 0) ? -a : a;
		}

		public static float abs(float a)
		{
			return (a <= 0.0f) ? 0.0f - a : a;
		}

		public static double abs(double a)
		{
			return (a <= 0.0) ? 0.0 - a : a;
		}

		// Half up: floor(a + 0.5), NaN gives 0, saturating.
		public static long round(double a)
		{
			// floor(a + 0.5) rounds 0.49999999999999994 up to 1, but current Java's round gives 0.
			return JavaText.d2l(global::System.Math.Floor(a + 0.5));
		}

		public static int round(float a)
		{
			return JavaText.d2i(global::System.Math.Floor(a + 0.5f));
		}

		public static double pow(double a, double b)
		{
			return global::System.Math.Pow(a, b);
		}

		public static double ceil(double a)
		{
			return global::System.Math.Ceiling(a);
		}

		public static double floor(double a)
		{
			return global::System.Math.Floor(a);
		}

		public static double sqrt(double a)
		{
			return global::System.Math.Sqrt(a);
		}

		public static double log(double a)
		{
			return global::System.Math.Log(a);
		}

		public static double exp(double a)
		{
			return global::System.Math.Exp(a);
		}

		public static double sin(double a)
		{
			return global::System.Math.Sin(a);
		}

		public static double cos(double a)
		{
			return global::System.Math.Cos(a);
		}

		public static double tan(double a)
		{
			return global::System.Math.Tan(a);
		}

		public static double acos(double a)
		{
			return global::System.Math.Acos(a);
		}
	}
}
