namespace genrap.geom.layout.bidi
{
	/// <summary>
	/// Evaluates Unicode BidiCharTypes from input character codes.
	/// </summary>
	public class UnicodeBidiCharTypeEvaluator
	{
		/// <summary>
		/// Sorted range starts; a character takes the type stored at the same index in TYPES for
		/// the last start not greater than it. CODES and TYPES must stay the same length and
		/// index-aligned, and CODES must stay ascending for the binary search to hold.
		/// </summary>
		static private readonly int[] CODES = {0x0, 0x8, 0x9, 0xA, 0xB, 0xC, 0xD, 0xE, 0xF, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18, 0x19, 0x1A, 0x1B, 0x1C, 0x1D, 0x1E, 0x1F, 0x20, 0x23, 0x25, 0x26, 0x2B, 0x2C, 0x2F, 0x30, 0x3A, 0x3B, 0x40, 0x41, 0x5B, 0x5C, 0x5D, 0x5E, 0x60, 0x61, 0x7B, 0x7C, 0x7D, 0x7E, 0x7F, 0x85, 0x86, 0xA0, 0xA6, 0xA7, 0xAA, 0xAB, 0xB0, 0xB2, 0xB3, 0xB4, 0xB5, 0xB6, 0xB7, 0xB8, 0xB9, 0xBA, 0xBB, 0xC0, 0x591, 0x5BE, 0x5BF, 0x5C0, 0x5C1, 0x5C3, 0x5C4, 0x5C6, 0x5C7, 0x5C8, 0x5D0, 0x5F0, 0x5F3, 0x600, 0x604, 0x605, 0x606, 0x60B, 0x60C, 0x60D, 0x60E, 0x610, 0x61B, 0x61C, 0x61D, 0x61E, 0x61F, 0x620, 0x640, 0x641, 0x64B, 0x660, 0x66A, 0x66B, 0x66D, 0x66E, 0x670, 0x671, 0x6D4, 0x6D5, 0x6D6, 0x6DD, 0x6DE, 0x6DF, 0x6E9, 0x6EA, 0x700, 0x800, 0x900, 0x20A0, 0x20D0, 0x2100, 0x2102, 0x2103, 0x2107, 0x2108, 0x210A, 0x2114, 0x2115, 0x2116, 0x2119, 0x211E, 0x2124, 0x2125, 0x212E, 0x212F, 0x213A, 0x213C, 0x2140, 0x2145, 0x214A, 0x214B, 0x214C, 0x2150, 0x2190, 0x2200, 0x2202, 0x2203, 0x2205, 0x2206, 0x2207, 0x2209, 0x220B, 0x220C, 0x220D, 0x220F, 0x2210, 0x2211, 0x2212, 0x2213, 0x2214, 0x2215, 0x2216, 0x2217, 0x221A, 0x221B, 0x221D, 0x2221, 0x2223, 0x2224, 0x2225, 0x2226, 0x2227, 0x222D, 0x222E, 0x222F, 0x2233, 0x2235, 0x223B, 0x223C, 0x2248, 0x2249, 0x224C, 0x224D, 0x2262, 0x2263, 0x2264, 0x226C, 0x226E, 0x2270, 0x2279, 0x2280, 0x2282, 0x2284, 0x2286, 0x228A, 0x228C, 0x22A3, 0x22A4, 0x22C0, 0x22C8, 0x2308, 0x230C, 0x2329, 0x232B, 0x263A, 0x263C, 0x2639, 0x263A, 0x2669, 0x266F, 0x2FF0, 0x2FFC, 0x3000, 0x3001, 0x3012, 0x3013, 0x3020, 0x3021, 0x3030, 0x3031, 0x3036, 0x3037, 0x3240, 0x3245, 0xFB1D, 0xFB1E, 0xFD3E, 0xFD40, 0xFDD0, 0xFDF0, 0xFE70, 0xFE75, 0xFEFF, 0xFF00, 0xFF02, 0xFF03, 0xFF05, 0xFF06, 0xFF0F, 0xFF10, 0xFF1A, 0xFF1B, 0xFF20, 0xFF21, 0xFF3B, 0xFF3C, 0xFF3D, 0xFF3E, 0xFFFC, 0xFFFD};
		/// <summary>
		/// One direction type per entry of CODES; the numbers are BidiReference type constants,
		/// read only by index.
		/// </summary>
		static private readonly sbyte[] TYPES = {16, 0, 7, 16, 15, 0, 15, 14, 2, 22, 2, 25, 7, 22, 4, 14, 3, 10, 2, 3, 23, 19, 16, 19, 16, 22, 15, 16, 13, 2, 15, 2, 16, 2, 25, 17, 19, 17, 19, 17, 19, 17, 13, 17, 19, 17, 15, 17, 19, 17, 20, 22, 15, 22, 20, 22, 20, 22, 13, 22, 4, 2, 28, 2, 16, 13, 2, 28, 8, 28, 8, 28, 8, 1, 2, 18, 4, 16, 4, 16, 17, 16, 3, 16, 25, 8, 0, 7, 3, 1, 13, 2, 9, 4, 6, 17, 9, 1, 18, 6, 25, 16, 28, 13, 2, 16, 13, 2, 16, 8, 16, 4, 16, 6, 25, 13, 2, 17, 19, 2, 3, 19, 28, 29, 16, 17, 18, 7, 28, 17, 25, 17, 25, 17, 25, 17, 25, 17, 25, 17, 25, 17, 25, 17, 16, 18, 17, 18, 17, 18, 17, 18, 17, 18, 17, 18, 17, 18, 16, 17, 18, 17, 18, 16, 1, 17, 20, 26, 11, 16, 22, 4, 27, 19, 13, 2, 28, 10, 22, 17, 0, 7, 18, 10, 29, 12, 6, 17, 22, 20, 2, 18, 16, 11, 18, 12, 2, 16, 3, 22, 17, 22, 20, 22, 20, 22, 20, 22, 20, 21, 20, 21, 20, 22, 20, 21, 16, 1, 16, 22, 3, 22, 3, 22, 3, 22, 3, 22, 3, 11, 22, 3, 16, 22, 4, 22, 16, 23, 22, 1, 11, 16, 20, 17, 16, 28, 13, 2, 16, 13, 2, 16, 28, 16, 28, 8, 2, 28, 8, 28, 8, 28, 2, 22, 16, 2, 28, 13, 2, 17, 22, 16, 10, 5, 3, 15, 0, 30, 15, 14, 30, 15, 0, 15, 18, 28, 2, 28, 8, 22, 16, 22, 17, 22, 23, 22, 16, 22, 28, 8, 28, 8, 22, 20, 21, 20, 22, 20, 22, 20, 11, 14, 12, 28, 8, 2, 8, 0, 8, 10, 8, 2, 3, 15, 30, 29, 9, 13, 28, 8, 16, 28, 8, 2, 16, 8, 2, 16, 24, 16, 7, 2, 17, 10, 28, 8, 2, 3, 17, 18, 16, 7, 23, 16, 0, 7, 18, 0, 7, 2, 3, 22, 15, 14, 25, 2, 28, 8, 9, 25, 2, 28, 8, 6, 3, 6, 2, 3, 5, 7, 17, 18, 3, 10, 12, 28, 8, 6, 28, 8, 3, 28, 8, 2, 22, 20, 22, 20, 22, 20, 22, 20, 5, 28, 8, 2, 2, 3, 3, 14, 28, 8, 2, 28, 8, 2, 28, 8, 2, 3, 10, 5, 10, 5, 13, 28, 8, 2, 28, 8, 2, 28, 8, 2, 16, 19, 16, 26, 25, 2, 3, 22, 20, 22, 11, 28, 8, 2, 11, 28, 8, 2, 28, 8, 2, 28, 8, 2, 28, 8, 2, 3, 5, 6, 3, 2, 3, 10, 2, 3, 6, 2, 3, 24, 16, 28, 8, 2, 3, 9, 10, 4, 15, 18, 2, 3, 15, 0, 30, 15, 0, 30, 15, 14, 30, 15, 14, 30, 15, 0, 30, 15, 0, 30, 15, 0, 30, 15, 0, 15, 0, 15, 0, 8, 30, 5, 17, 25, 3, 10, 12, 10, 11, 2, 23, 5, 3, 0, 7, 3, 19, 20, 13, 2, 28, 13, 2, 28, 8, 2, 28, 8, 2, 22, 4, 10, 12, 28, 2, 28, 8, 2, 3, 5, 6, 3, 2, 3, 10, 2, 3, 6, 18, 17, 2, 3, 17, 8, 10, 12, 23, 28, 8, 2, 15, 22, 20, 22, 20, 25, 2, 28, 8, 2, 28, 8, 28, 8, 17, 9, 3, 15, 19, 16, 28, 8, 2, 28, 8, 9, 0, 30, 15, 28, 8, 2, 28, 8, 28, 8, 2, 22, 8, 28, 8, 22, 9, 2, 3, 22, 3, 22, 16, 10, 2, 24, 4, 18, 2, 9, 21, 15, 3, 10, 3, 7, 16, 18, 7, 2, 2, 15, 22, 15, 20, 18, 16, 18, 16, 28, 8, 2, 17, 20, 17, 18, 2, 9, 16, 15, 28, 2, 16, 0, 15, 14, 15, 2, 15, 14, 2, 2, 20, 18, 14, 14, 2, 16, 2, 7, 25, 16, 28, 2, 9, 16, 25, 25, 18, 16, 24, 25, 2, 3, 17, 28, 16, 16, 0, 2, 3, 7, 18, 3, 18, 17, 18, 7, 25, 28, 2, 18, 9, 7, 22, 24, 9, 24, 17, 2, 18, 2, 16, 24, 16, 24, 2, 18, 2, 18, 2, 25, 28, 2, 2, 18, 2, 18, 2, 18, 17, 3, 5, 3, 7, 16, 16, 24, 16, 24, 16, 24, 2, 7, 25, 2, 3, 9, 16, 2, 25, 2, 25, 24, 2, 18, 2, 18, 25, 24, 25, 24, 17, 15, 0, 2, 3, 18, 7, 3, 16, 22, 4, 6, 14, 28, 2, 3, 9, 16, 15, 4, 22, 7, 21, 3, 8, 7, 16, 15, 16, 16, 8, 25, 22, 2, 17, 5, 3, 5, 17, 3, 5, 17, 26, 11, 5, 2, 8, 25, 3, 18, 5, 8, 16, 5, 24, 16, 5, 23, 21, 5, 9, 16, 8, 18, 25, 19, 16, 7, 14, 17, 29, 29, 14};

		/**
* Unicode assigns an immutable Bidirectional class (type) to every
* character that it defines. (As of Unicode 4.0, Unicode defines
* 96447 unique character codes.) This is the default or initial
* type of every character, before it is modified by any contextual
* rules.
*
* Unassigned character codes get a default bidi type according
* to the Unicode standard. The default so far is
* <code>L</code>, but <code>AL</code> may change.
* The character value determines the type to return.
* <p>
* <em>Note:</em> The character argument should not
* be invalid&mdash;e.g. {@link Character#isValid}<code>(ch)</code>
* should return <code>true</code>.
*
* @param      arg   the Unicode character whose Bidirectional
*                   type is to be returned.
* @return       the character's default bidi (directional) type.
*/
		public static sbyte getUnicodeBidiType(char arg)
		{
			// The first start is zero, so every char value finds a range and the index is never
			// negative.
			return TYPES[getIndex(arg, CODES)];
		}

		/// <summary>
		/// Returns the index of the greatest entry not greater than arg. With an ascending array
		/// this is the range holding arg. If arg is below arr[0], it returns 0.
		/// </summary>
		static int getIndex(char arg, int[] arr)
		{
			int low = 0, high = arr.Length - 1;
			int mid;
			int result;

			// Loop keeps arr[low] <= arg (or low == 0) and the answer within [low, high]; it ends
			// when both meet.
			while (low < high)
			{
				// Rounding up makes mid greater than low while low < high, so "low = mid" always
				// shrinks the range. Rounding down could loop forever, e.g. low 4, high 5 gives
				// mid 5 rather than 4.
				mid = (low + high + 1) >> 1;
				// Difference of char and int; negative means arg lies before the start at mid.
				result = arg - arr[mid];

				if (result < 0)
				{
					// arr[mid] is past arg, so the answer lies strictly below mid.
					high = mid - 1;
				}
				else
				{
					// arr[mid] <= arg, so mid is still a candidate and is kept.
					low = mid;
				}
			}
			return low;
		}

	}
	
}
