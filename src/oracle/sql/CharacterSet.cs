/*
 * Serves as the abstract base for database character sets and also holds static converters between
 * .NET UTF-16 chars and several wire encodings. Each set is known by a numeric id, which drives
 * equality, hashing, ToString and lookup through the shared factory. Subclasses supply the
 * abstract encode and decode members, and toString here adds a round-trip check on top of their
 * replacement decoding and encoding. The static decoders for the three-byte UTF8 form, AL32UTF8
 * and AL16UTF16 walk a byte range, write into a caller-sized char array and return the count,
 * reporting bad input to a CharacterConverterBehavior. The public wrappers size a worst-case
 * array, decode, then trim, and matching encoders and length counters cover the reverse direction.
 */
using System;
namespace oracle.sql
{
    using System;
    using oracle.gss.util;
    
    /// <summary> This class provides services to convert between String in Java (Unicode
    /// UTF16 encoding) and wire presentation of the data. The classes for
    /// different character sets are supposed to be singleton.
    /// </summary>
    public abstract class CharacterSet
    {
        /// <summary>
        /// These short names reuse ids from the full table below: 1, 31 and 870 also appear as
        /// US7ASCII_CHARSET, WE8ISO8859P1_CHARSET and AL24UTFFSS_CHARSET, so make and Equals see
        /// each pair as the same set.
        /// </summary>
        public const short DEFAULT_CHARSET = - 1;
        public const short ASCII_CHARSET = 1;
        public const short ISO_LATIN_1_CHARSET = 31;
        public const short UNICODE_1_CHARSET = 870;

        /// <summary>
        /// These ids are the values make takes and getOracleId returns, and Equals compares nothing
        /// but this number.
        /// </summary>
        public const short US7ASCII_CHARSET = 1;
        public const short WE8DEC_CHARSET = 2;
        public const short WE8HP_CHARSET = 3;
        public const short US8PC437_CHARSET = 4;
        public const short WE8EBCDIC37_CHARSET = 5;
        public const short WE8EBCDIC500_CHARSET = 6;
        public const short WE8EBCDIC285_CHARSET = 8;
        public const short WE8PC850_CHARSET = 10;
        public const short D7DEC_CHARSET = 11;
        public const short F7DEC_CHARSET = 12;
        public const short S7DEC_CHARSET = 13;
        public const short E7DEC_CHARSET = 14;
        public const short SF7ASCII_CHARSET = 15;
        public const short NDK7DEC_CHARSET = 16;
        public const short I7DEC_CHARSET = 17;
        public const short NL7DEC_CHARSET = 18;
        public const short CH7DEC_CHARSET = 19;
        public const short YUG7ASCII_CHARSET = 20;
        public const short SF7DEC_CHARSET = 21;
        public const short TR7DEC_CHARSET = 22;
        public const short IW7IS960_CHARSET = 23;
        public const short IN8ISCII_CHARSET = 25;
        public const short WE8ISO8859P1_CHARSET = 31;
        public const short EE8ISO8859P2_CHARSET = 32;
        public const short SE8ISO8859P3_CHARSET = 33;
        public const short NEE8ISO8859P4_CHARSET = 34;
        public const short CL8ISO8859P5_CHARSET = 35;
        public const short AR8ISO8859P6_CHARSET = 36;
        public const short EL8ISO8859P7_CHARSET = 37;
        public const short IW8ISO8859P8_CHARSET = 38;
        public const short WE8ISO8859P9_CHARSET = 39;
        public const short NE8ISO8859P10_CHARSET = 40;
        public const short TH8TISASCII_CHARSET = 41;
        public const short TH8TISEBCDIC_CHARSET = 42;
        public const short BN8BSCII_CHARSET = 43;
        public const short VN8VN3_CHARSET = 44;
        public const short VN8MSWIN1258_CHARSET = 45;
        public const short WE8NEXTSTEP_CHARSET = 50;
        public const short AR8ASMO708PLUS_CHARSET = 61;
        public const short AR8EBCDICX_CHARSET = 70;
        public const short AR8XBASIC_CHARSET = 72;
        public const short EL8DEC_CHARSET = 81;
        public const short TR8DEC_CHARSET = 82;
        public const short WE8EBCDIC37C_CHARSET = 90;
        public const short WE8EBCDIC500C_CHARSET = 91;
        public const short IW8EBCDIC424_CHARSET = 92;
        public const short TR8EBCDIC1026_CHARSET = 93;
        public const short WE8EBCDIC871_CHARSET = 94;
        public const short WE8EBCDIC284_CHARSET = 95;
        public const short WE8EBCDIC1047_CHARSET = 96;
        public const short EEC8EUROASCI_CHARSET = 110;
        public const short EEC8EUROPA3_CHARSET = 113;
        public const short LA8PASSPORT_CHARSET = 114;
        public const short BG8PC437S_CHARSET = 140;
        public const short EE8PC852_CHARSET = 150;
        public const short RU8PC866_CHARSET = 152;
        public const short RU8BESTA_CHARSET = 153;
        public const short IW8PC1507_CHARSET = 154;
        public const short RU8PC855_CHARSET = 155;
        public const short TR8PC857_CHARSET = 156;
        public const short CL8MACCYRILLIC_CHARSET = 158;
        public const short CL8MACCYRILLICS_CHARSET = 159;
        public const short WE8PC860_CHARSET = 160;
        public const short IS8PC861_CHARSET = 161;
        public const short EE8MACCES_CHARSET = 162;
        public const short EE8MACCROATIANS_CHARSET = 163;
        public const short TR8MACTURKISHS_CHARSET = 164;
        public const short IS8MACICELANDICS_CHARSET = 165;
        public const short EL8MACGREEKS_CHARSET = 166;
        public const short IW8MACHEBREWS_CHARSET = 167;
        public const short EE8MSWIN1250_CHARSET = 170;
        public const short CL8MSWIN1251_CHARSET = 171;
        public const short ET8MSWIN923_CHARSET = 172;
        public const short BG8MSWIN_CHARSET = 173;
        public const short EL8MSWIN1253_CHARSET = 174;
        public const short IW8MSWIN1255_CHARSET = 175;
        public const short LT8MSWIN921_CHARSET = 176;
        public const short TR8MSWIN1254_CHARSET = 177;
        public const short WE8MSWIN1252_CHARSET = 178;
        public const short BLT8MSWIN1257_CHARSET = 179;
        public const short D8EBCDIC273_CHARSET = 180;
        public const short I8EBCDIC280_CHARSET = 181;
        public const short DK8EBCDIC277_CHARSET = 182;
        public const short S8EBCDIC278_CHARSET = 183;
        public const short EE8EBCDIC870_CHARSET = 184;
        public const short CL8EBCDIC1025_CHARSET = 185;
        public const short F8EBCDIC297_CHARSET = 186;
        public const short IW8EBCDIC1086_CHARSET = 187;
        public const short CL8EBCDIC1025X_CHARSET = 188;
        public const short N8PC865_CHARSET = 190;
        public const short BLT8CP921_CHARSET = 191;
        public const short LV8PC1117_CHARSET = 192;
        public const short LV8PC8LR_CHARSET = 193;
        public const short BLT8EBCDIC1112_CHARSET = 194;
        public const short LV8RST104090_CHARSET = 195;
        public const short CL8KOI8R_CHARSET = 196;
        public const short BLT8PC775_CHARSET = 197;
        public const short F7SIEMENS9780X_CHARSET = 201;
        public const short E7SIEMENS9780X_CHARSET = 202;
        public const short S7SIEMENS9780X_CHARSET = 203;
        public const short DK7SIEMENS9780X_CHARSET = 204;
        public const short N7SIEMENS9780X_CHARSET = 205;
        public const short I7SIEMENS9780X_CHARSET = 206;
        public const short D7SIEMENS9780X_CHARSET = 207;
        public const short WE8GCOS7_CHARSET = 210;
        public const short EL8GCOS7_CHARSET = 211;
        public const short US8BS2000_CHARSET = 221;
        public const short D8BS2000_CHARSET = 222;
        public const short F8BS2000_CHARSET = 223;
        public const short E8BS2000_CHARSET = 224;
        public const short DK8BS2000_CHARSET = 225;
        public const short S8BS2000_CHARSET = 226;
        public const short WE8BS2000_CHARSET = 231;
        public const short CL8BS2000_CHARSET = 235;
        public const short WE8BS2000L5_CHARSET = 239;
        public const short WE8DG_CHARSET = 241;
        public const short WE8NCR4970_CHARSET = 251;
        public const short WE8ROMAN8_CHARSET = 261;
        public const short EE8MACCE_CHARSET = 262;
        public const short EE8MACCROATIAN_CHARSET = 263;
        public const short TR8MACTURKISH_CHARSET = 264;
        public const short IS8MACICELANDIC_CHARSET = 265;
        public const short EL8MACGREEK_CHARSET = 266;
        public const short IW8MACHEBREW_CHARSET = 267;
        public const short US8ICL_CHARSET = 277;
        public const short WE8ICL_CHARSET = 278;
        public const short WE8ISOICLUK_CHARSET = 279;
        public const short WE8MACROMAN8_CHARSET = 351;
        public const short WE8MACROMAN8S_CHARSET = 352;
        public const short TH8MACTHAI_CHARSET = 353;
        public const short TH8MACTHAIS_CHARSET = 354;
        public const short HU8CWI2_CHARSET = 368;
        public const short EL8PC437S_CHARSET = 380;
        public const short EL8EBCDIC875_CHARSET = 381;
        public const short EL8PC737_CHARSET = 382;
        public const short LT8PC772_CHARSET = 383;
        public const short LT8PC774_CHARSET = 384;
        public const short EL8PC869_CHARSET = 385;
        public const short EL8PC851_CHARSET = 386;
        public const short CDN8PC863_CHARSET = 390;
        public const short HU8ABMOD_CHARSET = 401;
        public const short AR8ASMO8X_CHARSET = 500;
        public const short AR8NAFITHA711T_CHARSET = 504;
        public const short AR8SAKHR707T_CHARSET = 505;
        public const short AR8MUSSAD768T_CHARSET = 506;
        public const short AR8ADOS710T_CHARSET = 507;
        public const short AR8ADOS720T_CHARSET = 508;
        public const short AR8APTEC715T_CHARSET = 509;
        public const short AR8NAFITHA721T_CHARSET = 511;
        public const short AR8HPARABIC8T_CHARSET = 514;
        public const short AR8NAFITHA711_CHARSET = 554;
        public const short AR8SAKHR707_CHARSET = 555;
        public const short AR8MUSSAD768_CHARSET = 556;
        public const short AR8ADOS710_CHARSET = 557;
        public const short AR8ADOS720_CHARSET = 558;
        public const short AR8APTEC715_CHARSET = 559;
        public const short AR8MSAWIN_CHARSET = 560;
        public const short AR8NAFITHA721_CHARSET = 561;
        public const short AR8SAKHR706_CHARSET = 563;
        public const short AR8ARABICMAC_CHARSET = 565;
        public const short AR8ARABICMACS_CHARSET = 566;
        public const short AR8ARABICMACT_CHARSET = 567;
        public const short LA8ISO6937_CHARSET = 590;
        public const short US8NOOP_CHARSET = 797;
        public const short WE8DECTST_CHARSET = 798;
        public const short JA16VMS_CHARSET = 829;
        public const short JA16EUC_CHARSET = 830;
        public const short JA16EUCYEN_CHARSET = 831;
        public const short JA16SJIS_CHARSET = 832;
        public const short JA16DBCS_CHARSET = 833;
        public const short JA16SJISYEN_CHARSET = 834;
        public const short JA16EBCDIC930_CHARSET = 835;
        public const short JA16MACSJIS_CHARSET = 836;
        public const short JA16EUCTILDE_CHARSET = 837;
        public const short JA16SJISTILDE_CHARSET = 838;
        public const short KO16KSC5601_CHARSET = 840;
        public const short KO16DBCS_CHARSET = 842;
        public const short KO16KSCCS_CHARSET = 845;
        public const short KO16MSWIN949_CHARSET = 846;
        public const short ZHS16CGB231280_CHARSET = 850;
        public const short ZHS16MACCGB231280_CHARSET = 851;
        public const short ZHS16GBK_CHARSET = 852;
        public const short ZHS16DBCS_CHARSET = 853;
        /// <summary>
        /// ZHS32GB18030 and ZHS16MSWIN936_CHARSET share 854, so instances made from either compare
        /// equal by id.
        /// </summary>
        public const short ZHS32GB18030 = 854;
        public const short ZHS16MSWIN936_CHARSET = 854;
        public const short ZHT32EUC_CHARSET = 860;
        public const short ZHT32SOPS_CHARSET = 861;
        public const short ZHT16DBT_CHARSET = 862;
        public const short ZHT32TRIS_CHARSET = 863;
        public const short ZHT16DBCS_CHARSET = 864;
        public const short ZHT16BIG5_CHARSET = 865;
        public const short ZHT16CCDC_CHARSET = 866;
        public const short ZHT16MSWIN950_CHARSET = 867;
        public const short AL24UTFFSS_CHARSET = 870;
        public const short UTF8_CHARSET = 871;
        public const short UTFE_CHARSET = 872;
        public const short AL32UTF8_CHARSET = 873;
        public const short KO16TSTSET_CHARSET = 996;
        public const short JA16TSTSET2_CHARSET = 997;
        public const short JA16TSTSET_CHARSET = 998;
        public const short US16TSTFIXED_CHARSET = 1001;
        public const short JA16EUCFIXED_CHARSET = 1830;
        public const short JA16SJISFIXED_CHARSET = 1832;
        public const short JA16DBCSFIXED_CHARSET = 1833;
        public const short KO16KSC5601FIXED_CHARSET = 1840;
        public const short KO16DBCSFIXED_CHARSET = 1842;
        public const short ZHS16CGB231280FIXED_CHARSET = 1850;
        public const short ZHS16GBKFIXED_CHARSET = 1852;
        public const short ZHS16DBCSFIXED_CHARSET = 1853;
        public const short ZHT32EUCFIXED_CHARSET = 1860;
        public const short ZHT32TRISFIXED_CHARSET = 1863;
        public const short ZHT16DBCSFIXED_CHARSET = 1864;
        public const short ZHT16BIG5FIXED_CHARSET = 1865;
        public const short AL16UTF16_CHARSET = 2000;
        public const short AL16UTF16LE_CHARSET = 2002;
        /// <summary>
        /// UNICODE_2_CHARSET reuses 871, the same value as UTF8_CHARSET.
        /// </summary>
        public const short UNICODE_2_CHARSET = 871;

        // The character set factory.
        internal static CharacterSetFactory factory = new CharacterSetFactoryDefault();
        
        // the internal oracle id. In Oracle7, it was "charsetid."
        private int oracleId;
        
        // the internal "representation" class which may be optimized. 
        // default sub-class CharacterSetIC is with ic16bits;
        // CharacterSetJDK10 is with internal char[].
        internal int rep;
        
        /// <summary>
        /// Each concrete set must fill in this conversion contract. toString below builds its
        /// strict check from toStringWithReplacement plus convert(string), and convertUnshared
        /// guards against convert(CharacterSet, ...) handing back its input array.
        /// </summary>
        public abstract bool isLossyFrom(CharacterSet charset);
        public abstract bool isConvertibleFrom(CharacterSet charset);
        public abstract string toStringWithReplacement(sbyte[] inString, int offset, int length);
        public abstract sbyte[] convert(string inString);
        public abstract sbyte[] convertWithReplacement(string inString);
        public abstract sbyte[] convert(CharacterSet charset, sbyte[] inString, int offset, int length);
        /// <summary>
        /// decode and encode are internal hooks over CharacterWalker and CharacterBuffer; need
        /// below grows such a buffer so more bytes fit.
        /// </summary>
        internal abstract int decode(CharacterWalker buf);
        internal abstract void encode(CharacterBuffer buf, int updt16);
        
        /// <summary>
        /// Stores the id that Equals, GetHashCode, ToString and getOracleId all read; the
        /// constructor is internal, so only types in this assembly can derive from the class.
        /// </summary>
        internal CharacterSet(int a)
        {
            oracleId = a;
        }
        
        /// <summary>
        /// Lookup goes through the static factory field, so replacing that field changes what every
        /// call returns; this method passes the id on without checking it.
        /// </summary>
        public static CharacterSet make(int a)
        {
            return factory.make(a);
        }
        
        // should override the method.
        public override string ToString()
        {
            // Builds a name from the id, so id 31 prints as oracle-character-set-31.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("oracle-character-set-");
            return sb.Append(oracleId).ToString();
        }

        public virtual bool isUnicode()
        {
            // Base default of false; a subclass must override it to report true.
            return false;
        }

        internal virtual bool isWellFormed(sbyte[] inStr, int offset, int length)
        {
            // Base default accepts any byte range without looking at it; inStr, offset and length
            // are all ignored here.
            return true;
        }

        public virtual int getOracleId()
        {
            // Returns the id given at construction; only the constructor assigns the private
            // field, so the value never changes afterwards.
            return oracleId;
        }
        
        internal virtual int getRep()
        {
            // The base class never assigns rep, so this reads 0 unless a subclass sets it.
            return rep;
        }
        
        // the ratio of bytes of lhs of charset to rhs. 
        public virtual int getRatioTo(CharacterSet charset)
        {
            java.lang.Error e = new java.lang.Error("oracle.sql.CharacterSet.getRationTo Not Implemented");
            throw e;
        }
        
        public override bool Equals(System.Object obj)
        {
            // Equality rests on the id alone, so instances of different subclasses with the same
            // id compare equal, while null and non-CharacterSet objects compare unequal.
            if (!(obj is CharacterSet) || oracleId != ((CharacterSet) obj).oracleId)
            {
                return false;
            }
            return true;
        }
        // should override.
        public override int GetHashCode()
        {
            // The hash is the id itself, which keeps it consistent with Equals.
            return oracleId;
        }
        
        // check conversion in both directions.
        public virtual string toString(sbyte[] buf, int offset, int length)
        {
            // Strict decoding: decode with replacement, encode the result back, and require the
            // bytes to match the input exactly. Any character that needed a replacement re-encodes
            // differently, so a mismatch in length or in any byte raises SQL error 17055 through
            // NLSError.
            string s = toStringWithReplacement(buf, offset, length);
            sbyte[] st = convert(s);
            // Checking the length first keeps the byte loop from reading past the end of st.
            if (length != st.Length)
            {
                NLSError.throwSQLException(17055, this);
            }
            // Compares st from index 0 with buf from offset, one byte at a time.
            for (int i = 0; i < length; i++)
            {
                if (st[i] != buf[offset + i])
                {
                    NLSError.throwSQLException(17055, this);
                }
            }
            return s;
        }
        
        public virtual sbyte[] convertUnshared(CharacterSet charset, sbyte[] inString, int offset, int length)
        {
            // When convert returns the very array it was given, a fresh array is allocated so the
            // caller gets a buffer not shared with the input.
            sbyte[] bytes = convert(charset, inString, offset, length);
            if (bytes == inString)
            {
                int toLength = inString.Length;
                bytes = new sbyte[toLength];
                System.Array.Copy((System.Array) inString, 0, (System.Array) bytes, 0, length);
            }
            return bytes;
        }
        
        // =============================================================
        // COMMON METHODS USED IN THIS PACKAGE.
        // =============================================================
        
        internal static void failCharacterConversion(CharacterSet charset)
        {
            // Raises code 17055 through NLSError, the same code toString uses for round-trip
            // failures.
            NLSError.throwSQLException(17055, charset);
        }
        
        internal static sbyte[] useOrCopy(sbyte[] inString, int offset, int length)
        {
            // Skips the copy only when the requested range is the whole array, so the result may
            // be the caller's own array and must not be modified unless the caller owns the input.
            // Example: a 10-byte array with offset 0 and length 10 comes back as is, while offset
            // 2 and length 5 gives a new 5-byte array.
            sbyte[] outString;
            if (inString.Length == length && offset == 0)
            {
                outString = inString;
            }
            else
            {
                outString = new sbyte[length];
                Array.Copy((Array) inString, offset, (Array) outString, 0, length);
            }
            return outString;
        }
        
        internal static void need(CharacterBuffer a, int b)
        {
            // Grows the buffer so b more bytes fit after position next, doubling the capacity
            // until they do. Example: capacity 16, next 10 and b 20 need 30 bytes, so the capacity
            // becomes 32. Only the first next bytes are carried over to the new array.
            int len = a.bytes.Length;
            int newLen = b + a.next;
            if (newLen <= len)
            {
                return;
            }
            while (newLen > len)
            {
                len *= 2;
            }
            sbyte[] tmp;
            tmp = a.bytes;
            a.bytes = new sbyte[len];
            Array.Copy((Array) tmp, 0, (Array) a.bytes, 0, a.next);
        }
        
        // =============================================================
        //   ORACLE UTF-8 CONVERTER
        // =============================================================
        public static char[] UTFToJavaChar(sbyte[] utf, int start, int utfLen)
        {
            try
            {
                // The decoder below writes at most one char per input byte, so utfLen chars of
                // scratch is enough, and the result is trimmed to the count actually written.
                // Errors are reported with the strict behavior, and a UTFDataFormatException from
                // decoding becomes a plain SQLException.
                char[] utfumpChars = new char[utfLen];
                int newLen = UTFToJavaChar(utf, start, utfLen, utfumpChars, CharacterConverterBehavior.REPORT_ERROR);
                char[] chars = new char[newLen];
                Array.Copy((Array) utfumpChars, 0, (Array) chars, 0, newLen);
                return chars;
            }
            catch (java.io.UTFDataFormatException)
            {
                throw new java.sql.SQLException();
            }
        }
        
        // Return chars with replacement char if there is conversion errors
        public static char[] UTFToJavaCharWithReplacement(sbyte[] utf, int start, int utfLen)
        {
            try
            {
                // Same as UTFToJavaChar but decodes with the replacement behavior; a
                // UTFDataFormatException here is rethrown as IllegalStateException carrying its
                // message.
                char[] utfumpChars = new char[utfLen];
                int newLen = UTFToJavaChar(utf, start, utfLen, utfumpChars, CharacterConverterBehavior.REPLACEMENT);
                char[] chars = new char[newLen];
                Array.Copy((Array) utfumpChars, 0, (Array) chars, 0, newLen);
                return chars;
            }
            catch (java.io.UTFDataFormatException e)
            {
                throw new java.lang.IllegalStateException(e.getMessage());
            }
        }
        
        /// <summary>
        /// Decodes Oracle's three-byte UTF8 form, where a character outside the BMP arrives as two
        /// three-byte sequences, one per surrogate. There is no four-byte case, so an F-lead byte
        /// falls to the default branch. It reads from start to start+utfLen, clipped to the array
        /// end, writes chars into utfumpChars from index 0 and returns how many were written; the
        /// caller must supply enough room.
        /// </summary>
        internal static int UTFToJavaChar(sbyte[] utf, int start, int utfLen, char[] utfumpChars, CharacterConverterBehavior behavior)
        {
            int             pos     = start;  // offset to the walking position in utf.
            int             maxpos  = start + utfLen;
            int             javaLen = 0;
            int             c;
            int             c12, c13, c2, hib;
            
            // Because of this clipping, an over-long utfLen just stops at the end of utf instead
            // of throwing.
            if (maxpos > utf.Length)
                maxpos = utf.Length;
            
            while (pos < maxpos)
            {
                // c holds the sign-extended sbyte, so byte C3 reads as -61, but c & 0xF0 still
                // yields 0xC0, and the switch sees the lead byte's high nibble, here 12.
                c = utf[pos++];
                hib = c & 0xF0; // high 4 bits.
                switch (hib / 16 - 0)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        // High nibble 0 to 7 is a one-byte ASCII character; masking with 0xFF
                        // keeps its unsigned value.
                        utfumpChars[javaLen++] = (char) (c & 0xFF);
                        continue;
                    
                    // The mask 0x1F = 11111, for 5 bits, get the lower 5 bits for c.
                    // The mask 0x3F = 111111, for 6 bits.
                    case 12:
                    case 13:
                        // A two-byte lead as the last byte has no partner, so decoding jumps to
                        // the end and reports a failure without writing a char.
                        if (pos >= maxpos)
                        {
                            pos = maxpos;
                            behavior.onFailConversion();
                        }
                        else
                        {
                            // conv2ByteUTFtoUTF16 validates and combines the pair, so C3 A9 gives
                            // U+00E9, while an invalid pair comes back as the replacement char.
                            // Either result is written and then also handed to the behavior.
                            c12 = conv2ByteUTFtoUTF16((sbyte) c, utf[pos++]);
                            utfumpChars[javaLen++] = (char) c12;
                            
                            behavior.onFailConversion((char) c12);
                        }
                        break;
                    
                    case 14:
                        // A three-byte sequence needs two more bytes; with fewer left, the rest of
                        // the input is dropped and a failure is reported.
                        if (pos + 1 >= maxpos)
                        {
                            pos = maxpos;
                            behavior.onFailConversion();
                        }
                        else
                        {
                            // Both trail bytes are consumed in argument order, so pos advances by
                            // two.
                            c13 = conv3ByteUTFtoUTF16((sbyte) c, utf[pos++], utf[pos++]);
                            
                            behavior.onFailConversion((char) c13);
                            
                            // A result in D800..DBFF is a high surrogate and needs a following
                            // three-byte low surrogate; any other value is written as is in the
                            // else branch.
                            if ((c13 & 64512) == 55296)
                            {
                                if (pos < maxpos)
                                {
                                    c = utf[pos];
                                    // Only a lead byte with high nibble E can start the low half.
                                    // Otherwise a replacement char is written and the next byte is
                                    // left for the main loop.
                                    if (((sbyte) (c & 240)) != -32)
                                    {
                                        utfumpChars[javaLen++] = '�';
                                        behavior.onFailConversion();
                                    }
                                    else
                                    {
                                        pos++;
                                        if (pos + 1 >= maxpos)
                                        {
                                            pos = maxpos;
                                            behavior.onFailConversion();
                                        }
                                        else
                                        {
                                            // The second sequence is decoded. If it lands in
                                            // DC00..DFFF the high half is written before it;
                                            // otherwise a replacement stands in for the high half.
                                            // Either way the decoded second char follows, so a
                                            // well-formed pair adds two chars from six bytes.
                                            c2 = conv3ByteUTFtoUTF16((sbyte) c, utf[pos++], utf[pos++]);
                                            if ((c2 & 64512) == 56320)
                                            {
                                                utfumpChars[javaLen++] = (char) c13;
                                            }
                                            else
                                            {
                                                utfumpChars[javaLen++] = '�';
                                                behavior.onFailConversion();
                                            }
                                            utfumpChars[javaLen++] = (char) c2;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                utfumpChars[javaLen++] = (char) c13;
                            }
                        }
                        break;
                    
                    default:
                        // High nibble 8 to B (a stray continuation byte) and F (no four-byte form
                        // here) each become one replacement char.
                        utfumpChars[javaLen++] = '�';
                        behavior.onFailConversion();
                        break;
                }
            }
            // The return value is a char count, which the public wrappers use to trim their
            // scratch array.
            return javaLen;
        }
        
        public static char[] AL32UTF8ToJavaChar(sbyte[] utf, int start, int utfLen)
        {
            try
            {
                // Scratch is sized by the whole array rather than utfLen. The decoder never writes
                // more than one char per byte, since four bytes yield at most two. A
                // UTFDataFormatException becomes SQL error 17037 via NLSError, and the empty array
                // after it is reached only if that call returns.
                char[] utfumpChars= new char[utf.Length];
                int newLen = AL32UTF8ToJavaChar(utf, start, utfLen, utfumpChars, CharacterConverterBehavior.REPORT_ERROR);
                char[] chars = new char[newLen];
                Array.Copy((Array) utfumpChars, 0, (Array) chars, 0, newLen);
                return chars;
            }
            catch (java.io.UTFDataFormatException)
            {
                NLSError.throwSQLException(17037, "failUTFConversion");
                return new char[0];
            }
        }
        
        internal static int AL32UTF8ToJavaChar(sbyte[] utf, int start, int utfLen, char[] utfumpChars, CharacterConverterBehavior behavior)
        {
            // Decodes standard UTF-8 (AL32UTF8) with the same walk and contract as UTFToJavaChar.
            // Three-byte sequences are checked with the stricter conv3ByteAL32UTF8toUTF16, which
            // rejects encoded surrogates, and four-byte sequences under lead nibble F are split
            // into a surrogate pair.
            int pos = start; // offset to the walking position in utf.
            int maxpos = start + utfLen;
            int javaLen = 0;
            int c;
            int c12, c13, c16, hib;
            
            if (maxpos > utf.Length)
                maxpos = utf.Length;
            
            while (pos < maxpos)
            {
                c = utf[pos++];
                hib = c & 0xF0; // high 4 bits.
                switch (hib / 16 - 0)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        utfumpChars[javaLen++] = (char) (c & 0xFF);
                        continue;
                    
                    // The mask 0x1F = 11111, for 5 bits, get the lower 5 bits for c.
                    // The mask 0x3F = 111111, for 6 bits.
                    case 12:
                    case 13:
                        if (pos >= maxpos)
                        {
                            pos = maxpos;
                            behavior.onFailConversion();
                        }
                        else
                        {
                            c12 = conv2ByteUTFtoUTF16((sbyte) c, utf[pos++]);
                            utfumpChars[javaLen++] = (char) c12;
                            behavior.onFailConversion((char) c12);
                        }
                        break;
                    
                    case 14:
                        if (pos + 1 >= maxpos)
                        {
                            pos = maxpos;
                            behavior.onFailConversion();
                        }
                        else
                        {
                            c13 = conv3ByteAL32UTF8toUTF16((sbyte) c, utf[pos++], utf[pos++]);
                            // Every three-byte result, valid or the replacement char, is written
                            // and then handed to the behavior.
                            utfumpChars[javaLen++] = (char) c13;
                            behavior.onFailConversion((char) c13);
                        }
                        break;
                    
                    case 15:
                        // A four-byte sequence needs three more bytes; a truncated one ends
                        // decoding with a reported failure and no char written.
                        if (pos + 2 >= maxpos)
                        {
                            pos = maxpos;
                            behavior.onFailConversion();
                        }
                        else
                        {
                            // The converter writes straight into utfumpChars at javaLen and
                            // returns how many chars it wrote: 1 means a replacement for an
                            // invalid sequence, 2 means a surrogate pair. Example: F0 9F 98 80
                            // writes D83D then DE00 and advances javaLen by 2.
                            c16 = conv4ByteAL32UTF8toUTF16((sbyte) c, utf[pos++], utf[pos++], utf[pos++], utfumpChars, javaLen);
                            if (c16 == 1)
                            {
                                behavior.onFailConversion();
                                javaLen++;
                            }
                            else
                            {
                                javaLen += 2;
                            }
                        }
                        break;
                    
                    default:
                        // Stray continuation bytes (high nibble 8 to B) cannot start a character,
                        // and each becomes one replacement char.
                        utfumpChars[javaLen++] = '�';
                        behavior.onFailConversion();
                        break;
                }
            }
            return javaLen;
        }
        
        /// <summary>
        /// Converts big-endian two-byte units from index 0 with no surrogate checks. The char count
        /// is lengthBytes halved, so 6 bytes give 3 chars and an odd last byte is ignored.
        /// </summary>
        public static System.String AL16UTF16BytesToString(sbyte[] bytearray, int lengthBytes)
        {
            
            
            // Contains AL16UTF16 UniCode in Java char

            char[] ioDataChars = new char[lengthBytes >> 1];
            AL16UTF16BytesToJavaChars(bytearray, lengthBytes, ioDataChars);
            return new System.String(ioDataChars);
        }
        
        internal static int AL16UTF16BytesToJavaChars(sbyte[] bytearray, int offset, int length, char[] javaChars, CharacterConverterBehavior behavior)
        {
            // Big-endian AL16UTF16 decoding reads length bytes from offset into javaChars from
            // index 0, stops when either side runs out and returns the number of chars written.
            int maxoff = offset + length;
            int dp = 0; // offset to java chars.
            for (int i = offset; dp < javaChars.Length && i < maxoff; i+=2)
            {
                // The high byte is shifted and the low byte masked to 0..255; the extra high bits
                // from the sign-extended high byte are dropped by the char cast. Example: 00 E9
                // gives 0xE9 and D8 3D gives 0xD83D.
                int c = ((bytearray[i]) << 8) + ((bytearray[i + 1] & 0xff));
                
                // check for surrogate.
                if ((c & 64512) == 55296)
                {
                    // A high surrogate consumes the next unit too. If that unit is a low surrogate
                    // both are written; otherwise a replacement takes the high half's place and
                    // the second unit is still written as is.
                    i+=2;
                    if (dp + 1 < javaChars.Length && i < maxoff)
                    {
                        int c2 = ((bytearray[i]) << 8) + ((bytearray[i + 1] & 0xff));
                        if ((c2 & 64512) == 56320)
                        {
                            javaChars[dp++] = (char) c;
                        }
                        else
                        {
                            javaChars[dp++] = '�';
                        }
                        javaChars[dp++] = (char) c2;
                    }
                }
                else
                {
                    javaChars[dp++] = (char) c;
                }
            }
            return dp;
        }
        
        internal static int AL16UTF16LEBytesToJavaChars(sbyte[] bytearray, int offset, int length, char[] javaChars, CharacterConverterBehavior behavior)
        {
            // Little-endian twin of the method above with the same surrogate handling, except each
            // unit takes its high byte from i + 1 and its low byte from i, so 41 00 decodes to
            // 'A'.
            int maxoff = offset + length;
            int jbDatachars = 0;
            for (int i = offset; jbDatachars < javaChars.Length && i < maxoff; i+=2)
            {
                // i+1 contains the less significant byte, we take that and make
                // it the most significant for LittleEndian
                int c = ((bytearray[i + 1]) << 8) + ((bytearray[i] & 0xff));
                if ((c & 64512) == 55296)
                {
                    i+=2;
                    if (jbDatachars + 1 < javaChars.Length && i < maxoff)
                    {
                        int c2 = ((bytearray[i + 1]) << 8) + ((bytearray[i] & 0xff));
                        if ((c2 & 64512) == 56320)
                        {
                            javaChars[jbDatachars++] = (char) c;
                        }
                        else
                        {
                            javaChars[jbDatachars++] = '�';
                        }
                        javaChars[jbDatachars++] = (char) c2;
                    }
                }
                else
                {
                    javaChars[jbDatachars++] = (char) c;
                }
            }
            return jbDatachars;
        }
        
        public static int AL16UTF16BytesToJavaChars(sbyte[] chars, int len, char[] outChars)
        {
            // Plain big-endian decoding from index 0 with no surrogate handling writes min(len /
            // 2, outChars.Length) chars and returns that count. Example: len 5 with a 10-char
            // outChars writes 2 chars, since 5 >> 1 is 2.
            int outLen = System.Math.Min(len >> 1, outChars.Length);
            
            int outCharsOffset = 0;
            int charsOffset = 0;
            for (int k = 0; outCharsOffset < outLen; k++)
            {
                outChars[outCharsOffset] = (char) (((chars[charsOffset]) << 8) + ((chars[charsOffset + 1] & 0xff)));
                outCharsOffset += 1;
                charsOffset += 2;
            }
            return outCharsOffset;
        }
        
        public static sbyte[] stringToAL16UTF16Bytes(System.String s)
        {
            // Two bytes per char, big-endian, with surrogates passed through as separate units, so
            // "AB" becomes 00 41 00 42.
            char[] chars = s.ToCharArray();
            sbyte[] b = new sbyte[chars.Length * 2];
            javaCharsToAL16UTF16Bytes(chars, chars.Length, b);
            return b;
        }

        public static sbyte[] stringToAL16UTF16LEBytes(System.String s)
        {
            // Little-endian counterpart, so "AB" becomes 41 00 42 00.
            char[] chars = s.ToCharArray();
            sbyte[] b = new sbyte[chars.Length * 2];
            javaCharsToAL16UTF16LEBytes(chars, chars.Length, b);
            return b;
        }
        
        public static int javaCharsToAL16UTF16Bytes(char[] chars, int charsLen, sbyte[] b)
        {
            // Writes min(charsLen, b.Length / 2) chars, high byte first; each sbyte cast keeps the
            // low 8 bits of the shifted or masked value.
            int bOutLen = System.Math.Min(charsLen, b.Length >> 1);
            int charsOffset = 0;
            int bOutOffset = 0;
            for (int k = 0; charsOffset < bOutLen; k++)
            {
                b[bOutOffset] = (sbyte) (chars[charsOffset] >> 8);
                b[bOutOffset + 1] = (sbyte) (chars[charsOffset] & 255);
                charsOffset += 1;
                bOutOffset += 2;
            }
            return bOutOffset + 1;
        }
        
        public static int javaCharsToAL16UTF16LEBytes(char[] chars, int len, sbyte[] b)
        {
            // Same as javaCharsToAL16UTF16Bytes with the byte order swapped, low byte first.
            int bOutLen = System.Math.Min(len, b.Length >> 1);
            int charsOffset = 0;
            int bOutOffset = 0;
            for (int k = 0; charsOffset < bOutLen; k++)
            {
                b[bOutOffset] = (sbyte) (chars[charsOffset] & 255);
                b[bOutOffset + 1] = (sbyte) (chars[charsOffset] >> 8);
                charsOffset += 1;
                bOutOffset += 2;
            }
            return bOutOffset + 1;
        }

        public static long convertUTF32toUTF16(long a)
        {
            // A code point above U+FFFF becomes its surrogate pair packed in one long, high
            // surrogate in the upper 16 bits and low surrogate in the lower 16; smaller values
            // pass through unchanged. The 216 and 220 constants are D8 and DC, ORed into the top
            // byte of each half. Example: 0x1F600 minus 0x10000 is 0xF600, giving 0xD83D above and
            // 0xDE00 below, so the result is 0xD83DDE00.
            if (a > 65535L)
            {
                long t = 216L | ((a - 65536L) >> 18 & 255L);
                t = ((a - 65536L) >> 10 & 255L) | (t << 8);
                t = 220L | ((a & 1023L) >> 8 & 255L) | (t << 8);
                t = (a & 255L) | (t << 8);
                return t;
            }
            else
            {
                return a;
            }
        }
        public static sbyte[] stringToUTF(System.String inStr)
        {
            // Encodes to Oracle's UTF8 form. Three bytes of scratch per char suffice because
            // javaCharsToUTF never writes more than three per char, and the result is trimmed to
            // the count it returns.
            char[] javachs = inStr.ToCharArray();
            sbyte[] temp = new sbyte[javachs.Length * 3];
            int len = javaCharsToUTF(javachs, 0, javachs.Length, temp, 0);
            sbyte[] utfch = new sbyte[len];
            Array.Copy((Array) temp, 0, (Array) utfch, 0, len);
            return utfch;
        }
        
        public static sbyte[] stringToAL32UTF8(System.String inStr)
        {
            // AL32UTF8 version. Three bytes per char still suffice: a surrogate pair takes four
            // bytes for two chars, and a lone surrogate becomes a three-byte replacement.
            char[] javachs = inStr.ToCharArray();
            sbyte[] temp = new sbyte[javachs.Length * 3];
            int len = javaCharsToAL32UTF8(javachs, 0, javachs.Length, temp, 0);
            sbyte[] utfch = new sbyte[len];
            Array.Copy((Array) temp, 0, (Array) utfch, 0, len);
            return utfch;
        }
        public static int UTFStringLength(sbyte[] utf, int offset, int length)
        {
            // Counts the chars a UTF-8 byte range decodes to from lead-byte nibbles alone, without
            // checking trail bytes: 1 for ASCII or a stray byte, 1 for a two- or three-byte
            // sequence, and 2 for a four-byte sequence, which becomes a surrogate pair. A sequence
            // cut short by the range end stops the count and adds nothing. Example: 41 C3 A9 F0 9F
            // 98 80 counts 1 + 1 + 2 = 4.
            int javaLen = 0;
            int pos = offset;
            int maxpos = offset + length;
            
            while (pos < maxpos)
            {
                switch (((utf[pos]&0xF0) >> 4) - 0)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        pos++;
                        javaLen++;
                        break;

                    case 12:
                    case 13:
                        if ((pos + 1) >= maxpos)
                            pos = maxpos;
                        else
                        {
                            javaLen++;
                            pos += 2;
                        }
                        break;

                    case 14:
                        if ((pos + 2) >= maxpos)
                            pos = maxpos;
                        else
                        {
                            javaLen++;
                            pos += 3;
                        }
                        break;

			        case 15:
                        if ((pos + 3) >= maxpos)
                            pos = maxpos;
                        else
                        {
                            javaLen += 2;
                            pos += 4;
                        }
                        break;

			        default:
                        pos++;
                        javaLen++;
                        break;
                }
            }
            return javaLen;
        }
        
        // javaCharsToUTF 
        internal static int javaCharsToUTF(char[] javachs, int javachsoffset, int javaLen, sbyte[] buf, int offset)
        {
            // Encodes each char on its own, so a surrogate pair becomes two three-byte sequences
            // rather than one four-byte sequence; this is the form UTFToJavaChar reads back. A
            // negative start or offset is raised to 0 and the end is clipped to the array, but buf
            // must hold up to three bytes per char.
            int c;
            int pos;
            int bufpos;
            int maxpos;
            
            pos = javachsoffset;
            maxpos = javachsoffset + javaLen;
            if (pos < 0)
                pos = 0;
            if (maxpos > javachs.Length)
                maxpos = javachs.Length;
            if (offset < 0)
                offset = 0;
            bufpos = offset;
            
            for (int k = pos; k < maxpos; k++)
            {
                c = javachs[k];
                // c >= 0 always holds for a char, so this branch covers just 0..127 as one byte.
                if ((c >= 0) && (c <= 127))
                {
                    buf[bufpos++] = (sbyte) c;
                }
                else if (c > 2047)
                {
                    // Above 0x7FF, the three bytes carry bits 12-15, 6-11 and 0-5 under the
                    // prefixes 1110 and 10, so 0x20AC gives E2 82 AC.
                    buf[bufpos++] = (sbyte) ((int) (0xE0 | ((int) ((uint) c >> 12 & 0xF))));
                    // 0011 1111
                    buf[bufpos++] = (sbyte) (0x80 | ((int) ((uint) c >> 6 & 0x3F)));
                    buf[bufpos++] = (sbyte) (0x80 | ((int) (c & 0x3F)));
                }
                else
                {
                    // From 0x80 to 0x7FF, the two bytes carry bits 6-10 and 0-5, so 0xE9 gives C3
                    // A9.
                    buf[bufpos++] = (sbyte) (0xC0 | ((int) ((uint) c >> 6 & 0x1F)));
                    // 0011 1111
                    buf[bufpos++] = (sbyte) (0x80 | ((int) (c & 0x3F)));
                }
            }
            // The returned byte count is measured from the offset as adjusted above.
            return (bufpos - offset);
        }
        
        // javaCharsToAL32UTF8 
        internal static int javaCharsToAL32UTF8(char[] javachs, int javachsoffset, int javaLen, sbyte[] buf, int offset)
        {
            // Standard UTF-8 encoder. Unlike javaCharsToUTF, it turns a high surrogate followed by
            // a low one into a single four-byte sequence, and a high surrogate without one into EF
            // BF BD, the UTF-8 form of U+FFFD. A low surrogate on its own fails the surrogate test
            // and goes through the three-byte BMP path.
            int c;
            int pos;
            int bufpos;
            int maxpos;
            
            pos = javachsoffset;
            maxpos = javachsoffset + javaLen;
            if (pos < 0)
                pos = 0;
            if (maxpos > javachs.Length)
                maxpos = javachs.Length;
            if (offset < 0)
                offset = 0;
            bufpos = offset;
            
            for (int k = pos; k < maxpos; k++)
            {
                c = javachs[k];
                if ((c >= 0) && (c <= 127))
                {
                    buf[bufpos++] = (sbyte) c;
                }
                else
                {
                    int c2 = 0;
                    
                    // for an above BMP character
                    
                    if ((c & 64512) == 55296)
                    {
                        // high surrogate followed by a low surrogate
                        if ((k + 1 < maxpos) && ((((c2 = (char) javachs[k + 1])) & 64512) == 56320))
                        {
                            // high surrogate
                            int v = ((c >> 6) & 0x0f) + 1;
                            
                            // v is the plane number: bits 6-9 of the high surrogate plus one. The
                            // bytes are F0 with v >> 2; then 80 with v's low two bits and bits 2-5
                            // of c; then 80 with c's low two bits and bits 6-9 of c2; then 80 with
                            // c2's low six bits. Example: D83D DE00 has v = 1 and yields F0 9F 98
                            // 80.
                            buf[bufpos++] = (sbyte) (((int) ((uint) v >> 2)) | 0xF0);
                            
                            buf[bufpos++] = (sbyte) ((((v & 3) << 4) | ((int) ((uint) c >> 2 & 0x0f)) | 0x80));
                            
                            buf[bufpos++] = (sbyte) (((c & 3) << 4) | ((int) ((uint) c2 >> 6 & 0x0f)) | 0x80);
                            
                            buf[bufpos++] = (sbyte) ((c2 & 0x3f) | 0x80);
                            
                            // Skips the low surrogate already consumed.
                            k++;
                            continue;
                        }
                        else
                        {
                            // For a lone high surrogate, at the end or before a non-low char, the
                            // replacement's three bytes are written and the next char is left for
                            // the following iteration.
                            buf[bufpos++] = unchecked((sbyte) 0xEF);
                            buf[bufpos++] = unchecked((sbyte) 0xBF);
                            buf[bufpos++] = unchecked((sbyte) 0xBD);
                            continue;
                        }
                    }
                    // for a BMP character
                    if (c > 2047)
                    {
                        buf[bufpos++] = (sbyte) ((int) (0xE0 | ((int) ((uint) c >> 12 & 0x0F))));
                        // 0000 1111
                        buf[bufpos++] = (sbyte) ((int) (0x80 | ((int) ((uint) c >> 6 & 0x3F))));
                        // 0011 1111
                        buf[bufpos++] = (sbyte) ((int) (0x80 | ((int) (c & 0x3F))));
                    }
                    else
                    {
                        buf[bufpos++] = (sbyte) (0xC0 | ((int) ((uint) c >> 6 & 0x1F)));
                        // 0001 1111
                        buf[bufpos++] = (sbyte) ((int) (0x80 | ((int) (c & 0x3F))));
                    }
                }
            }
            return (bufpos - offset);
        }
        
        public static int stringUTFLength(System.String str)
        {
            // Byte count for javaCharsToUTF: 1 for 0..127, 2 up to 0x7FF and 3 above, one char at
            // a time, so a surrogate pair counts 6. Example: "a€" gives 1 + 3 = 4.
            int len;
            len = 0;
            char[] buf = str.ToCharArray();
            int ilen = buf.Length;
            for (int i = 0; i < ilen; i++)
            {
                int c = buf[i];
                if ((c >= 0) && (c <= 127))
                {
                    len++;
                }
                else if (c > 2047)
                {
                    len += 3;
                }
                else
                {
                    len += 2;
                }
            }
            return len;
        }
        
        // 32UTF8 form
        public static int string32UTF8Length(System.String str)
        {
            // Byte count in the AL32UTF8 sense: a high surrogate with any char after it counts 4
            // and skips that char, while other chars count 1, 2 or 3 as in stringUTFLength.
            // Example: "a" followed by the pair D83D DE00 gives 1 + 4 = 5. A high surrogate as the
            // last char adds nothing.
            int len;
            
            len = 0;
            char[] buf = str.ToCharArray();
            
            int blen = buf.Length;
            for (int i = 0; i < blen; i++)
            {
                int c = buf[i];
                if ((c >= 0) && (c <= 127))
                {
                    len++;
                }
                else if (c > 2047)
                {
                    // surrogate -- update i to skip
                    if ((c & 64512) == 55296)
                    {
                        if (i + 1 >= blen)
                        {
                            continue;
                        }
                        len = len + 4;
                        i++;
                    }
                    else
                    {
                        len += 3;
                    }
                }
                else
                {
                    len += 2;
                }
            }
            return len;
        }
        
        internal static bool isHiSurrogate(char a)
        {
            // True for D800..DBFF: masking with FC00 keeps the top six bits, which must match
            // those of D800.
            return ((a & 64512) == 55296)?true:false;
        }
    
        internal static bool isLoSurrogate(char paramChar)
        {
            // Same test for the low surrogate range DC00..DFFF.
            return ((paramChar & 0xFC00) == 56320)?true:false;
        }
    
        internal static bool check80toBF(sbyte b)
        {
            // Trail-byte test: the top two bits must be 10, i.e. 0x80..0xBF; the mask drops the
            // sign-extended upper bits of the sbyte.
            return ((b & 0xC0) != 128)?false:true;
        }
    
        internal static bool check80to8F(sbyte b)
        {
            // True only for 0x80..0x8F, where the top four bits are 1000.
            return ((b & 0xF0) != 128)?false:true;
        }
    
        internal static bool check80to9F(sbyte b)
        {
            // True only for 0x80..0x9F, where the top three bits are 100.
            return ((b & 0xE0) != 128)?false:true;
        }
    
        internal static bool checkA0toBF(sbyte b)
        {
            // True only for 0xA0..0xBF, where the top three bits are 101.
            return ((b & 0xE0) != 160)?false:true;
        }
    
        internal static bool check90toBF(sbyte b)
        {
            // True only for 0x90..0xBF: a trail byte whose bits 4-5 are not both zero.
            return (((b & 0xC0) != 128) || ((b & 0x30) == 0))?false:true;
        }
    
        internal static char conv2ByteUTFtoUTF16(sbyte b1, sbyte b2)
        {
            // Accepts lead bytes C2..DF (sbyte -62..-33) with a 10xxxxxx trail, which also rules
            // out the overlong leads C0 and C1. The value is the lead's low five bits above the
            // trail's low six, so C3 A9 gives 0xE9; any other pair yields the replacement char.
            if ((b1 < -62) || (b1 > -33) || ((b2 & 0xC0) != 128))
            {
                return '�';
            }
            return (char) ((b1 & 0x1f) << 6 | b2 & 0x3f);
        }
    
        internal static char conv3ByteUTFtoUTF16(sbyte b1, sbyte b2, sbyte b3)
        {
            // Accepts E0 followed by A0..BF, or E1..EF followed by any trail byte, in both cases
            // with a trail third byte; the E0 rule excludes overlong forms. ED A0..BF passes, so
            // encoded surrogates decode, which the paired sequences in UTFToJavaChar depend on.
            // Example: E2 82 AC gives 0x20AC.
            if (((b1 != -32) || ((b2 & 0xE0) != 160) || ((b3 & 0xC0) != 128)) &&
                ((b1 < -31) || (b1 > -17) || ((b2 & 0xC0) != 128) || ((b3 & 0xC0) != 128)))
            {
                return '�';
            }
            return (char) (((b1 & 0xF) << 12) | ((b2 & 0x3f) << 6) | (b3 & 0x3f));
        }
    
        internal static char conv3ByteAL32UTF8toUTF16(sbyte b1, sbyte b2, sbyte b3)
        {
            // Stricter three-byte check for AL32UTF8: E0 A0..BF, E1..EC, ED 80..9F and EE..EF,
            // each with trail bytes, so ED A0..BF (the encoded surrogates) gives the replacement
            // char.
            if (((b1 != -32) || ((b2 & 0xE0) != 160) || ((b3 & 0xC0) != 128)) &&
                ((b1 < -31) || (b1 > -20) || ((b2 & 0xC0) != 128) || ((b3 & 0xC0) != 128)) &&
                ((b1 != -19) || ((b2 & 0xE0) != 128) || ((b3 & 0xC0) != 128)) &&
                ((b1 < -18) || (b1 > -17) || ((b2 & 0xC0) != 128) || ((b3 & 0xC0) != 128)))
            {
                return '�';
            }
            return (char) (((b1 & 0xF) << 12) | ((b2 & 0x3f) << 6) | (b3 & 0x3f));
        }
    
        internal static int conv4ByteAL32UTF8toUTF16(sbyte b1, sbyte b2, sbyte b3, sbyte b4, char[] jDataChars, int jdpos)
        {
            // Accepts F0 with 90..BF, F1..F3 with any trail byte, or F4 with 80..8F, each followed
            // by two more trail bytes. On failure one replacement char is written at jdpos and 1
            // is returned; on success the pair fills jdpos and jdpos + 1, so the array needs two
            // free slots there.
            if (((b1 != -16) || ((b2 & 0xC0) != 128) || ((b2 & 0x30) == 0) || ((b3 & 0xC0) != 128) || ((b4 & 0xC0) != 128)) &&
                ((b1 < -15) || (b1 > -13) || ((b2 & 0xC0) != 128) || ((b3 & 0xC0) != 128) || ((b4 & 0xC0) != 128)) &&
                ((b1 != -12) || ((b2 & 0xF0) != 128) || ((b3 & 0xC0) != 128) || ((b4 & 0xC0) != 128)))
            {
                jDataChars[jdpos] = '�';
                return 1;
            }
            
            // The high half takes plane bits from the lead and second bytes minus one, then the
            // second byte's low four bits and two bits of the third; for F0 9F 98 80 this gives
            // 0xD83D.
            jDataChars[jdpos] = (char)(0xD800 | ((((b1 & 0x7) << 2 | ((b2 >> 4) & 0x3) - 1) & 15) << 6) | ((b2 & 0xF) << 2) | ((b3 >> 4) & 3));
            
            // The low half is the third byte's low four bits above the fourth byte's low six, so
            // 98 80 gives 0xDE00.
            jDataChars[jdpos + 1] = (char)(0xDC00 | ((b3 & 0xF) << 6) | (int) ((uint) (b4 & 0x3F))); 
            return 2;
        }

        internal static void failUTFConversion()
        {
            // Raises SQL error 17037 through NLSError, the same code AL32UTF8ToJavaChar uses.
            NLSError.throwSQLException(17037, "failUTFConversion");
        }

        /// <summary>
        /// Strategy handed to the decoders, which call it whenever input is dropped or replaced, so
        /// how a decode call reacts to bad input depends only on which instance it is given.
        /// </summary>
        internal abstract class CharacterConverterBehavior
        {
            /// <summary>
            /// A one-element char array holding the default char value.
            /// </summary>
            public static readonly char[] NULL_CHARS = new char[1];
            /// <summary>
            /// The same U+FFFD value the decoders write inline when a sequence is invalid.
            /// </summary>
            public const char UTF16_REPLACEMENT_CHAR = '�';
            
            /// <summary>
            /// Shared strict instance, used by the public UTFToJavaChar and AL32UTF8ToJavaChar
            /// wrappers.
            /// </summary>
            public static readonly CharacterSet.CharacterConverterBehavior REPORT_ERROR = new StrictConverterBehavior("Report Error");
                
            /// <summary>
            /// Shared lenient instance, used by UTFToJavaCharWithReplacement.
            /// </summary>
            public static readonly CharacterSet.CharacterConverterBehavior REPLACEMENT = new LenientConverterBehavior("Replacement");
            
            private readonly string m_name;
            
            /// <summary>
            /// The char overload receives each char decoded from a two- or three-byte sequence,
            /// replacement chars included; the no-argument overload marks input that was dropped or
            /// replaced.
            /// </summary>
            public abstract void onFailConversion(char p);
            public abstract void onFailConversion();
            
            public CharacterConverterBehavior(string name)
            {
                // Keeps the label given at construction, such as Report Error or Replacement.
                this.m_name = name;
            }
        }
    }
}
