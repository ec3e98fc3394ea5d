/*
 * Decodes and encodes characters that take one, two or four bytes. The converter supplies the
 * two-byte leading codes that begin a four-byte character. decode reads through a CharacterWalker
 * and packs the bytes big-endian into an int, so a four-byte character keeps its leading code in
 * the upper 16 bits. encode reverses this into a CharacterBuffer. The static constructor runs
 * CharacterSet's static initializer before the converter class name is assigned.
 */
namespace oracle.sql {
    [com.ms.vjsharp.cor.JavaFlags(0)]
    internal class CharacterSetZHTEUC : CharacterSetWithConverter {
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal static readonly string CHAR_CONV_SUPERCLASS_NAME;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int MAX_7BIT = 127;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int CHARLENGTH = 4;
        [com.ms.vjsharp.cor.JavaFlags(8)]
        internal static java.lang.Class m_charConvSuperclass;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal char[] m_leadingCodes;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal CharacterSetZHTEUC(int oracleId, oracle.sql.converter.CharacterConverterZHTEUC converter) : base(oracleId, converter) {
            // Holds the leading codes that mark four-byte characters; decode and encode both
            // compare against it.
            m_leadingCodes = converter.getLeadingCodes();
        }
        [com.ms.vjsharp.cor.JavaFlags(8)]
        internal static CharacterSetZHTEUC getInstance(int oracleId, oracle.sql.converter.CharacterConverter converter) {
            // Like the base getInstance, this gives null for any group other than 5 rather than
            // throwing.
            if (converter.getGroupId() == 5) {
                return new CharacterSetZHTEUC(oracleId, (oracle.sql.converter.CharacterConverterZHTEUC)(object)converter);
            }
            return null;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal override int decode(CharacterWalker walker) {
            int code;
            // Two bytes are needed to form a candidate leading code. With only one byte left, the
            // code skips ahead to the one- or two-byte path.
            if (walker.next + 1 < walker.end) {
                // Masking with 255 undoes sign extension of sbyte, so bytes 0xAB 0xCD give 0xABCD
                // rather than a negative value.
                code = (walker.bytes[walker.next] & 255) << 8 | walker.bytes[walker.next + 1] & 255;
                for (int i = 0; i < m_leadingCodes.Length; i++) {
                    if (code == m_leadingCodes[i]) {
                        // The remaining length is measured against the walker's end.
                        if (walker.end - walker.next < 4) {
                            throw new java.sql.SQLException("destination too small");
                        }
                        // The four bytes read include the leading code itself, so AB CD 01 02
                        // returns 0xABCD0102 and moves next forward by 4.
                        int value = 0;
                        for (int k = 0; k < 4; k++) {
                            value = value << 8 | walker.bytes[walker.next++] & 255;
                        }
                        return value;
                    }
                }
            }
            // No leading code matched. A byte of 127 or below is a whole character, and a higher
            // byte joins the next byte: C1 A2 gives 0xC1A2.
            code = walker.bytes[walker.next] & 255;
            walker.next++;
            if (code > MAX_7BIT) {
                if (walker.end > walker.next) {
                    code = code << 8 | walker.bytes[walker.next] & 255;
                    walker.next++;
                } else {
                    // A byte above 127 at the end of the range has no second byte to pair with.
                    throw new java.sql.SQLException("destination too small");
                }
            }
            return code;
        }
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        internal override void encode(CharacterBuffer buffer, int code) {
            // The top 16 bits hold the leading code, so 0xABCD0102 gives 0xABCD. Other codes are
            // written as one or two bytes; anything wider without a known leading code throws.
            int leadingCode = (code >> 16) & 65535;
            // This check must come before the range tests. A code whose leading code is 0x8000 or
            // above is a negative int and would otherwise fall through to the throw.
            for (int i = 0; i < m_leadingCodes.Length; i++) {
                if (leadingCode == m_leadingCodes[i]) {
                    // CharacterSet.need is asked for room for 4 bytes before any are written.
                    CharacterSet.need(buffer, 4);
                    // The shifts 24, 16, 8 and 0 write the bytes big-endian. The sbyte cast keeps
                    // the low 8 bits, so 0xABCD0102 becomes AB CD 01 02.
                    for (int shift = 24; shift >= 0; shift -= 8) {
                        buffer.bytes[buffer.next++] = (sbyte)(code >> shift);
                    }
                    return;
                }
            }
            if (code >= 0 && code <= MAX_7BIT) {
                CharacterSet.need(buffer, 1);
                buffer.bytes[buffer.next++] = (sbyte)code;
                return;
            }
            // For example, 0xC1A2 is written as C1 then A2. A code from 0x80 to 0xFF is still
            // written as two bytes, the first being 0x00.
            if (code > MAX_7BIT && code <= 65535) {
                CharacterSet.need(buffer, 2);
                buffer.bytes[buffer.next++] = (sbyte)(code >> 8);
                buffer.bytes[buffer.next++] = (sbyte)code;
                return;
            }
            // This is reached by negative codes and by codes above 0xFFFF whose top 16 bits are
            // not a known leading code.
            throw new java.sql.SQLException();
        }
        static CharacterSetZHTEUC() {
            // Forces CharacterSet's static constructor to run before this class's statics are set.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
            CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterZHTEUC";
        }
    }
}
