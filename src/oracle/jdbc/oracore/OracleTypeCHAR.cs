/*
 * Converts between application values and CHAR datums for one character attribute of an object
 * type, using a character set picked from the connection. Either connection-taking constructor
 * stores the connection, reads its struct attribute character set id (falling back to -1) and
 * builds pickle_cs from it. parseTDSrec then fills in the declared length, form, semantics flag
 * and charset, and for the NCHAR form it switches pickle_cs to the connection's national character
 * set once. toDatum, toDatumArray, pickle81 and toObject all encode or decode with pickle_cs, and
 * pickle81 and toObject depend on the length and form that parseTDSrec or readObject has set.
 * Custom serialization writes the scalar fields and rebuilds pickle_cs on read.
 */
namespace oracle.jdbc.oracore {
    using System;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;java/io/Serializable;")]
    public class OracleTypeCHAR : oracle.jdbc.oracore.OracleType, java.io.Serializable {
        
        /// <summary>
        /// Native field: serialVersionUID was J. Now becomes a constant.
        /// </summary>
        [JavaFlags(24)]
        internal const long serialVersionUID = -6899444518695804629L;
        
        /// <summary>
        /// Native field: form was I. Now just a field.
        /// </summary>
        [JavaFlags(0)]
        internal int form;
        
        /// <summary>
        /// Native field: charset was I. Now just a field.
        /// </summary>
        [JavaFlags(0)]
        internal int charset;
        
        /// <summary>
        /// Native field: length was I. Now just a field.
        /// </summary>
        [JavaFlags(0)]
        internal int length;
        
        /// <summary>
        /// Native field: character_semantic was I. Now just a field.
        /// </summary>
        [JavaFlags(0)]
        internal int character_semantic;
        
        /// <summary>
        /// Not serialized, so after readObject it stays unset until setConnection supplies a
        /// connection. Only the constructors and parseTDSrec read it, to fetch character set ids.
        /// </summary>
        [NonSerialized()]
        private oracle.jdbc.@internal.OracleConnection @conn;
        
        /// <summary>
        /// Native field: pickle_cs_id was S. Now just a field.
        /// </summary>
        private short pickle_cs_id;
        
        /// <summary>
        /// Native field: pickle_cs was Loracle/sql/CharacterSet;. Now just a field.
        /// </summary>
        [NonSerialized()]
        private oracle.sql.CharacterSet pickle_cs;
        
        /// <summary>
        /// Native field: pickle_ncs_id was S. Now just a field.
        /// </summary>
        private short pickle_ncs_id;
        
        /// <summary>
        /// Native field: SQLCS_IMPLICIT was I. Now becomes a constant.
        /// </summary>
        [JavaFlags(24)]
        internal const int SQLCS_IMPLICIT = 1;
        
        /// <summary>
        /// Native field: SQLCS_NCHAR was I. Now becomes a constant.
        /// </summary>
        [JavaFlags(24)]
        internal const int SQLCS_NCHAR = 2;
        
        /// <summary>
        /// Native field: SQLCS_EXPLICIT was I. Now becomes a constant.
        /// </summary>
        [JavaFlags(24)]
        internal const int SQLCS_EXPLICIT = 3;
        
        /// <summary>
        /// Native field: SQLCS_FLEXIBLE was I. Now becomes a constant.
        /// </summary>
        [JavaFlags(24)]
        internal const int SQLCS_FLEXIBLE = 4;
        
        /// <summary>
        /// Native field: SQLCS_LIT_NULL was I. Now becomes a constant.
        /// </summary>
        [JavaFlags(24)]
        internal const int SQLCS_LIT_NULL = 5;
        
        /// <summary>
        /// Native method: OracleTypeCHAR was ()V. Now returns a new instance.
        /// </summary>
        [JavaFlags(4)]
        protected internal OracleTypeCHAR() {
            // Leaves every field at its default, so pickle_cs is null and form is 0 until
            // parseTDSrec or readObject runs.
            ;
        }
        
        public OracleTypeCHAR(oracle.jdbc.@internal.OracleConnection conn) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 2, 32, ("OracleTypeCHAR (" + conn + ")"));
            }
            form = 0;
            charset = 0;
            length = 0;
            this.conn = conn;
            pickle_cs_id = 0;
            pickle_ncs_id = 0;
            pickle_cs = null;
            // If the connection cannot report the id, -1 is stored instead. pickle_cs is still
            // built from whichever id results, so the constructor does not fail on this error.
            try {
                pickle_cs_id = conn.getStructAttrCsId();
            }
            catch (java.sql.SQLException sqlexception) {
                if (oracle.jdbc.driver.OracleLog.TRACE) {
                    java.io.StringWriter stringwriter = new java.io.StringWriter();
                    java.io.StringWriter stringwriter0 = stringwriter;
                    java.io.PrintWriter printwriter = new java.io.PrintWriter(((java.io.Writer)(stringwriter0)));
                    java.io.PrintWriter printwriter0 = printwriter;
                    ((java.lang.Throwable)(sqlexception)).printStackTrace(printwriter0);
                    oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR( " + sqlexception + stringwriter0));
                }
                pickle_cs_id = -1;
            }
            pickle_cs = oracle.sql.CharacterSet.make(((int)(pickle_cs_id)));
        }
        
        /// <summary>
        /// Same setup as the public constructor, except that typecode is passed to the base type.
        /// </summary>
        [JavaFlags(4)]
        protected internal OracleTypeCHAR(oracle.jdbc.@internal.OracleConnection connection, int typecode) : 
                base(typecode) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 2, 32, ("OracleTypeCHAR (connection = " + connection + ", typecode = " + typecode + ")"));
            }
            form = 0;
            charset = 0;
            length = 0;
            @conn = connection;
            pickle_cs_id = 0;
            pickle_ncs_id = 0;
            pickle_cs = null;
            // The same fallback to -1 as the public constructor, so both constructors leave
            // pickle_cs_id and pickle_cs set the same way.
            try {
                pickle_cs_id = @conn.getStructAttrCsId();
            }
            catch (java.sql.SQLException sqlexception) {
                if (oracle.jdbc.driver.OracleLog.TRACE) {
                    java.io.StringWriter stringwriter = new java.io.StringWriter();
                    java.io.StringWriter stringwriter0 = stringwriter;
                    java.io.PrintWriter printwriter = new java.io.PrintWriter(((java.io.Writer)(stringwriter0)));
                    java.io.PrintWriter printwriter0 = printwriter;
                    ((java.lang.Throwable)(sqlexception)).printStackTrace(printwriter0);
                    oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR( " + sqlexception + stringwriter0));
                }
                pickle_cs_id = -1;
            }
            pickle_cs = oracle.sql.CharacterSet.make(((int)(pickle_cs_id)));
        }
        
        /// <summary>
        /// A null input gives null, and an existing CHAR is returned unchanged even when its
        /// character set differs from pickle_cs. Any other object is wrapped in a new CHAR built in
        /// pickle_cs. The conn argument is not used here.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.Datum toDatum(object obj, oracle.jdbc.@internal.OracleConnection conn) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR.toDatum( object = " + obj + ", connection = " + conn + ")"));
            }
            if (obj == null) {
                return null;
            }
            oracle.sql.CHAR dbobj;
            if ((obj is oracle.sql.CHAR)) {
                dbobj = ((oracle.sql.CHAR)(obj));
            }
            else {
                oracle.sql.CHAR chartmp = new oracle.sql.CHAR(obj, pickle_cs);
                dbobj = chartmp;
            }
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR.toDatum:return " + dbobj));
            }
            return dbobj;
        }
        
        /// <summary>
        /// Routes by array shape. char[][] is a reference-element array, so it passes the object[]
        /// test and needs the inner check to reach cArrayToDatumArray. Other object arrays go to
        /// the base implementation, and primitive arrays go to cArrayToDatumArray. A null input
        /// returns null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.Datum[] toDatumArray(object obj, oracle.jdbc.@internal.OracleConnection conn, long beginIndex, int count) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR.toDatumArray( object = " + obj + ", connection = " + conn + ", begin index = " + beginIndex + ", count = " + count + ")"));
            }
            oracle.sql.Datum[] retArray = null;
            if (obj != null) {
                if ((obj is object[])) {
                    if ((obj is char[][])) {
                        return this.cArrayToDatumArray(obj, conn, beginIndex, count);
                    }
                    return base.toDatumArray(obj, conn, beginIndex, count);
                }
                retArray = this.cArrayToDatumArray(obj, conn, beginIndex, count);
            }
            return retArray;
        }
        
        /// <summary>
        /// Reads this attribute's descriptor after the base fields. The order is a short length, a
        /// form byte and a short charset, and it must match the stream layout.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void parseTDSrec(StreamInfo stream) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 128, 64, ("OracleTypeCHAR.parseTDSrec( streamInfo  = " + stream + ")"));
            }
            base.parseTDSrec(stream);
            try {
                length = stream.readShort();
                form = stream.readByte();
                // The form byte packs two values. Bit 0x80 is kept as character_semantic (0 or
                // 128), and the low seven bits are the form. A byte with bits 0x80 and 0x02 set
                // gives character_semantic 128 and form 2, which is SQLCS_NCHAR.
                character_semantic = (form & 128);
                form = (form & 127);
                charset = stream.readShort();
            }
            catch (java.sql.SQLException) {
                // A read failure is reported as error 47 with the text parseTDS. The exception
                // itself is not logged.
                oracle.jdbc.dbaccess.DBError.check_error(47, ((object)("parseTDS")));
            }
            // Only the NCHAR form changes the character set. Every other form keeps the struct
            // attribute set chosen in the constructor.
            if ((form != SQLCS_NCHAR)) {
                return;
            }
            // A nonzero pickle_ncs_id means the national set was already fetched. Later calls
            // therefore skip the connection round trip.
            if ((pickle_ncs_id != ((short)(0)))) {
                return;
            }
            try {
                // Needs a connection. If the id cannot be read, 2000 is used instead, and that
                // value also makes later calls skip this fetch.
                pickle_ncs_id = @conn.getStructAttrNCsId();
            }
            catch (java.sql.SQLException sqlexception) {
                if (oracle.jdbc.driver.OracleLog.TRACE) {
                    java.io.StringWriter stringwriter = new java.io.StringWriter();
                    java.io.StringWriter stringwriter0 = stringwriter;
                    java.io.PrintWriter printwriter = new java.io.PrintWriter(((java.io.Writer)(stringwriter0)));
                    java.io.PrintWriter printwriter0 = printwriter;
                    ((java.lang.Throwable)(sqlexception)).printStackTrace(printwriter0);
                    oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR( " + sqlexception + stringwriter0));
                }
                pickle_ncs_id = 2000;
            }
            // Both ids then hold the national set id, so getDbCHAR compares incoming CHAR values
            // against it and pickle_cs encodes in it.
            pickle_cs_id = pickle_ncs_id;
            pickle_cs = oracle.sql.CharacterSet.make(((int)(pickle_cs_id)));
        }
        
        /// <summary>
        /// Decodes one attribute from an 8.0-style image. format chooses the layout: format 1 uses
        /// a null indicator and lds offset table, format 2 uses an inline null byte, and format 3
        /// has no null marker. Type 9 consumes the value's bytes and returns null. Any other format
        /// raises error 1 naming the format.
        /// </summary>
        [JavaFlags(4)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal override object unpickle80rec(UnpickleContext context, int format, int type, java.util.Dictionary map) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 16, 64, ("OracleTypeCHAR.unpickle80rec( context = " + context + ", format = " + format + ", type = " + type + ", map = " + map + ")"));
            }
            long length;
            switch (format) {
                
                case 1:
                    // null_offset and lds_offset are inherited fields. The offset table entry
                    // gives the position of this attribute's data.
                    if (context.is_null(null_offset)) {
                        return null;
                    }
                    context.skip_to(context.m_ldsOffsets[lds_offset]);
                    if (type == 9) {
                        // For type 9 in format 1, six bytes are skipped and no value is built.
                        context.skip_bytes(6);
                        return null;
                    }
                    length = context.read_long();
                    // A zero length skips two bytes before marking. A nonzero length uses
                    // markAndSkip(length) instead. Either way the length-prefixed bytes are read
                    // next, and reset is called once they are taken.
                    if ((length == 0)) {
                        context.skip_bytes(2);
                        context.mark();
                    }
                    else {
                        context.markAndSkip(length);
                    }
                    sbyte[] bits = context.read_lengthBytes();
                    context.reset();
                    return this.toObject(bits, type, map);
                
                case 2:
                case 3:
                    // Only format 2 carries the null byte, and only bit 0 of it is tested. When
                    // that bit is set, four more bytes are skipped and null is returned.
                    if (format == 2 
                                && (context.read_byte() & 1) == 1) {
                        context.skip_bytes(4);
                        return null;
                    }
                    if (type == 9) {
                        context.skip_lengthBytes();
                        return null;
                    }
                    // Reads the length-prefixed bytes and hands them to toObject, which applies
                    // the form and the requested type.
                    return this.toObject(context.read_lengthBytes(), type, map);
                
                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, ("format=" + format));
                    break;
            }
            return null;
        }
        
        /// <summary>
        /// Before pickling, the value is moved into pickle_cs and checked against the declared
        /// length.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(4)]
        protected internal override int pickle81(PickleContext context, oracle.sql.Datum d) {
            oracle.sql.CHAR data = this.getDbCHAR(d);
            // With character semantics on a non-NCHAR form, the limit counts characters in the
            // string. Otherwise it counts the CHAR's bytes. With length 10 and character
            // semantics, a 10-character string passes even if it encodes to more bytes. Without
            // character semantics, a 12-byte value is reported as error 72 with the quoted string.
            if (character_semantic != 0 
                        && form != SQLCS_NCHAR) {
                if ((com.ms.vjsharp.lang.StringImpl.length(data.getString()) > length)) {
                    oracle.jdbc.dbaccess.DBError.check_error(72, ("\"" + data.getString() + "\""));
                }
            }
            else if ((data.getLength() > length)) {
                oracle.jdbc.dbaccess.DBError.check_error(72, ("\"" + data.getString() + "\""));
            }
            // The converted value, not d, is passed on, so the pickled bytes are in pickle_cs.
            return base.pickle81(context, data);
        }
        
        /// <summary>
        /// Null or empty bytes give null, whatever the type.
        /// </summary>
        [JavaFlags(4)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        protected internal override object toObject(sbyte[] bits, int type, java.util.Dictionary map) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR.toObject( bytes = " + bits + ", type = " + type + ", map = " + map + ")"));
            }
            if (((bits == null) 
                        || (bits.Length == 0))) {
                return null;
            }
            oracle.sql.CHAR obj = null;
            // The IMPLICIT and NCHAR forms decode with pickle_cs. The EXPLICIT, FLEXIBLE and
            // LIT_NULL forms build the CHAR with a null character set. Any other form value leaves
            // obj null.
            switch (form) {
                
                // SQLCS_IMPLICIT
                case SQLCS_IMPLICIT:
                
                // SQLCS_NCHAR
                case SQLCS_NCHAR:
                    oracle.sql.CHAR chartmp4 = new oracle.sql.CHAR(bits, pickle_cs);
                    obj = chartmp4;
                    break;
                
                // SQLCS_EXPLICIT
                case SQLCS_EXPLICIT:
                
                // SQLCS_FLEXIBLE
                case SQLCS_FLEXIBLE:
                
                // SQLCS_LIT_NULL
                case SQLCS_LIT_NULL:
                    oracle.sql.CHAR chartmp5 = new oracle.sql.CHAR(bits, ((oracle.sql.CharacterSet)(null)));
                    obj = chartmp5;
                    break;
            }
            // type 1 returns the CHAR, type 2 returns its string value, and type 3 returns the raw
            // bytes unchanged. Any other type is reported as error 59.
            if ((type == 1)) {
                return obj;
            }
            else if ((type == 2)) {
                return obj.stringValue();
            }
            else if ((type == 3)) {
                return bits;
            }
            oracle.jdbc.dbaccess.DBError.check_error(59, ((object)(bits)));
            return null;
        }
        
        /// <summary>
        /// Returns datum unchanged when its character set's id already equals pickle_cs_id.
        /// Otherwise its bytes are converted into pickle_cs. datum must be a CHAR, because the cast
        /// is not guarded.
        /// </summary>
        private oracle.sql.CHAR getDbCHAR(oracle.sql.Datum datum) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR.getDbCHAR( datum = " + datum + ") and form = " + form + " character semantic = " + character_semantic + " length = " + length));
            }
            oracle.sql.CHAR obj = ((oracle.sql.CHAR)(datum));
            oracle.sql.CHAR retObj;
            if ((obj.getCharacterSet().getOracleId() == pickle_cs_id)) {
                retObj = obj;
            }
            else {
                try {
                    // Converts only the first getLength() bytes of datum.getBytes(), starting at
                    // offset 0.
                    sbyte[] nbits = pickle_cs.convert(obj.getCharacterSet(), datum.getBytes(), 0, ((int)(obj.getLength())));
                    oracle.sql.CHAR chartmp = new oracle.sql.CHAR(nbits, pickle_cs);
                    retObj = chartmp;
                }
                catch (java.sql.SQLException sqlexception) {
                    if (oracle.jdbc.driver.OracleLog.TRACE) {
                        java.io.StringWriter stringwriter0 = new java.io.StringWriter();
                        java.io.StringWriter stringwriter1 = stringwriter0;
                        java.io.PrintWriter printwriter = new java.io.PrintWriter(((java.io.Writer)(stringwriter1)));
                        java.io.PrintWriter printwriter0 = printwriter;
                        ((java.lang.Throwable)(sqlexception)).printStackTrace(printwriter0);
                        oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR.getDbCHAR( " + sqlexception + stringwriter1));
                    }
                    // If conversion fails, the original CHAR is used, and its bytes stay in their
                    // own character set. pickle81 then checks and pickles those bytes.
                    retObj = obj;
                }
            }
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR.getDbCHAR:return " + retObj));
            }
            return retObj;
        }
        
        /// <summary>
        /// Converts a slice of a primitive or char[][] array into CHAR datums in pickle_cs.
        /// beginIndex is 1-based. With a 5-element array, beginIndex 2 and count 10, size is
        /// min(5-2+1, 10) = 4, and elements 1 to 4 (zero-based) are used. Each branch boxes the
        /// element as the matching Java wrapper type, except char[] elements, which become strings.
        /// An unsupported array type is reported as error 59, and the result stays null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.sql.Datum[] cArrayToDatumArray(object obj, oracle.jdbc.@internal.OracleConnection conn, long beginIndex, int count) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 32, 64, ("OracleTypeCHAR.cArrayToDatumArray( object = " + obj + ", connection = " + conn + ", begin index = " + beginIndex + ", count = " + count + ")"));
            }
            oracle.sql.Datum[] retArray = null;
            if ((obj != null)) {
                if ((obj is char[][])) {
                    char[][] cjArray = ((char[][])(obj));
                    // A count of -1 takes every element from beginIndex to the end. A
                    // beginIndex beyond length+1 makes the size negative, which is rejected below.
                    int size = ((count != -1) 
                                ? ((int)(java.lang.Math.min(((cjArray.Length - beginIndex) + 1), count))) : ((int)((cjArray.Length - beginIndex) + 1)));
                    if (size < 0) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    retArray = new oracle.sql.Datum[size];
                    for (int i = 0; (i < size); i++) {
                        // beginIndex + i - 1 turns the 1-based start into a zero-based index. A
                        // beginIndex of 0 would therefore reach index -1.
                        oracle.sql.CHAR chartmp = new oracle.sql.CHAR(com.ms.vjsharp.lang.StringImpl.createString(cjArray[((int)(beginIndex)) 
                                        + i - 1]), pickle_cs);
                        retArray[i] = chartmp;
                    }
                }
                else if ((obj is bool[])) {
                    bool[] boolArray = ((bool[])(obj));
                    int size = ((count != -1) 
                                ? ((int)(java.lang.Math.min(((boolArray.Length - beginIndex) + 1), count))) : ((int)((boolArray.Length - beginIndex) + 1)));
                    if (size < 0) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    retArray = new oracle.sql.Datum[size];
                    for (int i = 0; (i < size); i++) {
                        oracle.sql.CHAR chartmp0 = new oracle.sql.CHAR(new java.lang.Boolean((boolArray[((int)(beginIndex)) + i - 1])), pickle_cs);
                        retArray[i] = chartmp0;
                    }
                }
                else if ((obj is short[])) {
                    short[] intArray = ((short[])(obj));
                    int size = ((count != -1) 
                                ? ((int)(java.lang.Math.min(((intArray.Length - beginIndex) + 1), count))) : ((int)((intArray.Length - beginIndex) + 1)));
                    if (size < 0) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    retArray = new oracle.sql.Datum[size];
                    for (int i = 0; (i < size); i++) {
                        oracle.sql.CHAR chartmp1 = new oracle.sql.CHAR(new java.lang.Integer(((int)(intArray[((int)(beginIndex)) + i - 1]))), pickle_cs);
                        retArray[i] = chartmp1;
                    }
                }
                else if ((obj is int[])) {
                    int[] intArray = ((int[])(obj));
                    int size = ((count != -1) 
                                ? ((int)(java.lang.Math.min(((intArray.Length - beginIndex) + 1), count))) : ((int)((intArray.Length - beginIndex) + 1)));
                    if (size < 0) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    retArray = new oracle.sql.Datum[size];
                    for (int i = 0; (i < size); i++) {
                        oracle.sql.CHAR chartmp2 = new oracle.sql.CHAR(new java.lang.Integer(intArray[((int)(beginIndex)) + i - 1]), pickle_cs);
                        retArray[i] = chartmp2;
                    }
                }
                else if ((obj is long[])) {
                    long[] longArray = ((long[])(obj));
                    int size = ((count != -1) 
                                ? ((int)(java.lang.Math.min(((longArray.Length - beginIndex) + 1), count))) : ((int)((longArray.Length - beginIndex) + 1)));
                    if (size < 0) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    retArray = new oracle.sql.Datum[size];
                    for (int i = 0; (i < size); i++) {
                        oracle.sql.CHAR chartmp3 = new oracle.sql.CHAR(new java.lang.Long(longArray[((int)(beginIndex)) + i - 1]), pickle_cs);
                        retArray[i] = chartmp3;
                    }
                }
                else if ((obj is float[])) {
                    float[] fArray = ((float[])(obj));
                    int size = ((count != -1) 
                                ? ((int)(java.lang.Math.min(((fArray.Length - beginIndex) + 1), count))) : ((int)((fArray.Length - beginIndex) + 1)));
                    if (size < 0) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    retArray = new oracle.sql.Datum[size];
                    for (int i = 0; (i < size); i++) {
                        oracle.sql.CHAR chartmp4 = new oracle.sql.CHAR(new java.lang.Float(fArray[((int)(beginIndex)) + i - 1]), pickle_cs);
                        retArray[i] = chartmp4;
                    }
                }
                else if ((obj is double[])) {
                    double[] dArray = ((double[])(obj));
                    int size = ((count != -1) 
                                ? ((int)(java.lang.Math.min(((dArray.Length - beginIndex) + 1), count))) : ((int)((dArray.Length - beginIndex) + 1)));
                    if (size < 0) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    retArray = new oracle.sql.Datum[size];
                    for (int i = 0; (i < size); i++) {
                        oracle.sql.CHAR chartmp5 = new oracle.sql.CHAR(new java.lang.Double(dArray[((int)(beginIndex)) + i - 1]), pickle_cs);
                        retArray[i] = chartmp5;
                    }
                }
                else {
                    oracle.jdbc.dbaccess.DBError.check_error(59, obj);
                }
            }
            return retArray;
        }
        
        /// <summary>
        /// The declared length from parseTDSrec or readObject. It is 0 after construction.
        /// </summary>
        public virtual int getLength() {
            return length;
        }
        
        /// <summary>
        /// Writes four ints and then two shorts. readObject reads them back in exactly this order,
        /// so the two methods must change together.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        private void writeObject(java.io.ObjectOutputStream stream) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 256, 32, "OracleTypeCHAR.writeObject()");
            }
            stream.writeInt(form);
            stream.writeInt(charset);
            stream.writeInt(length);
            stream.writeInt(character_semantic);
            stream.writeShort(pickle_cs_id);
            stream.writeShort(pickle_ncs_id);
        }
        
        /// <summary>
        /// Reads the fields in the order writeObject wrote them, then rebuilds the non-serialized
        /// pickle_cs.
        /// </summary>
        [JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
        private void readObject(java.io.ObjectInputStream stream) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(((object)(this)), 16, 256, 32, "OracleTypeCHAR.readObject()");
            }
            form = stream.readInt();
            charset = stream.readInt();
            length = stream.readInt();
            character_semantic = stream.readInt();
            pickle_cs_id = stream.readShort();
            pickle_ncs_id = stream.readShort();
            // A nonzero national id means parseTDSrec switched to the NCHAR set before
            // serialization. In that case the national id takes priority over pickle_cs_id.
            if ((pickle_ncs_id != ((short)(0)))) {
                pickle_cs = oracle.sql.CharacterSet.make(((int)(pickle_ncs_id)));
            }
            else {
                pickle_cs = oracle.sql.CharacterSet.make(((int)(pickle_cs_id)));
            }
        }
        
        /// <summary>
        /// Only the connection changes. Character set ids and pickle_cs keep their current values.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setConnection(oracle.jdbc.@internal.OracleConnection conn) {
            this.conn = conn;
        }
        
        /// <summary>
        /// True only for form SQLCS_NCHAR, which is known once parseTDSrec or readObject has set
        /// form.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isNCHAR() {
            return (form == SQLCS_NCHAR);
        }
    }
}
