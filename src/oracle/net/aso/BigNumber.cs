/*
 * Multi-word integer arithmetic on char arrays, where each element is one 16-bit word and index 0
 * holds the least significant word; where sign matters, it is taken from the top bit of the top
 * word. FromBytes and ToBytes convert between big-endian byte arrays and words. Products are built
 * row by row with MultiplyAdd, and ModMultiply and ModSquare pass a full product to Barrett
 * reduction with a caller-supplied reciprocal, which Reciprocal can compute by Newton iteration.
 * Every method writes into caller-owned arrays, and fixed-size scratch buffers bound the usable
 * length.
 */
using rtc=com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace oracle.net.aso{
	public partial class BigNumber
	{
		private const int WordBufferSize = 65;
		
		private static void Clear(char[] words, int count)
		{
			int index = 0;
			while (index < count)
			{
				words[index++] = '\0';
			}
		}
		
		/// <summary>
		/// Estimates quotient = floor(value / modulus) from the reciprocal, then sets remainder =
		/// value − quotient·modulus and corrects the estimate; value spans 2·length words, and
		/// quotient and remainder get length words.
		/// </summary>
		private static void BarrettReduce(char[] quotient, char[] remainder, char[] value, char[] modulus, char[] reciprocal, int length)
		{
			char[] product = new char[134];
			char[] high = new char[134];
			char[] extended = new char[132];
			int modulusBits = BigNumber.BitLength(modulus, length);
			int doubleBits = 2 * modulusBits;
			// For a 300-bit modulus, doubleBits is 600, roundedBits is 16·((600+16)/16) = 608,
			// roundedWords is 38, shift is (300−2)/16 = 18 and skip is 38−18−3 = 17.
			int roundedBits = 16 * ((doubleBits + 1 + 15) / 16);
			int roundedWords = roundedBits / 16;
			int shift = (modulusBits - 2) / 16;
			int skip = roundedWords - shift - 3;
			if (skip < 0)
			{
				skip = 0;
			}
			BigNumber.Clear(extended, 2 * length + 2);
			BigNumber.Copy(extended, value, 2 * length);
			// Multiplies the reciprocal by value shifted down shift words and leaves out partial
			// products below word skip; only words from roundedWords − shift upward are read next.
			BigNumber.MultiplyHigh(high, reciprocal, extended, shift, skip, length + 2);
			for (int index = 0; index < length; index = 1 + index)
			{
				quotient[index] = high[index + (roundedWords - shift)];
			}
			BigNumber.MultiplyLow(product, quotient, modulus, length);
			BigNumber.Subtract(remainder, value, product, 0, length);
			// Compare is signed; the estimate is raised by subtracting modulus and incrementing
			// quotient until the remainder is below modulus.
			while (BigNumber.Compare(remainder, modulus, length) >= 0)
			{
				BigNumber.Subtract(remainder, remainder, modulus, 0, length);
				BigNumber.Increment(quotient, length);
			}
		}
		
		/// <summary>
		/// Computes left·right modulo 2^(16·length): a row's carry word is stored only while used +
		/// index is still below length; otherwise the row is cut to length − index words and its
		/// carry is dropped.
		/// </summary>
		private static void MultiplyLow(char[] result, char[] left, char[] right, int length)
		{
			BigNumber.Clear(result, length);
			int used = BigNumber.SignificantWords(right, 0, length);
			for (int index = 0; index < length; index = 1 + index)
			{
				if (used < length - index)
				{
					result[used + index] = BigNumber.MultiplyAdd(result, index, left[index], right, 0, used);
				}
				else
				{
					BigNumber.MultiplyAdd(result, index, left[index], right, 0, length - index);
				}
			}
		}
		
		/// <summary>
		/// Big-endian bytes become little-endian words, taking byte pairs from the end; bytes
		/// beyond wordCount pairs are ignored, an odd leading byte fills the low half of the next
		/// word, and the remaining words are zeroed. Example: 01 02 03 with wordCount 3 gives
		/// 0x0203, 0x0001, 0.
		/// </summary>
		public static void FromBytes(char[] words, int wordCount, sbyte[] bytes, int byteCount)
		{
			BigNumber.ByteBitLength(bytes, byteCount);
			int byteIndex = byteCount - 1;
			int wordIndex = 0;
			int pairs = (wordCount >= byteCount / 2) ? (byteCount / 2) : wordCount;
			wordCount -= pairs;
			byteCount -= 2 * pairs;
			while (pairs-- > 0)
			{
				words[wordIndex++] = (char) ((255 & (ushort) bytes[byteIndex]) + ((255 & (ushort) bytes[byteIndex - 1]) << 8));
				byteIndex -= 2;
			}
			while (wordCount-- > 0)
			{
				if (byteCount % 2 == 1)
				{
					words[wordIndex++] = (char) (255 & (ushort) bytes[byteIndex--]);
					--byteCount;
				}
				else
				{
					words[wordIndex++] = '\0';
				}
			}
		}
		
		/// <summary>
		/// Skips top words equal to the sign fill (0 or 0xFFFF), then finds the highest bit that
		/// differs from it. A value of 1 gives 1, a positive 0x8000 gives 16, and all-zero or
		/// all-ones gives 1.
		/// </summary>
		private static int BitLength(char[] words, int length)
		{
			int sign = (ushort) ((((int) words[length - 1] & 32768) <= 0) ? 0 : -1);
			int index = length - 1;
			while (index >= 0 && words[index] == sign)
			{
				index = -1 + index;
			}
			if (index == -1)
			{
				return 1;
			}
			int bit = 16;
			int mask = 32768;
			while (bit >= 0 && (mask & (sign ^ (int) words[index])) == 0)
			{
				bit = -1 + bit;
				mask >>= 1;
			}
			return 16 * index + bit;
		}
		
		/// <summary>
		/// Computes left − right[rightOffset..] modulo 2^(16·length) as left + ~right + 1, so carry
		/// starts at 1. Example with one word: 5 − 3 gives 1 + 5 + 0xFFFC = 0x10002, which stores
		/// 2.
		/// </summary>
		private static void Subtract(char[] result, char[] left, char[] right, int rightOffset, int length)
		{
			int carry = 1;
			for (int index = 0; index < length; index = 1 + index)
			{
				carry += (int) left[index];
				carry += (int) ((char) (right[index + rightOffset] ^ -1));
				result[index] = (char) carry;
				carry >>= 16;
			}
		}
		
		private static void SetPowerOfTwo(char[] words, int bit, int length)
		{
			for (int index = 0; index < length; index = 1 + index)
			{
				words[index] = '\0';
			}
			words[bit / 16] = (char) (1 << bit % 16);
		}
		
		private static int RoundUpToWord(int bits)
		{
			return 16 * ((bits + 1 + 15) / 16);
		}
		
		/// <summary>
		/// Adds multiplier·words into result and returns the last carry without storing it. Each
		/// sum is at most 0xFFFE0001 + 0xFFFF + 0xFFFF = 0xFFFFFFFF, so it fits in 32 bits, and the
		/// unsigned shift recovers the carry even when the int is negative. A zero multiplier
		/// writes nothing and returns 0.
		/// </summary>
		private static char MultiplyAdd(char[] result, int resultOffset, char multiplier, char[] words, int wordsOffset, int length)
		{
			int carry = 0;
			if (multiplier <= '\0')
			{
				return '\0';
			}
			int factor = (int) multiplier;
			for (int index = 0; index < length; index = 1 + index)
			{
				carry += factor * (int) words[index + wordsOffset];
				carry += (int) result[index + resultOffset];
				result[index + resultOffset] = (char) carry;
				carry = (int) ((uint) carry >> 16);
			}
			return (char) carry;
		}
		
		/// <summary>
		/// Builds the product in 2·length words. Row index puts its carry at word used + index,
		/// which no earlier row has written, so a direct store is exact.
		/// </summary>
		private static void Multiply(char[] result, char[] left, char[] right, int length)
		{
			BigNumber.Clear(result, 2 * length);
			int used = BigNumber.SignificantWords(right, 0, length);
			for (int index = 0; index < length; index = 1 + index)
			{
				result[used + index] = BigNumber.MultiplyAdd(result, index, left[index], right, 0, used);
			}
		}
		
		private static void ModMultiply(char[] result, char[] left, char[] right, char[] modulus, char[] reciprocal, int length)
		{
			char[] product = new char[130];
			BigNumber.Multiply(product, left, right, length);
			BigNumber.Reduce(result, product, modulus, reciprocal, length);
		}
		
		private static void ModSquare(char[] result, char[] value, char[] modulus, char[] reciprocal, int length)
		{
			char[] product = new char[130];
			BigNumber.Square(product, value, length);
			BigNumber.Reduce(result, product, modulus, reciprocal, length);
		}
		
		/// <summary>
		/// A word that wraps to 0xFFFF passes the borrow on, and the top word is decremented
		/// unchecked. Example: 0x0000, 0x0005 becomes 0xFFFF, 0x0004.
		/// </summary>
		private static void Decrement(char[] words, int length)
		{
			int borrow = 1;
			int index = 0;
			while (index < length - 1 && borrow != 0)
			{
				words[index] = (char) (words[index] - 1);
				if (words[index] != '\uffff')
				{
					borrow = 0;
				}
				index = 1 + index;
			}
			if (borrow != 0)
			{
				words[index] = (char) (words[index] - 1);
			}
		}
		
		/// <summary>
		/// Counts the bits of value − 1: 5 gives 3, 8 gives 3, 1 gives 0.
		/// </summary>
		private static int CeilLog2(int value)
		{
			value--;
			int count = 0;
			for (; value > 0; value >>= 1)
			{
				count = 1 + count;
			}
			return count;
		}
		
		private static void Reduce(char[] result, char[] value, char[] modulus, char[] reciprocal, int length)
		{
			char[] quotient = new char[WordBufferSize];
			BigNumber.BarrettReduce(quotient, result, value, modulus, reciprocal, length);
		}
		
		private static void Increment(char[] words, int length)
		{
			int carry = 1;
			int index = 0;
			while (index < length - 1 && carry != 0)
			{
				words[index] = (char) (words[index] + 1);
				if (words[index] > '\0')
				{
					carry = 0;
				}
				index = 1 + index;
			}
			if (carry != 0)
			{
				words[index] = (char) (words[index] + 1);
			}
		}
		
		/// <summary>
		/// Reverses FromBytes: writes word pairs from the end, takes the low byte of one more word
		/// when byteCount is odd, then zero-fills the front. Example: 0x0203, 0x0001 with byteCount
		/// 3 gives 01 02 03.
		/// </summary>
		public static void ToBytes(sbyte[] bytes, int byteCount, char[] words, int wordCount)
		{
			int byteIndex = byteCount - 1;
			int wordIndex = 0;
			int pairs = (wordCount >= byteCount / 2) ? (byteCount / 2) : wordCount;
			wordCount -= pairs;
			byteCount -= 2 * pairs;
			while (pairs-- > 0)
			{
				bytes[byteIndex--] = (sbyte) (255 & (sbyte) words[wordIndex]);
				bytes[byteIndex--] = (sbyte) (words[wordIndex++] >> 8);
			}
			if (wordCount > 0 && byteCount % 2 == 1)
			{
				bytes[byteIndex--] = (sbyte) (255 & (sbyte) words[wordIndex++]);
				--wordCount;
				--byteCount;
			}
			while (byteIndex >= 0)
			{
				bytes[byteIndex--] = 0;
			}
		}
		
		/// <summary>
		/// Starts r at 2^(roundedBits − modulusBits) + 1; each round sets r = 2r −
		/// m·floor(r²/2^(16·shift)) / 2^(16·(roundedWords − shift)), a Newton step toward
		/// 2^roundedBits / m. A 300-bit modulus gives roundedBits 608 and 1 + CeilLog2(309) = 10
		/// rounds.
		/// </summary>
		private static void Reciprocal(char[] result, char[] modulus, int length)
		{
			char[] square = new char[134];
			char[] product = new char[136];
			char[] extended = new char[68];
			int modulusBits = BigNumber.BitLength(modulus, length);
			int roundedBits = 2 * modulusBits;
			roundedBits = 16 * ((roundedBits + 1 + 15) / 16);
			int roundedWords = roundedBits / 16;
			int shift = (modulusBits - 2) / 16;
			BigNumber.SetPowerOfTwo(result, roundedBits - modulusBits, length + 2);
			BigNumber.Increment(result, length + 2);
			BigNumber.Clear(extended, length + 3);
			BigNumber.Copy(extended, modulus, length);
			for (int round = 1 + BigNumber.CeilLog2(roundedBits - modulusBits + 1); round > 0; round = -1 + round)
			{
				BigNumber.Square(square, result, length + 2);
				BigNumber.MultiplyOffset(product, extended, square, shift, length + 3);
				BigNumber.Add(result, result, result, length + 2);
				BigNumber.Subtract(result, result, product, roundedWords - shift, length + 2);
			}
			BigNumber.Increment(result, length + 2);
			// After one increment, r is decremented until r·m − 1 fits in roundedBits bits, which
			// means r·m ≤ 2^roundedBits.
			while (true)
			{
				BigNumber.Multiply(square, result, extended, length + 2);
				BigNumber.Decrement(square, 2 * (length + 2));
				if (BigNumber.BitLength(square, 2 * (length + 2)) <= roundedBits)
				{
					break;
				}
				BigNumber.Decrement(result, length + 2);
			}
		}
		
		private static int ByteBitLength(sbyte[] bytes, int length)
		{
			int index = 0;
			while (index < length && bytes[index] == 0)
			{
				index = 1 + index;
			}
			if (index == length)
			{
				return 0;
			}
			int value = (int) bytes[index++];
			int bits = 8;
			for (int mask = -128; (value & mask) == 0; mask = (sbyte) (mask >> 1))
			{
				bits = -1 + bits;
			}
			return 8 * (length - index) + bits;
		}
		
		private static int SignificantWords(char[] words, int offset, int length)
		{
			for (int index = length - 1; index >= 0; index = -1 + index)
			{
				if (words[index + offset] > '\0')
				{
					return index + 1;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Ranks by Sign first; within one sign, two's-complement values compare correctly as
		/// unsigned words, checked from the top.
		/// </summary>
		private static int Compare(char[] left, char[] right, int length)
		{
			int leftSign = BigNumber.Sign(left, length);
			int rightSign = BigNumber.Sign(right, length);
			if (leftSign > rightSign)
			{
				return 1;
			}
			if (leftSign < rightSign)
			{
				return -1;
			}
			int index = length - 1;
			while (index >= 0 && left[index] == right[index])
			{
				index = -1 + index;
			}
			if (index == -1)
			{
				return 0;
			}
			if (left[index] > right[index])
			{
				return 1;
			}
			return -1;
		}
		
		private static void MultiplyOffset(char[] result, char[] left, char[] right, int rightOffset, int length)
		{
			BigNumber.Clear(result, 2 * length);
			int used = BigNumber.SignificantWords(right, rightOffset, length);
			for (int index = 0; index < length; index = 1 + index)
			{
				result[used + index] = BigNumber.MultiplyAdd(result, index, left[index], right, rightOffset, used);
			}
		}
		
		/// <summary>
		/// Each cross product value[i]·value[j] with i &lt; j is formed once, and Add doubles the
		/// sum; the squares are then added on the even words, with the carry passing through the
		/// odd words. A zero value leaves the result cleared.
		/// </summary>
		private static void Square(char[] result, char[] value, int length)
		{
			int carry = 0;
			BigNumber.Clear(result, 2 * length);
			int used = BigNumber.SignificantWords(value, 0, length);
			if (used <= 0)
			{
				return;
			}
			for (int index = 0; index < used - 1; index = 1 + index)
			{
				result[used + index] = BigNumber.MultiplyAdd(result, 2 * index + 1, value[index], value, index + 1, used - index - 1);
			}
			BigNumber.Add(result, result, result, 2 * length);
			for (int index = 0; index < used; index = 1 + index)
			{
				carry += (int) (value[index] * value[index]);
				carry += (int) result[2 * index];
				result[2 * index] = (char) carry;
				carry = (int) ((uint) carry >> 16);
				carry += (int) result[2 * index + 1];
				result[2 * index + 1] = (char) carry;
				carry = (int) ((uint) carry >> 16);
			}
			result[2 * used] = (char) carry;
		}
		
		/// <summary>
		/// Row index starts at word max(index, skip), so nothing is added below word skip, and rows
		/// whose whole product would land there are skipped; the low words come out approximate.
		/// </summary>
		private static void MultiplyHigh(char[] result, char[] left, char[] right, int rightOffset, int skip, int length)
		{
			BigNumber.Clear(result, 2 * length);
			int used = BigNumber.SignificantWords(right, rightOffset, length);
			int start = skip < length - 1 ? 0 : (skip - (length - 1));
			for (int index = start; index < length; index = 1 + index)
			{
				int shift = skip < index ? 0 : (skip - index);
				result[used + index] = BigNumber.MultiplyAdd(result, index + shift, left[index], right, shift + rightOffset, (used < shift) ? 0 : (used - shift));
			}
		}
		
		private static void SetValue(char[] words, int value, int length)
		{
			int sign = (ushort) (((value & 32768) <= 0) ? 0 : -1);
			words[0] = (char) value;
			for (int index = 1; index < length; index = 1 + index)
			{
				words[index] = (char) sign;
			}
		}
		
		private static void Copy(char[] target, char[] source, int length)
		{
			for (int index = 0; index < length; index = 1 + index)
			{
				target[index] = source[index];
			}
		}
		
		public BigNumber()
		{
		}
		
		private static int Sign(char[] words, int length)
		{
			if (((int) words[length - 1] & 32768) > 0)
			{
				return -1;
			}
			for (int index = length - 1; index >= 0; index = -1 + index)
			{
				if (words[index] > '\0')
				{
					return 1;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Drops the final carry; result may be an input array, which lets Square and Reciprocal
		/// double a value in place.
		/// </summary>
		private static void Add(char[] result, char[] left, char[] right, int length)
		{
			int carry = 0;
			for (int index = 0; index < length; index = 1 + index)
			{
				carry += (int) left[index];
				carry += (int) right[index];
				result[index] = (char) carry;
				carry = (int) ((uint) carry >> 16);
			}
		}
		
		[JavaFlags(4227072)]
		public override string ToString()
		{
			return (string) rtc.ObjectImpl.jloToString(this);
		}
		
		[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			rtc.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
