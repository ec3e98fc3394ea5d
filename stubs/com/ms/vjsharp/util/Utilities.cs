// J# runtime replacement (stand-in for vjslib): com.ms.vjsharp.util.Utilities, Java's narrowing conversions
// (NaN gives 0, out-of-range values saturate) and the end-of-main cleanup.

namespace com.ms.vjsharp.util
{
	public sealed class Utilities
	{
		private Utilities()
		{
		}

		public static int doubleToInt(double d)
		{
			return java.lang.JavaText.d2i(d);
		}

		public static long doubleToLong(double d)
		{
			return java.lang.JavaText.d2l(d);
		}

		public static int floatToInt(float f)
		{
			return java.lang.JavaText.d2i(f);
		}

		// Called when a Java main returns: pending output of System.out/err is written out.
		public static void cleanupAfterMainReturns()
		{
			java.lang.System.@out.flush();
			java.lang.System.err.flush();
		}
	}
}
