using System;
namespace schema.schemaxml.common
{

public partial class Base64
{

	public partial class Encoder {
		
		/// <summary>
		/// Encodes the whole array to base64 text, or returns null if the copy raises an
		/// IOException.
		/// </summary>
		public static string tryEncode(sbyte[] data)
        {
			java.io.ByteArrayInputStream @in = new java.io.ByteArrayInputStream(data);
			java.io.Writer @out = new java.io.StringWriter(); try
			{
				copyToBase64(@in, @out);
			}
			catch (java.io.IOException ex)
			{
				return null;
			}
			return @out.ToString();
		}

		public static void copyToBase64(java.io.InputStream @in, java.io.Writer @out)
        {
			copyToBase64(@in, @out, BUF_SIZE);
		}

		/// <summary>
		/// Reads 3*buf_size bytes per round, which encode to exactly 4*buf_size chars, so only the
		/// final round needs padding. The output starts with a newline.
		/// </summary>
		public static void copyToBase64(java.io.InputStream @in, java.io.Writer @out, int buf_size)
        {
			sbyte[] bin = new sbyte[3 * buf_size];
			char[] chars = new char[4 * buf_size];
			@out.write('\n');
			for (;;) {
				int len = readBin(@in, bin);
				// A full buffer means more input may follow; a short read means end of input.
				if (len == bin.Length) {
					bin_to_base64(bin, chars, len);
					write(@out, chars, chars.Length);
				} else {
					// End of input
					int grup = len/3;
					int rem = len%3;
					if (rem == 0) {
						bin_to_base64(bin, chars, 3*grup);
						write(@out, chars, 4*grup);
					} else {
						// Zero-fills the partial last group so it encodes as a whole group, e.g.
						// len=4 gives grup=1, rem=1, and bytes 4..5 are zeroed.
						for (int i=len; i<3*(grup+1); i++)
							bin[i] = 0;
						bin_to_base64(bin, chars, 3*(grup+1));
						// Writes only the complete groups; the partial group's chars are written
						// by outputBase64end with '=' padding.
						write(@out, chars, 4*grup);
						outputBase64end(@out, chars, 4*grup, rem);
					}
					break;
				}
			}
		}


	    /**
	     * Write chars to stream O, inserting a \n after every LINE_LEN characters
	     */
	    private static void write(java.io.Writer @out, char[] chars, int len)
        {
			int number_chars = LINE_LEN;
			int i=0;
			// Strictly less than, so the last chunk (1..LINE_LEN chars) is written after the loop,
			// and the output always ends with a newline.
			for (; i<len-number_chars; i+=number_chars) {
				@out.write(chars, i, number_chars);
				@out.write('\n');
			}
			@out.write(chars, i, len-i);
			@out.write('\n');
		}


	    /**
	     * Read until buffer is full or EOF
	     */
	    private static int readBin(java.io.InputStream @in, sbyte[] arr)
        {
			int n = 0;
			int wanted = arr.Length;
			// A stream may return fewer bytes than asked, so this keeps reading until the buffer
			// is full or EOF.
			while (n<wanted) {
				int read = @in.read(arr, n, wanted-n);
				if (read==EOF) {
					return n;
				}
				n+=read;
			}
			return n;
		}

		/// <summary>
		/// Writes the chars of partial group j: one remaining byte gives 2 chars plus "==", two
		/// bytes give 3 chars plus "=".
		/// </summary>
		private static void outputBase64end(java.io.Writer @out, char[] chars, int j, int r)
        {
			if (r==1) {
				@out.write(chars[j]);
				@out.write(chars[j+1]);
				@out.write("==");
			}
			if (r==2) {
				@out.write(chars[j]);
				@out.write(chars[j+1]);
				@out.write(chars[j+2]);
				@out.write('=');
			}
		}
	}


	public partial class PushDecoder {

		/** The stream where the decode binary data is written to. */
		private readonly java.io.OutputStream @out;

		/** Buffer for decoded binary data */
		private sbyte[] bin;

		/** Buffer for ASCII characters */
		private sbyte[] chars;

		/** Number of valid chars in chars */
		private int nChars;

		/** Number of trailing = chars */
		private int r;

		/** The stream has been closed. */
		private bool closed;

		/// <summary>
		/// Decodes the whole string, or returns null if an IOException occurs. The output stream is
		/// closed before the bytes are read.
		/// </summary>
		public static sbyte[] tryDecode(string data)
        {
			java.io.ByteArrayOutputStream @out = new java.io.ByteArrayOutputStream();

			PushDecoder d = new PushDecoder(@out);
			char[] chs = data.ToCharArray();
	        try {
				d.write(chs, 0, chs.Length);
				d.close();
				return @out.toByteArray();
			} catch (java.io.IOException ex) {
				return null;
			}
		}


		private void initBuf(int buf_size)
        {
			bin = new sbyte[3 * buf_size];
			chars = new sbyte[4 * buf_size];
			nChars = r = 0;
			closed = false;
		}

		public PushDecoder(java.io.OutputStream @out, int buf_size)
        {
			this.@out = @out;
			initBuf(buf_size);
		}

		public PushDecoder(java.io.OutputStream @out) {
			this.@out = @out;
			initBuf(BUF_SIZE);
		}

		/**
			 * Writes data to the base64 stream, after decoding it.
			 *
			 * @param str a string to be decoded and written on the stream.
			 */
		public virtual void write(String str)
        {
			if (closed) {
                return;
            }
			for (int i = 0; i < str.Length; i++) {
				writeChar(str[i]);
			}
		}

		/**
		 * Writes data to the base64 stream, after decoding it.
		 *
		 * @param ch a new character array with data in the base64 format.
		 * @param start The start offset of the data.
		 * @param len The number of characters to write.
		 */
		public virtual void write(char[] ch, int start, int len)
        {
			if (closed) {
                return;
            }
			for (int i = 0; i < len; i++) {
				writeChar(ch[start + i]);
			}
		}

		/**
		 * Decodes one character of data. If we have gathered enough to decode, the
		 * data is sent to the output stream.
		 */
		private void writeChar(char c)
        {
			// Characters above 128, and those that map to -1, are skipped, so newlines and other
			// separators are ignored.
			if ((c <= 128) && (dec[c] != -1)) {
				chars[nChars++] = dec[c];
				// r counts only consecutive trailing '=' chars; any data char resets it to 0.
				r = (c == '=') ? (r + 1) : 0; // Count trailing =s

				if (nChars == chars.Length) {
					base64_to_bin();
					// Each '=' removes one decoded byte from the output.
					@out.write(bin, 0, bin.Length - r);
					nChars = 0;

					// Since we have an = it is the end. Ignore anything after this
					if (r > 0)
                    {
						@out.close();
						closed = true;
					}
				}
			}
		}

		/**
		 * This pads the decoder with enough ='s to fill up the final sets.
		 * It then decodes and output the last of the stream.
		 */
		public virtual void close()
        {
			if (nChars > 0) { // Any chars in the final fraction ?
				if (nChars % 4 != 0) {
					r += 4 - nChars % 4;
					nChars += 4 - nChars % 4; // Pad up to a full set
				}
				base64_to_bin();
				@out.write(bin, 0, nChars / 4 * 3 - r);
			}
			@out.close();
			closed = true;
		}

	}

	private static int LINE_LEN;
	private static int BUF_SIZE;
	private const int EOF = -1;

	private static char[] enc;

	private static sbyte[] dec;
}
}
