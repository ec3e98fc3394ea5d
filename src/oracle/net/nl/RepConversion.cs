/*
 * Converts between bytes and ASCII hexadecimal text using uppercase digits 0-9 and A-F, and prints
 * such text to standard output. Each byte becomes two characters, high nibble first; these are
 * written into a caller's array, built into a string or printed. nibbles2bArray reverses this by
 * pairing characters through asciiHexToNibble. The toHex overloads render long, int and short
 * values as fixed-width digit arrays, which the matching printInHex overloads print. Every method
 * is static and keeps no state.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.util;
namespace oracle.net.nl
{
	public class RepConversion
	{
	public static void printInHex(sbyte value)
		{
			java.io.PrintStream firstOut = java.lang.System.@out;
			// The sbyte widens with sign extension, and masking with 240 keeps only bits 4 to 7.
			// For -1 (0xFF) this gives 15, printed as 'F', and the low nibble then prints 'F' too,
			// with no newline.
			int highNibble = (value & 240) >> 4;
			firstOut.print((char)((sbyte)(((highNibble & 15) >= 10?(highNibble & 15) - 10 + 65:(highNibble & 15) + 48))));
			java.io.PrintStream secondOut = java.lang.System.@out;
			int lowNibble = value & 15;
			secondOut.print((char)((sbyte)(((lowNibble & 15) >= 10?(lowNibble & 15) - 10 + 65:(lowNibble & 15) + 48))));
		}
	public static sbyte nibbleToHex(sbyte nibble)
		{
			// Only the low four bits count, so 0x2B gives 11 and returns 66, the code of 'B'.
			nibble = (sbyte)(nibble & 15);
			return (sbyte)((nibble >= 10?nibble - 10 + 65:nibble + 48));
		}
	public static sbyte asciiHexToNibble(sbyte hexChar)
		{
			int nibble = 0;
			if (hexChar >= 97 && hexChar <= 102)
			{
				nibble = (sbyte)(hexChar - 97 + 10);
			}
			else if (hexChar >= 65 && hexChar <= 70)
			{
				nibble = (sbyte)(hexChar - 65 + 10);
			}
			else if (hexChar >= 48 && hexChar <= 57)
			{
				nibble = (sbyte)(hexChar - 48);
			}
			else
			{
				// A byte that is not a hex digit comes back unchanged rather than as a value from
				// 0 to 15.
				nibble = hexChar;
			}
			return (sbyte)nibble;
		}
	public static void bArray2nibbles(sbyte[] bytes, sbyte[] nibbles)
		{
			// nibbles must hold at least twice bytes.Length entries. It receives ASCII digit
			// codes, not raw nibble values, so {0x3C} writes '3' and 'C'.
			for (int i = 0; i < bytes.Length; i++)
			{
				sbyte[] highTarget = nibbles;
				int highIndex = i * 2;
				int highNibble = (bytes[i] & 240) >> 4;
				highTarget[highIndex] = (sbyte)((sbyte)(((highNibble & 15) >= 10?(highNibble & 15) - 10 + 65:(highNibble & 15) + 48)));
				sbyte[] lowTarget = nibbles;
				int lowIndex = i * 2 + 1;
				int lowNibble = bytes[i] & 15;
				lowTarget[lowIndex] = (sbyte)((sbyte)(((lowNibble & 15) >= 10?(lowNibble & 15) - 10 + 65:(lowNibble & 15) + 48)));
			}
		}
	public static string bArray2String(sbyte[] bytes)
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer(bytes.Length * 2);
			for (int i = 0; i < bytes.Length; i++)
			{
				int highNibble = (bytes[i] & 240) >> 4;
				buffer.append((char)((sbyte)(((highNibble & 15) >= 10?(highNibble & 15) - 10 + 65:(highNibble & 15) + 48))));
				int lowNibble = bytes[i] & 15;
				buffer.append((char)((sbyte)(((lowNibble & 15) >= 10?(lowNibble & 15) - 10 + 65:(lowNibble & 15) + 48))));
			}
			return buffer.ToString();
		}
	public static sbyte[] nibbles2bArray(sbyte[] nibbles)
		{
			// The length is halved with integer division, so an odd-length input drops its last
			// character. "3c" gives the single byte 0x3C, since lowercase digits are accepted.
			sbyte[] bytes = new sbyte[nibbles.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] = (sbyte)(asciiHexToNibble(nibbles[i * 2]) << 4);
				bytes[i] = (sbyte)(bytes[i] | asciiHexToNibble(nibbles[i * 2 + 1]));
			}
			return bytes;
		}
	public static void printInHex(long value)
		{
			sbyte[] hex = toHex(value);
			java.io.PrintStream output = java.lang.System.@out;
			output.print(com.ms.vjsharp.lang.StringImpl.createString(hex));
		}
	public static void printInHex(int value)
		{
			sbyte[] hex = toHex(value);
			java.io.PrintStream output = java.lang.System.@out;
			output.print(com.ms.vjsharp.lang.StringImpl.createString(hex));
		}
	public static void printInHex(short value)
		{
			sbyte[] hex = toHex(value);
			java.io.PrintStream output = java.lang.System.@out;
			output.print(com.ms.vjsharp.lang.StringImpl.createString(hex));
		}
	public static sbyte[] toHex(long value)
		{
			sbyte[] hex = new sbyte[16];
			// The loop runs a fixed 16 times and fills from the right, so leading zeros are kept.
			// Because the shift is arithmetic, a negative value still yields every digit: -1 gives
			// sixteen 'F'.
			for (int i = 15; i >= 0; i--)
			{
				int nibble = (sbyte)(int)((value & 15L));
				hex[i] = (sbyte)((sbyte)(((nibble & 15) >= 10?(nibble & 15) - 10 + 65:(nibble & 15) + 48)));
				value >>= 4;
			}
			return hex;
		}
	public static sbyte[] toHex(int value)
		{
			sbyte[] hex = new sbyte[8];
			for (int i = 7; i >= 0; i--)
			{
				int nibble = value & 15;
				hex[i] = (sbyte)((sbyte)(((nibble & 15) >= 10?(nibble & 15) - 10 + 65:(nibble & 15) + 48)));
				value >>= 4;
			}
			return hex;
		}
	public static sbyte[] toHex(short value)
		{
			sbyte[] hex = new sbyte[4];
			// The width is always four digits: (short)0x1A gives "001A".
			for (int i = 3; i >= 0; i--)
			{
				int nibble = value & 15;
				hex[i] = (sbyte)((sbyte)(((nibble & 15) >= 10?(nibble & 15) - 10 + 65:(nibble & 15) + 48)));
				value >>= 4;
			}
			return hex;
		}
		public RepConversion()
		{
		}
	[JavaFlags(4227072)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is not used; the returned object is the shallow copy
			// made by the base MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
