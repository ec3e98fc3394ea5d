/*
 * Converts between UTF-16 text and a byte encoding in which each character takes one, two or four
 * bytes. One- and two-byte codes are looked up in level-1/level-2 tables inherited from
 * CharacterConverter12Byte. Four-byte codes are turned into a linear index by a mixed-radix
 * formula and turned back by its inverse. For BMP characters that index is matched against the
 * sorted gbMapping range table, which the static constructor builds once; for supplementary
 * characters it is plain arithmetic, 189000 plus the code point minus 0x10000. The string methods
 * scan bytes or chars, pick each code's width and call the per-character methods, which pass a
 * surrogate pair around as high<<16|low in one int. Each path comes in a throwing form and a
 * WithReplacement form that substitutes the inherited replacement characters.
 */
using System;
using System.Runtime.CompilerServices;
namespace oracle.sql.converter
{
    using System;
    using System.Runtime.CompilerServices;
	
	
    /// <summary>
    /// Converter for the four-byte Chinese national encoding. One- and two-byte codes go through
    /// the inherited level-1/level-2 tables. Four-byte codes are turned into a linear index and
    /// then resolved either through the gbMapping range table (BMP) or by plain arithmetic
    /// (supplementary planes).
    /// </summary>
    public class CharacterConverterGB18030 : oracle.sql.converter.CharacterConverter12Byte
    {
		
        protected internal static int MAXLIMIT;
		
        /// <summary>
        /// Packed bytes 81 30 81 30, the first four-byte code; bMPLinear maps it to linear index 0.
        /// </summary>
        internal const int BMPSTART = -2127527632;
		
        /// <summary>
        /// Packed bytes 84 31 A4 39 as a signed int. Through bMPLinear it gives linear 39419, the
        /// same index that row 205 of gbMapping ends on.
        /// </summary>
        internal const int BMPEND = -2077121479;
		
        /// <summary>
        /// Value of ((b1*10 + b2)*126 + b3)*10 + b4 for bytes 81 30 81 30, so subtracting it makes
        /// that code linear 0. Worked: (129*10+48)=1338, *126=168588, +129=168717, *10=1687170,
        /// +48=1687218.
        /// </summary>
        internal const int GBBMPSTART = 1687218;
		
        /// <summary>
        /// Same formula applied to bytes 84 31 A4 39: (132*10+49)=1369, *126=172494, +164=172658,
        /// *10=1726580, +57=1726637. GBBMPEND - GBBMPSTART = 39419, the highest linear index in the
        /// gbMapping table.
        /// </summary>
        internal const int GBBMPEND = 1726637;
		
        /// <summary>
        /// First supplementary code point. It is subtracted before a code point is split into
        /// surrogates and added back after two surrogates are combined.
        /// </summary>
        internal const int USURSTART = 0x10000;
		
        /// <summary>
        /// Upper bound of the range that the encoders accept for a surrogate pair. Code points
        /// outside USURSTART..USUREND throw in toOracleCharacterGB and get the two-byte replacement
        /// in its replacement form.
        /// </summary>
        internal const int USUREND = 0x10ffff;
		
        /// <summary>
        /// Unlinearised position of U+10000. Relative to GBBMPSTART it is 1876218-1687218 = 189000,
        /// which is bytes 90 30 81 30.
        /// </summary>
        internal const int GBSURSTART = 1876218;
		
        /// <summary>
        /// GBSUREND - GBSURSTART = 1048575 = 0x10FFFF - 0x10000, so this is the position of
        /// U+10FFFF. Relative to GBBMPSTART it is 1237575, which bMPunLinear writes as bytes E3 32
        /// 9A 35.
        /// </summary>
        internal const int GBSUREND = 2924793;
		
        /// <summary>
        /// Rows are {unicodeFirst, unicodeLast, linearFirst, linearLast}. searchgbMapping bisects
        /// this table, so rows must stay sorted ascending and must not overlap in either column
        /// pair.
        /// </summary>
        internal static char[][] gbMapping;
		
		public CharacterConverterGB18030()
        {
			// Group id expected by the base converter machinery for this encoding.
			this.m_groupId = 9;
		}
		
        /// <summary>
        /// Decodes one packed code (1, 2 or 4 bytes, high byte first) to UTF-16. Throws
        /// SQLException when the code has no mapping. A supplementary result comes back as
        /// highSurrogate&lt;&lt;16 | lowSurrogate.
        /// </summary>
        internal override int toUnicode(int inputOracle)
        {
			// The order of the three tests below matters. The linear test runs first, so
			// supplementary codes are packed as surrogate pairs before the generic four-byte test
			// can claim them. The level tables are reached only by values whose upper 16 bits are
			// zero.
			CharacterConverterGB18030 characterConverterGB18030 = this;
			int code;
			// One- and two-byte inputs give a negative linear index here, since their top bytes
			// are zero, so only four-byte codes can take this branch.
			if (characterConverterGB18030.bMPLinear(inputOracle) >= 39419) {
				// Inverse of the encode path: ucs4 = linear - 189000 + 0x10000, which is linear -
				// 123464. Worked: bytes 90 30 81 30 give linear 189000, which gives U+10000.
				code = 1752754 + characterConverterGB18030.bMPLinear(inputOracle) - 1876218;
				// Packs the surrogate pair into one int, high surrogate in the upper 16 bits.
				// Callers split it by testing (result >> 16) != 0.
				return (((code - 65536) >> 10) | 55296) << 16 | ((code & 1023) | 56320);
			}
			// Any remaining code with a nonzero upper half is a BMP four-byte code. A result of 0
			// from the range table means no row matched.
			if ((inputOracle >> 16) != 0) {
				// Worked: bytes 81 30 84 36 give linear 36, which row 1 of gbMapping maps to
				// U+00A5.
				code = characterConverterGB18030.bMPOracle2Unicode(inputOracle);
				// 0 serves as the not-found value. No gbMapping row starts below U+0080, so a real
				// match never yields 0.
				if (code == 0) {
					java.sql.SQLException ex = new java.sql.SQLException("Cannot map Oracle character to Unicode.");
					throw ex;
				}
				return code;
			}
			// Two-level table lookup. 0xFFFF in level 1 marks an empty block and -1 in level 2
			// marks an unmapped cell; either one makes the call fail.
			int position1 = ((inputOracle >> 8) & 255);
			int position2 = (inputOracle & 255);
			int returnCode;
			// The level-1 entry is the start offset of the 256-cell block for the high byte, and
			// adding the low byte selects the cell. A single byte such as 0x41 has position1 0 and
			// position2 0x41, so all one-byte codes share block 0.
			if ((m_ucsCharLevel1[position1] != 0xFFFF) && (m_ucsCharLevel2[m_ucsCharLevel1[position1] + position2] != -1)) {
				returnCode = m_ucsCharLevel2[m_ucsCharLevel1[position1] + position2];
			}
			else {
				java.sql.SQLException ex = new java.sql.SQLException("Cannot map Oracle character to Unicode.");
				throw ex;
			}
			return returnCode;
		}
		
        /// <summary>
        /// Same decoding as toUnicode, except that unmappable codes yield m_ucsCharReplacement
        /// instead of throwing.
        /// </summary>
        internal override int toUnicodeWithReplacement(int inputOracle)
        {
            CharacterConverterGB18030 characterConverterGB18030 = this;
            int code;
            // The branch order is the same as in toUnicode and only the failure outcomes differ,
            // so a change to decoding in either method has to be mirrored in the other.
            if (characterConverterGB18030.bMPLinear(inputOracle) >= 39419)
            {
                // GBSURSTART here equals the 1876218 literal in toUnicode, so both compute linear
                // - 123464. Worked: linear 1237575 gives 0x10FFFF, packed as DBFF DFFF.
                code = 1752754 + characterConverterGB18030.bMPLinear(inputOracle) - GBSURSTART;
                return (((code - USURSTART) >> 10) | 55296) << 16 | ((code & 1023) | 56320);
            }
            if ((inputOracle >> 16) != 0)
            {
                code = characterConverterGB18030.bMPOracle2Unicode(inputOracle);
                // A range-table miss becomes the replacement char rather than 0, so callers of
                // this method never see the not-found marker.
                if (code == 0) code = m_ucsCharReplacement;
                return code;
            }
            int position1 = ((inputOracle >> 8) & 255);
            int position2 = (inputOracle & 255);
            int returnCode;
            // An empty block (0xFFFF in level 1) or an empty cell (-1 in level 2) selects the
            // replacement. Any other cell value is returned as is.
            if ((m_ucsCharLevel1[position1] != 0xFFFF) && (m_ucsCharLevel2[m_ucsCharLevel1[position1] + position2] != -1)) returnCode = m_ucsCharLevel2[m_ucsCharLevel1[position1] + position2];
            else returnCode = m_ucsCharReplacement;
            return returnCode;
        }

        /// <summary>
        /// Encodes one BMP char, or a surrogate pair when inputUnicode2 is nonzero, into a packed
        /// code whose width follows from its value. Throws when there is no mapping.
        /// </summary>
        internal virtual int toOracleCharacterGB(char inputUnicode, char inputUnicode2)
        {
            CharacterConverterGB18030 characterConverterGB18030 = this;
            int code;
            // A nonzero second char switches to the surrogate-pair path. The string encoders pass
            // (char)0 when they encode a lone BMP char.
            if (inputUnicode2 != 0)
            {
                // Supplementary characters need no table. Worked: D800 DC00 gives 0x10000, linear
                // 189000, bytes 90 30 81 30.
                int ucs4 = characterConverterGB18030.surrogateUtf16ToUcs4(inputUnicode, inputUnicode2);
                if (ucs4 >= USURSTART && ucs4 <= USUREND)
                {
                    // Worked: DBFF DFFF gives 0x10FFFF, and 1876218 + 1048575 - 1687218 = 1237575,
                    // which bMPunLinear writes as E3 32 9A 35. GBBMPSTART is subtracted because
                    // bMPunLinear takes a linear index, not a raw mixed-radix value.
                    return characterConverterGB18030.bMPunLinear(GBSURSTART + (ucs4 - USURSTART) - GBBMPSTART);
                }
                java.sql.SQLException exception = new java.sql.SQLException("Cannot map Unicode to Oracle character.");
                throw exception;
            }
            // Reverse tables keyed by the Unicode char. The high byte picks a block in
            // m_oraCharLevel1, where -1 means no block, and the low byte picks the cell in
            // m_oraCharLevel2, where 65535 means no entry.
            int position1 = ((inputUnicode >> 8) & 255);
            int position2 = (inputUnicode & 255);
            // The explicit table has priority. Only chars it lacks fall back to the four-byte
            // range search, where 0 means not found; 0 is never a valid four-byte result.
            if (m_oraCharLevel1[position1] != -1 && m_oraCharLevel2[m_oraCharLevel1[position1] + position2] != 65535) code = m_oraCharLevel2[m_oraCharLevel1[position1] + position2] & 65535;
            else
            {
                // A char that misses the tables is searched in the Unicode columns of gbMapping.
                // U+0080 there gives linear 0 and thus 81 30 81 30, a negative packed int whose
                // nonzero upper half makes the string encoders write four bytes.
                code = characterConverterGB18030.bMPUnicode2Oracle(inputUnicode);
                if (0 == code)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Cannot map Unicode to Oracle character.");
                    throw exception;
                }
            }
            // The width is implicit in the value. Table codes are masked to 16 bits, while a
            // four-byte code's lead byte, 0x81 plus a non-negative quotient, sits in bits 24-31.
            return code;
        }

        /// <summary>
        /// Replacement counterpart of toOracleCharacterGB. The replacement width depends on whether
        /// the char lies above BELOW_CJK.
        /// </summary>
        internal virtual int toOracleCharacterWithReplacementGB(char inputUnicode, char inputUnicode2)
        {
            CharacterConverterGB18030 characterConverterGB18030 = this;
            int code;
            if (inputUnicode2 != 0)
            {
                int ucs4 = characterConverterGB18030.surrogateUtf16ToUcs4(inputUnicode, inputUnicode2);
                if (ucs4 >= USURSTART && ucs4 <= USUREND)
                {
                    return characterConverterGB18030.bMPunLinear(GBSURSTART + (ucs4 - USURSTART) - GBBMPSTART);
                }
                // Reached only for a code point outside 0x10000-0x10FFFF. The two-byte replacement
                // is used because the input was a pair.
                return m_2ByteOraCharReplacement;
            }
            int position1 = ((inputUnicode >> 8) & 255);
            int position2 = (inputUnicode & 255);
            // Same table-first lookup as toOracleCharacterGB, so both methods give the same code
            // for every mappable char.
            if (m_oraCharLevel1[position1] != -1 && m_oraCharLevel2[m_oraCharLevel1[position1] + position2] != 65535) code = m_oraCharLevel2[m_oraCharLevel1[position1] + position2] & 65535;
            else
            {
                code = characterConverterGB18030.bMPUnicode2Oracle(inputUnicode);
                if (0 == code)
                {
                    // BELOW_CJK comes from the base class. Chars above it get the two-byte
                    // replacement and chars at or below it get the one-byte replacement, so the
                    // replacement's width depends only on the char's value.
                    if (inputUnicode > BELOW_CJK) return m_2ByteOraCharReplacement;
                    return m_1ByteOraCharReplacement;
                }
            }
            return code;
        }

        /// <summary>
        /// Decodes inputOracleStringLength bytes starting at start. The output buffer holds 2 chars
        /// per input byte, which covers the worst case, since a 4-byte sequence yields at most 2
        /// chars.
        /// </summary>
        public override string toUnicodeString(sbyte[] inputOracleString, int start, int inputOracleStringLength)
        {
            // length is the exclusive end index, not a count. The loop reads
            // inputOracleString[start] through inputOracleString[length - 1].
            int length = start + inputOracleStringLength;
            char[] unicodeString = new char[inputOracleStringLength * 2];
            int unicodeStringOffset = 0;
            // There is no increment in the for header; the body advances i by 1, 2 or 4 depending
            // on the width it recognises.
            for (int i = start; i < length; )
            {
				
                // Masking with 255 turns the signed byte into 0-255, so 0x81 reads as 129 rather
                // than -127.
                int inputOracle1 = inputOracleString[i] & 255;
                if (inputOracle1 > 127)
                {
                    // A byte above 0x7F always starts a unit of two or four bytes, so at least one
                    // more byte must follow before anything is read at i + 1.
                    if (i + 1 < length)
                    {
                        // A lead byte 0x81-0xFE followed by an ASCII digit 0x30-0x39 opens a
                        // four-byte sequence. Any other high lead byte is taken as a two-byte
                        // code.
                        if ((inputOracleString[i] & 0xFF) >= 129 && (inputOracleString[i] & 0xFF) <= 254 && (inputOracleString[i + 1] & 0xFF) >= 48 && (inputOracleString[i + 1] & 0xFF) <= 57)
                        {
                            // The third and fourth bytes must repeat the lead/digit pattern. A
                            // truncated or malformed four-byte sequence throws.
                            if (i + 3 < length && (inputOracleString[i + 2] & 0xFF) >= 129 && (inputOracleString[i + 2] & 0xFF) <= 254 && (inputOracleString[i + 3] & 0xFF) >= 48 && (inputOracleString[i + 3] & 0xFF) <= 57)
                            {
                                // The bytes are packed high byte first, so the lead byte lands in
                                // bits 24-31 and the int is negative for any lead byte from 0x81
                                // up. toUnicode's tests are written against that signed value.
                                inputOracle1 = ((inputOracleString[i] & 0xFF) << 24) | ((inputOracleString[i + 1] & 0xFF) << 16) | ((inputOracleString[i + 2] & 0xFF) << 8) | (inputOracleString[i + 3] & 0xFF);
                                i += 4;
                                // An unmapped four-byte code throws inside toUnicode, and the
                                // partly filled buffer is discarded.
                                int unicodeResult1 = toUnicode(inputOracle1);
                                // A nonzero upper half means toUnicode returned a packed surrogate
                                // pair. The high surrogate is written first.
                                if ((unicodeResult1 >> 16) == 0)
                                {
                                    unicodeString[unicodeStringOffset++] = (char)unicodeResult1;
                                }
                                else
                                {
                                    // The packed pair is negative because 0xD800 << 16 sets the
                                    // sign bit, so >> 16 sign-extends. The 0xFFFF mask recovers
                                    // the high surrogate. Worked: 0xD800DC00 >> 16 is 0xFFFFD800,
                                    // which masks to 0xD800.
                                    unicodeString[unicodeStringOffset++] = (char)((unicodeResult1 >> 16) & 0xFFFF);
                                    unicodeString[unicodeStringOffset++] = (char)(unicodeResult1 & 0xFFFF);
                                }
                            }
                            else
                            {
                                java.sql.SQLException ex = new java.sql.SQLException("Cannot map Oracle character to Unicode.");
                                throw ex;
                            }
                        }
                        else
                        {
                            // Two-byte code with the lead byte in bits 8-15 and the trail byte in
                            // bits 0-7. Unlike the four-byte path, the lead byte is not masked
                            // with 0xFF before the shift, so it is sign-extended and what survives
                            // above bit 15 depends on HIBYTEMASK from the base class.
                            inputOracle1 = ((inputOracleString[i] << 8) & HIBYTEMASK) |
                                          (inputOracleString[i + 1] & 0xFF);
                            // The cast keeps only the low 16 bits of toUnicode's result. An
                            // unmapped two-byte code throws inside toUnicode.
                            unicodeString[unicodeStringOffset++] = (char)toUnicode(inputOracle1);
                            i += 2;
                        }
                    }
                    else
                    {
                        // A high lead byte as the very last byte has no partner and cannot be
                        // decoded.
                        java.sql.SQLException ex = new java.sql.SQLException("Cannot map Oracle character to Unicode.");
                        throw ex;
                    }
                }
                else
                {
                    // Bytes 0x00-0x7F decode as single-byte codes through the same tables.
                    unicodeString[unicodeStringOffset++] = (char)toUnicode(inputOracle1);
                    i++;
                }
            }
            
			// Only the first unicodeStringOffset chars are used, so the unused tail of the
			// oversized buffer never reaches the string.
			string returnString = com.ms.vjsharp.lang.StringImpl.createString(unicodeString, 0, unicodeStringOffset);
            return returnString;		
		}
		
        /// <summary>
        /// Replacement variant of toUnicodeString. Malformed input never throws here; each bad unit
        /// becomes one m_ucsCharReplacement.
        /// </summary>
        public override string toUnicodeStringWithReplacement(sbyte[] inputOracleString, int start, int inputOracleStringLength)
        {
            // The scanning rules and widths are the same as in toUnicodeString and only failure
            // handling changes, so the two loops must be kept in step.
            int length = start + inputOracleStringLength;
            char[] unicodeString = new char[inputOracleStringLength * 2];
            int unicodeStringOffset = 0;
            for (int i = start; i < length; )
            {
                int inputOracle1 = inputOracleString[i] & 255;
                if (inputOracle1 > 127)
                {
                    if (i + 1 < length)
                    {
                        if ((inputOracleString[i] & 0xFF) >= 129 && (inputOracleString[i] & 0xFF) <= 254 && (inputOracleString[i + 1] & 0xFF) >= 48 && (inputOracleString[i + 1] & 0xFF) <= 57)
                        {
                            if (i + 3 < length && (inputOracleString[i + 2] & 0xFF) >= 129 && (inputOracleString[i + 2] & 0xFF) <= 254 && (inputOracleString[i + 3] & 0xFF) >= 48 && (inputOracleString[i + 3] & 0xFF) <= 57)
                            {
                                inputOracle1 = ((inputOracleString[i] & 0xFF) << 24) | ((inputOracleString[i + 1] & 0xFF) << 16) | ((inputOracleString[i + 2] & 0xFF) << 8) | (inputOracleString[i + 3] & 0xFF);
                                i += 4;
                                // An unmapped four-byte code becomes a single replacement char
                                // through toUnicodeWithReplacement. Mapped supplementary codes
                                // still arrive packed and are split below as in toUnicodeString.
                                int unicodeResult1 = toUnicodeWithReplacement(inputOracle1);
                                if ((unicodeResult1 >> 16) == 0)
                                {
                                    unicodeString[unicodeStringOffset++] = (char)unicodeResult1;
                                }
                                else
                                {
                                    unicodeString[unicodeStringOffset++] = (char)((unicodeResult1 >> 16) & 0xFFFF);
                                    unicodeString[unicodeStringOffset++] = (char)(unicodeResult1 & 0xFFFF);
                                }
                            }
                            else
                            {
                                // Worked: 81 30 41 42 fails the third-byte test, so one
                                // replacement is written and i moves past all four bytes, 41 42
                                // included, which are never decoded on their own.
                                unicodeString[unicodeStringOffset++] = (char)m_ucsCharReplacement;
                                // Skips the full four-byte width even if fewer bytes remain. The
                                // loop condition i < length then ends decoding.
                                i += 4;
                            }
                        }
                        else
                        {
                            // Same unmasked lead-byte shift as in toUnicodeString, so the same
                            // dependence on HIBYTEMASK applies.
                            inputOracle1 = ((inputOracleString[i] << 8) & HIBYTEMASK) |
                                          (inputOracleString[i + 1] & 0xFF);
                            // An unmapped two-byte code yields m_ucsCharReplacement, so one char
                            // is written per two bytes whether or not the code maps.
                            unicodeString[unicodeStringOffset++] = (char)toUnicodeWithReplacement(inputOracle1);
                            i += 2;
                        }
                    }
                    else
                    {
                        // A dangling final lead byte becomes one replacement char.
                        unicodeString[unicodeStringOffset++] = (char)m_ucsCharReplacement;
                        i++;
                    }
                }
                else
                {
                    // Single bytes 0x00-0x7F also go through the replacement lookup, so an
                    // unmapped byte in that range becomes a replacement instead of throwing.
                    unicodeString[unicodeStringOffset++] = (char)toUnicodeWithReplacement(inputOracle1);
                    i++;
                }
            }
            return com.ms.vjsharp.lang.StringImpl.createString(unicodeString, 0, unicodeStringOffset);
		}
		
        /// <summary>
        /// Encodes text to bytes. The output is sized at 4 bytes per char (the maximum width) and
        /// then trimmed to the bytes actually written. An empty input returns an empty array.
        /// </summary>
        public override sbyte[] toOracleString(string inputUnicodeString)
        {
            int inputUnicodeStringLength = com.ms.vjsharp.lang.StringImpl.length(inputUnicodeString);
            if (inputUnicodeStringLength == 0)
            {
                return new sbyte[0];
            }
            // getChars copies the text into a char array so that the loop can look ahead one char
            // to test for a surrogate pair.
            char[] unicodeString = new char[inputUnicodeStringLength];
            com.ms.vjsharp.lang.StringImpl.getChars(inputUnicodeString, 0, inputUnicodeStringLength, unicodeString, 0);
            // Four bytes per char covers a BMP char that needs a four-byte code. A surrogate pair
            // produces four bytes from two chars, so it needs less.
            sbyte[] oracleString = new sbyte[(inputUnicodeStringLength * 4)];
            int oracleStringOffset = 0;
            for (int i = 0; i < inputUnicodeStringLength; ++i)
            {
                int oracleReturn1;
                // A high surrogate must be followed by a low surrogate; an unpaired high surrogate
                // throws. Both chars are consumed together.
                if (unicodeString[i] >= 0xD800 && unicodeString[i] < 0xDC00)
                {
                    if (i + 1 < inputUnicodeStringLength && unicodeString[i + 1] >= 0xDC00 && unicodeString[i + 1] <= 0xDFFF)
                    {
                        // Even in this throwing method the pair goes through the replacement
                        // encoder, which on the pair path returns a code or the two-byte
                        // replacement and does not throw. ++i consumes the low surrogate.
                        oracleReturn1 = toOracleCharacterWithReplacementGB(unicodeString[i], unicodeString[i + 1]);
                        ++i;
                    }
                    else
                    {
                        java.sql.SQLException ex = new java.sql.SQLException("Cannot map Unicode to Oracle character.");
                        throw ex;
                    }
                }
                else
                {
                    // BMP chars, unpaired low surrogates included, go through the throwing
                    // encoder, so one unmappable char aborts the whole conversion.
                    oracleReturn1 = toOracleCharacterGB(unicodeString[i], (char)0);
                }
                // Output width is chosen from the value: an upper half nonzero gives 4 bytes, a
                // nonzero second byte gives 2, otherwise 1. Bytes are written most significant
                // first.
                if ((oracleReturn1 >> 16) != 0)
                {
                    oracleString[oracleStringOffset++] = (sbyte)((oracleReturn1 >> 24) & 0xFF);
                    oracleString[oracleStringOffset++] = (sbyte)((oracleReturn1 >> 16) & 0xFF);
                    oracleString[oracleStringOffset++] = (sbyte)((oracleReturn1 >> 8) & 0xFF);
                    oracleString[oracleStringOffset++] = (sbyte)(oracleReturn1 & 0xFF);
                }
                else if ((oracleReturn1 >> 8) != 0)
                {
                    oracleString[oracleStringOffset++] = (sbyte)((oracleReturn1 >> 8) & 0xFF);
                    oracleString[oracleStringOffset++] = (sbyte)(oracleReturn1 & 0xFF);
                }
                else
                {
                    oracleString[oracleStringOffset++] = (sbyte)(oracleReturn1 & 0xFF);
                }
            }
            // The copy is skipped only when every char produced four bytes and the buffer is
            // exactly full, in which case the buffer itself is returned.
            if (oracleStringOffset < oracleString.Length)
            {
                sbyte[] returnString = new sbyte[oracleStringOffset];
                java.lang.System.arraycopy(oracleString, 0, returnString, 0, oracleStringOffset);
                return returnString;
            }
            return oracleString;
		}
		
        /// <summary>
        /// Replacement variant of toOracleString. An unpaired high surrogate is written as the
        /// two-byte replacement and the loop moves on.
        /// </summary>
        public override sbyte[] toOracleStringWithReplacement(string inputUnicodeString)
        {
            int inputUnicodeStringLength = com.ms.vjsharp.lang.StringImpl.length(inputUnicodeString);
            if (inputUnicodeStringLength == 0)
            {
                return new sbyte[0];
            }
            char[] unicodeString = new char[inputUnicodeStringLength];
            com.ms.vjsharp.lang.StringImpl.getChars(inputUnicodeString, 0, inputUnicodeStringLength, unicodeString, 0);
            sbyte[] oracleString = new sbyte[(inputUnicodeStringLength * 4)];
            int oracleStringOffset = 0;
            for (int i = 0; i < inputUnicodeStringLength; ++i)
            {
                int oracleReturn1;
                // 0xD800-0xDBFF is the high-surrogate range. Such a char followed by 0xDC00-0xDFFF
                // is consumed together with it as a pair.
                if (unicodeString[i] >= 0xD800 && unicodeString[i] <= 0xDBFF)
                {
                    if (i + 1 < inputUnicodeStringLength && unicodeString[i + 1] >= 0xDC00 && unicodeString[i + 1] <= 0xDFFF)
                    {
                        oracleReturn1 = toOracleCharacterWithReplacementGB(unicodeString[i], unicodeString[i + 1]);
                        ++i;
                    }
                    else
                    {
                        // Both bytes of the two-byte replacement are written high byte first.
                        // continue is needed because oracleReturn1 has no value on this path and
                        // the output is already written.
                        oracleString[oracleStringOffset++] = (sbyte)((m_2ByteOraCharReplacement >> 8) & 0xFF);
                        oracleString[oracleStringOffset++] = (sbyte)(m_2ByteOraCharReplacement & 0xFF);
                        continue;
                    }
                }
                else
                {
                    // Every BMP char, lone low surrogates included, goes through the replacement
                    // encoder, so unmappable chars become one- or two-byte replacements and the
                    // loop continues.
                    oracleReturn1 = toOracleCharacterWithReplacementGB(unicodeString[i], (char)0);
                }
                // Same width selection as toOracleString: four bytes when the upper half is
                // nonzero, two when bits 8-15 are set, otherwise one.
                if ((oracleReturn1 >> 16) != 0)
                {
                    oracleString[oracleStringOffset++] = (sbyte)((oracleReturn1 >> 24) & 0xFF);
                    oracleString[oracleStringOffset++] = (sbyte)((oracleReturn1 >> 16) & 0xFF);
                    oracleString[oracleStringOffset++] = (sbyte)((oracleReturn1 >> 8) & 0xFF);
                    oracleString[oracleStringOffset++] = (sbyte)(oracleReturn1 & 0xFF);
                }
                else if ((oracleReturn1 >> 8) != 0)
                {
                    oracleString[oracleStringOffset++] = (sbyte)((oracleReturn1 >> 8) & 0xFF);
                    oracleString[oracleStringOffset++] = (sbyte)(oracleReturn1 & 0xFF);
                }
                else
                {
                    oracleString[oracleStringOffset++] = (sbyte)(oracleReturn1 & 0xFF);
                }
            }
            if (oracleStringOffset < oracleString.Length)
            {
                sbyte[] returnString = new sbyte[oracleStringOffset];
                java.lang.System.arraycopy(oracleString, 0, returnString, 0, oracleStringOffset);
                return returnString;
            }
            return oracleString;
		}
		
        /// <summary>
        /// Combines a surrogate pair into a code point. Worked: DBFF DFFF gives (0x3FF&lt;&lt;10 |
        /// 0x3FF) + 0x10000 = 0x10FFFF.
        /// </summary>
        private int surrogateUtf16ToUcs4(char msw, char lsw)
        {
            // Each half contributes 10 bits: the high surrogate's low 10 bits become bits 10-19
            // and the low surrogate's become bits 0-9. Neither char's range is checked, so the
            // result is meaningful only when callers pass a real pair.
            int value = ((int)lsw & 1023) | (((int)msw & 1023) << 10);
            value += USURSTART;
            return value;
        }
		
        /// <summary>
        /// Splits a code point into the packed high&lt;&lt;16|low form that toUnicode returns.
        /// Worked: 0x10FFFF gives (0xFFFFF &gt;&gt; 10) | 0xD800 = 0xDBFF and (0x10FFFF &amp; 1023)
        /// | 0xDC00 = 0xDFFF, so 0xDBFFDFFF, a negative int. Masking ucs4 itself works because
        /// 0x10000 has zero low 10 bits.
        /// </summary>
        private int surrogateUcs4ToUtf16(int ucs4)
        {
			return (((ucs4 - USURSTART) >> 10) | 55296) << 16 | ((ucs4 & 1023) | 56320);
		}
		
        /// <summary>
        /// BMP char to four-byte code through the range table. Returns 0 when no row covers the
        /// char. Worked: U+0080 hits row 0 at linear 0, giving 81 30 81 30.
        /// </summary>
        private int bMPUnicode2Oracle(char unicode)
        {
			CharacterConverterGB18030 characterConverterGB18030 = this;
            // Worked: U+00A5 falls in row 1 (U+00A5-U+00A6, linear from 0x24), giving linear 36,
            // which bMPunLinear turns into 81 30 84 36.
            int num2 = characterConverterGB18030.searchgbMapping(unicode, true);
            // -1 from the search, which comes from a char in a gap between rows, becomes 0 so
            // callers can test for it. A real four-byte code has a lead byte of at least 0x81 and
            // cannot be 0.
            if (-1 == num2) return 0;
            return characterConverterGB18030.bMPunLinear(num2);
		}
		
        /// <summary>
        /// Four-byte BMP code to char. The linear index is cast to char before the search, and 0
        /// signals no match.
        /// </summary>
        private int bMPOracle2Unicode(int oracle)
        {
            CharacterConverterGB18030 characterConverterGB18030 = this;
            // The cast keeps the low 16 bits of the linear index, and values from 0 to 39419 fit
            // unchanged. Worked: 81 30 84 36 gives 36, which the linear columns place in row 1,
            // giving U+00A5.
            int num2 = characterConverterGB18030.searchgbMapping((char) characterConverterGB18030.bMPLinear(oracle), false);
            // No row's Unicode start is below U+0080, so 0 cannot come from a match and works as
            // the not-found value for toUnicode.
            if (-1 == num2) return 0;
            return num2;
        }

        /// <summary>
        /// Treats the four bytes as mixed-radix digits (10, 126, 10 for the lower three) and
        /// offsets the result so that 81 30 81 30 becomes 0.
        /// </summary>
        private int bMPLinear(int gbCode)
        {
            // Worked: 81 30 84 36 gives ((129*10 + 48)*126 + 132)*10 + 54 = 1687254, minus 1687218
            // = 36. gbCode >> 24 & 0xFF parses as (gbCode >> 24) & 0xFF, which strips the sign
            // extension of negative packed codes.
            int linearCode = ((((gbCode >> 24 & 0xFF) * 10) + ((gbCode >> 16) & 0xFF)) * 126 + ((gbCode >> 8) & 0xFF)) * 10 + (gbCode & 0xFF) - GBBMPSTART;
            return linearCode;
	}
	
        /// <summary>
        /// Inverse of bMPLinear without the offset. Callers therefore add GBBMPSTART back or pass
        /// an offset-free index. Digits are peeled off lowest first: mod 10 plus 0x30, then mod 126
        /// plus 0x81, then mod 10 plus 0x30, then the remainder plus 0x81.
        /// </summary>
        private int bMPunLinear(int num)
        {
			int first = 0;

			// Worked: 36 gives 0x30+6 = 0x36, then 3 gives 0x81+3 = 0x84, then 0 gives 0x30 and
			// 0x81, so 81 30 84 36; num 0 gives 81 30 81 30. These digit bases are the same bytes
			// that GBBMPSTART removes, so bMPunLinear(bMPLinear(x)) returns x for a well-formed
			// four-byte x.
			first = ( 0x30 + num % 10 ) & 0xFF;
			num = num / 10;
			first += ( ( 0x81 + num % 126 ) & 0xFF ) << 8;
			num = num / 126;
			first += ( ( 0x30 + num % 10 ) & 0xFF ) << 16;
			num = num / 10;
			// The lead byte is 0x81 plus num / 12600, and the & 0xFF only truncates it. The
			// largest index in use, 1237575 for U+10FFFF, gives 0x81 + 98 = 0xE3.
			first += ( ( 0x81 + num ) & 0xFF ) << 24;

            return first;
		}
		
        /// <summary>
        /// Binary search over gbMapping. convert=true searches the Unicode columns and returns a
        /// linear index; false searches the linear columns and returns a Unicode value. The result
        /// is the row's target start plus the offset inside the row. Returns -1 when no row
        /// contains cu.
        /// </summary>
        private int searchgbMapping(char cu, bool convert)
        {
            int num3;
            int num4;
            int num5;
            // Column roles: num4 is the searched range's first value, num3 its last and num5 the
            // start of the answer column. Unicode to linear compares columns 0 and 1 and answers
            // from 2; linear to Unicode compares 2 and 3 and answers from 0.
            if (convert)
            {
                num3 = 1;
                num4 = 0;
                num5 = 2;
            }
            else
            {
                num3 = 3;
                num4 = 2;
                num5 = 0;
            }
            
            int high = gbMapping.Length;
            int low = 0;
            while (high >= low) {
				int pivot = (high + low) / 2;
				// Worked: U+00A5 with convert true matches row 1, since 0xA5 <= cu <= 0xA6, and
				// returns (0xA5 - 0xA5) + 0x24 = 36. The offset carries over only because both
				// column pairs of a row span the same count.
				if (gbMapping[pivot][num4] <= cu && cu <= gbMapping[pivot][num3]) return (cu - gbMapping[pivot][num4]) + gbMapping[pivot][num5];
				else if (cu < gbMapping[pivot][num4]) high = pivot - 1;
				else if (cu > gbMapping[pivot][num3]) low = pivot + 1;
			}
            // Reached when the bounds cross without a hit, as for a value in a gap between rows:
            // U+00A4 ends with high 0 and low 1, between rows 0 and 1.
            return -1;
        }
		
		/// <summary>
		/// Lists decodings only for packed values 0..65535, so four-byte codes are never included.
		/// Values that fail to decode are skipped. The Unicode side is cast to ushort, which would
		/// truncate a packed surrogate result.
		/// </summary>
		public override void extractCodepoints(java.util.Vector unicodeMapping)
        {
			// Each value from 0 to 65535 is decoded through toUnicode. None reaches the four-byte
			// branches, because the upper half is zero and the linear index is negative.
			for (int curChar = 0; curChar <= 65535; curChar++) {
				try {
					// Each entry gets a new int[2] holding {packed code, Unicode value}, so no two
					// vector entries share storage.
					int[] tempArray = new int[2];
					tempArray[0] = curChar;
					tempArray[1] = (ushort)toUnicode(curChar);
                    unicodeMapping.addElement(tempArray);
				} catch (java.sql.SQLException) {
					continue;
				}
			}
		}

		/// <summary>
		/// Copies every {unicode, oracle} pair from extraUnicodeToOracleMapping. Does nothing when
		/// that array is null.
		/// </summary>
		public override void extractExtraMappings(java.util.Vector pairMapping)
        {
			if (extraUnicodeToOracleMapping == null)
				return;

			// Rows are added in array order, and each gets a new int[2] holding row[0] then
			// row[1].
			for (int i = 0; i < extraUnicodeToOracleMapping.Length; i++) {
				int[] tempArray = new int[2];
				tempArray[0] = extraUnicodeToOracleMapping[i][0];
				tempArray[1] = extraUnicodeToOracleMapping[i][1];
				pairMapping.addElement(tempArray);
			}

			return;
		}

		/// <summary>
		/// Returns true for any non-null array, even one with no rows.
		/// </summary>
		public override bool hasExtraMappings()
        {
			if (extraUnicodeToOracleMapping == null)
                return false;

			return true;
		}
		
        /// <summary>
        /// Same one-byte value that toOracleCharacterWithReplacementGB returns for unmappable chars
        /// at or below BELOW_CJK.
        /// </summary>
        public override char getOraChar1ByteRep()
        {
			return m_1ByteOraCharReplacement;
		}
		
        /// <summary>
        /// Same two-byte value that toOracleStringWithReplacement writes, high byte first, for an
        /// unpaired high surrogate.
        /// </summary>
        public override char getOraChar2ByteRep()
        {
			return m_2ByteOraCharReplacement;
		}
		
        /// <summary>
        /// Same value that the decoding replacement methods return for unmappable codes.
        /// </summary>
        public override int getUCS2CharRep()
        {
			return m_ucsCharReplacement;
		}
		
        /// <summary>
        /// Console check of the linear round trip, the range search and the surrogate conversions
        /// for a few fixed codes.
        /// </summary>
        public static void main(string[] arg)
        {
            CharacterConverterGB18030 charConvGB18030;
            CharacterConverterGB18030 newConverter = new CharacterConverterGB18030();
            charConvGB18030 = newConverter;
            // Prints 0, since BMPSTART is the code that bMPLinear maps to 0. The next line prints
            // BMPSTART again after the inverse.
            java.lang.System.@out.println(charConvGB18030.bMPLinear(BMPSTART));
            java.lang.System.@out.println(charConvGB18030.bMPunLinear(charConvGB18030.bMPLinear(BMPSTART)));
            // -1875869392 is 0x90308130, bytes 90 30 81 30, so this line prints 189000 and the
            // next prints -1875869392.
            java.lang.System.@out.println(charConvGB18030.bMPLinear(-1875869392));
            java.lang.System.@out.println(charConvGB18030.bMPunLinear(charConvGB18030.bMPLinear(-1875869392)));
            // Prints -2127527632, which equals BMPSTART, because U+0080 is the first char of row 0
            // and sits at linear 0.
            java.lang.System.@out.println(charConvGB18030.bMPUnicode2Oracle('\u0080'));
            java.lang.System.@out.println(charConvGB18030.bMPOracle2Unicode(-2127525063));
            java.lang.System.@out.println((int)charConvGB18030.toOracleCharacterWithReplacement('\ud800', '\udc00'));
            java.lang.System.@out.println((int)charConvGB18030.toOracleCharacterWithReplacement('\udbff', '\udfff'));
            java.lang.System.@out.println((int)charConvGB18030.toOracleCharacter('\ud800', '\udc00'));
            java.lang.System.@out.println((int)charConvGB18030.toOracleCharacter('\udbff', '\udfff'));
            // Decodes 90 30 81 30 to U+10000 and prints the packed pair 0xD800DC00 as the signed
            // int -671032320.
            java.lang.System.@out.println(charConvGB18030.toUnicode(-1875869392));
            // -483222987 is 0xE3329A35, bytes E3 32 9A 35. It decodes to U+10FFFF and prints
            // 0xDBFFDFFF as -603987969.
            java.lang.System.@out.println(charConvGB18030.toUnicode(-483222987));
        }
		
        static CharacterConverterGB18030()
        {
			
			// Forces the base class's static initialisation to run before this type's table is
			// built.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(oracle.sql.converter.CharacterConverter12Byte).TypeHandle);
			try {
                CharacterConverterGB18030.MAXLIMIT = 64000;
                // 206 range rows. Each row's linear range has the same length as its Unicode
                // range. Worked: row 41 spans U+0452-U+200F (7102 chars) and linear 0x0334-0x1EF1,
                // also 7102.
                char[][] table = new char[206][];
			
				// The linear columns are written as char literals: '#' is 0x23 = 35, so row 0 maps
				// the 36 chars U+0080-U+00A3 to linear 0-35. U+00A4 falls in the gap before row 1,
				// so only the two-byte tables can encode it.
				table[0] = new char[] { 
					'\x0080', 
					'\x00a3', 
					((char)0), 
					((char)'#')
				};
				// Each row's linear start is one past the previous row's end, here '$' = 0x24
				// after '#' = 0x23. This holds through row 205, so the linear column runs from 0
				// to 0x99FB without gaps while the Unicode column has gaps.
				table[1] = new char[] { 
					'\x00a5', 
					'\x00a6', 
					((char)'$'), 
					((char)'%')
				};
				table[2] = new char[] { 
					'\x00a9', 
					'\x00af', 
					((char)'&'), 
					((char)',')
				};
				table[3] = new char[] { 
					'\x00b2', 
					'\x00b6', 
					((char)'-'), 
					((char)'1')
				};
				// '2' is 0x32 and 'P' is 0x50, which makes 31 linear values, matching the 31 chars
				// U+00B8-U+00D6.
				table[4] = new char[] { 
					'\x00B8', 
					'\x00D6', 
					((char)'2'), 
					((char)'P')
				};
				table[5] = new char[] { 
					'\x00D8', 
					'\x00DF', 
					((char)'Q'), 
					((char)'X')
				};
				table[6] = new char[] { 
					'\x00E2', 
					'\x00E7', 
					((char)'Y'), 
					((char)'^')
				};
				table[7] = new char[] { 
					'\x00EB', 
					'\x00EB', 
					((char)'_'), 
					((char)'_')
				};
				table[8] = new char[] { 
					'\x00EE', 
					'\x00F1', 
					((char)'`'), 
					((char)'c')
				};
				table[9] = new char[] { 
					'\x00F4', 
					'\x00F6', 
					((char)'d'), 
					((char)'f')
				};
				table[10] = new char[] { 
					'\x00F8', 
					'\x00F8', 
					((char)'g'), 
					((char)'g')
				};
				table[11] = new char[] { 
					'\x00FB', 
					'\x00FB', 
					((char)'h'), 
					((char)'h')
				};
				table[12] = new char[] { 
					'\x00FD', 
					'\x0100', 
					((char)'i'), 
					((char)'l')
				};
				table[13] = new char[] { 
					'\x0102', 
					'\x0112', 
					((char)'m'), 
					((char)'}')
				};
				table[14] = new char[] { 
					'\x0114', 
					'\x011A', 
					((char)'~'), 
					((char)'\u0084')
				};
				table[15] = new char[] { 
					'\x011C', 
					'\x012A', 
					((char)'\u0085'), 
					((char)'\u0093')
				};
				table[16] = new char[] { 
					'\x012C', 
					'\x0143', 
					((char)'\u0094'), 
					((char)'\u00AB')
				};
				table[17] = new char[] { 
					'\x0145', 
					'\x0147', 
					((char)'\u00AC'), 
					((char)'\u00AE')
				};
				table[18] = new char[] { 
					'\x0149', 
					'\x014C', 
					((char)'\u00AF'), 
					((char)'\u00B2')
				};
				table[19] = new char[] { 
					'\x014E', 
					'\x016A', 
					((char)'\u00B3'), 
					((char)'\u00CF')
				};
				table[20] = new char[] { 
					'\x016C', 
					'\x01CD', 
					((char)'\u00D0'), 
					((char)'\u0131')
				};
				table[21] = new char[] { 
					'\x01CF', 
					'\x01CF', 
					((char)'\u0132'), 
					((char)'\u0132')
				};
				table[22] = new char[] { 
					'\x01D1', 
					'\x01D1', 
					((char)'\u0133'), 
					((char)'\u0133')
				};
				table[23] = new char[] { 
					'\x01D3', 
					'\x01D3', 
					((char)'\u0134'), 
					((char)'\u0134')
				};
				table[24] = new char[] { 
					'\x01D5', 
					'\x01D5', 
					((char)'\u0135'), 
					((char)'\u0135')
				};
				table[25] = new char[] { 
					'\x01D7', 
					'\x01D7', 
					((char)'\u0136'), 
					((char)'\u0136')
				};
				table[26] = new char[] { 
					'\x01D9', 
					'\x01D9', 
					((char)'\u0137'), 
					((char)'\u0137')
				};
				table[27] = new char[] { 
					'\x01DB', 
					'\x01DB', 
					((char)'\u0138'), 
					((char)'\u0138')
				};
				table[28] = new char[] { 
					'\x01DD', 
					'\x01F8', 
					((char)'\u0139'), 
					((char)'\u0154')
				};
				table[29] = new char[] { 
					'\x01FA', 
					'\x0250', 
					((char)'\u0155'), 
					((char)'\u01AB')
				};
				table[30] = new char[] { 
					'\x0252', 
					'\x0260', 
					((char)'\u01AC'), 
					((char)'\u01BA')
				};
				table[31] = new char[] { 
					'\x0262', 
					'\x02C6', 
					((char)'\u01BB'), 
					((char)'\u021F')
				};
				table[32] = new char[] { 
					'\x02C8', 
					'\x02C8', 
					((char)'\u0220'), 
					((char)'\u0220')
				};
				table[33] = new char[] { 
					'\x02CC', 
					'\x02D8', 
					((char)'\u0221'), 
					((char)'\u022D')
				};
				table[34] = new char[] { 
					'\x02DA', 
					'\x0390', 
					((char)'\u022E'), 
					((char)'\u02E4')
				};
				table[35] = new char[] { 
					'\x03A2', 
					'\x03A2', 
					((char)'\u02E5'), 
					((char)'\u02E5')
				};
				table[36] = new char[] { 
					'\x03AA', 
					'\x03B0', 
					((char)'\u02E6'), 
					((char)'\u02EC')
				};
				table[37] = new char[] { 
					'\x03C2', 
					'\x03C2', 
					((char)'\u02ED'), 
					((char)'\u02ED')
				};
				table[38] = new char[] { 
					'\x03CA', 
					'\x0400', 
					((char)'\u02EE'), 
					((char)'\u0324')
				};
				table[39] = new char[] { 
					'\x0402', 
					'\x040F', 
					((char)'\u0325'), 
					((char)'\u0332')
				};
				table[40] = new char[] { 
					'\x0450', 
					'\x0450', 
					((char)'\u0333'), 
					((char)'\u0333')
				};
				table[41] = new char[] { 
					'\x0452', 
					'\x200F', 
					((char)'\u0334'), 
					((char)'\u1EF1')
				};
				table[42] = new char[] { 
					'\u2011', 
					'\u2012', 
					((char)'\u1EF2'), 
					((char)'\u1EF3')
				};
				table[43] = new char[] { 
					'\u2017', 
					'\u2017', 
					((char)'\u1EF4'), 
					((char)'\u1EF4')
				};
				table[44] = new char[] { 
					'\u201a', 
					'\u201b', 
					((char)'\u1EF5'), 
					((char)'\u1EF6')
				};
				table[45] = new char[] { 
					'\u201e', 
					'\u2024', 
					((char)'\u1EF7'), 
					((char)'\u1EFD')
				};
				table[46] = new char[] { 
					'\u2027', 
					'\u202F', 
					((char)'\u1EFE'), 
					((char)'\u1F06')
				};
				table[47] = new char[] { 
					'\u2031', 
					'\u2031', 
					((char)'\u1F07'), 
					((char)'\u1F07')
				};
				table[48] = new char[] { 
					'\u2034', 
					'\u2034', 
					((char)'\u1F08'), 
					((char)'\u1F08')
				};
				table[49] = new char[] { 
					'\u2036', 
					'\u203a', 
					((char)'\u1F09'), 
					((char)'\u1F0D')
				};
				table[50] = new char[] { 
					'\u203c', 
					'\u20ab', 
					((char)'\u1F0E'), 
					((char)'\u1F7D')
				};
				table[51] = new char[] { 
					'\u20ad', 
					'\u2102', 
					((char)'\u1F7E'), 
					((char)'\u1FD3')
				};
				table[52] = new char[] { 
					'\u2104', 
					'\u2104', 
					((char)'\u1FD4'), 
					((char)'\u1FD4')
				};
				table[53] = new char[] { 
					'\u2106', 
					'\u2108', 
					((char)'\u1FD5'), 
					((char)'\u1FD7')
				};
				table[54] = new char[] { 
					'\u210a', 
					'\u2115', 
					((char)'\u1FD8'), 
					((char)'\u1FE3')
				};
				table[55] = new char[] { 
					'\u2117', 
					'\u2120', 
					((char)'\u1FE4'), 
					((char)'\u1FED')
				};
				table[56] = new char[] { 
					'\u2122', 
					'\u215f', 
					((char)'\u1FEE'), 
					((char)'\u202B')
				};
				table[57] = new char[] { 
					'\u216C', 
					'\u216F', 
					((char)'\u202C'), 
					((char)'\u202F')
				};
				table[58] = new char[] { 
					'\u217A', 
					'\u218F', 
					((char)'\u2030'), 
					((char)'\u2045')
				};
				table[59] = new char[] { 
					'\u2194', 
					'\u2195', 
					((char)'\u2046'), 
					((char)'\u2047')
				};
				table[60] = new char[] { 
					'\u219a', 
					'\u2207', 
					((char)'\u2048'), 
					((char)'\u20B5')
				};
				table[61] = new char[] { 
					'\u2209', 
					'\u220e', 
					((char)'\u20B6'), 
					((char)'\u20BB')
				};
				table[62] = new char[] { 
					'\u2210', 
					'\u2210', 
					((char)'\u20BC'), 
					((char)'\u20BC')
				};
				table[63] = new char[] { 
					'\u2212', 
					'\u2214', 
					((char)'\u20BD'), 
					((char)'\u20BF')
				};
				table[64] = new char[] { 
					'\u2216', 
					'\u2219', 
					((char)'\u20C0'), 
					((char)'\u20C3')
				};
				table[65] = new char[] { 
					'\u221b', 
					'\u221c', 
					((char)'\u20C4'), 
					((char)'\u20C5')
				};
				table[66] = new char[] { 
					'\u2221', 
					'\u2222', 
					((char)'\u20C6'), 
					((char)'\u20C7')
				};
				table[67] = new char[] { 
					'\u2224', 
					'\u2224', 
					((char)'\u20C8'), 
					((char)'\u20C8')
				};
				table[68] = new char[] { 
					'\u2226', 
					'\u2226', 
					((char)'\u20C9'), 
					((char)'\u20C9')
				};
				table[69] = new char[] { 
					'\u222c', 
					'\u222d', 
					((char)'\u20CA'), 
					((char)'\u20CB')
				};
				table[70] = new char[] { 
					'\u222f', 
					'\u2233', 
					((char)'\u20CC'), 
					((char)'\u20D0')
				};
				table[71] = new char[] { 
					'\u2238', 
					'\u223c', 
					((char)'\u20D1'), 
					((char)'\u20D5')
				};
				table[72] = new char[] { 
					'\u223e', 
					'\u2247', 
					((char)'\u20D6'), 
					((char)'\u20DF')
				};
				table[73] = new char[] { 
					'\u2249', 
					'\u224b', 
					((char)'\u20E0'), 
					((char)'\u20E2')
				};
				table[74] = new char[] { 
					'\u224d', 
					'\u2251', 
					((char)'\u20E3'), 
					((char)'\u20E7')
				};
				table[75] = new char[] { 
					'\u2253', 
					'\u225f', 
					((char)'\u20E8'), 
					((char)'\u20F4')
				};
				table[76] = new char[] { 
					'\u2262', 
					'\u2263', 
					((char)'\u20F5'), 
					((char)'\u20F6')
				};
				table[77] = new char[] { 
					'\u2268', 
					'\u226d', 
					((char)'\u20F7'), 
					((char)'\u20FC')
				};
				table[78] = new char[] { 
					'\u2270', 
					'\u2294', 
					((char)'\u20FD'), 
					((char)'\u2121')
				};
				table[79] = new char[] { 
					'\u2296', 
					'\u2298', 
					((char)'\u2122'), 
					((char)'\u2124')
				};
				table[80] = new char[] { 
					'\u229a', 
					'\u22a4', 
					((char)'\u2125'), 
					((char)'\u212F')
				};
				table[81] = new char[] { 
					'\u22a6', 
					'\u22be', 
					((char)'\u2130'), 
					((char)'\u2148')
				};
				table[82] = new char[] { 
					'\u22c0', 
					'\u2311', 
					((char)'\u2149'), 
					((char)'\u219A')
				};
				table[83] = new char[] { 
					'\u2313', 
					'\u245f', 
					((char)'\u219B'), 
					((char)'\u22E7')
				};
				table[84] = new char[] { 
					'\u246A', 
					'\u2473', 
					((char)'\u22E8'), 
					((char)'\u22F1')
				};
				table[85] = new char[] { 
					'\u249c', 
					'\u24ff', 
					((char)'\u22F2'), 
					((char)'\u2355')
				};
				table[86] = new char[] { 
					'\u254C', 
					'\u254F', 
					((char)'\u2356'), 
					((char)'\u2359')
				};
				table[87] = new char[] { 
					'\u2574', 
					'\u2580', 
					((char)'\u235A'), 
					((char)'\u2366')
				};
				table[88] = new char[] { 
					'\u2590', 
					'\u2592', 
					((char)'\u2367'), 
					((char)'\u2369')
				};
				table[89] = new char[] { 
					'\u2596', 
					'\u259f', 
					((char)'\u236A'), 
					((char)'\u2373')
				};
				table[90] = new char[] { 
					'\u25a2', 
					'\u25B1', 
					((char)'\u2374'), 
					((char)'\u2383')
				};
				table[91] = new char[] { 
					'\u25b4', 
					'\u25bb', 
					((char)'\u2384'), 
					((char)'\u238B')
				};
				table[92] = new char[] { 
					'\u25be', 
					'\u25c5', 
					((char)'\u238C'), 
					((char)'\u2393')
				};
				table[93] = new char[] { 
					'\u25c8', 
					'\u25ca', 
					((char)'\u2394'), 
					((char)'\u2396')
				};
				table[94] = new char[] { 
					'\u25cc', 
					'\u25cd', 
					((char)'\u2397'), 
					((char)'\u2398')
				};
				table[95] = new char[] { 
					'\u25d0', 
					'\u25e1', 
					((char)'\u2399'), 
					((char)'\u23AA')
				};
				table[96] = new char[] { 
					'\u25e6', 
					'\u2604', 
					((char)'\u23AB'), 
					((char)'\u23C9')
				};
				table[97] = new char[] { 
					'\u2607', 
					'\u2608', 
					((char)'\u23CA'), 
					((char)'\u23CB')
				};
				table[98] = new char[] { 
					'\u260a', 
					'\u263f', 
					((char)'\u23CC'), 
					((char)'\u2401')
				};
				table[99] = new char[] { 
					'\u2641', 
					'\u2641', 
					((char)'\u2402'), 
					((char)'\u2402')
				};
				table[100] = new char[] { 
					'\u2643', 
					'\u2e80', 
					((char)'\u2403'), 
					((char)'\u2C40')
				};
				table[101] = new char[] { 
					'\u2e82', 
					'\u2e83', 
					((char)'\u2C41'), 
					((char)'\u2C42')
				};
				table[102] = new char[] { 
					'\u2e85', 
					'\u2e87', 
					((char)'\u2C43'), 
					((char)'\u2C45')
				};
				table[103] = new char[] { 
					'\u2e89', 
					'\u2e8a', 
					((char)'\u2C46'), 
					((char)'\u2C47')
				};
				table[104] = new char[] { 
					'\u2e8d', 
					'\u2e96', 
					((char)'\u2C48'), 
					((char)'\u2C51')
				};
				table[105] = new char[] { 
					'\u2e98', 
					'\u2ea6', 
					((char)'\u2C52'), 
					((char)'\u2C60')
				};
				table[106] = new char[] { 
					'\u2ea8', 
					'\u2ea9', 
					((char)'\u2C61'), 
					((char)'\u2C62')
				};
				table[107] = new char[] { 
					'\u2eab', 
					'\u2ead', 
					((char)'\u2C63'), 
					((char)'\u2C65')
				};
				table[108] = new char[] { 
					'\u2eaf', 
					'\u2eb2', 
					((char)'\u2C66'), 
					((char)'\u2C69')
				};
				table[109] = new char[] { 
					'\u2eb4', 
					'\u2eb5', 
					((char)'\u2C6A'), 
					((char)'\u2C6B')
				};
				table[110] = new char[] { 
					'\u2eb8', 
					'\u2eba', 
					((char)'\u2C6C'), 
					((char)'\u2C6E')
				};
				table[111] = new char[] { 
					'\u2ebc', 
					'\u2EC9', 
					((char)'\u2C6F'), 
					((char)'\u2C7C')
				};
				table[112] = new char[] { 
					'\u2ECB', 
					'\u2fef', 
					((char)'\u2C7D'), 
					((char)'\u2DA1')
				};
				table[113] = new char[] { 
					'\u2FFC', 
					'\u2FFF', 
					((char)'\u2DA2'), 
					((char)'\u2DA5')
				};
				table[114] = new char[] { 
					'\u3004', 
					'\u3004', 
					((char)'\u2DA6'), 
					((char)'\u2DA6')
				};
				table[115] = new char[] { 
					'\u3018', 
					'\u301c', 
					((char)'\u2DA7'), 
					((char)'\u2DAB')
				};
				table[116] = new char[] { 
					'\u301f', 
					'\u3020', 
					((char)'\u2DAC'), 
					((char)'\u2DAD')
				};
				table[117] = new char[] { 
					'\u302a', 
					'\u303d', 
					((char)'\u2DAE'), 
					((char)'\u2DC1')
				};
				table[118] = new char[] { 
					'\u303f', 
					'\u3040', 
					((char)'\u2DC2'), 
					((char)'\u2DC3')
				};
				table[119] = new char[] { 
					'\u3094', 
					'\u309a', 
					((char)'\u2DC4'), 
					((char)'\u2DCA')
				};
				table[120] = new char[] { 
					'\u309f', 
					'\u30a0', 
					((char)'\u2DCB'), 
					((char)'\u2DCC')
				};
				table[121] = new char[] { 
					'\u30f7', 
					'\u30fb', 
					((char)'\u2DCD'), 
					((char)'\u2DD1')
				};
				table[122] = new char[] { 
					'\u30ff', 
					'\u3104', 
					((char)'\u2DD2'), 
					((char)'\u2DD7')
				};
				table[123] = new char[] { 
					'\u312a', 
					'\u321f', 
					((char)'\u2DD8'), 
					((char)'\u2ECD')
				};
				table[124] = new char[] { 
					'\u322a', 
					'\u3230', 
					((char)'\u2ECE'), 
					((char)'\u2ED4')
				};
				table[125] = new char[] { 
					'\u3232', 
					'\u32a2', 
					((char)'\u2ED5'), 
					((char)'\u2F45')
				};
				table[126] = new char[] { 
					'\u32a4', 
					'\u338D', 
					((char)'\u2F46'), 
					((char)'\u302F')
				};
				table[127] = new char[] { 
					'\u3390', 
					'\u339b', 
					((char)'\u3030'), 
					((char)'\u303B')
				};
				table[128] = new char[] { 
					'\u339f', 
					'\u33a0', 
					((char)'\u303C'), 
					((char)'\u303D')
				};
				table[129] = new char[] { 
					'\u33a2', 
					'\u33c3', 
					((char)'\u303E'), 
					((char)'\u305F')
				};
				table[130] = new char[] { 
					'\u33c5', 
					'\u33cd', 
					((char)'\u3060'), 
					((char)'\u3068')
				};
				table[131] = new char[] { 
					'\u33cf', 
					'\u33d0', 
					((char)'\u3069'), 
					((char)'\u306A')
				};
				table[132] = new char[] { 
					'\u33d3', 
					'\u33d4', 
					((char)'\u306B'), 
					((char)'\u306C')
				};
				table[133] = new char[] { 
					'\u33d6', 
					'\u3446', 
					((char)'\u306D'), 
					((char)'\u30DD')
				};
				table[134] = new char[] { 
					'\u3448', 
					'\u3472', 
					((char)'\u30DE'), 
					((char)'\u3108')
				};
				table[135] = new char[] { 
					'\u3474', 
					'\u359D', 
					((char)'\u3109'), 
					((char)'\u3232')
				};
				table[136] = new char[] { 
					'\u359F', 
					'\u360D', 
					((char)'\u3233'), 
					((char)'\u32A1')
				};
				table[137] = new char[] { 
					'\u360F', 
					'\u3619', 
					((char)'\u32A2'), 
					((char)'\u32AC')
				};
				table[138] = new char[] { 
					'\u361B', 
					'\u3917', 
					((char)'\u32AD'), 
					((char)'\u35A9')
				};
				table[139] = new char[] { 
					'\u3919', 
					'\u396D', 
					((char)'\u35AA'), 
					((char)'\u35FE')
				};
				table[140] = new char[] { 
					'\u396F', 
					'\u39CE', 
					((char)'\u35FF'), 
					((char)'\u365E')
				};
				table[141] = new char[] { 
					'\u39D1', 
					'\u39DE', 
					((char)'\u365F'), 
					((char)'\u366C')
				};
				table[142] = new char[] { 
					'\u39E0', 
					'\u3A72', 
					((char)'\u366D'), 
					((char)'\u36FF')
				};
				table[143] = new char[] { 
					'\u3A74', 
					'\u3B4D', 
					((char)'\u3700'), 
					((char)'\u37D9')
				};
				table[144] = new char[] { 
					'\u3B4F', 
					'\u3C6D', 
					((char)'\u37DA'), 
					((char)'\u38F8')
				};
				table[145] = new char[] { 
					'\u3C6F', 
					'\u3CDF', 
					((char)'\u38F9'), 
					((char)'\u3969')
				};
				table[146] = new char[] { 
					'\u3CE1', 
					'\u4055', 
					((char)'\u396A'), 
					((char)'\u3CDE')
				};
				table[147] = new char[] { 
					'\u4057', 
					'\u415E', 
					((char)'\u3CDF'), 
					((char)'\u3DE6')
				};
				table[148] = new char[] { 
					'\u4160', 
					'\u4336', 
					((char)'\u3DE7'), 
					((char)'\u3FBD')
				};
				table[149] = new char[] { 
					'\u4338', 
					'\u43AB', 
					((char)'\u3FBE'), 
					((char)'\u4031')
				};
				table[150] = new char[] { 
					'\u43AD', 
					'\u43B0', 
					((char)'\u4032'), 
					((char)'\u4035')
				};
				table[151] = new char[] { 
					'\u43B2', 
					'\u43DC', 
					((char)'\u4036'), 
					((char)'\u4060')
				};
				table[152] = new char[] { 
					'\u43DE', 
					'\u44D5', 
					((char)'\u4061'), 
					((char)'\u4158')
				};
				table[153] = new char[] { 
					'\u44D7', 
					'\u464B', 
					((char)'\u4159'), 
					((char)'\u42CD')
				};
				table[154] = new char[] { 
					'\u464D', 
					'\u4660', 
					((char)'\u42CE'), 
					((char)'\u42E1')
				};
				table[155] = new char[] { 
					'\u4662', 
					'\u4722', 
					((char)'\u42E2'), 
					((char)'\u43A2')
				};
				table[156] = new char[] { 
					'\u4724', 
					'\u4728', 
					((char)'\u43A3'), 
					((char)'\u43A7')
				};
				table[157] = new char[] { 
					'\u472A', 
					'\u477B', 
					((char)'\u43A8'), 
					((char)'\u43F9')
				};
				table[158] = new char[] { 
					'\u477D', 
					'\u478C', 
					((char)'\u43FA'), 
					((char)'\u4409')
				};
				table[159] = new char[] { 
					'\u478E', 
					'\u4946', 
					((char)'\u440A'), 
					((char)'\u45C2')
				};
				table[160] = new char[] { 
					'\u4948', 
					'\u4979', 
					((char)'\u45C3'), 
					((char)'\u45F4')
				};
				table[161] = new char[] { 
					'\u497B', 
					'\u497C', 
					((char)'\u45F5'), 
					((char)'\u45F6')
				};
				table[162] = new char[] { 
					'\u497E', 
					'\u4981', 
					((char)'\u45F7'), 
					((char)'\u45FA')
				};
				table[163] = new char[] { 
					'\u4984', 
					'\u4984', 
					((char)'\u45FB'), 
					((char)'\u45FB')
				};
				table[164] = new char[] { 
					'\u4987', 
					'\u499A', 
					((char)'\u45FC'), 
					((char)'\u460F')
				};
				table[165] = new char[] { 
					'\u499C', 
					'\u499E', 
					((char)'\u4610'), 
					((char)'\u4612')
				};
				table[166] = new char[] { 
					'\u49A0', 
					'\u49B5', 
					((char)'\u4613'), 
					((char)'\u4628')
				};
				table[167] = new char[] { 
					'\u49B8', 
					'\u4C76', 
					((char)'\u4629'), 
					((char)'\u48E7')
				};
				table[168] = new char[] { 
					'\u4C78', 
					'\u4C9E', 
					((char)'\u48E8'), 
					((char)'\u490E')
				};
				table[169] = new char[] { 
					'\u4CA4', 
					'\u4D12', 
					((char)'\u490F'), 
					((char)'\u497D')
				};
				table[170] = new char[] { 
					'\u4D1A', 
					'\u4DAD', 
					((char)'\u497E'), 
					((char)'\u4A11')
				};
				table[171] = new char[] { 
					'\u4DAF', 
					'\u4DFF', 
					((char)'\u4A12'), 
					((char)'\u4A62')
				};
				// Row 172 maps U+9FA6-U+D7FF, 14426 chars, to linear 0x4A63-0x82BC. The next row
				// starts at U+E76C, so U+D800-U+E76B, surrogate code units included, match no
				// range.
				table[172] = new char[] { 
					'\u9fa6', 
					'\ud7ff', 
					((char)'\u4A63'), 
					((char)'\u82BC')
				};
				// Rows 173-184 cover scattered chars from U+E76C to U+E863. Many of them are
				// single-char rows whose first and last values are equal.
				table[173] = new char[] { 
					'\ue76c', 
					'\ue76c', 
					((char)'\u82BD'), 
					((char)'\u82BD')
				};
				table[174] = new char[] { 
					'\ue7c8', 
					'\ue7c8', 
					((char)'\u82BE'), 
					((char)'\u82BE')
				};
				table[175] = new char[] { 
					'\ue7e7', 
					'\ue7f3', 
					((char)'\u82BF'), 
					((char)'\u82CB')
				};
				table[176] = new char[] { 
					'\ue815', 
					'\ue815', 
					((char)'\u82CC'), 
					((char)'\u82CC')
				};
				table[177] = new char[] { 
					'\ue819', 
					'\ue81d', 
					((char)'\u82CD'), 
					((char)'\u82D1')
				};
				table[178] = new char[] { 
					'\ue81f', 
					'\ue825', 
					((char)'\u82D2'), 
					((char)'\u82D8')
				};
				table[179] = new char[] { 
					'\ue827', 
					'\ue82a', 
					((char)'\u82D9'), 
					((char)'\u82DC')
				};
				table[180] = new char[] { 
					'\ue82d', 
					'\ue830', 
					((char)'\u82DD'), 
					((char)'\u82E0')
				};
				table[181] = new char[] { 
					'\ue833', 
					'\ue83a', 
					((char)'\u82E1'), 
					((char)'\u82E8')
				};
				table[182] = new char[] { 
					'\ue83c', 
					'\ue842', 
					((char)'\u82E9'), 
					((char)'\u82EF')
				};
				table[183] = new char[] { 
					'\ue844', 
					'\ue853', 
					((char)'\u82F0'), 
					((char)'\u82FF')
				};
				table[184] = new char[] { 
					'\ue856', 
					'\ue863', 
					((char)'\u8300'), 
					((char)'\u830D')
				};
				table[185] = new char[] { 
					'\ue865', 
					'\uF92B', 
					((char)'\u830E'), 
					((char)'\u93D4')
				};
				table[186] = new char[] { 
					'\uF92D', 
					'\uF978', 
					((char)'\u93D5'), 
					((char)'\u9420')
				};
				table[187] = new char[] { 
					'\uF97A', 
					'\uF994', 
					((char)'\u9421'), 
					((char)'\u943B')
				};
				table[188] = new char[] { 
					'\uF996', 
					'\uF9E6', 
					((char)'\u943C'), 
					((char)'\u948C')
				};
				table[189] = new char[] { 
					'\uF9E8', 
					'\uF9F0', 
					((char)'\u948D'), 
					((char)'\u9495')
				};
				table[190] = new char[] { 
					'\uF9F2', 
					'\ufa0b', 
					((char)'\u9496'), 
					((char)'\u94AF')
				};
				table[191] = new char[] { 
					'\ufa10', 
					'\ufa10', 
					((char)'\u94B0'), 
					((char)'\u94B0')
				};
				table[192] = new char[] { 
					'\ufa12', 
					'\ufa12', 
					((char)'\u94B1'), 
					((char)'\u94B1')
				};
				table[193] = new char[] { 
					'\ufa15', 
					'\ufa17', 
					((char)'\u94B2'), 
					((char)'\u94B4')
				};
				table[194] = new char[] { 
					'\ufa19', 
					'\ufa1e', 
					((char)'\u94B5'), 
					((char)'\u94BA')
				};
				table[195] = new char[] { 
					'\ufa22', 
					'\ufa22', 
					((char)'\u94BB'), 
					((char)'\u94BB')
				};
				table[196] = new char[] { 
					'\ufa25', 
					'\ufa26', 
					((char)'\u94BC'), 
					((char)'\u94BD')
				};
				table[197] = new char[] { 
					'\ufa2a', 
					'\uFE2F', 
					((char)'\u94BE'), 
					((char)'\u98C3')
				};
				table[198] = new char[] { 
					'\uFE32', 
					'\uFE32', 
					((char)'\u98C4'), 
					((char)'\u98C4')
				};
				table[199] = new char[] { 
					'\uFE45', 
					'\uFE48', 
					((char)'\u98C5'), 
					((char)'\u98C8')
				};
				table[200] = new char[] { 
					'\uFE53', 
					'\uFE53', 
					((char)'\u98C9'), 
					((char)'\u98C9')
				};
				table[201] = new char[] { 
					'\uFE58', 
					'\uFE58', 
					((char)'\u98CA'), 
					((char)'\u98CA')
				};
				table[202] = new char[] { 
					'\uFE67', 
					'\uFE67', 
					((char)'\u98CB'), 
					((char)'\u98CB')
				};
				table[203] = new char[] { 
					'\uFE6C', 
					'\uFF00', 
					((char)'\u98CC'), 
					((char)'\u9960')
				};
				table[204] = new char[] { 
					'\uFF5F', 
					'\uffdf', 
					((char)'\u9961'), 
					((char)'\u99E1')
				};
				// Row 205 ends at U+FFFF and at linear 0x99FB = 39419, which equals GBBMPEND -
				// GBBMPSTART.
				table[205] = new char[] { 
					'\uffe6', 
					'\uffff', 
					((char)'\u99E2'), 
					((char)'\u99FB')
				};
				// The static field is assigned only after all 206 rows are filled in the local
				// array.
				gbMapping = table;
			}
			catch (Exception grrr) {
                // Any failure while building the table surfaces as an initializer error, so the
                // type cannot be used half-built.
                java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(grrr));
            }
		}
	}
}
