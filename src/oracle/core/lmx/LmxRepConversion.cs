/*
 * Converts between raw bytes and their upper-case ASCII hex text, and prints hex forms to standard
 * output. nibbleToHex turns a 4-bit value into a hex character code, and asciiHexToNibble reverses
 * it. The byte-array, string and fixed-width integer methods are built from these two. Each byte
 * becomes two characters, high nibble first.
 */
namespace oracle.core.lmx {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.io;
    using java.lang;

    public class LmxRepConversion
	{
        public LmxRepConversion()
        {
        }

        /// <summary>
        /// Maps 'a'–'f' and 'A'–'F' to 10–15 and '0'–'9' to 0–9; for example, 'c' (99) gives 12.
        /// Any other byte is returned as it is, with no error.
        /// </summary>
        public static sbyte asciiHexToNibble(sbyte value)
        {
            if (value >= (sbyte)97 && value <= (sbyte)102)
            {
                return (sbyte)((value - 97) + 10);
            }
            else if (value >= (sbyte)65 && value <= (sbyte)70)
            {
                return (sbyte)((value - 65) + 10);
            }
            else if (value >= (sbyte)48 && value <= (sbyte)57)
            {
                return (sbyte)(value - 48);
            }
            else
            {
                return value;
            }
        }

        public static string bArray2String(sbyte[] bytes)
        {
            java.lang.StringBuffer buffer;
            int index;
            // Capacity is two characters per input byte. Masking with 240 before shifting drops
            // the sign bits, so a byte of -1 (0xFF) yields 15 for the high nibble and the text
            // "FF".
            java.lang.StringBuffer created = new java.lang.StringBuffer((bytes.Length * 2));
            buffer = created;
            for (index = 0; index < bytes.Length; ++index)
            {
                buffer.append((char)nibbleToHex((sbyte)((bytes[index] & 240) >> 4)));
                buffer.append((char)nibbleToHex((sbyte)(bytes[index] & 15)));
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Writes ASCII hex character codes, not raw nibble values, into nibbles. That array must
        /// hold at least twice as many entries as bytes; any extra entries are left as they were.
        /// </summary>
        public static void bArray2nibbles(sbyte[] bytes, sbyte[] nibbles)
        {
            int index;
            for (index = 0; index < bytes.Length; ++index)
            {
                nibbles[index * 2] = nibbleToHex((sbyte)((bytes[index] & 240) >> 4));
                nibbles[(index * 2) + 1] = nibbleToHex((sbyte)(bytes[index] & 15));
            }
        }

        public static sbyte nibbleToHex(sbyte nibble)
        {
            // Masking keeps only the low four bits, so every input maps to '0'–'9' or 'A'–'F'. For
            // example, 11 gives 11 - 10 + 65 = 66, which is 'B'.
            nibble = (sbyte)(nibble & 15);
            return (sbyte)((nibble >= (sbyte)10) ? ((nibble - 10) + 65) : (nibble + 48));
        }

        public static sbyte[] nibbles2bArray(sbyte[] nibbles)
        {
            sbyte[] bytes;
            int index;
            // Reads pairs of hex characters. An odd trailing character is dropped by the integer
            // division, so "1F2" gives one byte, 0x1F = 31. Characters outside the hex digits are
            // combined as their raw codes.
            int length = nibbles.Length / 2;
            if (length <= -1)
            {
                throw new NegativeArraySizeException();
            }
            else
            {
                bytes = new sbyte[length];
                for (index = 0; index < bytes.Length; ++index)
                {
                    bytes[index] = (sbyte)(asciiHexToNibble(nibbles[index * 2]) << 4);
                    bytes[index] = (sbyte)(bytes[index] | asciiHexToNibble(nibbles[(index * 2) + 1]));
                }
                return bytes;
            }
        }

        public static void printInHex(sbyte value)
        {
            java.lang.System.@out.print((char)nibbleToHex((sbyte)((value & 240) >> 4)));
            java.lang.System.@out.print((char)nibbleToHex((sbyte)(value & 15)));
        }

        public static void printInHex(int value)
        {
            sbyte[] hex = toHex(value);
            java.lang.System.@out.print(StringImpl.createString(hex, 0));
        }

        public static void printInHex(long value)
        {
            sbyte[] hex = toHex(value);
            java.lang.System.@out.print(StringImpl.createString(hex, 0));
        }

        public static void printInHex(short value)
        {
            sbyte[] hex = toHex(value);
            java.lang.System.@out.print(StringImpl.createString(hex, 0));
        }

        public static sbyte[] toHex(int value)
        {
            sbyte[] hex;
            int index;
            // Fills a fixed eight digits from the right, so leading zeros are kept and negative
            // values show their two's-complement bits. For example, 255 gives "000000FF" and -1
            // gives "FFFFFFFF".
            int digits = 8;
            int length = digits;
            if (digits <= -1)
            {
                throw new NegativeArraySizeException();
            }
            else
            {
                hex = new sbyte[length];
                for (index = digits - 1; index >= 0; --index)
                {
                    hex[index] = nibbleToHex((sbyte)(value & 15));
                    value >>= 4;
                }
                return hex;
            }
        }

        public static sbyte[] toHex(long value)
        {
            sbyte[] hex;
            int index;
            // Uses the same scheme with sixteen digits for a long; for example, 4096L gives
            // "0000000000001000".
            int digits = 16;
            int length = digits;
            if (digits <= -1)
            {
                throw new NegativeArraySizeException();
            }
            else
            {
                hex = new sbyte[length];
                for (index = digits - 1; index >= 0; --index)
                {
                    hex[index] = nibbleToHex((sbyte)(value & 15L));
                    value >>= 4;
                }
                return hex;
            }
        }

        public static sbyte[] toHex(short value)
        {
            sbyte[] hex;
            int index;
            // Uses four digits for a short; for example, -2 gives "FFFE".
            int digits = 4;
            int length = digits;
            if (digits <= -1)
            {
                throw new NegativeArraySizeException();
            }
            else
            {
                hex = new sbyte[length];
                for (index = digits - 1; index >= 0; --index)
                {
                    hex[index] = nibbleToHex((sbyte)(value & 15));
                    value >>= 4;
                }
                return hex;
            }
        }

        [JavaFlags(0x408000)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        [JavaFlags(0x408004)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
