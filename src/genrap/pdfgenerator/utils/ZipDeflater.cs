// PDF/PS stream compressor: zlib format (RFC 1950: header, deflate data, Adler-32), as
// /FlateDecode expects.
namespace genrap.pdfgenerator.utils
{
	public class ZipDeflater
	{
		private System.IO.MemoryStream outputOrNull;

		public ZipDeflater()
		{
			outputOrNull = new System.IO.MemoryStream();
		}

		/// <summary>
		/// Worst-case size of the compressed form of n bytes: stored blocks cost five bytes per
		/// 16 KB, plus the two header bytes and the four-byte checksum.
		/// </summary>
		public static int countBufferSize(int n)
		{
			return n + (n >> 3) + (n >> 6) + 64;
		}

		/// <summary>
		/// Compresses the used part of input into output.
		/// </summary>
		/// <returns>number of bytes written to output (at most output.Length)</returns>
		public virtual int deflate(ByteArrayContainer input, sbyte[] output)
		{
			System.IO.MemoryStream mem = outputOrNull;
			mem.SetLength(0);
			// 0x78 0x9C: deflate with a 32 KB window, default compression.
			mem.WriteByte(0x78);
			mem.WriteByte(0x9C);
			byte[] data = new byte[input.count];
			System.Buffer.BlockCopy(input.content, input.off, data, 0, input.count);
			using (System.IO.Compression.DeflateStream ds = new System.IO.Compression.DeflateStream(mem, System.IO.Compression.CompressionMode.Compress, true))
			{
				ds.Write(data, 0, data.Length);
			}
			// Mono writes no block at all for empty input (an empty page's contents): the final
			// empty block zlib writes then.
			if (mem.Length == 2)
			{
				mem.WriteByte(0x03);
				mem.WriteByte(0x00);
			}
			uint adler = adler32(data);
			mem.WriteByte((byte) (adler >> 24));
			mem.WriteByte((byte) (adler >> 16));
			mem.WriteByte((byte) (adler >> 8));
			mem.WriteByte((byte) adler);
			byte[] result = mem.ToArray();
			int len = System.Math.Min(result.Length, output.Length);
			System.Buffer.BlockCopy(result, 0, output, 0, len);
			return len;
		}

		private static uint adler32(byte[] data)
		{
			const uint MOD = 65521;
			uint a = 1;
			uint b = 0;
			for (int i = 0; i < data.Length; i++)
			{
				a = (a + data[i]) % MOD;
				b = (b + a) % MOD;
			}
			return (b << 16) | a;
		}

		/// <summary>
		/// Frees the working buffer; the deflater is not used afterwards.
		/// </summary>
		public virtual void end()
		{
			if (outputOrNull != null)
			{
				outputOrNull.Dispose();
				outputOrNull = null;
			}
		}
	}
}
