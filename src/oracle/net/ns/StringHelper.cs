// String helpers of the network layer: the Java String calls the packet code uses on connect data.
namespace oracle.net.ns
{
	public class StringHelper
	{
		public static int Length(string s)
		{
			return s.Length;
		}

		public static string CreateString(string s)
		{
			return new string(s.ToCharArray());
		}

		/// <summary>
		/// Java's String.getBytes(srcBegin, srcEnd, dst, dstBegin): the low eight bits of each
		/// char from srcBegin up to srcEnd go to dst from dstBegin (connect data is ASCII).
		/// </summary>
		public static void GetBytes(string s, int srcBegin, int srcEnd, sbyte[] dst, int dstBegin)
		{
			if (srcBegin < 0 || srcBegin > srcEnd || srcEnd > s.Length)
			{
				throw new java.lang.StringIndexOutOfBoundsException();
			}
			for (int i = srcBegin; i < srcEnd; i++)
			{
				dst[dstBegin++] = (sbyte)(s[i] & 0xff);
			}
		}
	}
}
