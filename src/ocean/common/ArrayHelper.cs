/*
 * Copies length elements, one at a time in ascending order, from one sbyte array into another at
 * the given offsets.
 */
namespace ocean.common {
	public class ArrayHelper {
		public static void  arraycopy(sbyte[] from, int startFrom, sbyte[] to, int startTo, int length) {
			for (int i = 0; i < length; ++i) {
			        to[startTo + i] = from[startFrom + i];
			}
		}
	}
}
