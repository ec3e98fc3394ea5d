// J# runtime replacement (stand-in for vjslib): internal helpers of java.io (sbyte/byte bridging, .NET to Java exception mapping, encodings, modified UTF-8).
using System;
using System.Text;

namespace java.io
{
	internal static class IOHelper
	{
		internal static byte[] B(sbyte[] a) { return (byte[])(object)a; }
		/// <summary>A real sbyte[] copy (a reinterpreted byte[] would make Array.Copy in callers' code fail).</summary>
		internal static sbyte[] S(byte[] a)
		{
			sbyte[] r = new sbyte[a.Length];
			Buffer.BlockCopy(a, 0, r, 0, a.Length);
			return r;
		}

		/// <summary>Reads from a Java stream into a .NET byte buffer through a real sbyte[].</summary>
		internal static int readInto(InputStream @in, byte[] b, int off, int len)
		{
			sbyte[] tmp = new sbyte[len];
			int n = @in.read(tmp, 0, len);
			if (n > 0)
				Buffer.BlockCopy(tmp, 0, b, off, n);
			return n;
		}

		/// <summary>True for the .NET exceptions that an I/O call can raise and that Java reports as IOException.</summary>
		internal static bool isIO(Exception e)
		{
			return !(e is java.lang.Throwable) && (e is System.IO.IOException || e is UnauthorizedAccessException
				|| e is ObjectDisposedException || e is System.Net.Sockets.SocketException || e is System.Security.SecurityException
				|| e is System.Net.WebException || e is NotSupportedException || e is System.IO.InvalidDataException);
		}

		/// <summary>Maps a .NET I/O exception to its Java counterpart.</summary>
		internal static java.lang.Throwable map(Exception e)
		{
			if (e is java.lang.Throwable)
				return (java.lang.Throwable)e;
			if (e is System.IO.FileNotFoundException || e is System.IO.DirectoryNotFoundException || e is UnauthorizedAccessException)
				return new FileNotFoundException(e.Message);
			if (e is System.IO.EndOfStreamException)
				return new EOFException(e.Message);
			if (e is ObjectDisposedException)
				return new IOException("Stream closed");
			return new IOException(e.Message, e);
		}

		internal static void checkBounds(int arrLen, int off, int len)
		{
			if (off < 0 || len < 0 || len > arrLen - off)
				throw new java.lang.IndexOutOfBoundsException();
		}

		/// <summary>The platform default charset (J# used the ANSI code page; Mono's default is UTF-8).</summary>
		internal static Encoding defaultEncoding()
		{
			Encoding e = Encoding.Default;
			if (e is UTF8Encoding)
				return new UTF8Encoding(false);
			return e;
		}

		/// <summary>Resolves a Java charset name; throws UnsupportedEncodingException for unknown ones.</summary>
		internal static Encoding encoding(string name)
		{
			if (name == null)
				throw new java.lang.NullPointerException("charsetName");
			string n = name.Trim().ToUpperInvariant().Replace('_', '-');
			switch (n)
			{
				case "UTF8": case "UTF-8": return new UTF8Encoding(false);
				case "UTF-16": case "UNICODE": return new UnicodeEncoding(true, true);
				case "UNICODEBIG": case "UTF-16BE": case "UNICODEBIGUNMARKED": return new UnicodeEncoding(true, false);
				case "UNICODELITTLE": case "UTF-16LE": case "UNICODELITTLEUNMARKED": return new UnicodeEncoding(false, false);
				case "ASCII": case "US-ASCII": return Encoding.ASCII;
				case "ISO8859-1": case "ISO-8859-1": case "LATIN1": return Encoding.GetEncoding(28591);
			}
			try
			{
				if (n.StartsWith("CP") && n.Length > 2 && char.IsDigit(n[2]))
					return Encoding.GetEncoding(int.Parse(n.Substring(2)));
				if (n.StartsWith("ISO8859-"))
					return Encoding.GetEncoding("iso-8859-" + n.Substring(8));
				if (n.StartsWith("MS") && n.Length > 2 && char.IsDigit(n[2]))
					return Encoding.GetEncoding(int.Parse(n.Substring(2)));
				return Encoding.GetEncoding(name);
			}
			catch (Exception)
			{
				throw new UnsupportedEncodingException(name);
			}
		}

		/// <summary>Java's modified UTF-8 body of a string (without the 2-byte length).</summary>
		internal static byte[] modifiedUtf8(string str)
		{
			int utflen = 0;
			for (int i = 0; i < str.Length; i++)
			{
				int c = str[i];
				if (c >= 0x0001 && c <= 0x007F) utflen++;
				else if (c > 0x07FF) utflen += 3;
				else utflen += 2;
			}
			if (utflen > 65535)
				throw new UTFDataFormatException("encoded string too long: " + utflen + " bytes");
			byte[] b = new byte[utflen];
			int k = 0;
			for (int i = 0; i < str.Length; i++)
			{
				int c = str[i];
				if (c >= 0x0001 && c <= 0x007F)
					b[k++] = (byte)c;
				else if (c > 0x07FF)
				{
					b[k++] = (byte)(0xE0 | ((c >> 12) & 0x0F));
					b[k++] = (byte)(0x80 | ((c >> 6) & 0x3F));
					b[k++] = (byte)(0x80 | (c & 0x3F));
				}
				else
				{
					b[k++] = (byte)(0xC0 | ((c >> 6) & 0x1F));
					b[k++] = (byte)(0x80 | (c & 0x3F));
				}
			}
			return b;
		}

		/// <summary>Decodes Java's modified UTF-8; malformed input gives UTFDataFormatException.</summary>
		internal static string fromModifiedUtf8(byte[] b, int len)
		{
			char[] chars = new char[len];
			int count = 0, n = 0;
			while (count < len)
			{
				int c = b[count] & 0xff;
				switch (c >> 4)
				{
					case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7:
						count++;
						chars[n++] = (char)c;
						break;
					case 12: case 13:
						count += 2;
						if (count > len)
							throw new UTFDataFormatException("malformed input: partial character at end");
						int c2 = b[count - 1];
						if ((c2 & 0xC0) != 0x80)
							throw new UTFDataFormatException("malformed input around byte " + count);
						chars[n++] = (char)(((c & 0x1F) << 6) | (c2 & 0x3F));
						break;
					case 14:
						count += 3;
						if (count > len)
							throw new UTFDataFormatException("malformed input: partial character at end");
						int d2 = b[count - 2], d3 = b[count - 1];
						if (((d2 & 0xC0) != 0x80) || ((d3 & 0xC0) != 0x80))
							throw new UTFDataFormatException("malformed input around byte " + (count - 1));
						chars[n++] = (char)(((c & 0x0F) << 12) | ((d2 & 0x3F) << 6) | (d3 & 0x3F));
						break;
					default:
						throw new UTFDataFormatException("malformed input around byte " + count);
				}
			}
			return new string(chars, 0, n);
		}

		/// <summary>Java's String.valueOf(Object).</summary>
		internal static string str(object o)
		{
			return o == null ? "null" : o.ToString();
		}
	}
}
