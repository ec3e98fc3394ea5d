/*
 * Converts between UTF-16 text and an Oracle character set whose codes are single bytes up to 0x7F
 * or two bytes with a lead byte above 0x7F. It does this through byte-indexed lookup tables held
 * in public fields. Decoding splits each 16-bit code into high and low bytes and walks
 * m_ucsCharLevel1 then m_ucsCharLevel2; encoding walks m_oraCharLevel1 and m_oraCharLevel2, with
 * m_oraCharSurrogateLevel in between for surrogate pairs. buildUnicodeToOracleMapping derives the
 * encoding tables from the decoding tables plus extraUnicodeToOracleMapping, so the decoding
 * tables and m_ucsCharReplacement must be filled first. Each direction has a strict form that
 * throws SQLException and a WithReplacement form that substitutes replacement values.
 */
namespace oracle.sql.converter {
    using System;

    public class CharacterConverter12Byte : CharacterConverter {

        protected internal static int MAXLIMIT = 42000;
        /// <summary>
        /// Unmapped Unicode values above this get the two-byte replacement in
        /// toOracleCharacterWithReplacement, values at or below it the one-byte replacement; it is
        /// also the growth increment of the vector in buildUnicodeToOracleMapping.
        /// </summary>
        internal const int BELOW_CJK = 0x2FFF;
        public CharacterConverter12Byte () {
            m_groupId = 1;
        }

        //////////////////////////
        // CharacterConverter12Byte specific information

        internal const int ORACHARMASK = 0xFF;

        internal const int UCSCHARWIDTH = 16;
        internal const int ORACHARWIDTH = 16;
        internal const int BYTEWIDTH = 8;

        /// <summary>
        /// First decoding tier, indexed by the high byte of an Oracle code; each entry is the start
        /// of a 256-slot block in m_ucsCharLevel2, or 0xFFFF when that high byte has no block.
        /// </summary>
        public char [] m_ucsCharLevel1;
        /// <summary>
        /// Second decoding tier: block start plus low byte gives the Unicode value, -1 when
        /// unmapped; a value above 0xFFFF packs a high surrogate in its upper 16 bits and a low
        /// surrogate in its lower 16.
        /// </summary>
        public int [] m_ucsCharLevel2;
        /// <summary>
        /// Returned for unmapped codes by toUnicodeWithReplacement; buildUnicodeToOracleMapping
        /// also treats any code decoding to this value as unmapped and leaves it out of the
        /// encoding tables.
        /// </summary>
        public int m_ucsCharReplacement;

        /// <summary>
        /// First encoding tier, 256 entries, -1 when empty; for a top byte 0xD8–0xDB of a packed
        /// pair the entry points into m_oraCharSurrogateLevel, for a BMP value's high byte it
        /// points into m_oraCharLevel2.
        /// </summary>
        public int [] m_oraCharLevel1;
        /// <summary>
        /// Holds two kinds of 256-slot blocks, -1 when empty: blocks indexed by the high
        /// surrogate's low byte, pointing to further blocks here, and blocks indexed by the low
        /// surrogate's high byte, pointing into m_oraCharLevel2.
        /// </summary>
        public int [] m_oraCharSurrogateLevel;
        /// <summary>
        /// Final encoding tier holding Oracle codes, with 0xFFFF marking an unmapped slot.
        /// </summary>
        public char [] m_oraCharLevel2;
        /// <summary>
        /// Substituted for unmapped characters at or below BELOW_CJK.
        /// </summary>
        public char m_1ByteOraCharReplacement;
        /// <summary>
        /// Substituted for unmapped characters above BELOW_CJK, and for a high surrogate with no
        /// low surrogate after it.
        /// </summary>
        public char m_2ByteOraCharReplacement;

        /// <summary>
        /// Bytes above this value start a two-byte Oracle code; bytes at or below it are complete
        /// one-byte codes.
        /// </summary>
        internal const short MAX_7BIT = (short)127;

    /// <summary>
    /// Decodes one Oracle code by high byte then low byte; for example 0xB0A1 reads block
    /// m_ucsCharLevel1[0xB0] at offset 0xA1. Throws SQLException when the high byte has no block or
    /// the slot holds -1; the result may be a packed surrogate pair.
    /// </summary>
    internal virtual int toUnicode (int a)
               //throws SQLException
    {
        int level1Index = (a >> BYTEWIDTH) & ORACHARMASK;
        int level2Index = a & ORACHARMASK;

        int result;

        if (m_ucsCharLevel1 [level1Index] != 0xFFFF &&
            m_ucsCharLevel2 [m_ucsCharLevel1 [level1Index] + level2Index] != -1) {
            result = m_ucsCharLevel2 [m_ucsCharLevel1 [level1Index] + level2Index]; 
        }
        else {
            java.sql.SQLException sqle = new java.sql.SQLException ("Cannot map Oracle character to Unicode.");
            throw sqle;
        }

        return result;
   }


    /// <summary>
    /// Same lookup as toUnicode but returns m_ucsCharReplacement instead of throwing, which lets
    /// buildUnicodeToOracleMapping probe every code.
    /// </summary>
    internal virtual int toUnicodeWithReplacement(int a) {
        int level1Index = (a >> 8) & ORACHARMASK;
        int level2Index = a & ORACHARMASK;
        
        int result;

        if (m_ucsCharLevel1[level1Index] != 0xFFFF
                && m_ucsCharLevel2[m_ucsCharLevel1[level1Index] + level2Index] != -1) {
            result = m_ucsCharLevel2[m_ucsCharLevel1[level1Index] + level2Index];
        } else {
            result = m_ucsCharReplacement;
        }

        return result;
    }


    /**
     * Find the Oracle character representation of the given Unicode of 
     * a in the tables.
     * If it is not defined in the tables, throw an SQLException
     */ 
   internal virtual char toOracleCharacter (char a, char b)
                 //throws SQLException
   {
        // 0xFFFF doubles as the not-found marker, so a table entry equal to it is never returned.
        int reval =0xFFFF;

        // A nonzero b means a is a high surrogate and b its low surrogate, resolved through four
        // tiers; for D840 DC00 the walk is m_oraCharLevel1[0xD8], then +0x40 and +0xDC in
        // m_oraCharSurrogateLevel, then +0x00 in m_oraCharLevel2.
        if (b != 0) {
            int level1Index = (a >> BYTEWIDTH) & ORACHARMASK;
            int level2Index = a & ORACHARMASK;

            int b1Index = (b >> BYTEWIDTH) & ORACHARMASK;
            int b2Index = b & ORACHARMASK;

            // Each tier is tested for its empty marker before serving as an offset, so no later
            // index is computed from -1.
            if (m_oraCharLevel1 [level1Index] != -1 && 
                m_oraCharSurrogateLevel [m_oraCharLevel1 [level1Index] + level2Index] != -1 &&
                m_oraCharSurrogateLevel [m_oraCharSurrogateLevel [m_oraCharLevel1 [level1Index] + level2Index] + b1Index] != -1 && 
                m_oraCharLevel2 [m_oraCharSurrogateLevel [m_oraCharSurrogateLevel [m_oraCharLevel1 [level1Index] + level2Index] + b1Index] + b2Index] != 0xFFFF)
            {
                reval = m_oraCharLevel2 [m_oraCharSurrogateLevel [m_oraCharSurrogateLevel [m_oraCharLevel1 [level1Index] + level2Index] + b1Index] + b2Index];
            }
        }
        else {
            // A single UTF-16 unit takes two tiers: its high byte in m_oraCharLevel1, its low byte
            // within the m_oraCharLevel2 block.
            int level1Index = (a >> BYTEWIDTH) & ORACHARMASK;
            int level2Index = a & ORACHARMASK;

            if (m_oraCharLevel1 [level1Index] != -1 && m_oraCharLevel2 [m_oraCharLevel1 [level1Index] + level2Index] != 0xFFFF) {
                reval = m_oraCharLevel2 [m_oraCharLevel1 [level1Index] + level2Index];
            }
        }

        // Both paths reach here with 0xFFFF when any tier was empty.
        if (reval == 0xFFFF)
        {
            java.sql.SQLException sqle = new java.sql.SQLException ("Cannot map Unicode to Oracle character.");
            throw sqle;
        }

        return (char) reval;
    }


    /// <summary>
    /// Same lookups as toOracleCharacter, but an unmapped character yields a replacement whose
    /// width is chosen from a alone.
    /// </summary>
    internal virtual char toOracleCharacterWithReplacement(char a, char b) {
        int result = 0xFFFF;

        if (b != 0) {
            int level1Index = (a >> BYTEWIDTH) & ORACHARMASK;
            int level2Index = a & ORACHARMASK;

            int b1Index = (b >> BYTEWIDTH) & ORACHARMASK;
            int b2Index = b & ORACHARMASK;            
            
            if (m_oraCharLevel1 [level1Index] != -1 
                && m_oraCharSurrogateLevel[m_oraCharLevel1[level1Index] + level2Index] != -1
                && m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1Index] + level2Index] + b1Index] != -1
                && m_oraCharLevel2 [m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1Index] + level2Index] + b1Index] + b2Index] != 0xFFFF) 
            {
                result = m_oraCharLevel2 [m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1Index] + level2Index] + b1Index] + b2Index]; 
            }
        }
        else {
            int level1Index = (a >> BYTEWIDTH) & ORACHARMASK;
            int level2Index = a & ORACHARMASK;
        
            if (m_oraCharLevel1 [level1Index] != -1 
                && m_oraCharLevel2 [m_oraCharLevel1 [level1Index] + level2Index] != 0xFFFF) {
                result = m_oraCharLevel2 [m_oraCharLevel1 [level1Index] + level2Index];
            }
        }

        if (result == 0xFFFF) {
            // An unmapped 'A' (0x41) gets the one-byte replacement; an unmapped U+4E00, or any
            // pair since a is at least 0xD800, gets the two-byte one.
            if (a > BELOW_CJK) {
                return m_2ByteOraCharReplacement;
            } else {
                return m_1ByteOraCharReplacement;
            }
        }
        
        return (char)result;
    }

    /// <summary>
    /// Decodes len bytes from offset, throwing on an unmapped code or a lead byte with no second
    /// byte; len 0 gives an empty string.
    /// </summary>
    public override string toUnicodeString
        (sbyte [] inbuffer, int offset, int len)
        //throws SQLException
    {
        int max = offset + len;
        // Each code consumes at least one byte and yields at most two chars, so len * 2 chars
        // always suffices.
        char [] tmpOutBuffer = new char [len * 2];
        int count = 0;

        for (int i = offset; i < max; i++) {
            int highValue = (int)(inbuffer [i] & 0xFF);
            if (highValue > MAX_7BIT) {
                // A lead byte needs its second byte inside offset..offset+len, otherwise the input
                // is rejected.
                if (i < max - 1) {
                    // The shift sign-extends the sbyte, and HIBYTEMASK is applied before the
                    // second byte is ORed into the low eight bits; the loop then skips the
                    // consumed byte.
                    highValue = ((int)(inbuffer [i] << BYTEWIDTH) & 
                                HIBYTEMASK) |
                        (int)(inbuffer [i + 1] & 0xFF);
                    i++;
                }
                else {
                    java.sql.SQLException sqle = new java.sql.SQLException ("Cannot map Oracle character to Unicode.");
                    throw sqle;
                }
            }
 
            int unicode = this.toUnicode (highValue);
                // Masking to long reads the value as unsigned, since a packed pair such as
                // 0xD840DC00 is negative as an int; it is split into 0xD840 followed by 0xDC00.
                if ((unicode & 0xFFFFFFFFL) > (char)0xFFFF) {
                    tmpOutBuffer [count++] = (char) (unicode >> 16);
                    tmpOutBuffer [count++] = (char) (unicode & (char)0xFFFF);
                } else {
                    tmpOutBuffer [count++] = (char)unicode;
                }
        }

        string retVal = new string (tmpOutBuffer, 0, count);

        return retVal;
    }

    /// <summary>
    /// Like toUnicodeString but substitutes m_ucsCharReplacement for unmapped codes, and a final
    /// lead byte with no second byte is dropped instead of rejected.
    /// </summary>
    public override string toUnicodeStringWithReplacement(sbyte[] inbuffer, int offset, int len) {
        int max = offset + len;
        char[] tmpOutBuffer = new char[len * 2];
        int count = 0;

        for (int i = offset; i < max; i++) {
            int highValue = (int) (inbuffer[i] & 0xFF);
            
            // check for a multibyte Oracle character;
            //   if its second byte is not within the buffer bounds, stop converting

            if (highValue > MAX_7BIT) {
                if ((i + 1) == max) {
                    break;
                } else {
                    highValue = ((int) (inbuffer[i] << BYTEWIDTH) & HIBYTEMASK) | (int) (inbuffer[i + 1] & 0xFF);
                    i++;
                }
            }
 
            int unicode = this.toUnicodeWithReplacement(highValue);
                if ((unicode & 0xFFFFFFFFL) > (char)0xFFFF) {
                    tmpOutBuffer[count++] = (char) (unicode >> 16);
                    tmpOutBuffer[count++] = (char) (unicode & (char)0xFFFF);
                } else {
                    tmpOutBuffer[count++] = (char) unicode;
                }
        }

        return new string(tmpOutBuffer, 0, count);
    }

    /// <summary>
    /// Encodes a string, throwing SQLException on an unmapped character or a high surrogate not
    /// followed by a low surrogate; an empty string gives an empty array.
    /// </summary>
    public override sbyte [] toOracleString (string inbuffer)
    //throws SQLException
    {
        int inlen = inbuffer.Length;

        if (inlen == 0)
            return new sbyte [0];

        char [] in1 = new char [inlen];

        // This looks redundant, but is necessary to do a fast
        // copy from the string buffer to the char buffer
        inbuffer.CopyTo(0, in1, 0, inlen);

        // Each loop pass consumes at least one UTF-16 unit and writes at most two bytes, so inlen
        // * 4 leaves spare room.
        sbyte [] temporaryOutBuffer = new sbyte [inlen * 4];

        int count = 0;

        for (int i = 0; i < inlen; i++) {
            int oracle;
            // Only a high surrogate (D800–DBFF) starts a pair; a lone low surrogate falls through
            // to the single-unit lookup.
            if ((in1[i] >= (char)0xD800) && (in1[i] < (char)0xDC00)) {
                if ((i+1 < inlen) && (in1[i+1] >= (char)0xDC00) && (in1[i+1] <= (char)0xDFFF)) {
                    // Pairs go through the strict lookup as well, so an unmapped pair throws.
                    oracle = this.toOracleCharacter(in1[i], in1[i+1]);
                    i++;
                } else {
                    java.sql.SQLException sqle = new java.sql.SQLException ("Cannot map Unicode to Oracle character.");
                    throw sqle;
               }
            } else {
                // Passing 0 as b selects the two-tier path in toOracleCharacter.
                oracle = this.toOracleCharacter (in1 [i], (char)0);
            }

            // Codes with a nonzero high byte are written high byte first, so 0xB0A1 becomes B0 A1,
            // while 0x41 is one byte.
            if ((oracle >> BYTEWIDTH) != 0) {
                temporaryOutBuffer [count++] = (sbyte)(oracle >> BYTEWIDTH);
                temporaryOutBuffer [count++] = (sbyte)oracle;
            } else {
                temporaryOutBuffer [count++] = (sbyte)oracle;
            }
        }

        // Copies the filled prefix so the caller gets exactly count bytes.
        if (count < temporaryOutBuffer.Length) {
            sbyte [] in2 = new sbyte [count];
            Array.Copy(temporaryOutBuffer, 0, in2, 0, count);
            return in2;
        } else {
            return temporaryOutBuffer;
        }
    }

    /// <summary>
    /// Replacement counterpart of toOracleString: unmapped characters and broken pairs become
    /// replacement bytes instead of exceptions.
    /// </summary>
    public override sbyte[] toOracleStringWithReplacement(string inbuffer) {
        int inlen = inbuffer.Length;

        if (inlen == 0)
            return new sbyte[0];

        char [] in1 = new char[inlen];

        // This looks redundant, but is necessary to do a fast
        // copy from the string buffer to the char buffer
        inbuffer.CopyTo(0, in1, 0, inlen);

        sbyte [] temporaryOutBuffer = new sbyte [inlen * 4];

        int count = 0;
        int oracle = 0xFFFF;

        for (int i = 0; i < inlen; i++) {
            if ((in1[i] >= (char)0xD800) && (in1[i] < (char)0xDC00)) {
                if ((i+1 < inlen) && (in1[i+1] >= (char)0xDC00) && (in1[i+1] <= (char)0xDFFF)) {
                    oracle = this.toOracleCharacterWithReplacement(in1[i], in1[i+1]);
                    i++;
                } else {
                   // A high surrogate without a following low surrogate is written as both bytes
                   // of the two-byte replacement, and the next unit is processed on its own.
                   temporaryOutBuffer[count++] = (sbyte) (m_2ByteOraCharReplacement >> BYTEWIDTH);
                   temporaryOutBuffer[count++] = (sbyte) (m_2ByteOraCharReplacement);
                   continue;
               }
            } else {
                oracle = this.toOracleCharacterWithReplacement(in1[i],(char)0);
            }

            if ((oracle >> BYTEWIDTH) != 0) {
                temporaryOutBuffer[count++] = (sbyte) (oracle >> BYTEWIDTH);
                temporaryOutBuffer[count++] = (sbyte) oracle;
            } else {
                temporaryOutBuffer[count++] = (sbyte) oracle;
            }
        }

        if (count < temporaryOutBuffer.Length) {
            sbyte [] in2 = new sbyte [count];
            Array.Copy(temporaryOutBuffer, 0, in2, 0, count);
            return in2;
        } else {
            return temporaryOutBuffer;
        }
    }

        /**
         * The resulting table is defined in the instance variable
         * m_oraCharLevel1 & m_oraCharLevel2 & m_oraCharSurrogateLevel
         * with a three layer lookup structures
         */
        public override void buildUnicodeToOracleMapping ()
        {
            // Rebuilds the encoding tables from scratch; every code is probed through
            // toUnicodeWithReplacement, so the decoding tables must already be loaded.
            m_oraCharLevel1 = new int [256];
            m_oraCharSurrogateLevel = null;
            m_oraCharLevel2 = null;

            java.util.Vector charMappingUnique = new java.util.Vector (45055, BELOW_CJK);

            java.util.Hashtable surrogateHashT1 = new java.util.Hashtable ();
            java.util.Hashtable surrogateHashT2 = new java.util.Hashtable ();

            int surrogateTableCount = 0, oraCharCount2 = 0;

            // initialize the array information
            for (int i = 0; i < 256; i++) {
                m_oraCharLevel1 [i] = -1;
            }

            // Visits codes 0 to 65534 in ascending order and records each one that decodes to
            // something other than the replacement as {unicode, code}; storeMappingRange receives
            // each such value with both hashtables.
            for (int i = 0; i < 65535; i++) {
                int unicode = this.toUnicodeWithReplacement (i);
                if (unicode != m_ucsCharReplacement) {
                    int [] temp = new int [2];
                    temp [0] = unicode;
                    temp [1] = i;
                    charMappingUnique.addElement ((object)temp);

                    storeMappingRange (unicode, surrogateHashT1, surrogateHashT2);
                }
            }

            // Extra mappings are also passed to storeMappingRange so their blocks are counted when
            // the arrays are sized.
            if (extraUnicodeToOracleMapping != null) {
                int lim = extraUnicodeToOracleMapping.Length;
                for (int i = 0; i < lim; i++) {
                    int unicode = extraUnicodeToOracleMapping [i][0];
                    storeMappingRange(unicode, surrogateHashT1, surrogateHashT2);
                }
            }

            // Each non-null entry in surrogateHashT1 reserves one 256-slot block in
            // m_oraCharSurrogateLevel, and each in surrogateHashT2 one block in m_oraCharLevel2.
            java.util.Enumeration e = surrogateHashT1.keys ();
            while (e.hasMoreElements()) {
                object o = e.nextElement ();
                char [] temp = (char [])surrogateHashT1.get (o);
                if (temp != null)
                    surrogateTableCount += 256;
            }

            e = surrogateHashT2.keys ();
            while (e.hasMoreElements()) {
                object o = e.nextElement ();
                char [] temp = (char [])surrogateHashT2.get (o);
                if (temp != null)
                    oraCharCount2 += 256;
            }

            // An array stays null when no entry called for it.
            if (surrogateTableCount != 0)
                m_oraCharSurrogateLevel = new int [surrogateTableCount];
            if (oraCharCount2 != 0)
                m_oraCharLevel2 = new char [oraCharCount2];

            // The empty markers must be in place before filling, since the fill loops test them to
            // decide whether a block or slot is still free.
            for (int i = 0; i < surrogateTableCount; i++)
                m_oraCharSurrogateLevel[i] = -1;
            for (int i = 0; i < oraCharCount2; i++)
                m_oraCharLevel2[i] = (char)0xFFFF;

            // m_oraCharLevel1Count hands out block offsets in m_oraCharSurrogateLevel and
            // oraCharLevel2Count block offsets in m_oraCharLevel2; each advances by 256 per new
            // block.
            int m_oraCharLevel1Count = 0;
            int oraCharLevel2Count = 0;

            for (int i = 0; i < charMappingUnique.size (); i++) {
                int [] temp = (int [])charMappingUnique.elementAt (i);
                
                // Splits the Unicode value into four bytes; for a BMP value the top two are zero,
                // for a packed pair such as 0xD840DC00 they are D8, 40, DC, 00.
                int level1 = (temp [0] >> BYTEWIDTH*3) & 0xFF;
                int level2 = (temp [0] >> BYTEWIDTH*2) & 0xFF;
                int level3 = (temp [0] >> BYTEWIDTH) & 0xFF;
                int level4 = (temp [0]) & 0xFF;

                // A top byte in D8–DB marks a packed surrogate pair, which takes the four-tier
                // path; blocks are allocated on first use.
                if ((level1 >= 0xD8) && (level1 < 0xDC)) {
                    if (m_oraCharLevel1[level1] == -1) {
                        m_oraCharLevel1[level1] = m_oraCharLevel1Count;
                        m_oraCharLevel1Count += 256;
                    }
                    if (m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] == -1) {
                        m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] = m_oraCharLevel1Count;
                        m_oraCharLevel1Count += 256;
                    }
                    if (m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] + level3] == -1) {
                        m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] + level3] = oraCharLevel2Count;
                        oraCharLevel2Count += 256;
                    }
                    // Only empty slots are written, so when several Oracle codes decode to one
                    // Unicode value, the lowest code, visited first, is the one encoded.
                    if (m_oraCharLevel2[m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] + level3] + level4] == 0xFFFF) {
                        m_oraCharLevel2[m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] + level3] + level4] = (char)temp[1];
                    }
                }
                else {
                    // BMP values are indexed by their two low bytes; U+4E00 allocates a block for
                    // 0x4E on first sight and stores its code at offset 0x00.
                    if (m_oraCharLevel1[level3] == -1) {
                        m_oraCharLevel1[level3] = oraCharLevel2Count;
                        oraCharLevel2Count += 256;
                    }
                    if (m_oraCharLevel2[m_oraCharLevel1[level3] + level4] == 0xFFFF) {
                        m_oraCharLevel2[m_oraCharLevel1[level3] + level4] = (char)temp[1];
                    }
                }

            }

            // Extra mappings are applied last and overwrite slots unconditionally, so they take
            // precedence over mappings derived from the decoding tables; only the low 16 bits of
            // each Oracle code are kept.
            if (extraUnicodeToOracleMapping != null) {
                int lim = extraUnicodeToOracleMapping.Length;
                for (int i = 0; i < lim; i++) {
                    int unicode = extraUnicodeToOracleMapping [i][0];

                    int level1 = (unicode >> BYTEWIDTH*3) & ORACHARMASK;
                    int level2 = (unicode >> BYTEWIDTH*2) & ORACHARMASK;
                    int level3 = (unicode >> BYTEWIDTH) & ORACHARMASK;
                    int level4 = unicode & ORACHARMASK;

                    if ((level1 >= 0xD8) && (level1 < 0xDC)) {
                        if (m_oraCharLevel1[level1] == -1) {
                            m_oraCharLevel1[level1] = m_oraCharLevel1Count;
                            m_oraCharLevel1Count += 256;
                        }
                        if (m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] == -1) {
                            m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] = m_oraCharLevel1Count;
                            m_oraCharLevel1Count += 256;
                        }
                        if (m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] + level3] == -1) {
                            m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] + level3] = oraCharLevel2Count;
                            oraCharLevel2Count += 256;
                        }
                        m_oraCharLevel2[m_oraCharSurrogateLevel[m_oraCharSurrogateLevel[m_oraCharLevel1[level1] + level2] + level3] + level4] = (char)(this.extraUnicodeToOracleMapping [i][1] & (int)0xFFFF);
                    }
                    else {
                        if (m_oraCharLevel1[level3] == -1) {
                            m_oraCharLevel1[level3] = oraCharLevel2Count;
                            oraCharLevel2Count += 256;
                        }
                        m_oraCharLevel2[m_oraCharLevel1[level3] + level4] = (char)(this.extraUnicodeToOracleMapping 
                                [i][1] & (int)0xFFFF);
                    }
                }
            }
        }

        /// <summary>
        /// Adds {code, unicode} for every code 0 through 0xFFFF that decodes, the reverse order of
        /// the {unicode, code} pairs in buildUnicodeToOracleMapping; codes that throw are skipped.
        /// </summary>
        public override void extractCodepoints (java.util.Vector charMappingUnique)
        {
            for (int i = 0; i <= 0xFFFF; i++) {
                try {
                    int [] temp = new int [2];
                    temp [0] = i;
                    temp [1] = toUnicode (i);
                    charMappingUnique.addElement ((object)temp);
                } catch (java.sql.SQLException) {
                    // ignore conversion irregularities
                }
            }
        }

        /// <summary>
        /// Appends a new two-element array per extra mapping, so the caller's vector shares no
        /// arrays with extraUnicodeToOracleMapping; nothing is added when it is null.
        /// </summary>
        public override void extractExtraMappings (
            java.util.Vector extraUnicodeToOracleMappings)
        {
            if (extraUnicodeToOracleMapping == null) {
                return;
            }

            int lim = extraUnicodeToOracleMapping.Length;
            for (int i = 0; i < lim; i++) {
                int [] temp = new int [2];
                temp [0] = extraUnicodeToOracleMapping [i][0];
                temp [1] = extraUnicodeToOracleMapping [i][1];
                extraUnicodeToOracleMappings.addElement ((object)temp);
            }
        }

        /// <summary>
        /// True whenever extraUnicodeToOracleMapping is non-null, even if it has no entries.
        /// </summary>
        public override bool hasExtraMappings ()
        {
            if (extraUnicodeToOracleMapping == null) 
            {
                return false;
            }

            return true;
        }

        public override char getOraChar1ByteRep ()
        {
            return m_1ByteOraCharReplacement;
        }

        public override char getOraChar2ByteRep ()
        {
            return m_2ByteOraCharReplacement;
        }

        public override int getUCS2CharRep ()
        {
            return m_ucsCharReplacement;
        }

    }
}
