/*
 * Encrypts and decrypts byte arrays with the DES block cipher in 8-byte blocks, either chained in
 * CBC style (when z is true, as the constructor sets it) or block by block with no chaining (when
 * z is false). Setting a key with a or c(key, iv) only copies it into W and sets C. The next
 * encrypt or decrypt call sees C, builds both 32-word subkey schedules through o, v and CookKey,
 * resets the chaining value to DefaultIv in chained mode, and clears C. Output carries one
 * unencrypted trailing byte holding the pad length plus one, which decryption uses to cut the
 * result back. The chaining value persists between calls, so consecutive chained messages continue
 * one chain until a new key is applied.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
namespace oracle.net.aso
{
	[JavaInterfaces("1;oracle/net/aso/C00;")]
	public class C02 : C00
	{
		/// <summary>
		/// SP1 to SP8 each hold 64 words indexed by a 6-bit value; i ORs one entry from each table
		/// into the word it XORs into a half-block every round.
		/// </summary>
		private static readonly int[] SP6;
		
		/// <summary>
		/// Single-bit masks from the high bit down, so ByteBit[p &amp; 7] selects bit p when key
		/// bits are numbered from the most significant bit of byte 0.
		/// </summary>
		private static readonly short[] ByteBit;
		
		/// <summary>
		/// True selects chained mode (a and r); false selects the unchained block-by-block path (e
		/// and h).
		/// </summary>
		[JavaFlags(4)]
		protected internal bool z;
		
		private static readonly int[] SP5;
		
		[JavaFlags(28)]
		protected internal const int B = 3;
		
		/// <summary>
		/// Set when a new key has been stored in W; the next encrypt or decrypt call rebuilds the
		/// schedules through o, which clears it. Until then the old schedules stay in use.
		/// </summary>
		[JavaFlags(4)]
		protected internal bool C;
		
		/// <summary>
		/// Chaining value shared by encryption and decryption: eight zeros at construction,
		/// DefaultIv whenever o runs in chained mode, and afterwards the last ciphertext block
		/// processed.
		/// </summary>
		private sbyte[] chainBlock;
		
		private static readonly int[] SP4;
		
		/// <summary>
		/// Cumulative left rotation of each 28-bit key half for rounds 0 to 15; v rotates the
		/// original bits by these amounts rather than stepping round by round.
		/// </summary>
		private static readonly sbyte[] TotalRotations;
		
		/// <summary>
		/// Two cooked subkey words per round in encryption order; decryptKeys holds the same pairs
		/// in reverse round order, so i serves both directions.
		/// </summary>
		private int[] encryptKeys;
		
		[JavaFlags(28)]
		protected internal const sbyte H = 0;
		
		[JavaFlags(28)]
		protected internal const sbyte I = 1;
		
		private static readonly sbyte[] PermutedChoice2;
		
		private static readonly int[] SP3;
		
		private int[] decryptKeys;
		
		/// <summary>
		/// M, N and B equal the operation codes l accepts: 1 for AND, 2 for XOR, 3 for copy.
		/// </summary>
		[JavaFlags(28)]
		protected internal const int M = 1;
		
		[JavaFlags(28)]
		protected internal const int N = 2;
		
		private static readonly sbyte[] PermutedChoice1;
		
		/// <summary>
		/// Chaining value loaded by o in chained mode; the iv arguments of a and c are not read.
		/// </summary>
		private static readonly sbyte[] DefaultIv;
		
		private static readonly int[] SP2;
		
		private static readonly int[] SP8;
		
		private static readonly int[] SP1;
		
		[JavaFlags(28)]
		protected internal const int T = 8;
		
		private static readonly int[] SP7;
		
		/// <summary>
		/// Masks for bits 23 down to 0, so PermutedChoice2 selection i lands at bit 23 - i of a
		/// 24-bit raw subkey.
		/// </summary>
		private static readonly int[] BigByte;
		
		/// <summary>
		/// Stored 8-byte key; a and c copy the first eight bytes of their key into it, and o
		/// rebuilds the schedules from it.
		/// </summary>
		[JavaFlags(4)]
		protected internal sbyte[] W;

		/// <summary>
		/// Chained encryption. The output is the input rounded up to a multiple of 8 plus a trailer
		/// of padding + 1: length 13 gives padding 3, 16 ciphertext bytes and a trailer of 4;
		/// length 16 gives 17 bytes with trailer 1.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual sbyte[] a(sbyte[] data, int length)
		{
			int padding = (sbyte)(length % 8 != 0 ? 8 - length % 8 : 0);
			int paddedLength = length + padding;
			if (paddedLength + 1 <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] output = new sbyte[paddedLength + 1];
			// A pending key change rebuilds the schedules and restarts the chain from DefaultIv
			// before the first block.
			if (C)
			{
				o(W, 0);
			}
			for (int offset = 0; offset < length; offset += 8)
			{
				sbyte[] block = new sbyte[8];
				// The final partial block copies only length & 7 bytes; the rest of the fresh
				// block stays zero, and that is the padding.
				if (offset <= length - 8)
				{
					java.lang.System.arraycopy(data, offset, block, 0, 8);
				}
				else
				{
					java.lang.System.arraycopy(data, offset, block, 0, length & 7);
				}
				// Each block is XORed with the previous ciphertext before encryption, so
				// chainBlock advances as the loop runs.
				sbyte[] encrypted = ProcessCbcBlock(block, 0);
				java.lang.System.arraycopy(encrypted, 0, output, offset, 8);
			}
			// The trailer stays in the clear so r can read it before decrypting.
			output[paddedLength] = (sbyte)(padding + 1);
			return output;
		}

		/// <summary>
		/// Decrypts with the same dispatch as w; the key argument is not read, and W with the
		/// current schedules is used instead.
		/// </summary>
		public virtual sbyte[] b(sbyte[] key, sbyte[] data, int length)
		{
			if (z)
			{
				return r(data, length);
			}
			return h(W, data, length);
		}

		/// <summary>
		/// Replaces only the encryption schedule, directly from key, leaving W, C and the chain
		/// untouched.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void c(sbyte[] key)
		{
			encryptKeys = v(key, 0);
		}

		/// <summary>
		/// Same as b: decrypts and does not read the key argument.
		/// </summary>
		public virtual sbyte[] d(sbyte[] key, sbyte[] data, int length)
		{
			if (z)
			{
				return r(data, length);
			}
			return h(W, data, length);
		}

		/// <summary>
		/// Stores the first eight bytes of key in W and marks a pending rebuild; a shorter key
		/// throws C06 with code 102 before anything changes. iv is not read.
		/// </summary>
		[JavaThrownExceptions("1;oracle/net/aso/C06;")]
		public virtual void c(sbyte[] key, sbyte[] iv)
		{
			if (key.Length < 8)
			{
				C06 error = new C06(102);
				throw error;
			}
			java.lang.System.arraycopy(key, 0, W, 0, 8);
			C = true;
		}

		/// <summary>
		/// Unchained encryption: zero-pads to a multiple of 8, appends the padding + 1 trailer, and
		/// encrypts each full block in place on its own. key is used only when C is set; otherwise
		/// the existing schedule applies.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual sbyte[] e(sbyte[] key, sbyte[] data, int length)
		{
			if (C)
			{
				o(key, 0);
			}
			sbyte[] block = new sbyte[8];
			int padding = (sbyte)(length % 8 != 0 ? 8 - length % 8 : 0);
			int totalLength = length + padding + 1;
			if (totalLength <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] buffer = new sbyte[totalLength];
			java.lang.System.arraycopy(data, 0, buffer, 0, length);
			int index;
			for (index = length; index < buffer.Length; index++)
			{
				buffer[index] = 0;
			}
			buffer[index - 1] = (sbyte)(padding + 1);
			// buffer.Length is 8k + 1, so the division yields k and the trailer byte is never
			// encrypted.
			for (index = 0; index < buffer.Length / 8; index++)
			{
				for (int position = 0; position < 8; position++)
				{
					block[position] = buffer[index * 8 + position];
				}
				EncryptBlock(block);
				java.lang.System.arraycopy(block, 0, buffer, index * 8, 8);
			}
			return buffer;
		}

		[JavaFlags(8)]
		static C02()
		{
			DefaultIv = new sbyte[] { 1, 35, 69, 103, -119, -85, -51, -17 };
			ByteBit = new short[] { 128, 64, 32, 16, 8, 4, 2, 1 };
			BigByte = new int[]
			{
				8388608, 4194304, 2097152, 1048576, 524288, 262144, 131072, 65536,
				32768, 16384, 8192, 4096, 2048, 1024, 512, 256,
				128, 64, 32, 16, 8, 4, 2, 1
			};
			PermutedChoice1 = new sbyte[]
			{
				56, 48, 40, 32, 24, 16, 8, 0,
				57, 49, 41, 33, 25, 17, 9, 1,
				58, 50, 42, 34, 26, 18, 10, 2,
				59, 51, 43, 35, 62, 54, 46, 38,
				30, 22, 14, 6, 61, 53, 45, 37,
				29, 21, 13, 5, 60, 52, 44, 36,
				28, 20, 12, 4, 27, 19, 11, 3
			};
			TotalRotations = new sbyte[] { 1, 2, 4, 6, 8, 10, 12, 14, 15, 17, 19, 21, 23, 25, 27, 28 };
			PermutedChoice2 = new sbyte[]
			{
				13, 16, 10, 23, 0, 4, 2, 27,
				14, 5, 20, 9, 22, 18, 11, 3,
				25, 7, 15, 6, 26, 19, 12, 1,
				40, 51, 30, 36, 46, 54, 29, 39,
				50, 44, 32, 47, 43, 48, 38, 55,
				33, 52, 45, 41, 49, 35, 28, 31
			};
			SP1 = new int[]
			{
				16843776, 0, 65536, 16843780, 16842756, 66564, 4, 65536,
				1024, 16843776, 16843780, 1024, 16778244, 16842756, 16777216, 4,
				1028, 16778240, 16778240, 66560, 66560, 16842752, 16842752, 16778244,
				65540, 16777220, 16777220, 65540, 0, 1028, 66564, 16777216,
				65536, 16843780, 4, 16842752, 16843776, 16777216, 16777216, 1024,
				16842756, 65536, 66560, 16777220, 1024, 4, 16778244, 66564,
				16843780, 65540, 16842752, 16778244, 16777220, 1028, 66564, 16843776,
				1028, 16778240, 16778240, 0, 65540, 66560, 0, 16842756
			};
			SP2 = new int[]
			{
				-2146402272, -2147450880, 32768, 1081376, 1048576, 32, -2146435040, -2147450848,
				-2147483616, -2146402272, -2146402304, int.MinValue, -2147450880, 1048576, 32, -2146435040,
				1081344, 1048608, -2147450848, 0, int.MinValue, 32768, 1081376, -2146435072,
				1048608, -2147483616, 0, 1081344, 32800, -2146402304, -2146435072, 32800,
				0, 1081376, -2146435040, 1048576, -2147450848, -2146435072, -2146402304, 32768,
				-2146435072, -2147450880, 32, -2146402272, 1081376, 32, 32768, int.MinValue,
				32800, -2146402304, 1048576, -2147483616, 1048608, -2147450848, -2147483616, 1048608,
				1081344, 0, -2147450880, 32800, int.MinValue, -2146435040, -2146402272, 1081344
			};
			SP3 = new int[]
			{
				520, 134349312, 0, 134348808, 134218240, 0, 131592, 134218240,
				131080, 134217736, 134217736, 131072, 134349320, 131080, 134348800, 520,
				134217728, 8, 134349312, 512, 131584, 134348800, 134348808, 131592,
				134218248, 131584, 131072, 134218248, 8, 134349320, 512, 134217728,
				134349312, 134217728, 131080, 520, 131072, 134349312, 134218240, 0,
				512, 131080, 134349320, 134218240, 134217736, 512, 0, 134348808,
				134218248, 131072, 134217728, 134349320, 8, 131592, 131584, 134217736,
				134348800, 134218248, 520, 134348800, 131592, 8, 134348808, 131584
			};
			SP4 = new int[]
			{
				8396801, 8321, 8321, 128, 8396928, 8388737, 8388609, 8193,
				0, 8396800, 8396800, 8396929, 129, 0, 8388736, 8388609,
				1, 8192, 8388608, 8396801, 128, 8388608, 8193, 8320,
				8388737, 1, 8320, 8388736, 8192, 8396928, 8396929, 129,
				8388736, 8388609, 8396800, 8396929, 129, 0, 0, 8396800,
				8320, 8388736, 8388737, 1, 8396801, 8321, 8321, 128,
				8396929, 129, 1, 8192, 8388609, 8193, 8396928, 8388737,
				8193, 8320, 8388608, 8396801, 128, 8388608, 8192, 8396928
			};
			SP5 = new int[]
			{
				256, 34078976, 34078720, 1107296512, 524288, 256, 1073741824, 34078720,
				1074266368, 524288, 33554688, 1074266368, 1107296512, 1107820544, 524544, 1073741824,
				33554432, 1074266112, 1074266112, 0, 1073742080, 1107820800, 1107820800, 33554688,
				1107820544, 1073742080, 0, 1107296256, 34078976, 33554432, 1107296256, 524544,
				524288, 1107296512, 256, 33554432, 1073741824, 34078720, 1107296512, 1074266368,
				33554688, 1073741824, 1107820544, 34078976, 1074266368, 256, 33554432, 1107820544,
				1107820800, 524544, 1107296256, 1107820800, 34078720, 0, 1074266112, 1107296256,
				524544, 33554688, 1073742080, 524288, 0, 1074266112, 34078976, 1073742080
			};
			SP6 = new int[]
			{
				536870928, 541065216, 16384, 541081616, 541065216, 16, 541081616, 4194304,
				536887296, 4210704, 4194304, 536870928, 4194320, 536887296, 536870912, 16400,
				0, 4194320, 536887312, 16384, 4210688, 536887312, 16, 541065232,
				541065232, 0, 4210704, 541081600, 16400, 4210688, 541081600, 536870912,
				536887296, 16, 541065232, 4210688, 541081616, 4194304, 16400, 536870928,
				4194304, 536887296, 536870912, 16400, 536870928, 541081616, 4210688, 541065216,
				4210704, 541081600, 0, 541065232, 16, 16384, 541065216, 4210704,
				16384, 4194320, 536887312, 0, 541081600, 536870912, 4194320, 536887312
			};
			SP7 = new int[]
			{
				2097152, 69206018, 67110914, 0, 2048, 67110914, 2099202, 69208064,
				69208066, 2097152, 0, 67108866, 2, 67108864, 69206018, 2050,
				67110912, 2099202, 2097154, 67110912, 67108866, 69206016, 69208064, 2097154,
				69206016, 2048, 2050, 69208066, 2099200, 2, 67108864, 2099200,
				67108864, 2099200, 2097152, 67110914, 67110914, 69206018, 69206018, 2,
				2097154, 67108864, 67110912, 2097152, 69208064, 2050, 2099202, 69208064,
				2050, 67108866, 69208066, 69206016, 2099200, 0, 2, 69208066,
				0, 2099202, 69206016, 2048, 67108866, 67110912, 2048, 2097154
			};
			SP8 = new int[]
			{
				268439616, 4096, 262144, 268701760, 268435456, 268439616, 64, 268435456,
				262208, 268697600, 268701760, 266240, 268701696, 266304, 4096, 64,
				268697600, 268435520, 268439552, 4160, 266240, 262208, 268697664, 268701696,
				4160, 0, 0, 268697664, 268435520, 268439552, 266304, 262144,
				266304, 262144, 268701696, 4096, 64, 268697664, 4096, 266304,
				268439552, 64, 268435520, 268697600, 268697664, 268435456, 262144, 268439616,
				0, 268701760, 262208, 268435520, 268697600, 268439552, 268439616, 0,
				268701760, 266240, 266240, 4160, 4160, 262208, 268435456, 268701696
			};
		}

		/// <summary>
		/// Encrypts the first length bytes, choosing chained (a) or unchained (e) mode by z.
		/// </summary>
		public virtual sbyte[] f(sbyte[] data, int length)
		{
			if (z)
			{
				return a(data, length);
			}
			return e(W, data, length);
		}

		/// <summary>
		/// Encrypts one block in place: pack it into two ints, run the rounds with encryptKeys, and
		/// unpack the result.
		/// </summary>
		private void EncryptBlock(sbyte[] block)
		{
			int[] words = new int[2];
			t(block, words);
			i(words, encryptKeys);
			k(words, block);
		}

		/// <summary>
		/// Unchained decryption. The last byte is read as padding + 1 and subtracted from length,
		/// which drops the padding and the trailer together: 17 bytes with trailer 4 decrypt two
		/// blocks and return 13 bytes. Only length / 8 blocks are decrypted, so the trailer slot in
		/// buffer stays zero and is cut off.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual sbyte[] h(sbyte[] key, sbyte[] data, int length)
		{
			if (C)
			{
				o(key, 1);
			}
			sbyte[] block = new sbyte[8];
			int padCount = data[length - 1];
			if (length <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] buffer = new sbyte[length];
			for (int blockIndex = 0; blockIndex < length / 8; blockIndex++)
			{
				for (int position = 0; position < 8; position++)
				{
					block[position] = data[blockIndex * 8 + position];
				}
				DecryptBlock(block);
				java.lang.System.arraycopy(block, 0, buffer, blockIndex * 8, 8);
			}
			int resultLength = buffer.Length - padCount;
			if (resultLength <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] result = new sbyte[resultLength];
			java.lang.System.arraycopy(buffer, 0, result, 0, result.Length);
			return result;
		}

		/// <summary>
		/// Runs the 16 cipher rounds on two 32-bit halves; whether it encrypts or decrypts depends
		/// only on the order of the 32-word schedule passed in.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void i(int[] block, int[] keys)
		{
			int keyIndex = 0;
			int left = block[0];
			int right = block[1];
			// Each work-and-mask step swaps bit groups between the halves: work marks where the
			// shifted half differs from the other under the mask, and XORing it into both
			// exchanges those bits. Together with the rotations below, these steps apply the
			// initial permutation.
			int work = ((int)((uint)left >> 4) ^ right) & 252645135;
			right ^= work;
			left ^= work << 4;
			work = ((int)((uint)left >> 16) ^ right) & 65535;
			right ^= work;
			left ^= work << 16;
			work = ((int)((uint)right >> 2) ^ left) & 858993459;
			left ^= work;
			right ^= work << 2;
			work = ((int)((uint)right >> 8) ^ left) & 16711935;
			left ^= work;
			right ^= work << 8;
			// Rotating each half left by one lines up the 6-bit groups that the SP lookups read;
			// the & -1 leaves the value unchanged.
			right = (right << 1 | (int)((uint)right >> 31) & 1) & -1;
			work = (left ^ right) & -1431655766;
			left ^= work;
			right ^= work;
			left = (left << 1 | (int)((uint)left >> 31) & 1) & -1;
			// Each pass does two rounds and consumes four subkey words, so 8 passes use all 32
			// words.
			for (int round = 0; round < 8; round++)
			{
				// Rotating right by 4 and XORing the first word gives 6-bit indexes at bits 0, 8,
				// 16 and 24 for SP7, SP5, SP3 and SP1. The unrotated half XORed with the second
				// word indexes SP8, SP6, SP4 and SP2.
				work = right << 28 | (int)((uint)right >> 4);
				work ^= keys[keyIndex];
				keyIndex++;
				int result = SP7[work & 63];
				result |= SP5[(int)((uint)work >> 8) & 63];
				result |= SP3[(int)((uint)work >> 16) & 63];
				result |= SP1[(int)((uint)work >> 24) & 63];
				work = right ^ keys[keyIndex];
				keyIndex++;
				result |= SP8[work & 63];
				result |= SP6[(int)((uint)work >> 8) & 63];
				result |= SP4[(int)((uint)work >> 16) & 63];
				result |= SP2[(int)((uint)work >> 24) & 63];
				left ^= result;
				work = left << 28 | (int)((uint)left >> 4);
				work ^= keys[keyIndex];
				keyIndex++;
				result = SP7[work & 63];
				result |= SP5[(int)((uint)work >> 8) & 63];
				result |= SP3[(int)((uint)work >> 16) & 63];
				result |= SP1[(int)((uint)work >> 24) & 63];
				work = left ^ keys[keyIndex];
				keyIndex++;
				result |= SP8[work & 63];
				result |= SP6[(int)((uint)work >> 8) & 63];
				result |= SP4[(int)((uint)work >> 16) & 63];
				result |= SP2[(int)((uint)work >> 24) & 63];
				right ^= result;
			}
			// Undoes the opening rotation and swaps in reverse order, applying the inverse
			// permutation.
			right = right << 31 | (int)((uint)right >> 1);
			work = (left ^ right) & -1431655766;
			left ^= work;
			right ^= work;
			left = left << 31 | (int)((uint)left >> 1);
			work = ((int)((uint)left >> 8) ^ right) & 16711935;
			right ^= work;
			left ^= work << 8;
			work = ((int)((uint)left >> 2) ^ right) & 858993459;
			right ^= work;
			left ^= work << 2;
			work = ((int)((uint)right >> 16) ^ left) & 65535;
			left ^= work;
			right ^= work << 16;
			work = ((int)((uint)right >> 4) ^ left) & 252645135;
			left ^= work;
			right ^= work << 4;
			// The halves are written back exchanged, which removes the swap the final round would
			// otherwise leave.
			block[0] = right;
			block[1] = left;
		}

		/// <summary>
		/// Encrypts the whole array with the same dispatch as f.
		/// </summary>
		public virtual sbyte[] d(sbyte[] data)
		{
			if (z)
			{
				return a(data, data.Length);
			}
			return e(W, data, data.Length);
		}

		/// <summary>
		/// Decrypts the whole array with the same dispatch as w.
		/// </summary>
		public virtual sbyte[] e(sbyte[] data)
		{
			if (z)
			{
				return r(data, data.Length);
			}
			return h(W, data, data.Length);
		}

		/// <summary>
		/// Inverse of t: writes the two ints back as eight big-endian bytes.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void k(int[] words, sbyte[] bytes)
		{
			int index = 0;
			bytes[index] = (sbyte)(words[0] >> 24 & 255);
			index++;
			bytes[index] = (sbyte)(words[0] >> 16 & 255);
			index++;
			bytes[index] = (sbyte)(words[0] >> 8 & 255);
			index++;
			bytes[index] = (sbyte)(words[0] & 255);
			index++;
			bytes[index] = (sbyte)(words[1] >> 24 & 255);
			index++;
			bytes[index] = (sbyte)(words[1] >> 16 & 255);
			index++;
			bytes[index] = (sbyte)(words[1] >> 8 & 255);
			index++;
			bytes[index] = (sbyte)(words[1] & 255);
		}

		/// <summary>
		/// Combines the first eight bytes. Code 1 ANDs and code 2 XORs; code 3 copies first and
		/// never reads second, so second may be null. Any other code leaves target unchanged.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void l(sbyte[] target, sbyte[] first, sbyte[] second, int operation)
		{
			if (operation == 1)
			{
				for (int index = 0; index < 8; index++)
				{
					target[index] = (sbyte)(first[index] & second[index]);
				}
				return;
			}
			if (operation == 2)
			{
				for (int index = 0; index < 8; index++)
				{
					target[index] = (sbyte)(first[index] ^ second[index]);
				}
				return;
			}
			if (operation == 3)
			{
				for (int index = 0; index < 8; index++)
				{
					target[index] = first[index];
				}
			}
		}

		/// <summary>
		/// Repacks 16 pairs of 24-bit raw subkeys, each made of four 6-bit groups, into 32 words
		/// whose groups sit at bits 24, 16, 8 and 0 to match the shifts in i. The first word of
		/// each pair takes the first and third groups of both raw words; the second word takes the
		/// second and fourth groups.
		/// </summary>
		private int[] CookKey(int[] rawKeys)
		{
			int[] cooked = new int[32];
			int rawIndex = 0;
			int cookedIndex = 0;
			for (int round = 0; round < 16; round++)
			{
				int firstIndex = rawIndex;
				rawIndex++;
				cooked[cookedIndex] = (rawKeys[firstIndex] & 16515072) << 6;
				cooked[cookedIndex] |= (rawKeys[firstIndex] & 4032) << 10;
				cooked[cookedIndex] |= (rawKeys[rawIndex] & 16515072) >> 10;
				cooked[cookedIndex] |= (rawKeys[rawIndex] & 4032) >> 6;
				cookedIndex++;
				cooked[cookedIndex] = (rawKeys[firstIndex] & 258048) << 12;
				cooked[cookedIndex] |= (rawKeys[firstIndex] & 63) << 16;
				cooked[cookedIndex] |= (rawKeys[rawIndex] & 258048) >> 4;
				cooked[cookedIndex] |= rawKeys[rawIndex] & 63;
				cookedIndex++;
				rawIndex++;
			}
			return cooked;
		}

		/// <summary>
		/// Mode 0 encrypts: XOR with chainBlock, encrypt, and keep the result as the new
		/// chainBlock. Any other mode decrypts: the ciphertext is saved first because DecryptBlock
		/// overwrites the caller's block. The plaintext is then XORed with chainBlock, and the
		/// saved ciphertext becomes the next chainBlock.
		/// </summary>
		private sbyte[] ProcessCbcBlock(sbyte[] block, sbyte mode)
		{
			sbyte[] output = new sbyte[8];
			if (mode == 0)
			{
				l(output, chainBlock, block, 2);
				EncryptBlock(output);
				l(chainBlock, output, null, 3);
			}
			else
			{
				sbyte[] saved = new sbyte[8];
				l(saved, block, null, 3);
				DecryptBlock(block);
				l(output, chainBlock, block, 2);
				l(chainBlock, saved, null, 3);
			}
			return output;
		}

		/// <summary>
		/// Returns 8, the block size in bytes that every method here works in.
		/// </summary>
		public virtual int b()
		{
			return 8;
		}

		/// <summary>
		/// Copies key into W, rebuilds both schedules from it and clears C; direction is not read.
		/// In chained mode it also resets chainBlock to DefaultIv, so a key change restarts the
		/// chain.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void o(sbyte[] key, sbyte direction)
		{
			java.lang.System.arraycopy(key, 0, W, 0, 8);
			encryptKeys = v(W, 0);
			decryptKeys = v(W, 1);
			if (z)
			{
				l(chainBlock, DefaultIv, null, 3);
			}
			C = false;
		}

		/// <summary>
		/// Sets C before validating, so a throw still leaves a rebuild pending. With both arguments
		/// null, the current W is kept and C06 with code 102 is thrown only if W is null. Otherwise
		/// a key shorter than eight bytes throws, and a longer key contributes only its first eight
		/// bytes.
		/// </summary>
		[JavaThrownExceptions("1;oracle/net/aso/C06;")]
		public virtual void a(sbyte[] key, sbyte[] iv)
		{
			C = true;
			C06 error;
			if (key == null && iv == null)
			{
				if (W == null)
				{
					error = new C06(102);
					throw error;
				}
				return;
			}
			if (key.Length < 8)
			{
				error = new C06(102);
				throw error;
			}
			java.lang.System.arraycopy(key, 0, W, 0, 8);
		}

		public virtual void p()
		{
		}

		/// <summary>
		/// Mirrors EncryptBlock with decryptKeys, whose reversed round order turns the same rounds
		/// into decryption.
		/// </summary>
		private void DecryptBlock(sbyte[] block)
		{
			int[] words = new int[2];
			t(block, words);
			i(words, decryptKeys);
			k(words, block);
		}

		/// <summary>
		/// Chained decryption of the layout a produces: 8k ciphertext bytes plus a trailer of
		/// padding + 1. A trailer outside 0 to 8 returns null before any key setup. For example, 17
		/// bytes with trailer 4 decrypt two blocks into 16 bytes and return the first 13.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual sbyte[] r(sbyte[] data, int length)
		{
			int padCount = data[length - 1];
			if (padCount < 0 || padCount > 8)
			{
				return null;
			}
			int resultLength = length - padCount;
			if (length - 1 <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] buffer = new sbyte[length - 1];
			// From here length counts only ciphertext bytes; it must be a multiple of 8, or the
			// last 8-byte copy goes past the end of buffer and arraycopy throws.
			length--;
			// The rebuild comes after the trailer test, so an input rejected there leaves a key
			// change pending.
			if (C)
			{
				o(W, 1);
			}
			sbyte[] block;
			for (int offset = 0; offset < length; offset += 8)
			{
				block = new sbyte[8];
				java.lang.System.arraycopy(data, offset, block, 0, 8);
				sbyte[] decrypted = ProcessCbcBlock(block, 1);
				java.lang.System.arraycopy(decrypted, 0, buffer, offset, 8);
			}
			if (resultLength <= -1)
			{
				throw new NegativeArraySizeException();
			}
			block = new sbyte[resultLength];
			java.lang.System.arraycopy(buffer, 0, block, 0, resultLength);
			return block;
		}

		/// <summary>
		/// Replaces only the decryption schedule from key, leaving W, C and the chain untouched.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void s(sbyte[] key)
		{
			decryptKeys = v(key, 1);
		}

		/// <summary>
		/// Packs eight bytes big-endian into two ints; the &amp; 255 stops a negative sbyte from
		/// sign-extending over the higher bytes.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual void t(sbyte[] bytes, int[] words)
		{
			int index = 0;
			words[0] = (bytes[index] & 255) << 24;
			index++;
			words[0] |= (bytes[index] & 255) << 16;
			index++;
			words[0] |= (bytes[index] & 255) << 8;
			index++;
			words[0] |= bytes[index] & 255;
			index++;
			words[1] = (bytes[index] & 255) << 24;
			index++;
			words[1] |= (bytes[index] & 255) << 16;
			index++;
			words[1] |= (bytes[index] & 255) << 8;
			index++;
			words[1] |= bytes[index] & 255;
		}

		/// <summary>
		/// Builds a cooked 32-word schedule from the first eight key bytes. Direction 1 stores each
		/// round's subkey pair in the mirrored slot, giving decryption order; any other value gives
		/// encryption order.
		/// </summary>
		[JavaFlags(4)]
		protected internal virtual int[] v(sbyte[] key, sbyte direction)
		{
			sbyte[] keyBits = new sbyte[56];
			sbyte[] rotated = new sbyte[56];
			int[] rawKeys = new int[32];
			int bit;
			int shift;
			int position;
			for (bit = 0; bit < 56; bit++)
			{
				// Bits are numbered from the most significant bit of byte 0: position 56 reads
				// byte 7 with mask 128.
				position = PermutedChoice1[bit];
				shift = position & 7;
				keyBits[bit] = (sbyte)((key[position >> 3] & ByteBit[shift]) == 0 ? 0 : 1);
			}
			for (int round = 0; round < 16; round++)
			{
				int firstIndex;
				if (direction == 1)
				{
					// This parses as (15 - round) << 1, so round 0 fills slots 30 and 31 and round
					// 15 fills slots 0 and 1.
					firstIndex = 15 - round << 1;
				}
				else
				{
					firstIndex = round << 1;
				}
				int secondIndex = firstIndex + 1;
				rawKeys[firstIndex] = rawKeys[secondIndex] = 0;
				// The first 28-bit half is rotated left by the round's cumulative amount, read
				// straight from keyBits and wrapped by subtracting 28: bit 20 with rotation 10
				// reads position 2.
				for (bit = 0; bit < 28; bit++)
				{
					position = bit + TotalRotations[round];
					if (position < 28)
					{
						rotated[bit] = keyBits[position];
					}
					else
					{
						rotated[bit] = keyBits[position - 28];
					}
				}
				// The second half wraps the same way and stays within bits 28 to 55: bit 50 with
				// rotation 8 reads position 58 - 28 = 30.
				for (bit = 28; bit < 56; bit++)
				{
					position = bit + TotalRotations[round];
					if (position < 56)
					{
						rotated[bit] = keyBits[position];
					}
					else
					{
						rotated[bit] = keyBits[position - 28];
					}
				}
				// Of the 48 selected bits, the first 24 go to the round's first raw word and the
				// rest to the second, each placed by BigByte.
				for (bit = 0; bit < 24; bit++)
				{
					if (rotated[PermutedChoice2[bit]] != 0)
					{
						rawKeys[firstIndex] |= BigByte[bit];
					}
					if (rotated[PermutedChoice2[bit + 24]] != 0)
					{
						rawKeys[secondIndex] |= BigByte[bit];
					}
				}
			}
			return CookKey(rawKeys);
		}

		/// <summary>
		/// Starts in chained mode with a zero key, a zero chain and no pending rebuild. The
		/// schedules remain null until o, c(key) or s runs, so encrypting before any key setup has
		/// no schedule to use.
		/// </summary>
		public C02()
		{
			chainBlock = new sbyte[8];
			W = new sbyte[8];
			C = false;
			z = true;
		}

		/// <summary>
		/// Decrypts the first length bytes, choosing r or h by z.
		/// </summary>
		public virtual sbyte[] w(sbyte[] data, int length)
		{
			if (z)
			{
				return r(data, length);
			}
			return h(W, data, length);
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
