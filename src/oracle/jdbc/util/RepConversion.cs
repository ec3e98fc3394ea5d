/*
 * Converts between bytes and ASCII hexadecimal digits. nibbleToHex and asciiHexToNibble translate
 * single digits, and the array, string and fixed-width toHex helpers build on them, writing the
 * high nibble before the low one so output reads most significant first. The printInHex overloads
 * send the same digits to standard output. Output digits are uppercase, while input digits may be
 * either case.
 */
using com.ms.vjsharp.cor;
namespace oracle.jdbc.util
{
	using oracle.jdbc.driver;

	using java.io;

	public class RepConversion
	{

		public static void  printInHex(sbyte b)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.printInHex(" + (int) b + ")");
			// Masking with 0xF0 before the shift drops the sign bits of a negative byte, so -1
			// prints as FF.
			java.lang.System.@out.print((char) RepConversion.nibbleToHex((sbyte) (((b & 0xF0) >> 4))));
			java.lang.System.@out.print((char) RepConversion.nibbleToHex((sbyte) (b & 0x0F)));
		}

		/// <summary>
		/// Convert a byte to a hex character
		/// </summary>
		public static sbyte nibbleToHex(sbyte b)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.nibbleToHex(" + (int) b + ")");
			// Only the low four bits count, so any byte maps to a digit: 11 gives 'B' and 3 gives
			// '3'.
			b &= 0xF;
			return (sbyte) (b < 10?('0' + b):('A' + b - 10));
		}

		/// <summary>
		/// convert an ASCII character that stands for a hex nibble to a byte.
		/// </summary>
		public static sbyte asciiHexToNibble(sbyte b)
		{
			
			sbyte tmpResult;
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.asciiHexToNibble(" + (int) b + ")");

			if (b >= 'a' && b <= 'f')
			{
				tmpResult = (sbyte) (b - 'a' + 10);
			}
			else if (b >= 'A' && b <= 'F')
			{
				tmpResult = (sbyte) (b - 'A' + 10);
			}
			else if (b >= '0' && b <= '9')
			{
				tmpResult = (sbyte) (b - '0');
			}
			else
			{
				// Bytes that are not hex digits are returned unchanged.
				tmpResult = b;
			}
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.asciiHexToNibble(byte b)), return " + tmpResult);
			return tmpResult;
		}

		public static void  bArray2nibbles(sbyte[] bArray, sbyte[] newBArray)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.bArray2nibbles(" + OracleLog.bytesToPrintableForm("array=", bArray) + ", " + OracleLog.bytesToPrintableForm("nibbles=", newBArray) + ")");

			// newBArray must hold at least twice as many bytes as bArray; byte i fills slots 2i
			// and 2i+1.
			for (int i = 0; i < bArray.Length; i++)
			{
				newBArray[i * 2] = RepConversion.nibbleToHex((sbyte) ((bArray[i] & 0xF0) >> 4));
				newBArray[i * 2 + 1] = RepConversion.nibbleToHex((sbyte) (bArray[i] & 0x0F));
			}
		}

		public static System.String bArray2String(sbyte[] bArray)
		{
			System.Text.StringBuilder tmpBuffer;
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.bArray2String(" + OracleLog.bytesToPrintableForm("array=", bArray) + ")");

			// Example: the bytes 0x1A and -1 become "1AFF".
			tmpBuffer = new System.Text.StringBuilder(bArray.Length * 2);
			for (int i = 0; i < bArray.Length; i++)
			{
				tmpBuffer.Append((char) RepConversion.nibbleToHex((sbyte) (((bArray[i] & 0xF0) >> 4))));
				tmpBuffer.Append((char) RepConversion.nibbleToHex((sbyte) (bArray[i] & 0x0F)));
			}

			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 64, "RepConversion.bArray2String(byte[] array), result=" + tmpBuffer);
			return tmpBuffer.ToString();
		}

		public static sbyte[] nibbles2bArray(sbyte[] nibbles)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.nibbles2bArray(" + OracleLog.bytesToPrintableForm("nibbles=", nibbles) + ")");

			// An odd trailing digit is ignored. Example: "1aFF" yields 0x1A and -1, the second
			// built as 15 << 4 = 240, then OR 15, then cast to sbyte.
			int tmpInt = nibbles.Length / 2;
			sbyte[] array = new sbyte[tmpInt];

			for (int i = 0; i < array.Length; i++)
			{
				array[i] = (sbyte) (RepConversion.asciiHexToNibble(nibbles[i * 2]) << 4);
				array[i] = (sbyte) (array[i] | RepConversion.asciiHexToNibble(nibbles[i * 2 + 1]));
			}
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.nibbles2bArray(byte[] nibbles),return " + OracleLog.bytesToPrintableForm("array=", array));
			return array;
		}

		public static void  printInHex(long _long)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.printInHex(" + _long + ")");
			sbyte[] tmpByteArray = toHex(_long);
			java.lang.System.@out.print(com.ms.vjsharp.lang.StringImpl.createString(tmpByteArray, 0));
		}

		public static void  printInHex(int _int)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.printInHex(" + _int + ")");
			sbyte[] tmpByteArray = toHex(_int);
			java.lang.System.@out.print(com.ms.vjsharp.lang.StringImpl.createString(tmpByteArray, 0));
		}

		public static void  printInHex(short _short)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.printInHex(" + (int) _short + ")");
			sbyte[] tmpByteArray = toHex(_short);
			java.lang.System.@out.print(com.ms.vjsharp.lang.StringImpl.createString(tmpByteArray, 0));
		}

		public static sbyte[] toHex(long _long)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.toHex(" + _long + ")");
			
			int tmpInt16 = 16;
			sbyte[] array = new sbyte[tmpInt16];

			// Digits are filled from the right while the value shifts four bits per step. All
			// sixteen nibbles are consumed, so -1 gives sixteen F digits and 255 gives fourteen
			// zeros then FF.
			for (int i = 15; i >= 0; i--)
			{
				array[i] = RepConversion.nibbleToHex((sbyte) (_long & 0XF));
				_long = _long >> 4;
			}
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.toHex(long value), return " + OracleLog.bytesToPrintableForm("hex=", array));
			return array;
		}

		public static sbyte[] toHex(int _int)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.toHex(" + _int + ")");
			
			int tmpInt8 = 8;
			sbyte[] array = new sbyte[tmpInt8];

			// Eight zero-padded digits: 255 becomes 000000FF.
			for (int i = 7; i >= 0; i--)
			{
				array[i] = RepConversion.nibbleToHex((sbyte) (_int & 0XF));
				_int = _int >> 4;
			}
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.toHex(int value), return" + OracleLog.bytesToPrintableForm("hex=", array) + ")");
			return array;
		}

		public static sbyte[] toHex(short _short)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.toHex(" + _short + ")");
			
			int tmpInt4 = 4;
			sbyte[] array = new sbyte[tmpInt4];

			// Four digits: -1 becomes FFFF.
			for (int i = 3; i >= 0; i--)
			{
				array[i] = RepConversion.nibbleToHex((sbyte) (_short & 0XF));
				_short = (short) (_short >> 4);
			}
			if (OracleLog.TRACE)
				OracleLog.print(null, 1, 64, 16, "RepConversion.toHex(short), return " + OracleLog.bytesToPrintableForm("hex=", array) + ")");
			return array;
		}
	}
}
