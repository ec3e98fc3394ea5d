/*
 * Converts between .NET strings or char arrays and the byte forms used for database CHAR and NCHAR
 * data, and passes NUMBER, DATE and RAW conversions on to helper classes. An instance holds three
 * codes from its constructor: the server character set, the access set and the server N-char set.
 * Instance methods switch on the access code or the N-char code. They then call static encoders
 * and decoders for the two-byte, single-byte, 3-byte UTF-8 and AL32UTF8 forms, or use CharacterSet
 * objects in DBCS mode. Streaming decoders report unconsumed trailing bytes through a one-element
 * int array. Size errors and unknown codes go through DBError.check_error.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.math;
using java.sql;
using oracle.jdbc.driver;
using oracle.jdbc.util;
using oracle.sql;
namespace oracle.jdbc.dbaccess {
    /// <summary>
    /// Converts text, numbers, dates and raw bytes between .NET values and the database wire
    /// encodings. Character set codes come from the constants below; DBCS_CHARSET means "use
    /// whatever the server's database character set is".
    /// </summary>
    public class DBConversion {
        /// <summary>
        /// Written in place of any code unit that cannot be decoded or that breaks surrogate
        /// pairing.
        /// </summary>
        public const char UTF16_REPLACEMENT_CHAR = '�';
        /// <summary>
        /// Passed as the second argument of the OracleLog.print calls in this class, next to one of
        /// the level constants below.
        /// </summary>
        private const int LOG_OUTPUT_FILE = 4;
        /// <summary>
        /// Level used for the trace line written just before an error is reported, as in
        /// catchBytesLen, catchCharsLen, unexpectedCharset and the buffer-full branch of
        /// javaCharsToUtf8Bytes.
        /// </summary>
        private const int LOG_ERROR_OR_EXCP_MSG = 2;
        /// <summary>
        /// Level used only when the DBCS branch of asciiBytesToCHARBytes catches a SQLException
        /// from the character set conversion.
        /// </summary>
        private const int LOG_WARNING_MSG = 8;
        /// <summary>
        /// Level for the routine entry and return traces written by most methods here.
        /// </summary>
        private const int LOG_INFO_MSG = 16;
        /// <summary>
        /// Second level, used for the extra trace line that dumps the fields a method is about to
        /// test, such as m_charSet in StringToCharBytes.
        /// </summary>
        private const int LOG_INFO_MSG_2 = 32;
        /// <summary>
        /// Server N-char code from the constructor. NCHAR methods outside DBCS mode switch on this
        /// value to choose an encoder or decoder, and getMaxNCharbyteSize sizes buffers from it.
        /// </summary>
        [JavaFlags(4)]
        protected internal  short m_dbNCharSet;
        /// <summary>
        /// Server database character set code, stored as given. getAccessCharSet returns it in
        /// place of DBCS_CHARSET, and CharacterSet.make turns it into m_databaseCs.
        /// </summary>
        [JavaFlags(4)]
        protected internal  short m_dbCharSet;
        /// <summary>
        /// Access code exactly as passed in, which may be DBCS_CHARSET (-1). Most CHAR methods
        /// switch on this raw value rather than on getAccessCharSet's resolved value, so every such
        /// switch needs its own DBCS case.
        /// </summary>
        [JavaFlags(4)]
        protected internal  short m_charSet;
        /// <summary>
        /// CharacterSet built from m_dbCharSet. It does the DBCS conversions with replacement and
        /// is the target set for asciiBytesToCHARBytes in DBCS mode.
        /// </summary>
        private  CharacterSet m_databaseCs;
        /// <summary>
        /// CharacterSet built from m_dbNCharSet. It is used for N-char conversions when the access
        /// code is DBCS_CHARSET.
        /// </summary>
        private  CharacterSet m_databaseNCs;
        /// <summary>
        /// Either the same object as m_databaseCs or a separate one made from the access code. It
        /// is only handed out by getAccessCharSetObj.
        /// </summary>
        private  CharacterSet m_accessCs;
        /// <summary>
        /// Stays null until the first DBCS call to asciiBytesToCHARBytes creates it. It is then
        /// kept for later calls on the same instance.
        /// </summary>
        private  CharacterSet m_asciiCs;
        /// <summary>
        /// The two negative codes select a behaviour rather than a server set: -1 defers to the
        /// database character set objects, and -5 selects plain two-byte big-endian chars.
        /// </summary>
        public const short DBCS_CHARSET = -1;
        public const short UCS2_CHARSET = -5;
        public const short ASCII_CHARSET = 1;
        public const short ISO_LATIN_1_CHARSET = 31;
        /// <summary>
        /// AL24UTFFSS and UTF8 share one 3-byte-per-char encoder. It writes each surrogate half as
        /// its own three-byte sequence instead of joining the pair.
        /// </summary>
        public const short AL24UTFFSS_CHARSET = 870;
        public const short UTF8_CHARSET = 871;
        /// <summary>
        /// AL32UTF8 has its own encoder and decoders, which join a surrogate pair into one 4-byte
        /// sequence and reject encoded surrogate halves.
        /// </summary>
        public const short AL32UTF8_CHARSET = 873;
        /// <summary>
        /// AL16UTF16 appears in the N-char switches and shares the UCS2 byte layout. The
        /// constructor's access-code check does not list it.
        /// </summary>
        public const short AL16UTF16_CHARSET = 2000;
        /// <summary>
        /// Checks the access code first, then stores the three codes and builds the CharacterSet
        /// objects. An access code outside the switch, for example AL16UTF16_CHARSET or an unknown
        /// value, is handed to unexpectedCharset, which reports error 35 through
        /// DBError.check_error. The server codes themselves are not checked here and go straight to
        /// CharacterSet.make.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public DBConversion(short serverCharSet, short accessCharSet, short serverNCharSet) {
            StringBuffer message;
            // The message is built only when tracing is on, so the StringBuffer work in this and
            // every similar guard costs nothing otherwise.
            if (OracleLog.TRACE) {
                message = new StringBuffer("DBConversion.DBConversion( svrCharSet=");
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, message.append(serverCharSet).append(", accessCharSet=").append(accessCharSet).append(", svrNCharSet=").append(serverNCharSet).append(")").ToString());
            }
            // The cases act only as a list of accepted codes: each listed code just breaks out,
            // and only the default branch does anything.
            switch (accessCharSet) {
            case UCS2_CHARSET:
            case DBCS_CHARSET:
            case ASCII_CHARSET:
            case ISO_LATIN_1_CHARSET: break;
            case AL24UTFFSS_CHARSET:
            case UTF8_CHARSET: break;
            case AL32UTF8_CHARSET: break;
            default:
                unexpectedCharset(accessCharSet);
                    break;
            }
            // The assignments come after the check, so the fields are set only once the access
            // code has been looked at.
            m_dbCharSet = serverCharSet;
            m_charSet = accessCharSet;
            m_databaseCs = CharacterSet.make(m_dbCharSet);
            m_dbNCharSet = serverNCharSet;
            m_databaseNCs = CharacterSet.make(m_dbNCharSet);
            // For DBCS_CHARSET the access set is the database set object itself, so both getters
            // return the same instance.
            if (accessCharSet == DBCS_CHARSET) m_accessCs = m_databaseCs; else m_accessCs = CharacterSet.make(m_charSet);
        }
        public virtual short getDbCharSet() {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.getDbCharSet(): returned ").append(m_dbCharSet).ToString());
            return m_dbCharSet;
        }
        public virtual short getNCharSet() {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.getNCharSet(): returned ").append(m_dbNCharSet).ToString());
            return m_dbNCharSet;
        }
        /// <summary>
        /// True only for AL16UTF16, the N-char code this class encodes as exactly two bytes per
        /// char. A UTF8 or AL32UTF8 N-char code gives false.
        /// </summary>
        public virtual bool IsNCharFixedWith() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, "DBConversion.IsNCharFixedWith()");
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG_2, new StringBuffer("DBConversion.IsNCharFixedWith(): m_dbNCharSet=").append(m_dbNCharSet).append(", AL16UTF16_CHARSET=").append(AL16UTF16_CHARSET).ToString());
            }
            return (m_dbNCharSet == AL16UTF16_CHARSET);
        }
        public virtual short getAccessCharSet() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, "DBConversion.getAccessCharSet()");
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG_2, new StringBuffer("DBConversion.getAccessCharSet(): m_charSet=").append(m_charSet).append(", m_dbCharSet=").append(m_dbCharSet).ToString());
            }
            // Resolves DBCS_CHARSET to the concrete server code, so callers never see -1 from this
            // getter.
            if (m_charSet == DBCS_CHARSET) return m_dbCharSet;
            // Any explicit access code comes back unchanged. For example, an instance built with
            // access code 871 returns 871 whatever the server set is.
            return m_charSet;
        }
        public virtual CharacterSet getDbCharSetObj() {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.getDbCharSetObj(): returned ").append(m_databaseCs).ToString());
            return m_databaseCs;
        }
        public virtual CharacterSet getAccessCharSetObj() {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.getAccessCharSetObj(): returned ").append(m_accessCs).ToString());
            return m_accessCs;
        }
        /// <summary>
        /// Returns m_databaseNCs, the object built from the server N-char code. No separate access
        /// N-char object exists, so DBCS and non-DBCS instances both get the server one.
        /// </summary>
        public virtual CharacterSet getAccessNCharSetObj() {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.getAccessNCharSetObj(): returned ").append(m_databaseNCs).ToString());
            return m_databaseNCs;
        }
        /// <summary>
        /// AL32UTF8_CHARSET is not in this list, so this returns false for it.
        /// </summary>
        public static bool isAccessCharSetSupported(short charSet) {
            bool supported;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.isAccessCharSetSupported(").append(charSet).append(")").ToString());
            // Starts false, so a code outside the case list, such as AL16UTF16_CHARSET or any
            // unknown value, is reported as unsupported.
            supported = false;
            switch (charSet) {
            case UCS2_CHARSET:
            case DBCS_CHARSET:
            case ASCII_CHARSET:
            case ISO_LATIN_1_CHARSET:
            case AL24UTFFSS_CHARSET:
            case UTF8_CHARSET:
            supported = true;
                break;
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.isAccessCharSetSupported(charset): returned ").append(supported).ToString());
            return supported;
        }
        /// <summary>
        /// Static dispatcher from a code to a new byte array holding str. DBCS_CHARSET is not one
        /// of its cases, because DBCS conversion needs an instance's CharacterSet. It falls to
        /// unexpectedCharset together with other unlisted codes, so instance callers deal with DBCS
        /// before they get here.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] stringToAccessCharBytes(string str, short charSet) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToAccessCharBytes(str=").append(str).append(", charset=").append(charSet).append(")").ToString());
                // A null input gives null rather than an empty array.
                if (str == null) return null;
                // Stays null if the default branch is taken, so the trace and the return see null
                // in that case.
                sbyte[] bytes = null;
            switch (charSet) {
            case UCS2_CHARSET: bytes = stringToUcs2Bytes(str); break;
            case ASCII_CHARSET: case ISO_LATIN_1_CHARSET: bytes = stringToAsciiBytes(str); break;
            case AL24UTFFSS_CHARSET: case UTF8_CHARSET: bytes = stringToUtf8Bytes(str); break;
            // AL16UTF16 uses the same big-endian two-byte layout as UCS2.
            case AL16UTF16_CHARSET: bytes = stringToUcs2Bytes(str); break;
            case AL32UTF8_CHARSET: bytes = stringToAL32UTF8Bytes(str);break;
            default: unexpectedCharset(charSet); break;
                }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToAccessCharBytes(str, charset): returned ").append(OracleLog.bytesToPrintableForm("DBAccess bytes=", bytes)).ToString());
            return bytes;
        }
        /// <summary>
        /// Encodes a whole string for a CHAR column through the access set and returns a new array
        /// sized to the result.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] StringToCharBytes(string str) {
            if (OracleLog.TRACE) {
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.StringToCharBytes(").append(str).append(")").ToString());
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG_2, new StringBuffer("DBConversion.StringToCharBytes(str): m_charSet=").append(m_charSet).ToString());
            }
                // The DBCS path goes through the database character set and replaces unmappable
                // characters instead of failing.
                if (m_charSet == DBCS_CHARSET) return m_databaseCs.convertWithReplacement(str);
                // Only reached for explicit access codes, so stringToAccessCharBytes never gets
                // DBCS_CHARSET from this call.
                return stringToAccessCharBytes(str, m_charSet);
        }
        /// <summary>
        /// Encodes a whole string for an NCHAR column. The CharacterSet object is used in DBCS
        /// mode, and the static encoders otherwise.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] StringToNCharBytes(string str) {
            if (OracleLog.TRACE) {
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.StringToNCharBytes(").append(str).append(")").ToString());
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.StringToNCharBytes(str): m_charSet=").append(m_charSet).ToString());
            }
                // In DBCS mode the N-char set object is used regardless of m_dbNCharSet. Otherwise
                // the server's N-char code selects the encoder.
                if (m_charSet == DBCS_CHARSET)  return m_databaseNCs.convertWithReplacement(str);
            // With a UCS2 or AL16UTF16 N-char code this gives two bytes per char. With a UTF8
            // N-char code each char takes one to three bytes.
            return stringToAccessCharBytes(str, m_dbNCharSet);
        }
        /// <summary>
        /// Decodes the first byteCount bytes of CHAR data according to the raw access code.
        /// AL16UTF16_CHARSET is not a case in this switch, so as an access code it would reach
        /// unexpectedCharset.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string CharBytesToString(sbyte[] bytes, int byteCount) {
            string result;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.CharBytesToString(").append(OracleLog.bytesToPrintableForm("bytes=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            result = null;
            switch (m_charSet) {
            case UCS2_CHARSET: result = ucs2BytesToString(bytes, byteCount); break;
            // DBCS decoding goes through the database set object, which replaces undecodable bytes
            // instead of failing.
            case DBCS_CHARSET: result = m_databaseCs.toStringWithReplacement(bytes, 0, byteCount); break;
            case ASCII_CHARSET:
            // One byte per char, so byteCount chars are produced.
            case ISO_LATIN_1_CHARSET: result = StringImpl.createString(bytes, 0, 0, byteCount); break;
            case AL24UTFFSS_CHARSET:
            // AL24UTFFSS and UTF8 use the decoder that accepts encoded surrogate halves. AL32UTF8
            // uses the stricter decoder, which builds supplementary chars only from 4-byte forms.
            case UTF8_CHARSET: result = utf8BytesToString(bytes, byteCount); break;
            case AL32UTF8_CHARSET : result = al32utf8BytesToString(bytes, byteCount); break;
            default: unexpectedCharset(m_charSet); break;
        }
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.CharBytesToString(bytes, nbytes): returned ").append(result).ToString());
            return result;
        }
        /// <summary>
        /// Same decoding rules as CharBytesToString, but the code comes from m_dbNCharSet, and an
        /// AL16UTF16 case is added for two-byte N-char data.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string NCharBytesToString(sbyte[] bytes, int byteCount) {
            string result;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NCharBytesToString(").append(OracleLog.bytesToPrintableForm("bytes[], nbytes=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            result = null;
            // DBCS access mode always decodes through the database N-char set. The switch only
            // runs for the explicit access sets.
            if (m_charSet == DBCS_CHARSET) result = m_databaseNCs.toStringWithReplacement(bytes, 0, byteCount); else switch (m_dbNCharSet) {
            case UCS2_CHARSET: result = ucs2BytesToString(bytes, byteCount); break;
            // Only reached when the N-char code itself equals DBCS_CHARSET outside DBCS access
            // mode. It then decodes through the CHAR database set, not the N-char one.
            case DBCS_CHARSET: result = m_databaseCs.toStringWithReplacement(bytes, 0, byteCount); break;
            case ASCII_CHARSET:
            case ISO_LATIN_1_CHARSET: result = StringImpl.createString(bytes, 0, 0, byteCount); break;
            case AL24UTFFSS_CHARSET:
            case UTF8_CHARSET: result = utf8BytesToString(bytes, byteCount); break;
            case AL16UTF16_CHARSET: result = ucs2BytesToString(bytes, byteCount); break;
            case AL32UTF8_CHARSET : result = al32utf8BytesToString(bytes, byteCount); break;
            default: unexpectedCharset(m_charSet); break;
        }
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NCharBytesToString(bytes[], nbytes): returned ").append(result).ToString());
            return result;
        }
        /// <summary>
        /// Encodes the first charCount chars into the caller's array using the raw access code, and
        /// returns the number of bytes written from offset 0.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int javaCharsToCHARBytes(char[] chars, int charCount, sbyte[] bytes) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToCHARBytes(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(", nchars=").append(charCount).append(", ").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(")").ToString());
            return this.javaCharsToCHARBytes(chars, charCount, bytes, m_charSet);
        }
        /// <summary>
        /// Same contract as javaCharsToCHARBytes, but the server N-char code chooses the encoder.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int javaCharsToNCHARBytes(char[] chars, int charCount, sbyte[] bytes) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToNCHARBytes(chars=").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(", nchars=").append(charCount).append(", ").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(")").ToString());
            // Unlike StringToNCharBytes, this has no DBCS-mode shortcut: the server N-char code
            // picks the encoder even when the access code is DBCS_CHARSET.
            return this.javaCharsToCHARBytes(chars, charCount, bytes, m_dbNCharSet);
        }
        /// <summary>
        /// Shared dispatcher for both public char-array encoders. Each branch checks or limits
        /// against the output array it is given, so a short array leads to error 39 or error 55,
        /// depending on the branch.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private int javaCharsToCHARBytes(char[] chars, int charCount, sbyte[] bytes, short charSet) {
            int byteCount = 0;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToCHARBytes(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars, charCount))).append(", nchars=").append(charCount).append(", ").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", cs=").append(charSet).ToString());
            switch (charSet) {
            case UCS2_CHARSET: byteCount = javaCharsToUcs2Bytes(chars, charCount, bytes); break;
            // Chosen only when the code passed in is DBCS_CHARSET. The characters are then
            // converted through m_databaseCs with replacement.
            case DBCS_CHARSET: byteCount = javaCharsToDbCsBytes(chars, charCount, bytes); break;
            case ASCII_CHARSET:
            case ISO_LATIN_1_CHARSET: byteCount = javaCharsToAsciiBytes(chars, charCount, bytes); break;
            case AL24UTFFSS_CHARSET:
            case UTF8_CHARSET: byteCount = javaCharsToUtf8Bytes(chars, charCount, bytes); break;
            // The AL32UTF8 encoder takes explicit offsets; 0 and 0 convert from the start of both
            // arrays.
            case AL32UTF8_CHARSET: byteCount=javaCharsToAL32UTF8Bytes(chars,0,charCount,bytes,0); break;
            // AL16UTF16 shares the UCS2 writer, so three chars produce six big-endian bytes.
            case AL16UTF16_CHARSET: byteCount = javaCharsToUcs2Bytes(chars, charCount, bytes); break;
            default: unexpectedCharset(m_charSet); break;
                }
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToCHARBytes(chars, nchars, bytes[], cs): returned ").append(byteCount).ToString());
            return byteCount;
        }
        /// <summary>
        /// Decodes byteCount bytes of CHAR data with the raw access code into chars and returns how
        /// many chars were written.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int CHARBytesToJavaChars(sbyte[] bytes, int byteCount, char[] chars) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.CHARBytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            return charBytesToJavaChars(bytes, byteCount, chars, m_charSet);
        }
        /// <summary>
        /// Decodes NCHAR bytes using the server N-char code.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int NCHARBytesToJavaChars(sbyte[] bytes, int byteCount, char[] chars) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NCHARBytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            // Like javaCharsToNCHARBytes, this skips the DBCS-mode shortcut that
            // NCharBytesToString uses. In DBCS mode the server N-char code still picks the
            // decoder.
            return charBytesToJavaChars(bytes, byteCount, chars, m_dbNCharSet);
        }
        /// <summary>
        /// Public dispatcher behind both single-count decoders. It returns only a char count, so
        /// for UTF8 codes a sequence cut off at the end is dropped without notice. The AL32UTF8
        /// path turns the same case into error 55.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int charBytesToJavaChars(sbyte[] bytes, int byteCount, char[] chars, int charSet) {
            int charCount;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.charBytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(", cs=").append(charSet).append(")").ToString());
            charCount = 0;
            switch (charSet) {
            case UCS2_CHARSET: charCount = ucs2BytesToJavaChars(bytes, byteCount, chars); break;
            case DBCS_CHARSET: charCount = dbCsBytesToJavaChars(bytes, byteCount, chars); break;
            case ASCII_CHARSET:
            case ISO_LATIN_1_CHARSET: charCount = asciiBytesToJavaChars(bytes, byteCount, chars); break;
            case AL24UTFFSS_CHARSET:
            case UTF8_CHARSET: charCount = utf8BytesToJavaChars(bytes, byteCount, chars); break;
            case AL32UTF8_CHARSET: charCount = al32utf8BytesToJavaChars(bytes, byteCount, chars); break;
            case AL16UTF16_CHARSET: charCount = ucs2BytesToJavaChars(bytes, byteCount, chars); break;
            default: unexpectedCharset(m_charSet); break;
        }
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.charBytesToJavaChars(bytes[], nbytes, chars, cs): returned ").append(charCount).ToString());
            return charCount;
        }
        /// <summary>
        /// Streaming form. byteCounts[0] holds the input length on entry and the number of
        /// unconsumed trailing bytes on return, so those bytes can be carried into the next call.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int CHARBytesToJavaChars(sbyte[] bytes, int[] byteCounts, char[] chars) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.CHARBytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", int[] nbytes,").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            return _CHARBytesToJavaChars(bytes, byteCounts, chars, m_charSet);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int NCHARBytesToJavaChars(sbyte[] bytes, int[] byteCounts, char[] chars) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NCHARBytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", int[] nbytes, ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            return _CHARBytesToJavaChars(bytes, byteCounts, chars, m_dbNCharSet);
        }
        /// <summary>
        /// Streaming dispatcher. For the fixed-width and DBCS cases it rewrites byteCounts[0]
        /// itself after decoding. For the UTF-8 cases the decoder updates it.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int _CHARBytesToJavaChars(sbyte[] bytes, int[] byteCounts, char[] chars, short charSet) {
            int charCount;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion._CHARBytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", int[] nbytes, ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(", cs=").append(charSet).append(")").ToString());
            charCount = 0;
            switch (charSet) {
            // Two bytes make one char, so an odd count leaves exactly one byte pending. For
            // example, 7 in gives 1 left over.
            case UCS2_CHARSET: charCount = ucs2BytesToJavaChars(bytes, byteCounts[0], chars); byteCounts[0] %= 2; break;
            // AL16UTF16 follows the same rule as UCS2: 9 input bytes give 4 chars and leave
            // byteCounts[0] at 1.
            case AL16UTF16_CHARSET: charCount = ucs2BytesToJavaChars(bytes, byteCounts[0], chars); byteCounts[0] %= 2; break;
            // DBCS and single-byte decoders consume everything, so nothing is reported as pending.
            case DBCS_CHARSET: charCount = dbCsBytesToJavaChars(bytes, byteCounts[0], chars); byteCounts[0] = 0; break;
            case ASCII_CHARSET:
            case ISO_LATIN_1_CHARSET: charCount = asciiBytesToJavaChars(bytes, byteCounts[0], chars); byteCounts[0] = 0; break;
            case AL24UTFFSS_CHARSET:
            // The UTF-8 decoders set byteCounts[0] themselves when a sequence is split or the char
            // buffer fills.
            case UTF8_CHARSET: charCount = utf8BytesToJavaChars(bytes, byteCounts, chars); break;
            // The AL32UTF8 streaming decoder reports a cut-off 4-byte sequence as pending instead
            // of raising error 55, unlike its single-count wrapper.
            case AL32UTF8_CHARSET : charCount = al32utf8BytesToJavaChars(bytes, byteCounts, chars); break;
            default: unexpectedCharset(m_charSet); break;
        }
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion._CHARBytesToJavaChars(bytes[], nbytes[], chars[], cs): returned ").append(charCount).ToString());
            return charCount;
        }
        /// <summary>
        /// Re-encodes ASCII bytes into the access set. For single-byte and UTF-8 sets the input
        /// array itself is returned, because ASCII is already valid there.
        /// </summary>
        public virtual sbyte[] asciiBytesToCHARBytes(sbyte[] bytes) {
            sbyte[] result;
            int source, target;
            if (OracleLog.TRACE) {
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.asciiBytesToCHARBytes(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(")").ToString());
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG_2, new StringBuffer("DBConversion.asciiBytesToCHARBytes(bytes[]): m_charSet=").append(m_charSet).ToString());
            }
            result = null;
            // Switches on the raw access code, so the DBCS case converts into the database set
            // rather than being treated as already valid.
            switch (m_charSet) {
            // Big-endian UCS2: a zero high byte, then the ASCII byte. Three input bytes give six
            // output bytes.
            case UCS2_CHARSET: result = new sbyte[bytes.Length * 2]; source = 0; target = 0; while (source < bytes.Length) { result[target++] = 0; result[target++] = bytes[source]; source++; } break;
            // The source set is ASCII and the target is the database set, so the bytes are
            // re-encoded rather than copied.
            case DBCS_CHARSET:
                // Built lazily on first DBCS use and then reused.
                if (m_asciiCs == null) m_asciiCs = CharacterSet.make(ASCII_CHARSET);
                // A conversion failure is only traced. The method then returns null instead of
                // throwing.
                try { result = m_databaseCs.convert(m_asciiCs, bytes, 0, bytes.Length); } catch (SQLException e) { if (OracleLog.TRACE) { OracleLog.print(this, LOG_OUTPUT_FILE, LOG_WARNING_MSG, new StringBuffer("DBConversion.asciiBytesToCHARBytes(bytes[]):\n DBCS_CHARSET case got exception: ").append(e).ToString()); OracleLog.print(this, LOG_OUTPUT_FILE, LOG_WARNING_MSG, new StringBuffer("DBConversion.asciiBytesToCHARBytes(bytes[]):\n DBCS_CHARSET case got exception: ").append(e.getMessage()).ToString()); } } break;
            default: result = bytes; break;
        }
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.asciiBytesToCHARBytes(bytes[]): returned ").append(OracleLog.bytesToPrintableForm("retbytes=", result)).ToString());
            return result;
        }
        /// <summary>
        /// Encodes the chars through the database CharacterSet. The chars are first turned into a
        /// string, because convertWithReplacement takes a string, and the resulting bytes are then
        /// copied into the caller's array from offset 0.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int javaCharsToDbCsBytes(char[] chars, int charCount, sbyte[] bytes) {
            int byteCount;
            string text;
            sbyte[] converted;
            int index;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToDbCsBytes(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(", nchars=").append(charCount).append(", ").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(")").ToString());
            // Stays 0 when the conversion yields null, so the caller sees nothing written.
            byteCount = 0;
            // Both lengths are checked up front so an undersized array raises error 39 instead of
            // an index fault.
            catchCharsLen(chars, charCount);
            // Only the first charCount chars are used. The rest of the array is ignored.
            string str = new string(chars, 0, charCount);
            text = str;
            converted = m_databaseCs.convertWithReplacement(text);
            if (converted != null) {
                byteCount = converted.Length;
                // The converted length can differ from charCount in a multibyte set, so the output
                // array is checked against the real byte count.
                catchBytesLen(bytes, byteCount);
                // The copy writes exactly byteCount bytes. Any bytes after them in the caller's
                // array are left as they were.
                for (index = 0; index < byteCount; index++) bytes[index] = converted[index];
            }
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToDbCsBytes(chars[], nchars, bytes[]): returned ").append(byteCount).ToString());
            return byteCount;
        }
        /// <summary>
        /// Counterpart of javaCharsToDbCsBytes. It decodes into a temporary string and copies it
        /// out, checking chars only once the decoded length is known.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int dbCsBytesToJavaChars(sbyte[] bytes, int byteCount, char[] chars) {
            int charCount;
            string text;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.dbCsBytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            charCount = 0;
            // The input length is checked first, so a byteCount larger than the array reports
            // error 39.
            catchBytesLen(bytes, byteCount);
            // Unmappable bytes become replacement characters rather than raising an error.
            text = m_databaseCs.toStringWithReplacement(bytes, 0, byteCount);
            // A null string from the decoder leaves charCount at 0 and writes nothing.
            if (text != null) {
                charCount = text.Length;
                catchCharsLen(chars, charCount);
                text.CopyTo(0, chars, 0, charCount);
            }
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.dbCsBytesToJavaChars(bytes[], nbytes, chars[]): returned ").append(charCount).ToString());
            return charCount;
        }
        // UCS-2
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] stringToUcs2Bytes(string str) {
            // Allocates and fills a new array of exactly two bytes per UTF-16 code unit.
            char[] chars;
            int charCount;
            sbyte[] bytes;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToUcs2Bytes(").append(str).append(")").ToString());
            // Called from stringToAccessCharBytes only after its null check, so str is not null on
            // that path.
            chars = str.ToCharArray();
            charCount = chars.Length;
            // Exactly two bytes per char. Surrogates are written as their two code units
            // unchanged.
            bytes = new sbyte[2 * charCount];
            // The returned count is not needed here, because the array was already sized to match.
            javaCharsToUcs2Bytes(chars, charCount, bytes);
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToUcs2Bytes(str): returned \n").append(OracleLog.bytesToPrintableForm("bytes=", bytes)).ToString());
            return bytes;
        }
        /// <summary>
        /// Decodes big-endian two-byte data into a new string.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static string ucs2BytesToString(sbyte[] bytes, int byteCount) {
            char[] chars;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ucs2BytesToString(").append(OracleLog.bytesToPrintableForm("bytes=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            // An odd trailing byte is dropped. For example, 5 bytes gives a 2-char array.
            chars = new char[byteCount / 2];
            ucs2BytesToJavaChars(bytes, byteCount, chars);
            // Each two-byte unit produces exactly one char, even for a broken surrogate pair, so
            // the array is filled completely and no zero chars are left at its end.
            string result = new string(chars);
            return result;
        }
        /// <summary>
        /// Writes each char as two big-endian bytes from offset 0 and returns the byte count, which
        /// is always charCount * 2.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int javaCharsToUcs2Bytes(char[] chars, int charCount, sbyte[] bytes) {
            int charIndex, byteIndex;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToUcs2Bytes(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(", nchars=").append(charCount).append(", ").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(")").ToString());
            // Both lengths are checked before the loop. The output needs charCount * 2 bytes, for
            // example 6 bytes for three chars.
            catchCharsLen(chars, charCount);
            catchBytesLen(bytes, charCount * 2);
            charIndex = 0; byteIndex = 0;
            for (; charIndex < charCount; charIndex++) {
                // Big-endian: 'A' (0x0041) becomes 0x00, 0x41.
                bytes[byteIndex++] = (sbyte)((chars[charIndex] >> 8) & 0xff);
                bytes[byteIndex++] = (sbyte)(chars[charIndex] & 0xff);
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToUcs2Bytes(chars[], nchars, bytes[]): returned ").append(byteIndex).ToString());
            return byteIndex;
        }
        /// <summary>
        /// Reads one big-endian unit at byteIndex and byteIndex + 1, with no surrogate handling and
        /// no bounds check. The caller has to keep byteIndex + 1 inside the array.
        /// </summary>
        public static char ucs2BytesToChar(sbyte[] bytes, int byteIndex) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ucs2BytesToChar(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", byteIndex=").append(byteIndex).append(")").ToString());
            // The sign-extended high byte is cut back to 16 bits by the char cast. The low byte is
            // masked so it does not spill into the upper bits.
            return (char)((bytes[byteIndex] << 8) | (bytes[byteIndex + 1] & 0xff));
        }
        /// <summary>
        /// Decodes big-endian two-byte units into chars from offset 0 and repairs unpaired high
        /// surrogates. No capacity check is made on chars. It needs byteCount / 2 slots, because
        /// every two-byte unit produces one char.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int ucs2BytesToJavaChars(sbyte[] bytes, int byteCount, char[] chars) {
            int byteBegin, charBegin, count, charPos, bytePos, byteEnd, highByte, ch, low, result;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ucs2BytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            byteBegin = 0;
            charBegin = 0;
            count = byteCount;
            charPos = charBegin;
            bytePos = byteBegin;
            // The loop runs only while a full unit remains, so an odd trailing byte is ignored.
            // For example, byteCount 5 decodes the units at offsets 0 and 2 and stops.
            for (byteEnd = byteBegin + count; bytePos + 1 < byteEnd; bytePos += 2) {
                highByte = (bytes[bytePos] << 8);
                // & binds tighter than |, so only the low byte is masked. The cast to char then
                // drops the sign-extended upper bits of highByte.
                ch = (char)(highByte | (bytes[bytePos + 1]) & 0xff);
              // A high surrogate consumes the following pair as well. If that pair is not a low
              // surrogate, a replacement char is written, followed by the following unit as-is.
              if (isHiSurrogate((char)ch)) {
                    // Steps to the unit after the high surrogate. The loop's own += 2 then steps
                    // past that unit, so both units count as used.
                    bytePos += 2;
                    if ((bytePos + 1) < byteEnd) {
                        low = (char)((bytes[bytePos] << 8) + (bytes[bytePos + 1] & 0xff));
                        /* High surrogate requires a low surrogate to follow it */
                        if (isLoSurrogate((char)low))
                            chars[charPos++] = (char) ch;
                        else
                            chars[charPos++] = UTF16_REPLACEMENT_CHAR;
                        chars[charPos++] = (char) low;
                    } else {
                        // The high surrogate was the last unit, with no partner, so one
                        // replacement char stands in for it.
                        chars[charPos++] = UTF16_REPLACEMENT_CHAR;
                    }
                } else {/* Any invalid low surrogate gets copied on unchanged */
                    chars[charPos++] = (char) ch;
                }
            }
            // charBegin is set to 0 above, so this equals charPos, the number of chars written.
            result = charPos - charBegin;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ucs2BytesToJavaChars(bytes[], nbytes, chars[]): returned ").append(result).ToString());
                return result;
        }
        // ASCII
        public static sbyte[] stringToAsciiBytes(string str) {
            // Serves both ASCII_CHARSET and ISO_LATIN_1_CHARSET for stringToAccessCharBytes, with
            // exactly one output byte per UTF-16 code unit and no replacement.
            sbyte[] bytes;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToAsciiBytes(").append(str).append(")").ToString());
            // One byte per char. StringImpl.getBytes keeps only the low 8 bits of each char.
            bytes = new sbyte[str.Length];
            StringImpl.getBytes(str, 0, str.Length, bytes, 0);
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToAsciiBytes(str): returned ").append(OracleLog.bytesToPrintableForm("bytearr=", bytes)).ToString());
            return bytes;
        }
        /// <summary>
        /// Writes one byte per char from offset 0 and returns charCount. Both arrays are checked
        /// against charCount before the copy.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int javaCharsToAsciiBytes(char[] chars, int charCount, sbyte[] bytes) {
            int index;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToAsciiBytes(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(", nchars=").append(charCount).append(", ").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(")").ToString());
            catchCharsLen(chars, charCount);
            catchBytesLen(bytes, charCount);
            // The cast keeps the low byte only. For example, U+0141 is written as 0x41.
            for (index = 0; index < charCount; index++) bytes[index] = (sbyte)chars[index];
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToAsciiBytes(chars[], nchars, bytes): returned ").append(charCount).ToString());
            return charCount;
        }
        /// <summary>
        /// Widens each byte to a char through byteToChar, so bytes 0x80..0xFF become
        /// U+0080..U+00FF. Both arrays must hold byteCount entries, and byteCount is returned.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int asciiBytesToJavaChars(sbyte[] bytes, int byteCount, char[] chars) {
            int index;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.asciiBytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            catchBytesLen(bytes, byteCount);
            catchCharsLen(chars, byteCount);
            for (index = 0; index < byteCount; index++) chars[index] = byteToChar(bytes[index]);
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.asciiBytesToJavaChars(bytes[], nbytes, chars[]): returned ").append(byteCount).ToString());
            return byteCount;
        }
        private static char byteToChar(sbyte value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.byteToChar(").append(value).append(")").ToString());
            // The mask stops sign extension, so byte -1 becomes U+00FF and not U+FFFF.
            return (char)(0xFF & value);
        }
        /* UTF-8 section */
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static sbyte[] stringToUtf8Bytes(string str) {
            // Used for AL24UTFFSS and UTF8. Each surrogate half is written as its own three-byte
            // sequence, so a supplementary character takes six bytes.
            int length;
            char[] chars;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToUtf8Bytes(").append(str).append(")").ToString());
            length = str.Length;
            chars = new char[length];
            str.CopyTo(0, chars, 0, length);
            // Uses the sizing overload, which measures first and never runs out of room.
            return javaCharsToUtf8Bytes(chars);
        }
        /// <summary>
        /// Fills the caller's array from offset 0 and returns the bytes written. It never writes
        /// past bytes.Length. If a char does not fit, it stops and reports error 39 instead of
        /// returning a short count.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static int javaCharsToUtf8Bytes(char[] chars, int charCount, sbyte[] bytes) {
            int capacity, charIndex, byteIndex, ch;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToUtf8Bytes(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(", nchars=").append(charCount).append(", ").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(")").ToString());
            // The whole output array is the limit; charCount only bounds the input.
            capacity = bytes.Length;
            // Only the char side is checked up front, since the byte need is unknown until each
            // char is measured.
            catchCharsLen(chars, charCount);
            charIndex = 0;
            byteIndex = 0;
            for (; charIndex < charCount; charIndex++) {
                ch = chars[charIndex];
                // A zero under 0xFF80 means ch < 0x80 (one byte). A zero under 0xF800 means ch <
                // 0x800 (two bytes). Anything else takes three bytes.
                if ((ch & 0xFF80) == 0) {
                    // Encoding stops before a char that would not fit whole, so a multibyte
                    // sequence is never split. The leftover chars then trigger error 39 below.
                    if (byteIndex >= capacity) break;
                    bytes[byteIndex++] = (sbyte)ch;
                    continue;
                }
                if ((ch & 0xF800) == 0) {
                    // byteIndex + 1 >= capacity means fewer than two free slots are left. For
                    // example, with capacity 10 and byteIndex 9, a two-byte char does not fit.
                    if (byteIndex + 1 >= capacity) break;
                    // Example: U+00E9 becomes 0xC3 0xA9.
                    bytes[byteIndex++] = (sbyte) (0xc0 | ((ch >> 6) & 0x1f));
                    bytes[byteIndex++] = (sbyte) (0x80 | (ch & 0x3f));
                    continue;
                }
                // Three bytes need byteIndex + 2 < capacity. With capacity 10, byteIndex 7 is the
                // last start that fits, writing slots 7, 8 and 9.
                if (byteIndex + 2 >= capacity) break;
                // Example: U+20AC becomes 0xE2 0x82 0xAC.
                bytes[byteIndex++] = (sbyte) (0xe0 | ((ch >> 12) & 0x0f));
                bytes[byteIndex++] = (sbyte) (0x80 | ((ch >> 6) & 0x3f));
                bytes[byteIndex++] = (sbyte) (0x80 | (ch & 0x3f));
            }
            // Any chars left unconverted mean the output buffer was too small. That is reported as
            // error 39 rather than returned as a short count.
            if (charIndex < charCount) {
                if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_ERROR_OR_EXCP_MSG, new StringBuffer("DBConversion.javaCharsToUtf8Bytes(chars[], nchars, bytes[]): Output buffer of ").append(capacity).append(" bytes is too small for ").append(charCount).append(" characters").ToString());
                // charIndex < charCount can only happen after a break, so this branch means the
                // array filled before all chars were encoded.
                DBError.check_error(39, "javaCharsToUtf8Bytes");
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToUtf8Bytes(chars[], nchars, bytes[]): returned ").append(byteIndex).ToString());
            return byteIndex;
        }
        /// <summary>
        /// Encodes every char of the array, with no count argument and no error path, and returns a
        /// new array.
        /// </summary>
        private static sbyte[] javaCharsToUtf8Bytes(char[] chars) {
            int charCount, byteCount;
            sbyte[] bytes;
            int charIndex, byteIndex, ch;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToUtf8Bytes(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            charCount = chars.Length;
            // The first pass sizes the array exactly, using the same 1/2/3-byte rules as the loop
            // below.
            byteCount = stringUTF8Length(chars);
            bytes = new sbyte[byteCount];
            charIndex = 0;
            byteIndex = 0;
            for (; charIndex < charCount; charIndex++) {
                // Surrogate halves take the three-byte branch here too, so this produces the same
                // bytes as the three-argument encoder for the same chars.
                ch = (int)chars[charIndex];
                if ((ch & 0xFF80) == 0){
                    bytes[byteIndex++] = (sbyte)ch;
                } else if ((ch & 0xF800) == 0) {
                    bytes[byteIndex++] = (sbyte) (0xc0 | ((ch >> 6) & 0x1f));
                    bytes[byteIndex++] = (sbyte) (0x80 | (ch & 0x3f));
                } else {
                    bytes[byteIndex++] = (sbyte) (0xe0 | ((ch >> 12) & 0x0f));
                    bytes[byteIndex++] = (sbyte) (0x80 | ((ch >> 6) & 0x3f));
                    bytes[byteIndex++] = (sbyte) (0x80 | (ch & 0x3f));
                }
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToUtf8Bytes(chars[]): returned ").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).ToString());
            return bytes;
        }
        /// <summary>
        /// Decodes with the 3-byte UTF-8 rules. A sequence cut off at the end is dropped, because
        /// the int overload discards the pending count.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static string utf8BytesToString(sbyte[] bytes, int byteCount) {
            char[] chars;
            int charCount;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.utf8BytesToString(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            // Each UTF-8 byte yields at most one char, so byteCount chars is always enough.
            chars = new char[byteCount];
            charCount = utf8BytesToJavaChars(bytes, byteCount, chars);
            // Passing charCount keeps only the decoded prefix, since the array was sized for the
            // worst case.
            string result = new string(chars, 0, charCount);
            return result;
        }
        /// <summary>
        /// Wraps byteCount in a one-element array for the streaming decoder. The pending count
        /// written back into it is thrown away, so only the char count reaches the caller.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int utf8BytesToJavaChars(sbyte[] bytes, int byteCount, char[] chars) {
            int[] byteCounts;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.utf8BytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            byteCounts = new int[1];
            byteCounts[0] = byteCount;
            return utf8BytesToJavaChars(bytes, byteCounts, chars);
        }
    /// <summary>
    /// Streaming 3-byte UTF-8 decoder, shared by utf8BytesToJavaChars and _CHARBytesToJavaChars. It
    /// decodes until the input ends or chars is full and never writes past chars.Length. Each early
    /// stop stores a nonzero pending count in byteCounts[0] and ends the loop.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static int utf8BytesToJavaChars(sbyte[] bytes, int[] byteCounts, char[] chars) {
            int byteBegin, charBegin;
            int[] remaining;
            int byteCount, bytePos, byteEnd, charPos, charLimit, first, ch, low, result;
            bool stop;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.utf8BytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", int[] nbytesArr, ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            byteBegin = 0;
            charBegin = 0;
            // remaining aliases the caller's array, so writes to remaining[0] below are seen by
            // the caller.
            remaining = byteCounts;
            byteCount = remaining[0];
            // Cleared first so a run that finishes normally reports nothing pending.
            remaining[0] = 0;
            /* Converts as much as it can*/
            bytePos = byteBegin;
            // Maximum byte position + 1 in input
            byteEnd = byteBegin + byteCount;
            charPos = charBegin;
            // The whole char array is the limit, so decoding always starts at chars[0].
            charLimit = chars.Length;
            stop = false;
            while (!stop && bytePos < byteEnd) {
                // first holds the sign-extended byte, so 0x00..0x7F stay 0..127 and 0x80..0xFF
                // become negative.
                first = bytes[bytePos++];
                // The high nibble of the lead byte selects the sequence length. Masking with 0xF0
                // maps even a sign-extended byte onto 0..15.
                switch ((first & 0xF0) / 16) {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    // A full char array stops decoding and records a pending count in
                    // remaining[0].
                    if (charPos < charLimit) {
                        // Cases 0..7 mean first is 0..127, so the cast gives that same code point.
                        chars[charPos++] = (char)first;
                    } else {
                        remaining[0] = byteEnd - bytePos + 2;
                        stop = true;
                    }
                    break;
                // Nibbles C and D start a 2-byte sequence.
                case 12:
                case 13:
                    if (bytePos >= byteEnd) {
                        // The lead byte is the last input byte, so only it is left pending.
                        remaining[0] = 1;
                        stop = true;
                        break;
                    }
                    // Malformed pairs, such as overlong C0/C1 leads or a bad continuation byte,
                    // decode to the replacement char.
                    ch = conv2ByteUTFtoUTF16((sbyte)first, bytes[bytePos++]);
                    // Written even when conv2ByteUTFtoUTF16 returned the replacement char, so a
                    // malformed pair still uses up one slot and two bytes.
                    if (charPos < charLimit) {
                        chars[charPos++] = (char)ch;
                    } else {
                        remaining[0] = byteEnd - bytePos + 3;
                        stop = true;
                    }
                    break;
                // Nibble E starts a 3-byte sequence. This variant accepts encoded surrogates in
                // the ED A0..BF range.
                case 14:
                    // Fewer than two continuation bytes remain. They are reported pending together
                    // with the lead byte.
                    if (bytePos + 1 >= byteEnd) {
                        remaining[0] = byteEnd - bytePos + 1;
                        stop = true;
                        break;
                    }
                    // The continuation bytes are read in argument order, second before third,
                    // because C# evaluates arguments left to right.
                    ch = conv3ByteUTFtoUTF16((sbyte)first, bytes[bytePos++], bytes[bytePos++]);
                    // Only a decoded high surrogate needs the pairing logic. Anything else,
                    // including a lone low surrogate, goes to the single-char write below.
                    if (isHiSurrogate((char)ch)) /* Seen a High Surrogate, UTF-16 */
                    {
                        // A surrogate pair needs two free char slots. Both halves are written
                        // together, never one alone.
                        if (charPos > charLimit - 2) {
                            // Fewer than two char slots remain, so decoding stops before the high
                            // surrogate is written.
                            remaining[0] = byteEnd - bytePos + 4;
                            stop = true;
                            break;
                        }
                        if (bytePos >= byteEnd) {
                            // The high surrogate's sequence ended the input. Its three bytes are
                            // reported as pending so the pair can be decoded whole on the next
                            // call.
                            remaining[0] = 3;
                            stop = true;
                            break;
                        }
                        // Peeks at the next lead byte without moving bytePos.
                        first = bytes[bytePos];
                        // If the next byte does not start another 3-byte sequence, the high
                        // surrogate becomes a replacement char. That next byte is not consumed and
                        // is decoded by the following iteration.
                        if ((first & 0xF0) != 0xE0) {
                            chars[charPos++] = UTF16_REPLACEMENT_CHAR;
                            break;
                        }
                        // Now takes the next byte as the lead of the low half.
                        bytePos++;
                        // The low half's sequence is incomplete, so decoding stops with a pending
                        // count instead of writing half a pair.
                        if (bytePos + 1 >= byteEnd) {
                            remaining[0] = byteEnd - bytePos + 4;
                            stop = true;
                            break;
                        }
                        // Decoded with the same lenient 3-byte rules as the high half.
                        low = conv3ByteUTFtoUTF16((sbyte)first, bytes[bytePos++], bytes[bytePos++]);
                        // As in the UCS2 decoder, a high surrogate followed by a non-low unit
                        // becomes a replacement char. The unit that follows is kept as-is.
                        if (isLoSurrogate((char)low)) {
                            chars[charPos++] = (char)ch;
                        } else {
                            chars[charPos++] = UTF16_REPLACEMENT_CHAR;
                        }
                        chars[charPos++] = (char)low;
                        break;
                    }
                    // An ordinary BMP char or a lone low surrogate is written as a single char.
                    if (charPos < charLimit) {
                        chars[charPos++] = (char)ch;
                    } else {
                        remaining[0] = byteEnd - bytePos + 4;
                        stop = true;
                    }
                    break;
                // Continuation bytes used as a lead (nibbles 8..B) and 4-byte leads (nibble F)
                // each become one replacement char, consuming one byte.
                default:
                    if (charPos < charLimit) {
                        chars[charPos++] = UTF16_REPLACEMENT_CHAR;
                    } else {
                        remaining[0] = byteEnd - bytePos + 2;
                        stop = true;
                    }
                    break;
                }
            }
            // charBegin is 0, so the result is the number of chars written into chars.
            result = charPos - charBegin;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.utf8BytesToJavaChars(bytes[],  int[] nbytesArr, chars[]): returned ").append(result).ToString());
            return result;
        }
        /// <summary>
        /// The byte count that javaCharsToUtf8Bytes(char[]) will produce. For example, "aé€" gives
        /// 1 + 2 + 3 = 6.
        /// </summary>
        private static int stringUTF8Length(char[] chars) {
            // Uses the same thresholds as the allocating encoder: 0x7F for one byte and 0x7FF for
            // two.
            int length, count, index, ch;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringUTF8Length(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            length = 0;
            for (count = chars.Length, index = 0; index < count; index++) {
                ch = chars[index];

                if (ch >= 0x0000 && ch <= 0x007F)
                    length++; /* byte 0 to 127 */
                else if (ch >= 0x0080 && ch <= 0x07ff)
                    length += 2;
                else
                    length += 3;
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringUTF8Length: return:").append(length).ToString());
            return length;
        }
        /// <summary>
        /// Error helper for the 3-byte UTF-8 path. It reports error 37, where the AL32UTF8 path
        /// reports 55.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static void failUTF8Conv() {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, "DBConversion.failUTF8Conv(). Error occurred during the UTF-8 conversion process");
            DBError.check_error(37, "failUTF8Conv");
        }
        /// <summary>
        /// Real AL32UTF8 length: a valid surrogate pair counts 4 bytes, and an unpaired surrogate
        /// counts 0, matching the encoder that skips it.
        /// </summary>
        private static int stringAL32Length(char[] chars) {
            // Sizes AL32UTF8 output: one byte up to U+007F, two up to U+07FF, four per valid
            // surrogate pair and three otherwise.
            int length, count, index, ch, low;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringAL32Length(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            length = 0;
            for (count = chars.Length, index = 0; index < count; index++) {
                ch = chars[index];

                if (ch >= 0x0000 && ch <= 0x007F) {
                    length++; /* byte 0 to 127 */
                } else if (ch >= 0x0080 && ch <= 0x07ff) {
                    length += 2;
                } else if(ch >= 0xd800 && ch <= 0xdbff) {
                    /* Surrogate pairs */
                    index++;
                    if (index < count) {
                        low = chars[index];
                        if(low >=0xdc00 && low <= 0xdfff) {
                            length += 4;
                        }
                    }
                } else if(ch < 0xdc00 || ch > 0xdfff) {
                    length += 3;
                }
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringAL32Length: return:").append(length).ToString());
                return length;
        }
        /// <summary>
        /// Single-count AL32UTF8 decode. Any pending bytes left by the streaming call count as an
        /// error, reported as 55 by failAL32UTF8Conv. For example, input ending after a lone F0
        /// lead leaves 1 pending and fails. A chars array that fills before the input ends leaves a
        /// pending count too, and fails the same way.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static  int al32utf8BytesToJavaChars(sbyte[] bytes, int byteCount, char[] chars) {
            int[] remaining;
            int charCount;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.al32utf8BytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            remaining = new int[1];
            remaining[0] = byteCount;
            charCount = al32utf8BytesToJavaChars(bytes, remaining, chars);
            if (remaining[0]>0) {
                failAL32UTF8Conv();
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, "DBConversion.al32utf8BytesToJavaChars: returns");
            return charCount;
        }
        /// <summary>
        /// Streaming AL32UTF8 decoder. It has the same stop-and-report structure as the UTF-8 one,
        /// but it rejects encoded surrogate halves in the 3-byte form and decodes 4-byte leads into
        /// surrogate pairs.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static int al32utf8BytesToJavaChars(sbyte[] bytes, int[] byteCounts, char[] chars) {
            int[] remaining;
            int byteBegin, charBegin, byteCount, bytePos, byteEnd, charPos, charLimit, written, first, ch, result;
            bool stop;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.al32utf8BytesToJavaChars(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", int[] nbytesArr, ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            // remaining aliases the caller's array, so the cleared value and any pending count are
            // seen by the caller.
            remaining = byteCounts;
            byteBegin = 0;
            charBegin = 0;
            byteCount = remaining[0];
            remaining[0] = 0;
            /* Converts as much as it can*/
            bytePos = byteBegin;
            // Maximum byte position + 1 in input
            byteEnd = byteBegin + byteCount;
            charPos = charBegin;
            charLimit = chars.Length;
            stop = false;
            while (!stop && bytePos < byteEnd) {
                first = bytes[bytePos++];
                switch ((first & 0xF0) / 16) {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    if (charPos < charLimit) {
                        chars[charPos++] = (char)first;
                    } else {
                        remaining[0] = byteEnd - bytePos + 2;
                        stop = true;
                    }
                    break;
                case 12:
                case 13:
                    if (bytePos >= byteEnd) {
                        remaining[0] = 1;
                        stop = true;
                        break;
                    }
                    // The same two-byte rules as the UTF-8 decoder: C2..DF leads only, followed by
                    // one continuation byte.
                    ch = conv2ByteUTFtoUTF16((sbyte)first, bytes[bytePos++]);
                    if (charPos < charLimit) {
                        chars[charPos++] = (char)ch;
                    } else {
                        remaining[0] = byteEnd - bytePos + 3;
                        stop = true;
                    }
                    break;
                case 14:
                    if (bytePos + 1 >= byteEnd) {
                        remaining[0] = byteEnd - bytePos + 1;
                        stop = true;
                        break;
                    }
                    // The strict 3-byte check rejects ED A0..BF, so encoded surrogates become
                    // replacement chars here.
                    ch = conv3ByteAL32UTF8toUTF16((sbyte)first, bytes[bytePos++], bytes[bytePos++]);
                    if (charPos < charLimit) {
                        chars[charPos++] = (char)ch;
                    } else {
                        remaining[0] = byteEnd - bytePos + 4;
                        stop = true;
                    }
                    break;
                // Nibble F: a 4-byte sequence that yields a surrogate pair.
                case 15:
                    // 4 bytes UTF-8; 2 'char' UTF16
                    if (bytePos + 2 >= byteEnd) {
                        remaining[0] = byteEnd - bytePos + 1;
                        stop = true;
                        break;
                    }
                    // Two char slots are reserved even though an invalid sequence writes only one.
                    if (charPos > charLimit - 2) {
                        remaining[0] = byteEnd - bytePos + 2;
                        stop = true;
                        break;
                    }
                    // The three continuation bytes are read left to right. The converter writes
                    // into chars at charPos and returns how many slots it used.
                    written = conv4ByteAL32UTF8toUTF16((sbyte)first, bytes[bytePos++], bytes[bytePos++], bytes[bytePos++], chars, charPos);
                    // An invalid 4-byte sequence still consumes all four bytes but writes only one
                    // replacement char.
                    if (written == 1) {
                        charPos++;
                    } else {
                        charPos += 2;
                    }
                    break;
                // Continuation bytes 80..BF seen as a lead each give one replacement char and use
                // up one byte.
                default:
                    if (charPos < charLimit) {
                        chars[charPos++] = UTF16_REPLACEMENT_CHAR;
                    } else {
                        remaining[0] = byteEnd - bytePos + 2;
                        stop = true;
                    }
                    break;
                }
            }
            result = charPos - charBegin;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.al32utf8BytesToJavaChars(bytes[],  int[] nbytesArr, chars[]): returned ").append(result).ToString());
            return result;
        }
    /// <summary>
    /// Decodes AL32UTF8 bytes into a new string.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static string al32utf8BytesToString(sbyte[] bytes, int byteCount) {
            char[] chars;
            int charCount;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.al32utf8BytesToString(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            // Worst case - 1:1 with JAVA chars
            chars = new char[byteCount];
            // Goes through the single-count overload, so a cut-off final sequence raises error 55
            // instead of being dropped as in utf8BytesToString.
            charCount = al32utf8BytesToJavaChars(bytes, byteCount, chars);
            string result = new string(chars, 0, charCount);
            return result;
        }
        /// <summary>
        /// Encodes str into a scratch buffer of four bytes per char, then copies the written prefix
        /// into an exact-length result.
        /// </summary>
        private static sbyte[] stringToAL32UTF8Bytes(string str) {
            int length;
            char[] chars;
            sbyte[] buffer;
            int byteCount;
            sbyte[] result;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToAL32UTF8Bytes(").append(str).append(")").ToString());
            length = str.Length;
            chars = new char[length];
            str.CopyTo(0, chars, 0, length);
            /* 4 bytes length is the maximum length - handles supplementary */
            buffer = new sbyte[4*length];
            byteCount = 0;
            try {
                byteCount = javaCharsToAL32UTF8Bytes(chars, 0, length, buffer, 0);
            } catch (SQLException) { }
            result = new sbyte[byteCount];
            // Copies only the byteCount bytes the encoder reported.
            java.lang.System.arraycopy(buffer, 0, result, 0, byteCount);
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.stringToAL32UTF8Bytes(): return: ").append(OracleLog.bytesToPrintableForm("bytes[]=", result)).ToString());
            return result;
        }
        /// <summary>
        /// Encodes chars[charOffset .. charOffset + charCount) into bytes starting at byteBegin. It
        /// returns the end position in bytes, not a count. The two are equal when byteBegin is 0,
        /// which is how the callers here use it.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static int javaCharsToAL32UTF8Bytes(char[] chars, int charOffset, int charCount, sbyte[] bytes, int byteBegin) {
            int charBegin, charEnd, bytePos, index, ch, low, plane;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToAL32UTF8Bytes(chars, chars_offset=").append(charOffset).append(", ").append("chars_count=").append(charCount).append(", ").append("bytes, ").append("bytes_begin=").append(byteBegin).append(")").ToString());
            charBegin = charOffset;
            charEnd = (charOffset + charCount);
            // Out-of-range bounds are clamped to the arrays instead of failing. Only a start
            // position past the output array is an error.
            if (charBegin < 0) charBegin = 0;
            // A count running past the array is cut to its end. For example, offset 2 with count
            // 10 on a 5-char array encodes chars 2..4.
            if (charEnd > chars.Length) charEnd = chars.Length;
            if (byteBegin < 0) byteBegin = 0;
            if (byteBegin >= bytes.Length) failAL32UTF8Conv();
            bytePos = byteBegin;
            // Each branch checks the room left and reports error 55 through failAL32UTF8Conv when
            // too little is left.
            for (index = charBegin; index < charEnd; index++) {
                ch = chars[index];
                if ((ch >= 0x0000) && (ch <= 0x007F)) {
                    bytes[bytePos++] = (sbyte)ch;
                    if (bytePos >= bytes.Length) failAL32UTF8Conv();
                } else if (ch >= 55296 && ch <= 56319) {
                    // High surrogate
                    if ((index + 1) < charEnd) { // if not last one
                        // A high surrogate with no low partner after it matches none of the writes
                        // below, so nothing is written for it.
                        low = chars[index + 1];
                        if (low >= 56320 && low <= 57343) {
                            // Bits 6..9 of a high surrogate hold plane minus one. For example,
                            // D800 gives plane 1.
                            plane = ((ch >> 6) & 0xF) + 1;
                            if (bytePos+3 >= bytes.Length)
                                failAL32UTF8Conv();
                            // Example: the pair D800 DC00 (U+10000) encodes as F0 90 80 80.
                            bytes[bytePos++] = (sbyte)((plane >> 2) & 0x7 | 0xF0);
                            // The second byte takes the low two bits of plane and bits 2..5 of the
                            // high surrogate.
                            bytes[bytePos++] = (sbyte)((((plane & 3) << 4) & 0x30) |
                                             ((ch >> 2) & 0xF) | 0x80);
                            // The third byte joins the high surrogate's low two bits with bits
                            // 6..9 of the low surrogate.
                            bytes[bytePos++] = (sbyte)(((ch & 3) << 4) |
                                             ((low >> 6) & 0xF) | 0x80);
                            bytes[bytePos++] = (sbyte)((low & 0x3F) | 0x80);
                            // Skips the low surrogate just consumed as part of the pair.
                            index++;
                        }
                    }
                } else if (ch > 2047) {
                    // Three-byte form for chars from U+0800 up that were not handled as a high
                    // surrogate.
                    if (bytePos+2 >= bytes.Length)
                        failAL32UTF8Conv();
                    bytes[bytePos++] = (sbyte)(0xe0 | ((ch >> 12) & 0x0f));
                    bytes[bytePos++] = (sbyte)(0x80 | ((ch >> 6) & 0x3f));
                    bytes[bytePos++] = (sbyte)(0x80 | (ch & 0x3f));
                } else {
                    // Chars from U+0080 to U+07FF take two bytes.
                    if (bytePos+1 >= bytes.Length)
                        failAL32UTF8Conv();
                    bytes[bytePos++] = (sbyte)(0xc0 | ((ch >> 6) & 0x1f));
                    bytes[bytePos++] = (sbyte)(0x80 | (ch & 0x3f));
                }
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.javaCharsToAL32UTF8Bytes: return: ").append(bytePos).ToString());
            return bytePos;
        }
        /// <summary>
        /// Error helper for both AL32UTF8 directions. It reports error 55 through
        /// DBError.check_error.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static void failAL32UTF8Conv() {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, "DBConversion.failAL32UTF8Conv(). Error occurredduring the AL32UTF8 conversion process");
            DBError.check_error(55, "failAL32UTF8Conv");
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] BigDecimalToNumberBytes(BigDecimal value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.BigDecimalToNumberBytes(").append(value).append(")").ToString());
            // A null value gives null rather than a NUMBER encoding.
            if ((object)value == null) return null;
            // Non-null values go to NUMBER.toBytes, which returns the encoded NUMBER bytes.
            return NUMBER.toBytes(value);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static BigDecimal NumberBytesToBigDecimal(sbyte[] bytes, int byteCount) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NumberBytesToBigDecimal(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            // byteCount is used only in the trace. NUMBER decodes the whole array, so it must hold
            // exactly one value.
            return NUMBER.toBigDecimal(bytes);
        }
        /// <summary>
        /// byteCount is used only in the trace here as well. NUMBER.toByte receives the array
        /// alone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte NumberBytesToByte(sbyte[] bytes, int byteCount) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NumberBytesToByte(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            return NUMBER.toByte(bytes);
        }
        /// <summary>
        /// No null case is needed here, unlike BigDecimalToNumberBytes, because value is a value
        /// type.
        /// </summary>
        public static sbyte[] ByteToNumberBytes(sbyte value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ByteToNumberBytes(").append(value).append(")").ToString());
            return NUMBER.toBytes(value);
        }
        /// <summary>
        /// As with the byte reader, byteCount appears only in the trace.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static short NumberBytesToShort(sbyte[] bytes, int byteCount) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NumberBytesToShort(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            return NUMBER.toShort(bytes);
        }
        public static sbyte[] ShortToNumberBytes(short value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ShortToNumberBytes(").append(value).append(")").ToString());
            return NUMBER.toBytes(value);
        }
        /// <summary>
        /// The whole array goes to NUMBER.toInt, and byteCount is only traced.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int NumberBytesToInt(sbyte[] bytes, int byteCount) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NumberBytesToInt(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            return NUMBER.toInt(bytes);
        }
        public static sbyte[] IntToNumberBytes(int value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.IntToNumberBytes(").append(value).append(")").ToString());
            return NUMBER.toBytes(value);
        }
        /// <summary>
        /// The whole array goes to NUMBER.toLong, and byteCount is only traced.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static long NumberBytesToLong(sbyte[] bytes, int byteCount) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NumberBytesToLong(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            return NUMBER.toLong(bytes);
        }
        public static sbyte[] LongToNumberBytes(long value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.LongToNumberBytes(").append(value).append(")").ToString());
            return NUMBER.toBytes(value);
        }
        /// <summary>
        /// The float and double readers carry no SQLException declaration, unlike the integer
        /// readers above.
        /// </summary>
        public static float NumberBytesToFloat(sbyte[] bytes, int byteCount) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NumberBytesToFloat(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            return NUMBER.toFloat(bytes);
        }
        public static sbyte[] FloatToNumberBytes(float value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.FloatToNumberBytes(").append(value).append(")").ToString());
            return NUMBER.toBytes(value);
        }
        public static double NumberBytesToDouble(sbyte[] bytes, int byteCount) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NumberBytesToDouble(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            return NUMBER.toDouble(bytes);
        }
        /// <summary>
        /// This writer declares SQLException, while the float, int, long, short and byte writers do
        /// not.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] DoubleToNumberBytes(double value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.DoubleToNumberBytes(").append(value).append(")").ToString());
            return NUMBER.toBytes(value);
        }
        /// <summary>
        /// The bool is encoded as a NUMBER value through the NUMBER.toBytes overload for bool.
        /// </summary>
        public static sbyte[] BooleanToNumberBytes(bool value) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.BooleanToNumberBytes(").append(value).append(")").ToString());
            return NUMBER.toBytes(value);
        }
        /// <summary>
        /// Decodes through NUMBER.toBoolean, with byteCount used only in the trace.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static bool NumberBytesToBoolean(sbyte[] bytes, int byteCount) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.NumberBytesToBoolean(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append(")").ToString());
            return NUMBER.toBoolean(bytes);
        }
        public virtual Date DateBytesToDate(sbyte[] bytes, int dataSize) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.DateBytesToDate(").append(OracleLog.bytesToPrintableForm("array[]=", bytes)).append(", dataSize=").append(dataSize).append(")").ToString());
            // dataSize only appears in the trace. DATE reads its fixed layout straight from the
            // array.
            return DATE.toDate(bytes);
        }
        /// <summary>
        /// Encodes a Date through DATE.toBytes. The Time and Timestamp writers below use other
        /// overloads of the same call.
        /// </summary>
        public virtual sbyte[] DateToDateBytes(Date date) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.DateToDateBytes(").append(date).append(")").ToString());
            return DATE.toBytes(date);
        }
        /// <summary>
        /// Reads the DATE bytes as a Time. dataSize is again used only in the trace.
        /// </summary>
        public virtual Time DateBytesToTime(sbyte[] bytes, int dataSize) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.DateBytesToTime(").append(OracleLog.bytesToPrintableForm("array[]=", bytes)).append(", dataSize=").append(dataSize).append(")").ToString());
            return DATE.toTime(bytes);
        }
        public virtual sbyte[] TimeToDateBytes(Time time) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.TimeToDateBytes(").append(time).append(")").ToString());
            return DATE.toBytes(time);
        }
        /// <summary>
        /// Reads the same DATE layout as a Timestamp, with dataSize only traced.
        /// </summary>
        public virtual Timestamp DateBytesToTimestamp(sbyte[] bytes, int dataSize) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.DateBytesToTimestamp(").append(OracleLog.bytesToPrintableForm("array[]=", bytes)).append(", dataSize=").append(dataSize).append(")").ToString());
            return DATE.toTimestamp(bytes);
        }
        public virtual sbyte[] TimestampToDateBytes(Timestamp timestamp) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.TimestampToDateBytes(").append(timestamp).append(")").ToString());
            return DATE.toBytes(timestamp);
        }
        /// <summary>
        /// Codes not listed here, including AL16UTF16_CHARSET, fall through to false.
        /// </summary>
        public static bool isCharSetMultibyte(short charSet) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.isCharSetMultibyte(").append(charSet).append(")").ToString());
            switch (charSet) {
            // UCS2 counts as multibyte because each char takes two bytes. DBCS counts as multibyte
            // without looking at the real database set.
            case UCS2_CHARSET:
            case DBCS_CHARSET:
            case AL24UTFFSS_CHARSET:
            case UTF8_CHARSET:
            case AL32UTF8_CHARSET: return true;
            case ASCII_CHARSET:
            case ISO_LATIN_1_CHARSET: return false;
            }
            return false;
        }
        /// <summary>
        /// Scales a final length by the ratio that belongs to the conversion code. For example,
        /// code 3 with 400 gives 100, and code 4 gives 800. Unknown codes keep the length
        /// unchanged.
        /// </summary>
        public static int requestLength(int finalLength, int conversion) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.requestLength(final_length=").append(finalLength).append(", conversion=").append(conversion).append(")").ToString());
            // Codes 0 and 5 keep the length, and 1 and 2 halve it. Integer division truncates, so
            // code 1 with 401 gives 200.
            switch (conversion) {
                case 0: return finalLength;
                case 1: return finalLength / 2;
                case 5: return finalLength;
                case 4: return finalLength * 2;
                case 2: return finalLength / 2;
                case 3: return finalLength / 4;
                default: return finalLength;
            }
        }
        /// <summary>
        /// Passes the raw access code, not getAccessCharSet's resolved value, so DBCS mode reports
        /// the DBCS size.
        /// </summary>
        public virtual int getMaxCharbyteSize() {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, "DBConversion.getMaxCharbyteSize()");
                return _getMaxCharbyteSize(m_charSet);
        }
        /// <summary>
        /// Sized by the server N-char code, so AL16UTF16 gives 2 and a UTF8 N-char code gives 3.
        /// </summary>
        public virtual int getMaxNCharbyteSize() {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, "DBConversion.getMaxNCharbyteSize()");
            return _getMaxCharbyteSize(m_dbNCharSet);
        }
        /// <summary>
        /// Worst-case bytes per char for buffer sizing. DBCS assumes 4 because the database set is
        /// not known here. Unknown codes give 1.
        /// </summary>
        public virtual int _getMaxCharbyteSize(short charSet) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion._getMaxCharbyteSize(").append(charSet).append(")").ToString());
            switch (charSet) {
            case UCS2_CHARSET: return 2;
            case DBCS_CHARSET: return 4;
            case ASCII_CHARSET:
            case ISO_LATIN_1_CHARSET: return 1;
            case AL24UTFFSS_CHARSET:
            case UTF8_CHARSET: return 3;
            case AL32UTF8_CHARSET: return 4;
            case AL16UTF16_CHARSET: return 2;
            }
            return 1;
        }
        /// <summary>
        /// Looks only at the access code. An AL16UTF16 N-char set does not make this true.
        /// </summary>
        public virtual bool isUcs2CharSet() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, "DBConversion.isUcs2CharSet()");
                OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG_2, new StringBuffer("DBConversion.isUcs2CharSet(): m_charSet=").append(m_charSet).ToString());
            }
            return (m_charSet == UCS2_CHARSET);
        }
        /// <summary>
        /// Writes two hex chars per byte, high nibble first, so chars must hold 2 * byteCount. For
        /// example, 0x3A becomes '3', 'A'.
        /// </summary>
        public static int RAWBytesToHexChars(sbyte[] bytes, int byteCount, char[] chars) {
            int byteIndex, charIndex;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.RAWBytesToHexChars(").append(OracleLog.bytesToPrintableForm("bytes[]", bytes)).append(", nbytes=").append(byteCount).append(", ").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append(")").ToString());
            // Neither array is checked, so chars must already have room for every pair written.
            byteIndex = 0; charIndex = 0;
            for (; byteIndex < byteCount; byteIndex++) {
                // The mask drops the sign-extended bits, so a negative byte still gives a nibble
                // in 0..15.
                chars[charIndex++] = (char)RepConversion.nibbleToHex((sbyte)((bytes[byteIndex] >> 4) & 0x0F));
                chars[charIndex++] = (char)RepConversion.nibbleToHex((sbyte)((bytes[byteIndex]) & 0x0F));
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.RAWBytesToHexChars(bytes[], nbytes, chars[]): returned ").append(charIndex).ToString());
            // Returns 2 * byteCount, the number of hex chars written from offset 0.
            return charIndex;
        }
        /// <summary>
        /// Wraps a byte stream in an OracleConversionInputStream, built with this instance, the
        /// stream and the conversion code.
        /// </summary>
        public virtual InputStream ConvertStream(InputStream stream, int conversion) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ConvertStream(stream=").append(stream).append(", conversion=").append(conversion).append(")").ToString());
            OracleConversionInputStream result = new OracleConversionInputStream(this, stream, conversion);
            return result;
        }
        /// <summary>
        /// Same as the two-argument form, with maxBytes passed on to the stream's constructor.
        /// </summary>
        public virtual InputStream ConvertStream(InputStream stream, int conversion, int maxBytes) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ConvertStream(stream=").append(stream).append(", conversion=").append(conversion).append(", max_bytes=").append(maxBytes).append(")").ToString());
            OracleConversionInputStream result = new OracleConversionInputStream(this, stream, conversion, maxBytes);
            return result;
        }
        /// <summary>
        /// Character-source form: a Reader is wrapped instead of a byte stream, and maxChars is
        /// passed on.
        /// </summary>
        public virtual InputStream ConvertStream(Reader reader, int conversion, int maxChars) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ConvertStream(stream=").append(reader).append(", conversion=").append(conversion).append(", max_chars=").append(maxChars).append(")").ToString());
            OracleConversionInputStream result = new OracleConversionInputStream(this, reader, conversion, maxChars);
            return result;
        }
        /// <summary>
        /// Same as the three-argument reader overload, but it also records the form of use so the
        /// stream can pick CHAR or NCHAR encoding.
        /// </summary>
        public virtual InputStream ConvertStream(Reader reader, int conversion, int maxChars, short formOfUse) {
            // formOfUse is set after construction, so the stream is created exactly as in the
            // three-argument overload first.
            OracleConversionInputStream result;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ConvertStream(stream=").append(reader).append(", conversion=").append(conversion).append(", max_chars=").append(maxChars).append(", form_of_use=").append(formOfUse).append(")").ToString());
            result = new OracleConversionInputStream(this, reader, conversion, maxChars);
            result.setFormOfUse(formOfUse);
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ConvertStream(stream, conversion, max_chars, form_of_use): returned ").append(result).ToString());
            return result;
        }
        /// <summary>
        /// Reverse direction: the bytes from stream are exposed as an OracleConversionReader, built
        /// with this instance and the conversion code.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual Reader ConvertCharacterStream(InputStream stream, int conversion) {
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ConvertCharacterStream(stream=").append(stream).append(", conversion=").append(conversion).append(")").ToString());
            OracleConversionReader result = new OracleConversionReader(this, stream, conversion);
            return result;
        }
        /// <summary>
        /// Like the two-argument form, and it also records formOfUse on the reader before returning
        /// it.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual Reader ConvertCharacterStream(InputStream stream, int conversion, short formOfUse) {
            OracleConversionReader result;
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ConvertCharacterStream(stream=").append(stream).append(", conversion=").append(conversion).append(", form_of_use=").append(formOfUse).append(")").ToString());
            result = new OracleConversionReader(this, stream, conversion);
            result.setFormOfUse(formOfUse);
            if (OracleLog.TRACE) OracleLog.print(this, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.ConvertCharacterStream(stream, conversion, form_of_use): returned ").append(result).ToString());
            return result;
        }
        /// <summary>
        /// Called from the default branch of the charset switches. It traces the code that was not
        /// matched and reports error 35.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(12)]
        protected internal static void unexpectedCharset(short charSet) {
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_ERROR_OR_EXCP_MSG, new StringBuffer("DBConversion.unexpectedCharset(").append(charSet).append(")").ToString());
            DBError.check_error(35, "DBConversion");
        }
        /// <summary>
        /// A requested length longer than the array reports error 39, while equal lengths pass. For
        /// example, 10 bytes for an 8-byte array fails and 8 passes.
        /// </summary>
        [JavaFlags(12)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal static void catchBytesLen(sbyte[] bytes, int byteCount) {
            if (byteCount > bytes.Length) {
                if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_ERROR_OR_EXCP_MSG, new StringBuffer("DBConversion.catchBytesLen(").append(OracleLog.bytesToPrintableForm("bytes[]=", bytes)).append(", nbytes=").append(byteCount).append("): ").append("Invalid byte array length of ").append(bytes.Length).append("(expected ").append(byteCount).append(")").ToString());
                DBError.check_error(39, "catchBytesLen");
            }
        }
        /// <summary>
        /// Same rule for char arrays: a count above chars.Length reports error 39.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(12)]
        protected internal static void catchCharsLen(char[] chars, int charCount) {
            if (charCount > chars.Length) {
                if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_ERROR_OR_EXCP_MSG, new StringBuffer("DBConversion.catchCharsLen(").append(OracleLog.bytesToPrintableForm("chars[]=", OracleLog.charsToUcs2Bytes(chars))).append("Invalid char array length of ").append(chars.Length).append("(expected ").append(charCount).append(")").ToString());
                DBError.check_error(39, "catchCharsLen");
            }
        }
        /// <summary>
        /// Bytes for one char in 3-byte UTF-8: 1 below 0x80, 2 below 0x800, otherwise 3. Each
        /// surrogate half counts 3.
        /// </summary>
        public static int getUtfLen(char ch) {
            int length;
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.getUtfLen(").append(ch).append(")").ToString());
            length = 0;
            // Uses the same masks as javaCharsToUtf8Bytes, so adding it up over a string gives
            // that encoder's output length.
            if ((ch & 0xFF80) == 0) {
                length = 1;
            } else if ((ch & 0xF800) == 0) {
                length = 2;
            } else {
                length = 3;
            }
            if (OracleLog.TRACE) OracleLog.print(null, LOG_OUTPUT_FILE, LOG_INFO_MSG, new StringBuffer("DBConversion.getUtfLen(c): returned ").append(length).ToString());
            return length;
        }
        [JavaFlags(24)]
        internal static bool isHiSurrogate(char ch) {
            // True for D800..DBFF: the top six bits are 110110.
            return ((ch & 0xFC00) == 0xD800);
        }
        /// <summary>
        /// True for DC00..DFFF, the low surrogate range.
        /// </summary>
        [JavaFlags(24)]
        internal static bool isLoSurrogate(char ch) {
            return((ch & 0xFC00) == 0xDC00);
        }
        /// <summary>
        /// Matches any UTF-8 continuation byte, bit pattern 10xxxxxx, that is 0x80..0xBF.
        /// </summary>
        [JavaFlags(24)]
        internal static bool check80toBF(sbyte value) {
            return((value & 0xC0) == 0x80);
        }
        /// <summary>
        /// Matches 0x80..0x8F. Used after an F4 lead to keep 4-byte values at or below U+10FFFF.
        /// </summary>
        [JavaFlags(24)]
        internal static bool check80to8F(sbyte value) {
            return((value & 0xF0) == 0x80);
        }
        /// <summary>
        /// Matches 0x80..0x9F. Used after an ED lead in the strict 3-byte check, which rules out
        /// encoded surrogates.
        /// </summary>
        [JavaFlags(24)]
        internal static bool check80to9F(sbyte value) {
            return((value & 0xE0) == 0x80);
        }
        /// <summary>
        /// Matches 0xA0..0xBF. Used after an E0 lead to reject overlong 3-byte forms.
        /// </summary>
        [JavaFlags(24)]
        internal static bool checkA0toBF(sbyte value) {
            return((value & 0xE0) == 0xA0);
        }
        [JavaFlags(24)]
        internal static bool check90toBF(sbyte value) {
            // Accepts 0x90..0xBF: a continuation byte whose bits 4..5 are not both zero. It is
            // used after an F0 lead to reject overlong forms.
            return((value & 0xC0) == 0x80 && ((value & 0x30) != 0));
        }
        [JavaFlags(24)]
        internal static char conv2ByteUTFtoUTF16(sbyte first,sbyte second) {
            // Only leads C2..DF are valid. C0 and C1 would be overlong. As signed bytes these
            // values are all negative, so the ordering still holds.
            if (first < unchecked((sbyte)0xc2) || first > unchecked((sbyte)0xdf) || !check80toBF(second))
            {
                return UTF16_REPLACEMENT_CHAR;
            }
            // Example: C3 A9 gives (0x03 << 6) | 0x29 = 0xE9.
            return (char)(((first & 0x1f) << 6) | ((second & 0x3f)));
        }
        [JavaFlags(24)]
        internal static char conv3ByteUTFtoUTF16(sbyte first,sbyte second,sbyte third) {
            // After an E0 lead the second byte must be A0..BF, which rejects overlong 3-byte
            // forms.
            if (first == unchecked((sbyte) 0xe0)) {
                if (!checkA0toBF(second)) {
                    return UTF16_REPLACEMENT_CHAR;
                }
            }
            else
            {
                // Leads E1..EF accept any continuation byte here, including ED A0..BF, so encoded
                // surrogate halves decode to D800..DFFF.
                if (first < unchecked((sbyte)0xe1) || first > unchecked((sbyte)0xef) || !check80toBF(second))
                {
                    return UTF16_REPLACEMENT_CHAR;
                }
            }
            // The third byte must be a continuation byte whatever the lead, or the whole sequence
            // becomes one replacement char.
            if (!check80toBF(third))
            {
                return UTF16_REPLACEMENT_CHAR;
            }
            // Example: E2 82 AC gives U+20AC.
            return (char) (((first & 0x0f) << 12) + ((second & 0x3f) << 6) + ((third & 0x3f)));
        }
        [JavaFlags(24)]
        internal static char conv3ByteAL32UTF8toUTF16(sbyte first,sbyte second,sbyte third) {
            if (first == unchecked((sbyte)0xe0)) {
                if (!checkA0toBF(second)) {
                    return UTF16_REPLACEMENT_CHAR;
                }
            } else {
                // Unlike conv3ByteUTFtoUTF16, ED is allowed only with 80..9F, which excludes
                // D800..DFFF.
                if ((first < unchecked((sbyte)0xE1) || first > unchecked((sbyte)0xEC) || !check80toBF(second)) &&
                    (first != unchecked((sbyte)0xED) || !check80to9F(second)) &&
                    (first < unchecked((sbyte)0xEE) || first > unchecked((sbyte)0xEF) || !check80toBF(second)))
                {
                    return UTF16_REPLACEMENT_CHAR;
                }
            }
            if (!check80toBF(third)) {
                return UTF16_REPLACEMENT_CHAR;
            }
            // Same arithmetic as the lenient 3-byte converter. Only the lead and second-byte
            // checks above differ.
            return (char) (((first & 0x0f) << 12) + ((second & 0x3f) << 6) + ((third & 0x3f)));
        }
        [JavaFlags(24)]
        internal static int conv4ByteAL32UTF8toUTF16(sbyte first,sbyte second,sbyte third,sbyte fourth,char[] buffer,int position)
        {
            // After F0 the second byte must be 90..BF (no overlong). After F4 it must be 80..8F,
            // which caps the value at U+10FFFF.
            if (first == unchecked((sbyte)0xF0)) {
                if (!check90toBF(second) || !check80toBF(third) || !check80toBF(fourth)) {
                    buffer[position] = UTF16_REPLACEMENT_CHAR;
                    return 1;
                }
            } else {
                // Leads F1..F3 accept any continuation bytes. F4 must be followed by 80..8F. Any
                // other lead, F5..FF included, becomes one replacement char.
                if ((first < unchecked((sbyte)0xF1) || first > unchecked((sbyte)0xF3) || !check80toBF(second) || !check80toBF(third) || !check80toBF(fourth)) &&
                    (first != unchecked((sbyte)0xF4) || !check80to8F(second) || !check80toBF(third) || !check80toBF(fourth))) {
                    buffer[position] = UTF16_REPLACEMENT_CHAR;
                    return 1;
                }
            }
            // ((first & 7) << 2 | bits 4..5 of second) is the plane, and subtracting 1 gives the
            // 4-bit high-surrogate field. For example, F0 90 80 80 gives D800, then DC00.
            buffer[position] = (char) ((((((first & 0x07) << 2) | (((second >> 4) & 0x3) - 0x1)) & 0x0F) << 6) |
                ((second & 0x0F) << 2) | ((third >> 4) & 0x3) | 0xD800);
            // The low surrogate takes the low four bits of third and the six payload bits of
            // fourth.
            buffer[position+1] = (char) (((third & 0x0F) << 6) | (fourth & 0x3F) | 0xDC00);
            // Returns 2 so the caller moves charPos past both halves.
            return 2;
        }
        [JavaFlags(4227072)]
        public override string ToString() {
            // Uses ObjectImpl.jloToString for the string form instead of a default .NET override.
            return ObjectImpl.jloToString((object) this);
        }
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual  object MemberwiseClone() {
            // Raises CloneNotSupportedException when the clone is not permitted, before the
            // shallow copy is made.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
