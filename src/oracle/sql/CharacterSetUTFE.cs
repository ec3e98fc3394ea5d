/*
 * Converts between Java chars and this character set's bytes in two stages. Each char is first
 * split into a UTF-8-like intermediate form: a lead byte that carries the length, and continuation
 * bytes of the form 101xxxxx that carry 5 bits each. Every intermediate byte is then swapped
 * through a 16x16 table indexed by its high and low nibble. Decoding reverses this: each byte goes
 * through the reverse table, and the high nibble of the result decides how many bytes form the
 * char. Whole strings go through UTFEToJavaChar and javaCharsToUTFE, while decode and encode
 * handle one char at a time. All three static tables are filled by the static constructor.
 */
namespace oracle.sql {

    using System;
    using com.ms.vjsharp.util;
    using com.ms.vjsharp.lang;
    using oracle.gss.util;

        /// <summary>
        /// Character set with rep code 3 that reports itself as Unicode. Every conversion is driven
        /// by the static tables, so this class adds no per-instance fields beyond setting rep.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
        internal class CharacterSetUTFE : CharacterSet, CharacterRepConstants {
            /// <summary>
            /// Upper bound on bytes per char. The longest branch of javaCharsToUTFE and encode
            /// writes four bytes, and convertWithReplacement sizes its scratch buffer by the same
            /// factor.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(24)]
            internal const int MAXBYTEPERCHAR = 4;

            /// <summary>
            /// Forward table: the row is the high nibble and the column the low nibble of an
            /// intermediate byte, and the entry is the byte written to output.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(8)]
            internal static sbyte[][] utf8m2utfe;

            /// <summary>
            /// Reverse table, indexed the same way by an encoded byte. The high nibble of the entry
            /// tells the decoder whether the byte is a single, a lead of 2, 3 or 4 bytes, or a
            /// continuation.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(8)]
            internal static sbyte[][] utfe2utf8m;

            /// <summary>
            /// Byte count per char, indexed by the high nibble of a reverse-mapped lead byte.
            /// Nibbles 0 to 9 give 1, 12 and 13 give 2, 14 gives 3 and 15 gives 4. Nibbles 10 and
            /// 11 give 0, because a 101xxxxx continuation byte cannot start a char.
            /// </summary>
            private static int[] m_byteLen;

            [com.ms.vjsharp.cor.JavaFlags(0)]
            internal CharacterSetUTFE(int charSetId) : 
                    base(charSetId) {
                // convert compares a source's rep against 3 to decide whether bytes can be passed
                // through without decoding.
                this.rep = 3;
            }

            public override bool isLossyFrom(CharacterSet other) {
                // Only a Unicode source counts as lossless; every other character set reports
                // possible loss.
                if (other.isUnicode()) {
                    return false;
                }
                return true;
            }

            public override bool isConvertibleFrom(CharacterSet other) {
                int convertible;
                // A source whose rep is above 1024 is refused; every rep at or below it is
                // accepted.
                if (other.rep > 1024) {
                    convertible = 0;
                }
                else {
                    convertible = 1;
                }
                int result = convertible;
                return result != 0;
            }

            public override bool isUnicode() {
                return true;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
            public override string toString(sbyte[] bytes, int offset, int count) {
                try {
                    // The char array is sized to the whole input array, not just count. Each input
                    // byte yields at most one char, so this always suffices when offset plus count
                    // stays within the array.
                    int length = ((System.Array)bytes).Length;
                    char[] chars = new char[length];
                    // REPORT_ERROR lets onFailConversion raise an error. A UTFDataFormatException
                    // is rethrown as an SQLException with the same message.
                    int charCount = this.UTFEToJavaChar(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPORT_ERROR);
                    return new String(chars, 0, charCount);
                }
                catch (java.io.UTFDataFormatException ex) {
                    java.sql.SQLException sqlException = new java.sql.SQLException(((java.lang.Throwable)ex).getMessage());
                    throw sqlException;
                }
            }

            public override string toStringWithReplacement(sbyte[] bytes, int offset, int 
                        count) {
                try {
                    int length = ((System.Array)bytes).Length;
                    char[] chars = new char[length];
                    // With REPLACEMENT, bad sequences become U+FFFD. A UTFDataFormatException that
                    // still escapes is turned into an unchecked IllegalStateException, since this
                    // method declares no SQLException.
                    int charCount = this.UTFEToJavaChar(bytes, offset, count, chars, CharacterSet.CharacterConverterBehavior.REPLACEMENT);
                    return new String(chars, 0, charCount);
                }
                catch (java.io.UTFDataFormatException ex) {
                    java.lang.IllegalStateException stateException = new java.lang.IllegalStateException(
                                ((java.lang.Throwable)ex).getMessage());
                    throw stateException;
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(0)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/UTFDataFormatException;")]
            internal virtual int UTFEToJavaChar(sbyte[] bytes, int offset, int count, char[] chars
                        , CharacterSet.CharacterConverterBehavior behavior) {
                int pos = offset;
                int end = offset + count;
                int charCount = 0;
                while (pos < end) {
                    // Both index expressions read the same byte, because C# evaluates the row
                    // before the column and pos++ runs only in the column. The &15 mask fixes the
                    // sign bits that >>4 keeps on a negative sbyte, giving a row of 0 to 15.
                    int value = (int)CharacterSetUTFE.utfe2utf8m[((int)bytes[pos])
                                 >> 4 & 15][((int)bytes[pos++]) & 15];
                    switch (value >> 4 & 15) {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            // Nibbles 0 to 7 mean an intermediate byte of 0xxxxxxx, whose 7 low
                            // bits are the char.
                            chars[charCount++] = (char)(value & 127);
                            break;
                        case 8:
                        case 9:
                            // Nibbles 8 and 9 mean 100xxxxx, the form the encoder uses for chars 0
                            // to 31, so the low 5 bits are the char.
                            chars[charCount++] = (char)(value & 31);
                            break;
                        case 12:
                        case 13:
                            // pos is already past the lead, so pos >= end means the one
                            // continuation byte is missing.
                            if (pos >= end) {
                                behavior.onFailConversion();
                                pos = end;
                            }
                            else {
                                value = (int)(sbyte)(value & 31);
                                sbyte second = (sbyte)CharacterSetUTFE.utfe2utf8m[((int)bytes[pos])
                                             >> 4 & 15][((int)bytes[pos++]) & 15];
                                // Masking with -32 (0xE0) and comparing to -96 (0xA0) is true only
                                // for a 101xxxxx continuation byte.
                                if ((second & -32) != -96) {
                                    behavior.onFailConversion();
                                    chars[charCount++] = '�';
                                }
                                else {
                                    // Example: char 937 is encoded from the intermediate bytes 221
                                    // and 169. Here 221 & 31 = 29 and 169 & 31 = 9, and 29 << 5 |
                                    // 9 = 937.
                                    chars[charCount++] = (char)(value << 5 | second & 31);
                                }
                            }
                            break;
                        case 14:
                            // A three-byte lead needs two more bytes, so pos + 1 must still be
                            // below end.
                            if (pos + 1 >= end) {
                                behavior.onFailConversion();
                                pos = end;
                            }
                            else {
                                value = (int)(sbyte)(value & 15);
                                sbyte second = (sbyte)CharacterSetUTFE.utfe2utf8m[((int)bytes[pos])
                                             >> 4 & 15][((int)bytes[pos++]) & 15];
                                sbyte third = (sbyte)CharacterSetUTFE.utfe2utf8m[((int)bytes[pos])
                                             >> 4 & 15][((int)bytes[pos++]) & 15];
                                if ((second & -32) != -96 || (third & -32) != -96) {
                                    behavior.onFailConversion();
                                    chars[charCount++] = '�';
                                }
                                else {
                                    // The 4 lead bits plus two 5-bit continuations give 14 bits,
                                    // covering chars up to 16383 as in the encoder's third branch.
                                    chars[charCount++] = (char)(value << 10 | (second & 31) << 5 | third & 31);
                                }
                            }
                            break;
                        case 15:
                            // A four-byte lead needs three more bytes, so pos + 2 must still be
                            // below end.
                            if (pos + 2 >= end) {
                                behavior.onFailConversion();
                                pos = end;
                            }
                            else {
                                // Only the lowest lead bit is kept. It becomes bit 15, and the
                                // three continuations supply bits 0 to 14, for 16 bits in all.
                                value = (int)(sbyte)(value & 1);
                                sbyte second = (sbyte)CharacterSetUTFE.utfe2utf8m[((int)bytes[pos])
                                             >> 4 & 15][((int)bytes[pos++]) & 15];
                                sbyte third = (sbyte)CharacterSetUTFE.utfe2utf8m[((int)bytes[pos])
                                             >> 4 & 15][((int)bytes[pos++]) & 15];
                                sbyte fourth = (sbyte)CharacterSetUTFE.utfe2utf8m[((int)bytes[pos])
                                             >> 4 & 15][((int)bytes[pos++]) & 15];
                                if ((second & -32) != -96 || (third & -32) != -96 || (fourth & 
                                            -32) != -96) {
                                    behavior.onFailConversion();
                                    chars[charCount++] = '�';
                                }
                                else {
                                    chars[charCount++] = (char)(value << 15 | (second & 31) << 10 | (third & 
                                                    31) << 5 | fourth & 31);
                                }
                            }
                            break;
                        default:
                            // Nibbles 10 and 11 mean a 101xxxxx continuation byte where a lead was
                            // expected.
                            behavior.onFailConversion();
                            chars[charCount++] = '�';
                            break;
                    }
                }
                return charCount;
            }

            public override sbyte[] convertWithReplacement(string str) {
                char[] chars = StringImpl.toCharArray(str);
                // Four bytes per char is the worst case in javaCharsToUTFE, so the scratch buffer
                // cannot overflow. The result is then trimmed to the length actually written.
                int capacity = ((System.Array)chars).Length * 4;
                sbyte[] buffer = new sbyte[capacity];
                int length = this.javaCharsToUTFE(chars, 0, ((System.Array)chars).Length
                             , buffer, 0);
                sbyte[] result = new sbyte[length];

                Array.Copy((Array)(buffer),0,(Array)(result),0,length);
                return result;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
            public override sbyte[] convert(string str) {
                // Every char value falls into one of javaCharsToUTFE's branches, so plain convert
                // reuses the replacement path.
                return this.convertWithReplacement(str);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
            public override sbyte[] convert(CharacterSet source, sbyte[] bytes, int offset, int count) {
                sbyte[] result;
                // Same rep means the bytes are already in this form, so useOrCopy reuses or copies
                // them without decoding. Otherwise the source set decodes them to a string, which
                // is re-encoded here.
                if (source.rep == 3) {
                    result = CharacterSet.useOrCopy(bytes, offset, count);
                }
                else {
                    string text = source.toString(bytes, offset, count);
                    result = this.convert(text);
                }
                return result;
            }

            [com.ms.vjsharp.cor.JavaFlags(0)]
            internal virtual int javaCharsToUTFE(char[] chars, int offset, int count, sbyte[] bytes
                        , int byteOffset) {
                // Branches on the char value: 0 to 31 give one byte from ch|128, 32 to 127 give
                // one byte, up to 1023 two, up to 16383 three, and the rest four. Each
                // intermediate byte is passed through utf8m2utfe before it is stored, and the
                // return value is the count of bytes written.
                int end = offset + count;
                int pos = 0;
                for (int index = offset; index < end; index++) {
                    int ch = (int)chars[index];
                    int value;
                    if (ch <= 31) {
                        value = ch | 128;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                    }
                    else if (ch <= 127) {
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[ch >> 4 & 15][ch & 15];
                    }
                    else if (ch <= 1023) {
                        // Example for 937: (937 & 992) >> 5 = 29, and 29 | 192 = 221. The next
                        // step gives 937 & 31 = 9, and 9 | 160 = 169.
                        value = (ch & 992) >> 5 | 192;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = ch & 31 | 160;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                    }
                    else if (ch <= 16383) {
                        // Mask 15360 takes bits 10 to 13 for the 1110xxxx lead. The two
                        // continuations carry bits 5 to 9 and 0 to 4.
                        value = (ch & 15360) >> 10 | 224;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = (ch & 992) >> 5 | 160;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = ch & 31 | 160;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                    }
                    else {
                        // Mask 32768 keeps only bit 15 for the 11110xxx lead. Mask 31744 sends
                        // bits 10 to 14 into the first continuation.
                        value = (ch & 32768) >> 15 | 240;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = (ch & 31744) >> 10 | 160;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = (ch & 992) >> 5 | 160;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = ch & 31 | 160;
                        bytes[pos++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                    }
                }
                return pos;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
            [com.ms.vjsharp.cor.JavaFlags(0)]
            internal override int decode(CharacterWalker walker) {
                // Decodes one char at walker.next, bounded by walker.end. The length comes from
                // m_byteLen for the reverse-mapped lead byte. An empty range, a length of 0, or a
                // sequence running past end raises SQLException 17037 before decoding.
                sbyte[] bytes = walker.bytes;
                int start = walker.next;
                int end = walker.end;
                if (start >= end) {
                    NLSError.throwSQLException(17037, "failUTFConversion");
                }
                int firstByte = (int)bytes[start];
                int length = CharacterSetUTFE.m_byteLen[((int)CharacterSetUTFE.utfe2utf8m[firstByte
                             >> 4 & 15][firstByte & 15]) >> 4 & 15];
                if (length == 0 || start + (length - 1) >= end) {
                    NLSError.throwSQLException(17037, "failUTFConversion");
                }
                try {
                    // The two slots allow a packed result. The return is either the single char,
                    // or chars[0] in the high 16 bits and chars[1] in the low 16.
                    char[] chars = new char[2];
                    int charCount = this.UTFEToJavaChar(bytes, start, length, chars, CharacterSet.CharacterConverterBehavior
                                .REPORT_ERROR);
                    // The walker advances only after UTFEToJavaChar returns, by exactly the length
                    // taken from m_byteLen.
                    walker.next += length;
                    if (charCount == 1) {
                        return (int)chars[0];
                    }
                    return (int)chars[0] << 16 | (int)chars[1];
                }
                catch (java.io.UTFDataFormatException) {
                    // A decoding error is rethrown as SQL error 17037.
                    NLSError.throwSQLException(17037, "failUTFConversion");
                    walker.next = start;
                    return 0;
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
            [com.ms.vjsharp.cor.JavaFlags(0)]
            internal override void encode(CharacterBuffer buffer, int ch) {
                // Writes one char value at buffer.next. Any bit set above bit 15 is rejected with
                // 17037. The branches and byte layout are the same as in javaCharsToUTFE.
                if ((ch & -65536) != 0) {
                    NLSError.throwSQLException(17037, "failUTFConversion");
                }
                else {
                    int value;
                    if (ch <= 31) {
                        // need runs before writing, so buffer.bytes has room for every byte this
                        // branch stores.
                        CharacterSet.need(buffer, 1);
                        value = ch | 128;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        return;
                    }
                    else if (ch <= 127) {
                        CharacterSet.need(buffer, 1);
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[ch >> 4 & 15][ch & 15];
                        return;
                    }
                    else if (ch <= 1023) {
                        CharacterSet.need(buffer, 2);
                        value = (ch & 992) >> 5 | 192;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = ch & 31 | 160;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        return;
                    }
                    else if (ch <= 16383) {
                        CharacterSet.need(buffer, 3);
                        value = (ch & 15360) >> 10 | 224;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = (ch & 992) >> 5 | 160;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = ch & 31 | 160;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        return;
                    }
                    else {
                        // Values from 16384 to 65535 take four bytes, with bit 15 in the lead.
                        CharacterSet.need(buffer, 4);
                        value = (ch & 32768) >> 15 | 240;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = (ch & 31744) >> 10 | 160;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = (ch & 992) >> 5 | 160;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        value = ch & 31 | 160;
                        buffer.bytes[buffer.next++] = CharacterSetUTFE.utf8m2utfe[value >> 4 & 15][value & 15];
                        return;
                    }
                }
            }

            /// <summary>
            /// The high nibble, as in the inline &gt;&gt; 4 &amp; 15 indexes; the mask keeps it in
            /// 0 to 15 even for a negative sbyte.
            /// </summary>
            private static int high(int value) {
                return value >> 4 & 15;
            }

            private static int low(int value) {
                return value & 15;
            }

            /// <summary>
            /// True only when the top three bits are 101; -32 and -96 are 0xE0 and 0xA0 as signed
            /// bytes.
            /// </summary>
            private static bool is101xxxxx(sbyte value) {
                if ((value & -32) != -96) {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Same lookup as in decode: maps the byte through the reverse table and returns its
            /// length from m_byteLen, where 0 marks a continuation byte.
            /// </summary>
            private static int getUTFByteLength(sbyte utfeByte) {
                int[] byteLengths = CharacterSetUTFE.m_byteLen;
                sbyte[][] table = CharacterSetUTFE.utfe2utf8m;
                int value = (int)utfeByte;
                return byteLengths[((int)table[value >> 4 & 15][value & 15]) >> 4 & 15];
            }

            [com.ms.vjsharp.cor.JavaFlags(8)]
            static CharacterSetUTFE() {
                // Runs CharacterSet's static constructor first, so the base class's static state
                // is set up before these tables are built.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
                try {
                    // Rows are indexed by the high nibble and columns by the low nibble of the
                    // intermediate byte.
                    CharacterSetUTFE.utf8m2utfe = new sbyte[][] {
                        new sbyte[] { 0, 1, 2, 3, 55, 45, 46, 47, 22, 5, 21, 11, 12, 13, 14, 15 },
                        new sbyte[] { 16, 17, 18, 19, 60, 61, 50, 38, 24, 25, 63, 39, 28, 29, 30, 31 },
                        new sbyte[] { 64, 90, 127, 123, 91, 108, 80, 125, 77, 93, 92, 78, 107, 96, 75, 97 },
                        new sbyte[] { -16, -15, -14, -13, -12, -11, -10, -9, -8, -7, 122, 94, 76, 126, 110, 111 },
                        new sbyte[] { 124, -63, -62, -61, -60, -59, -58, -57, -56, -55, -47, -46, -45, -44, -43, -42 },
                        new sbyte[] { -41, -40, -39, -30, -29, -28, -27, -26, -25, -24, -23, -83, -32, -67, 95, 109 },
                        new sbyte[] { 121, -127, -126, -125, -124, -123, -122, -121, -120, -119, -111, -110, -109, -108, -107, -106 },
                        new sbyte[] { -105, -104, -103, -94, -93, -92, -91, -90, -89, -88, -87, -64, 79, -48, -95, 7 },
                        new sbyte[] { 32, 33, 34, 35, 36, 37, 6, 23, 40, 41, 42, 43, 44, 9, 10, 27 },
                        new sbyte[] { 48, 49, 26, 51, 52, 53, 54, 8, 56, 57, 58, 59, 4, 20, 62, -1 },
                        new sbyte[] { 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 81, 82, 83, 84, 85, 86 },
                        new sbyte[] { 87, 88, 89, 98, 99, 100, 101, 102, 103, 104, 105, 106, 112, 113, 114, 115 },
                        new sbyte[] { 116, 117, 118, 119, 120, -128, -118, -117, -116, -115, -114, -113, -112, -102, -101, -100 },
                        new sbyte[] { -99, -98, -97, -96, -86, -85, -84, -82, -81, -80, -79, -78, -77, -76, -75, -74 },
                        new sbyte[] { -73, -72, -71, -70, -69, -68, -66, -65, -54, -53, -52, -51, -50, -49, -38, -37 },
                        new sbyte[] { -36, -35, -34, -33, -31, -22, -21, -20, -19, -18, -17, -6, -5, -4, -3, -2 }
                    };
                    // Indexed the same way by an encoded byte; decode and UTFEToJavaChar read only
                    // the high nibble of an entry to pick its length.
                    CharacterSetUTFE.utfe2utf8m = new sbyte[][] {
                        new sbyte[] { 0, 1, 2, 3, -100, 9, -122, 127, -105, -115, -114, 11, 12, 13, 14, 15 },
                        new sbyte[] { 16, 17, 18, 19, -99, 10, 8, -121, 24, 25, -110, -113, 28, 29, 30, 31 },
                        new sbyte[] { -128, -127, -126, -125, -124, -123, 23, 27, -120, -119, -118, -117, -116, 5, 6, 7 },
                        new sbyte[] { -112, -111, 22, -109, -108, -107, -106, 4, -104, -103, -102, -101, 20, 21, -98, 26 },
                        new sbyte[] { 32, -96, -95, -94, -93, -92, -91, -90, -89, -88, -87, 46, 60, 40, 43, 124 },
                        new sbyte[] { 38, -86, -85, -84, -83, -82, -81, -80, -79, -78, 33, 36, 42, 41, 59, 94 },
                        new sbyte[] { 45, 47, -77, -76, -75, -74, -73, -72, -71, -70, -69, 44, 37, 95, 62, 63 },
                        new sbyte[] { -68, -67, -66, -65, -64, -63, -62, -61, -60, 96, 58, 35, 64, 39, 61, 34 },
                        new sbyte[] { -59, 97, 98, 99, 100, 101, 102, 103, 104, 105, -58, -57, -56, -55, -54, -53 },
                        new sbyte[] { -52, 106, 107, 108, 109, 110, 111, 112, 113, 114, -51, -50, -49, -48, -47, -46 },
                        new sbyte[] { -45, 126, 115, 116, 117, 118, 119, 120, 121, 122, -44, -43, -42, 91, -41, -40 },
                        new sbyte[] { -39, -38, -37, -36, -35, -34, -33, -32, -31, -30, -29, -28, -27, 93, -26, -25 },
                        new sbyte[] { 123, 65, 66, 67, 68, 69, 70, 71, 72, 73, -24, -23, -22, -21, -20, -19 },
                        new sbyte[] { 125, 74, 75, 76, 77, 78, 79, 80, 81, 82, -18, -17, -16, -15, -14, -13 },
                        new sbyte[] { 92, -12, 83, 84, 85, 86, 87, 88, 89, 90, -11, -10, -9, -8, -7, -6 },
                        new sbyte[] { 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, -5, -4, -3, -2, -1, -97 }
                    };
                    // Sixteen entries, one per possible high nibble, so every reverse-mapped lead
                    // byte has a length.
                    CharacterSetUTFE.m_byteLen = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 2, 2, 3, 4 };
                }
                catch (Exception ex) {
                    // Any failure while filling the tables is wrapped and raised as an
                    // ExceptionInInitializerError.
                    java.lang.ExceptionInInitializerError.checkAndThrowException(
                                com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex));
                }
            }
        }
}
