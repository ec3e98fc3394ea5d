using System;

namespace oracle.sql
{

    using java.sql;

    using OracleConnection = oracle.jdbc.driver.OracleConnection;
    using OracleLog = oracle.jdbc.driver.OracleLog;

    /// <summary>
    /// SQLUtil: Methods to map from SQL types to Java classes and vice versa.
    /// </summary>
    public class SQLUtil
    {

        ////////////////////////////////////////////////////////////////////
        //
        // To replace using instanceof to find java Class type of imput object
        //
        ////////////////////////////////////////////////////////////////////
        private const int CLASS_NOT_FOUND = -1;
        private const int CLASS_STRING    =  0;
        private const int CLASS_BOOLEAN   =  1;
        private const int CLASS_INTEGER   =  2;
        private const int CLASS_LONG      =  3;
        private const int CLASS_FLOAT     =  4;
        private const int CLASS_DOUBLE    =  5;
        private const int CLASS_BIGDECIMAL=  6;
        private const int CLASS_DATE      =  7;
        private const int CLASS_TIME      =  8;
        private const int CLASS_TIMESTAMP =  9;
        private const int TOTAL_CLASSES   = 10;
        private static java.util.Hashtable s_classTbl;

        /// <summary>
        /// SQLToJava: Converts an SQL object to its requested Java type
        /// 
        /// </summary>
        /// <param name="connection">        OracleConnection reference of
        /// owning connection
        /// </param>
        /// <param name="sqlData">           data buffer containing SQL object
        /// data.  <code>null</code> if object is
        /// <code>NULL</code> (?).
        /// </param>
        /// <param name="sqlTypeCode">       SQL type code of incoming SQL
        /// object
        /// </param>
        /// <param name="sqlTypeName">       type name of incoming SQL object.
        /// If non-null then it supersedes the <i>sqlTypeCode</i>
        /// argument.
        /// </param>
        /// <param name="javaClass">         Java <code>Class</code> to which
        /// outgoing Java object must be
        /// converted
        /// </param>
        /// <param name="map">               type map used to obtain Java
        /// <code>Class</code> to which
        /// <code>STRUCT</code> must be converted
        /// 
        /// </param>
        /// <returns>       reference to converted Java object without restriction
        /// on the result type
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static object SQLToJava(OracleConnection connection, sbyte[] sqlData, int sqlTypeCode, string sqlTypeName, java.lang.Class javaClass, java.util.Dictionary map)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.SQLToJava( " + "connection="
                                + connection + ", sqlData=" + sqlData + ", sqlTypeCode=" + sqlTypeCode + ", sqlTypeName=" + sqlTypeName + ", javaClass=" + javaClass + ", map=" + map + ")");

            // maxLen is passed as 0, so the thin-protocol re-encoding and length cap in makeDatum
            // never apply on this path. CHAR data is wrapped as received.
            Datum datum = makeDatum(connection, sqlData, sqlTypeCode, sqlTypeName, 0);
            object javaObject = SQLToJava(connection, datum, javaClass, map);

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.SQLToJava: " + "return: " + javaObject);

            return javaObject;
        }

        /// <summary>
        /// SQLToJava: Converts an upcast SQL object (STRUCT) to its respective
        /// Java type
        /// 
        /// </summary>
        /// <param name="connection">        OracleConnection reference of
        /// owning connection
        /// </param>
        /// <param name="sqlData">           Raw data buffer containing SQL object
        /// data. <code>null</code> signifies
        /// a <code>NULL</code>.
        /// </param>
        /// <param name="sqlTypeCode">       SQL type code of incoming SQL object
        /// </param>
        /// <param name="sqlTypeName">       type name of incoming SQL object.
        /// If non-null then it supersedes the <i>sqlTypeCode</i>
        /// argument.
        /// </param>
        /// <param name="factory">           factory to produce <code>CustomDatum</code>
        /// 
        /// </param>
        /// <returns>       reference to converted <code>CustomDatum</code>
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static CustomDatum SQLToJava(OracleConnection connection, sbyte[] sqlData, int sqlTypeCode, string sqlTypeName, CustomDatumFactory factory)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.SQLToJava( " + "connection="
                                + connection + ", sqlData=" + sqlData + ", sqlTypeCode=" + sqlTypeCode + ", sqlTypeName=" + sqlTypeName + ", factory=" + factory + ")");

            Datum datum = makeDatum(connection, sqlData, sqlTypeCode, sqlTypeName, 0);
            // The factory receives the Datum together with the original sqlTypeCode, not a
            // translated code.
            CustomDatum objAsCustomDatum = factory.create(datum, sqlTypeCode);

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.SQLToJava: " + "return: " + objAsCustomDatum);

            return objAsCustomDatum;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static ORAData SQLToJava(OracleConnection connection, sbyte[] sqlData, int sqlTypeCode, string sqlTypeName, ORADataFactory factory)
        {
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.SQLToJava( " + "connection="
                                + connection + ", sqlData=" + sqlData + ", sqlTypeCode=" + sqlTypeCode + ", sqlTypeName=" + sqlTypeName + ", factory=" + factory + ")");

            Datum datum = makeDatum(connection, sqlData, sqlTypeCode, sqlTypeName, 0);
            // As in the CustomDatum overload, the factory sees the original sqlTypeCode.
            ORAData objAsORAData = factory.create(datum, sqlTypeCode);

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.SQLToJava: " + "return: " + objAsORAData);

            return objAsORAData;
        }


        /// <summary>
        /// SQLToJava: Converts an SQL object to its respective Java
        /// representation without any restriction on its type
        /// 
        /// </summary>
        /// <param name="connection">        OracleConnection reference of
        /// owning connection
        /// </param>
        /// <param name="incomingDatum">     incoming SQL data object. Must be a
        /// subclass of <code>Datum</code>
        /// </param>
        /// <param name="javaClass">         Java <code>Class</code> to which
        /// outgoing Java object must be
        /// converted
        /// </param>
        /// <param name="map">               type map used to obtain Java
        /// <code>Class</code> to which
        /// <code>STRUCT</code> must be converted
        /// 
        /// </param>
        /// <returns>       reference to converted Java object without restriction
        /// on the result type
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static object SQLToJava(OracleConnection connection, Datum incomingDatum, java.lang.Class javaClass, java.util.Dictionary map)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.SQLToJava( " + "connection="
                                + connection + ", datum=" + incomingDatum + ", javaClass=" + javaClass + ", map=" + map + ")");

            // Now initialize the return result
            object returnInstance = null;

            ////////////////////////////////////////////////////////////////////
            //
            // STRUCT
            //
            ////////////////////////////////////////////////////////////////////
            if (incomingDatum is STRUCT)
            {

                // STRUCT
                // ------
                if (javaClass == null)
                {
                    // With no map, the overload without a map argument is called rather than
                    // passing null.
                    returnInstance = (map == null) ? ((STRUCT)incomingDatum).toJdbc() : ((STRUCT)incomingDatum).toJdbc(map);
                }
                else
                {
                    returnInstance = (map == null) ? ((STRUCT)incomingDatum).toClass(javaClass) : ((STRUCT)incomingDatum).toClass(javaClass, map);
                }
            }
            // Non struct
            // ----------
            else if (javaClass == null)
            {
                // With no target class, every non-STRUCT Datum uses its own default conversion.
                returnInstance = incomingDatum.toJdbc();
            }
            else
            {
                ////////////////////////////////////////////////////////////////////
                //
                // Non-struct object; attempt to map to specified class.
                //
                ////////////////////////////////////////////////////////////////////
                switch (classNumber(javaClass))
                {
                    case CLASS_STRING:
                        returnInstance = incomingDatum.stringValue();
                        break;

                    case CLASS_BOOLEAN:
                        // Any nonzero value maps to true, including negatives.
                        returnInstance = new java.lang.Boolean(incomingDatum.longValue() != 0);
                        break;

                    case CLASS_INTEGER:
                        // The long is narrowed to int, which keeps only the low 32 bits. For
                        // example, 4294967297 becomes 1.
                        returnInstance = new java.lang.Integer((int)incomingDatum.longValue());
                        break;

                    case CLASS_LONG:
                        returnInstance = new java.lang.Long(incomingDatum.longValue());
                        break;

                    case CLASS_FLOAT:
                        // This goes through BigDecimal rather than longValue so that fractional
                        // digits survive. Values outside float range follow BigDecimal.floatValue.
                        returnInstance = new java.lang.Float(incomingDatum.bigDecimalValue().floatValue());
                        break;

                    case CLASS_DOUBLE:
                        returnInstance = new java.lang.Double(incomingDatum.bigDecimalValue().doubleValue());
                        break;

                    case CLASS_BIGDECIMAL:
                        returnInstance = incomingDatum.bigDecimalValue();
                        break;

                    case CLASS_DATE:
                        returnInstance = incomingDatum.dateValue();
                        break;

                    case CLASS_TIME:
                        returnInstance = incomingDatum.timeValue();
                        break;

                    case CLASS_TIMESTAMP:
                        returnInstance = incomingDatum.timestampValue();
                        break;

                    default:
                        // Just try to call toJdbc, and then check the return class
                        returnInstance = incomingDatum.toJdbc();

                        // The default branch converts first and checks the type afterwards, so
                        // toJdbc always runs even when the result is then rejected.
                        java.lang.Class returnClass = com.ms.vjsharp.lang.ObjectImpl.getClass(returnInstance);

                        // A result is accepted only when its class is exactly javaClass, or when
                        // javaClass is an interface the result implements. A result that is a
                        // subclass of a non-interface javaClass is rejected.
                        if ((returnClass != javaClass) && (!(javaClass.isInterface() && implementsInterface(returnClass, javaClass))))
                        {
                            // Error: Incompatible classes
                            if (OracleLog.TRACE)
                                OracleLog.print((object)null, 64, 2, "SQLUtil.SQLToJava: " + "Invalid data conversion. An exception is thrown.");

                            oracle.jdbc.dbaccess.DBError.check_error(59, "invalid data conversion");
                        }
                        break;
                }
            }

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.SQLToJava: " + "return");

            return returnInstance;
        }

        /// <summary>
        /// JavaToSQL: Maps a POJO(or Holder class) to the corresponding Raw (byte array)
        /// 
        /// </summary>
        /// <param name="connection">        OracleConnection reference of
        /// owning connection
        /// </param>
        /// <param name="inObject">          input POJO
        /// </param>
        /// <param name="sqlTypeCode">       desired sql type code
        /// </param>
        /// <param name="sqlTypeName">       user defined type name
        /// 
        /// </param>
        /// <returns>       converted byte array
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] JavaToSQL(OracleConnection connection, object inObject, int sqlTypeCode, string sqlTypeName)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.JavaToSQL( " + "connection="
                                + connection + ", inObject=" + inObject + ", sqlTypeCode=" + sqlTypeCode + ", sqlTypeName=" + sqlTypeName + ")");

            // A null input becomes a null buffer right away, with no type check against
            // sqlTypeCode.
            if (inObject == null)
            {
                if (OracleLog.TRACE)
                    OracleLog.print((object)null, 64, 16, "SQLUtil.JavaToSQL: " + "return: null");

                return null;
            }

            // Initialize the Datum instance
            Datum datumObj = null;

            ////////////////////////////////////////////////////////////////////
            //
            // If this is already a Datum, then just check it.
            //
            ////////////////////////////////////////////////////////////////////
            if (inObject is Datum)
                datumObj = (Datum)inObject;

                ////////////////////////////////////////////////////////////////////
                //
                // Custom Java object which can be mapped to Datum classes
                //
                ////////////////////////////////////////////////////////////////////
            else if (inObject is ORAData)
            {
                datumObj = ((ORAData)inObject).toDatum(connection);
            }
            else if (inObject is CustomDatum)
            {
                datumObj = ((CustomDatum)inObject).toDatum(connection);
            }
            else if (inObject is oracle.jdbc2.SQLData)
            {
                // SQLData objects are always turned into a STRUCT, so checkDatumType accepts them
                // only under code 109 with a matching type hierarchy.
                datumObj = STRUCT.toSTRUCT(inObject, connection);
            }

            // Now we have completed our search for already defined datums, check
            // return instance
            if (datumObj != null)
            {

                // Check the datum object
                if (!checkDatumType(datumObj, sqlTypeCode, sqlTypeName))
                {
                    // It didnt match - set it to null
                    datumObj = null;
                }
            }
            else
            {
                ////////////////////////////////////////////////////////////////////
                //
                // Handle the classes found in JDBC drivers now.
                //
                // Since these datum are being forced to "eject" from their Java
                // environs, we check for java.util.Dictionary* == NULL (i.e
                // dont handle the toclass stuff yet); this is because vanilla jdbc
                // drivers dont have any knowledge of these special classes (it is
                // viewed as a error condition since the Java environment has
                // carefully shielded them).  (*-this is the "map", hah!).
                //
                ////////////////////////////////////////////////////////////////////
                datumObj = makeDatum(connection, inObject, sqlTypeCode, sqlTypeName);
            }

            // Now grab the bytes from returning result
            sbyte[] outObjBuf = null;

            if (datumObj != null)
            {

                ////////////////////////////////////////////////////////////////////
                //
                // Send out :OUT objects to get converted "properly" (since they are
                // initially untyped, different method is needed here.  This is the
                // first time we hear back about the SQL type code to use).
                //
                ////////////////////////////////////////////////////////////////////
                if (datumObj is STRUCT)
                {
                    outObjBuf = ((STRUCT)datumObj).toBytes();
                }
                else if (datumObj is ARRAY)
                {
                    outObjBuf = ((ARRAY)datumObj).toBytes();
                }
                else if (datumObj is OPAQUE)
                {
                    outObjBuf = ((OPAQUE)datumObj).toBytes();
                }
                else
                {
                    // Defaults to returning its shareBytes.  If the object has not
                    // been used before, then the bytes array is null, so this
                    // should be nearly equivalent to a toBytes call.  If, however,
                    // the object has been used before, it will return the shared
                    // bytes.
                    outObjBuf = datumObj.shareBytes();
                }
            }
            else
            {
                ////////////////////////////////////////////////////////////////////
                //
                // In this situation, we hadn't been able to determine a sensible way
                // to convert the java object into a Datum object for sending over to
                // the server.  This is an illegal argument error condition.
                //
                ////////////////////////////////////////////////////////////////////
                if (OracleLog.TRACE)
                    OracleLog.print((object)null, 64, 2, "SQLUtil.JavaToSQL: " + "Attempt to convert a Datum to incompatible SQL type. An exception is thrown.");

                // The error is reported through DBError.check_error. outObjBuf is still null at
                // this point.
                oracle.jdbc.dbaccess.DBError.check_error(1, "attempt" + " to convert a Datum to incompatible SQL type");
            }
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.JavaToSQL: " + "return: " + outObjBuf);

            return outObjBuf;
        }

        /// <summary>
        /// makeDatum: Maps a sql type to its Datum peer.
        /// 
        /// </summary>
        /// <param name="connection">        OracleConnection reference of
        /// owning connection
        /// </param>
        /// <param name="sqlData">           raw buffer of input object's bytes.
        /// </param>
        /// <param name="sqlTypeCode">       type code in input object can's have
        /// multiple internal implementations
        /// that map to java.
        /// </param>
        /// <param name="sqlTypeName">       Type name of a user defined type
        /// 
        /// </param>
        /// <returns>       Datum of input argument
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static Datum makeDatum(OracleConnection connection, sbyte[] sqlData, int sqlTypeCode, string sqlTypeName, int maxLen)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.makeDatum( " + "connection="
                                + connection + ", sqlData=" + sqlData + ", sqlTypeCode=" + sqlTypeCode + ", sqlTypeName=" + sqlTypeName + ", maxLen=" + maxLen + ")");

            // Initialize result
            Datum result = null;

            switch (sqlTypeCode)
            {
                case 96:
                case 999:
                    // On the thin protocol with a nonzero maxLen, the bytes are decoded to chars
                    // and encoded again so that javaCharsToCHARBytes can cap the result at maxLen.
                    // The output buffer is sized as the input length times the ratio for the
                    // database charset id, so 10 input bytes with a ratio of 3 get a 30-byte
                    // buffer. Only the first outLen bytes become the CHAR. A null sqlData fails
                    // here on .Length before any conversion.
                    if (connection.getProtocolType().Equals("thin") && maxLen != 0)
                    {
                        char[] javaChars = new char[sqlData.Length];
                        connection.conversion.CHARBytesToJavaChars(sqlData, sqlData.Length, javaChars);
                        sbyte[] outChars = new sbyte[sqlData.Length * oracle.gss.util.NLSCharacter.getRatio(connection.getDbCsId(), 1)];
                        int outLen = connection.conversion.javaCharsToCHARBytes(javaChars, maxLen, outChars);
                        result = new CHAR(outChars, 0, outLen, connection.conversion.getAccessCharSetObj());

                        break;
                    }

                    // This is reached when the protocol is not thin or maxLen is 0. The raw bytes
                    // are wrapped unchanged in the JDBC charset, with no length cap.
                    result = new CHAR(sqlData, CharacterSet.make(connection.getJdbcCsId()));

                    break;

                case 1:
                case 8:
                    result = new CHAR(sqlData, CharacterSet.make(connection.getJdbcCsId()));

                    break;

                case 2:
                case 6:
                    result = new NUMBER(sqlData);

                    break;

                case 23:
                case 24:
                    result = new RAW(sqlData);

                    break;

                case 104:
                    result = new ROWID(sqlData);

                    break;

                case 102:
                    if (OracleLog.TRACE)
                        OracleLog.print((object)null, 64, 2, "SQLUtil.makeDatum: " + "DBType.RESULT_SET type is not handled. An exception is thrown.");

                    // Result-set data is not converted here. The call reports an error, and result
                    // stays null.
                    oracle.jdbc.dbaccess.DBError.check_error(1, "need" + " resolution: do we want to handle ResultSet?");
                    break;

                case 12:
                    result = new DATE(sqlData);
                    break;

                case 182:
                    result = new INTERVALYM(sqlData);
                    break;

                case 180:
                    result = new TIMESTAMP(sqlData);
                    break;

                case 181:
                    result = new TIMESTAMPTZ(sqlData);
                    break;

                case 231:
                    result = new TIMESTAMPLTZ(sqlData);
                    break;

                case 113:
                    result = new BLOB((oracle.jdbc.OracleConnection)connection, sqlData);
                    break;

                case 112:
                    result = new CLOB((oracle.jdbc.OracleConnection)connection, sqlData);
                    break;

                case 114:
                    result = new BFILE((oracle.jdbc.OracleConnection)connection, sqlData);
                    break;

                case 109:

                    // The descriptor is resolved from sqlTypeName together with the data bytes,
                    // not from the name alone.
                    TypeDescriptor t_desc = TypeDescriptor.getTypeDescriptor(sqlTypeName, (oracle.jdbc.OracleConnection)connection, sqlData, 0);

                    if (t_desc is StructDescriptor)
                    {
                        STRUCT returnStruct = new STRUCT((StructDescriptor)t_desc, sqlData, connection);

                        result = returnStruct;
                        break;
                    }
                    else if (t_desc is ArrayDescriptor)
                    {
                        ARRAY returnArray = new ARRAY((ArrayDescriptor)t_desc, sqlData, connection);

                        result = returnArray;
                        break;
                    }
                    else if (t_desc is OpaqueDescriptor)
                    {
                        OPAQUE returnOpaque = new OPAQUE((OpaqueDescriptor)t_desc, sqlData, connection);

                        result = returnOpaque;
                        break;
                    }

                    // A descriptor that is not a struct, array or opaque descriptor leaves result
                    // null and reports no error, so this method can return null for code 109.
                    break;

                case 111:
                    // Descriptors are cached on the connection by full name, so only the first
                    // call for a type asks the server.
                    object desc = getTypeDescriptor(sqlTypeName, connection);

                    // A ref represents an actual reference to the object,
                    // desc will be of type STRUCT
                    if (desc is StructDescriptor)
                    {
                        REF returnRef = new REF((StructDescriptor)desc, connection, sqlData);
                        result = returnRef;
                        break;
                    }
                    else
                    {
                        if (OracleLog.TRACE)
                            OracleLog.print((object)null, 64, 2, "SQLUtil.makeDatum: " + "REF points to a non-STRUCT. An exception is thrown.");

                        // If check_error returns, result stays null and the method returns null.
                        oracle.jdbc.dbaccess.DBError.check_error(1, "program" + " error: REF points to a non-STRUCT");
                    }
                    break;

                default:
                    if (OracleLog.TRACE)
                        OracleLog.print((object)null, 64, 16, "SQLUtil.makeDatum: " + "Invalid SQL type code. An exception is thrown.");

                    // The only thing that left is a program internal error!!
                    oracle.jdbc.dbaccess.DBError.check_error(1, "program" + " error: invalid SQL type code");
                    break;
            }

            // All is well, return result back to sender
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.makeDatum: " + "return: " + result);

            return result;
        }


        /// <summary>
        /// makeNDatum: Maps a national character set sql type to its corresponding
        /// Datum peer
        /// 
        /// </summary>
        /// <param name="connection">      OracleConnection reference of owning
        /// connection
        /// </param>
        /// <param name="sqlData">         raw buffer of input object's bytes.
        /// </param>
        /// <param name="sqlTypeCode">     type code in input object can's have
        /// multiple internal implementations that
        /// map to java.
        /// </param>
        /// <param name="sqlTypeName">     Type name of a user defined type
        /// </param>
        /// <param name="form">            sql server form of character set 1 if
        /// char set, 2 if n char set
        /// </param>
        /// <param name="maxLen">          display size; max length for strings
        /// 
        /// </param>
        /// <returns>     Datum of input argument
        /// 
        /// </returns>
        /// <throws>  SQLException is an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static Datum makeNDatum(OracleConnection connection, sbyte[] sqlData, int sqlTypeCode, string sqlTypeName, short form, int maxLen)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.makeNDatum( " + "connection="
                                + connection + ", sqlData=" + sqlData + ", sqlTypeCode=" + sqlTypeCode + ", sqlTypeName=" + sqlTypeName + ", form=" + form + ", maxLen=" + maxLen + ")");

            // Initialize result instance
            Datum result = null;

            switch (sqlTypeCode)
            {
                case 96:
                case 999:
                    // Trimming happens only when maxLen is nonzero and shorter than the data. The
                    // cut is in bytes, not characters. For example, maxLen 5 with 8 bytes keeps
                    // bytes 0 to 4, while maxLen 0 or maxLen 8 or more keeps all 8 bytes.
                    if (maxLen != 0 && maxLen < sqlData.Length)
                    {
                        // The national charset comes from the connection conversion object, not
                        // from the JDBC charset used in makeDatum.
                        result = new CHAR(sqlData, 0, maxLen, CharacterSet.make(connection.conversion.getNCharSet()));
                    }
                    else
                    {
                        result = new CHAR(sqlData, CharacterSet.make(connection.conversion.getNCharSet()));
                    }
                    break;


                case 1:
                case 8:
                    result = new CHAR(sqlData, CharacterSet.make(connection.conversion.getNCharSet()));
                    break;

                // LOB NCLOB
                case 112:
                    // Only the CLOB constructor receives form. The CHAR cases always use the
                    // national charset, whatever form is.
                    result = new CLOB((oracle.jdbc.OracleConnection)connection, sqlData, form);
                    break;

                default:
                    if (OracleLog.TRACE)
                        OracleLog.print((object)null, 64, 2, "SQLUtil.makeNDatum: " + "Invalid SQL type code. An exception is thrown.");

                    // The only thing that left is internal program error!
                    oracle.jdbc.dbaccess.DBError.check_error(1, "program" + " error: invalid SQL type code");
                    break;
            }

            // All is well, return result back to sender
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.makeNDatum: " + "return: " + result);

            return result;
        }


        /// <summary>
        /// makeDatum: Maps a POJO(or Holder class) to the corresponding Datum
        /// 
        /// </summary>
        /// <param name="connection">        OracleConnection reference of
        /// owning connection
        /// </param>
        /// <param name="inObject">          input POJO
        /// </param>
        /// <param name="sqlTypeCode">       desired sql type code
        /// </param>
        /// <param name="sqlTypeName">       user defined type name
        /// 
        /// </param>
        /// <returns>       converted Datum object
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static Datum makeDatum(OracleConnection connection, object inObject, int sqlTypeCode, string sqlTypeName)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.makeDatum( " + "connection="
                                + connection + ", inObject=" + inObject + ", sqlTypeCode=" + sqlTypeCode + ", sqlTypeName=" + sqlTypeName + ")");

            // Initialize result
            Datum result = null;

            ////////////////////////////////////////////////////////////////////
            //
            // Handle the classes found in JDBC drivers now.
            //
            // Note that these Datum instances are NOT mapped from ORAData objects
            // but instead are one-to-one mapped quantities.
            //
            ////////////////////////////////////////////////////////////////////
            switch (sqlTypeCode)
            {
                // All four character codes build a CHAR from the object in the JDBC charset. The
                // national-charset handling in makeNDatum is not used on this path.
                case 1:
                case 8:
                case 96:
                case 999:
                    result = new CHAR(inObject, CharacterSet.make(connection.getJdbcCsId()));
                    break;

                case 2:
                case 6:
                    result = new NUMBER(inObject);

                    break;


                case 23:
                case 24:
                    result = new RAW(inObject);
                    break;

                case 104:
                    // The input must already be an sbyte[], otherwise the cast throws
                    // InvalidCastException instead of reporting an SQL error.
                    result = new ROWID((sbyte[])inObject);
                    break;

                case 102:
                    if (OracleLog.TRACE)
                        OracleLog.print((object)null, 64, 2, "SQLUtil.makeDatum: " + "DBType.RESULT_SET type is not handled. An exception is thrown.");

                    oracle.jdbc.dbaccess.DBError.check_error(1, "need" + " resolution: do we want to handle ResultSet");
                    break;

                case 12:
                    result = new DATE(inObject);
                    break;

                // For this code and those below, no conversion takes place. The input is accepted
                // only if it is already the matching Datum class, and anything else leaves result
                // null.
                case 180:
                    if (inObject is TIMESTAMP)
                        result = (Datum)inObject;
                    break;

                case 181:
                    if (inObject is TIMESTAMPTZ)
                        result = (Datum)inObject;
                    break;

                case 231:
                    if (inObject is TIMESTAMPLTZ)
                        result = (Datum)inObject;
                    break;

                case 113:
                    if (inObject is BLOB)
                        result = (Datum)inObject;
                    break;

                case 112:
                    if (inObject is CLOB)
                        result = (Datum)inObject;
                    break;

                case 114:
                    if (inObject is BFILE)
                        result = (Datum)inObject;
                    break;

                case 109:
                    if (inObject is STRUCT || inObject is ARRAY || inObject is OPAQUE)
                        result = (Datum)inObject;
                    break;

                case 111:
                    if (inObject is REF)
                        result = (Datum)inObject;
                    break;

                // An unlisted code leaves result null, which is reported as an error below.
                default:
                    break;
            }

            // Default check for bad mojo; check for unhandled class type
            if (result == null)
            {
                if (OracleLog.TRACE)
                    OracleLog.print((object)null, 64, 2, "SQLUtil.makeDatum: " + "Unable to construct a Datum from the specified input. An exception is thrown.");

                oracle.jdbc.dbaccess.DBError.check_error(1, "Unable " + "to construct a Datum from the specified input");
            }

            // All is well, return result back to sender
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.makeDatum: " + "return: " + result);

            return result;
        }

        ////////////////////////////////////////////////////////////////////
        //
        //   CAUTION: This class uses a high <code>VM</code> overhead method of
        //            determining Java types.  This is due to the fact that there is
        //            not an easy mapping between a Java type and a SQL type (no
        //            doubt due to the complexity of the mappings).  The classloaders
        //            that guarantee uniqueness of classes in Java could conceivably
        //            "fold up" and make a multivalent mapping...
        //
        //   METHODS: classNumber - Maps a java.lang.* class to a value from 0 - 9
        //            if it can; otherwise, returns CLASS_NOT_FOUND.
        //
        ////////////////////////////////////////////////////////////////////
        private static int classNumber(java.lang.Class inClass)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.classNumber( " + "inClass=" + inClass + ")");

            // Now make sure that the return value stays set to CLASS_NOT_FOUND
            int returnVal = CLASS_NOT_FOUND;

            // The lookup is keyed by Class identity. If the static constructor failed partway, the
            // classes it did not register return CLASS_NOT_FOUND here.
            java.lang.Integer number = (java.lang.Integer)s_classTbl.get(inClass);

            if (number != null)
                returnVal = number.intValue();

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.classNumber: " + "return: " + returnVal);

            return returnVal;
        }

        /// <summary>
        /// getTypeDescriptor: returns corresponding objects descriptor for a
        /// named object type Will perform server calls if necessary to
        /// obtain descriptors to named types.
        /// 
        /// </summary>
        /// <param name="name">           : fully qualified name for named type
        /// </param>
        /// <param name="conn">           : Connection object for makeing server calls for
        /// describe purposes
        /// 
        /// </param>
        /// <returns>     : DescriptorCache object for named type
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static object getTypeDescriptor(string name, OracleConnection conn)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.getTypeDescriptor( " + "name=" + name + ", conn=" + conn + ")");

            object returnInstance = null;

            // Get a SQLName object
            SQLName sqlName = new SQLName(name, (oracle.jdbc.OracleConnection)conn);

            // The cache key is the name as SQLName resolves it, so different spellings of the same
            // type that resolve to one full name share one cache entry.
            string fullName = sqlName.getName();

            // Lame local caching for efficiency
            returnInstance = conn.getDescriptor(fullName);

            if (returnInstance != null)
            {

                if (OracleLog.TRACE)
                    OracleLog.print((object)null, 64, 16, "SQLUtil.getTypeDescriptor: " + "return");

                return returnInstance;
            }

            // Call this function to obtain "describes" to specified type name
            oracle.jdbc.oracore.OracleTypeADT tmpAdt;

            // The order of these steps matters: the describe call fills tmpAdt, init then inflates
            // the attribute types, and cleanup returns the top-level type. topAdt is read only
            // after all three have run.
            tmpAdt = new oracle.jdbc.oracore.OracleTypeADT(fullName, conn);

            conn.db_access.getOracleTypeADT(tmpAdt);

            // Inflate type descriptors of this type's attributes
            tmpAdt.init((oracle.jdbc.@internal.OracleConnection)conn);

            // Cleanup dangling pointers
            oracle.jdbc.oracore.OracleNamedType topAdt = tmpAdt.cleanup();

            // Switch on the returned data type (checks to see if any errors
            // occured)
            switch (topAdt.getTypeCode())
            {
                // The type code from the described type picks the descriptor class, and the cast
                // below assumes topAdt matches that code.
                case 2003:

                    // Varrays
                    ArrayDescriptor newAD = new ArrayDescriptor(sqlName, (oracle.jdbc.oracore.OracleTypeCOLLECTION)topAdt, conn);
                    returnInstance = newAD;

                    break;

                // Two codes both produce a StructDescriptor.
                case 2002:
                case 2008:
                    // Structs
                    StructDescriptor sd = new StructDescriptor(sqlName, (oracle.jdbc.oracore.OracleTypeADT)topAdt, conn);

                    returnInstance = sd;

                    break;

                case 2007:
                    // Opaque Data Types (XMLType, Any, etc.)
                    OpaqueDescriptor opaqueDescriptor = new OpaqueDescriptor(sqlName, (oracle.jdbc.oracore.OracleTypeOPAQUE)topAdt, conn);

                    returnInstance = opaqueDescriptor;
                    break;

                default:
                    if (OracleLog.TRACE)
                        OracleLog.print((object)null, 64, 2, "SQLUtil.getTypeDescriptor: " + "Unrecognized type code. An exception is thrown.");

                    // Unrecognized type code
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Unrecognized type code");
                    break;
            }

            // Only a descriptor built by one of the cases above is cached.
            conn.putDescriptor(fullName, returnInstance);

            // Got one! Send it out
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.getTypeDescriptor: " + "return");

            return returnInstance;
        }


        /// <summary>
        /// checkDatumType: Checks the Datum object against the SQL type code
        /// passed in and returns result
        /// 
        /// </summary>
        /// <param name="inObject">    Datum object to typecheck
        /// </param>
        /// <param name="sqlTypeCode"> SQL type code to compare inObject against
        /// </param>
        /// <param name="sqlTypeName"> type name to compare for a STRUCT
        /// 
        /// </param>
        /// <returns> <code>true</code> if <code>inObject</code> is of sqlType
        /// 
        /// </returns>
        /// <exception cref="SQLException"> if an SQL error occurs. </exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static bool checkDatumType(Datum inObject, int sqlTypeCode, string sqlTypeName)
        {

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.checkDatumType( " + "datum=" + inObject + ", sqlType="
                                + sqlTypeCode + ", sqlTypeName=" + sqlTypeName + ")");

            bool isOK = false;

            switch (sqlTypeCode)
            {
                case 1:
                case 8:
                case 96:
                case 999:
                    isOK = inObject is CHAR;
                    break;

                case 2:
                case 6:
                    isOK = inObject is NUMBER;
                    break;

                case 23:
                case 24:
                    isOK = inObject is RAW;
                    break;

                case 104:
                    isOK = inObject is ROWID;
                    break;

                case 12:
                    isOK = inObject is DATE;
                    break;

                case 180:
                    isOK = inObject is TIMESTAMP;
                    break;

                case 181:
                    isOK = inObject is TIMESTAMPTZ;
                    break;

                case 231:
                    isOK = inObject is TIMESTAMPLTZ;
                    break;

                case 113:
                    isOK = inObject is BLOB;
                    break;

                case 112:
                    isOK = inObject is CLOB;
                    break;

                case 114:
                    isOK = inObject is BFILE;
                    break;

                case 111:
                    // A REF matches only when its base type name equals sqlTypeName exactly, while
                    // a STRUCT also matches a type in its hierarchy.
                    isOK = inObject is REF && ((REF)inObject).getBaseTypeName().Equals(sqlTypeName);
                    break;

                // If the object is not a STRUCT, ARRAY or OPAQUE, isOK stays false.
                case 109:
                    if (inObject is STRUCT)
                        isOK = ((STRUCT)inObject).isInHierarchyOf(sqlTypeName);
                    else
                        if (inObject is ARRAY)
                            isOK = ((ARRAY)inObject).getSQLTypeName().Equals(sqlTypeName);
                        else
                            if (inObject is OPAQUE)
                                isOK = ((OPAQUE)inObject).getSQLTypeName().Equals(sqlTypeName);
                    break;

                // This code is never accepted, so JavaToSQL turns it into an incompatible-type
                // error.
                case 102:
                default:
                    isOK = false;
                    break;
            }

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.checkDatumType: " + "return: " + isOK);

            return isOK;
        }

        /// <summary>
        /// implementsInterface: Checks whether class implements a specified
        /// interface
        /// </summary>
        /// <param name="clazz">     class we need to check whether it implements
        /// interface or not
        /// </param>
        /// <param name="interfaze"> interface that the class may implement
        /// 
        /// </param>
        /// <returns> <code>true</code> if class implements interface
        /// </returns>
        public static bool implementsInterface(java.lang.Class clazz, java.lang.Class interfaze)
        {
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.implementsInterface( " + "clazz=" + clazz + ", interfaze="
                                + interfaze + ") -- no return trace --");

            // Recursion ends when getSuperclass returns null, which happens at the root class and
            // for interfaces.
            if (clazz == null)
                return false;

            // A class counts as implementing itself, which lets an exact interface match end the
            // recursion.
            if (clazz == interfaze)
                return true;

            // See if any of the superinterfaces* implement it
            java.lang.Class[] superInterfaces = clazz.getInterfaces();

            // Interfaces are searched depth-first through their own superinterfaces, and then the
            // superclass chain is searched, so inherited implementations are also found.
            for (int x = 0; x < superInterfaces.Length; x++)
            {
                if (implementsInterface(superInterfaces[x], interfaze))
                    return true;
            }

            // Now do a recursive call for superclasses
            return implementsInterface(clazz.getSuperclass(), interfaze);
        }

        /// <summary>
        /// makeOracleDatum: Maps a POJO(or Holder class) to the corresponding
        /// Datum Directly uses typeCode from Oracle.sql.OracleTypes
        /// instead of java.sql.Types
        /// 
        /// </summary>
        /// <param name="connection">  OracleConnection reference of owning connection
        /// </param>
        /// <param name="inObject">    input POJO
        /// </param>
        /// <param name="typeCode">    Oracle.sql.OracleTypes code
        /// </param>
        /// <param name="sqlTypeName"> user defined type name
        /// 
        /// </param>
        /// <returns> converted Datum object
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static Datum makeOracleDatum(OracleConnection connection, object inObject, int typeCode, string sqlTypeName)
        {

            // typeCode here is a public type code, unlike the internal codes expected by
            // makeDatum.
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.makeOracleDatum( " + "connection="
                                + connection + ", inObject=" + inObject + ", typeCode=" + typeCode + ", sqlTypeName=" + sqlTypeName + ")");

            // Get the jdbc typeCode first
            Datum returnInstance = makeDatum(connection, inObject, get_internal_type(typeCode), sqlTypeName);

            if (OracleLog.TRACE)
            {
                OracleLog.print((object)null, 64, 16, "SQLUtil.makeOracleDatum: " + "return");
            }

            return returnInstance;
        }

        /// <summary>
        /// get_internal_type - get internal type code
        /// 
        /// </summary>
        /// <param name="external_type"> external (jdbc) type code
        /// 
        /// </param>
        /// <returns> internal type code
        /// 
        /// </returns>
        /// <throws>  SQLException if an SQL error occurs </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static int get_internal_type(int external_type)
        {
            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.get_internal_type( " + "external_type="
                                + external_type + ")");

            int jdbc_type = 0;

            switch (external_type)
            {
                case -7:
                case -6:
                case -5:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    // Ten public numeric codes collapse to one internal code, so the NUMBER Datum
                    // does not tell them apart.
                    jdbc_type = 6;
                    break;

                case 999:
                    jdbc_type = 999;
                    break;

                case 1:
                    jdbc_type = 96;
                    break;

                case 12:
                    jdbc_type = 1;
                    break;

                case -1:
                    jdbc_type = 8;
                    break;

                // Two public codes share one internal code and both build a DATE.
                case 91:
                case 92:
                    jdbc_type = 12;
                    break;

                // Two public codes share internal code 180.
                case -100:
                case 93:
                    jdbc_type = 180;
                    break;

                case -101:
                    jdbc_type = 181;
                    break;

                case -102:
                    jdbc_type = 231;
                    break;

                case -104:
                    jdbc_type = 183;
                    break;

                case -103:
                    jdbc_type = 182;
                    break;

                case -3:
                case -2:
                    jdbc_type = 23;
                    break;

                case -4:
                    jdbc_type = 24;
                    break;

                case -8:
                    jdbc_type = 104;
                    break;

                case 2004:
                    jdbc_type = 113;
                    break;

                case 2005:
                    jdbc_type = 112;
                    break;

                case -13:
                    jdbc_type = 114;
                    break;

                case -10:
                    jdbc_type = 102;
                    break;

                // Four public codes share internal code 109. Which of STRUCT, ARRAY or OPAQUE
                // applies is decided later from the object or descriptor, not from this code.
                case 2002:
                case 2003:
                case 2007:
                case 2008:
                    jdbc_type = 109;
                    break;

                case 2006:
                    jdbc_type = 111;
                    break;

                default:
                    if (OracleLog.TRACE)
                    {
                        OracleLog.print((object)null, 64, 4, "SQLUtil.get_internal_type: " + "Invalid column type. An exception is thrown.");
                    }
                    // This will throw an exception
                    oracle.jdbc.dbaccess.DBError.check_error(4, "get_internal_type");
                    break;
            }

            if (OracleLog.TRACE)
                OracleLog.print((object)null, 64, 16, "SQLUtil.get_internal_type: " + "return: " + jdbc_type);

            return jdbc_type;
        }

        static SQLUtil()
        {
            // The initial capacity matches the number of puts below, so TOTAL_CLASSES must grow
            // with them.
            s_classTbl = new java.util.Hashtable(TOTAL_CLASSES);

            // If new key-value pairs are added, remember to change TOTAL_CLASSES
            try
            {
                s_classTbl.put(java.lang.Class.forName("java.lang.String"), new java.lang.Integer(CLASS_STRING));
                s_classTbl.put(java.lang.Class.forName("java.lang.Boolean"), new java.lang.Integer(CLASS_BOOLEAN));
                s_classTbl.put(java.lang.Class.forName("java.lang.Integer"), new java.lang.Integer(CLASS_INTEGER));
                s_classTbl.put(java.lang.Class.forName("java.lang.Long"), new java.lang.Integer(CLASS_LONG));
                s_classTbl.put(java.lang.Class.forName("java.lang.Float"), new java.lang.Integer(CLASS_FLOAT));
                s_classTbl.put(java.lang.Class.forName("java.lang.Double"), new java.lang.Integer(CLASS_DOUBLE));
                s_classTbl.put(java.lang.Class.forName("java.math.BigDecimal"), new java.lang.Integer(CLASS_BIGDECIMAL));
                s_classTbl.put(java.lang.Class.forName("java.sql.Date"), new java.lang.Integer(CLASS_DATE));
                s_classTbl.put(java.lang.Class.forName("java.sql.Time"), new java.lang.Integer(CLASS_TIME));
                s_classTbl.put(java.lang.Class.forName("java.sql.Timestamp"), new java.lang.Integer(CLASS_TIMESTAMP));
            }
            catch (java.lang.ClassNotFoundException)
            {
                if (OracleLog.TRACE)
                    OracleLog.print((object)null, 64, 4, "SQLUtil :  Unexpected ClassNotFoundException in static bloc");
            }
        }
    }
}
