/*
 * Implements an RC4-style stream cipher: init builds a 256-entry permutation from a key, and
 * decode XORs input bytes with a keystream drawn from it. The two indices persist across calls, so
 * successive decode calls continue one keystream and must receive data in order; init restarts it.
 */
namespace oracle.net.aso
{
	internal class Encoder
	{
		private int index;
		private int index2;
		private readonly C08 session;
		private sbyte[] sbox_159;
		private readonly char zero_pad;
		/// <summary>
		/// XOR makes this the same for encoding; a zero length returns an empty array and leaves
		/// the state unchanged.
		/// </summary>
		public virtual sbyte[] decode(sbyte[] encoded_data, int encoded_data_length)
		{
			int numArray = encoded_data_length;
			if (encoded_data_length <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			sbyte[] numArray1 = new sbyte[numArray];
			int index = this.index;
			int num = this.index2;
			for (int i = 0; i < encoded_data_length; i = 1 + i)
			{
				// Each byte advances both indices, swaps their entries and uses the sum of the
				// swapped values as the keystream position; masking with 255 maps negative sbyte
				// values into 0 to 255.
				index = index + 1 & 255;
				sbyte num1 = this.sbox_159[index];
				num = num + num1 & 255;
				sbyte num2 = this.sbox_159[num];
				this.sbox_159[index] = (sbyte)(num2 & 255);
				this.sbox_159[num] = (sbyte)(num1 & 255);
				int num3 = num1 + num2 & 255;
				numArray1[i] = (sbyte)((encoded_data[i] ^ this.sbox_159[num3]) & 255);
			}
			this.index = index;
			this.index2 = num;
			return numArray1;
		}
		public virtual void init(sbyte[] key, int key_length)
		{
			// Identity permutation first, then each entry is swapped with a position from the
			// running sum of entries and key bytes, reusing the key from its start when shorter
			// than 256 bytes.
			for (int i = 0; i < 256; i = 1 + i)
			{
				this.sbox_159[i] = (sbyte)i;
			}
			this.index2 = 0;
			this.index = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = 0;
			while (num2 < 256)
			{
				int num5 = this.sbox_159[num2];
				if (num4 == key_length)
				{
					num4 = 0;
				}
				num3 = num3 + num5 + key[num4] & 255;
				this.sbox_159[num2] = this.sbox_159[num3];
				this.sbox_159[num3] = (sbyte)num5;
				num2 = 1 + num2;
				num4 = 1 + num4;
			}
		}
		public Encoder(C08 s)
		{
			this.session = s;
			this.zero_pad = 'Ā';
			this.sbox_159 = new sbyte[256];
		}
	}
}
