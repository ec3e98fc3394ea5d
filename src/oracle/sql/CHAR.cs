/*
 * Represents a database character value as raw bytes tagged with a CharacterSet, built on Datum.
 * Every constructor ends in setValue, which fixes the character set (falling back to
 * DEFAULT_CHARSET), caches its id in oracleId and hands the bytes to the base class's shared-byte
 * storage. Readers decode those bytes through getCharacterSet(). getString decodes strictly and
 * may throw SQLException, while ToString and stringValue use replacement decoding. The date, time,
 * stream and text accessors start from that decoded text or the stored bytes, and the numeric ones
 * narrow the base longValue, so the value must be set before any of them is called.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.sql;

using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;

namespace oracle.sql
{
    /**
     * <p>Java representation of the SQL "CHAR" type. Supports all the char types -
     * CHAR, VARCHAR, VARCHAR2, CHARACTER, and CHARACTER VARYING.</p>
     */
    public class CHAR : Datum
    {
        /// <summary>
        /// Forces ObjectImpl's class initializer to run first, then creates the default character
        /// set and the shared empty array; any exception is passed to
        /// ExceptionInInitializerError.checkAndThrowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CHAR()
        {
            RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
            try
            {
                DEFAULT_CHARSET = CharacterSet.make(-1);
                empty = new sbyte[0];
                return;
            }
            catch (System.Exception ex)
            {
                ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(ex));
            }
        }

        /// <summary>
        /// Leaves charSet null and oracleId at 0; getCharacterSet resolves the character set lazily
        /// on first use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaFlags(4)]
        protected internal CHAR()
        {
            return;
        }

        /// <summary>
        /// Hands the caller's array straight to setValue without copying it, unlike the offset
        /// overload; a null array becomes the shared empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CHAR(sbyte[] bytes, CharacterSet charSet)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.CHAR( bytes=" + bytes + ", charSet=" + charSet + ") -- no return trace --");
            this.setValue(bytes, charSet);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CHAR(sbyte[] bytes, int offset, int count, CharacterSet charSet)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.CHAR( bytes=" + bytes + ", offset=" + offset + ", count=" + count + ", charSet=" + charSet + ") -- no return trace --");
            sbyte[] copy = null;
            int length = count;
            // A negative count is rejected before any copy, and a count of 0 gives a new empty
            // array. Example: offset 2, count 3 copies bytes[2], bytes[3] and bytes[4]; a range
            // past the end makes Array.Copy throw.
            if (count <= -1)
            {
                throw new NegativeArraySizeException();
            }
            copy = new sbyte[length];
            System.Array.Copy(bytes, offset, copy, 0, count);
            this.setValue(copy, charSet);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public CHAR(string str, CharacterSet charSet)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.CHAR( str=" + str + ", charSet=" + charSet + ") -- no return trace --");
            // The default is needed here because convert is called on charSet before setValue
            // runs, and it would otherwise be called on a null reference.
            if (charSet == null)
                charSet = DEFAULT_CHARSET;
            this.setValue(charSet.convert(str), charSet);
            return;
        }

        /// <summary>
        /// Converts obj to text with ObjectImpl.toString and delegates to the string constructor,
        /// so the trace line runs only after that conversion and setValue have succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public CHAR(object obj, CharacterSet charSet) : this(ObjectImpl.toString(obj), charSet)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.CHAR( obj=" + obj + ", charSet=" + charSet + "): return -- after this() --");
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual CharacterSet getCharacterSet()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.getCharacterSet() -- no return trace --");
            // charSet is null only after the protected constructor. An oracleId of 0 is mapped to
            // the same id that DEFAULT_CHARSET is made from, and the created set is cached in the
            // field for later calls.
            if (this.charSet == null)
            {
                if (this.oracleId == 0)
                    this.oracleId = -1;
                this.charSet = CharacterSet.make(this.oracleId);
            }
            return this.charSet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getString()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.getString()");
            // Decodes only the first getLength() bytes of the shared array; conversion errors from
            // the character set propagate as SQLException.
            string result = this.getCharacterSet().toString(this.shareBytes(), 0, (int)this.getLength());
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.getString: return: " + result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStringWithReplacement()
        {
            string result;
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.getStringWithReplacement()");
            sbyte[] bytes;
            bytes = this.shareBytes();
            // Unlike getString, this decodes the whole shared array by its Length and uses the
            // replacement variant, and it declares no SQLException. ToString, stringValue, toJdbc
            // and the date and time accessors all go through here.
            result = this.getCharacterSet().toStringWithReplacement(bytes, 0, bytes.Length);
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.getStringWithReplacement: return: " + result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.toString()");
            return this.getStringWithReplacement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object other)
        {
            bool result;
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.equals( other=" + other + ") -- no return trace --");
            // Two values are equal only when both are CHAR, their character sets compare equal and
            // the base Datum comparison succeeds. Calling getCharacterSet on either side may
            // create and cache a set that was still unresolved.
            if (!(other is CHAR) || !this.getCharacterSet().Equals(((CHAR)other).getCharacterSet()) || !base.Equals(other))
                result = false;
            else
                result = true;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaFlags(0)]
        internal virtual void setValue(sbyte[] bytes, CharacterSet charSet)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.setValue( bytes=" + bytes + ", charSet=" + charSet + ") -- no return trace --");
            // A null charSet falls back to DEFAULT_CHARSET and null bytes to the shared empty
            // array, so later decoding never meets a null array or set. oracleId is kept in step
            // with charSet here.
            this.charSet = charSet != null?charSet:DEFAULT_CHARSET;
            this.oracleId = (int)this.charSet.getOracleId();
            this.setShareBytes(bytes != null?bytes:empty);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override object toJdbc()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.toJdbc()  -- no return trace --");
            // Returns the replacement-decoded text, so toJdbc yields a String rather than the byte
            // form.
            return this.stringValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isConvertibleTo(java.lang.Class jClass)
        {
            bool result;
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.isConvertibleTo( jClass=" + jClass + ") -- no return trace --");
            string className;
            className = jClass.getName();
            // Compares the exact fully qualified class name against eight names. Subclasses and
            // any other type return false, and a null jClass throws when getName is called.
            if (StringImpl.compareTo(className, "java.lang.String") == 0 || StringImpl.compareTo(className, "java.lang.Long") == 0 || StringImpl.compareTo(className, "java.math.BigDecimal") == 0 || StringImpl.compareTo(className, "java.io.InputStream") == 0 || StringImpl.compareTo(className, "java.sql.Date") == 0 || StringImpl.compareTo(className, "java.sql.Time") == 0 || StringImpl.compareTo(className, "java.sql.Timestamp") == 0 || StringImpl.compareTo(className, "java.io.Reader") == 0)
                result = true;
            else
                result = false;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string stringValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.stringValue() -- no return trace --");
            return this.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool booleanValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.booleanValue()");
            int flag = 0;
            string text;
            text = this.stringValue();
            // Only null text or the single character "0" gives false. Every other string,
            // including "" and "false", gives true.
            if (text == null)
                flag = 0;
            else if (StringImpl.length(text) == 1 && StringImpl.charAt(text, 0) == '0')
                flag = 0;
            else
                flag = 1;
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.booleanValue: return: " + (flag != 0 ? "true" : "false"));
            return flag != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int intValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.intValue()");
            long value = this.longValue();
            // Narrows the base longValue. A value outside the int range, such as 3000000000, is
            // reported through DBError instead of being truncated by the cast.
            if (value > 2147483647L || value < -2147483648L)
            {
                if (OracleLog.TRACE)
                    OracleLog.print(this, 64, 2, "CHAR.intValue: Numeric overflow in the calculation. An exception is thrown.");
                DBError.throwSqlException(26);
            }
            int result = (int)value;
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.intValue: return: " + result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte byteValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.byteValue()");
            long value = this.longValue();
            // Accepts only -128 to 127. A value of 200 is reported through DBError, while -5
            // passes and is cast to sbyte -5.
            if (value > 127L || value < -128L)
            {
                if (OracleLog.TRACE)
                    OracleLog.print(this, 64, 2, "CHAR.byteValue: Numeric overflow in the calculation. An exception is thrown.");
                DBError.throwSqlException(26);
            }
            int result = (sbyte)(int)value;
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.byteValue: return");
            return (sbyte)result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override Date dateValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.dateValue()");
            // Parses the replacement-decoded text with java.sql.Date.valueOf, which expects the
            // yyyy-[m]m-[d]d form and throws IllegalArgumentException for any other text.
            Date result = Date.valueOf(this.stringValue());
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.dateValue: return: " + result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override Time timeValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.timeValue()");
            // Time.valueOf needs text in hh:mm:ss form; any other text makes it throw
            // IllegalArgumentException.
            Time result = Time.valueOf(this.stringValue());
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.timeValue: return: " + result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override Timestamp timestampValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.timestampValue()");
            // Timestamp.valueOf needs text of the form yyyy-[m]m-[d]d hh:mm:ss[.f...]; any other
            // text makes it throw IllegalArgumentException.
            Timestamp result = Timestamp.valueOf(this.stringValue());
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.timestampValue: return: " + result);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.io.Reader characterStreamValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.characterStreamValue()");
            java.io.StringReader result;
            // Uses getString rather than stringValue, so the reader gets strict decoding of the
            // first getLength() bytes, and decoding errors surface as SQLException.
            java.io.StringReader reader = new java.io.StringReader(this.getString());
            result = reader;
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.characterStreamValue: return");
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.io.InputStream asciiStreamValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.asciiStreamValue() -- no return trace --");
            // This method and binaryStreamValue both delegate to the base getStream; the character
            // set is not consulted here.
            return this.getStream();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.io.InputStream binaryStreamValue()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.binaryStreamValue() -- no return trace --");
            return this.getStream();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object makeJdbcArray(int arraySize)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 64, 16, "CHAR.makeJdbcArray( arraySize=" + arraySize + ") -- no return trace --");
            string[] array = null;
            int length = arraySize;
            // Returns a string array of the requested size with every slot null, matching the
            // String form that toJdbc produces; a negative size throws NegativeArraySizeException.
            if (arraySize <= -1)
            {
                throw new NegativeArraySizeException();
            }
            array = new string[length];
            return array;
        }

        /// <summary>
        /// A single shared zero-length array stands in for null input, so every value built from
        /// null bytes refers to the same instance.
        /// </summary>
        private static sbyte[] empty;
        private CharacterSet charSet;
        /// <summary>
        /// Cached id of charSet, set by setValue. It stays 0 until setValue runs, and
        /// getCharacterSet checks for that.
        /// </summary>
        private int oracleId;
        /// <summary>
        /// Created once in the static constructor and used whenever a null character set is
        /// supplied.
        /// </summary>
        public static readonly CharacterSet DEFAULT_CHARSET;
    }

}
