/*
 * Wraps three C01 objects behind a key-size check. c(key, extra) creates them, seeds keyGenerator
 * and derives separate keys for encryptor and decryptor. b and d encrypt and c and e decrypt, so
 * c, called directly or by the three-argument constructor, must run before any of them. With
 * appendTrailer set, output gains a zero byte and input loses its last byte.
 */
using System;

namespace oracle.net.aso
{
	public class C08 : C00
	{
		/// <summary>
		/// XOR mask for the last session-key byte, so encryptor and decryptor keys differ only in
		/// that byte.
		/// </summary>
		private const int KeyMask = 170;
		private const sbyte Separator = 123;
		private int keySizeBits;
		private bool appendTrailer;
		private C01 encryptor;
		private C01 decryptor;
		private C01 keyGenerator;
		
		public virtual int b()
		{
			return 1;
		}
		
		/// <summary>
		/// Asks keyGenerator for keySizeBits/8 bytes from a fixed 36-byte input, for example 16
		/// bytes for 128 bits.
		/// </summary>
		private void DeriveSessionKeys()
		{
			sbyte[] array = new sbyte[36];
			array[15] = 32;
			array[16] = 32;
			array[17] = 32;
			array[18] = 32;
			array[19] = 32;
			array[20] = 32;
			array[21] = 32;
			array[22] = 32;
			array[23] = 32;
			array[24] = 32;
			array[25] = 32;
			array[26] = 32;
			array[27] = 32;
			array[28] = 32;
			array[29] = 32;
			array[30] = 32;
			array[31] = 32;
			array[32] = 32;
			array[33] = 32;
			array[34] = 32;
			array[35] = 32;
			int keyLength = keySizeBits / 8;
			sbyte[] sessionKey = keyGenerator.a(array, keyLength);
			// With appendTrailer the masked key goes to decryptor and the second XOR restores the
			// raw key for encryptor; without it the roles swap. Example: last byte 16 becomes
			// 16^170 = 186, stored as -70.
			if (appendTrailer)
			{
				sessionKey[keyLength - 1] = (sbyte) (sessionKey[keyLength - 1] ^ KeyMask);
			}
			decryptor.b(sessionKey, keyLength);
			sessionKey[keyLength - 1] = (sbyte) (sessionKey[keyLength - 1] ^ KeyMask);
			encryptor.b(sessionKey, keyLength);
		}
		
		/// <summary>
		/// Validates the size the same way as the three-argument constructor but creates no C01
		/// objects, so c must be called afterwards.
		/// </summary>
		public C08(bool trailer, int keySize)
		{
			appendTrailer = true;
			keySizeBits = 40;
			if (keySize != 40 && keySize != 56 && keySize != 128 && keySize != 256)
			{
				throw new C06(100);
			}
			keySizeBits = keySize;
			appendTrailer = trailer;
		}
		
		/// <summary>
		/// Encrypts the first length bytes; with appendTrailer the result has length+1 bytes, the
		/// last being 0.
		/// </summary>
		public virtual sbyte[] b(sbyte[] data, int length)
		{
			if (length > data.Length)
			{
				throw new C06(104);
			}
			sbyte[] array = encryptor.a(data, length);
			if (appendTrailer)
			{
				sbyte[] array2 = new sbyte[length + 1];
				Array.Copy(array, 0, array2, 0, length);
				array2[length] = 0;
				return array2;
			}
			return array;
		}
		
		/// <summary>
		/// Two nulls rederive keys from keyGenerator's current state. Otherwise the seed is the
		/// last keySizeBits/8 key bytes, then 123, then extra. For example, 128 bits, a 20-byte key
		/// and 5 extra bytes give key[4..19], 123 and the 5 bytes, 22 in all.
		/// </summary>
		public virtual void a(sbyte[] key, sbyte[] extra)
		{
			if (key == null && extra == null)
			{
				DeriveSessionKeys();
				return;
			}
			int keyLength = keySizeBits / 8;
			if (key.Length < keyLength)
			{
				throw new C06(102);
			}
			int extraLength = extra == null ? 0 : extra.Length;
			sbyte[] array = new sbyte[keyLength + 1 + extraLength];
			Array.Copy(key, key.Length - keyLength, array, 0, keyLength);
			array[keyLength] = Separator;
			if (extra != null)
			{
				Array.Copy(extra, 0, array, keyLength + 1, extra.Length);
			}
			keyGenerator.b(array, array.Length);
			DeriveSessionKeys();
		}
		
		/// <summary>
		/// Replaces all three C01 objects, discarding earlier state, before keying.
		/// </summary>
		public virtual void c(sbyte[] key, sbyte[] extra)
		{
			keyGenerator = new C01(this);
			encryptor = new C01(this);
			decryptor = new C01(this);
			a(key, extra);
		}
		
		public C08()
		{
			appendTrailer = true;
			keySizeBits = 40;
		}
		
		public virtual sbyte[] d(sbyte[] data)
		{
			sbyte[] array = encryptor.a(data, data.Length);
			if (appendTrailer)
			{
				sbyte[] array2 = new sbyte[data.Length + 1];
				Array.Copy(array, 0, array2, 0, data.Length);
				array2[data.Length] = 0;
				return array2;
			}
			return array;
		}
		
		/// <summary>
		/// With appendTrailer the last of the length bytes is taken as the trailer and skipped,
		/// giving length-1 bytes.
		/// </summary>
		public virtual sbyte[] c(sbyte[] data, int length)
		{
			if (length > data.Length)
			{
				throw new C06(104);
			}
			if (appendTrailer)
			{
				sbyte[] array = decryptor.a(data, length - 1);
				sbyte[] array2 = new sbyte[length - 1];
				Array.Copy(array, 0, array2, 0, length - 1);
				return array2;
			}
			return decryptor.a(data, length);
		}
		
		public C08(int keySize, sbyte[] key, sbyte[] extra)
		{
			appendTrailer = true;
			keySizeBits = 40;
			if (keySize != 40 && keySize != 56 && keySize != 128 && keySize != 256)
			{
				throw new C06(100);
			}
			keySizeBits = keySize;
			c(key, extra);
		}
		
		/// <summary>
		/// Matches c(data, data.Length), dropping the final byte when appendTrailer is set.
		/// </summary>
		public virtual sbyte[] e(sbyte[] data)
		{
			if (appendTrailer)
			{
				sbyte[] array = decryptor.a(data, data.Length - 1);
				sbyte[] array2 = new sbyte[data.Length - 1];
				Array.Copy(array, 0, array2, 0, data.Length - 1);
				return array2;
			}
			return decryptor.a(data, data.Length);
		}
	}
}
