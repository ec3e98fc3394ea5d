// Schema runtime: the Base64 alphabet tables and block conversions the encoder and decoder call.
using System;
namespace schema.schemaxml.common
{

public partial class Base64
{
	/// <summary>
	/// The static values the other piece reads: lines of 64 chars, buffers of 1024 groups (so a
	/// full round is exactly 64 lines), the standard alphabet and its inverse. In dec every char
	/// that is not part of the alphabet maps to -1 (skipped), and '=' maps to 0.
	/// </summary>
	static Base64()
	{
		LINE_LEN = 64;
		BUF_SIZE = 1024;
		enc = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/".ToCharArray();
		dec = new sbyte[129];
		for (int i = 0; i < dec.Length; i++)
			dec[i] = -1;
		for (int i = 0; i < enc.Length; i++)
			dec[enc[i]] = (sbyte) i;
		dec['='] = 0;
	}

	/// <summary>
	/// Encodes bin[0..len), len a multiple of 3, into 4*len/3 chars.
	/// </summary>
	private static void bin_to_base64(sbyte[] bin, char[] chars, int len)
	{
		for (int i = 0, j = 0; i + 2 < len; i += 3, j += 4)
		{
			int b = ((bin[i] & 0xff) << 16) | ((bin[i + 1] & 0xff) << 8) | (bin[i + 2] & 0xff);
			chars[j] = enc[(b >> 18) & 0x3f];
			chars[j + 1] = enc[(b >> 12) & 0x3f];
			chars[j + 2] = enc[(b >> 6) & 0x3f];
			chars[j + 3] = enc[b & 0x3f];
		}
	}

	public partial class PushDecoder {

		/// <summary>
		/// Decodes chars[0..nChars), the 6-bit values of whole groups of 4, into bin, 3 bytes per
		/// group.
		/// </summary>
		private void base64_to_bin()
		{
			for (int i = 0, j = 0; i + 3 < nChars; i += 4, j += 3)
			{
				int b = (chars[i] << 18) | (chars[i + 1] << 12) | (chars[i + 2] << 6) | chars[i + 3];
				bin[j] = (sbyte) (b >> 16);
				bin[j + 1] = (sbyte) (b >> 8);
				bin[j + 2] = (sbyte) b;
			}
		}
	}
}
}
