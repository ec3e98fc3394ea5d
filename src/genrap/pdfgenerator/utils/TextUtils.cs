// PDF text helpers: number formatting, literal-string and name escaping, optional encryption of
// strings and stream data written into a ByteBufferBuilder.
namespace genrap.pdfgenerator.utils
{
	public class TextUtils
	{
		private const string HEX = "0123456789ABCDEF";
		private const string NAME_LETTERS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		private static readonly System.Random random = new System.Random();

		/// <summary>
		/// Formats d with at most three decimals and no exponent, as PDF and PostScript operands
		/// need: 1.0 gives "1", 0.12345 gives "0.123", -0.0001 gives "0".
		/// </summary>
		/// <summary>
		/// The nearest whole number (halves upward, as Java rounds) in plain decimal form.
		/// </summary>
		public static string intRoundNumber(double d)
		{
			return java.lang.Math.round(d).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string roundNumber(double d)
		{
			if (double.IsNaN(d) || double.IsInfinity(d))
				return "0";
			double r = System.Math.Round(d, 3, System.MidpointRounding.AwayFromZero);
			if (r == 0)
				return "0";
			return r.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Left-pads the decimal form of number with zeros to size digits: (7, 3) gives "007".
		/// Longer numbers are returned whole.
		/// </summary>
		public static string prefaceNumber(int number, int size)
		{
			return prefaceString(number.ToString(System.Globalization.CultureInfo.InvariantCulture), size);
		}

		/// <summary>
		/// Left-pads str with zeros to size characters: ("41", 4) gives "0041".
		/// </summary>
		public static string prefaceString(string str, int size)
		{
			if (str.Length >= size)
				return str;
			return new string('0', size - str.Length) + str;
		}

		/// <summary>
		/// size random capital letters, e.g. for a font subset tag ("ABCDEF+Arial").
		/// </summary>
		public static string getRandomName(int size)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(size);
			lock (random)
			{
				for (int i = 0; i < size; i++)
					sb.Append(NAME_LETTERS[random.Next(NAME_LETTERS.Length)]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Escapes a PDF name body: characters outside '!'..'~', delimiters and '#' become #XX, so
		/// "Times New Roman" gives "Times#20New#20Roman".
		/// </summary>
		public static string escapeName(string name)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(name.Length + 8);
			for (int i = 0; i < name.Length; i++)
			{
				int c = name[i] & 0xFF;
				if (c < 0x21 || c > 0x7E || "#()<>[]{}/%".IndexOf((char) c) >= 0)
				{
					sb.Append('#').Append(HEX[c >> 4]).Append(HEX[c & 0xF]);
				}
				else
				{
					sb.Append((char) c);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Hex digits of bytes, two per byte, as used in the document /ID.
		/// </summary>
		public static string printHex(sbyte[] bytes)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(bytes.Length * 2);
			for (int i = 0; i < bytes.Length; i++)
			{
				int b = bytes[i] & 0xFF;
				sb.Append(HEX[b >> 4]).Append(HEX[b & 0xF]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Writes one byte of a literal string: '(', ')' and '\' get a backslash, CR and LF are
		/// written as \r and \n so line-end conversion cannot change them.
		/// </summary>
		public static void writeEscapedByte(int b, ByteBufferBuilder buffer)
		{
			int c = b & 0xFF;
			switch (c)
			{
				case '(':
				case ')':
				case '\\':
					buffer.append('\\').append((char) c);
					break;
				case '\r':
					buffer.append("\\r");
					break;
				case '\n':
					buffer.append("\\n");
					break;
				default:
					buffer.append((char) c);
					break;
			}
		}

		/// <summary>
		/// Writes a two-byte code (a glyph index of an Identity-H font), high byte first.
		/// </summary>
		public static void writeEscapedChar(int c, ByteBufferBuilder buffer)
		{
			writeEscapedByte(c >> 8, buffer);
			writeEscapedByte(c, buffer);
		}

		public static void writeEscapedBytes(sbyte[] bytes, ByteBufferBuilder buffer)
		{
			writeEscapedBytes(bytes, bytes.Length, buffer);
		}

		private static void writeEscapedBytes(sbyte[] bytes, int count, ByteBufferBuilder buffer)
		{
			for (int i = 0; i < count; i++)
				writeEscapedByte(bytes[i], buffer);
		}

		/// <summary>
		/// Writes the body of a literal string (without the parentheses), encrypted for object
		/// objNo/objGen when an encryptor is given.
		/// </summary>
		public static void writeEncString(string str, ByteBufferBuilder buffer, Encryptor encrOrNull, int objNo, int objGen)
		{
			if (encrOrNull == null)
			{
				for (int i = 0; i < str.Length; i++)
					writeEscapedByte(str[i], buffer);
			}
			else
			{
				writeEscapedBytes(encrOrNull.encrypt(objNo, objGen, str), buffer);
			}
		}

		/// <summary>
		/// Writes the first count bytes of stream data as they are, encrypted for object
		/// objNo/objGen when an encryptor is given (RC4 keeps the length).
		/// </summary>
		public static void writeEncBytes(sbyte[] data, int count, ByteBufferBuilder buffer, Encryptor encrOrNull, int objNo, int objGen)
		{
			if (encrOrNull == null)
			{
				buffer.append(data, count);
			}
			else
			{
				buffer.append(encrOrNull.encrypt(objNo, objGen, data, count));
			}
		}
	}
}
