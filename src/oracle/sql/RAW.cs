/*
 * Wraps a database RAW value, a run of bytes kept by the Datum base, and converts it to and from
 * text. Strings become bytes in two ways. newRAW reads them as hexadecimal through hexString2Bytes
 * and hexDigit2Nibble. oldRAW and the obsolete object constructor instead take each character's
 * ISO8859_1 byte. On the way out, stringValue, characterStreamValue and asciiStreamValue give text
 * forms, while toJdbc and binaryStreamValue hand out the bytes themselves; most methods wrap their
 * logging in an OracleLog.TRACE check, so tracing costs nothing when it is off.
 */
namespace oracle.sql {
    using System;
    using System.Text;
    using oracle.jdbc.driver;
    using oracle.jdbc.dbaccess;
    using oracle.jdbc.util;
    
    
    // ***************************************************************
    // ** RAW.java
    // **
    // ** supplies JDBC datatype support for binary data type 
    // **
    // ***************************************************************
    /// <include file="doc/RAWType.xml" path="doc/type.RAW"/>
    /// <include file="doc/RAWType.xml" path="doc/class.RAW/*"/>
    public class RAW : Datum {
        
        /// <summary>
        /// These constants are only passed as level and category arguments to OracleLog.print.
        /// TRACE_SQL_EXCEPTIONS marks messages on error paths, and TRACE_SQL_API marks most of the
        /// rest.
        /// </summary>
        private const int TRACE_ALL = 64;
        
        private const int TRACE_SQL_API = 16;
        
        private const int TRACE_SQL_EXCEPTIONS = 2;
        
        // CONSTRUCTORS
        // default constructor
        public RAW() {
            // The default constructor only traces and sets no bytes. The obsolete object
            // constructor chains here first, so this trace comes before that constructor's own
            // trace.
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, "RAW.RAW(): return");
            }
        }
        
        /// <summary>
        /// ** byte[] constructor
        /// </summary>
        /// <param name="raw_bytes">byte[]
        /// </param>
        public RAW(sbyte[] raw_bytes) : 
                base(raw_bytes) {
            // The array goes straight to the Datum constructor, so this trace runs only after that
            // call has returned.
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, ("RAW.RAW( raw_bytes=" + (raw_bytes + "): return -- after super() --")));
            }
        }
        
        public static sbyte[] hexString2Bytes(string hex_string) {
            if (OracleLog.TRACE) {
                OracleLog.print(null, TRACE_ALL, TRACE_SQL_API, ("RAW.hexString2Bytes(" + (hex_string + ")")));
            }
            // A null argument fails here on Length before any other check. The characters are
            // copied so that i can index the input while off indexes the output.
            int len = hex_string.Length;
            char[] asciiChars = new char[len];
            hex_string.CopyTo(0, asciiChars, 0, len);
            int off = 0;
            int i = 0;
            // Empty input returns an empty array at once instead of going through the sizing
            // below.
            if (len == 0) {
                return new sbyte[0];
            }
            sbyte[] raw;
            // Compute number of bytes needed
            if ((len % 2) > 0) {
                sbyte[] raw1 = new sbyte[((len + 1) / 2)];
                raw = raw1;
                // If string length is odd, assume that we want a leading zero.
                raw[off++] = ((sbyte)(RAW.hexDigit2Nibble(asciiChars[i++])));
            }
            else {
                sbyte[] raw2 = new sbyte[(len / 2)];
                raw = raw2;
            }
            // Process the array
            while ((off < raw.Length)) {
                // Each pass reads two characters and puts the first in the high nibble. Because
                // exactly raw.Length pairs remain after the odd case, i never passes len. For
                // example, "BC" yields (11 << 4) | 12 = 188, which is 0xBC.
                raw[off] = ((sbyte)(((RAW.hexDigit2Nibble(asciiChars[i++]) << 4) 
                                | RAW.hexDigit2Nibble(asciiChars[i++]))));
                off++;
            }
            if (OracleLog.TRACE) {
                OracleLog.print(null, TRACE_ALL, TRACE_SQL_API, ("RAW.hexString2Bytes:return: " + ((new StringBuilder()).Append(raw)).ToString()));
            }
            return raw;
        }
        
        internal static int hexDigit2Nibble(char a) {
            if (OracleLog.TRACE) {
                OracleLog.print(null, TRACE_ALL, TRACE_SQL_API, ("RAW.hexDigit2Nibble(" 
                                + (a + ")")));
            }
            // For radix 16, Character.digit accepts 0-9, a-f and A-F and returns -1 for anything
            // else. A -1 becomes a SQLException naming the character, so one bad character stops
            // the whole conversion.
            int dig = java.lang.Character.digit(a, 16);
            if ((dig == -1)) {
                throw new java.sql.SQLException(("Invalid hex digit: " + a));
            }
            if (OracleLog.TRACE) {
                OracleLog.print(null, TRACE_ALL, TRACE_SQL_API, ("RAW.hexDigit2Nibble:return: " + dig));
            }
            return dig;
        }
        
        /// <include file="doc/RAWMethods.xml" path="doc/methods.RAW_newRAW"/>
        /// <exception cref="SQLException">
        /// </exception>
        public static RAW newRAW(object o) {
            RAW result;
            if (OracleLog.TRACE) {
                OracleLog.print(null, TRACE_ALL, TRACE_SQL_API, ("RAW.newRAW(" 
                                + (o + ")")));
            }
            // A string is parsed as hexadecimal here, so "0A1B" gives two bytes. This differs from
            // oldRAW and the object constructor, which use the characters themselves as bytes.
            if ((o is String)) {
                result = new RAW(RAW.hexString2Bytes(((String)(o))));
            }
            else {
                // Any other argument, a byte array or null included, goes through the obsolete
                // object constructor and its type checks.
                result = new RAW(o);
            }
            if (OracleLog.TRACE) {
                OracleLog.print(null, TRACE_ALL, TRACE_SQL_API, ("RAW.newRAW:return: " + ((new StringBuilder()).Append(result)).ToString()));
            }
            return result;
        }
        
        /// <include file="doc/RAWMethods.xml" path="doc/methods.RAW_oldRAW"/>
        /// <exception cref="SQLException">
        /// </exception>
        public static RAW oldRAW(object o) {
            RAW result;
            if (OracleLog.TRACE) {
                OracleLog.print(null, TRACE_ALL, TRACE_SQL_API, ("RAW.oldRAW(" 
                                + (o + ")")));
            }
            if ((o is String)) {
                String str = ((String)(o));
                sbyte[] bytes = null;
                try {
                    // ISO8859_1 maps each character from 0 to 255 to one byte of the same value.
                    // So "AB" becomes the bytes 65 and 66, with no hex parsing.
                    bytes = com.ms.vjsharp.lang.StringImpl.getBytes(str, "ISO8859_1");
                }
                catch (java.io.UnsupportedEncodingException e) {
                    if (OracleLog.TRACE) {
                        OracleLog.print(null, TRACE_ALL, TRACE_SQL_EXCEPTIONS, ("RAW.oldRAW: Exception caught and thrown." + e.getMessage()));
                    }
                    // A missing encoding is reported through DBError with a SQL error code instead
                    // of the Java encoding exception.
                    DBError.throwSqlException(109, "ISO8859_1 character encoding not found");
                }
                result = new RAW(bytes);
            }
            else {
                result = new RAW(o);
            }
            if (OracleLog.TRACE) {
                OracleLog.print(null, TRACE_ALL, TRACE_SQL_API, ("RAW.oldRAW:return: " + ((new StringBuilder()).Append(result)).ToString()));
            }
            return result;
        }
        
        /// <summary>
        /// ** object constructor, accepts byte[] or String
        /// </summary>
        /// <param name="val">byte[] or String
        /// </param>
        [Obsolete()]
        public RAW(object val) : 
                this() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, ("RAW.RAW( val=" 
                                + (val + ") -- after this() --")));
            }
            // Byte arrays go to setShareBytes as given. Strings are encoded exactly as in oldRAW,
            // not parsed as hex.
            if ((val is sbyte[])) {
                setShareBytes(((sbyte[])(val)));
            }
            else {
                if ((val is string)) {
                    string str = ((string)(val));
                    sbyte[] bytes = null;
                    try {
                        bytes = com.ms.vjsharp.lang.StringImpl.getBytes(str, "ISO8859_1");
                    }
                    catch (java.io.UnsupportedEncodingException e) {
                        if (OracleLog.TRACE) {
                            OracleLog.print(this, TRACE_ALL, TRACE_SQL_EXCEPTIONS, ("RAW.RAW: Exception caught and thrown." + e.getMessage()));
                        }
                        DBError.throwSqlException(109, "ISO8859_1 character encoding not found");
                    }
                    setShareBytes(bytes);
                }
                else {
                    if (OracleLog.TRACE) {
                        OracleLog.print(this, TRACE_ALL, TRACE_SQL_EXCEPTIONS, "RAW.RAW: will throw an exception because the type of the argument is not expected. The possible object types are java.lang.String and byte[].");
                    }
                    // Any other type reaches DBError.check_error, and so does null, since it
                    // matches neither type test. No bytes are set on this path.
                    DBError.check_error(59, val);
                }
            }
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, ("RAW.RAW( val=" 
                                + (val + "): return")));
            }
        }
        
        // ***************************************************************
        // ** METHODS
        // ***************************************************************
        
        /// <include file="doc/RAWMethods.xml" path="doc/methods.RAW_toJdbc"/>
        /// <exception cref="SQLException">
        /// </exception>
        public override object toJdbc() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, "RAW.toJdbc() -- no return trace --");
            }
            // The JDBC form is the byte array taken from the base. That is why makeJdbcArray
            // builds an array of byte arrays.
            return base.getBytes();
        }

        /// <summary>
        /// toJdbc gives the raw bytes, so the JDBC array holds byte arrays.
        /// </summary>
        public override object makeJdbcArray(int arraySize) {
            // A negative size raises the Java exception before C# array creation can throw its
            // own. Zero gives an empty array.
            if (arraySize <= -1) {
                throw new java.lang.NegativeArraySizeException();
            }
            // Every slot of the new array starts null; the caller fills one byte array per
            // element.
            return new sbyte[arraySize][];
        }
        
        public override bool isConvertibleTo(java.lang.Class jClass) {
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, ("RAW.isConvertibleTo( jClass=" 
                                + (jClass + ") -- no return trace --")));
            }
            // Matching is by exact, case-sensitive class name. Subclasses and any name not listed
            // below give false.
            String jClassName = jClass.getName();
            // Need to check the following types:
            // java.lang.String
            // java.io.InputStream
            // java.io.Reader
            // This list MUST be updated whenever a new conversion has 
            // been added.
            if (((String.CompareOrdinal(jClassName, "java.lang.String") == 0) 
                        || (String.CompareOrdinal(jClassName, "java.io.InputStream") == 0) 
                        || (String.CompareOrdinal(jClassName, "java.io.Reader") == 0))) {
                return true;
            }
            return false;
        }
        
        /// <include file="doc/RAWMethods.xml" path="doc/methods.RAW_stringValue"/>
        /// <exception cref="SQLException">
        /// </exception>
        public override string stringValue() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, "RAW.stringValue()");
            }
            string hex = RepConversion.bArray2String(base.getBytes());
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_ALL, ("RAW.stringValue: return: " + hex));
            }
            return hex;
        }
        
        /// <include file="doc/RAWMethods.xml" path="doc/methods.RAW_characterStreamValue"/>
        /// <exception cref="SQLException">
        /// </exception>
        public override java.io.Reader characterStreamValue() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, "RAW.characterStreamValue()");
            }
            // Two characters are reserved per byte, so a 3-byte value needs a 6-character buffer.
            // getLength is narrowed to int to size the array.
            int len = ((int)(getLength()));
            char[] hexChars = new char[(len * 2)];
            // Only the first len bytes of the shared array are converted into hexChars.
            sbyte[] bytes = shareBytes();
            DBConversion.RAWBytesToHexChars(bytes, len, hexChars);
            java.io.Reader reader = new java.io.CharArrayReader(hexChars);
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, "RAW.characterStreamValue: return");
            }
            return reader;
        }
        
        /// <include file="doc/RAWMethods.xml" path="doc/methods.RAW_asciiStreamValue"/>
        /// <exception cref="SQLException">
        /// </exception>
        public override java.io.InputStream asciiStreamValue() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, "RAW.asciiStreamValue()");
            }
            int len = ((int)(getLength()));
            char[] hexChars = new char[(len * 2)];
            sbyte[] bytes = shareBytes();
            DBConversion.RAWBytesToHexChars(bytes, len, hexChars);
            // The hex characters are then narrowed to one ASCII byte each, keeping two bytes per
            // original byte. The stream therefore carries text, not the raw value.
            sbyte[] asciiBytes = new sbyte[(len * 2)];
            DBConversion.javaCharsToAsciiBytes(hexChars, (len * 2), asciiBytes);
            java.io.InputStream stream = new java.io.ByteArrayInputStream(asciiBytes);
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, "RAW.asciiStreamValue: return");
            }
            return stream;
        }
        
        /// <include file="doc/RAWMethods.xml" path="doc/methods.RAW_binaryStreamValue"/>
        /// <exception cref="SQLException">
        /// </exception>
        public override java.io.InputStream binaryStreamValue() {
            if (OracleLog.TRACE) {
                OracleLog.print(this, TRACE_ALL, TRACE_SQL_API, "RAW.binaryStreamValue() -- no return trace --");
            }
            // No hex conversion happens here, unlike the other stream methods. The stream comes
            // from the Datum base's getStream.
            return getStream();
        }
    }
}
